/*
 * Validates an RPTTAXPOS2019 report against a fixed set of rules and returns a list of
 * ProcessMessageDocument errors, one per failed rule or per failing collection item.
 * ValidateReport is the single entry point. It records the report in ConsumedReport, runs the two
 * reference-number sequence checks, then the report-level indicator and count rules, then per-item
 * rules over the Category A/B and Category C collections. After all rules have run, it rewrites
 * every message parameter so that no name or value is empty or longer than the limits given to the
 * constructor. The static helpers for dates, financial years, number formats and identifier check
 * digits are shared rule tooling, and only some of them are called by the rules here.
 */
using DataContracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace Pribeza.EN.IntegrationServices.CodeGenerationRPTTAXPOS
{
    /// <summary>
    /// Each instance keeps its own parameter limits and the last report it validated, so calls on
    /// one instance share that state.
    /// </summary>
    public class RPTTAXPOS2019Validator
    {
        /// <summary>
        /// Upper bound on a message parameter name, applied in the final pass of ValidateReport;
        /// longer names are cut to one character fewer than this value.
        /// </summary>
        private int _maxParameterNameLength;
        /// <summary>
        /// Upper bound on a message parameter value, applied the same way as the name limit; with
        /// the default 4096 an overlong value is cut to 4095 characters.
        /// </summary>
        private int _maxParameterValueLength;
        /// <summary>
        /// Text substituted for a null or empty parameter name or value in the final pass, so an
        /// empty string from GetValueOrEmpty ends up as this text.
        /// </summary>
        private string _emptyParameterValue;

        ///<Summary>
        ///	RTP Category A & B Number must have the last three digits in sequential order with an increment of one and starting from '001' up to the supplied number in 'How many Category A or B Reportable tax positions are you reporting?'.
        ///</Summary>
        protected void VRATORPTTAXPOS000006(List<ProcessMessageDocument> response, RPTTAXPOS2019 report)
        {
            // Stays false when the collection is null, or when the declared count is null or below
            // 1; in those cases no message is raised.
            bool shouldAddResult = false;

            ProcessMessageDocument processMessageDocument;

            if (report.ReportableTaxPositionCategoryAAndBCollection != null)
            {
                // Checks each expected sequence number from 1 up to the declared count in
                // RPTTAXPOS3; a null count makes the comparison false, so the loop does not run.
                for (var i = 1; i <= report.RPTTAXPOS3; i++)
                {
                    // True when no item has a reference whose text from index 5 onward is all
                    // digits and equals i. For '2019-001' the suffix is '001', parsed as 1, so it
                    // satisfies i = 1. A declared count of 3 with only '2019-001' and '2019-002'
                    // present fails at i = 3.
                    shouldAddResult = !report.ReportableTaxPositionCategoryAAndBCollection.Any(c => c.RPTTAXPOS4 != null && c.RPTTAXPOS4.Length > 5 && c.RPTTAXPOS4.Substring(5, c.RPTTAXPOS4.Length - 5).All(char.IsDigit) && int.Parse(c.RPTTAXPOS4.Substring(5, c.RPTTAXPOS4.Length - 5)) == i);

                    // Stops at the first missing number so the flag keeps the failing result;
                    // without the break a later match would reset it to false.
                    if (shouldAddResult) { break; }
                }
            }
            // At most one message is raised for the whole collection, however many numbers are
            // missing.
            if (shouldAddResult)
            {
                // The location carries no occurrence index because the rule is judged over the
                // collection as a whole rather than against one item.
                processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.RPTTAXPOS.000006", Severity = ProcessMessageSeverity.Error, Description = "Last three digits of the RTP Category A & B Number is incorrect.", LongDescription = "RTP Category A & B Number must have the last three digits in sequential order with an increment of one and starting from '001' up to the supplied number in 'How many Category A or B Reportable tax positions are you reporting?'.", Location = "/xbrli:xbrl/tns:ReportableTaxPositionCategoryAAndB/tns:RegulatoryDisclosures.ReportableTaxPositionCategoryReferenceNumber.Identifier" };
                processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RPTTAXPOS.000006"} };
                response.Add(processMessageDocument);
            }
        }

        ///<Summary>
        ///	RTP Category C Number must have the last three digits in sequential order with an increment of one and starting from '001' up to the supplied number in 'How many Category C Reportable tax positions are you reporting?'.
        ///</Summary>
        protected void VRATORPTTAXPOS000015(List<ProcessMessageDocument> response, RPTTAXPOS2019 report)
        {
            ProcessMessageDocument processMessageDocument;

            bool shouldAddResult = false;
            if (report.ReportableTaxPositionCategoryCCollection != null)
            {
                // Same sequence check as the A/B rule, applied to Category C references in
                // RPTTAXPOS11 against the declared count in RPTTAXPOS10; a null count or null
                // collection raises nothing.
                for (var i = 1; i <= report.RPTTAXPOS10; i++)
                {
                    shouldAddResult = !report.ReportableTaxPositionCategoryCCollection.Any(c => c.RPTTAXPOS11 != null && c.RPTTAXPOS11.Length > 5 && c.RPTTAXPOS11.Substring(5, c.RPTTAXPOS11.Length - 5).All(char.IsDigit) && int.Parse(c.RPTTAXPOS11.Substring(5, c.RPTTAXPOS11.Length - 5)) == i);
                    // Breaking keeps the first failure; a later matching number would otherwise
                    // overwrite the flag with false.
                    if (shouldAddResult) { break; }
                }
            }
            if (shouldAddResult)
            {
                processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.RPTTAXPOS.000015", Severity = ProcessMessageSeverity.Error, Description = "Last three digits of the RTP Category C Number is incorrect.", LongDescription = "RTP Category C Number must have the last three digits in sequential order with an increment of one and starting from '001' up to the supplied number in 'How many Category C Reportable tax positions are you reporting?'.", Location = "/xbrli:xbrl/tns:ReportableTaxPositionCategoryC/tns:RegulatoryDisclosures.ReportableTaxPositionCategoryReferenceNumber.Identifier" };
                processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RPTTAXPOS.000015"} };
                response.Add(processMessageDocument);
            }
        }

        /// <summary>
        /// Validator constructor
        /// </summary>
        /// <param name="maxParameterNameLength">maximum length allowed for ProcessMessageParameter name</param>
        /// <param name="maxParameterValueLength">maximum length allowed for ProcessMessageParameter value</param>
        /// <param name="emptyParameterValue">value to use if we are trying to render the parameter name of value with an empty string (not allowed by PP)</param>
        public RPTTAXPOS2019Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            // Stores the limits used by the parameter clean-up at the end of ValidateReport; the
            // defaults are 20, 4096 and "EMPTY".
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        /// <summary>
        /// Since ProcessMessageDocuments represent the same conditions may repeat
        /// </summary>
        static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();


        private static IEnumerable<string> Union(IEnumerable<string> list1, IEnumerable<string> list2)
        {
            // Returns null only when both inputs are null. With one null input the other is
            // de-duplicated, and with two inputs Enumerable.Union yields the distinct items of
            // both in first-seen order, so (a, b, a) and (b, c) give a, b, c.
            if (list1 == null && list2 == null)
            {
                return null;
            }

            if (list1 == null)
            {
                return list2.Distinct();
            }

            if (list2 == null)
            {
                return list1.Distinct();
            }

            return list1.Union(list2);
        }

        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            // A null number never matches; otherwise the pattern is tested against the number's
            // string form, so 2019 is matched as the text '2019'.
            if (field == null)
            {
                return false;
            }

            return System.Text.RegularExpressions.Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            // A null string never matches, so in ValidateReport, where the format rules negate the
            // result, a missing reference number is reported as badly formatted.
            if (field == null)
            {
                return false;
            }

            return System.Text.RegularExpressions.Regex.IsMatch(field, expression, options);
        }

        /// <summary>
        /// Pass-through overload so rule code can call Count on a value that is already a number.
        /// </summary>
        private static int Count(int count)
        {
            return count;
        }

        private static int Count<T>(IEnumerable<T> values)
        {
            // A null collection counts as 0, and null elements are skipped, so a list of [x, null,
            // y] counts as 2.
            if (values != null) {
                return values.Where(f => f != null).Count ();}
            return 0;
            
        }
        private static int Count<T>(ICollection<T> values)
        {
            
            // Same counting as the IEnumerable overload; overload resolution picks this one when
            // the argument is an ICollection.
            if (values != null) {return values.Where(f => f != null).Count();}
            return 0;
            
        }

        private static bool exists(bool value)
        {
            return value;
        }

        private static string GetValueOrEmpty(bool? val)
        {
            // Null becomes an empty string and a value becomes 'true' or 'false' in lower case;
            // the empty string is later replaced by the empty-parameter text in ValidateReport.
            if (val == null)
            {
                return string.Empty;
            }
            return val.ToString().ToLower();
        }

        private static string GetValueOrEmpty(DateTime? val)
        {
            if (val == null)
            {
                return string.Empty;
            }
            // Uses DateTime's default ToString, so the text follows the current culture; null
            // gives an empty string.
            return val.ToString();
        }

        private static string GetValueOrEmpty(string val)
        {
            // Whitespace-only text is treated like null and returns an empty string; any other
            // text is returned unchanged, surrounding spaces included.
            if (string.IsNullOrWhiteSpace(val))
            {
                return string.Empty;
            }
            return val;
        }

        /// <summary>
        /// Null gives an empty string; otherwise decimal keeps its scale, so 1.50m gives '1.50'.
        /// </summary>
        private static string GetValueOrEmpty(decimal? val)
        {
            if (val == null)
            {
                return string.Empty;
            }
            return val.ToString();
        }

        /// <summary>
        /// Null gives an empty string; otherwise the plain number, so 15 gives '15'.
        /// </summary>
        private static string GetValueOrEmpty(int? val)
        {
            if (val == null)
            {
                return string.Empty;
            }
            return val.ToString();
        }

        /// <summary>
        /// Returns the text between the first occurrence of a and the last occurrence of b, so
        /// Between("x[ab]y", "[", "]") gives "ab". It returns an empty string when either marker is
        /// absent or when the end of a is at or past the start of b.
        /// </summary>
        public static string Between(string value, string a, string b)
        {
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
            // Skips past the opening marker so it is not part of the result.
            int adjustedPosA = posA + a.Length;
            if (adjustedPosA >= posB)
            {
                return "";
            }
            return value.Substring(adjustedPosA, posB - adjustedPosA);
        }

        /// <summary>
        /// Returns the text before the first occurrence of a, or an empty string when a is absent;
        /// Before("2019-07", "-") gives "2019".
        /// </summary>
        public static string Before(string value, string a)
        {
            int posA = value.IndexOf(a);
            if (posA == -1)
            {
                return "";
            }
            return value.Substring(0, posA);
        }

        /// <summary>
        /// Returns the text after the last occurrence of a, or an empty string when a is absent.
        /// ConvertToDate relies on this to strip the '--' and '---' prefixes, so After("--07",
        /// "--") gives "07".
        /// </summary>
        public static string After(string value, string a)
        {
            int posA = value.LastIndexOf(a);
            if (posA == -1)
            {
                return "";
            }
            return value.Substring(posA + a.Length);
        }

        /// <summary>
        /// Counts the characters of the value's trimmed string form; null counts as 0 and '  ab '
        /// counts as 2.
        /// </summary>
        private static int Length(object field)
        {
            if (field == null)
            {
                return 0;
            }

            return field.ToString().Trim().Length;
        }

        /// <summary>
        /// A null sequence gives false; otherwise the items are copied to an array and checked by
        /// the params overload.
        /// </summary>
        private static bool NotSameValues(IEnumerable<object> nodes)
        {
            if (nodes == null)
            {
                return false;
            }

            return NotSameValues(nodes.Cast<object>().ToArray());
        }

        /// <summary>
        /// Returns true only when every item is distinct, with null treated as an ordinary value:
        /// (1, 2, 3) gives true and (1, 1, 2) gives false. Equality follows each object's Equals,
        /// so two boxed 1s compare equal.
        /// </summary>
        private static bool NotSameValues(params object[] nodes)
        {
            if (nodes == null)
            {
                return false;
            }

            return nodes.Select(x => x).Distinct().Count() == (nodes.Count());
        }

        /// <summary>
        /// A null sequence gives false; otherwise the items go to the params overload.
        /// </summary>
        private static bool HasDuplicateValues(IEnumerable<object> nodes)
        {
            if (nodes == null)
            {
                return false;
            }

            return HasDuplicateValues(nodes.Cast<object>().ToArray());
        }

        private static bool HasDuplicateValues(params object[] nodes)
        {
            if (nodes == null)
            {
                return false;
            }

            // Nulls are removed first, so several missing values are not counted as duplicates:
            // (null, null, 1) gives false while (1, 1) gives true.
            nodes = nodes.Where(x => x != null).ToArray();

            return !(nodes.Select(x => x).Distinct().Count() == (nodes.Count()));
        }

        /// <summary>
        /// Returns the zero-based position of the first item already seen, so [a, b, a] gives 2.
        /// With no repeat the loop runs to the end and returns the item count, so [a, b] also gives
        /// 2; a result equal to the count means no repeat was found.
        /// </summary>
        private int DuplicateValueIndex(IEnumerable<object>  values)
        {
            var  result = 0;
            var set = new HashSet<object>();
            foreach (var item in values)
            {
                if (!set.Add(item))
                {
                    return result;
                }
                result++;
            }

            return result;
        }

        /// <summary>
        /// Same scan for nullable value types; the HashSet treats nulls as equal, so a second null
        /// counts as a repeat.
        /// </summary>
        private int DuplicateValueIndex<T>(IEnumerable<T?> values)
            where T : struct
        {
            var  result = 0;
            var set = new HashSet<T?>();
            foreach (var item in values)
            {
                if (!set.Add(item))
                {
                    return result;
                }
                result++;
            }

            return result;
        }

        /// <summary>
        /// True for a non-null value whose string form DateTime.TryParse accepts under the current
        /// culture.
        /// </summary>
        private static bool IsDate(object value)
        {
            DateTime parsedDate;
            return value != null && DateTime.TryParse(value.ToString(), out parsedDate);
        }

        ///<summary>
        ///Parses the input string argument and returns the Date component of the object it represents. Returns DateTime.MinValue if unable to correctly parse the string.
        ///</summary>
        ///<param name="dateAsString">The string to be parsed as a DateTime.</param>
        public DateTime AsDate(string dateAsString)
        {
            // Starts from DateTime.MinValue so a null or unparsable string returns that value
            // rather than throwing.
            DateTime returnDate = DateTime.MinValue;
            DateTime parsedDate;
            if (DateTime.TryParse(dateAsString, out parsedDate))
            {
                returnDate = parsedDate;
            }

            return returnDate;
        }
        ///<summary>
        ///Returns the Date component of the input datetime argument
        ///</summary>
        ///<param name="datetime">The nullable DateTime whose date component is returned.</param>
        public DateTime Date(DateTime? datetime)
        {
            // A null input becomes default(DateTime), so the result is DateTime.MinValue;
            // otherwise the time of day is dropped.
            return datetime.GetValueOrDefault().Date;
        }
        ///<summary>
        ///Converts the integer day, month and year values to a date.
        ///</summary>
        ///<param name="day">Integer representing the day component</param>
        ///<param name="month">Integer representing the month component</param>
        ///<param name="year">Integer representing the year component</param>
        public DateTime? ConvertToDate(int day, int month, int year)
        {
            // Zero in any part becomes null, which makes the string overload return null. Other
            // parts get the '---' and '--' prefixes that overload expects, so (5, 7, 2019) becomes
            // '---5', '--7' and '2019' and then the text '2019-7-5'.
            return ConvertToDate(day == 0 ? null : "---" + day, month == 0 ? null : "--" + month, year == 0 ? null : year.ToString());
        }
        ///<summary>
        ///Converts the incoming day, month and year string values to a date
        ///</summary>
        ///<param name="day">String representing the day component</param>
        ///<param name="month">String representing the month component</param>
        ///<param name="year">String representing the year component</param>
        public DateTime? ConvertToDate(string day, string month, string year)
        {
            // Any missing part yields null rather than a partial date.
            if (year == null || month == null || day == null)
            {
                return null;
            }

            DateTime converted;

            // After removes the prefixes, so '---05', '--07' and '2019' become '2019-07-05'. An
            // impossible date such as '2019-02-31' fails the parse and gives null.
            if (DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out converted))
            {
                return converted;
            }

            return null;
        }
        ///<summary>
        ///Converts the incoming day and month string values as well as year int to a date
        ///</summary>
        ///<param name="day">String representing the day component</param>
        ///<param name="month">String representing the month component</param>
        ///<param name="year">Integer representing the year component</param>
        public DateTime? ConvertToDate(string day, string month, int year)
        {
            // Same as the string overload, but a year of 0 rather than null counts as missing.
            if (year == 0 || month == null || day == null)
            {
                return null;
            }

            DateTime converted;

            if (DateTime.TryParse(year.ToString() + "-" + After(month, "--") + "-" + After(day, "---"), out converted))
            {
                return converted;
            }

            return null;
        }

        /// <summary>
        /// Returns 0 when the string does not parse, otherwise the day of the month.
        /// </summary>
        private static int Day(string dateAsString)
        {
            int day = 0;
            DateTime date;
            if (DateTime.TryParse(dateAsString, out date))
            {
                day = date.Day;
            }
            return day;
        }

        /// <summary>
        /// A null date gives 0.
        /// </summary>
        private static int Day(DateTime? date)
        {
            if (!date.HasValue)
            {
                return 0;
            }

            return date.Value.Day;
        }

        /// <summary>
        /// Returns the full month name under the current culture, such as 'July', or 'NotAMonth'
        /// when the string does not parse.
        /// </summary>
        private static string Month(string dateAsString)
        {
            string month = null;
            DateTime date;
            if (DateTime.TryParse(dateAsString, out date))
            {
                month = date.ToString("MMMM");
            }
            else
            {
                return "NotAMonth";
            }

            return month;
        }

        /// <summary>
        /// A null date gives 'NotAMonth', never null.
        /// </summary>
        private static string Month(DateTime? date)
        {
            if (!date.HasValue)
            {
                return "NotAMonth";
            }

            return date.Value.ToString("MMMM");
        }

        /// <summary>
        /// Unparsable input gives 0, which is never a valid month number.
        /// </summary>
        private static int MonthAsInt(string dateAsString)
        {
            int month = 0;
            DateTime date;
            if (DateTime.TryParse(dateAsString, out date))
            {
                month = date.Month;
            }
            return month;
        }

        /// <summary>
        /// A null date gives 0.
        /// </summary>
        private static int MonthAsInt(DateTime? date)
        {
            if (!date.HasValue)
            {
                return 0;
            }

            return date.Value.Month;
        }

        /// <summary>
        /// Unparsable input gives year 0.
        /// </summary>
        private static int Year(string dateAsString)
        {
            int year = 0;
            DateTime date;
            if (DateTime.TryParse(dateAsString, out date))
            {
                year = date.Year;
            }
            return year;
        }

        /// <summary>
        /// A null date gives 0.
        /// </summary>
        private static int Year(DateTime? date)
        {
            if (!date.HasValue)
            {
                return 0;
            }

            return date.Value.Year;
        }

        /// <summary>
        /// Uses the local clock with a July start, so the result moves up by one on 1 July each
        /// year.
        /// </summary>
        private static int CurrentFinancialYear()
        {
            return DateToFinancialYear(DateTime.Now, 7);
        }

        /// <summary>
        /// Applies the July start month to a date given as text; unparsable text gives 0.
        /// </summary>
        private static int FinancialYear(string dateAsString)
        {
            return DateToFinancialYear(dateAsString, 7);
        }

        /// <summary>
        /// Applies the July start month; a null date gives 0.
        /// </summary>
        private static int FinancialYear(DateTime? date)
        {
            return DateToFinancialYear(date, 7);
        }

        /// <summary>
        /// Unparsable input gives 0; otherwise the parsed date goes through the nullable overload.
        /// </summary>
        private static int DateToFinancialYear(string dateAsString, int startingMonth)
        {
            int financialYear = 0;
            DateTime date;
            if (DateTime.TryParse(dateAsString, out date))
            {
                financialYear = DateToFinancialYear((DateTime?)date, startingMonth);
            }
            return financialYear;

        }

        /// <summary>
        /// Dates in or after startingMonth get the next calendar year. With startingMonth 7, 30
        /// June 2019 gives 2019 and 1 July 2019 gives 2020; with startingMonth 1 every date gives
        /// its year plus one.
        /// </summary>
        private static int DateToFinancialYear(DateTime? date, int startingMonth)
        {
            if (!date.HasValue)
            {
                return 0;
            }
            var year = date.Value.Year;
            var month = date.Value.Month;

            if (startingMonth > month)
            {
                return year;
            }
            else
            {
                return year + 1;
            }            
        }

        /// <summary>
        /// Unparsable text gives 0; otherwise the parsed date goes through the nullable overload.
        /// </summary>
        private static int FBTYear(string dateAsString)
        {
            int year = 0;
            
            DateTime date;

            if (DateTime.TryParse(dateAsString, out date))
            {
                year = FBTYear((DateTime?)date);
            }

            return year;
        }

        /// <summary>
        /// April to December move to the next year: 1 April 2019 gives 2020, while 31 March 2019
        /// gives 2019. A null date gives 0.
        /// </summary>
        private static int FBTYear(DateTime? date)
        {
            if (!date.HasValue)
            {
                return 0;
            }
            
            if (date.Value.Month > 3)
            {
                return date.Value.Year + 1; 
            }
            else
            {
                return date.Value.Year;
            }
           
        }

        /// <summary>
        /// A null date stays null. AddMonths clamps the day to the target month's length, so 31
        /// January plus one month gives the last day of February.
        /// </summary>
        private static DateTime? AddMonthsToDate(DateTime? dateTime, int months)
        {
            if (dateTime.HasValue)
            {
                return dateTime.Value.AddMonths(months);
            }
            return null;
        }

        /// <summary>
        /// True for a non-null value whose string form parses as a decimal under the current
        /// culture, such as '12.5'.
        /// </summary>
        private static bool IsNumeric(object value)
        {
            decimal parsedNumber;
            return (value != null && decimal.TryParse(value.ToString(), out parsedNumber));
        }
        
            
        /// <summary>
        /// Returns true when the value does not fit a money format of at most digits digits, of
        /// which at most decimals follow the point. A missing value gives false, so absence is left
        /// to other rules.
        /// </summary>
        private static bool NotMonetary(decimal? field, string sign, int digits, int decimals)
        {
            if (!field.HasValue)
            {
                return false;
            }
            // With digits 13 and decimals 2 the integer part may have 1 to 11 digits.
            int intDigits = digits - decimals;
            string LeadingPattern;
            if (sign == "U")
            {
                // Sign 'U' disallows a leading minus; any other code allows one.
                LeadingPattern = @"^";
            }
            else
            {
                LeadingPattern = @"^-?";
            }

           
            string fractionPattern;
            if (decimals > 0)
            {
                // The fraction is optional but limited to decimals digits, so for 2 decimals 12.5
                // passes and 12.505 fails.
                fractionPattern = @"(\.\d{1,"+decimals+@"})?$";
            }
            else
            {
                fractionPattern = @"$";
            }

            // The custom format prints no group separators and no trailing zeros, so 1200.50 is
            // tested as '1200.5' against a pattern such as ^-?\d{1,11}(\.\d{1,2})?$.
            return !System.Text.RegularExpressions.Regex.IsMatch(field.Value.ToString("0.#########################"), LeadingPattern + @"\d{1," + intDigits + @"}" + fractionPattern);

        }

        /// <summary>
        /// Same test as NotMonetary, applied to a general decimal field; a missing value gives
        /// false.
        /// </summary>
        private static bool NotNumeric(decimal? field, string sign, int digits, int decimals)
        {
            if (!field.HasValue)
            {
                return false;
            }
            int intDigits = digits-decimals;
            string LeadingPattern;
            if(sign == "U")
            {
                LeadingPattern = @"^";
            }
            else
            {
                 LeadingPattern = @"^-?";
            }
           
            string fractionPattern;
            if(decimals > 0)
            {
                fractionPattern = @"(\.\d{1,"+decimals+@"})?$";
            } 
            else
            {
                fractionPattern = @"$";
            }

            return !System.Text.RegularExpressions.Regex.IsMatch(field.Value.ToString("0.#########################"), LeadingPattern + @"\d{1," + intDigits + @"}"+ fractionPattern);
        }

        /// <summary>
        /// For integers the whole digits count applies to the number itself and decimals is
        /// ignored: with digits 3, 999 passes and 1000 fails. A missing value gives false.
        /// </summary>
        private static bool NotNumeric(int? field, string sign, int digits, int decimals = 0)
        { 
            if (!field.HasValue)
            {
                return false;
            }
            string LeadingPattern;
            if (sign == "U")
            {
                LeadingPattern = @"^";
            }
            else
            {
                LeadingPattern = @"^-?";
            }

            return !System.Text.RegularExpressions.Regex.IsMatch(field.Value.ToString(), LeadingPattern + @"\d{1," + digits + @"}$");
        }

        /// <summary>
        /// Same digit-count test as the int overload, for long values.
        /// </summary>
        private static bool NotNumeric(long? field, string sign, int digits, int decimals = 0)
        {
            if (!field.HasValue)
            {
                return false;
            }
            string LeadingPattern;
            if (sign == "U")
            {
                LeadingPattern = @"^";
            }
            else
            {
                LeadingPattern = @"^-?";
            }

            return !System.Text.RegularExpressions.Regex.IsMatch(field.Value.ToString(), LeadingPattern + @"\d{1," + digits + @"}$");
        }

        /// <summary>
        /// True when field lies outside expression plus or minus range: with expression 100 and
        /// range 3, values 97 to 103 pass and 105 fails.
        /// </summary>
        private static bool OutsideRange(decimal field, decimal expression, int range)
        {
            return (field < expression-range || field > expression + range);
        }

        /// <summary>
        /// A missing USI or ABN passes. A 14-character USI passes when its first 11 characters
        /// equal the ABN and its last 3 parse as an integer; a 9-character USI passes when it is
        /// three letters, four digits and two letters, such as 'ABC1234DE'. Any other length fails.
        /// </summary>
        private static bool FailsUSIAlgorithm(string usi, string abn)
        {
            bool fails = true;
            
            if(usi == null || abn == null)
            {
                fails = false;
            }
            else
            {
                // Trimming first means padded input is judged only by its visible characters.
                usi = usi.Trim();
                abn = abn.Trim();

                if(usi.Length == 14)
                {
                    int seq;
                    if(usi.Substring(0,11) == abn && int.TryParse(usi.Substring(11,3), out seq))
                    {
                        fails = false;
                    }
                }

                else if (usi.Length == 9)
                {
                    if(System.Text.RegularExpressions.Regex.IsMatch(usi,@"^([a-zA-Z]{3}\d{4}[a-zA-Z]{2})$"))
                    {
                        fails = false;
                    }
                }

            }
            return fails;
        }

        /// <summary>
        /// A missing TAN passes; present text must be exactly eight digits after trimming and
        /// satisfy the weighted check.
        /// </summary>
        private static bool FailsTANAlgorithm(string tan)
        {
            if(tan == null)
            {
                return false;
            }

            tan = tan.Trim();

            decimal dec;
            // The decimal parse and the digit pattern reject non-numeric text before the per-digit
            // int.Parse calls. The length check then fixes the digit count.
            if(!decimal.TryParse(tan, out dec) || !System.Text.RegularExpressions.Regex.IsMatch(tan, "^[0-9]+$"))
            {
                return true;
            }

            // Digit strings of any other length fail before the weighted sum, which reads exactly
            // eight positions.
            if(!(tan.Length == 8))
            {
                return true;
            }

            bool fails;
            // Weights 7, 9, 8, 4, 6, 3, 5 and 1 apply left to right and the sum must be a multiple
            // of 11. For '10000004' the sum is 7 × 1 + 1 × 4 = 11, so it passes.
            if((7*int.Parse(tan.Substring(0,1))+9*int.Parse(tan.Substring(1,1))+8*int.Parse(tan.Substring(2,1))+4*int.Parse(tan.Substring(3,1))+6*int.Parse(tan.Substring(4,1))+3*int.Parse(tan.Substring(5,1))+5*int.Parse(tan.Substring(6,1))+int.Parse(tan.Substring(7,1))) % 11 == 0)
            {
                fails = false;
            }
            else
            {
                fails = true;
            }
            return fails;
        }

        /// <summary>
        /// A missing ABN passes; present text must be all digits after trimming.
        /// </summary>
        private static bool FailsABNAlgorithm(string abn)
        {
            if(abn == null)
            {
                return false;
            }

            abn = abn.Trim();

            decimal dec;
            if(!decimal.TryParse(abn, out dec) || !System.Text.RegularExpressions.Regex.IsMatch(abn, "^[0-9]+$"))
            {
                return true;
            }

            // The weighted sum below reads exactly eleven positions, so other lengths fail first.
            if(!(abn.Length == 11))
            {
                return true;
            }

            bool fails;
            // One is subtracted from the first digit, then weights 10, 1, 3, 5, 7, 9, 11, 13, 15,
            // 17 and 19 apply and the sum must be a multiple of 89. For '10010111111' the first
            // term is 0 and the rest add to 5 + 9 + 11 + 13 + 15 + 17 + 19 = 89, so it passes.
            if((10*(int.Parse(abn.Substring(0,1))-1)+int.Parse(abn.Substring(1,1))+3*int.Parse(abn.Substring(2,1))+5*int.Parse(abn.Substring(3,1))+7*int.Parse(abn.Substring(4,1))+9*int.Parse(abn.Substring(5,1))+11*int.Parse(abn.Substring(6,1))+13*int.Parse(abn.Substring(7,1))+15*int.Parse(abn.Substring(8,1))+17*int.Parse(abn.Substring(9,1))+19*int.Parse(abn.Substring(10,1)))% 89 == 0)
            {
                fails = false;
            }
            else
            {
                fails = true;
            }
            return fails;
        }

        /// <summary>
        /// A missing ACN passes; present text must be nine digits after trimming.
        /// </summary>
        private static bool FailsACNAlgorithm(string acn)
        {
            if(acn == null)
            {
                return false;
            }

            acn = acn.Trim();

            decimal dec;
            if(!decimal.TryParse(acn, out dec) || !System.Text.RegularExpressions.Regex.IsMatch(acn, "^[0-9]+$"))
            {
                return true;
            }

            if(!(acn.Length == 9))
            {
                return true;
            }
            // Weights 8 down to 1 apply to the first eight digits; the ninth digit is the check
            // digit.
            decimal total = (decimal)(8*int.Parse(acn.Substring(0,1))+7*int.Parse(acn.Substring(1,1))+6*int.Parse(acn.Substring(2,1))+5*int.Parse(acn.Substring(3,1))+4*int.Parse(acn.Substring(4,1))+3*int.Parse(acn.Substring(5,1))+2*int.Parse(acn.Substring(6,1))+int.Parse(acn.Substring(7,1)));

            decimal check = (decimal)int.Parse(acn.Substring(8,1));
            decimal lastDigit = total % 10;
            
            bool fails;
            // The check digit must equal ten minus the last digit of the total, with 10 folded to
            // 0. For '000000019' the total is 1, so the expected check is 9 and it passes; a total
            // ending in 0 expects 0.
            if((10-lastDigit)%10 == check )
            {
                fails = false;
            }
            else
            {
                fails = true;
            }
            return fails;
        }

        /// <summary>
        /// A missing TFN passes.
        /// </summary>
        private static bool FailsTFNAlgorithm(string tfn)
        {
            if(tfn == null)
            {
                return false;
            }
            tfn = tfn.Trim();
            // Strip leading zeros as omitted from formula
            tfn = System.Text.RegularExpressions.Regex.Replace(tfn, @"^0+", @"");

            // Because leading zeros were removed, '012345678' is judged as the eight-digit
            // '12345678', and an all-zero value becomes empty text, which fails this parse.
            decimal dec;
            if(!decimal.TryParse(tfn, out dec) || !System.Text.RegularExpressions.Regex.IsMatch(tfn, "^[0-9]+$"))
            {
                return true;
            }

            // After stripping, fewer than eight digits fails outright.
            if(tfn.Length < 8)
            {
                return true;
            }
            
            // Weights 1, 4, 3, 7, 5, 8 and 6 cover the first seven digits, shared by both lengths.
            decimal total = (decimal)(int.Parse(tfn.Substring(0,1))+4*int.Parse(tfn.Substring(1,1))+3*int.Parse(tfn.Substring(2,1))+7*int.Parse(tfn.Substring(3,1))+5*int.Parse(tfn.Substring(4,1))+8*int.Parse(tfn.Substring(5,1))+6*int.Parse(tfn.Substring(6,1)));

            // Weight 9 on the eighth digit is used only by the nine-digit form; the eight-digit
            // form weights its last digit by 10 instead.
            decimal eighthTimesNine = (decimal)(9 * int.Parse(tfn.Substring(7,1)));
            bool fails;

            // Runs the same formula depending on 8 or 9 digit TFN
            if(tfn.Length == 8)
            {
                // For '10000001' the sum is 1 + 10 × 1 = 11, a multiple of 11, so it passes.
                decimal finalTerm = (decimal)(10 * int.Parse(tfn.Substring(7,1)));
                if((total + finalTerm) % 11 == 0)
                {
                    fails = false;
                }
                else
                {
                    fails = true;
                }
            }
            else if(tfn.Length == 9)
            {
                // For '100000001' the sum is 1 + 9 × 0 + 10 × 1 = 11, so it passes.
                decimal finalTerm = (decimal)(10 * int.Parse(tfn.Substring(8,1)));
                if ((total + eighthTimesNine + finalTerm) % 11 == 0)
                {
                    fails = false;
                }
                else
                {
                    fails = true;
                }
            }
            else
            {
                // More than nine digits fails.
                fails = true;
            }
            return fails;
        }

        /// <summary>
        /// Picks one branch and treats a null choice as 0, so (false, 5, null) gives 0.
        /// </summary>
        private static decimal ConditionalValue(bool expression, decimal? trueVal, decimal? falseVal)
        {
            if (!expression)
            {
                return falseVal.GetValueOrDefault();
            }
            return trueVal.GetValueOrDefault();
        }

        /// <summary>
        /// Unparsable or null text yields 0 because TryParse sets the out value to zero on failure,
        /// so 0 and invalid input give the same result here.
        /// </summary>
        private static decimal AsNumeric(string value)
        {
            decimal result;
            decimal.TryParse(value, out result);
            return result;
        }


        /// <summary>
        /// Translates the flag letters before delegating, so RegexMatch(x, p, "i") matches
        /// case-insensitively; a null number never matches.
        /// </summary>
        private static bool RegexMatch(int? field, string expression, string flags = "")
        {
            return IsMatch(field, expression, GetRegexOption(flags));
        }

        /// <summary>
        /// Same as the number overload for text; a null string never matches.
        /// </summary>
        private static bool RegexMatch(string field, string expression, string flags = "")
        {
            return IsMatch(field, expression, GetRegexOption(flags));
        }

        /// <summary>
        /// Builds options from single-letter flags: i, m, s, n and x map to IgnoreCase, Multiline,
        /// Singleline, ExplicitCapture and IgnorePatternWhitespace. Unknown letters are ignored, so
        /// "ig" gives IgnoreCase alone.
        /// </summary>
        private static RegexOptions GetRegexOption(string flags)
        {
            RegexOptions options = RegexOptions.None;
            foreach (char c in flags.ToCharArray())
            {
                switch (c)
                {
                    case 'i':
                        options |= RegexOptions.IgnoreCase;
                        break;
                    case 'm':
                        options |= RegexOptions.Multiline;
                        break;
                    case 's':
                        options |= RegexOptions.Singleline;
                        break;
                    case 'n':
                        options |= RegexOptions.ExplicitCapture;
                        break;
                    case 'x':
                        options |= RegexOptions.IgnorePatternWhitespace;
                        break;
                }
            }
            return options;
        }

        ///<summary>
        ///Used to format the xpath for error message back pointers
        ///</summary>
        ///<param name="occurrenceIndex"></param>
        public string OccurrenceIndex(int occurrenceIndex)
        {
            // An index of zero or below gives no predicate, so the path names the element without
            // a position; 3 gives '[3]'.
            if (occurrenceIndex <= 0)
            {
                return "";
            }

            return "[" + occurrenceIndex + "]";
        }

        /// <summary>
        /// Set by each ValidateReport call and kept afterwards, so it holds the most recent report
        /// given to this instance.
        /// </summary>
        public RPTTAXPOS2019 ConsumedReport { get; private set; }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public List<ProcessMessageDocument> ValidateReport(RPTTAXPOS2019 report)
        {
            var response = new List<ProcessMessageDocument>();
            // Recorded before any rule runs.
            ConsumedReport = report;
            
            
            // The two sequence rules run first, so their messages lead the list, ahead of the
            // report-level rules below.
            VRATORPTTAXPOS000006(response, report); VRATORPTTAXPOS000015(response, report);

            ProcessMessageDocument processMessageDocument;

            // Raised when a reporting party context exists and its identifier scheme is anything
            // but the TFN scheme; the context's occurrence index positions the path.
            if (report.RPExists && report.RPIdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.001021", Severity = ProcessMessageSeverity.Error, Description = "Invalid identifier scheme.", LongDescription = "Invalid identifier scheme.  Indentifier scheme must be set to \"http://www.pribeza.gov.au/tfn\"", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme" };
                processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001021"} };
                response.Add(processMessageDocument);
            }
            // The A/B indicator is required; its parameter is sent as an empty string here, which
            // the final pass turns into the empty-parameter text.
            if (!report.RPTTAXPOS2.HasValue)
            {
                processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.RPTTAXPOS.000001", Severity = ProcessMessageSeverity.Error, Description = "Mandatory field not supplied.", LongDescription = "Please disclose whether you had any Category A or B Reportable tax positions.", Location = "/xbrli:xbrl/tns:RegulatoryDisclosures.ReportableTaxPositionCategoryAB.Indicator" };
                processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RPTTAXPOS.000001" } };
                processMessageDocument.Parameters.Add(new ProcessMessageParameter() { Name = "RPTTAXPOS2", Value = GetValueOrEmpty(report.RPTTAXPOS2) });
                response.Add(processMessageDocument);
            }
            // Comparing the nullable flag with true skips both false and missing, so a missing
            // indicator raises only the mandatory-field message above.
            if (report.RPTTAXPOS2 == true && !report.RPTTAXPOS3.HasValue)
            {
                processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.RPTTAXPOS.000002", Severity = ProcessMessageSeverity.Error, Description = "Number of Category A or B Reportable tax positions must be supplied.", LongDescription = "Please disclose the number of Category A or B Reportable tax positions you have. If you do not have any Category A or B reportable tax positions, please indicate FALSE to 'Did you have any Category A or B Reportable tax positions for the income year you are reporting for?'.", Location = "/xbrli:xbrl/tns:RegulatoryDisclosures.ReportableTaxPositionCategoryAB.Count" };
                processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RPTTAXPOS.000002" } };
                processMessageDocument.Parameters.Add(new ProcessMessageParameter() { Name = "RPTTAXPOS2", Value = GetValueOrEmpty(report.RPTTAXPOS2) });
                // The count is null on this path, so GetValueOrDefault reports it as '0'.
                processMessageDocument.Parameters.Add(new ProcessMessageParameter() { Name = "RPTTAXPOS3", Value = report.RPTTAXPOS3.GetValueOrDefault().ToString() });
                response.Add(processMessageDocument);
            }
            // A missing count is read as 0 and passes; 21 or more fails.
            if (report.RPTTAXPOS3.GetValueOrDefault() > 20)
            {
                processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.RPTTAXPOS.000003", Severity = ProcessMessageSeverity.Error, Description = "Number of Category A or B Reportable tax positions must not exceed 20.", LongDescription = "The RTP schedule allows you to disclose a maximum of 20 Category A or B reportable tax positions. If you have more than 20 Category A or B positions please consider whether the positions are similar and should therefore be grouped, and whether they are all material. If you still have more than 20 reportable tax positions, please disclose 20 of the most material positions and email the additional RTP Category, basis for position and concise description for the other positions to the tax office (see RTP schedule instructions for further guidance).", Location = "/xbrli:xbrl/tns:RegulatoryDisclosures.ReportableTaxPositionCategoryAB.Count" };
                processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RPTTAXPOS.000003" } };
                processMessageDocument.Parameters.Add(new ProcessMessageParameter() { Name = "RPTTAXPOS3", Value = report.RPTTAXPOS3.GetValueOrDefault().ToString() });
                response.Add(processMessageDocument);
            }
            // Fires when a count is given but no A/B items are present, or when there are more
            // items than the count. Fewer items than the count pass here and are caught by the
            // sequence rule instead: a count of 3 with items numbered 001 and 002 fails that rule
            // at 3.
            if (report.RPTTAXPOS3.HasValue && (Count(report.ReportableTaxPositionCategoryAAndBCollectionCount) == 0 || Count(report.ReportableTaxPositionCategoryAAndBCollectionCount) > report.RPTTAXPOS3))
            {
                processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.RPTTAXPOS.000005", Severity = ProcessMessageSeverity.Error, Description = "Reportable Tax positions Category A or B supplied must equal the number of Category A or B Reportable tax positions.", Location = "/xbrli:xbrl/tns:RegulatoryDisclosures.ReportableTaxPositionCategoryAB.Count" };
                processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RPTTAXPOS.000005" } };
                processMessageDocument.Parameters.Add(new ProcessMessageParameter() { Name = "RPTTAXPOS3", Value = report.RPTTAXPOS3.GetValueOrDefault().ToString() });
                response.Add(processMessageDocument);
            }
            // The C indicator is required in the same way as the A/B one.
            if (!report.RPTTAXPOS9.HasValue)
            {
                processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.RPTTAXPOS.000009", Severity = ProcessMessageSeverity.Error, Description = "Mandatory field not supplied.", LongDescription = "Please disclose whether you had any Category C Reportable tax positions.", Location = "/xbrli:xbrl/tns:RegulatoryDisclosures.ReportableTaxPositionCategoryC.Indicator" };
                processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RPTTAXPOS.000009" } };
                processMessageDocument.Parameters.Add(new ProcessMessageParameter() { Name = "RPTTAXPOS9", Value = GetValueOrEmpty(report.RPTTAXPOS9) });
                response.Add(processMessageDocument);
            }
            // Same rule as for A/B items, comparing the Category C item count with RPTTAXPOS10.
            if (report.RPTTAXPOS10.HasValue && (Count(report.ReportableTaxPositionCategoryCCollectionCount) == 0 || Count(report.ReportableTaxPositionCategoryCCollectionCount) > report.RPTTAXPOS10))
            {
                processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.RPTTAXPOS.000010", Severity = ProcessMessageSeverity.Error, Description = "Reportable Tax positions Category C supplied must equal the number of Category C Reportable tax positions.", Location = "/xbrli:xbrl/tns:RegulatoryDisclosures.ReportableTaxPositionCategoryC.Count" };
                processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RPTTAXPOS.000010" } };
                processMessageDocument.Parameters.Add(new ProcessMessageParameter() { Name = "RPTTAXPOS10", Value = report.RPTTAXPOS10.GetValueOrDefault().ToString() });
                response.Add(processMessageDocument);
            }
            // Only a true C indicator with no count raises this; RPTTAXPOS10 is then reported as
            // '0'.
            if (report.RPTTAXPOS9 == true && !report.RPTTAXPOS10.HasValue)
            {
                processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.RPTTAXPOS.000011", Severity = ProcessMessageSeverity.Error, Description = "Number of category C Reportable tax positions must be supplied.", LongDescription = "Please disclose the number of Category C Reportable tax positions you have. If you do not have any Category C reportable tax positions, please indicate FALSE to 'Did you have any Category C Reportable tax positions for the income year you are reporting for?'.", Location = "/xbrli:xbrl/tns:RegulatoryDisclosures.ReportableTaxPositionCategoryC.Count" };
                processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RPTTAXPOS.000011" } };
                processMessageDocument.Parameters.Add(new ProcessMessageParameter() { Name = "RPTTAXPOS9", Value = GetValueOrEmpty(report.RPTTAXPOS9) });
                processMessageDocument.Parameters.Add(new ProcessMessageParameter() { Name = "RPTTAXPOS10", Value = report.RPTTAXPOS10.GetValueOrDefault().ToString() });
                response.Add(processMessageDocument);
            }
            // Up to 100 C positions are allowed; a missing count reads as 0 and passes.
            if (report.RPTTAXPOS10.GetValueOrDefault() > 100)
            {
                processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.RPTTAXPOS.000012", Severity = ProcessMessageSeverity.Error, Description = "Number of Category C Reportable tax positions must not exceed 100.", LongDescription = "The RTP schedule allows you to disclose a maximum of 100 Category C reportable tax positions. If you have more than 100 Category A or B positions please consider whether the positions are similar and should therefore be grouped. If you still have more than 100 reportable tax positions please disclose 100 of the most material positions and email the additional RTP Category, Category C question number and subcategory as well as any optional comments to the tax office (see RTP schedule instructions for further guidance).", Location = "/xbrli:xbrl/tns:RegulatoryDisclosures.ReportableTaxPositionCategoryC.Count" };
                processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RPTTAXPOS.000012" } };
                processMessageDocument.Parameters.Add(new ProcessMessageParameter() { Name = "RPTTAXPOS10", Value = report.RPTTAXPOS10.GetValueOrDefault().ToString() });
                response.Add(processMessageDocument);
            }
            // Each A/B item is checked for reference format, required text and allowed characters;
            // messages point at the item through its own OccurrenceIndex.
            if (report.ReportableTaxPositionCategoryAAndBCollection != null)
            {
                int  categoryAAndBOccurrenceIndex = 0;

                foreach (var categoryAAndBItem in report.ReportableTaxPositionCategoryAAndBCollection)
                {
                    categoryAAndBOccurrenceIndex++;

                    // The pattern is anchored only at the end, so the value must end in '20', two
                    // digits, a hyphen and three digits, such as '2019-001'. A null reference
                    // never matches and so is reported here.
                    if (!RegexMatch(categoryAAndBItem.RPTTAXPOS4, "20[0-9]{2}-[0-9]{3}$", "i"))
                    {
                        processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.RPTTAXPOS.000004", Severity = ProcessMessageSeverity.Error, Description = "Number of Category A or B Reportable tax positions must follow the format '20xx-xxx'.", Location = "/xbrli:xbrl/tns:ReportableTaxPositionCategoryAAndB" + OccurrenceIndex(categoryAAndBItem.OccurrenceIndex) + "/tns:RegulatoryDisclosures.ReportableTaxPositionCategoryReferenceNumber.Identifier" };
                        processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RPTTAXPOS.000004" } };
                        // A null reference is passed as a null value and replaced by the
                        // empty-parameter text in the final pass.
                        processMessageDocument.Parameters.Add(new ProcessMessageParameter() { Name = "RPTTAXPOS4", Value = categoryAAndBItem.RPTTAXPOS4 });
                        response.Add(processMessageDocument);
                    }
                    // Description and basis are required for every listed item; null, empty and
                    // whitespace-only text all fail.
                    if (string.IsNullOrWhiteSpace(categoryAAndBItem.RPTTAXPOS7))
                    {
                        processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.RPTTAXPOS.000007", Severity = ProcessMessageSeverity.Error, Description = "Concise description must be provided.", LongDescription = "Concise description must be provided if you indicated TRUE to 'Did you have any Category A or B Reportable tax positions for the income year you are reporting for?'.", Location = "/xbrli:xbrl/tns:ReportableTaxPositionCategoryAAndB" + OccurrenceIndex(categoryAAndBItem.OccurrenceIndex) + "/tns:RegulatoryDisclosures.ReportableTaxPositionCategoryDescription.Text" };
                        processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RPTTAXPOS.000007" } };
                        processMessageDocument.Parameters.Add(new ProcessMessageParameter() { Name = "RPTTAXPOS7", Value = categoryAAndBItem.RPTTAXPOS7 });
                        response.Add(processMessageDocument);
                    }
                    if (string.IsNullOrWhiteSpace(categoryAAndBItem.RPTTAXPOS8))
                    {
                        processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.RPTTAXPOS.000008", Severity = ProcessMessageSeverity.Error, Description = "Basis for position must be provided.", LongDescription = "Basis for position must be provided if you indicated TRUE to 'Did you have any Category A or B Reportable tax positions for the income year you are reporting for?'.", Location = "/xbrli:xbrl/tns:ReportableTaxPositionCategoryAAndB" + OccurrenceIndex(categoryAAndBItem.OccurrenceIndex) + "/tns:RegulatoryDisclosures.ReportableTaxPositionBasis.Text" };
                        processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RPTTAXPOS.000008" } };
                        processMessageDocument.Parameters.Add(new ProcessMessageParameter() { Name = "RPTTAXPOS8", Value = categoryAAndBItem.RPTTAXPOS8 });
                        response.Add(processMessageDocument);
                    }
                    // The character check runs only on non-blank text, so a blank field gets the
                    // missing-text message but not this one. Letters, digits, space and @ $ % & *
                    // ( ) - ; : ' " , . ? / are accepted.
                    if (!string.IsNullOrWhiteSpace(categoryAAndBItem.RPTTAXPOS7) && !IsMatch(categoryAAndBItem.RPTTAXPOS7, @"^[a-zA-Z0-9@\$%&\*\(\)\-;:'"",\.\?/ ]*$", RegexOptions.IgnoreCase))
                    {
                        processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.RPTTAXPOS.000017", Severity = ProcessMessageSeverity.Error, Description = "Concise description contains invalid character.", LongDescription = "Concise description can only contain the following characters: A to Z a to z 0 to 9 ! @ $ % & * ( ) - ; : ' \" , . ? / or a space character.", Location = "/xbrli:xbrl/tns:ReportableTaxPositionCategoryAAndB" + OccurrenceIndex(categoryAAndBItem.OccurrenceIndex) + "/tns:RegulatoryDisclosures.ReportableTaxPositionCategoryDescription.Text" };
                        processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RPTTAXPOS.000017" } };
                        processMessageDocument.Parameters.Add(new ProcessMessageParameter() { Name = "RPTTAXPOS7", Value = categoryAAndBItem.RPTTAXPOS7 });
                        response.Add(processMessageDocument);
                    }
                    // Basis text is held to the same character set as the description.
                    if (!string.IsNullOrWhiteSpace(categoryAAndBItem.RPTTAXPOS8) && !IsMatch(categoryAAndBItem.RPTTAXPOS8, @"^[a-zA-Z0-9@\$%&\*\(\)\-;:'"",\.\?/ ]*$", RegexOptions.IgnoreCase))
                    {
                        processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.RPTTAXPOS.000018", Severity = ProcessMessageSeverity.Error, Description = "Basis for position contains invalid character.", LongDescription = "Basis for position can only contain the following characters: A to Z a to z 0 to 9 ! @ $ % & * ( ) - ; : ' \" , . ? / or a space character.", Location = "/xbrli:xbrl/tns:ReportableTaxPositionCategoryAAndB" + OccurrenceIndex(categoryAAndBItem.OccurrenceIndex) + "/tns:RegulatoryDisclosures.ReportableTaxPositionBasis.Text" };
                        processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RPTTAXPOS.000018" } };
                        processMessageDocument.Parameters.Add(new ProcessMessageParameter() { Name = "RPTTAXPOS8", Value = categoryAAndBItem.RPTTAXPOS8 });
                        response.Add(processMessageDocument);
                    }
                    
                }
            }
            // Category C items are checked for reference format, comment characters, and question
            // and subcategory ranges.
            if (report.ReportableTaxPositionCategoryCCollection != null)
            {
                int  categoryCOccurrenceIndex = 0;

                foreach (var categoryCItem in report.ReportableTaxPositionCategoryCCollection)
                {
                    categoryCOccurrenceIndex++;

                    // Same end-anchored format as the A/B references, applied to RPTTAXPOS11.
                    if (!RegexMatch(categoryCItem.RPTTAXPOS11, "20[0-9]{2}-[0-9]{3}$", "i"))
                    {
                        processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.RPTTAXPOS.000013", Severity = ProcessMessageSeverity.Error, Description = "Number of Category C Reportable tax positions must follow the format '20xx-xxx'.", Location = "/xbrli:xbrl/tns:ReportableTaxPositionCategoryC" + OccurrenceIndex(categoryCItem.OccurrenceIndex) + "/tns:RegulatoryDisclosures.ReportableTaxPositionCategoryReferenceNumber.Identifier" };
                        processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RPTTAXPOS.000013" } };
                        processMessageDocument.Parameters.Add(new ProcessMessageParameter() { Name = "RPTTAXPOS11", Value = categoryCItem.RPTTAXPOS11 });
                        response.Add(processMessageDocument);
                    }
                    
                    // Optional comments are checked only when present, against the same character
                    // set as the A/B text.
                    if (!string.IsNullOrWhiteSpace(categoryCItem.RPTTAXPOS15) && !IsMatch(categoryCItem.RPTTAXPOS15, @"^[a-zA-Z0-9@\$%&\*\(\)\-;:'"",\.\?/ ]*$", RegexOptions.IgnoreCase))
                    {
                        processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.RPTTAXPOS.000016", Severity = ProcessMessageSeverity.Error, Description = "Optional comments contains invalid character.", LongDescription = "Optional comments can only contain the following characters: A to Z a to z 0 to 9 ! @ $ % & * ( ) - ; : ' \" , . ? / or a space character.", Location = "/xbrli:xbrl/tns:ReportableTaxPositionCategoryC" + OccurrenceIndex(categoryCItem.OccurrenceIndex) + "/tns:RegulatoryDisclosures.ReportableTaxPositionAdditionalInformation.Text" };
                        processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RPTTAXPOS.000016" } };
                        processMessageDocument.Parameters.Add(new ProcessMessageParameter() { Name = "RPTTAXPOS15", Value = GetValueOrEmpty(categoryCItem.RPTTAXPOS15) });
                        response.Add(processMessageDocument);
                    }
                    // A missing question number reads as 0 and fails, so the field is in effect
                    // required; 1 to 50 pass.
                    if (categoryCItem.RPTTAXPOS13.GetValueOrDefault() < 1 || categoryCItem.RPTTAXPOS13.GetValueOrDefault() > 50)
                    {
                        processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.RPTTAXPOS.000019", Severity = ProcessMessageSeverity.Error, Description = "Please provide a valid RTP Category C question number.", Location = "/xbrli:xbrl/tns:ReportableTaxPositionCategoryC" + OccurrenceIndex(categoryCItem.OccurrenceIndex) + "/tns:RegulatoryDisclosures.ReportableTaxPositionCategoryCQuestion.Number" };
                        processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RPTTAXPOS.000019" } };
                        processMessageDocument.Parameters.Add(new ProcessMessageParameter() { Name = "RPTTAXPOS13", Value = categoryCItem.RPTTAXPOS13.GetValueOrDefault().ToString() });
                        response.Add(processMessageDocument);
                    }
                    // The subcategory is optional; when present it must be from 1 to 99.
                    if (categoryCItem.RPTTAXPOS14.HasValue && ((decimal)categoryCItem.RPTTAXPOS14 < 1 || (decimal)categoryCItem.RPTTAXPOS14 > 99))
                    {
                        processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.RPTTAXPOS.000020", Severity = ProcessMessageSeverity.Error, Description = "Please provide a valid RTP Category C subcategory number.", Location = "/xbrli:xbrl/tns:ReportableTaxPositionCategoryC" + OccurrenceIndex(categoryCItem.OccurrenceIndex) + "/tns:RegulatoryDisclosures.ReportableTaxPositionCategoryCSubcategory.Number" };
                        processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RPTTAXPOS.000020" } };
                        processMessageDocument.Parameters.Add(new ProcessMessageParameter() { Name = "RPTTAXPOS14", Value = ((decimal)categoryCItem.RPTTAXPOS14).ToString() });
                        response.Add(processMessageDocument);
                    }
                    
                }
            }

            // Runs after every rule so each message, whichever rule made it, meets the parameter
            // limits.
            foreach (var pMD in response)
            {
                if (pMD.Parameters != null)
                    foreach (ProcessMessageParameter pmP in pMD.Parameters)
                    {
                        // An empty name is replaced before the length check, so an overlong
                        // replacement text is cut too.
                        if (string.IsNullOrEmpty(pmP.Name)) pmP.Name = _emptyParameterValue;
                        // Names over the limit are cut to limit minus one characters: with the
                        // default 20, a 25-character name keeps its first 19.
                        if (pmP.Name.Length > _maxParameterNameLength) pmP.Name = pmP.Name.Substring(0, _maxParameterNameLength - 1);

                        // Null values, including those from GetValueOrEmpty on missing fields,
                        // become the empty-parameter text, 'EMPTY' by default.
                        if (string.IsNullOrEmpty(pmP.Value)) pmP.Value =_emptyParameterValue;
                        // Values over the limit are cut the same way, keeping limit minus one
                        // characters.
                        if (pmP.Value.Length > _maxParameterValueLength) pmP.Value = pmP.Value.Substring(0, _maxParameterValueLength - 1);
                    }
            }

            // Returns the list even when empty, so a report that passes every rule yields no
            // messages.
            return response;
        }
    }
}
