/*
 * Checks an NRFI2018 report against a fixed sequence of business rules and returns one error
 * message for each rule the report fails. ValidateReport is the entry point. It records the report
 * in ConsumedReport, tests the report's fields rule by rule, and for each failure appends a
 * ProcessMessageDocument carrying a code, a description, an XPath-style location and named
 * parameters. After every rule has run, a final pass rewrites each parameter so that no name or
 * value is empty or longer than the limits given to the constructor. The static helpers supply
 * date, regex, numeric-format and checksum logic; ValidateReport itself draws on Count, IsMatch,
 * NotMonetary, Length, GetValueOrEmpty, OccurrenceIndex and the period-length test in
 * VRATONRFI100018.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using DataContracts;
using DocumentInterfaces;

namespace Pribeza.EN.IntegrationServices.CodeGenerationNRFI
{
    /// <summary>
    /// Contains the rules for NRFI2018Validator
    /// </summary>
    public class NRFI2018Validator
    {
        /// <summary>
        /// The Maximum size that paramater Name can be in command line parameters
        /// </summary>
        private int _maxParameterNameLength;
        /// <summary>
        /// The Maximum size that paramater Value can be in command line parameters
        /// </summary>
        private int _maxParameterValueLength;
        /// <summary>
        /// Text written in place of any null or empty parameter name or value during the final
        /// normalisation pass of ValidateReport. The constructor sets it.
        /// </summary>
        private string _emptyParameterValue;
        /// <summary>
        /// Because this field is static, one dictionary is shared by every validator instance in
        /// the process rather than held per instance.
        /// </summary>
        private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();

        /// <summary>
        /// Returns true, meaning the rule fails, only when both period dates are present and the
        /// end date NRFI9 matches neither of two candidate year-end dates built from the start date
        /// NRFI8. For a start of 1 July in year Y, both candidates are 30 June of Y+1. They differ
        /// only around 29 February: for a start of 1 March in year Y, where Y+1 is a leap year,
        /// subtracting a day and then adding a year gives 28 February, while adding a year and then
        /// subtracting a day gives 29 February. Either end date is accepted. A null date makes the
        /// rule pass.
        /// </summary>
        protected bool VRATONRFI100018(NRFI2018 report)
        {
            return report.NRFI8 != null && report.NRFI9 != null && report.NRFI9.Value != report.NRFI8.Value.AddDays(-1).AddYears(1) && report.NRFI9.Value != report.NRFI8.Value.AddYears(1).AddDays(-1);
        }
        #region test wrapper methods
        /// <summary>
        /// Stores the limits used only by the final normalisation pass of ValidateReport. Both
        /// lengths must be at least 1, because over-long text is cut with Substring(0, limit - 1).
        /// With the default of 20, a 25-character name keeps its first 19 characters.
        /// </summary>
        public NRFI2018Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            this._maxParameterNameLength = maxParameterNameLength;
            this._maxParameterValueLength = maxParameterValueLength;
            this._emptyParameterValue = emptyParameterValue;
        }

        /// <summary>
        /// Internal LINQ style Union of two collections
        /// </summary>
        /// <param name="list1"></param>
        /// <param name="list2"></param>
        /// <returns></returns>
        private static IEnumerable<string> Union(IEnumerable<string> list1, IEnumerable<string> list2)
        {
            // Returns null only when both inputs are null. Every other path removes duplicates,
            // because Distinct and Enumerable.Union both drop repeated strings. For example,
            // {"a","a"} combined with null gives {"a"}.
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

            // Enumerable.Union yields items in first-seen order: {"a","b"} with {"b","c"} gives
            // {"a","b","c"}.
            return list1.Union(list2);
        }

        /// <summary>
        /// An absent value never matches, so a rule that fires on a match stays silent when the
        /// field is missing. A present int is converted to its decimal text before the pattern is
        /// applied; for example, 42 is tested as "42".
        /// </summary>
        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (!field.HasValue) return false;
            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        /// <summary>
        /// Null never matches. ValidateReport uses this overload for the country-code checks and
        /// the free-text character checks.
        /// </summary>
        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null) return false;
            return Regex.IsMatch(field, expression, options);
        }

        /// <summary>
        /// Identity overload, so that an already computed number such as report.RPCount can pass
        /// through the same Count call used for collections.
        /// </summary>
        private static int Count(int count)
        {
            return count;
        }

        private static int Count<T>(IEnumerable<T> values)
        {
            // Counts only non-null elements and treats a null sequence as empty. For example,
            // {"fr", null, "de"} gives 2 and null gives 0.
            return (values == null) ? 0 : values.Where(f => f != null).Count();
        }

        private static int Count<T>(ICollection<T> values)
        {
            // Counts the same way as the IEnumerable overload, skipping nulls. The NRFI1Collection
            // rules in ValidateReport therefore ignore null entries whichever overload is chosen.
            return (values == null) ? 0 : values.Where(f => f != null).Count();
        }

        /// <summary>
        /// Identity wrapper that lets a rule expression write an existence test in function form;
        /// it adds no logic of its own.
        /// </summary>
        private static bool exists(bool value)
        {
            return value;
        }

        /// <summary>
        /// Get value or empty
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private static string GetValueOrEmpty(bool? val)
        {
            // A present value becomes "True" or "False". An absent value becomes an empty string,
            // which the final pass of ValidateReport later replaces with the empty-parameter text.
            return val.HasValue ? val.ToString() : string.Empty;
        }

        /// <summary>
        /// Get value or empty
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private static string GetValueOrEmpty(DateTime? val)
        {
            // A present date is formatted with the current culture's default date-time pattern, so
            // the parameter text varies with culture. An absent date becomes an empty string
            // rather than the text of DateTime.MinValue.
            return val.HasValue ? val.ToString() : string.Empty;
        }

        public static string Between(string value, string a, string b)
        {
            // Takes the text after the first occurrence of a and before the last occurrence of b.
            // For example, Between("x[1][2]y", "[", "]") returns "1][2". value must not be null,
            // because IndexOf is called on it directly.
            int posA = value.IndexOf(a);
            int posB = value.LastIndexOf(b);
            // A missing delimiter gives an empty result, not the whole string.
            if (posA == -1)
            {
                return "";
            }
            if (posB == -1)
            {
                return "";
            }
            int adjustedPosA = posA + a.Length;
            // When the delimiters touch, as in "[]", or when b's last occurrence falls inside or
            // before a, the result is empty and Substring is never given a negative length.
            if (adjustedPosA >= posB)
            {
                return "";
            }
            return value.Substring(adjustedPosA, posB - adjustedPosA);
        }

        public static string Before(string value, string a)
        {
            // Returns everything before the first occurrence of a. For example, Before("x-y-z",
            // "-") gives "x". If a is absent, the result is empty rather than the whole string.
            int posA = value.IndexOf(a);
            if (posA == -1)
            {
                return "";
            }
            return value.Substring(0, posA);
        }

        public static string After(string value, string a)
        {
            // Uses the last occurrence of a: After("---5", "---") gives "5" and After("a-b-c",
            // "-") gives "c". ConvertToDate relies on this to strip the "--" and "---" prefixes
            // from the month and day parts.
            int posA = value.LastIndexOf(a);
            if (posA == -1)
            {
                return "";
            }
            int adjustedPosA = posA + a.Length;
            // A delimiter that ends the string leaves nothing after it, so the result is empty.
            if (adjustedPosA >= value.Length)
            {
                return "";
            }
            return value.Substring(adjustedPosA);
        }

        private static int Length(object field)
        {
            // Counts the characters of the value's text after trimming, so leading and trailing
            // spaces do not count toward the length limits in ValidateReport. For example, "  abc
            // " has length 3, and null has length 0.
            if (field == null) return 0;
            return field.ToString().Trim().Length;
        }

        private static bool NotSameValues(IEnumerable<object> nodes)
        {
            // A null sequence gives false. Otherwise the items are copied into an array once so
            // the params overload can both count them and remove duplicates from the same set.
            if (nodes == null) return false;
            object[] items = nodes.Cast<object>().ToArray();
            return NotSameValues(items);
        }

        private static bool NotSameValues(params object[] nodes)
        {
            if (nodes == null) return false;
            // Returns true when every item is distinct under Equals, nulls included. So {1, 2}
            // gives true and {1, 1} gives false. Two nulls count as equal, so {null, null} gives
            // false.
            return nodes.Select(x => x).Distinct().Count() == nodes.Count();
        }

        private static bool HasDuplicateValues(IEnumerable<object> nodes)
        {
            // A null sequence gives false. Otherwise the items are copied into an array and handed
            // to the params overload.
            if (nodes == null) return false;
            object[] items = nodes.Cast<object>().ToArray();
            return HasDuplicateValues(items);
        }

        private static bool HasDuplicateValues(params object[] nodes)
        {
            if (nodes == null) return false;
            // Nulls are removed before comparing, so {1, null, null} reports no duplicate while
            // {1, 1, null} does. NotSameValues handles nulls the other way, keeping them in the
            // comparison.
            nodes = nodes.Where(x => x != null).ToArray();
            return !(nodes.Select(x => x).Distinct().Count() == nodes.Count());
        }

        private int DuplicateValueIndex(IEnumerable<object> values)
        {
            // Returns the zero-based index of the first item already seen, or the total item count
            // when all items are distinct. Both {"a","b","a"} and {"a","b"} give 2, so the result
            // has to be compared with the count to tell the cases apart. values must not be null.
            int index = 0;
            HashSet<object> seen = new HashSet<object>();
            foreach (var x in values)
            {
                if (!seen.Add(x))
                {
                    return index;
                }
                index++;
            }
            return index;
        }

        private int DuplicateValueIndex<T>(IEnumerable<T?> values) where T : struct
        {
            // Same scan for nullable value types. HashSet treats null as an ordinary value, so a
            // second null counts as a repeat: {1, null, null} gives 2, while {1, 2, 3} gives 3.
            int index = 0;
            HashSet<T?> seen = new HashSet<T?>();
            foreach (var x in values)
            {
                if (!seen.Add(x))
                {
                    return index;
                }
                index++;
            }
            return index;
        }

        /// <summary>
        /// Determine if a value is a date or not
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static bool IsDate(object value)
        {
            // Parses the value's text with the current culture. Null is never a date.
            return value != null && DateTime.TryParse(value.ToString(), out _);
        }
        /// <summary>
        /// Convert a string into a date
        /// </summary>
        /// <param name="dateAsString"></param>
        /// <returns></returns>
        public DateTime AsDate(string dateAsString)
        {
            // DateTime.MinValue marks unparsable input, so the result has to be compared with it;
            // no exception is thrown.
            DateTime result = DateTime.MinValue;
            if (DateTime.TryParse(dateAsString, out DateTime dt))
            {
                result = dt;
            }
            return result;
        }

        public DateTime? ConvertToDate(int day, int month, int year)
        {
            // A zero in any part stands for a missing part and becomes null, so the string
            // overload then returns null. Non-zero parts get the "---" day and "--" month prefixes
            // that the string overload strips again. For example, (5, 7, Y) becomes ("---5",
            // "--7", "Y").
            return ConvertToDate(day == 0 ? null : "---" + day, month == 0 ? null : "--" + month, year == 0 ? null : year.ToString());
        }

        public DateTime? ConvertToDate(string day, string month, string year)
        {
            // Any missing part yields null rather than a partial date.
            if (year == null || month == null || day == null) {
                return null;
            }
            DateTime? result = null;
            // After removes the prefixes, so ("---5", "--7", Y) builds "Y-7-5", which parses as 5
            // July of year Y. An impossible day such as the 30th of month 2 fails TryParse and
            // leaves the result null.
            string dateString = year + "-" + After(month, "--") + "-" + After(day, "---");
            if (DateTime.TryParse(dateString, out DateTime dt))
            {
                result = dt;
            }
            return result;
        }

        public DateTime? ConvertToDate(string day, string month, int year)
        {
            // In this overload, a year of 0 rather than null marks the missing year. The string is
            // built and parsed the same way as in the all-string overload.
            if (year == 0 || month == null || day == null) {
                return null;
            }
            DateTime? result = null;
            string dateString = year.ToString() + "-" + After(month, "--") + "-" + After(day, "---");
            if (DateTime.TryParse(dateString, out DateTime dt))
            {
                result = dt;
            }
            return result;
        }

        /// <summary>
        /// Day that has been Supplied by a string
        /// </summary>
        /// <param name="dateAsString"></param>
        /// <returns></returns>
        private static int Day(string dateAsString)
        {
            // 0 marks unparsable input, since no real day of the month is 0.
            int day = 0;
            if (DateTime.TryParse(dateAsString, out DateTime dt))
            {
                day = dt.Day;
            }
            return day;
        }

        /// <summary>
        /// Day that has been supplied by a date
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private static int Day(DateTime? date)
        {
            // An absent date gives 0, matching the string overload's result for unparsable input.
            if (!date.HasValue) return 0;
            return date.Value.Day;
        }

        /// <summary>
        /// Month that has been Supplied by a string
        /// </summary>
        /// <param name="dateAsString"></param>
        /// <returns></returns>
        private static string Month(string dateAsString)
        {
            // Returns the full month name in the current culture, such as "July". Unparsable input
            // returns the marker "NotAMonth" instead of null.
            string month = null;
            if (DateTime.TryParse(dateAsString, out DateTime dt))
            {
                month = dt.ToString("MMMM");
            }
            else
            {
                return "NotAMonth";
            }
            return month;
        }

        /// <summary>
        /// Month that has been supplied by a date
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private static string Month(DateTime? date)
        {
            // An absent date gives the same "NotAMonth" marker as unparsable text.
            if (!date.HasValue) return "NotAMonth";
            return date.Value.ToString("MMMM");
        }

        /// <summary>
        /// Month that has been supplied by a string as an int
        /// </summary>
        /// <param name="dateAsString"></param>
        /// <returns></returns>
        private static int MonthAsInt(string dateAsString)
        {
            // Returns 1 to 12 for a parsable date, or 0 otherwise.
            int month = 0;
            if (DateTime.TryParse(dateAsString, out DateTime dt))
            {
                month = dt.Month;
            }
            return month;
        }

        /// <summary>
        /// Month that has been supplied by a date as an int
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private static int MonthAsInt(DateTime? date)
        {
            // An absent date gives 0, the same result as unparsable text in the string overload.
            if (!date.HasValue)
            {
                return 0;
            }
            return date.Value.Month;
        }

        /// <summary>
        /// Year that has been Supplied by a string
        /// </summary>
        /// <param name="dateAsString"></param>
        /// <returns></returns>
        private static int Year(string dateAsString)
        {
            // 0 marks unparsable input.
            int year = 0;
            if (DateTime.TryParse(dateAsString, out DateTime dt))
            {
                year = dt.Year;
            }
            return year;
        }

        /// <summary>
        /// Year that has been supplied by a date
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private static int Year(DateTime? date)
        {
            // An absent date gives 0.
            if (!date.HasValue) return 0;
            return date.Value.Year;
        }

        /// <summary>
        /// Get the current financial year
        /// </summary>
        /// <returns></returns>
        private static int CurrentFinancialYear()
        {
            // Uses the local clock and a year that starts in July, so any day from 1 July of year
            // Y through 30 June of Y+1 yields Y+1.
            return DateToFinancialYear(DateTime.Now, 7);
        }

        /// <summary>
        /// Convert a string to a financial year
        /// </summary>
        /// <param name="dateAsString"></param>
        /// <returns></returns>
        private static int FinancialYear(string dateAsString)
        {
            // The financial year is named after the calendar year in which it ends, with month 7
            // as its first month.
            return DateToFinancialYear(dateAsString, 7);
        }

        /// <summary>
        /// Convert a date to a financial year
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private static int FinancialYear(DateTime? date)
        {
            // Same July-start rule for a DateTime. An absent date gives 0.
            return DateToFinancialYear(date, 7);
        }

        private static int DateToFinancialYear(string dateAsString, int startingMonth)
        {
            // 0 marks an unparsable string, matching the nullable overload's result for an absent
            // date.
            int financialYear = 0;
            if (DateTime.TryParse(dateAsString, out DateTime dt))
            {
                financialYear = DateToFinancialYear(dt, startingMonth);
            }
            return financialYear;
        }

        private static int DateToFinancialYear(DateTime? date, int startingMonth)
        {
            if (!date.HasValue)
            {
                return 0;
            }
            int year = date.Value.Year;
            int month = date.Value.Month;
            // Months before startingMonth stay in their calendar year, and the rest move to the
            // next year. With startingMonth 7, 15 March of year Y gives Y, 15 August of Y gives
            // Y+1, and 1 July of Y gives Y+1.
            return (startingMonth > month) ? year : year + 1;
        }

        private static int FBTYear(string dateAsString)
        {
            int fbtYear = 0;
            // An unparsable string leaves 0. A parsable one goes through the DateTime overload.
            if (DateTime.TryParse(dateAsString, out DateTime dt)) fbtYear = FBTYear(dt);
            return fbtYear;
        }

        private static int FBTYear(DateTime? date)
        {
            if (!date.HasValue)
            {
                return 0;
            }
            else
            {
                // The year runs from April to March: 31 March of year Y gives Y, and 1 April of Y
                // gives Y+1.
                if (date.Value.Month > 3) return date.Value.Year + 1;
                else return date.Value.Year;
            }
        }

        /// <summary>
        /// Add months to a date
        /// </summary>
        /// <param name="dateTime"></param>
        /// <param name="months"></param>
        /// <returns></returns>
        private static DateTime? AddMonthsToDate(DateTime? dateTime, int months)
        {
            // An absent date stays absent. AddMonths shortens the day to fit the target month, so
            // 31 January plus one month lands on the last day of February.
            return dateTime != null ? dateTime.Value.AddMonths(months) : (DateTime?)null;
        }

        /// <summary>
        /// Checks to see if a value is a value number
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static bool IsNumeric(object value)
        {
            // Parses as a decimal in the current culture. With default styles, surrounding spaces,
            // a leading sign and group separators are accepted, so text such as " -1,000 " counts
            // as numeric under a culture that groups digits with commas.
            return value != null && decimal.TryParse(value.ToString(), out _);
        }

        /// <summary>
        /// Checks if a value is not in a valid monetary format
        /// </summary>
        /// <param name="field"></param>
        /// <param name="sign"></param>
        /// <param name="digits"></param>
        /// <param name="decimals"></param>
        /// <returns></returns>
        private static bool NotMonetary(decimal? field, string sign, int digits, int decimals)
        {
            // A result of true means the value fails the format. An absent value never fails here;
            // whether a field must be present is checked by separate rules.
            if (!field.HasValue)
            {
                return false;
            }
            string signPattern;
            string fractionPattern;
            // preDigits caps the digits before the decimal point. With digits 11 and decimals 0,
            // up to 11 whole digits are allowed.
            int preDigits = digits - decimals;
            // Only "U" forbids a minus sign. Any other code, such as the "S" used in
            // ValidateReport, allows one leading minus.
            if (sign == "U") signPattern = "^"; else signPattern = "^-?";
            // With decimals 0 the pattern ends right after the whole digits, so any fractional
            // part fails.
            if (decimals > 0) fractionPattern = "(\\.\\d{1," + decimals + "})?$"; else fractionPattern = "$";
            // The format string drops trailing zeros and adds no group separator, so 100.00m is
            // tested as "100" and passes with 0 decimals, while 100.50m is tested as "100.5" and
            // fails. With "U", 11 and 0, 12345678901 passes, 123456789012 fails with 12 digits,
            // and -5 fails because no sign is allowed.
            return !Regex.IsMatch(field.Value.ToString("0.#########################"), signPattern + "\\d{1," + preDigits + "}" + fractionPattern);
        }

        /// <summary>
        /// Same test as NotMonetary, with the same sign, digit and decimal rules. For example, "S",
        /// 5 and 2 allow up to 3 whole digits and 2 decimals, so -123.45 passes and 1234.5 fails.
        /// </summary>
        private static bool NotNumeric(decimal? field, string sign, int digits, int decimals)
        {
            if (!field.HasValue)
            {
                return false;
            }
            string signPattern;
            string fractionPattern;
            int preDigits = digits - decimals;
            if (sign == "U") signPattern = "^"; else signPattern = "^-?";
            if (decimals > 0) fractionPattern = "(\\.\\d{1," + decimals + "})?$"; else fractionPattern = "$";
            return !Regex.IsMatch(field.Value.ToString("0.#########################"), signPattern + "\\d{1," + preDigits + "}" + fractionPattern);
        }

        /// <summary>
        /// decimals is ignored, and digits bounds the whole number. With "U" and 3 digits, 999
        /// passes while 1000 and -1 fail. An absent value never fails.
        /// </summary>
        private static bool NotNumeric(int? field, string sign, int digits, int decimals = 0)
        {
            if (!field.HasValue)
            {
                return false;
            }
            string signPattern;
            if (sign == "U") signPattern = "^"; else signPattern = "^-?";
            return !Regex.IsMatch(field.Value.ToString(), signPattern + "\\d{1," + digits + "}$");
        }

        /// <summary>
        /// Same test as the int overload for long values: decimals is ignored, and an absent value
        /// never fails.
        /// </summary>
        private static bool NotNumeric(long? field, string sign, int digits, int decimals = 0)
        {
            if (!field.HasValue)
            {
                return false;
            }
            string signPattern;
            if (sign == "U") signPattern = "^"; else signPattern = "^-?";
            return !Regex.IsMatch(field.Value.ToString(), signPattern + "\\d{1," + digits + "}$");
        }

        /// <summary>
        /// Check if a value is in decimal range
        /// </summary>
        /// <param name="field"></param>
        /// <param name="expression"></param>
        /// <param name="range"></param>
        /// <returns></returns>
        private static bool OutsideRange(decimal field, decimal expression, int range)
        {
            // True when field lies outside the closed band expression ± range. With expression 100
            // and range 3, 103 is inside and 103.5 is outside.
            return field < (expression - range) || field > (expression + range);
        }

        /// <summary>
        /// Check if a USI failes the relevant algorithm
        /// </summary>
        /// <param name="usi"></param>
        /// <param name="abn"></param>
        /// <returns></returns>
        private static bool FailsUSIAlgorithm(string usi, string abn)
        {
            // The result starts as failing and is cleared only by one of the two accepted shapes.
            // A missing usi or abn is not treated as a failure.
            bool result = true;
            if (usi == null || abn == null)
            {
                result = false;
            }
            else
            {
                // Both values are trimmed before any test, so surrounding spaces do not affect the
                // length checks.
                usi = usi.Trim();
                abn = abn.Trim();
                // A 14-character value passes when its first 11 characters equal the abn and its
                // last 3 parse as an int, for example the abn followed by "001".
                if (usi.Length == 14)
                {
                    if (usi.Substring(0, 11) == abn && int.TryParse(usi.Substring(11, 3), out _))
                        result = false;
                }
                else if (usi.Length == 9)
                {
                    // A 9-character value passes when it is three letters, four digits and two
                    // letters, in either case. Any other length leaves the result failing.
                    if (Regex.IsMatch(usi, "^([a-zA-Z]{3}\\d{4}[a-zA-Z]{2})$"))
                        result = false;
                }
            }
            return result;
        }
        #region Algorithms

        /// <summary>
        /// Check if a TAN failes the algorithm
        /// </summary>
        /// <param name="tan"></param>
        /// <returns></returns>
        private static bool FailsTANAlgorithm(string tan)
        {
            // A missing TAN is not reported as a failure. Present text is trimmed, so surrounding
            // spaces do not affect the length check.
            if (tan == null) return false;
            tan = tan.Trim();
            // decimal.TryParse admits signs, points and separators, so such strings are also
            // rejected here by the digit pattern before int.Parse.
            if (!decimal.TryParse(tan, out _) || !Regex.IsMatch(tan, "^[0-9]+$")) return true;
            // Only text of exactly eight digits goes on to the checksum.
            if (tan.Length != 8) return true;

            // The eight digits are weighted 7, 9, 8, 4, 6, 3, 5 and 1 in order. For "10000004" the
            // sum is 7 + 4 = 11, which divides by 11, so it passes. "10000005" sums to 12 and
            // fails.
            decimal total = (7 * int.Parse(tan.Substring(0, 1)) + 9 * int.Parse(tan.Substring(1, 1)) + 8 * int.Parse(tan.Substring(2, 1)) + 4 * int.Parse(tan.Substring(3, 1)) + 6 * int.Parse(tan.Substring(4, 1)) + 3 * int.Parse(tan.Substring(5, 1)) + 5 * int.Parse(tan.Substring(6, 1)) + int.Parse(tan.Substring(7, 1)));

            //Checksum needs to equal 0 in order to be valid
            bool result;
            if (total % 11 == 0)
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Check if a ABN failes the algorithm
        /// </summary>
        /// <param name="abn"></param>
        /// <returns></returns>
        private static bool FailsABNAlgorithm(string abn)
        {
            // A missing value is not reported as a failure. Present text is trimmed before
            // testing.
            if (abn == null) return false;
            abn = abn.Trim();
            // Both the decimal parse and the digits-only pattern must succeed, so signs, decimal
            // points, separators and inner spaces fail.
            if (!decimal.TryParse(abn, out _) || !Regex.IsMatch(abn, "^[0-9]+$")) return true;
            if (abn.Length != 11) return true;
            // One is subtracted from the first digit before weighting. The eleven digits are then
            // weighted 10, 1, 3, 5, 7, 9, 11, 13, 15, 17 and 19. For "10000000000" every term is
            // 0, so the total 0 divides by 89 and passes. A leading 0 gives a first term of -10,
            // and because % keeps the sign, the sum must still reach a multiple of 89 for the
            // value to pass.
            decimal total = (10 * (int.Parse(abn.Substring(0, 1)) - 1) + int.Parse(abn.Substring(1, 1)) + 3 * int.Parse(abn.Substring(2, 1)) + 5 * int.Parse(abn.Substring(3, 1)) + 7 * int.Parse(abn.Substring(4, 1)) + 9 * int.Parse(abn.Substring(5, 1)) + 11 * int.Parse(abn.Substring(6, 1)) + 13 * int.Parse(abn.Substring(7, 1)) + 15 * int.Parse(abn.Substring(8, 1)) + 17 * int.Parse(abn.Substring(9, 1)) + 19 * int.Parse(abn.Substring(10, 1)));

            //Checksum needs to equal 0 in order to be valid
            bool result;
            if (total % 89 == 0)
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Check if a ACN failes the algorithm
        /// </summary>
        /// <param name="acn"></param>
        /// <returns></returns>
        private static bool FailsACNAlgorithm(string acn)
        {
            // A missing value is not reported as a failure. Present text is trimmed, then must be
            // nine plain digits.
            if (acn == null) return false;
            acn = acn.Trim();
            if (!decimal.TryParse(acn, out _) || !Regex.IsMatch(acn, "^[0-9]+$")) return true;
            if (acn.Length != 9) return true;

            // The first eight digits are weighted 8 down to 1. The ninth digit is the check digit.
            decimal total = (8 * int.Parse(acn.Substring(0, 1)) + 7 * int.Parse(acn.Substring(1, 1)) + 6 * int.Parse(acn.Substring(2, 1)) + 5 * int.Parse(acn.Substring(3, 1)) + 4 * int.Parse(acn.Substring(4, 1)) + 3 * int.Parse(acn.Substring(5, 1)) + 2 * int.Parse(acn.Substring(6, 1)) + int.Parse(acn.Substring(7, 1)));
            decimal lastDigit = int.Parse(acn.Substring(8, 1));

            // The check digit must equal (10 - total % 10) % 10; the outer modulo makes a total
            // ending in 0 need check digit 0. "000000019" has total 1 and complement 9, so it
            // passes. "000000010" fails. "000000000" passes.
            decimal check = (total % 10);
            bool result;
            if ((10 - check) % 10 == lastDigit)
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Check if a TFN Fails Algorithm
        /// </summary>
        /// <param name="tfn"></param>
        /// <returns></returns>
        private static bool FailsTFNAlgorithm(string tfn)
        {
            // A missing value is not reported as a failure.
            if (tfn == null) return false;
            tfn = tfn.Trim();
            // Leading zeros are removed before the length test. So "012345678" is checked as the
            // 8-digit "12345678" with the 8-digit weights, and an all-zero input becomes empty,
            // fails decimal.TryParse, and is reported as failing.
            tfn = Regex.Replace(tfn, "^0+", "");
            if (!decimal.TryParse(tfn, out _) || !Regex.IsMatch(tfn, "^[0-9]+$")) return true;
            // Fewer than 8 significant digits fails. More than 9 falls through to the final else
            // and fails as well.
            if (tfn.Length < 8) return true;
            // The first seven digits are weighted 1, 4, 3, 7, 5, 8 and 6. The weights for the
            // eighth and ninth digits depend on the length.
            decimal total = (int.Parse(tfn.Substring(0, 1)) + (4 * int.Parse(tfn.Substring(1, 1))) + (3 * int.Parse(tfn.Substring(2, 1))) + (7 * int.Parse(tfn.Substring(3, 1))) + (5 * int.Parse(tfn.Substring(4, 1))) + (8 * int.Parse(tfn.Substring(5, 1))) + (6 * int.Parse(tfn.Substring(6, 1))));
            // Used only for 9-digit numbers, where the eighth digit has weight 9.
            decimal eighthTimesNine = 9 * int.Parse(tfn.Substring(7, 1));
            bool result;
            if (tfn.Length == 8)
            {
                // In an 8-digit number the last digit has weight 10. For example, "10000001" sums
                // to 1 + 10 = 11 and passes.
                decimal eighthTimesTen = 10 * int.Parse(tfn.Substring(7, 1));
                decimal sum = total + eighthTimesTen;
                //Checksum needs to equal 0 in order to be valid
                if (sum % 11 == 0)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            else if (tfn.Length == 9)
            {
                // In a 9-digit number the eighth digit has weight 9 and the ninth has weight 10.
                // "100000001" sums to 1 + 0 + 10 = 11 and passes, while "100000010" sums to 1 + 9
                // + 0 = 10 and fails.
                decimal ninthTimesTen = 10 * int.Parse(tfn.Substring(8, 1));
                decimal sum = total + eighthTimesNine +  ninthTimesTen;
                if (sum % 11 == 0)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            else
            {
                result = true;
            }
            return result;
        }
        #endregion

        /// <summary>
        /// A tenery operator
        /// </summary>
        /// <param name="expression">boolean statement to evaluate </param>
        /// <param name="trueVal">value returned on true</param>
        /// <param name="falseVal">value returned on false</param>
        /// <returns></returns>
        private static decimal ConditionalValue(bool expression, decimal? trueVal, decimal? falseVal)
        {
            // An absent chosen value becomes 0, so an expression over missing fields still yields
            // a number. The value on the branch not taken is ignored.
            return expression ? trueVal.GetValueOrDefault() : falseVal.GetValueOrDefault();
        }

        private static decimal AsNumeric(string value)
        {
            // The Boolean result of TryParse is discarded. On failure TryParse sets result to 0,
            // so "abc" and null both give 0.
            decimal.TryParse(value, out decimal result);
            return result;
        }

        /// <summary>
        /// Check if a value matches a certain regex phrase
        /// </summary>
        /// <param name="field"></param>
        /// <param name="expression"></param>
        /// <param name="flags"></param>
        /// <returns></returns>
        private static bool RegexMatch(int? field, string expression, string flags = "")
        {
            // Flags are single letters translated by GetRegexOption. An absent value never
            // matches.
            return IsMatch(field, expression, GetRegexOption(flags));
        }

        /// <summary>
        /// Check if a value matches a certain regex phrase
        /// </summary>
        /// <param name="field"></param>
        /// <param name="expression"></param>
        /// <param name="flags"></param>
        /// <returns></returns>
        private static bool RegexMatch(string field, string expression, string flags = "")
        {
            // Same as the int overload for text. A null field never matches.
            return IsMatch(field, expression, GetRegexOption(flags));
        }

        /// <summary>
        /// Get a regex options from a validation flag string
        /// </summary>
        /// <param name="flags"></param>
        /// <returns></returns>
        private static RegexOptions GetRegexOption(string flags)
        {
            // Each recognised letter adds one option and other letters are skipped, so "ix" gives
            // IgnoreCase plus IgnorePatternWhitespace, and "g" gives None. flags must not be null,
            // because ToCharArray is called on it; the RegexMatch default of an empty string
            // yields None.
            RegexOptions option = RegexOptions.None;
            char[] flag = flags.ToCharArray();
            foreach (char f in flag)
            {
                switch (f)
                {
                    case 'i':
                        option |= RegexOptions.IgnoreCase;
                        break;
                    case 'm':
                        option |= RegexOptions.Multiline;
                        break;
                    case 's':
                        option |= RegexOptions.Singleline;
                        break;
                    case 'n':
                        option |= RegexOptions.ExplicitCapture;
                        break;
                    case 'x':
                        option |= RegexOptions.IgnorePatternWhitespace;
                        break;
                    default:
                        break;
                }
            }
            return option;
        }

        /// <summary>
        /// Builds the XPath position predicate appended to "/xbrli:xbrl/xbrli:context" in
        /// ValidateReport. An index of 0 or below adds no predicate, and 3 gives "[3]".
        /// </summary>
        public string OccurrenceIndex(int occurrenceIndex){return occurrenceIndex > 0?"[" + occurrenceIndex + "]":"";}

        /// <summary>
        /// Set at the start of each ValidateReport call and left in place afterward, so it refers
        /// to the last report passed in.
        /// </summary>
        public NRFI2018 ConsumedReport { get; private set; }
        #endregion

        /// <summary>
        /// Runs the rules in a fixed order and collects one message per failure instead of stopping
        /// at the first, so one report can produce many errors. report must not be null, since its
        /// members are read directly. Each message starts with a RuleIdentifier parameter. The
        /// assignment inside each Add keeps processMessageDocument pointing at the new message, so
        /// the Parameters.Add lines that follow attach field values to it. The list is returned in
        /// rule order, and it is empty when no rule fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public List<ProcessMessageDocument> ValidateReport(NRFI2018 report)
        {
            List<ProcessMessageDocument> processMessageDocuments = new List<ProcessMessageDocument>();
            ConsumedReport = report;
            ProcessMessageDocument processMessageDocument;
            // The scheme check applies only when a reporting-party context exists, and the
            // comparison is exact and case-sensitive. The location includes that context's
            // occurrence index as a predicate.
            if (report.RPExists && report.RPIdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.GEN.438029",Severity = ProcessMessageSeverity.Error,Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.500075"},}});
            }
            // RPCount passes through the identity Count overload. Zero contexts and two or more
            // contexts both fail, and the location points at the last context seen.
            if (Count(report.RPCount) != 1)
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100001",Severity = ProcessMessageSeverity.Error,Description = "Invalid context. The number of Reporting party contexts must equal 1.",Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPLastOccurrenceIndex),Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100001"},}});
            }
            // Count ignores nulls, so a null collection and a collection holding only null entries
            // both fail here.
            if (Count(report.NRFI1Collection) == 0)
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100002",Severity = ProcessMessageSeverity.Error,Description = "At least one Foreign income source country code must be provided",Location = "/xbrli:xbrl/tns:AddressDetails.Country.Code",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100002"},}});
            }
            // A null collection is skipped, and null entries never match. The pattern has no
            // IgnoreCase option, so only the lower-case forms of the four listed codes fail. A
            // single matching entry produces one message, however many entries match.
            if (report.NRFI1Collection != null && report.NRFI1Collection.Any(NRFI1Repeat => IsMatch(NRFI1Repeat,"^(au|cc|cx|nf)$")))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100003",Severity = ProcessMessageSeverity.Error,Description = "Foreign income source country code must not be \"Australia\", \"Christmas Island\", \"Norfolk Island\" or \"Cocos (Keeling) Islands\"",Location = "/xbrli:xbrl/tns:AddressDetails.Country.Code",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100003"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI1",Value = "Count(NRFI1)"});
            }
            // A missing occupation code is still added as the NRFI2 parameter. Its null value
            // becomes the empty-parameter text in the final pass.
            if (report.NRFI2 == null)
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.110004",Severity = ProcessMessageSeverity.Error,Description = "Foreign occupation code must be present",LongDescription = "Foreign occupation code must be present. Where the individual does not have an occupation, or a relevant occupation code is not available, enter '999000'.",Location = "/xbrli:xbrl/tns:PersonDemographicDetails.Occupation.Code",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100004"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI2",Value = report.NRFI2});
            }
            // As with NRFI2, the null NRFI3 value is later replaced by the empty-parameter text.
            if (report.NRFI3 == null)
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100005",Severity = ProcessMessageSeverity.Error,Description = "Foreign income assessment method must be present",Location = "/xbrli:xbrl/tns:IncomeTax.NonResidentAssessment.Code",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100005"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI3",Value = report.NRFI3});
            }
            // Fires only for the exact text "Comprehensive" when none of the twelve income fields
            // NRFI11 to NRFI22 has a value. A present zero counts as provided. Deduction fields
            // NRFI23 onward are not part of this test.
            if (report.NRFI3 == "Comprehensive" && (!report.NRFI11.HasValue && !report.NRFI12.HasValue && !report.NRFI13.HasValue && !report.NRFI14.HasValue && !report.NRFI15.HasValue && !report.NRFI16.HasValue && !report.NRFI17.HasValue && !report.NRFI18.HasValue && !report.NRFI19.HasValue && !report.NRFI20.HasValue && !report.NRFI21.HasValue && !report.NRFI22.HasValue))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100006",Severity = ProcessMessageSeverity.Error,Description = "At least one income field must be present if the Foreign income assessment method is \"Comprehensive\"",Location = "/xbrli:xbrl/tns:IncomeTax.NonResidentAssessment.Code",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100006"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI3",Value = report.NRFI3});
                // Absent amounts are reported as 0 through GetValueOrDefault, so this parameter
                // text does not distinguish a missing field from a zero.
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI11",Value = report.NRFI11.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI12",Value = report.NRFI12.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI13",Value = report.NRFI13.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI14",Value = report.NRFI14.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI15",Value = report.NRFI15.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI16",Value = report.NRFI16.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI17",Value = report.NRFI17.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI18",Value = report.NRFI18.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI19",Value = report.NRFI19.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI20",Value = report.NRFI20.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI21",Value = report.NRFI21.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI22",Value = report.NRFI22.GetValueOrDefault().ToString()});
            }
            // A "Simple" assessment needs the gross amount NRFI4. A present 0 satisfies the rule.
            if (report.NRFI3 == "Simple" && !report.NRFI4.HasValue)
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100007",Severity = ProcessMessageSeverity.Error,Description = "Gross foreign income amount must be provided",LongDescription = "Gross foreign income amount must be present if the Foreign income assessment method provided is \"Simple\"",Location = "/xbrli:xbrl/tns:IncomeTax.NonResidentAssessment.Code",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100007"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI3",Value = report.NRFI3});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI4",Value = report.NRFI4.GetValueOrDefault().ToString()});
            }
            // "Overseas" needs all six foreign-return details: a non-blank NRFI5 (whitespace
            // counts as missing), a non-null NRFI6, and values for NRFI7 to NRFI10. One missing
            // item is enough to fail, and NRFI3 plus all six details are added as parameters.
            if (report.NRFI3 == "Overseas" && ((string.IsNullOrWhiteSpace(report.NRFI5) || report.NRFI6 == null || !report.NRFI7.HasValue || !report.NRFI8.HasValue || !report.NRFI9.HasValue) || !report.NRFI10.HasValue))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100008",Severity = ProcessMessageSeverity.Error,Description = "All foreign tax return details must be provided",LongDescription = "When the Foreign income assessment method is \"Overseas\", all foreign tax return details must be provided",Location = "/xbrli:xbrl/tns:IncomeTax.NonResidentAssessment.Code",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100008"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI3",Value = report.NRFI3});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI5",Value = report.NRFI5});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI6",Value = report.NRFI6});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI7",Value = report.NRFI7.GetValueOrDefault().ToString()});
                // Dates are rendered through GetValueOrEmpty, so an absent date appears as empty
                // text, later replaced, rather than as DateTime.MinValue.
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI8",Value = GetValueOrEmpty(report.NRFI8)});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI9",Value = GetValueOrEmpty(report.NRFI9)});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI10",Value = report.NRFI10.GetValueOrDefault().ToString()});
            }
            // Uses the same null-skipping Count as the at-least-one rule, so together they accept
            // 1 to 10 non-null codes. Eleven or more fails here.
            if (Count(report.NRFI1Collection) > 10)
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100011",Severity = ProcessMessageSeverity.Error,Description = "The number of Foreign income source country codes must not exceed 10",Location = "/xbrli:xbrl/tns:IncomeTax.NonResidentAssessment.Code",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100011"},}});
            }
            // Unsigned, at most 11 whole digits and no fractional part. An absent NRFI4 is skipped
            // by NotMonetary.
            if (NotMonetary(report.NRFI4,"U",11,0))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100012",Severity = ProcessMessageSeverity.Error,Description = "Gross foreign income amount is not in a valid monetary format",LongDescription = "Gross foreign income amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",Location = "/xbrli:xbrl/tns:InternationalDealings.ForeignIncomeGross.Amount",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100012"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI4",Value = report.NRFI4.GetValueOrDefault().ToString()});
            }
            // Runs only when NRFI5 has non-whitespace text, leaving blank values to the presence
            // rule. The whole string must consist of letters, digits, spaces and the listed
            // punctuation; the class also admits commas and double quotes. "AB-123/45" passes,
            // while "AB#12" fails on the hash.
            if (!string.IsNullOrWhiteSpace(report.NRFI5) && !IsMatch(report.NRFI5,"^[a-z,A-Z,0-9,\"!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ \"]*$",RegexOptions.IgnoreCase))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100013",Severity = ProcessMessageSeverity.Error,Description = "Foreign tax return Tax File Number equivalent contains invalid text",LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",Location = "/xbrli:xbrl/tns:Identifiers.TaxIdentificationNumber.Identifier",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100013"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI5",Value = report.NRFI5});
            }
            // A nullable date comparison is false when either side is null, so a missing date
            // skips its half of the test. The periods fail to overlap when the foreign start comes
            // after the reporting end or the foreign end comes before the reporting start. A
            // foreign calendar year that straddles the reporting period's start passes.
            if (report.NRFI8 > report.RPEndDate || report.NRFI9 < report.RPStartDate)
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100017",Severity = ProcessMessageSeverity.Error,Description = "The Foreign tax return period must overlap with the tax return year",Location = "/xbrli:xbrl/tns:Period.Start.Date",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100017"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI8",Value = GetValueOrEmpty(report.NRFI8)});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI9",Value = GetValueOrEmpty(report.NRFI9)});
            }
            // Delegates to VRATONRFI100018, which reports a failure only when both NRFI8 and NRFI9
            // are present.
            if (this.VRATONRFI100018(report))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100018",Severity = ProcessMessageSeverity.Error,Description = "Foreign tax return period must be exactly one year when the Foreign income assessment method is \"Overseas\"",Location = "/xbrli:xbrl/tns:Period.End.Date",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100018"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI8",Value = GetValueOrEmpty(report.NRFI8)});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI9",Value = GetValueOrEmpty(report.NRFI9)});
            }
            // Signed: "S" allows one leading minus, so a foreign taxable loss such as -2500
            // passes. Twelve digits, or any fractional part, fails.
            if (NotMonetary(report.NRFI10,"S",11,0))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100019",Severity = ProcessMessageSeverity.Error,Description = "Foreign tax return taxable income amount is not in a valid monetary format",LongDescription = "Foreign tax return taxable income may be signed but must not exceed 11 digits; no other characters are allowed except for the preceding sign",Location = "/xbrli:xbrl/tns:InternationalDealings.ForeignEmploymentIncomePaymentSummary.Amount",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100019"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI10",Value = report.NRFI10.GetValueOrDefault().ToString()});
            }
            // The amount checks from here on all allow 11 whole digits and no fraction. Fields
            // coded "U" must be non-negative, fields coded "S" may be negative, and each check is
            // skipped when its field is absent.
            if (NotMonetary(report.NRFI11,"U",11,0))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100020",Severity = ProcessMessageSeverity.Error,Description = "Total salary or wages amount is not in a valid monetary format",LongDescription = "Total salary or wages amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",Location = "/xbrli:xbrl/tns:Income.SalaryOrWages.Amount",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100020"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI11",Value = report.NRFI11.GetValueOrDefault().ToString()});
            }
            if (NotMonetary(report.NRFI12,"U",11,0))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100021",Severity = ProcessMessageSeverity.Error,Description = "Total allowance amount is not in a valid monetary format",LongDescription = "Total allowance amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",Location = "/xbrli:xbrl/tns:Remuneration.EmploymentAllowances.Amount",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100021"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI12",Value = report.NRFI12.GetValueOrDefault().ToString()});
            }
            if (NotMonetary(report.NRFI13,"U",11,0))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100022",Severity = ProcessMessageSeverity.Error,Description = "Total government allowances amount is not in a valid monetary format",LongDescription = "Total government allowances amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",Location = "/xbrli:xbrl/tns:Payment.Government.Amount",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100022"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI13",Value = report.NRFI13.GetValueOrDefault().ToString()});
            }
            if (NotMonetary(report.NRFI14,"U",11,0))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100023",Severity = ProcessMessageSeverity.Error,Description = "Total pension amount is not in a valid monetary format",LongDescription = "Total pension amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",Location = "/xbrli:xbrl/tns:Payment.Taxable.Amount",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100023"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI14",Value = report.NRFI14.GetValueOrDefault().ToString()});
            }
            // NRFI15, NRFI16, NRFI19 and NRFI21 are passed "S"; together with NRFI10 they are the
            // only signed amounts in this method.
            if (NotMonetary(report.NRFI15,"S",11,0))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100024",Severity = ProcessMessageSeverity.Error,Description = "Net business income amount is not in a valid monetary format",LongDescription = "Net business income may be signed but must not exceed 11 digits; no other characters are allowed except for the preceding sign",Location = "/xbrli:xbrl/tns:Income.Net.Amount",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100024"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI15",Value = report.NRFI15.GetValueOrDefault().ToString()});
            }
            if (NotMonetary(report.NRFI16,"S",11,0))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100025",Severity = ProcessMessageSeverity.Error,Description = "Total personal services income amount is not in a valid monetary format",LongDescription = "Total personal services income may be signed but must not exceed 11 digits; no other characters are allowed except for the preceding sign",Location = "/xbrli:xbrl/tns:Income.PersonalServicesIncome.Total.Amount",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100025"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI16",Value = report.NRFI16.GetValueOrDefault().ToString()});
            }
            if (NotMonetary(report.NRFI17,"U",11,0))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100026",Severity = ProcessMessageSeverity.Error,Description = "Total interest amount is not in a valid monetary format",LongDescription = "Total interest amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",Location = "/xbrli:xbrl/tns:Income.Interest.Gross.Amount",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100026"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI17",Value = report.NRFI17.GetValueOrDefault().ToString()});
            }
            if (NotMonetary(report.NRFI18,"U",11,0))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100027",Severity = ProcessMessageSeverity.Error,Description = "Total dividend amount is not in a valid monetary format",LongDescription = "Total dividend amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",Location = "/xbrli:xbrl/tns:Income.DividendsTotal.Amount",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100027"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI18",Value = report.NRFI18.GetValueOrDefault().ToString()});
            }
            if (NotMonetary(report.NRFI19,"S",11,0))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100028",Severity = ProcessMessageSeverity.Error,Description = "Net partnership and trust income amount is not in a valid monetary format",LongDescription = "Net partnership and trust income amount may be signed but must not exceed 11 digits; no other characters are allowed except for the preceding sign",Location = "/xbrli:xbrl/tns:InternationalDealings.ForeignSourceCompanyIncomeOther.Amount",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100028"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI19",Value = report.NRFI19.GetValueOrDefault().ToString()});
            }
            if (NotMonetary(report.NRFI20,"U",11,0))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100029",Severity = ProcessMessageSeverity.Error,Description = "Net capital gains amount is not in a valid monetary format",LongDescription = "Net capital gains amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",Location = "/xbrli:xbrl/tns:Capital.Gains.Total.Amount",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100029"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI20",Value = report.NRFI20.GetValueOrDefault().ToString()});
            }
            if (NotMonetary(report.NRFI21,"S",11,0))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100030",Severity = ProcessMessageSeverity.Error,Description = "Net rent amount is not in a valid monetary format",LongDescription = "Net rent amount may be signed but must not exceed 11 digits; no other characters are allowed except for the preceding sign",Location = "/xbrli:xbrl/tns:InternationalDealings.ForeignRent.Amount",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100030"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI21",Value = report.NRFI21.GetValueOrDefault().ToString()});
            }
            if (NotMonetary(report.NRFI22,"U",11,0))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100031",Severity = ProcessMessageSeverity.Error,Description = "Total other income amount is not in a valid monetary format",LongDescription = "Total other income amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",Location = "/xbrli:xbrl/tns:InternationalDealings.ForeignEmploymentIncomeOther.Amount",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100031"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI22",Value = report.NRFI22.GetValueOrDefault().ToString()});
            }
            // From here to NRFI28, and again for NRFI32, the amounts are deductions checked with
            // the unsigned format. The same fields are covered by the assessment-method
            // cross-checks further down.
            if (NotMonetary(report.NRFI23,"U",11,0))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100032",Severity = ProcessMessageSeverity.Error,Description = "Total employee work related deduction amount is not in a valid monetary format",LongDescription = "Total employee work related deduction amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",Location = "/xbrli:xbrl/tns:Expense.DeductionsTotal.Amount",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100032"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI23",Value = report.NRFI23.GetValueOrDefault().ToString()});
            }
            if (NotMonetary(report.NRFI24,"U",11,0))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100033",Severity = ProcessMessageSeverity.Error,Description = "Total depreciation amount is not in a valid monetary format",LongDescription = "Total depreciation amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",Location = "/xbrli:xbrl/tns:Expense.DepreciationAllowableDeduction.Amount",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100033"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI24",Value = report.NRFI24.GetValueOrDefault().ToString()});
            }
            if (NotMonetary(report.NRFI25,"U",11,0))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100034",Severity = ProcessMessageSeverity.Error,Description = "Total interest and dividend amount is not in a valid monetary format",LongDescription = "Total interest and dividend amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.InterestDividendClaimed.Amount",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100034"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI25",Value = report.NRFI25.GetValueOrDefault().ToString()});
            }
            if (NotMonetary(report.NRFI26,"U",11,0))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100035",Severity = ProcessMessageSeverity.Error,Description = "Total undeducted purchase price of a foreign pension amount is not in a valid monetary format",LongDescription = "Total undeducted purchase price of a foreign pension amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.ForeignPensionAnnuityIncomeUndeductedPurchasePrice.Amount",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100035"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI26",Value = report.NRFI26.GetValueOrDefault().ToString()});
            }
            if (NotMonetary(report.NRFI27,"U",11,0))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100036",Severity = ProcessMessageSeverity.Error,Description = "Total personal super contributions for business amount is not in a valid monetary format",LongDescription = "Total personal super contributions for business must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.SuperannuationContribution.Amount",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100036"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI27",Value = report.NRFI27.GetValueOrDefault().ToString()});
            }
            if (NotMonetary(report.NRFI28,"U",11,0))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100037",Severity = ProcessMessageSeverity.Error,Description = "Total other deduction amount is not in a valid monetary format",LongDescription = "Total other deduction amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",Location = "/xbrli:xbrl/tns:Expense.DeductibleOtherTotal.Amount",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100037"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI28",Value = report.NRFI28.GetValueOrDefault().ToString()});
            }
            // NRFI32 is checked with the unsigned 11-digit format like the deductions above it.
            if (NotMonetary(report.NRFI32,"U",11,0))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100038",Severity = ProcessMessageSeverity.Error,Description = "Prior year tax losses amount is not in a valid monetary format",LongDescription = "Prior year tax losses amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",Location = "/xbrli:xbrl/tns:Tax.Losses.Deducted.Amount",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100038"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI32",Value = report.NRFI32.GetValueOrDefault().ToString()});
            }
            // Applies the same lower-case code list as the income-source rule to the single
            // foreign return country NRFI6. A null NRFI6 never matches.
            if (IsMatch(report.NRFI6,"^(au|cc|cx|nf)$"))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100039",Severity = ProcessMessageSeverity.Error,Description = "Foreign taxation return country code must not be \"Australia\", \"Christmas Island\", \"Norfolk Island\" or \"Cocos (Keeling) Islands\"",Location = "/xbrli:xbrl/tns:Residency.TaxPurposesCountry.Code",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100039"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI6",Value = report.NRFI6});
            }
            // Length trims first, so a 22-character value ending in two spaces counts as 20 and
            // passes, while 21 significant characters fail.
            if (Length(report.NRFI5) > 20)
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100040",Severity = ProcessMessageSeverity.Error,Description = "Foreign tax return Tax File Number equivalent must not exceed 20 characters",LongDescription = "For Foreign tax return Tax File Number equivalent, the maximum allowable characters for this form is 20",Location = "/xbrli:xbrl/tns:Identifiers.TaxIdentificationNumber.Identifier",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100040"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI5",Value = report.NRFI5});
            }
            // For the exact method "Simple", any overseas detail (NRFI5 to NRFI10) or any
            // comprehensive amount (NRFI11 to NRFI28, or NRFI32) fails. A whitespace-only NRFI5
            // counts as absent, while a present zero amount counts as provided.
            if (report.NRFI3 == "Simple" && ((!string.IsNullOrWhiteSpace(report.NRFI5) || report.NRFI6 != null || report.NRFI7.HasValue || report.NRFI8.HasValue || report.NRFI9.HasValue || report.NRFI10.HasValue || report.NRFI11.HasValue || report.NRFI12.HasValue || report.NRFI13.HasValue || report.NRFI14.HasValue || report.NRFI15.HasValue || report.NRFI16.HasValue || report.NRFI17.HasValue || report.NRFI18.HasValue || report.NRFI19.HasValue || report.NRFI20.HasValue || report.NRFI21.HasValue || report.NRFI22.HasValue || report.NRFI23.HasValue || report.NRFI24.HasValue || report.NRFI25.HasValue || report.NRFI26.HasValue || report.NRFI27.HasValue || report.NRFI28.HasValue) || report.NRFI32.HasValue))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100041",Severity = ProcessMessageSeverity.Error,Description = "Incorrect Foreign income assessment method details provided",LongDescription = "When the Foreign income assessment method is \"Simple\", overseas assessed and comprehensive assessment details must not be provided",Location = "/xbrli:xbrl/tns:IncomeTax.NonResidentAssessment.Code",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100041"},}});
                // Every field involved is listed so the message shows what was supplied. Absent
                // amounts appear as 0 and absent dates as empty text, which the final pass
                // replaces.
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI3",Value = report.NRFI3});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI5",Value = report.NRFI5});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI6",Value = report.NRFI6});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI7",Value = report.NRFI7.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI8",Value = GetValueOrEmpty(report.NRFI8)});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI9",Value = GetValueOrEmpty(report.NRFI9)});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI10",Value = report.NRFI10.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI11",Value = report.NRFI11.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI12",Value = report.NRFI12.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI13",Value = report.NRFI13.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI14",Value = report.NRFI14.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI15",Value = report.NRFI15.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI16",Value = report.NRFI16.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI17",Value = report.NRFI17.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI18",Value = report.NRFI18.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI19",Value = report.NRFI19.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI20",Value = report.NRFI20.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI21",Value = report.NRFI21.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI22",Value = report.NRFI22.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI23",Value = report.NRFI23.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI24",Value = report.NRFI24.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI25",Value = report.NRFI25.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI26",Value = report.NRFI26.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI27",Value = report.NRFI27.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI28",Value = report.NRFI28.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI32",Value = report.NRFI32.GetValueOrDefault().ToString()});
            }
            // For "Overseas", a value in NRFI4, in any of NRFI11 to NRFI28, or in NRFI32 fails;
            // the negated conjunction becomes true as soon as one of them has a value. The
            // overseas details themselves are checked by rule 100008 above.
            if (report.NRFI3 == "Overseas" && (!(!report.NRFI4.HasValue && !report.NRFI11.HasValue && !report.NRFI12.HasValue && !report.NRFI13.HasValue && !report.NRFI14.HasValue && !report.NRFI15.HasValue && !report.NRFI16.HasValue && !report.NRFI17.HasValue && !report.NRFI18.HasValue && !report.NRFI19.HasValue && !report.NRFI20.HasValue && !report.NRFI21.HasValue && !report.NRFI22.HasValue && !report.NRFI23.HasValue && !report.NRFI24.HasValue && !report.NRFI25.HasValue && !report.NRFI26.HasValue && !report.NRFI27.HasValue && !report.NRFI28.HasValue) || report.NRFI32.HasValue))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100042",Severity = ProcessMessageSeverity.Error,Description = "Incorrect Foreign income assessment method details provided",LongDescription = "When the Foreign income assessment method is \"Overseas\", simple self assessment and comprehensive assessment details must not be provided",Location = "/xbrli:xbrl/tns:IncomeTax.NonResidentAssessment.Code",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100042"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI3",Value = report.NRFI3});
                // NRFI4 and each amount are listed, with absent amounts shown as 0.
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI4",Value = report.NRFI4.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI11",Value = report.NRFI11.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI12",Value = report.NRFI12.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI13",Value = report.NRFI13.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI14",Value = report.NRFI14.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI15",Value = report.NRFI15.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI16",Value = report.NRFI16.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI17",Value = report.NRFI17.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI18",Value = report.NRFI18.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI19",Value = report.NRFI19.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI20",Value = report.NRFI20.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI21",Value = report.NRFI21.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI22",Value = report.NRFI22.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI23",Value = report.NRFI23.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI24",Value = report.NRFI24.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI25",Value = report.NRFI25.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI26",Value = report.NRFI26.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI27",Value = report.NRFI27.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI28",Value = report.NRFI28.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI32",Value = report.NRFI32.GetValueOrDefault().ToString()});
            }
            // For "Comprehensive", any value in NRFI4 to NRFI10 fails, with a blank NRFI5 treated
            // as absent. The required income amounts are checked by rule 100006 above, so a single
            // report can fail both 100006 and 100043.
            if (report.NRFI3 == "Comprehensive" && (!(!report.NRFI4.HasValue && string.IsNullOrWhiteSpace(report.NRFI5) && report.NRFI6 == null && !report.NRFI7.HasValue && !report.NRFI8.HasValue && !report.NRFI9.HasValue) || report.NRFI10.HasValue))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100043",Severity = ProcessMessageSeverity.Error,Description = "Incorrect Foreign income assessment method details provided",LongDescription = "When the Foreign income assessment method is \"Comprehensive\", simple self assessment and overseas assessed details must not be provided",Location = "/xbrli:xbrl/tns:IncomeTax.NonResidentAssessment.Code",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100043"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI3",Value = report.NRFI3});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI4",Value = report.NRFI4.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI5",Value = report.NRFI5});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI6",Value = report.NRFI6});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI7",Value = report.NRFI7.GetValueOrDefault().ToString()});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI8",Value = GetValueOrEmpty(report.NRFI8)});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI9",Value = GetValueOrEmpty(report.NRFI9)});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI10",Value = report.NRFI10.GetValueOrDefault().ToString()});
            }
            // Whitespace-only text counts as missing. The length and character-set rules below
            // then pass such a value, since it trims to length 0 and the character check skips
            // blank text.
            if (string.IsNullOrWhiteSpace(report.NRFI33))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100044",Severity = ProcessMessageSeverity.Error,Description = "Foreign occupation description must be present",LongDescription = "Foreign occupation description must be present. Where the individual does not have an occupation, or a relevant occupation is not available, enter 'Occupation not listed'.",Location = "/xbrli:xbrl/tns:PersonDemographicDetails.Occupation.Description",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100044"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI33",Value = report.NRFI33});
            }
            // The trimmed length must not exceed 100, so trailing spaces beyond the limit are
            // ignored.
            if (Length(report.NRFI33) > 100)
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100045",Severity = ProcessMessageSeverity.Error,Description = "Foreign occupation description must not exceed 100 characters",LongDescription = "For Foreign occupation description, the maximum allowable characters for this form is 100",Location = "/xbrli:xbrl/tns:PersonDemographicDetails.Occupation.Description",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100045"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI33",Value = report.NRFI33});
            }
            // Uses the same allowed character set as NRFI5. "Sales & marketing" passes, while "C++
            // developer" fails on the plus signs.
            if (!string.IsNullOrWhiteSpace(report.NRFI33) && !IsMatch(report.NRFI33,"^[a-z,A-Z,0-9,\"!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ \"]*$",RegexOptions.IgnoreCase))
            {
                processMessageDocuments.Add(processMessageDocument = new ProcessMessageDocument {Code = "CMN.PRIBEZA.NRFI.100046",Severity = ProcessMessageSeverity.Error,Description = "Foreign occupation description contains invalid text",LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",Location = "/xbrli:xbrl/tns:PersonDemographicDetails.Occupation.Description",Parameters = new ProcessMessageParameters {new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100046"},}});
                processMessageDocument.Parameters.Add(new ProcessMessageParameter{Name = "NRFI33",Value = report.NRFI33});
            }
            // Normalisation runs after all rules, so it covers the parameters of every message,
            // including the RuleIdentifier entries. It changes the parameter objects in place.
            foreach (ProcessMessageDocument pmd in processMessageDocuments)
            {
                if (pmd.Parameters != null)
                {
                    foreach (ProcessMessageParameter pmp in pmd.Parameters)
                    {
                        // Null or empty names and values are replaced before their lengths are
                        // read, which keeps the length checks below from seeing null.
                        // Whitespace-only text is kept as it is.
                        if (string.IsNullOrEmpty(pmp.Name))
                        {
                            pmp.Name = _emptyParameterValue;
                        }

                        // Over-long text keeps one character fewer than the limit. With the
                        // default of 20, a 25-character name keeps its first 19 characters, and a
                        // name of exactly 20 is left unchanged.
                        if (pmp.Name.Length > _maxParameterNameLength)
                        {
                            pmp.Name = pmp.Name.Substring(0, _maxParameterNameLength - 1);
                        }

                        // Null parameter values added by rules such as 100004 and 100005 end up
                        // here and become the empty-parameter text.
                        if (string.IsNullOrEmpty(pmp.Value))
                        {
                            pmp.Value = _emptyParameterValue;
                        }

                        // With the default of 4096, a 5000-character value keeps its first 4095
                        // characters. If the empty-parameter text itself exceeds a limit, it is
                        // cut the same way.
                        if (pmp.Value.Length > _maxParameterValueLength)
                        {
                            pmp.Value = pmp.Value.Substring(0, _maxParameterValueLength - 1);
                        }
                    }
                }
            }

            // An empty list means no rule failed. Otherwise the messages appear in the order the
            // rules ran.
            return processMessageDocuments;
        }
    }
}
