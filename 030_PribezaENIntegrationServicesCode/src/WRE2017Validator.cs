/*
 * Checks a parsed WRE2017 report and returns a list of ProcessMessageDocument errors, each with a
 * code, severity, description, an XPath-style location into the XBRL instance and a list of
 * name/value parameters. ValidateReport drives everything. It records the report in
 * ConsumedReport, then runs report-level context and identifier rules, cross-field business rules,
 * the TFN consistency rule in ValidateGEN001023, and per-context rules over the car, travel,
 * clothing, education and other-work collections. Private static helpers provide null-tolerant
 * counting, regex, numeric-format, identifier-checksum and date logic. A final pass over every
 * collected message fills in empty parameter names and values and cuts long ones to the limits set
 * in the constructor, so that pass must stay after the last rule.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationWRE
{
    /// <summary>
    /// Keeps only the three parameter-formatting settings between calls. Each ValidateReport call
    /// starts a new message list, so one instance can check several reports in turn, with
    /// ConsumedReport reflecting the latest one.
    /// </summary>
    public class WRE2017Validator
    {
        /// <summary>
        /// Parameter names longer than this are cut in the final pass of ValidateReport. The
        /// constructor default is 20.
        /// </summary>
        private int _maxParameterNameLength;
        /// <summary>
        /// Limit applied the same way to parameter values in the final pass. The constructor
        /// default is 4096, which leaves room for long free-text fields quoted back in messages.
        /// </summary>
        private int _maxParameterValueLength;
        /// <summary>
        /// Text written in place of a null or empty parameter name or value in the final pass. It
        /// defaults to EMPTY, so a missing field shows up visibly in a message instead of as a
        /// blank.
        /// </summary>
        private string _emptyParameterValue;
        #region CIR - Common Inbound Rules START

		// CIR Group 1 - Reporting Party START

        /****************************************************************
        * Rule No: VR.PRIBEZA.GEN.001023
        * Location: xbrli:xbrl/xbrli:context/[subContext]/xbrli:entity/xbrli:identifier
        * Element: None
        * Description: TFN in entity identifier of context does not match the TFN provided for the Reporting Party.
        * 
        * Schema Version: V1
        * Generation Date: 09-05-2017 10:06
        * Generated From: vr_am.xml 1.0
        * Context: WRE
        * Generation Tool: Mapper Generation Tool
        ****************************************************************/
        private List<ProcessMessageDocument> ValidateGEN001023(List<ProcessMessageDocument> response, WRE2017 report)
        {
            // Each of the five context collections is scanned the same way. A null collection
            // means no contexts of that kind were supplied, and it is skipped rather than
            // iterated.
            if (report.RPCarSeqNumContextCollection != null)
            {
                foreach (WRE2017.RPCarSeqNumContext subReport in report.RPCarSeqNumContextCollection)
                {
                    // String inequality here is ordinal and case-sensitive. A null TFN on one side
                    // never equals a non-null TFN on the other, so a context with no identifier is
                    // reported whenever the reporting party has one.
                    if (subReport.IdentifierTFN != report.RPIdentifierTFN)
                    {
                        // One message is added per mismatching context, so three bad car contexts
                        // produce three messages. The location is built from RPOccurrenceIndex, so
                        // all messages from this rule share the same path.
                        response.Add(new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.001023",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Unexpected TFN mismatch with Reporting Party",
                            LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                            Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001023"},
                            }
                        });
                    }
                }
            }
            // The same TFN comparison, applied to clothing contexts.
            if (report.RPClthngSeqNumContextCollection != null)
            {
                foreach (WRE2017.RPClthngSeqNumContext subReport in report.RPClthngSeqNumContextCollection)
                {
                    if (subReport.IdentifierTFN != report.RPIdentifierTFN)
                    {
                        response.Add(new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.001023",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Unexpected TFN mismatch with Reporting Party",
                            LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                            Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001023"},
                            }
                        });
                    }
                }
            }
            // The same TFN comparison, applied to education contexts.
            if (report.RPEduSeqNumContextCollection != null)
            {
                foreach (WRE2017.RPEduSeqNumContext subReport in report.RPEduSeqNumContextCollection)
                {
                    if (subReport.IdentifierTFN != report.RPIdentifierTFN)
                    {
                        response.Add(new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.001023",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Unexpected TFN mismatch with Reporting Party",
                            LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                            Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001023"},
                            }
                        });
                    }
                }
            }
            // The same TFN comparison, applied to other-work contexts.
            if (report.RPOTHWRSeqNumContextCollection != null)
            {
                foreach (WRE2017.RPOTHWRSeqNumContext subReport in report.RPOTHWRSeqNumContextCollection)
                {
                    if (subReport.IdentifierTFN != report.RPIdentifierTFN)
                    {
                        response.Add(new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.001023",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Unexpected TFN mismatch with Reporting Party",
                            LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                            Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001023"},
                            }
                        });
                    }
                }
            }
            // The same TFN comparison, applied to travel contexts. This is the last of the five
            // collections checked.
            if (report.RPTrvlSeqNumContextCollection != null)
            {
                foreach (WRE2017.RPTrvlSeqNumContext subReport in report.RPTrvlSeqNumContextCollection)
                {
                    if (subReport.IdentifierTFN != report.RPIdentifierTFN)
                    {
                        response.Add(new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.001023",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Unexpected TFN mismatch with Reporting Party",
                            LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                            Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001023"},
                            }
                        });
                    }
                }
            }
        
            // Returns the same list it was given, with the new messages appended. The caller
            // reassigns its variable, but the additions are already visible through the original
            // reference.
            return response;
        }

		// CIR Group 1 - Reporting Party END

        #endregion CIR - Common Inbound Rules END

        public WRE2017Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            // The limits are stored without range checks. The final pass cuts text to limit - 1
            // characters, so each limit must be at least 1 for that Substring call to be valid
            // once a name or value is non-empty.
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        #region Validator Functions START

        /// <summary>
        /// Combines two nullable lists, removing any duplicates
        /// </summary>
        private static System.Collections.Generic.IEnumerable<string> Union(System.Collections.Generic.IEnumerable<string> list1, System.Collections.Generic.IEnumerable<string> list2)
        {
            // A null input stands for an empty list, except that two nulls give null rather than
            // an empty sequence. With one side null, the other side is de-duplicated. With both
            // present, Enumerable.Union yields each distinct string once in first-seen order, so
            // {a,b,a} and {b,c} give a, b, c.
            return (list1 == null && list2 == null) ? null : ((list1 == null) ? list2.Distinct() : ((list2 == null) ? list1.Distinct() : list1.Union(list2)));
        }

        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            // An absent int never matches. A present one is turned into its decimal text with
            // Convert.ToString, so 42 is tested as "42" and a negative value keeps its leading
            // minus sign.
            return !field.HasValue ? false : Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            // A null string never matches. Callers can therefore write !IsMatch(x, ...) to treat a
            // missing value as a failure, which the car evidence-code rule relies on.
            return field == null ? false : Regex.IsMatch(field, expression, options);
        }

        private static int Count(int count)
        {
            // Identity overload that keeps the Count(...) call shape the same when the report
            // already holds a count as an int, as RPCount does in ValidateReport.
            return count;
        }

        private static int Count<T>(IEnumerable<T> values)
        {
            // A null sequence counts as 0 and null elements are skipped, so {x, null, y} counts as
            // 2.
            return values == null ? 0 : values.Where(f => (f != null)).Count();
        }

        private static int Count<T>(ICollection<T> values)
        {
            // Applies the same rule to ICollection arguments, which pick this overload. Null
            // elements are still filtered out instead of relying on the collection's stored Count.
            return values == null ? 0 : values.Where(f => (f != null)).Count();
        }

        private static bool exists(bool value)
        {
            // Identity wrapper for a boolean that already states whether something is present.
            return value;
        }

        private static string GetValueOrEmpty(bool? val)
        {
            // An absent value becomes the empty string instead of null, so concatenation sees "".
            // A present value prints as True or False.
            return val.HasValue ? val.ToString() : string.Empty;
        }

        private static string GetValueOrEmpty(DateTime? val)
        {
            // A present date prints in the current culture's default date-and-time format. An
            // absent one becomes "".
            return val.HasValue ? val.ToString() : string.Empty;
        }

        public static string Between(string value, string a, string b)
        {
            // Uses the first occurrence of the opening marker and the last occurrence of the
            // closing marker, so repeated markers widen the span. For example, Between("x[a]b]",
            // "[", "]") finds positions 1 and 5 and returns "a]b".
            int posA = value.IndexOf(a);
            int posB = value.LastIndexOf(b);
            // A missing opening or closing marker yields an empty string, not an exception.
            if (posA == -1)
            {
                return "";
            }
            if (posB == -1)
            {
                return "";
            }
            int adjustedPosA = posA + a.Length;
            // When the markers touch or overlap, nothing lies between them. In "[]", adjustedPosA
            // is 1 and posB is 1, so "" is returned before Substring is called with a zero or
            // negative length.
            if (adjustedPosA >= posB)
            {
                return "";
            }
            return value.Substring(adjustedPosA, posB - adjustedPosA);
        }

        public static string Before(string value, string a)
        {
            // Cuts at the first occurrence, so Before("a-b-c", "-") is "a". A missing marker gives
            // "" rather than the whole string.
            int posA = value.IndexOf(a);
            if (posA == -1)
            {
                return "";
            }
            return value.Substring(0, posA);
        }
            
        public static string After(string value, string a)
        {
            // Uses the last occurrence, so After("a-b-c", "-") is "c". ConvertToDate relies on
            // this to strip the "--" and "---" prefixes from month and day values.
            int posA = value.LastIndexOf(a);
            if (posA == -1)
            {
                return "";
            }
            int adjustedPosA = posA + a.Length;
            // A marker at the very end of the value leaves nothing after it, so "" is returned
            // rather than calling Substring at the end.
            if (adjustedPosA >= value.Length)
            {
                return "";
            }
            return value.Substring(adjustedPosA);
        }

        private static int Length(object field)
        {
            // Measures the trimmed text of any value, so numbers are counted by their printed
            // characters. For example, 100 has length 3 and 1000 has length 4, which is how the 3-
            // and 4-character limits in ValidateReport apply to numeric fields. Null counts as 0,
            // so absent fields never break a length limit.
            return field == null ? 0 : field.ToString().Trim().Length;
        }

        private static bool NotSameValues(IEnumerable<object> nodes)        
        {
            // Copies the sequence into an array so the params overload does the work. A null
            // sequence counts as not distinct.
            return nodes == null ? false : NotSameValues(nodes.Cast<object>().ToArray());
        }

        private static bool NotSameValues(params object[] nodes)
        {
            // True when every element is distinct under default equality after boxing. For
            // example, (1, 2, 3) is distinct but (1, 2, 1) is not. Null input returns false, and
            // an empty array counts as distinct.
            return nodes == null ? false : nodes.Select(x => x).Distinct().Count() == nodes.Count();
        }

        private static bool HasDuplicateValues(IEnumerable<object> nodes)        
        {
            // Copies to an array and hands off to the params overload. Null yields false, which
            // lets ValidateReport pass a missing context collection straight in without a separate
            // check.
            return nodes == null ? false : HasDuplicateValues(nodes.Cast<object>().ToArray());
        }

        private static bool HasDuplicateValues(params object[] nodes)
        {
            // True when at least one value repeats, comparing the count of distinct values with
            // the total count. An empty or single-element array never has duplicates.
            return nodes == null ? false : nodes.Select(x => x).Distinct().Count() != nodes.Count();
        }

        private int DuplicateValueIndex(IEnumerable<object> values)
        {
            // Returns the zero-based position of the first element that equals an earlier one. For
            // (A, B, A), the HashSet accepts A and B, rejects the second A, and 2 is returned.
            // With no repeats, the result is the element count, one past the last index, so the
            // result is only a valid index after HasDuplicateValues has reported a repeat.
            int i = 0;
            HashSet<object> set = new HashSet<object>();
            foreach(object value in values)
            {
                if (!set.Add(value))
                {
                    return i;
                }
                i++;
            }
            return i;
        }

        private int DuplicateValueIndex<T>(IEnumerable<T?> values) where T : struct
        {
            int i = 0;
            // The same scan for nullable value types. HashSet<T?> treats two nulls as equal, so
            // two absent values count as a duplicate and the second one's position is returned.
            HashSet<T?> set = new HashSet<T?>();
            foreach (T? value in values)
            {
                if (!set.Add(value))
                {
                    return i;
                }
                i++;
            }
            return i;
        }

        private static bool IsDate(object value) 
        {
            DateTime result;
            // Parses the value's ToString under the current culture, so the same text can pass or
            // fail depending on thread settings. Null is never a date.
            return value != null && DateTime.TryParse(value.ToString(), out result);
        }

        public DateTime AsDate(string dateAsString)
        {
            // DateTime.MinValue marks failure. An unparseable or null string returns it instead of
            // throwing, so callers must compare against MinValue to detect bad input.
            DateTime returnDate = DateTime.MinValue;
            DateTime parsedDate;
            if (DateTime.TryParse(dateAsString, out parsedDate))
            {
                returnDate = parsedDate;
            }
            return returnDate;
        }

        public DateTime? ConvertToDate(int day, int month, int year)
        {
            // Zero in any part means that part is missing. Non-zero parts are formatted like XML
            // Schema gDay and gMonth values, so day 5 and month 7 become "---05" and "--07" before
            // the string overload strips the prefixes.
            return ConvertToDate(day == 0 ? null : "---" + day.ToString("00"), month == 0 ? null : "--" + month.ToString("00"), year == 0 ? null : year.ToString());
        }

        public DateTime? ConvertToDate(string day, string month, string year)
        {
            // Any one missing part makes the whole date absent rather than defaulting that part.
            if (year==null || month == null || day == null)
            {
                return null;
            }
            DateTime date;
            // Builds year-month-day text from the parts after the last "--" and "---". For month
            // "--07" and day "---05", the text is year + "-07-05". An impossible combination such
            // as day 31 of month 2 fails TryParse and gives null. A part without its prefix leaves
            // an empty segment, so parsing also fails.
            return DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out date) ? (DateTime?)date : null;
        }

        public DateTime? ConvertToDate(string day, string month, int year)
        {
            // Same as the string overload, except that a year of 0 marks a missing year.
            if (year == 0 || month == null || day == null)
            {
                return null;
            }
            DateTime date;
            return DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out date) ? (DateTime?)date : null;
        }

        private static int Day(string dateAsString)
        {
            // Returns 0 for unparseable text, so 0 doubles as "no day".
            int returnDay = 0;
            DateTime parsedDate;
            if (DateTime.TryParse(dateAsString, out parsedDate))
            {
                returnDay = parsedDate.Day;
            }
            return returnDay;
        }

        private static int Day(DateTime? date)
        {
            // An absent date also yields 0, matching the string overload.
            if (!date.HasValue)
            {
                return 0;
            }
            return date.Value.Day;
        }

        private static string Month(string dateAsString)
        {
            // Returns the full month name in the current culture (format MMMM). Text that does not
            // parse returns the sentinel NotAMonth, so the method never returns null.
            string returnMonth = null;
            DateTime parsedDate;
            if (DateTime.TryParse(dateAsString, out parsedDate))
            {
                returnMonth = parsedDate.ToString("MMMM");
            }
            else
            {
                return "NotAMonth";
            }
            return returnMonth;
        }

        private static string Month(DateTime? date)
        {
            // An absent date gives the same NotAMonth sentinel as unparseable text.
            return !date.HasValue ? "NotAMonth" : date.Value.ToString("MMMM");
        }

        private static int MonthAsInt(string dateAsString)
        {
            // Returns 1 to 12 on success and 0 when the text does not parse.
            int returnMonth = 0;
            DateTime parsedDate;
            if (DateTime.TryParse(dateAsString, out parsedDate))
            {
                returnMonth = parsedDate.Month;
            }
            return returnMonth;

        }

        private static int MonthAsInt(DateTime? date)
        {
            // An absent date gives 0, like the string overload.
            if (!date.HasValue)
            {
                return 0;
            }
            return date.Value.Month;
            
        }
        
        private static int Year(string dateAsString)
        {
            // Returns 0 for an unparseable date. No real year is 0 here, so the value works as a
            // failure marker.
            int returnYear = 0;
            DateTime parsedDate;
            if (DateTime.TryParse(dateAsString, out parsedDate))
            {
                returnYear = parsedDate.Year;
            }
            return returnYear;
        }

        private static int Year(DateTime? date)
        {
            // An absent date gives 0, the same failure marker as the string overload.
            if (!date.HasValue)
            {
                return 0;
            }
            return date.Value.Year;
        }

        private static int CurrentFinancialYear()
        {
            // Reads the local clock, so the result moves forward at the start of month 7. The year
            // is named by the calendar year in which it ends.
            return DateToFinancialYear(DateTime.Now, 7);
        }

        private static int FinancialYear(string dateAsString)
        {
            // Fixes the starting month at 7. Unparseable text gives 0.
            return DateToFinancialYear(dateAsString, 7);
        }

        private static int FinancialYear(DateTime? date)
        {
            return DateToFinancialYear(date, 7);
        }

        private static int DateToFinancialYear(string dateAsString, int startingMonth)
        {
            int returnYear = 0;
            DateTime parsedDate;
            // Parses under the current culture. A failed parse returns 0 without consulting the
            // starting month.
            if (DateTime.TryParse(dateAsString, out parsedDate))
            {
                returnYear = DateToFinancialYear(parsedDate, startingMonth);
            }
            return returnYear;
        }

        private static int DateToFinancialYear(DateTime? date, int startingMonth)
        {
            // An absent date gives 0, the same failure value as the string overloads.
            if (!date.HasValue)
            {
                return 0;
            }
            int year = date.Value.Year;
            int month = date.Value.Month;
            // Months before startingMonth belong to the year ending in the current calendar year;
            // months from startingMonth onward belong to the next one. With startingMonth 7, month
            // 6 of year Y gives Y and month 7 of year Y gives Y+1.
            if (startingMonth > month)
            {
                return year;
            }
            return year + 1;
        }

        private static int FBTYear(string dateAsString)
        {
            int returnYear = 0;
            DateTime parsedDate;
            if (DateTime.TryParse(dateAsString, out parsedDate))
            {
                // A successful parse is passed to the DateTime overload. A failed parse leaves 0.
                returnYear = FBTYear(parsedDate);
            }
            return returnYear;
        }

        private static int FBTYear(DateTime? date)
        {
            if (!date.HasValue)
            {
                return 0;
            }
            // Months 4 to 12 roll into the next year and months 1 to 3 stay. So month 4 of year Y
            // gives Y+1, and month 3 gives Y.
            if (date.Value.Month > 3)
            {
                return date.Value.Year + 1;
            }
            return date.Value.Year;
        }

        private static bool IsNumeric(object value)
        {
            decimal result;
            // Relies on decimal.TryParse with the current culture, so signs, group separators and
            // surrounding whitespace can be accepted. Null is not numeric.
            return value != null && decimal.TryParse(value.ToString(), out result);
        }

        /// <summary>
        /// Mainly used to validate monetary fields.
        /// </summary>
        private static bool NotMonetary(decimal? field, string sign, int digits, int decimals)
        {
            // An absent amount passes. Whether the field must be present is left to other rules.
            if (!field.HasValue)
            {
                return false;
            }
            // Integer digits left after reserving the decimal places. For example, digits 11 with
            // decimals 2 allows up to 9 digits before the point.
            int intDigits = digits - decimals;
            // Setup the sign part of the run
            string signCheck;
            switch(sign)
            {
                // U means unsigned, so no minus sign may appear. Any other sign code allows an
                // optional leading minus.
                case "U":
                    signCheck = "^";
                    break;
                default:
                    signCheck = "^-?";
                    break;
            }
            // Setup the decimal places part of the run
            string decimalCheck;
            if (decimals > 0)
            {
                // With decimals, an optional fraction of 1 to decimals digits may follow the
                // integer part. Without decimals, the string must end after the integer part, so
                // any decimal point fails.
                decimalCheck = "(\\.\\d{1," + decimals + "})?$";
            }
            else
            {
                decimalCheck = "$";
            }
            // Execute the check
            return !Regex.IsMatch(field.Value.ToString("0.#########################"), signCheck + @"\d{1," + intDigits + "}" + decimalCheck);
        }

        /// <summary>
        /// Mainly used to validate numeric fields.
        /// </summary>
        private static bool NotNumeric(decimal? field, string sign, int digits, int decimals)
        {
            if (!field.HasValue)
            {
                // An absent value passes, so the check only applies to values actually supplied.
                return false;
            }

            // With digits 5 and decimals 2, up to three integer digits and up to two fraction
            // digits are allowed. So 999.99 passes and 1000.5 fails.
            int intDigits = digits - decimals;

            // Setup the sign part of the run
            string signCheck;
            switch (sign)
            {
                case "U":
                    signCheck = "^";
                    break;
                default:
                    signCheck = "^-?";
                    break;
            }
            // Setup the decimal places part of the run
            string decimalCheck;
            if (decimals > 0)
            {
                decimalCheck = "(\\.\\d{1," + decimals + "})?$";
            }
            else
            {
                decimalCheck = "$";
            }
            // Execute the check
            return !Regex.IsMatch(field.Value.ToString("0.#########################"), signCheck + @"\d{1," + intDigits + "}" + decimalCheck);
        }

        /// <summary>
        /// Mainly used to validate numeric fields.
        /// </summary>
        private static bool NotNumeric(int? field, string sign, int digits, int decimals = 0)
        {
            
            if (!field.HasValue)
            {
                // An absent value passes.
                return false;
            }
            string signCheck;
            switch (sign)
            {
                case "U":
                    signCheck = "^";
                    break;
                default:
                    signCheck = "^-?";
                    break;
            }
            // Integers print without a fraction, so only the digit count and sign are checked.
            // With digits 3, 999 passes and 1000 fails; under U, -1 fails.
            return !Regex.IsMatch(field.Value.ToString(), signCheck + @"\d{1," + digits + "}$");
        }

        private static bool NotNumeric(long? field, string sign, int digits, int decimals = 0)
        {
            if (!field.HasValue)
            {
                return false;
            }
            string signCheck;
            switch (sign)
            {
                case "U":
                    signCheck = "^";
                    break;
                default:
                    signCheck = "^-?";
                    break;
            }
            // The same check for long values. The regex is built from the digits argument, so a
            // value longer than digits characters fails even though a long can hold it.
            return !Regex.IsMatch(field.Value.ToString(), signCheck + @"\d{1," + digits + "}$");
        }

        private static bool OutsideRange(decimal field, decimal expression, int range)
        {
            // Inclusive tolerance band. With expression 100 and range 3, values from 97 to 103 are
            // inside, while 96.9 or 103.1 are outside.
            return field < expression - range || field > expression + range;
        }

        /// <summary>
        ///  Checks whether the USI is neither the ABN followed by two digits nor three letters, four digits and two letters.
        /// </summary>
        private static bool FailsUSIAlgorithm(string usi, string abn)
        {
            // A missing USI or ABN passes, since this check does not require either to be present.
            if (usi == null || abn == null) 
            {
                return false; 
            }
            usi = usi.Trim();
            abn = abn.Trim();
            // Values too short to hold an 11-character ABN plus two more characters pass rather
            // than fail.
            if (usi.Length < 13 || abn.Length < 11)
            {
                return false;
            }

            // First accepted form: the first 11 characters equal the trimmed ABN and the next two
            // parse as an int. Any characters after position 13 are not examined.
            if (usi.Substring(0, 11) == abn && int.TryParse(usi.Substring(11, 2), out int _))
            {
                return false;
            }
            // Second accepted form, anchored only at the start, so anything may follow the nine
            // pattern characters. It is tested against the whole trimmed USI, not just the part
            // after an ABN.
            if (Regex.IsMatch(usi, "^[a-zA-Z]{3}\\d{4}[a-zA-Z]{2}"))
            {
                return false;
            }

            return true;
        }

        private static bool FailsTANAlgorithm(string tan)
        {
            // Null passes, leaving presence to other rules.
            if (tan == null) 
            {
                return false; 
            }
            tan = tan.Trim();
            if (!decimal.TryParse(tan, out decimal _) || !Regex.IsMatch(tan, "^[0-9]+$"))
            {
                return true;
            }
            // Exactly eight digits are required; seven or nine both fail.
            if (tan.Length != 8)
            {
                return true;
            }

            // Weighted digit sum with weights 7, 9, 8, 4, 6, 3, 5, 1, which must be a multiple of
            // 11. For "11111111" the sum is 43, and 43 mod 11 is 10, so that value fails.
            if (((7 * int.Parse(tan.Substring(0, 1))) +
                (9 * int.Parse(tan.Substring(1, 1))) +
                (8 * int.Parse(tan.Substring(2, 1))) +
                (4 * int.Parse(tan.Substring(3, 1))) +
                (6 * int.Parse(tan.Substring(4, 1))) +
                (3 * int.Parse(tan.Substring(5, 1))) +
                (5 * int.Parse(tan.Substring(6, 1))) +
                (1 * int.Parse(tan.Substring(7, 1)))) % 11m == 0m)
            {
                return false;
            }

            return true;
        }

        private static bool FailsABNAlgorithm(string abn)
        {
            // Null passes, leaving presence to other rules.
            if (abn == null)
            {
                return false;
            }
            abn = abn.Trim();
            if (!decimal.TryParse(abn, out decimal _) || !Regex.IsMatch(abn, "^[0-9]+$"))
            {
                return true;
            }
            // Exactly eleven digits are required.
            if (abn.Length != 11)
            {
                return true;
            }
            // The first digit is reduced by 1 before being weighted by 10. The other digits take
            // weights 1, 3, 5 and so on up to 19, and the total must be a multiple of 89. For
            // "11111111111", the first term is 0 and the rest sum to 100; 100 mod 89 is 11, so it
            // fails.
            if ((10 * (int.Parse(abn.Substring(0, 1)) - 1) +
                 (1 * int.Parse(abn.Substring(1, 1))) +
                 (3 * int.Parse(abn.Substring(2, 1))) + 
                 (5 * int.Parse(abn.Substring(3, 1))) +
                 (7 * int.Parse(abn.Substring(4, 1))) + 
                 (9 * int.Parse(abn.Substring(5, 1))) +
                 (11 * int.Parse(abn.Substring(6, 1))) + 
                 (13 * int.Parse(abn.Substring(7, 1))) +
                 (15 * int.Parse(abn.Substring(8, 1))) + 
                 (17 * int.Parse(abn.Substring(9, 1))) +
                 (19 * int.Parse(abn.Substring(10, 1)))) % 89m == 0m)
            {
                return false;
            }
            return true;
        }

        private static bool FailsACNAlgorithm(string acn)
        {
            // Null passes, leaving presence to other rules.
            if (acn == null) 
            { 
                return false; 
            }
            acn = acn.Trim();
            if (!decimal.TryParse(acn, out decimal _) || !Regex.IsMatch(acn, "^[0-9]+$"))
            {
                return true;
            }
            // Exactly nine digits are required: eight weighted digits plus a check digit.
            if (acn.Length != 9)
            {
                return true;
            }
            // Weights run from 8 down to 1 over the first eight digits.
            var total = (8 * int.Parse(acn.Substring(0, 1))) +
                        (7 * int.Parse(acn.Substring(1, 1))) +
                        (6 * int.Parse(acn.Substring(2, 1))) +
                        (5 * int.Parse(acn.Substring(3, 1))) +
                        (4 * int.Parse(acn.Substring(4, 1))) +
                        (3 * int.Parse(acn.Substring(5, 1))) +
                        (2 * int.Parse(acn.Substring(6, 1))) +
                        (1 * int.Parse(acn.Substring(7, 1)));
            var ninthDigit = int.Parse(acn.Substring(8, 1));
            var residue = total % 10;
            // The ninth digit must be the amount that brings the total up to a multiple of 10, or
            // 0 when the total already is one. "111111111" totals 36, so the residue is 6 and the
            // expected check digit is 4; it fails, while "111111114" passes.
            if ((10 - residue) % 10 == ninthDigit)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Uses Australian Taxation Office algorithm to decipher if TFN is valid.
        /// </summary>
        private static bool FailsTFNAlgorithm(string tfn)
        {
            // Whitespace around the value is trimmed before any test, so padded input is judged by
            // its digits alone.
            if (tfn == null) 
            {
                return false; 
            }
            tfn = tfn.Trim();
            //-  remove leading zeroes
            tfn = Regex.Replace(tfn, "^0+", "");

            // decimal.TryParse accepts signs and separators, so non-digits are also rejected here
            // before the digit parsing below. Null alone is treated as passing.
            if (!decimal.TryParse(tfn, out decimal _) || !Regex.IsMatch(tfn, "^[0-9]+$"))
            {
                return true;
            }
            // Leading zeros are stripped before this length test, so fewer than eight significant
            // digits fail. A nine-digit value beginning with 0 is therefore checked with the
            // eight-digit weights.
            if (tfn.Length < 8)
            {
                return true;
            }

            // The first seven digits use weights 1, 4, 3, 7, 5, 8 and 6 in both the eight- and
            // nine-digit forms.
            var tfnProduct = (1 * int.Parse(tfn.Substring(0, 1))) +
                (4 * int.Parse(tfn.Substring(1, 1))) +
                (3 * int.Parse(tfn.Substring(2, 1))) +
                (7 * int.Parse(tfn.Substring(3, 1))) +
                (5 * int.Parse(tfn.Substring(4, 1))) +
                (8 * int.Parse(tfn.Substring(5, 1))) +
                (6 * int.Parse(tfn.Substring(6, 1)));

            // Weight 9 on the eighth digit applies only to the nine-digit form. The eight-digit
            // form below weights the eighth digit by 10 instead.
            var eighthTimesNine = 9 * int.Parse(tfn.Substring(7, 1));

            if (tfn.Length == 8)
            {
                var sum = tfnProduct + (10 * int.Parse(tfn.Substring(7, 1)));

                if (sum%11 == 0)
                {
                    return false;
                }
                return true;
            }
            if (tfn.Length == 9)
            {
                // For "111111111", the first seven digits give 34; adding 9 and 10 gives 53, and
                // 53 mod 11 is 9, so the value fails.
                var sum = tfnProduct + eighthTimesNine + (10 * int.Parse(tfn.Substring(8, 1)));
                if (sum%11 == 0)
                {
                    return false;
                }
                return true;
            }
            // Ten or more significant digits always fail.
            return true;
        }
        private static decimal ConditionalValue(bool expression, decimal? trueVal, decimal? falseVal)
        {
            // A missing value in the chosen branch becomes 0. The branch that is not chosen is
            // ignored even if it holds a value.
            return expression ? trueVal.GetValueOrDefault() : falseVal.GetValueOrDefault();
        }

        private static decimal AsNumeric(string value)
        {
            decimal returnValue;
            // The boolean result of TryParse is discarded. On failure the out value is 0, so "abc"
            // and null both give 0.
            decimal.TryParse(value, out returnValue);
            return returnValue;
        }

        /// <summary>
        /// Regular expression wrapper - Takes a NULLABLE integer as an argument
        /// Flags: http://msdn.microsoft.com/en-us/library/system.text.regularexpressions.regexoptions%28v=VS.80%29.aspx
        /// Using the following flags only supports overlapping with IgnoreCase, Multiline, IgnorePatternWhitespace, Singleline and ExplicitCapture
        /// </summary>
        private static bool RegexMatch(int? field, string expression, string flags = "")
        {
            // Turns the letter flags into RegexOptions and defers to IsMatch, so a null field
            // still yields false.
            return IsMatch(field, expression, GetRegexOption(flags));
        }

        private static bool RegexMatch(string field, string expression, string flags = "")
        {
            // String form of the same wrapper. A null field yields false before the pattern is
            // used.
            return IsMatch(field, expression, GetRegexOption(flags));   
        }

        private static RegexOptions GetRegexOption(string flags)
        {
            RegexOptions regexOptions = RegexOptions.None;
            // Flags must not be null, because ToCharArray is called on them. The default empty
            // string yields None.
            char[] flagArray = flags.ToCharArray();
            foreach (char flag in flagArray)
            {
                // Letters are OR-ed together, so "ix" means IgnoreCase plus
                // IgnorePatternWhitespace. Unknown letters, upper-case letters and repeats add
                // nothing.
                switch (flag)
                {
                    case 'i' : regexOptions |= RegexOptions.IgnoreCase;
                        break;
                    case 'm':
                        regexOptions |= RegexOptions.Multiline;
                        break;
                    case 's':
                        regexOptions |= RegexOptions.Singleline;
                        break;
                    case 'n':
                        regexOptions |= RegexOptions.ExplicitCapture;
                        break;
                    case 'x':
                        regexOptions |= RegexOptions.IgnorePatternWhitespace;
                        break;
                }
            }
            return regexOptions;
        }

        #endregion Validator Functions END

		public string OccurrenceIndex(int occurrenceIndex)
		{
			// Builds a one-based XPath position predicate. Zero or a negative value adds nothing,
			// so the path matches all such nodes, while 3 adds "[3]".
			return occurrenceIndex <= 0 ? "" : "[" + occurrenceIndex.ToString() + "]";
		}
        /// <summary>
        /// Set at the start of every ValidateReport call and never cleared, so it keeps the most
        /// recent report after validation returns.
        /// </summary>
        public WRE2017 ConsumedReport { get; private set; }

        public List<ProcessMessageDocument> ValidateReport(WRE2017 report)
        {
            // Messages are appended in rule order, and callers receive them in that order.
            List<ProcessMessageDocument> response = new List<ProcessMessageDocument>();
            // Holds a reference to the message just added. The Parameters.Add calls after each
            // response.Add therefore extend the same object that is already in the list.
            ProcessMessageDocument result;
            ConsumedReport = report;

            #region Application Specific Rule Generated Code START

            // Exactly one reporting-party context is required; zero and two or more both fail.
            // Count(int) returns RPCount unchanged.
            if (Count(report.RPCount) != 1)
                response.Add(result = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430296",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Invalid context. The number of Reporting party contexts must equal 1",
	                Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPLastOccurrenceIndex),
                    Parameters = new ProcessMessageParameters 
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.000209"},
                    }
                });
        

            // The scheme is only checked when a reporting-party context exists, so a missing
            // context is reported once, by the count rule above. The string comparison is exact
            // and case-sensitive.
            if (report.RPExists && report.RPIdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                response.Add(result = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.438029",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
                    Parameters = new ProcessMessageParameters 
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.500075"},   
                    }
                });
            }








            #endregion Application Specific Rule Generated Code END

        	#region Business Rule Generated Code START

            // Report-level amounts. NotMonetary with U, 11 and 0 accepts whole non-negative values
            // of up to 11 digits, and an absent value raises nothing.
            if (NotMonetary(report.WRE46, "U", 11, 0))
            {
                response.Add(result = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.WRE.000020",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Self education expenses - s82A reduction amount is not in a valid monetary format",
                    LongDescription = "Self education expenses - s82A reduction amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.EducationReduction.Amount",
                    Parameters = new ProcessMessageParameters 
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000020"},   
                    }
                });
                
                // Adding "" turns an absent value into the empty string, which the final pass then
                // replaces with the empty-parameter text.
                result.Parameters.Add(new ProcessMessageParameter { Name = "WRE46", Value = report.WRE46 + "" });
            }
            
            // The same whole-number monetary format rule, applied to the net education amount.
            if (NotMonetary(report.WRE47, "U", 11, 0))
            {
                response.Add(result = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.WRE.000021",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Self education expenses - Net deduction is not in a valid monetary format",
                    LongDescription = "Self education expenses - Net deduction must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.EducationNet.Amount",
                    Parameters = new ProcessMessageParameters 
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000021"},   
                    }
                });
                
                result.Parameters.Add(new ProcessMessageParameter { Name = "WRE47", Value = report.WRE47 + "" });
            }
            
            

            // Free-text fields are only checked when they hold non-blank text. The allowed
            // characters are letters, digits, space and the listed punctuation, so "Tools & gear"
            // passes but "Tools + gear" fails, because + is not in the class.
            if (!string.IsNullOrWhiteSpace(report.WRE12) && !IsMatch(report.WRE12, "^[a-zA-Z0-9!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ ]*$", RegexOptions.IgnoreCase))
            {
                response.Add(result = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.WRE.000026",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Car expenses - Explanation and justification for work purposes contains invalid text",
                    LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarReason.Description",
                    Parameters = new ProcessMessageParameters 
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000026"},   
                    }
                });
            	
                result.Parameters.Add(new ProcessMessageParameter { Name = "WRE12", Value = report.WRE12 + "" });
            }

            // The same allowed-character rule, applied to the travel explanation.
            if (!string.IsNullOrWhiteSpace(report.WRE24) && !IsMatch(report.WRE24, "^[a-zA-Z0-9!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ ]*$", RegexOptions.IgnoreCase))
            {
                response.Add(result = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.WRE.000029",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Other travel expenses - Explain how these expenses relate to your work contains invalid text",
                    LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.TravelReason.Description",
                    Parameters = new ProcessMessageParameters 
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000029"},   
                    }
                });
            	
                result.Parameters.Add(new ProcessMessageParameter { Name = "WRE24", Value = report.WRE24 + "" });
            }

            // The same allowed-character rule, applied to the clothing explanation.
            if (!string.IsNullOrWhiteSpace(report.WRE31) && !IsMatch(report.WRE31, "^[a-zA-Z0-9!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ ]*$", RegexOptions.IgnoreCase))
            {
                response.Add(result = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.WRE.000032",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "\'Uniform, protective or occupation specific clothing and laundry expenses...\' contains invalid text",
                    LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.ClothingReason.Description",
                    Parameters = new ProcessMessageParameters 
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000032"},   
                    }
                });
            	
                result.Parameters.Add(new ProcessMessageParameter { Name = "WRE31", Value = report.WRE31 + "" });
            }

            // The same allowed-character rule, applied to the self-education explanation.
            if (!string.IsNullOrWhiteSpace(report.WRE38) && !IsMatch(report.WRE38, "^[a-zA-Z0-9!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ ]*$", RegexOptions.IgnoreCase))
            {
                response.Add(result = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.WRE.000035",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Self education expenses - Explain how expenses relate to current work activities contains invalid text",
                    LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.EducationReason.Description",
                    Parameters = new ProcessMessageParameters 
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000035"},   
                    }
                });
            	
                result.Parameters.Add(new ProcessMessageParameter { Name = "WRE38", Value = report.WRE38 + "" });
            }

            // The same allowed-character rule, applied to the other-work explanation.
            if (!string.IsNullOrWhiteSpace(report.WRE49) && !IsMatch(report.WRE49, "^[a-zA-Z0-9!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ ]*$", RegexOptions.IgnoreCase))
            {
                response.Add(result = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.WRE.000040",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Other work expenses - Explanation and justification for work purposes of each expense contains invalid text",
                    LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.WorkRelatedReasonOther.Description",
                    Parameters = new ProcessMessageParameters 
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000040"},   
                    }
                });
            	
                result.Parameters.Add(new ProcessMessageParameter { Name = "WRE49", Value = report.WRE49 + "" });
            }

            // Caps the reduction amount: 250 passes and 251 fails. A comparison on an absent
            // nullable value is false, so a missing reduction raises nothing here.
            if (report.WRE46 > 250)
            {
                response.Add(result = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.WRE.000066",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The Self education expenses - s82A reduction amounts must not exceed $250",
                	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.EducationReduction.Amount",
                    Parameters = new ProcessMessageParameters 
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000066"},   
                    }
                });
                
                result.Parameters.Add(new ProcessMessageParameter { Name = "WRE46", Value = report.WRE46 + "" });
            }

            // The net must equal the gross amounts summed across all education contexts minus the
            // reduction, with each absent value counted as 0. With gross amounts 300 and 200 and a
            // reduction of 250, the expected net is 250; a missing net counts as 0 and fails in
            // that case. With no education contexts, the expected net is 0 minus the reduction.
            if (report.WRE47.GetValueOrDefault() != (report.RPEduSeqNumContextCollection == null ? 0 : report.RPEduSeqNumContextCollection.Sum(f => f.WRE45.GetValueOrDefault())) - report.WRE46.GetValueOrDefault())
            {
                response.Add(result = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.WRE.000067",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Self education expenses - Net deduction is invalid",
                    LongDescription = "The \'Self education expenses - Net deduction\' amount must equal the sum of \'Self education expenses - Gross amount\' less \'Self education expenses - s82A reduction amount\'",
                	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.EducationNet.Amount",
                    Parameters = new ProcessMessageParameters 
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000067"},   
                    }
                });
                
                // GetValueOrDefault makes an absent net show as 0 rather than as the
                // empty-parameter text.
                result.Parameters.Add(new ProcessMessageParameter { Name = "WRE47", Value = report.WRE47.GetValueOrDefault().ToString() });
            	// The gross-sum and reduction parameters are only attached when education contexts
            	// exist.
            	if (report.RPEduSeqNumContextCollection != null)
            	{
                	// Sum of the gross amounts with absent ones treated as 0, the same figure the
                	// rule compared against.
                	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE45", Value = (decimal?)(from f in report.RPEduSeqNumContextCollection select f.WRE45.GetValueOrDefault()).Sum() + "" });
                	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE46", Value = report.WRE46.GetValueOrDefault().ToString() });
            	}
            }
            
            // Each sequence-dimension collection must not repeat its sequence value. A null
            // collection is passed as null, which HasDuplicateValues treats as having no
            // duplicates.
            if (HasDuplicateValues(report.RPCarSeqNumContextCollection == null ? null : report.RPCarSeqNumContextCollection.Select(f => f.WRE60)))
            {
                // The location quotes the context holding the first repeat. For values 1, 2, 1,
                // DuplicateValueIndex returns 2 and the third context's Id is used. Only one
                // message is raised per collection, however many repeats there are.
                response.Add(result = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.WRE.000072",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Reporting Party Car Sequence Container must not be duplicated",
                    LongDescription = "The Sequence Container within the Car Sequence Dimension context instance must not be duplicated",
	                Location = "/xbrli:xbrl/xbrli:context[@id=\'" + report.RPCarSeqNumContextCollection[DuplicateValueIndex(report.RPCarSeqNumContextCollection.Select(f => f.WRE60))].Id + "\']",
                    Parameters = new ProcessMessageParameters 
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000072"},   
                    }
                });
                
            }
            
            // The same duplicate rule for travel contexts, located at the first repeated travel
            // sequence value.
            if (HasDuplicateValues(report.RPTrvlSeqNumContextCollection == null ? null : report.RPTrvlSeqNumContextCollection.Select(f => f.WRE61)))
            {
                response.Add(result = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.WRE.000074",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Reporting Party Travel Sequence Container must not be duplicated",
                    LongDescription = "The Sequence Container within the Travel Sequence Dimension context instance must not be duplicated",
	                Location = "/xbrli:xbrl/xbrli:context[@id=\'" + report.RPTrvlSeqNumContextCollection[DuplicateValueIndex(report.RPTrvlSeqNumContextCollection.Select(f => f.WRE61))].Id + "\']",
                    Parameters = new ProcessMessageParameters 
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000074"},   
                    }
                });
                
            }
            
            // The same duplicate rule for clothing contexts.
            if (HasDuplicateValues(report.RPClthngSeqNumContextCollection == null ? null : report.RPClthngSeqNumContextCollection.Select(f => f.WRE62)))
            {
                response.Add(result = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.WRE.000076",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Reporting Party Clothing Sequence Container must not be duplicated",
                    LongDescription = "The Sequence Container within the Clothing Sequence Dimension context instance must not be duplicated",
	                Location = "/xbrli:xbrl/xbrli:context[@id=\'" + report.RPClthngSeqNumContextCollection[DuplicateValueIndex(report.RPClthngSeqNumContextCollection.Select(f => f.WRE62))].Id + "\']",
                    Parameters = new ProcessMessageParameters 
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000076"},   
                    }
                });
                
            }
            
            // The same duplicate rule for education contexts.
            if (HasDuplicateValues(report.RPEduSeqNumContextCollection == null ? null : report.RPEduSeqNumContextCollection.Select(f => f.WRE63)))
            {
                response.Add(result = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.WRE.000078",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Reporting Party Education Sequence Container must not be duplicated",
                    LongDescription = "The Sequence Container within the Education Sequence Dimension context instance must not be duplicated",
	                Location = "/xbrli:xbrl/xbrli:context[@id=\'" + report.RPEduSeqNumContextCollection[DuplicateValueIndex(report.RPEduSeqNumContextCollection.Select(f => f.WRE63))].Id + "\']",
                    Parameters = new ProcessMessageParameters 
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000078"},   
                    }
                });
                
            }
            
            // The same duplicate rule for other-work contexts.
            if (HasDuplicateValues(report.RPOTHWRSeqNumContextCollection == null ? null : report.RPOTHWRSeqNumContextCollection.Select(f => f.WRE64)))
            {
                response.Add(result = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.WRE.000080",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Reporting Party Other Work Related Sequence Container must not be duplicated",
                    LongDescription = "The Sequence Container within the Other Work Related Sequence Dimension context instance must not be duplicated",
	                Location = "/xbrli:xbrl/xbrli:context[@id=\'" + report.RPOTHWRSeqNumContextCollection[DuplicateValueIndex(report.RPOTHWRSeqNumContextCollection.Select(f => f.WRE64))].Id + "\']",
                    Parameters = new ProcessMessageParameters 
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000080"},   
                    }
                });
                
            }
            

            #endregion Business Rule Generated Code END

			// The TFN consistency rule runs after the report-level rules and before the
			// per-context ones. It returns the same list, so the reassignment keeps the message
			// order intact.
			response = ValidateGEN001023(response, report);
			
			#region Attribute Validation Generated Code START

            // Per-context car checks. Each context gets its own messages, and each location is
            // pinned to that context through its contextRef predicate.
            if (report.RPCarSeqNumContextCollection != null)
            {
                int subReportIndex = 0;
                foreach (var subReport in report.RPCarSeqNumContextCollection)
                {
                    subReportIndex++;
                    // Length trims the text before counting, so surrounding spaces do not count
                    // toward the 20-character limit.
                    if (Length(subReport.WRE13) > 20)
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000001",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Car expenses - Description of car (make, model) must not exceed 20 characters",
                            LongDescription = "For Car expenses - Description of car (make, model), the maximum allowable characters for this form is 20",
                        	Location = "/xbrli:xbrl/tns:Assets.CarMakeModel.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000001"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE13", Value = subReport.WRE13 + "" });
                    }

                    // A numeric percentage is measured by its printed text, so 100 fits within 3
                    // characters and 1000 does not.
                    if (Length(subReport.WRE16) > 3)
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000002",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Car expenses - Log book method - Business % shown in log book must not exceed 3 characters",
                            LongDescription = "For Car expenses - Log book method - Business % shown in log book, the maximum allowable characters for this form is 3",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarLogBookMethodBusinessUseRecorded.Percent[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000002"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE16", Value = subReport.WRE16 + "" });
                    }

                    // The same 3-character limit, applied to the claimed percentage.
                    if (Length(subReport.WRE17) > 3)
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000003",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Car expenses - Log book method - business % claimed must not exceed 3 characters",
                            LongDescription = "For Car expenses - Log book method - business % claimed, the maximum allowable characters for this form is 3",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarLogBookMethodBusinessUseClaimed.Percent[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000003"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE17", Value = subReport.WRE17 + "" });
                    }

                    // Distances up to 9999 fit in 4 characters; 10000 fails.
                    if (Length(subReport.WRE18) > 4)
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000004",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Car expenses - Total business kilometres (cents per km method only) must not exceed 4 characters",
                            LongDescription = "For Car expenses - Total business kilometres (cents per km method only), the maximum allowable characters for this form is 4",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarBusinessKilometres.Number[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000004"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE18", Value = subReport.WRE18 + "" });
                    }

                    // A 240-character limit on the other-evidence details, measured after
                    // trimming.
                    if (Length(subReport.WRE21) > 240)
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000006",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Car expenses - Details of \"other\" evidence/calculation code used must not exceed 240 characters",
                            LongDescription = "For Car expenses - Details of \"other\" evidence/calculation code used, the maximum allowable characters for this form is 240",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarStandardEvidenceCalculationOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000006"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE21", Value = subReport.WRE21 + "" });
                    }

                    // Per-context car amount, held to the same whole non-negative 11-digit format.
                    if (NotMonetary(subReport.WRE22, "U", 11, 0))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000007",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Car expenses - Amount is not in a valid monetary format",
                            LongDescription = "Car expenses - Amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.Car.Amount[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000007"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE22", Value = subReport.WRE22 + "" });
                    }
                    

                    // Allowed-character rule for the car description, skipped when the description
                    // is blank.
                    if (!string.IsNullOrWhiteSpace(subReport.WRE13) && !IsMatch(subReport.WRE13, "^[a-zA-Z0-9!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ ]*$", RegexOptions.IgnoreCase))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000027",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Car expenses - Description of car (make, model) contains invalid text",
                            LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                        	Location = "/xbrli:xbrl/tns:Assets.CarMakeModel.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000027"},   
                            }
                        });
                    	
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE13", Value = subReport.WRE13 + "" });
                    }

                    // Allowed-character rule for the other-evidence details.
                    if (!string.IsNullOrWhiteSpace(subReport.WRE21) && !IsMatch(subReport.WRE21, "^[a-zA-Z0-9!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ ]*$", RegexOptions.IgnoreCase))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000028",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Car expenses - Details of \"other\" evidence/calculation code used contains invalid text",
                            LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarStandardEvidenceCalculationOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000028"},   
                            }
                        });
                    	
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE21", Value = subReport.WRE21 + "" });
                    }

                    // A claimed percentage without a recorded one is reported at the location of
                    // the recorded percentage.
                    if (subReport.WRE17.HasValue && !subReport.WRE16.HasValue)
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000044",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Car expenses - Log book method - Business % shown in log book is invalid",
                            LongDescription = "When a value has been provided for \'Car expenses - Log book method - Business % shown in log book\', the \'Car expenses - Log book method - business % claimed\' must be provided",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarLogBookMethodBusinessUseRecorded.Percent[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000044"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE17", Value = subReport.WRE17 + "" });
                    	// GetValueOrDefault shows the missing recorded percentage as 0 in the
                    	// parameters.
                    	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE16", Value = subReport.WRE16.GetValueOrDefault().ToString() });
                    }
                    
                    // The claim-code comparison is exact and case-sensitive, so only the spelling
                    // Logbook triggers the requirement here.
                    if (subReport.WRE15 == "Logbook" && !subReport.WRE16.HasValue)
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000045",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Car expenses - Log book method - Business % shown in log book is required",
                            LongDescription = "When \'Car expenses - Claim code\' is set to \"Logbook\", the \'Car expenses - Log book method - Business % shown in log book\' must be provided",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarLogBookMethodBusinessUseRecorded.Percent[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000045"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE15", Value = subReport.WRE15 + "" });
                    	// The absent recorded percentage is shown as 0, matching the rule above.
                    	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE16", Value = subReport.WRE16.GetValueOrDefault().ToString() });
                    }
                    
                    // The reverse requirement: a recorded percentage needs a claimed one.
                    if (subReport.WRE16.HasValue && !subReport.WRE17.HasValue)
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000046",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Car expenses - Log book method - business % claimed is invalid",
                            LongDescription = "When a value has been provided for \'Car expenses - Log book method - Business % shown in log book\', the \'Car expenses - Log book method - business % claimed\' must be provided",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarLogBookMethodBusinessUseClaimed.Percent[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000046"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE16", Value = subReport.WRE16 + "" });
                    	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE17", Value = subReport.WRE17.GetValueOrDefault().ToString() });
                    }
                    
                    // Under the cents-per-kilometre method, the distance cap is 5000: 5000 passes
                    // and 5001 fails. An absent distance compares as false and raises nothing.
                    if (subReport.WRE15 == "Cents per kilometre" && subReport.WRE18 > 5000)
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000047",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Car expenses - Total business kilometres (cents per km method only) allowable has been exceeded",
                            LongDescription = "When \'Car expenses - Claim code\' is set to \"Cents per kilometre\", the \'Car expenses - Total business kilometres (cents per km method only)\' must not exceed 5000 kilometres",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarBusinessKilometres.Number[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000047"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE15", Value = subReport.WRE15 + "" });
                    	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE18", Value = subReport.WRE18 + "" });
                    }
                    
                    // A null evidence code does not match, so a Logbook claim without an evidence
                    // code is reported too. The code list is compared case-insensitively, while
                    // the claim code must be spelled exactly.
                    if (subReport.WRE15 == "Logbook" && !IsMatch(subReport.WRE20, "^(Invoice receipt|PAYG summary|Diary evidence|Allowance|PRIBEZA ruling|Diary calculation|Actual recorded cost|Log book|Other evidence|Other calculation)$", RegexOptions.IgnoreCase))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.020049",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Car expenses - Standard evidence/calculation information code is invalid",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarStandardEvidenceCalculation.Code[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000049"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE15", Value = subReport.WRE15 + "" });
                    	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE20", Value = subReport.WRE20 + "" });
                    }
                    
                    // This match has no IgnoreCase, so only the exact spellings Other evidence and
                    // Other calculation require the details text.
                    if (IsMatch(subReport.WRE20, "^(Other evidence|Other calculation)$") && string.IsNullOrWhiteSpace(subReport.WRE21))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000051",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Car expenses - Details of \"other\" evidence/calculation code used is required",
                            LongDescription = "When \'Car expenses - Standard evidence/calculation information code\' is set to either \"Other evidence\" or \"Other calculation\", the \'Car expenses - Details of \"other\" evidence/calculation code used\' must be provided",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarStandardEvidenceCalculationOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000051"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE20", Value = subReport.WRE20 + "" });
                    	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE21", Value = subReport.WRE21 + "" });
                    }
                    // An absent percentage is tested as the empty string, which ^[0-9]*$ accepts.
                    // A present value fails if its text holds anything but digits, such as a minus
                    // sign.
                    if (!IsMatch(subReport.WRE16.HasValue ? subReport.WRE16.ToString() : string.Empty, "^[0-9]*$", RegexOptions.IgnoreCase))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000082",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "\'Car expenses - Log book method - Business % shown in log book\' must be numeric",
                            LongDescription = "\'Car expenses - Log book method - Business % shown in log book\' must be a numeric field, values nnn where n is a digit 0 to 9 only to be used.",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarLogBookMethodBusinessUseRecorded.Percent[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000082"},   
                            }
                        });
                    	
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE16", Value = subReport.WRE16 + "" });
                    }
                    // The same digits-only test, applied to the claimed percentage.
                    if (!IsMatch(subReport.WRE17.HasValue ? subReport.WRE17.ToString() : string.Empty, "^[0-9]*$", RegexOptions.IgnoreCase))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000083",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "\'Car expenses - Log book method - business % claimed\' must be numeric",
                            LongDescription = "\'Car expenses - Log book method - business % claimed\' must be a numeric field, values nnn where n is a digit 0 to 9 only to be used.",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarLogBookMethodBusinessUseClaimed.Percent[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000083"},   
                            }
                        });
                    	
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE17", Value = subReport.WRE17 + "" });
                    }
                    // A non-blank claim code must be one of the two methods, matched without
                    // regard to case. A blank code raises nothing here.
                    if (!string.IsNullOrWhiteSpace(subReport.WRE15) && !IsMatch(subReport.WRE15, "^(Cents per kilometre|Logbook)$", RegexOptions.IgnoreCase))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000102",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Invalid code provided",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarCalculationMethod.Code[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000102"},   
                            }
                        });
                    	
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE15", Value = subReport.WRE15 + "" });
                    }
                }
            }

        	// Travel contexts get the same pattern: length, format and character checks, followed
        	// by rules tying the category to the evidence code.
        	if (report.RPTrvlSeqNumContextCollection != null)
            {
                int subReportIndex = 0;
                foreach (var subReport in report.RPTrvlSeqNumContextCollection)
                {
                    subReportIndex++;
                    // A 40-character limit on the other-category details, measured after trimming.
                    if (Length(subReport.WRE26) > 40)
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000008",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Other travel expenses - Details of \"other\" code used must not exceed 40 characters",
                            LongDescription = "For Other travel expenses - Details of \"other\" code used, the maximum allowable characters for this form is 40",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.TravelCategoryOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000008"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE26", Value = subReport.WRE26 + "" });
                    }

                    // A 240-character limit on the other-evidence details.
                    if (Length(subReport.WRE28) > 240)
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000009",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Other travel expenses - Details of \"other\" evidence/calculation code used must not exceed 240 characters",
                            LongDescription = "For Other travel expenses - Details of \"other\" evidence/calculation code used, the maximum allowable characters for this form is 240",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.TravelStandardEvidenceCalculationOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000009"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE28", Value = subReport.WRE28 + "" });
                    }

                    // Per-context travel amount, held to the whole non-negative 11-digit format.
                    if (NotMonetary(subReport.WRE29, "U", 11, 0))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000010",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Other travel expenses - Amount is not in a valid monetary format",
                            LongDescription = "Other travel expenses - Amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.Travel.Amount[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000010"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE29", Value = subReport.WRE29 + "" });
                    }
                    

                    // Allowed-character rule for the other-category details, skipped when blank.
                    if (!string.IsNullOrWhiteSpace(subReport.WRE26) && !IsMatch(subReport.WRE26, "^[a-zA-Z0-9!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ ]*$", RegexOptions.IgnoreCase))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000030",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Other travel expenses - Details of \"other\" code used contains invalid text",
                            LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.TravelCategoryOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000030"},   
                            }
                        });
                    	
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE26", Value = subReport.WRE26 + "" });
                    }

                    // Allowed-character rule for the other-evidence details, skipped when blank.
                    if (!string.IsNullOrWhiteSpace(subReport.WRE28) && !IsMatch(subReport.WRE28, "^[a-zA-Z0-9!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ ]*$", RegexOptions.IgnoreCase))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000031",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Other travel expenses - Details of \"other\" evidence/calculation code used contains invalid text",
                            LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.TravelStandardEvidenceCalculationOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000031"},   
                            }
                        });
                    	
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE28", Value = subReport.WRE28 + "" });
                    }
                    
                    // The category must match exactly, with no IgnoreCase, for the evidence-code
                    // list to apply. A null evidence code is not in the list, so it is reported.
                    if (IsMatch(subReport.WRE25, "^(Vehicles|Other)$") && !IsMatch(subReport.WRE27, "^(Invoice receipt|PAYG summary|Diary evidence|Allowance|No Substantiation|Other evidence)$", RegexOptions.IgnoreCase))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000056",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Other travel expenses - Standard evidence/calculation code is invalid",
                            LongDescription = "When \'Other travel expenses - Category of expense\' is set to either \"Vehicles\" or \"Other\", the associated valid codes for \'Other travel expenses - Standard evidence/calculation code\' are; \"Invoice receipt\", \"PAYG summary\", \"Diary evidence\", \"Allowance\", \"No Substantiation\" or \"Other evidence\"",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.TravelStandardEvidenceCalculation.Code[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000056"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE25", Value = subReport.WRE25 + "" });
                    	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE27", Value = subReport.WRE27 + "" });
                    }
                    
                    // For the award, domestic and overseas categories, the evidence code only has
                    // to be present. Its value is not checked against a list here.
                    if (IsMatch(subReport.WRE25, "^(Award|Domestic|Overseas)$") && string.IsNullOrWhiteSpace(subReport.WRE27))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000057",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Other travel expenses - Standard evidence/calculation code is required",
                            LongDescription = "When \'Other travel expenses - Category of expense\' is set to either \"Domestic\" or \"Overseas\", the \'Other travel expenses - Standard evidence/calculation code\' must be provided",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.TravelStandardEvidenceCalculation.Code[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000057"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE25", Value = subReport.WRE25 + "" });
                    	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE27", Value = subReport.WRE27 + "" });
                    }
                    
                    // The exact codes Other evidence and Other calculation require the details
                    // text.
                    if (IsMatch(subReport.WRE27, "^(Other evidence|Other calculation)$") && string.IsNullOrWhiteSpace(subReport.WRE28))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000058",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Other travel expenses - Details of \"other\" evidence/calculation code used is required",
                            LongDescription = "When \'Other travel expenses - Standard evidence/calculation code\' is set to either \"Other Evidence\" or \"Other Calculation\", the \'Other travel expenses - Details of \"other\" evidence/calculation code used\' must be provided",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.TravelStandardEvidenceCalculationOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000058"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE27", Value = subReport.WRE27 + "" });
                    	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE28", Value = subReport.WRE28 + "" });
                    }
                    
                    // The exact category Other requires its description.
                    if (subReport.WRE25 == "Other" && string.IsNullOrWhiteSpace(subReport.WRE26))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000085",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "\'Other travel expenses - Details of \"other\" code used\' must be provided",
                            LongDescription = "When \'Other travel expenses - Category of expense\' of \"Other\" is selected, then \'Other travel expenses - Details of \"other\" code used\' must be provided",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.TravelCategoryOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000085"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE25", Value = subReport.WRE25 + "" });
                    	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE26", Value = subReport.WRE26 + "" });
                    }
                }
            }

        	// Clothing contexts follow the same sequence of checks as the car and travel contexts.
        	if (report.RPClthngSeqNumContextCollection != null)
            {
                int subReportIndex = 0;
                foreach (var subReport in report.RPClthngSeqNumContextCollection)
                {
                    subReportIndex++;
                    // A 40-character limit on the other-category details.
                    if (Length(subReport.WRE33) > 40)
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000011",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Clothing expenses - Details of \"other\" clothing category used must not exceed 40 characters",
                            LongDescription = "For Clothing expenses - Details of \"other\" clothing category used, the maximum allowable characters for this form is 40",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.ClothingCategoryOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000011"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE33", Value = subReport.WRE33 + "" });
                    }

                    // A 240-character limit on the other-evidence details.
                    if (Length(subReport.WRE35) > 240)
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000012",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Clothing expenses - Details of \"other\" evidence/calculation code used must not exceed 240 characters",
                            LongDescription = "For Clothing expenses - Details of \"other\" evidence/calculation code used, the maximum allowable characters for this form is 240",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.ClothingStandardEvidenceCalculationOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000012"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE35", Value = subReport.WRE35 + "" });
                    }

                    // Per-context clothing amount, held to the whole non-negative 11-digit format.
                    if (NotMonetary(subReport.WRE36, "U", 11, 0))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000013",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Clothing expenses - Amount is not in a valid monetary format",
                            LongDescription = "Clothing expenses - Amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.Clothing.Amount[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000013"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE36", Value = subReport.WRE36 + "" });
                    }
                    

                    // Allowed-character rule for the other-category details, skipped when blank.
                    if (!string.IsNullOrWhiteSpace(subReport.WRE33) && !IsMatch(subReport.WRE33, "^[a-zA-Z0-9!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ ]*$", RegexOptions.IgnoreCase))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000033",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Clothing expenses - Details of \"other\" clothing category used contains invalid text",
                            LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.ClothingCategoryOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000033"},   
                            }
                        });
                    	
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE33", Value = subReport.WRE33 + "" });
                    }

                    // Allowed-character rule for the other-evidence details, skipped when blank.
                    if (!string.IsNullOrWhiteSpace(subReport.WRE35) && !IsMatch(subReport.WRE35, "^[a-zA-Z0-9!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ ]*$", RegexOptions.IgnoreCase))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000034",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Clothing expenses - Details of \"other\" evidence/calculation code used contains invalid text",
                            LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.ClothingStandardEvidenceCalculationOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000034"},   
                            }
                        });
                    	
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE35", Value = subReport.WRE35 + "" });
                    }
                    
                    // Laundry needs an evidence code of any value. Laundry is not in the category
                    // list of the next rule, so presence is all that is required for it.
                    if (subReport.WRE32 == "Laundry" && string.IsNullOrWhiteSpace(subReport.WRE34))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000060",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Clothing expenses - Standard evidence/calculation information code is required",
                            LongDescription = "When \'Clothing expenses - Category\' is set to \"Laundry\", the \'Clothing expenses - Standard evidence/calculation information code\' must be provided",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.ClothingStandardEvidenceCalculation.Code[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000060"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE32", Value = subReport.WRE32 + "" });
                    	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE34", Value = subReport.WRE34 + "" });
                    }
                    
                    // Each listed category needs an evidence code from the fixed list, compared
                    // without regard to case. An absent code fails, while the category itself must
                    // match exactly.
                    if (IsMatch(subReport.WRE32, "^(Dry cleaning|Protective clothing|Compulsory work uniform|Non-compulsory work uniform|Occupation specific clothing|Other)$") && !IsMatch(subReport.WRE34, "^(Invoice receipt|PAYG summary|Diary evidence|Allowance|No Substantiation|Other evidence)$", RegexOptions.IgnoreCase))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000061",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Clothing expenses - Standard evidence/calculation information code is invalid",
                            LongDescription = "When \'Clothing expenses - Category\' is set to either \"Dry cleaning\", \"Protective clothing\", \"Compulsory work uniform\", \"Non-compulsory work uniform\", \"Occupation specific clothing\" or \"Other\", the associated valid codes for \'Clothing expenses - Standard evidence/calculation information code\' are; \"Invoice receipt\", \"PAYG summary\", \"Diary evidence\", \"Allowance\", \"No Substantiation\" or \"Other evidence\"",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.ClothingStandardEvidenceCalculation.Code[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000061"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE32", Value = subReport.WRE32 + "" });
                    	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE34", Value = subReport.WRE34 + "" });
                    }
                    
                    // The exact codes Other evidence and Other calculation require the details
                    // text.
                    if (IsMatch(subReport.WRE34, "^(Other evidence|Other calculation)$") && string.IsNullOrWhiteSpace(subReport.WRE35))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000062",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Clothing expenses - Details of \"other\" evidence/calculation code used is required",
                            LongDescription = "When \'Clothing expenses - Standard evidence/calculation information code\' is set to either \"Other evidence\" or \"Other calculation\", the \'Clothing expenses - Details of \"other\" evidence/calculation code used\' must be provided",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.ClothingStandardEvidenceCalculationOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000062"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE34", Value = subReport.WRE34 + "" });
                    	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE35", Value = subReport.WRE35 + "" });
                    }
                    
                    // The exact category Other requires its description.
                    if (subReport.WRE32 == "Other" && string.IsNullOrWhiteSpace(subReport.WRE33))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000086",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "\'Clothing expenses - Details of \"other\" clothing category used\' must be provided",
                            LongDescription = "When \'Clothing expenses - Category\' of \"Other\" is selected, then \'Clothing expenses - Details of \"other\" clothing category used\' must be provided",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.ClothingCategoryOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000086"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE32", Value = subReport.WRE32 + "" });
                    	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE33", Value = subReport.WRE33 + "" });
                    }
                }
            }

        	// Education contexts. Their gross amounts also feed the net-deduction sum checked at
        	// report level above.
        	if (report.RPEduSeqNumContextCollection != null)
            {
                int subReportIndex = 0;
                foreach (var subReport in report.RPEduSeqNumContextCollection)
                {
                    subReportIndex++;
                    // A 20-character limit on the course name.
                    if (Length(subReport.WRE39) > 20)
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000015",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Self education expenses - Name of course must not exceed 20 characters",
                            LongDescription = "For Self education expenses - Name of course, the maximum allowable characters for this form is 20",
                        	Location = "/xbrli:xbrl/tns:Identifiers.CourseName.Text[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000015"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE39", Value = subReport.WRE39 + "" });
                    }

                    // A 20-character limit on the institution name.
                    if (Length(subReport.WRE40) > 20)
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000016",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Self education expenses - Institution must not exceed 20 characters",
                            LongDescription = "For Self education expenses - Institution, the maximum allowable characters for this form is 20",
                        	Location = "/xbrli:xbrl/tns:Identifiers.InstitutionName.Text[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000016"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE40", Value = subReport.WRE40 + "" });
                    }

                    // A 40-character limit on the other-category details.
                    if (Length(subReport.WRE42) > 40)
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000017",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Self education expenses - Details of \"other\" category used must not exceed 40 characters",
                            LongDescription = "For Self education expenses - Details of \"other\" category used, the maximum allowable characters for this form is 40",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.EducationCategoryOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000017"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE42", Value = subReport.WRE42 + "" });
                    }

                    // A 240-character limit on the explanation of other evidence.
                    if (Length(subReport.WRE44) > 240)
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000018",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Self education expenses - Explanation of \"other\" evidence/calculation code used must not exceed 240 characters",
                            LongDescription = "For Self education expenses - Explanation of \"other\" evidence/calculation code used, the maximum allowable characters for this form is 240",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.EducationStandardEvidenceCalculationOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000018"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE44", Value = subReport.WRE44 + "" });
                    }

                    // The gross amount is held to the whole non-negative 11-digit format. A bad
                    // value here is reported separately from the net-sum rule, which still adds it
                    // in.
                    if (NotMonetary(subReport.WRE45, "U", 11, 0))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000019",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Self education expenses - Gross amount is not in a valid monetary format",
                            LongDescription = "Self education expenses - Gross amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.Education.Amount[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000019"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE45", Value = subReport.WRE45 + "" });
                    }
                    

                    // Allowed-character rule for the course name, skipped when blank.
                    if (!string.IsNullOrWhiteSpace(subReport.WRE39) && !IsMatch(subReport.WRE39, "^[a-zA-Z0-9!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ ]*$", RegexOptions.IgnoreCase))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000036",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Self education expenses - Name of course contains invalid text",
                            LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                        	Location = "/xbrli:xbrl/tns:Identifiers.CourseName.Text[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000036"},   
                            }
                        });
                    	
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE39", Value = subReport.WRE39 + "" });
                    }

                    // Allowed-character rule for the institution name, skipped when blank.
                    if (!string.IsNullOrWhiteSpace(subReport.WRE40) && !IsMatch(subReport.WRE40, "^[a-zA-Z0-9!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ ]*$", RegexOptions.IgnoreCase))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000037",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Self education expenses - Institution contains invalid text",
                            LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                        	Location = "/xbrli:xbrl/tns:Identifiers.InstitutionName.Text[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000037"},   
                            }
                        });
                    	
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE40", Value = subReport.WRE40 + "" });
                    }

                    // Allowed-character rule for the other-category details, skipped when blank.
                    if (!string.IsNullOrWhiteSpace(subReport.WRE42) && !IsMatch(subReport.WRE42, "^[a-zA-Z0-9!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ ]*$", RegexOptions.IgnoreCase))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000038",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Self education expenses - Details of \"other\" category used contains invalid text",
                            LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.EducationCategoryOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000038"},   
                            }
                        });
                    	
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE42", Value = subReport.WRE42 + "" });
                    }

                    // Allowed-character rule for the other-evidence explanation, skipped when
                    // blank.
                    if (!string.IsNullOrWhiteSpace(subReport.WRE44) && !IsMatch(subReport.WRE44, "^[a-zA-Z0-9!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ ]*$", RegexOptions.IgnoreCase))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000039",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Self education expenses - Explanation of \"other\" evidence/calculation code used contains invalid text",
                            LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.EducationStandardEvidenceCalculationOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000039"},   
                            }
                        });
                    	
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE44", Value = subReport.WRE44 + "" });
                    }
                    
                    // Any non-blank category requires a non-blank evidence code. The code's value
                    // is not checked against a list.
                    if (!string.IsNullOrWhiteSpace(subReport.WRE41) && string.IsNullOrWhiteSpace(subReport.WRE43))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000063",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Self education expenses - Standard evidence/calculation information code is required",
                            LongDescription = "When \'Self education expenses - Category of expense\' is set, the \'Self education expenses - Standard evidence/calculation information code\' must be provided",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.EducationStandardEvidenceCalculation.Code[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000063"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE41", Value = subReport.WRE41 + "" });
                    	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE43", Value = subReport.WRE43 + "" });
                    }
                    
                    // The exact codes Other evidence and Other calculation require the explanation
                    // text.
                    if (IsMatch(subReport.WRE43, "^(Other evidence|Other calculation)$") && string.IsNullOrWhiteSpace(subReport.WRE44))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000065",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Self education expenses - Explanation of \"other\" evidence/calculation code used is required",
                            LongDescription = "When \'Self education expenses - Standard evidence/calculation information code\' is set to either \"Other evidence\" or \"Other Calculation\", the \'Self education expenses - Explanation of \"other\" evidence/calculation code used\' must be provided",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.EducationStandardEvidenceCalculationOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000065"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE43", Value = subReport.WRE43 + "" });
                    	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE44", Value = subReport.WRE44 + "" });
                    }
                    
                    // The exact category Other requires its description.
                    if (subReport.WRE41 == "Other" && string.IsNullOrWhiteSpace(subReport.WRE42))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000087",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "\'Self education expenses - Details of \"other\" category used\' must be provided",
                            LongDescription = "When \'Self education expenses - Category of expense\' of \"Other\" is selected, then \'Self education expenses - Details of \"other\" category used\' must be provided",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.EducationCategoryOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000087"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE41", Value = subReport.WRE41 + "" });
                    	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE42", Value = subReport.WRE42 + "" });
                    }
                }
            }

        	// Other-work contexts: length, format and character checks, then category-driven
        	// requirements.
        	if (report.RPOTHWRSeqNumContextCollection != null)
            {
                int subReportIndex = 0;
                foreach (var subReport in report.RPOTHWRSeqNumContextCollection)
                {
                    subReportIndex++;
                    // A 40-character limit on the other-category details.
                    if (Length(subReport.WRE51) > 40)
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000022",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Other work expenses - Details of \"other\" category used must not exceed 40 characters",
                            LongDescription = "For Other work expenses - Details of \"other\" category used, the maximum allowable characters for this form is 40",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.WorkRelatedCategoryOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000022"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE51", Value = subReport.WRE51 + "" });
                    }

                    // A 3-character limit on the business percentage, measured on its printed
                    // text, so 100 passes and 1000 fails.
                    if (Length(subReport.WRE52) > 3)
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000023",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Other work expenses - business % must not exceed 3 characters",
                            LongDescription = "For Other work expenses - business %, the maximum allowable characters for this form is 3",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.WorkRelatedBusinessUseClaimedOther.Percent[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000023"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE52", Value = subReport.WRE52 + "" });
                    }

                    // A 240-character limit on the other-evidence details.
                    if (Length(subReport.WRE54) > 240)
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000024",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Other work expenses - Details of \"other\" evidence/calculation code used must not exceed 240 characters",
                            LongDescription = "For Other work expenses - Details of \"other\" evidence/calculation code used, the maximum allowable characters for this form is 240",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.WorkRelatedStandardEvidenceCalculationOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000024"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE54", Value = subReport.WRE54 + "" });
                    }

                    // Per-context other-work amount, held to the whole non-negative 11-digit
                    // format.
                    if (NotMonetary(subReport.WRE55, "U", 11, 0))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000025",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Car expenses - Car cost price is not in a valid monetary format",
                            LongDescription = "Car expenses - Car cost price must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.WorkRelatedOther.Amount[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000025"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE55", Value = subReport.WRE55 + "" });
                    }
                    

                    // Allowed-character rule for the other-category details, skipped when blank.
                    if (!string.IsNullOrWhiteSpace(subReport.WRE51) && !IsMatch(subReport.WRE51, "^[a-zA-Z0-9!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ ]*$", RegexOptions.IgnoreCase))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000041",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Other work expenses - Details of \"other\" category used contains invalid text",
                            LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.WorkRelatedCategoryOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000041"},   
                            }
                        });
                    	
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE51", Value = subReport.WRE51 + "" });
                    }

                    // Allowed-character rule for the other-evidence details, skipped when blank.
                    if (!string.IsNullOrWhiteSpace(subReport.WRE54) && !IsMatch(subReport.WRE54, "^[a-zA-Z0-9!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ ]*$", RegexOptions.IgnoreCase))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000042",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Other work expenses - Details of \"other\" evidence/calculation code used contains invalid text",
                            LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.WorkRelatedStandardEvidenceCalculationOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000042"},   
                            }
                        });
                    	
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE54", Value = subReport.WRE54 + "" });
                    }
                    
                    // The categories Home Telephone and Computer expenses need a business
                    // percentage. An absent percentage is reported and shown as 0 in the
                    // parameters.
                    if (IsMatch(subReport.WRE50, "^(Home Telephone|Computer expenses)$") && !subReport.WRE52.HasValue)
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000068",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Other work expenses - Category of expense is required",
                            LongDescription = "When \'Other work expenses - Category of expense\' is set to either \"Home Telephone\" or \"Computer expenses\", the \'Other work expenses - business %\' must be provided",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.WorkRelatedBusinessUseClaimedOther.Percent[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000068"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE50", Value = subReport.WRE50 + "" });
                    	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE52", Value = subReport.WRE52.GetValueOrDefault().ToString() });
                    }
                    
                    // The category must match one of the listed names exactly. Each listed
                    // category then needs an evidence code from the fixed list, compared without
                    // regard to case, so an absent code fails.
                    if (IsMatch(subReport.WRE50, "^(Seminars|Books and journals|Home office running|Home office occupancy|Home Telephone|Computer expenses|Tools and equipment|Other depreciation|Other|Newspapers|Mobile Phone|Internet Access|Subscriptions|Printing Postage and Stationery)$") && !IsMatch(subReport.WRE53, "^(Invoice receipt|PAYG summary|Diary evidence|Allowance|No Substantiation|Other evidence)$", RegexOptions.IgnoreCase))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000070",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Other work expenses - Standard evidence/calculation information code is invalid",
                            LongDescription = "When \'Other work expenses - Category of expense\' is set to either \"Seminars\", \"Books and journals\", \"Home office running expenses\", \"Home office occupancy expenses\", \"Home Telephone\", \"Computer expenses including depreciation\", \"Tools and equipment\", \"Other depreciation\", \"Other\", \"Newspapers\", \"Mobile Phone\", \"Internet Access\", \"Subscriptions\" or \"Printing Postage and Stationery\", the associated valid codes for \'Other work expenses - Standard evidence/calculation information code\' are; \"Invoice receipt\", \"PAYG summary\", \"Diary evidence\", \"Allowance\", \"No Substantiation\" or \"Other evidence\"",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.WorkRelatedStandardEvidenceCalculationOther.Code[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000070"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE50", Value = subReport.WRE50 + "" });
                    	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE53", Value = subReport.WRE53 + "" });
                    }
                    
                    // The exact codes Other evidence and Other calculation require the details
                    // text.
                    if (IsMatch(subReport.WRE53, "^(Other evidence|Other calculation)$") && string.IsNullOrWhiteSpace(subReport.WRE54))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000071",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Other work expenses - Details of \"other\" evidence/calculation code used is required",
                            LongDescription = "When \'Other work expenses - Standard evidence/calculation information code\' is set to either \"Other evidence\" or \"Other Calculation\", the \'Other work expenses - Details of \"other\" evidence/calculation code used\' must be provided",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.WorkRelatedStandardEvidenceCalculationOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000071"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE53", Value = subReport.WRE53 + "" });
                    	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE54", Value = subReport.WRE54 + "" });
                    }
                    // An absent percentage is tested as "" and passes. A present one must print as
                    // digits only.
                    if (!IsMatch(subReport.WRE52.HasValue ? subReport.WRE52.ToString() : string.Empty, "^[0-9]*$", RegexOptions.IgnoreCase))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000084",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "\'Other work expenses - business %\' must be numeric",
                            LongDescription = "\'Other work expenses - business %\' must be a numeric field, values nnn where n is a digit 0 to 9 only to be used",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.WorkRelatedBusinessUseClaimedOther.Percent[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000084"},   
                            }
                        });
                    	
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE52", Value = subReport.WRE52 + "" });
                    }
                    
                    // The exact category Other requires its description.
                    if (subReport.WRE50 == "Other" && string.IsNullOrWhiteSpace(subReport.WRE51))
                    {
                        response.Add(result = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.WRE.000088",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "\'Other work expenses - Details of \"other\" category used\' must be provided",
                            LongDescription = "When \'Other work expenses - Category of expense\' of \"Other\" is selected, then \'Other work expenses - Details of \"other\" category used\' must be provided",
                        	Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.WorkRelatedCategoryOther.Description[@contextRef=\'" + subReport.Id + "\']",
                            Parameters = new ProcessMessageParameters 
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.WRE.000088"},   
                            }
                        });
                        
                        result.Parameters.Add(new ProcessMessageParameter { Name = "WRE50", Value = subReport.WRE50 + "" });
                    	result.Parameters.Add(new ProcessMessageParameter { Name = "WRE51", Value = subReport.WRE51 + "" });
                    }
                }
            }
            // Normalises every parameter of every message once all rules have run. A rule placed
            // below this loop would leave its parameters unnormalised.
            foreach (ProcessMessageDocument message in response)
            {
                // Every message built above sets Parameters, but the null check lets the loop
                // accept a message without them.
                if (message.Parameters != null)
                {
                    foreach (ProcessMessageParameter p in message.Parameters)
                    {
                        // An empty name gets the configured placeholder before the length test, so
                        // the length test never sees null.
                        if (String.IsNullOrEmpty(p.Name))
                        {
                            p.Name = _emptyParameterValue;
                        }
                        // An over-long name is cut to _maxParameterNameLength - 1 characters. With
                        // the default 20, a 25-character name keeps its first 19.
                        if (p.Name.Length > _maxParameterNameLength)
                        {
                            p.Name = p.Name.Substring(0, _maxParameterNameLength - 1);
                        }
                        // A null field turned into "" by the + "" idiom shows up here as EMPTY
                        // under default settings.
                        if (String.IsNullOrEmpty(p.Value))
                        {
                            p.Value = _emptyParameterValue;
                        }
                        // An over-long value is cut the same way. With the default 4096, a
                        // 5000-character text keeps its first 4095. Descriptions and locations are
                        // left untouched; only parameters are cut.
                        if (p.Value.Length > _maxParameterValueLength)
                        {
                            p.Value = p.Value.Substring(0, _maxParameterValueLength - 1);
                        }
                    }
                }
            }
            #endregion Attribute Validation Generated Code END
            // An empty list means no rule fired. Every message added above has Error severity.
            return response;
        }

    }
}
