using System;
using System.Linq;
using DataContracts;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFTER
{
    /// <summary>
    /// Used to validate business rules on SBR Reports, to replace SchematronValidator via Schematron to Native compiler. Use any Xpath 1.0 function at this point
    /// </summary>
    public partial class FTER2018Validator
    {
        /// <summary>
        /// CMN.PRIBEZA.FTER.408051 [V1 CONV GATE]
        /// </summary>
        protected void VRATOFTER408051(List<ProcessMessageDocument> response, FTER2018 report, bool isStandalone)
        {
            if (report.FTER16 == true)
            {
                // Only rows whose FTER88 is exactly "ControlOutsideAustraliaPartPeriod" count,
                // compared case-sensitively. A row with a null FTER88 does not count, and a null
                // collection counts as zero.
                var count = report.PeriodDetailsControlOutsideAustraliaPartPeriodRPCollection?.Count(f => "ControlOutsideAustraliaPartPeriod".Equals(f.FTER88)) ?? 0;
                // FTER17 being null counts the same as false here, so a missing full-period answer
                // with no dates raises the error.
                if (report.FTER17 != true && count == 0)
                {
                    var message = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.FTER.408051",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Dates central management and control of trust was outside Australia must be present",
                        LongDescription = "If the answer to the central management and control of the trust outside Australia question is 'Yes' and central management and control of the trust was outside Australia for Full Period indicator is not 'yes' (true), then the dates that the management and control of the trust were outside Australia must be present",
                        Location = @"/xbrli:xbrl/tns:Residency.CentralManagementAndControlOutsideAustralia.Indicator",
                        Parameters =
                        new ProcessMessageParameters
                        {
                            new ProcessMessageParameter { Name = @"RuleIdentifier", Value = @"VR.PRIBEZA.FTER.408051"},
                            new ProcessMessageParameter { Name = @"FTER16", Value = GetValueOrEmpty(report.FTER16)},
                            new ProcessMessageParameter { Name = @"FTER17", Value = GetValueOrEmpty(report.FTER17)},
                             }
                    };
                    response.Add(message);
                }
            }
        }
        /// <summary>
        /// CMN.PRIBEZA.FTER.408052 [Conv Gate]
        /// </summary>
        protected void VRATOFTER408052(List<ProcessMessageDocument> response, FTER2018 report, bool isStandalone)
        {
            if (report.FTER16 == false)
            {
                var count = report.PeriodDetailsControlOutsideAustraliaPartPeriodRPCollection?.Count(f => "ControlOutsideAustraliaPartPeriod".Equals(f.FTER88)) ?? 0;
                // HasValue makes any FTER17 answer an error, including false, whenever FTER16 is
                // false.
                if (report.FTER17.HasValue || count > 0)
                {
                    var message = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.FTER.408052",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Time central management and control of trust was outside Australia must NOT be present",
                        LongDescription = "If the answer to the central management and control of the trust was outside Australia is 'No' (false), then the Full Period indicator and dates must be left blank.",
                        Location = @"/xbrli:xbrl/tns:Residency.CentralManagementAndControlOutsideAustralia.Indicator",
                        Parameters =
                        new ProcessMessageParameters
                        {
                            new ProcessMessageParameter { Name = @"RuleIdentifier", Value = @"VR.PRIBEZA.FTER.408052"},
                            new ProcessMessageParameter { Name = @"FTER16", Value = GetValueOrEmpty(report.FTER16)},
                            new ProcessMessageParameter { Name = @"FTER17", Value = GetValueOrEmpty(report.FTER17)},
                             }
                    };
                    response.Add(message);
                }
            }
        }
        /// <summary>
        /// CMN.PRIBEZA.FTER.408055 [Conv Gate]
        /// </summary>
        protected void VRATOFTER408055(List<ProcessMessageDocument> response, FTER2018 report, bool isStandalone)
        {
            if (report.FTER17 == true)
            {
                var count = report.PeriodDetailsControlOutsideAustraliaPartPeriodRPCollection?.Count(f => "ControlOutsideAustraliaPartPeriod".Equals(f.FTER88)) ?? 0;
                if (count > 0)
                {
                    var message = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.FTER.408055",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Central management and control - full period indicator and dates must not both be present",
                        LongDescription = "If Full period indicator for Central management and control outside Australia is 'yes' (true), then specific dates must not be present",
                        Location = @"/xbrli:xbrl/tns:Residency.CentralManagementAndControlOutsideAustraliaFullPeriod.Indicator",
                        Parameters =
                        new ProcessMessageParameters
                        {
                            new ProcessMessageParameter { Name = @"RuleIdentifier", Value = @"VR.PRIBEZA.FTER.408055"},
                            new ProcessMessageParameter { Name = @"FTER17", Value = GetValueOrEmpty(report.FTER17)},
                             }
                    };
                    response.Add(message);
                }
            }
        }
        /// <summary>
        /// CMN.PRIBEZA.FTER.408081
        /// </summary>
        protected void VRATOFTER408081(List<ProcessMessageDocument> response, FTER2018 report, bool isStandalone)
        {
            if (report.TrusteeCollection != null)
            {
            // Each trustee whose period row count differs from its NonResidentPartPeriod row count
            // produces one message. Several trustees can therefore add several identical messages.
            response.AddRange(report.TrusteeCollection.Where(f => f.Trustee_PeriodDetailsCollectionCount != (Count(f.Trustee_PeriodDetailsNonResidentPartPeriodRPCollection))).Select(f=>new ProcessMessageDocument
            {
            Code = "CMN.PRIBEZA.FTER.408081",
            Severity = ProcessMessageSeverity.Error,
            Description = "Trustee non-resident Period Type Code must be 'NonResidentPartPeriod'",
            Location = @"/xbrli:xbrl/tns:Trustee/tns:PeriodDetails/tns:Period.Type.Code",
            Parameters =
            new ProcessMessageParameters
            {
                  new ProcessMessageParameter { Name = @"RuleIdentifier", Value = @"VR.PRIBEZA.FTER.408081"},
                 }
            }));
            }
        }
        /// <summary>
        /// CMN.PRIBEZA.FTER.408056
        /// </summary>
        protected void VRATOFTER408056(List<ProcessMessageDocument> response, FTER2018 report, bool isStandalone)
        {
            // Null entries are skipped by Count, so at most 12 non-null period rows are allowed,
            // and 13 fails. This check does not look at FTER88.
            if (Count(report.PeriodDetailsControlOutsideAustraliaPartPeriodRPCollection) > 12)
            {
                var message = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.FTER.408056",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Number of separate Periods of central management and control must not exceed 12",
                    Location = @"/xbrli:xbrl/tns:PeriodDetails/tns:Period.Start.Date",
                    Parameters =
                    new ProcessMessageParameters
                    {
                        new ProcessMessageParameter { Name = @"RuleIdentifier", Value = @"VR.PRIBEZA.FTER.408056"},
                         }
                };
                response.Add(message);
            }
        }
        /// <summary>
        /// CMN.PRIBEZA.GEN.408058 [Conv Gate]
        /// </summary>
        protected void VRATOGEN408058(List<ProcessMessageDocument> response, FTER2018 report, bool isStandalone)
        {
            bool result = false;
            if (report.FTER16 == true)
            {
                // The trust must have exactly one more period row than the
                // control-outside-Australia rows. For example, 4 period rows with 3 control rows
                // passes this part.
                result = !(report.PeriodDetailsCollectionCount - 1 == Count(report.PeriodDetailsControlOutsideAustraliaPartPeriodRPCollection));
            }
            // When the first check passes, or the indicator is not true, the rule falls back to
            // requiring at least one substituted accounting period. That means a report that fails
            // the first check gets the error no matter how many substituted periods it has.
            if (!result)
            {
                // Count(int) returns its argument unchanged, so this reads the substituted
                // accounting period count property directly.
                result = Count(report.PeriodDetailsCollection_SubstitutedAccountingPeriod_RPCount) == 0;
            }
            if (result)
            {
                    var message = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.408058",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Period Type Code must be 'ControlOutsideAustraliaPartPeriod' or 'SubstitutedAccountingPeriod'",
                        LongDescription = "For each central management and control outside Australia period and the Substituted Account Period, the Period Type Code must be 'ControlOutsideAustraliaPartPeriod' or 'SubstitutedAccountingPeriod', respectively",
                        Location = @"/xbrli:xbrl/tns:PeriodDetails/tns:Period.Type.Code",
                        Parameters =
                        new ProcessMessageParameters
                        {
                            new ProcessMessageParameter { Name = @"RuleIdentifier", Value = @"VR.PRIBEZA.GEN.408058"},
                             }
                    };
                    response.Add(message);
            }
        }
        /// <summary>
        /// CMN.PRIBEZA.FTER.408169
        /// </summary>
        protected void VRATOFTER408169(List<ProcessMessageDocument> response, FTER2018 report, bool isStandalone)
        {
            // The rule fires when some address row is neither POS/C nor POS/P. The loop below
            // finds the first 1-based position not matching either recorded occurrence index and
            // reports it in the location.
            if ((report.AddressDetailsCollection_POS_C_RPCount + report.AddressDetailsCollection_POS_P_RPCount) != report.AddressDetailsCollectionCount)
            {
                int index = 0;
                // If every position matches an occurrence index, index stays 0 and the location
                // falls back to the unindexed path. Position 1 also uses the unindexed path,
                // because XPath [1] and no index select the same node.
                for (int i = 1; i <= report.AddressDetailsCollectionCount; i++)
                {
                    if (report.AddressDetailsCollection_POS_P_RPOccurrenceIndex != i && report.AddressDetailsCollection_POS_C_RPOccurrenceIndex != i)
                    {
                        index = i;
                        break;
                    }
                }

                {
                    var message = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.FTER.408169",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Trust Address Details Usage Code must be 'POS' and Currency Code must be 'C' or 'P'",
                        LongDescription = "Trust Address Details Usage Code must be 'POS' (Postal) and Currency Code must be 'C' (Current) or 'P' (Previous)",
                        Location = index > 1 ? @"/xbrli:xbrl/tns:AddressDetails[" + index + @"]/tns:AddressDetails.Usage.Code" : @"/xbrli:xbrl/tns:AddressDetails/tns:AddressDetails.Usage.Code",
                        Parameters =
                        new ProcessMessageParameters
                        {
                            new ProcessMessageParameter { Name = @"RuleIdentifier", Value = @"VR.PRIBEZA.FTER.408169"},
                             }
                    };
                    response.Add(message);
                }
            }
        }

        /// <summary>
        /// Creates the validator with the SBR parameter limits
        /// </summary>
        public FTER2018Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            // These limits are stored for use by the message building code elsewhere in the class.
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        #region Private Key Functions

        /// <summary>
        /// Merges two lists
        /// </summary>
        private static IEnumerable<string> Union(IEnumerable<string> list1, IEnumerable<string> list2)
        {
            if (list1 == null && list2 == null)
            {
                // When both inputs are null the result is null, not an empty sequence, so callers
                // must check for null before enumerating.
                return null; //No Union
            }

            if (list1 == null)
            {
                // Distinct keeps the same set semantics as Union when only one side is present.
                return list2.Distinct();
            }
            if (list2 == null)
            {
                return list1.Distinct();
            }

            return list1.Union(list2);
        }

        /// <summary>
        /// Is the field a match for the regular expression
        /// </summary>
        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
                return false;

            return Regex.IsMatch(Convert.ToString((int)field), expression, options);
        }
        
        /// <summary>
        /// Is the field a match for the regular expression
        /// </summary>
        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
                return false;

            return Regex.IsMatch(field, expression, options);
        }


        /// <summary>
        /// Returns the count of the list
        /// </summary>
        private static int Count(int count)
        {
            return count;
        }
       
        /// <summary>
        /// Returns the count of the list
        /// </summary>
        private static int Count<T>(IEnumerable<T> values)
        {
            // Null elements are excluded, so a list of three with one null counts as 2.
            return values != null ? values.Where(f => f != null).Count() : 0;
        }


        /// <summary>
        /// Returns the count of the list
        /// </summary>
        private static int Count<T>(ICollection<T> values)
        {
            return values != null ? values.Where(f => f != null).Count() : 0;
        }


        /// <summary>
        /// Exists. Worthless, but allows Schematron to compile to C#.
        /// </summary>
        private static bool exists(bool value)
        {
            return value;
        }

        /// <summary>
        /// Gets if the nullable bool is NOT null. Or, shorter, check if not empty. Value is not checked, just if a value is present.
        /// </summary>
        private static string GetValueOrEmpty(bool? val)
        {
            // Absent values become an empty string so they can be placed in message parameters.
            if (!val.HasValue)
                return string.Empty;
            return val.ToString();
        }

        /// <summary>
        /// Gets if the nullable DateTime is NOT null. Or, shorter, check if not empty. Value is not checked, just if a value is present.
        /// </summary>
        private static string GetValueOrEmpty(DateTime? val)
        {
            if (!val.HasValue)
                return string.Empty;
            return val.ToString();
        }

        /// <summary>
        /// Gets if the String is NOT null. Or, shorter, check if not empty. Value is not checked, just if a value is present.
        /// </summary>
        private static string GetValueOrEmpty(string val)
        {
            // Whitespace-only strings are reported as empty as well as null ones.
            if (string.IsNullOrWhiteSpace(val))
                return string.Empty;
            return val;
        }
        
        /// <summary>
        /// Gets if the nullable decimal is NOT null. Or, shorter, check if not empty. Value is not checked, just if a value is present.
        /// </summary>
        private static string GetValueOrEmpty(decimal? val)
        {
            if (!val.HasValue)
                return string.Empty;
            return val.ToString();
        }

        /// <summary>
        /// Gets if the nullable int is NOT null. Or, shorter, check if not empty. Value is not checked, just if a value is present.
        /// </summary>
        private static string GetValueOrEmpty(int? val)
        {
            if (!val.HasValue)
                return string.Empty;
            return val.ToString();
        }

        /// <summary>
        /// Returns a string between two string values
        /// </summary>
        public static string Between(string value, string a, string b)
        {
            // IndexOf finds the first a, and LastIndexOf finds the last b. For example,
            // Between("x[a][b]y", "[", "]") returns "a][b".
            int posA = value.IndexOf(a);
            int posB = value.LastIndexOf(b);
            if (posA == -1)
            {
                return "";
            }
            if (posB == -1)
            {
                return "";
            }
            int adjustedPosA = posA + a.Length;
            // Overlapping or adjacent markers give an empty result rather than letting Substring
            // throw on a negative length.
            if (adjustedPosA >= posB)
            {
                return "";
            }
            return value.Substring(adjustedPosA, posB - adjustedPosA);
        }


        /// <summary>
        /// Returns a string before a string value
        /// </summary>
        public static string Before(string value, string a)
        {
            // Before splits on the first occurrence, and a missing marker returns an empty string
            // rather than the whole value.
            int posA = value.IndexOf(a);
            if (posA == -1)
            {
                return "";
            }
            return value.Substring(0, posA);
        }
        /// <summary>
        /// Returns a string after a string value
        /// </summary>
        public static string After(string value, string a)
        {
            // The split is on the last occurrence, so After("a--b--c", "--") returns "c".
            int posA = value.LastIndexOf(a);
            if (posA == -1)
            {
                return "";
            }
            int adjustedPosA = posA + a.Length;
            // A marker at the very end returns an empty string, which also happens when the marker
            // is not found, so the two cases cannot be told apart.
            if (adjustedPosA >= value.Length)
            {
                return "";
            }
            return value.Substring(adjustedPosA);
        }

        /// <summary>
        /// Gets length, worthless but allows the Schematron to compile to C#
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        private static int Length(object field)
        {
            // The value is trimmed before measuring, so whitespace-only values have length 0.
            return field == null ? 0 : field.ToString().Trim().Length;
        }

        /// <summary>
        /// No duplicate values exist. Returns true if all nodes have different object values.
        /// </summary>
        private static bool NotSameValues(IEnumerable<object> nodes)
        {
            if (nodes == null)
            {
                return false;
            }
            // A params call with one IEnumerable would otherwise bind as a single object, so this
            // overload expands it to an array first.
            return NotSameValues(nodes.Cast<object>().ToArray());
        }

        /// <summary>
        /// No duplicate values exist. Returns true if all nodes have different object values.
        /// </summary>
        private static bool NotSameValues(params object[] nodes)
        {
            if (nodes == null)
            {
                return false;
            }
            // Distinct uses each object's Equals, so boxed values compare by value. For example, 1
            // and 1 count as equal, but 1 and 1L do not.
            return nodes.Select(x => x).Distinct().Count() == nodes.Count();
        }

        /// <summary>
        /// Are any of the non-null values duplicated.
        /// </summary>
        private static bool HasDuplicateValues(IEnumerable<object> nodes)
        {
            if (nodes == null)
            {
                return false;
            }
            return HasDuplicateValues(nodes.Cast<object>().ToArray());
        }

        /// <summary>
        /// Are any of the non-null values duplicated.
        /// </summary>
        private static bool HasDuplicateValues(params object[] nodes)
        {
            if (nodes == null)
            {
                return false;
            }
            nodes = nodes.Where(x => x != null).ToArray();
            // Nulls were removed first, so several nulls never count as duplicates here.
            // NotSameValues above keeps them, so two nulls make it return false.
            return !(nodes.Select(x => x).Distinct().Count() == nodes.Count());
        }


        /// <summary>
        /// Returns the index of the first duplicate value, or the count of values if none is duplicated.
        /// </summary>
        private int DuplicateValueIndex(IEnumerable<object> values)
        {
            int indexOfDuplicate = 0;

            HashSet<object> hash = new HashSet<object>();
            foreach (var value in values)
            {
                // The returned index is 0-based. When no value repeats, the result equals the
                // number of values, so callers must compare against the count. A null values
                // sequence throws.
                if (!hash.Add(value))
                {
                    return indexOfDuplicate;
                }
                indexOfDuplicate++;
            }
            return indexOfDuplicate;
        }

        /// <summary>
        /// Returns the index of the first duplicate value, or the count of values if none is duplicated.
        /// </summary>
        private int DuplicateValueIndex<T>(IEnumerable<Nullable<T>> values) where T : struct
        {
            int indexOfDuplicate = 0;

            HashSet<Nullable<T>> hash = new HashSet<Nullable<T>>();
            foreach (var value in values)
            {
                if (!hash.Add(value))
                {
                    return indexOfDuplicate;
                }
                indexOfDuplicate++;
            }
            return indexOfDuplicate;
        }

        /// <summary>
        /// Is the content a date
        /// </summary>
        private static bool IsDate(object value)
        {
            DateTime temp;
            // Parsing uses the current culture, so whether a string counts as a date can differ
            // between machines.
            return value != null && DateTime.TryParse(value.ToString(), out temp);
        }

        /// <summary>
        /// Gets the date, min if failure to convert
        /// </summary>
        public DateTime AsDate(string dateAsString)
        {
          DateTime datetime = DateTime.MinValue;
            DateTime temp;
            // A failed parse yields DateTime.MinValue rather than null, so callers must treat
            // MinValue as no date.
            if (DateTime.TryParse(dateAsString, out temp))
                datetime = temp;
            return datetime;
        }

        /// <summary>
        /// Gets the date, null if failure to convert
        /// </summary>
        /// <remarks>
        /// Used for ( convert-to-date(09, --7, 200X) )
        /// </remarks>
        public DateTime? ConvertToDate(int day, int month, int year)
        {
            // A zero part becomes null, so the string overload returns null rather than parsing a
            // partial date. Prefixes are added to mirror the XML gMonth and gDay forms.
            return ConvertToDate((day == 0 ? (string)null : "---" + day.ToString()), (month == 0 ? (string)null : "--" + month.ToString()), year == 0 ? (string)null : year.ToString());
        }

        /// <summary>
        /// Gets the date, null if failure to convert
        /// </summary>
        /// <remarks>
        /// Used for ( convert-to-date('09', '--7', year) )
        /// </remarks>
        public DateTime? ConvertToDate(string day, string month, string year)
        {
            if ((year == null || month == null || day == null))
                return null;

            DateTime dt;
            // The month and day keep only the text after their last "--" or "---" prefix. For
            // example, "--7" and "---09" with 2018 become "2018-7-09" before parsing, and an input
            // without the prefix becomes empty and fails the parse.
            if (DateTime.TryParse((year + "-" + After(month, "--") + "-" + After(day, "---")), out dt))
                return dt;
            return null;
        }

        /// <summary>
        /// Gets the date, null if failure to convert
        /// </summary>
        /// <remarks>
        /// Used for ( convert-to-date('09', '--7', 200X) )
        /// </remarks>
        public DateTime? ConvertToDate(string day, string month, int year)
        {
            // Year 0 is treated as absent here, mirroring the null check in the string overload.
            if ((year == 0 || month == null || day == null))
                return null;

            DateTime dt;
            if (DateTime.TryParse((year.ToString() + "-" + After(month, "--") + "-" + After(day, "---")), out dt))
                return dt;
            return null;
        }

        /// <summary>
        /// Returns the day part of the date or 0 if value not present
        /// </summary>
        private static int Day(string dateAsString)
        {
            int day = 0;
            DateTime temp;
            if (DateTime.TryParse(dateAsString, out temp))
                day = temp.Day;
            return day;
        }

        /// <summary>
        /// Returns the day part of the date or 0 if value not present
        /// </summary>
        private static int Day(DateTime? date)
        {
            return date == null ? 0 : date.Value.Day;
        }

        /// <summary>
        /// Returns the month name part of the date or an 'NotAMonth' if value not present
        /// </summary>
        private static string Month(string dateAsString)
        {
            string month = null;
            DateTime temp;
            
            // The month name comes from the current culture, and a failed parse returns
            // "NotAMonth".
            if (DateTime.TryParse(dateAsString, out temp))
                month = temp.ToString("MMMM");
            else
                return "NotAMonth";

            return month;
        }

        /// <summary>
        /// Returns the month name part of the date or an 'NotAMonth' if value not present
        /// </summary>
        private static string Month(DateTime? date)
        {
            return date == null ? "NotAMonth" : date.Value.ToString("MMMM");
        }

        /// <summary>
        /// Returns the month part of the date or 0 if value not present
        /// </summary>
        private static int MonthAsInt(string dateAsString)
        {
            int month = 0;
            DateTime temp;
            if (DateTime.TryParse(dateAsString, out temp))
                month = temp.Month;
            return month;
        }

        /// <summary>
        /// Returns the month part of the date or 0 if value not present
        /// </summary>
        private static int MonthAsInt(DateTime? date)
        {
            return date == null ? 0 : date.Value.Month;
        }

        /// <summary>
        /// Returns the year part of the date or 0 if value not present
        /// </summary>
        private static int Year(string dateAsString)
        {
            int year = 0;
            DateTime temp;
            if (DateTime.TryParse(dateAsString, out temp))
                year = temp.Year;
            return year;
        }

        /// <summary>
        /// Returns the year part of the date or 0 if value not present
        /// </summary>
        private static int Year(DateTime? date)
        {
            return date == null ? 0 : date.Value.Year;
        }

        /// <summary>
        /// The current financial year, eg, DateToFinancialYear(DateTime.Now, 7)
        /// </summary>
        private static int CurrentFinancialYear()
        {
            // This depends on the machine clock and time zone, so results change across a 1 July
            // boundary.
            return DateToFinancialYear(DateTime.Now, 7);
        }

        /// <summary>
        /// The financial year of the date, eg, DateToFinancialYear(dateAsString, 7)
        /// </summary>
        private static int FinancialYear(string dateAsString)
        {
            return DateToFinancialYear(dateAsString, 7);
        }

        /// <summary>
        /// The financial year of the date, eg, DateToFinancialYear(date, 7)
        /// </summary>
        private static int FinancialYear(DateTime? date)
        {
            return DateToFinancialYear(date, 7);
        }

        /// <summary>
        /// Converts a date to the financial year, starting in July
        /// </summary>
        private static int DateToFinancialYear(string dateAsString, int startingMonth)
        {
            int year = 0;
            DateTime temp;
            if (DateTime.TryParse(dateAsString, out temp))
                year = DateToFinancialYear(temp, startingMonth);
            return year;
        }

        /// <summary>
        /// Converts a date to the financial year, starting in July
        /// </summary>
        private static int DateToFinancialYear(DateTime? date, int startingMonth)
        {
            // A month at or after startingMonth belongs to the next year's financial year. For
            // example, 15 July 2017 with start 7 gives 2018, and 30 June 2017 gives 2017.
            return date == null ? 0 : ((date.Value.Month < startingMonth) ? date.Value.Year : date.Value.Year + 1);
        }

        /// <summary>
        /// Converts a date to a FBT year, finantial year + 2 months.
        /// </summary>
        private static int FBTYear(string dateAsString)
        {
            int year = 0;
            DateTime temp;
            if (DateTime.TryParse(dateAsString, out temp))
                year = FBTYear(temp);
            return year;
        }

        /// <summary>
        /// Converts a date to a FBT year, finantial year + 2 months.
        /// </summary>
        private static int FBTYear(DateTime? date)
        {
            if (date == null)
                return 0;
            // April onwards rolls into the next FBT year. For example, 1 April 2017 gives 2018,
            // and 31 March 2017 gives 2017.
            return date.Value.Month > 3 ? (date.Value.Year + 1) : date.Value.Year;
        }


        /// <summary>
        /// Adds months to a date
        /// </summary>
        private static DateTime? AddMonthsToDate(DateTime? dateTime, int months)
        {
            return dateTime == null ? null : (DateTime?)dateTime.Value.AddMonths(months);
        }

        /// <summary>
        /// Is the field a number
        /// </summary>
        private static bool IsNumeric(object value)
        {
            decimal temp;
            // Decimal parsing uses the current culture, so separators accepted here vary by
            // locale.
            return value != null && Decimal.TryParse(value.ToString(), out temp);
        }

        /// <summary>
        /// doesnt meet monetary requirements, X(18), 2 days after the comma
        /// </summary>
        private static bool NotMonetary(decimal? field, string sign, int digits, int decimals)
        {
            if (field == null) return false;

            string signRe, re;
            // Integer digits are the total digits minus the decimals. For example, 18 digits with
            // 2 decimals allows up to 16 digits before the point.
            int integerDigits = digits - decimals;

            // "U" means unsigned, and any other sign string allows one optional leading minus.
            if (sign == "U")
                signRe = @"^";
            else
                signRe = @"^-?";

            if (decimals > 0)
                re = @"(\.\d{1," + decimals + @"})?$";
            else
                re = @"$";

            // The custom format prints the value without trailing zeros or exponent, so the regex
            // sees significant digits only. For example, with digits 15 and decimals 2, 123.450
            // becomes "123.45", which matches \d{1,13}(\.\d{1,2})?.
            return !Regex.IsMatch(((decimal)field).ToString("0.#########################"),
                signRe + @"\d{1," + (integerDigits) + @"}" + re);
        }

        /// <summary>
        /// doesnt meet numberic requirements, X(18), 2 days after the comma
        /// </summary>
        private static bool NotNumeric(decimal? field, string sign, int digits, int decimals)
        {
            if (field == null) return false;

            string signRe, re;
            int integerDigits = digits - decimals;

            if (sign == "U")
                signRe = @"^";
            else
                signRe = @"^-?";

            if (decimals > 0)
                re = @"(\.\d{1," + decimals + @"})?$";
            else
                re = @"$";

            return !Regex.IsMatch(((decimal)field).ToString("0.#########################"),
                signRe + @"\d{1," + (integerDigits) + @"}" + re);
        }


        /// <summary>
        /// doesnt meet numberic requirements
        /// </summary>
        private static bool NotNumeric(int? field, string sign, int digits, int decimals = 0)
        {
            if (field == null) return false;

            string signRe;

            if (sign == "U")
                signRe = @"^";
            else
                signRe = @"^-?";

            // The decimals argument is ignored here, and digits limits the whole number. For
            // example, digits 3 rejects 1000 and accepts -999 when signed.
            return !Regex.IsMatch(((int)field).ToString(),
                signRe + @"\d{1," + digits + @"}$");
        }


        /// <summary>
        /// doesnt meet numberic requirements
        /// </summary>
        private static bool NotNumeric(long? field, string sign, int digits, int decimals = 0)
        {
            if (field == null) return false;

            string signRe;

            if (sign == "U")
                signRe = @"^";
            else
                signRe = @"^-?";

            return !Regex.IsMatch(((long)field).ToString(),
                signRe + @"\d{1," + digits + @"}$");
        }

        /// <summary>
        /// Is this field outside the range of the criteria
        /// </summary>
        private static bool OutsideRange(decimal field, decimal expression, int range)
        {
            // Both bounds are inclusive. For example, field 105 with expression 100 and range 5 is
            // inside, and 106 is outside.
            return (field < (expression - range) || field > (expression + range));
        }

        /// <summary>
        /// Checks the USI from the Invidual role to see if it is a 14-digit or 9-digit USI (Ref: ACC 11-17460)
        /// </summary>
        private static bool FailsUSIAlgorithm(string usi, string abn)
        {
            // The result starts as failing and is cleared only by a recognised form. Any length
            // other than 14 or 9 fails, but a null USI or ABN counts as not failing.
            bool usiCheck = true;

            if (usi == null || abn == null)
                usiCheck = false;
            else
            {
                usi = usi.Trim();
                abn = abn.Trim();
                //size 14 USI has first 11 digits as abn, last 3 digit as integers 
                if (usi.Length == 14)
                {
                    //408045
                    int usiSuffix;

                    // The 14-character form passes only when its first 11 characters equal the
                    // trimmed ABN and the last 3 parse as an int. int.TryParse also accepts "+12"
                    // or "-12", so those pass as well.
                    if (usi.Substring(0, 11) == abn)
                        if (int.TryParse(usi.Substring(11, 3), out usiSuffix))
                        {
                            usiCheck = false;
                        }

                }
                else if (usi.Length == 9)
                {
                    string regexPattern = "^([a-zA-Z]{3}\\d{4}[a-zA-Z]{2})$";

                    if (Regex.IsMatch(usi, regexPattern))
                    {
                        usiCheck = false;
                    }
                }
            }

            return usiCheck;
        }
        /// <summary>
        /// Checks the TAN integers match the 12-series resulting modulus 11 == 0 (Ref: Loopup the TAN check digit algorithm)
        /// </summary>
        /// <remarks>
        /// The TAN must be an eight digit number whose digits, weighted 7, 9, 8, 4, 6, 3, 5 and 1, add up to a multiple of 11.
        /// </remarks>
        private static bool FailsTANAlgorithm(string tan)
        {
            if (tan == null)
                return false;

            tan = tan.Trim();

            decimal val;
            // The decimal parse accepts signs, a decimal point and group separators, so any
            // non-digit character is also rejected here before reaching int.Parse below.
            if (!decimal.TryParse(tan, out val) || tan.Any(c => c < '0' || c > '9'))
            {
                return true;
            }
            if (tan.Length != 8)
            {
                return true;
            }

            // Weights 7, 9, 8, 4, 6, 3, 5 and 1 apply to the eight digits in order, and the number
            // passes only when the weighted sum is a multiple of 11.
            if ((((7 * int.Parse(tan.Substring(0, 1))) +
                 (9 * int.Parse(tan.Substring(1, 1))) +
                 (8 * int.Parse(tan.Substring(2, 1))) +
                 (4 * int.Parse(tan.Substring(3, 1))) +
                 (6 * int.Parse(tan.Substring(4, 1))) +
                 (3 * int.Parse(tan.Substring(5, 1))) +
                 (5 * int.Parse(tan.Substring(6, 1))) +
                 int.Parse(tan.Substring(7, 1)))
                 % 11) == 0)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Checks the ABN integers match the algorithm for a valid ABN
        /// </summary>
        /// <remarks>
        /// The ABN must be an eleven digit number. One is subtracted from the first digit, the digits are weighted
        /// 10, 1, 3, 5, 7, 9, 11, 13, 15, 17 and 19, and the sum must be a multiple of 89.
        /// </remarks>
        private static bool FailsABNAlgorithm(string abn)
        {
            if (abn == null)
                return false;

            abn = abn.Trim();

            decimal val;
            // decimal.TryParse lets through strings such as "1.234567890", so any non-digit
            // character is also rejected here before reaching int.Parse below.
            if (!decimal.TryParse(abn, out val) || abn.Any(c => c < '0' || c > '9'))
            {
                return true;
            }
            if (abn.Length != 11)
            {
                return true;
            }
            // The first digit has one subtracted before weighting, so a leading 0 contributes -10
            // to the sum. The weighted total must be a multiple of 89 for the ABN to pass.
            if ((((10 * (int.Parse(abn.Substring(0, 1)) - 1)) +
                (1 * int.Parse(abn.Substring(1, 1))) +
                (3 * int.Parse(abn.Substring(2, 1))) +
                (5 * int.Parse(abn.Substring(3, 1))) +
                (7 * int.Parse(abn.Substring(4, 1))) +
                (9 * int.Parse(abn.Substring(5, 1))) +
                (11 * int.Parse(abn.Substring(6, 1))) +
                (13 * int.Parse(abn.Substring(7, 1))) +
                (15 * int.Parse(abn.Substring(8, 1))) +
                (17 * int.Parse(abn.Substring(9, 1))) +
                (19 * int.Parse(abn.Substring(10, 1))))
                % 89) == 0)
            {
                return false;
            }
            return true;
        }

        #endregion //#Private Key Functions
    }
}
