/*
 * Checks a PSS2018 report's payer contexts against a fixed set of validation rules and returns one
 * ProcessMessageDocument for each failed rule. ValidateReport visits each RPPayerPSSeqNumContext
 * in collection order and tests name lengths and characters, amount formats, the pairing between
 * gross payments and tax withheld, and identifier check digits. It then applies report-wide rules
 * on repeated sequence numbers and on the number of contexts. The static helpers supply the
 * format, date and check-digit tests these rules rely on. Once every rule has run, each message
 * parameter is filled or shortened using the limits given to the constructor, and the report being
 * checked stays available through ConsumedReport.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationPSS
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Holds the parameter size limits for one validator instance. ValidateReport is the only
    /// member that reads them, and it replaces ConsumedReport each time it is called.
    /// </summary>
    public class PSS2018Validator
    {
        /// <summary>
        /// Longest parameter Name the final pass of ValidateReport keeps. A longer name is cut to
        /// one character less than this value.
        /// </summary>
        private int _maxParameterNameLength;
        /// <summary>
        /// Longest parameter Value the final pass of ValidateReport keeps. A longer value is cut to
        /// one character less than this value, so the default of 4096 leaves 4095 characters.
        /// </summary>
        private int _maxParameterValueLength;
        /// <summary>
        /// Text written in place of a parameter Name or Value that is null or empty when messages
        /// are finished. It is assigned before the length checks run, so a replacement longer than
        /// the limits is cut like any other text.
        /// </summary>
        private string _emptyParameterValue;

        /// <summary>
        /// By default names are limited to 20 characters, values to 4096, and the empty marker is
        /// EMPTY. Nothing here checks the ranges. Each limit must be at least 1, because the
        /// truncation in ValidateReport keeps limit minus one characters and Substring throws on a
        /// negative length once a parameter exceeds a limit of 0.
        /// </summary>
        public PSS2018Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        /// <summary>
        /// Merges two string sequences into one with no repeats, treating null as absent. Both null
        /// gives null, one null gives the other list's distinct items, and two lists go through
        /// Enumerable.Union. Union also drops repeats and keeps first-seen order, so {a, b, a} with
        /// {b, c} yields a, b, c. The result is lazy and is only evaluated when enumerated.
        /// </summary>
        private static IEnumerable<string> Union(IEnumerable<string> list1, IEnumerable<string> list2)
        {
            IEnumerable<string> result;
            if (list1 == null && list2 == null)
            {
                result = null;
            }
            else if (list1 == null)
            {
                result = list2.Distinct();
            }
            else if (list2 == null)
            {
                result = list1.Distinct();
            }
            else
            {
                result = list1.Union(list2);
            }
            return result;
        }

        /// <summary>
        /// Regex test on an optional integer. A null value never matches; otherwise the number is
        /// turned into decimal text and tested, so 42 against the pattern ^4 matches.
        /// </summary>
        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            bool result;
            if (field == null)
            {
                result = false;
            }
            else
            {
                // Convert.ToString writes negatives with a leading minus sign, so a pattern
                // anchored on digits rejects negative values.
                result = Regex.IsMatch(Convert.ToString(field.Value), expression, options);
            }
            return result;
        }

        /// <summary>
        /// String version of the test. Null never matches, so a rule built on it raises nothing for
        /// an absent field. An empty string is still passed to the regex and can match patterns
        /// that allow zero characters.
        /// </summary>
        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            bool result;
            if (field == null)
            {
                result = false;
            }
            else
            {
                result = Regex.IsMatch(field, expression, options);
            }
            return result;
        }

        /// <summary>
        /// Returns its argument unchanged, so rule code can pass a count it has already computed to
        /// Count as well as a collection.
        /// </summary>
        private static int Count(int count)
        {
            return count;
        }

        /// <summary>
        /// Counts only the non-null elements. A sequence {x, null, y} counts as 2, and a null
        /// sequence counts as 0 instead of throwing.
        /// </summary>
        private static int Count<T>(IEnumerable<T> values)
        {
            int result = 0;
            if (values != null)
            {
                result = values.Where((T f) => f != null).Count<T>();
            }
            return result;
        }

        /// <summary>
        /// Same null-skipping count for collections. C# overload resolution chooses this version
        /// when the argument's static type is an ICollection, and the result equals the enumerable
        /// version.
        /// </summary>
        private static int Count<T>(ICollection<T> values)
        {
            int result = 0;
            if (values != null)
            {
                result = values.Where((T f) => f != null).Count<T>();
            }
            return result;
        }

        /// <summary>
        /// Returns its boolean argument unchanged, so a rule expression can wrap a test in a named
        /// call.
        /// </summary>
        private static bool exists(bool value)
        {
            return value;
        }

        /// <summary>
        /// Turns an optional boolean into text. Null becomes an empty string; otherwise
        /// Boolean.ToString gives "True" or "False".
        /// </summary>
        private static string GetValueOrEmpty(bool? val)
        {
            string result;
            if (val == null)
            {
                result = string.Empty;
            }
            else
            {
                result = val.ToString();
            }
            return result;
        }

        /// <summary>
        /// Null gives an empty string. A present date is formatted with DateTime's default
        /// ToString, whose layout depends on the current culture.
        /// </summary>
        private static string GetValueOrEmpty(DateTime? val)
        {
            string result;
            if (val == null)
            {
                result = string.Empty;
            }
            else
            {
                result = val.ToString();
            }
            return result;
        }

        /// <summary>
        /// Returns the text strictly between the first occurrence of a and the last occurrence of
        /// b. It returns an empty string when either marker is missing or the markers meet. For
        /// example, Between("x[ab]y", "[", "]") finds [ at 1 and ] at 4, starts at 2 and returns
        /// "ab". A null value throws on the IndexOf call.
        /// </summary>
        public static string Between(string value, string a, string b)
        {
            int posA = value.IndexOf(a);
            int posB = value.LastIndexOf(b);
            string result;
            if (posA == -1)
            {
                result = "";
            }
            else if (posB == -1)
            {
                result = "";
            }
            else
            {
                // When the end of a reaches b, nothing lies between them, so an empty string is
                // returned instead of calling Substring with a negative length. In Between("[]",
                // "[", "]") the adjusted start and the end are both 1.
                int adjustedPosA = posA + a.Length;
                if (adjustedPosA >= posB)
                {
                    result = "";
                }
                else
                {
                    result = value.Substring(adjustedPosA, posB - adjustedPosA);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns everything before the first occurrence of a. A missing marker gives an empty
        /// string, not the whole input. A match at position 0 also gives an empty string.
        /// </summary>
        public static string Before(string value, string a)
        {
            int posA = value.IndexOf(a);
            string result;
            if (posA == -1)
            {
                result = "";
            }
            else
            {
                result = value.Substring(0, posA);
            }
            return result;
        }

        /// <summary>
        /// Returns everything after the last occurrence of a, or an empty string when a is missing
        /// or ends the text. ConvertToDate uses this to strip prefixes: After("---15", "---") gives
        /// "15" and After("--7", "--") gives "7".
        /// </summary>
        public static string After(string value, string a)
        {
            int posA = value.LastIndexOf(a);
            string result;
            if (posA == -1)
            {
                result = "";
            }
            else
            {
                int adjustedPosA = posA + a.Length;
                // Protects the Substring call when the marker ends the text. In After("abc--",
                // "--") the adjusted position 5 equals the length, so an empty string is returned.
                if (adjustedPosA >= value.Length)
                {
                    result = "";
                }
                else
                {
                    result = value.Substring(adjustedPosA);
                }
            }
            return result;
        }

        /// <summary>
        /// Measures the trimmed text of any value, with null counting as 0. Leading and trailing
        /// spaces are ignored, so "  Smith " has length 5. The name-length rules in ValidateReport
        /// compare this result with 38.
        /// </summary>
        private static int Length(object field)
        {
            int result;
            if (field == null)
            {
                result = 0;
            }
            else
            {
                result = field.ToString().Trim().Length;
            }
            return result;
        }

        /// <summary>
        /// Sequence form of the all-different test. A null sequence gives false; anything else is
        /// copied into an array and passed to the params overload.
        /// </summary>
        private static bool NotSameValues(IEnumerable<object> nodes)
        {
            bool result;
            if (nodes == null)
            {
                result = false;
            }
            else
            {
                result = NotSameValues(nodes.Cast<object>().ToArray<object>());
            }
            return result;
        }

        /// <summary>
        /// A null array gives false, the same as the sequence overload.
        /// </summary>
        private static bool NotSameValues(params object[] nodes)
        {
            bool result;
            if (nodes == null)
            {
                result = false;
            }
            else
            {
                // True when no two elements are equal under default equality, with null counted as
                // a value. {1, 2, 3} gives true and {1, 2, 1} gives false. An empty array gives
                // true, because 0 distinct items equals 0 items.
                result = (nodes.Select((object x) => x).Distinct().Count<object>() == nodes.Count<object>());
            }
            return result;
        }

        /// <summary>
        /// Sequence form of the repeat test. A null sequence gives false; otherwise the items go to
        /// the params overload as an array. ValidateReport uses this on the PSS50 values of all
        /// contexts.
        /// </summary>
        private static bool HasDuplicateValues(IEnumerable<object> nodes)
        {
            bool result;
            if (nodes == null)
            {
                result = false;
            }
            else
            {
                result = HasDuplicateValues(nodes.Cast<object>().ToArray<object>());
            }
            return result;
        }

        private static bool HasDuplicateValues(params object[] nodes)
        {
            bool result;
            if (nodes == null)
            {
                result = false;
            }
            else
            {
                // Nulls are removed before counting, so absent values never count as repeats. {5,
                // null, null} gives false. {5, 7, 5} gives true because its 2 distinct values
                // differ from its 3 items.
                nodes = nodes.Where((object x) => x != null).ToArray<object>();
                result = (nodes.Select((object x) => x).Distinct().Count<object>() != nodes.Count<object>());
            }
            return result;
        }

        /// <summary>
        /// Finds the position of the first item equal to an earlier one by adding items to a
        /// HashSet until Add reports the item was already there. For {a, b, a, c} the loop stops at
        /// index 2. With no repeat the loop runs out and returns the item count, one past the last
        /// index, so callers test for a repeat first. A HashSet holds one null, so a second null
        /// also stops the loop.
        /// </summary>
        private int DuplicateValueIndex(IEnumerable<object> values)
        {
            int index = 0;
            HashSet<object> hashSet = new HashSet<object>();
            foreach (object item in values)
            {
                if (!hashSet.Add(item))
                {
                    break;
                }
                index++;
            }
            return index;
        }

        /// <summary>
        /// Same search for sequences of nullable value types such as int?. Nulls compare equal to
        /// each other, so {null, 4, null} stops at 2.
        /// </summary>
        private int DuplicateValueIndex<T>(IEnumerable<T?> values) where T : struct
        {
            int index = 0;
            HashSet<T?> hashSet = new HashSet<T?>();
            foreach (T? t in values)
            {
                if (!hashSet.Add(t))
                {
                    break;
                }
                index++;
            }
            return index;
        }

        /// <summary>
        /// True when the value's text parses as a date and time under the current culture. Null
        /// gives false without any parse.
        /// </summary>
        private static bool IsDate(object value)
        {
            bool result=false;
            if (value != null)
            {
                DateTime dateTime;
                result = DateTime.TryParse(value.ToString(), out dateTime);
            }
            return result;
        }

        /// <summary>
        /// Parses a date string and falls back to DateTime.MinValue when parsing fails or the input
        /// is null. Callers always get a value and must compare it with MinValue to detect a
        /// failure.
        /// </summary>
        public DateTime AsDate(string dateAsString)
        {
            DateTime result = DateTime.MinValue;
            DateTime value;
            if (DateTime.TryParse(dateAsString, out value))
            {
                result = value;
            }
            return result;
        }

        /// <summary>
        /// Writes the day, month and year as text and passes them to the string overload. A zero
        /// part becomes null, which makes that overload return null. Day 15, month 7 and year 2018
        /// become "---15", "--7" and "2018", which the string overload strips back to 15 and 7.
        /// </summary>
        public DateTime? ConvertToDate(int day, int month, int year)
        {
            return ConvertToDate((day == 0) ? null : ("---" + day), (month == 0) ? null : ("--" + month), (year == 0) ? null : year.ToString());
        }

        /// <summary>
        /// Returns null when any part is null. Otherwise it strips the "--" and "---" prefixes with
        /// After, joins year, month and day with hyphens and parses the result. It gives null when
        /// DateTime.TryParse rejects the text.
        /// </summary>
        public DateTime? ConvertToDate(string day, string month, string year)
        {
            DateTime? result;
            if (year == null || month == null || day == null)
            {
                result = null;
            }
            else
            {
                DateTime value;
                // For "---15", "--7" and "2018" the parsed text is "2018-7-15". A month or day
                // without its prefix makes After return an empty string, which leaves text such as
                // "2018--15" for TryParse to judge.
                if (DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out value))
                {
                    result = value;
                }
                else
                {
                    result = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Version that takes the year as a number. A year of 0 is treated as a missing part and
        /// returns null. Any other year is written in decimal, then the same prefix stripping and
        /// parse follow.
        /// </summary>
        public DateTime? ConvertToDate(string day, string month, int year)
        {
            DateTime? result;
            if (year == 0 || month == null || day == null)
            {
                result = null;
            }
            else
            {
                DateTime value;
                if (DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out value))
                {
                    result = value;
                }
                else
                {
                    result = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Day of the month from a date string, or 0 when parsing fails. No real date has day 0, so
        /// 0 works as a failure marker.
        /// </summary>
        private static int Day(string dateAsString)
        {
            int result = 0;
            DateTime dateTime;
            if (DateTime.TryParse(dateAsString, out dateTime))
            {
                result = dateTime.Day;
            }
            return result;
        }

        /// <summary>
        /// Day of the month of an optional date, or 0 when the date is null.
        /// </summary>
        private static int Day(DateTime? date)
        {
            int result;
            if (date == null)
            {
                result = 0;
            }
            else
            {
                result = date.Value.Day;
            }
            return result;
        }

        /// <summary>
        /// Full month name of a parsed date, from the "MMMM" format in the current culture;
        /// "2018-07-15" gives July under an English culture. Returns the literal NotAMonth when
        /// parsing fails.
        /// </summary>
        private static string Month(string dateAsString)
        {
            string result = null;
            DateTime dateTime;
            if (DateTime.TryParse(dateAsString, out dateTime))
            {
                result = dateTime.ToString("MMMM");
            }
            else
            {
                result = "NotAMonth";
            }
            return result;
        }

        /// <summary>
        /// Same month name for an optional date. NotAMonth is returned for null.
        /// </summary>
        private static string Month(DateTime? date)
        {
            string result;
            if (date == null)
            {
                result = "NotAMonth";
            }
            else
            {
                result = date.Value.ToString("MMMM");
            }
            return result;
        }

        /// <summary>
        /// Month number from 1 to 12 taken from a date string, or 0 when parsing fails.
        /// </summary>
        private static int MonthAsInt(string dateAsString)
        {
            int result = 0;
            DateTime dateTime;
            if (DateTime.TryParse(dateAsString, out dateTime))
            {
                result = dateTime.Month;
            }
            return result;
        }

        /// <summary>
        /// Month number of an optional date, or 0 for null.
        /// </summary>
        private static int MonthAsInt(DateTime? date)
        {
            int result;
            if (date == null)
            {
                result = 0;
            }
            else
            {
                result = date.Value.Month;
            }
            return result;
        }

        /// <summary>
        /// Calendar year of a parsed date string, or 0 when parsing fails.
        /// </summary>
        private static int Year(string dateAsString)
        {
            int result = 0;
            DateTime dateTime;
            if (DateTime.TryParse(dateAsString, out dateTime))
            {
                result = dateTime.Year;
            }
            return result;
        }

        /// <summary>
        /// Calendar year of an optional date, or 0 for null.
        /// </summary>
        private static int Year(DateTime? date)
        {
            int result;
            if (date == null)
            {
                result = 0;
            }
            else
            {
                result = date.Value.Year;
            }
            return result;
        }

        /// <summary>
        /// Financial year of the current local date, with the year starting in month 7. The value
        /// moves up by one when the local date reaches July.
        /// </summary>
        private static int CurrentFinancialYear()
        {
            return DateToFinancialYear(new DateTime?(DateTime.Now), 7);
        }

        /// <summary>
        /// Financial year of a date string with the same July start. Unparsable or null text gives
        /// 0.
        /// </summary>
        private static int FinancialYear(string dateAsString)
        {
            return DateToFinancialYear(dateAsString, 7);
        }

        private static int FinancialYear(DateTime? date)
        {
            return DateToFinancialYear(date, 7);
        }

        /// <summary>
        /// Parses first and returns 0 on failure, so a bad string and a null date give the same
        /// result.
        /// </summary>
        private static int DateToFinancialYear(string dateAsString, int startingMonth)
        {
            int result = 0;
            DateTime dateTime;
            if (DateTime.TryParse(dateAsString, out dateTime))
            {
                result = DateToFinancialYear(new DateTime?(dateTime), startingMonth);
            }
            return result;
        }

        /// <summary>
        /// Labels a financial year by the calendar year that contains its final month. A month
        /// earlier than startingMonth keeps its own calendar year; startingMonth or later moves to
        /// the next year. With startingMonth 7, 15 March 2018 gives 2018 and 1 July 2018 gives
        /// 2019, so July 2018 through June 2019 all map to 2019. Null gives 0.
        /// </summary>
        private static int DateToFinancialYear(DateTime? date, int startingMonth)
        {
            int result;
            if (date == null)
            {
                result = 0;
            }
            else
            {
                int year = date.Value.Year;
                int month = date.Value.Month;
                if (startingMonth > month)
                {
                    result = year;
                }
                else
                {
                    result = year + 1;
                }
            }
            return result;
        }

        /// <summary>
        /// Unparsable or null text gives 0. Otherwise the parsed date goes through the nullable
        /// overload.
        /// </summary>
        private static int FBTYear(string dateAsString)
        {
            int result = 0;
            DateTime dateTime;
            if (DateTime.TryParse(dateAsString, out dateTime))
            {
                result = PSS2018Validator.FBTYear(new DateTime?(dateTime));
            }
            return result;
        }

        /// <summary>
        /// Year label in which April onward moves to the next year. 10 April 2018 gives 2019, 31
        /// March 2018 gives 2018, and null gives 0.
        /// </summary>
        private static int FBTYear(DateTime? date)
        {
            int result;
            if (date == null)
            {
                result = 0;
            }
            else if (date.Value.Month > 3)
            {
                result = date.Value.Year + 1;
            }
            else
            {
                result = date.Value.Year;
            }
            return result;
        }

        /// <summary>
        /// Adds months to an optional date and keeps null as null. DateTime.AddMonths clamps to the
        /// last valid day, so 31 January plus one month lands on 28 or 29 February. A negative
        /// count moves backwards.
        /// </summary>
        private static DateTime? AddMonthsToDate(DateTime? dateTime, int months)
        {
            DateTime? result;
            if (dateTime == null)
            {
                result = null;
            }
            else
            {
                result = new DateTime?(dateTime.Value.AddMonths(months));
            }
            return result;
        }

        /// <summary>
        /// True when the value's text parses as a decimal under the current culture; null is false.
        /// Default decimal parsing accepts a sign, a point, group separators and surrounding
        /// spaces, so this test is looser than the regex-based format checks.
        /// </summary>
        private static bool IsNumeric(object value)
        {
            bool result=false;
            if (value != null)
            {
                decimal parsedNumber;
                result = decimal.TryParse(value.ToString(), out parsedNumber);
            }
            return result;
        }

        /// <summary>
        /// Returns true when a present amount breaks the format set by sign, digits and decimals.
        /// It returns false for null, so an absent field raises nothing. A sign of "U" allows no
        /// minus sign, and any other sign value allows an optional leading minus. digits is the
        /// total digit count, and up to decimals of those may follow the point.
        /// </summary>
        private static bool NotMonetary(decimal? field, string sign, int digits, int decimals)
        {
            bool result;
            if (field == null)
            {
                result = false;
            }
            else
            {
                // Digit limit for the whole-number part. With digits 11 and decimals 0 under "U"
                // the pattern is ^\d{1,11}$. With digits 13, decimals 2 and a signed setting it is
                // ^-?\d{1,11}(\.\d{1,2})?$.
                int integerDigits = digits - decimals;
                string signPattern;
                if (sign == "U")
                {
                    signPattern = "^";
                }
                else
                {
                    signPattern = "^-?";
                }
                string fractionPattern;
                if (decimals > 0)
                {
                    fractionPattern = "(\\.\\d{1," + decimals + "})?$";
                }
                else
                {
                    fractionPattern = "$";
                }
                // The custom format writes the amount without group separators and drops trailing
                // fractional zeros. So 100.00m becomes "100" and passes a zero-decimals check,
                // while 1234.5m becomes "1234.5" and fails it. Under "U", -5m fails, and so does
                // any amount with 12 integer digits.
                result = !Regex.IsMatch(field.Value.ToString("0.#########################"), string.Concat(new object[]
                {
                    signPattern,
                    "\\d{1,",
                    integerDigits,
                    "}",
                    fractionPattern
                }));
            }
            return result;
        }

        /// <summary>
        /// Decimal format check built exactly like NotMonetary, with the same sign rule, the same
        /// digit limit and the same result of false for null.
        /// </summary>
        private static bool NotNumeric(decimal? field, string sign, int digits, int decimals)
        {
            bool result;
            if (field == null)
            {
                result = false;
            }
            else
            {
                int integerDigits = digits - decimals;
                string signPattern;
                if (sign == "U")
                {
                    signPattern = "^";
                }
                else
                {
                    signPattern = "^-?";
                }
                string fractionPattern;
                if (decimals > 0)
                {
                    fractionPattern = "(\\.\\d{1," + decimals + "})?$";
                }
                else
                {
                    fractionPattern = "$";
                }
                result = !Regex.IsMatch(field.Value.ToString("0.#########################"), string.Concat(new object[]
                {
                    signPattern,
                    "\\d{1,",
                    integerDigits,
                    "}",
                    fractionPattern
                }));
            }
            return result;
        }

        /// <summary>
        /// Integer form. The pattern uses only sign and digits and limits the value's decimal text
        /// to between 1 and digits digits. With digits 3, 999 passes and 1000 fails, and under "U"
        /// every negative value fails.
        /// </summary>
        private static bool NotNumeric(int? field, string sign, int digits, int decimals = 0)
        {
            bool result;
            if (field == null)
            {
                result = false;
            }
            else
            {
                string signPattern;
                if (sign == "U")
                {
                    signPattern = "^";
                }
                else
                {
                    signPattern = "^-?";
                }
                result = !Regex.IsMatch(field.Value.ToString(), string.Concat(new object[]
                {
                    signPattern,
                    "\\d{1,",
                    digits,
                    "}$"
                }));
            }
            return result;
        }

        /// <summary>
        /// Same check for 64-bit values, where the digit limit can go beyond the 10 digits an int
        /// can hold.
        /// </summary>
        private static bool NotNumeric(long? field, string sign, int digits, int decimals = 0)
        {
            bool result;
            if (field == null)
            {
                result = false;
            }
            else
            {
                string signPattern;
                if (sign == "U")
                {
                    signPattern = "^";
                }
                else
                {
                    signPattern = "^-?";
                }
                result = !Regex.IsMatch(field.Value.ToString(), string.Concat(new object[]
                {
                    signPattern,
                    "\\d{1,",
                    digits,
                    "}$"
                }));
            }
            return result;
        }

        /// <summary>
        /// True when field lies outside the closed range from expression minus range to expression
        /// plus range. With expression 100 and range 3, both 97 and 103 are inside and 104 is
        /// outside.
        /// </summary>
        private static bool OutsideRange(decimal field, decimal expression, int range)
        {
            return field < expression - range || field > expression + range;
        }

        /// <summary>
        /// Returns true only when a present USI matches neither accepted shape. Null inputs return
        /// false. A trimmed USI shorter than 13 characters or ABN shorter than 11 also returns
        /// false, so values that are too short are never reported by this check.
        /// </summary>
        private static bool FailsUSIAlgorithm(string usi, string abn)
        {
            bool result;
            if (usi == null || abn == null)
            {
                result = false;
            }
            else
            {
                usi = usi.Trim();
                abn = abn.Trim();
                if (usi.Length < 13 || abn.Length < 11)
                {
                    result = false;
                }
                else
                {
                    int suffixNumber;
                    // First accepted shape: the first 11 characters equal the trimmed ABN and the
                    // next two parse as an integer. For example, ABN "10000001004" with USI
                    // "1000000100401" passes.
                    if (usi.Substring(0, 11) == abn && int.TryParse(usi.Substring(11, 2), out suffixNumber))
                    {
                        result = false;
                    }
                    else
                    {
                        // Second accepted shape, anchored only at the start: three letters, four
                        // digits and two letters, such as "ABC1234DE" followed by anything. The
                        // length check above still requires at least 13 characters in total.
                        bool matchesLettersDigitsLetters = Regex.IsMatch(usi, "^[a-zA-Z]{3}\\d{4}[a-zA-Z]{2}");
                        if (matchesLettersDigitsLetters)
                        {
                            result = false;
                        }
                        else
                        {
                            result = true;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true when a present TAN fails. After trimming it must be all digits and exactly
        /// 8 long, and its weighted digit sum must be a multiple of 11. Null returns false, so
        /// absence is left to other rules.
        /// </summary>
        private static bool FailsTANAlgorithm(string tan)
        {
            bool result;
            if (tan == null)
            {
                result = false;
            }
            else
            {
                tan = tan.Trim();
                decimal parsedNumber;
                // decimal.TryParse alone would accept signs, points and separators. The digit-only
                // pattern narrows the input so each single-character Substring below holds a digit
                // that int.Parse can read.
                if (!decimal.TryParse(tan, out parsedNumber) || !Regex.IsMatch(tan, "^[0-9]+$"))
                {
                    result = true;
                }
                else if (tan.Length != 8)
                {
                    result = true;
                }
                else
                {
                    // Weights 7, 9, 8, 4, 6, 3, 5 and 1 apply to the eight digits in order. For
                    // "10000004" the sum is 7*1 + 1*4 = 11, which divides by 11, so it passes.
                    // "10000005" sums to 12 and fails.
                    decimal weightedSum = 7 * int.Parse(tan.Substring(0, 1)) + 9 * int.Parse(tan.Substring(1, 1)) + 8 * int.Parse(tan.Substring(2, 1)) + 4 * int.Parse(tan.Substring(3, 1)) + 6 * int.Parse(tan.Substring(4, 1)) + 3 * int.Parse(tan.Substring(5, 1)) + 5 * int.Parse(tan.Substring(6, 1)) + int.Parse(tan.Substring(7, 1));
                    if (weightedSum % 11m==0m)
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true when a present ABN fails. After trimming it must be exactly 11 digits, and
        /// after 1 is taken from the first digit the weighted sum must divide by 89. Null returns
        /// false.
        /// </summary>
        private static bool FailsABNAlgorithm(string abn)
        {
            bool result;
            if (abn == null)
            {
                result = false;
            }
            else
            {
                abn = abn.Trim();
                decimal parsedNumber;
                // decimal.TryParse would accept a sign or a decimal point, so the digit pattern
                // rejects such input before the per-digit int.Parse below.
                if (!decimal.TryParse(abn, out parsedNumber) || !Regex.IsMatch(abn, "^[0-9]+$"))
                {
                    result = true;
                }
                else if (abn.Length != 11)
                {
                    result = true;
                }
                else
                {
                    // Weights 10, 1, 3, 5, 7, 9, 11, 13, 15, 17 and 19 apply in order, the first
                    // one to the leading digit less 1. "10000001004" gives 10*0 + 13*1 + 19*4 = 89
                    // and passes. "10000001005" gives 108, which leaves a remainder of 19, and
                    // fails. A leading 0 adds -10 to the sum.
                    decimal weightedSum = 10 * (int.Parse(abn.Substring(0, 1)) - 1) + int.Parse(abn.Substring(1, 1)) + 3 * int.Parse(abn.Substring(2, 1)) + 5 * int.Parse(abn.Substring(3, 1)) + 7 * int.Parse(abn.Substring(4, 1)) + 9 * int.Parse(abn.Substring(5, 1)) + 11 * int.Parse(abn.Substring(6, 1)) + 13 * int.Parse(abn.Substring(7, 1)) + 15 * int.Parse(abn.Substring(8, 1)) + 17 * int.Parse(abn.Substring(9, 1)) + 19 * int.Parse(abn.Substring(10, 1));
                    if (weightedSum % 89m==0m)
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true when a present ACN fails. After trimming it must be exactly 9 digits, and
        /// its last digit must equal the check digit computed from the first eight. Null returns
        /// false.
        /// </summary>
        private static bool FailsACNAlgorithm(string acn)
        {
            bool result;
            if (acn == null)
            {
                result = false;
            }
            else
            {
                acn = acn.Trim();
                decimal parsedNumber;
                if (!decimal.TryParse(acn, out parsedNumber) || !Regex.IsMatch(acn, "^[0-9]+$"))
                {
                    result = true;
                }
                else if (acn.Length != 9)
                {
                    result = true;
                }
                else
                {
                    // Weights 8 down to 2, then 1, apply to the first eight digits. The expected
                    // last digit is 10 minus the sum's remainder by 10, wrapped back to 0 when
                    // that remainder is 0.
                    decimal weightedSum = 8 * int.Parse(acn.Substring(0, 1)) + 7 * int.Parse(acn.Substring(1, 1)) + 6 * int.Parse(acn.Substring(2, 1)) + 5 * int.Parse(acn.Substring(3, 1)) + 4 * int.Parse(acn.Substring(4, 1)) + 3 * int.Parse(acn.Substring(5, 1)) + 2 * int.Parse(acn.Substring(6, 1)) + int.Parse(acn.Substring(7, 1));
                    decimal ninthDigit = int.Parse(acn.Substring(8, 1));
                    decimal remainder = weightedSum % 10m;
                    // For "000000019" the first eight digits sum to 1*1 = 1. The remainder is 1,
                    // so the expected digit is (10 - 1) % 10 = 9, which matches, and the number
                    // passes. A sum of 20 would expect 0.
                    if ((10m - remainder) % 10m==ninthDigit)
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true when a present TFN fails the check. Leading zeros are removed first; the
        /// remaining text must then be digits only and 8 or 9 long, and its weighted digit sum must
        /// divide by 11. Null returns false. ValidateReport also applies this check to the
        /// withholding payer number.
        /// </summary>
        private static bool FailsTFNAlgorithm(string tfn)
        {
            bool result;
            if (tfn == null)
            {
                result = false;
            }
            else
            {
                tfn = tfn.Trim();
                // Zeros are stripped before the length is measured, so "012345678" is judged as
                // the 8-digit "12345678" using the 8-digit weights.
                tfn = Regex.Replace(tfn, "^0+", "");
                decimal parsedNumber;
                if (!decimal.TryParse(tfn, out parsedNumber) || !Regex.IsMatch(tfn, "^[0-9]+$"))
                {
                    result = true;
                }
                else if (tfn.Length < 8)
                {
                    // Fewer than 8 remaining digits always fails, whatever the digits are.
                    result = true;
                }
                else
                {
                    // Only the first seven digits go into weightedSumFirstSeven. The eighth digit's weight differs
                    // between the two lengths, so it is added below per branch.
                    decimal weightedSumFirstSeven = int.Parse(tfn.Substring(0, 1)) + 4 * int.Parse(tfn.Substring(1, 1)) + 3 * int.Parse(tfn.Substring(2, 1)) + 7 * int.Parse(tfn.Substring(3, 1)) + 5 * int.Parse(tfn.Substring(4, 1)) + 8 * int.Parse(tfn.Substring(5, 1)) + 6 * int.Parse(tfn.Substring(6, 1));
                    decimal eighthTimesNine = 9 * int.Parse(tfn.Substring(7, 1));
                    // 8-digit form: weights 1, 4, 3, 7, 5, 8 and 6, then 10 on the eighth digit.
                    // "10000001" gives 1 + 10*1 = 11 and passes; "10000002" gives 21 and fails.
                    if (tfn.Length == 8)
                    {
                        decimal eighthTimesTen = 10 * int.Parse(tfn.Substring(7, 1));
                        if ((weightedSumFirstSeven + eighthTimesTen) % 11m==0m)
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
                        // 9-digit form: the eighth digit takes weight 9 and the ninth takes weight
                        // 10. "100000001" gives 1 + 9*0 + 10*1 = 11 and passes.
                        decimal ninthTimesTen = 10 * int.Parse(tfn.Substring(8, 1));
                        if ((weightedSumFirstSeven + eighthTimesNine + ninthTimesTen) % 11m==0m)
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
                        // More than 9 digits left after zero stripping always fails.
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Chooses trueVal or falseVal by the flag and turns a null choice into 0.
        /// ConditionalValue(true, null, 5) gives 0, not 5.
        /// </summary>
        private static decimal ConditionalValue(bool expression, decimal? trueVal, decimal? falseVal)
        {
            decimal result;
            if (expression)
            {
                result = trueVal ?? default(decimal);
            }
            else
            {
                result = (falseVal ?? default(decimal));
            }
            return result;
        }

        /// <summary>
        /// Parses decimal text under the current culture. When parsing fails TryParse leaves result
        /// at 0, so "abc" and null both give 0.
        /// </summary>
        private static decimal AsNumeric(string value)
        {
            decimal result;
            decimal.TryParse(value, out result);
            return result;
        }

        /// <summary>
        /// Regex test on an optional integer with options given as letters; GetRegexOption lists
        /// the letters accepted.
        /// </summary>
        private static bool RegexMatch(int? field, string expression, string flags = "")
        {
            return IsMatch(field, expression, GetRegexOption(flags));
        }

        /// <summary>
        /// String version: a null field gives false before the pattern is used, and an empty flags
        /// string means no options.
        /// </summary>
        private static bool RegexMatch(string field, string expression, string flags = "")
        {
            return IsMatch(field, expression, GetRegexOption(flags));
        }

        /// <summary>
        /// Turns a string of option letters into RegexOptions: i for ignore case, m for multiline,
        /// s for single line, n for explicit capture and x for ignoring pattern whitespace. Other
        /// characters are skipped and repeats are harmless, so "imz" gives IgnoreCase and
        /// Multiline. A null string throws on ToCharArray.
        /// </summary>
        private static RegexOptions GetRegexOption(string flags)
        {
            RegexOptions regexOptions = RegexOptions.None;
            foreach (char c in flags.ToCharArray())
            {
                switch (c)
                {
                    case 'i':
                        regexOptions |= RegexOptions.IgnoreCase;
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

        /// <summary>
        /// Builds the XPath position suffix for a context. A value of 0 or less gives an empty
        /// string, so the path names the element without a position; 3 gives "[3]".
        /// </summary>
        public string OccurrenceIndex(int occurrenceIndex)
        {
            string result;
            if (occurrenceIndex <= 0)
            {
                result = "";
            }
            else
            {
                result = "[" + occurrenceIndex + "]";
            }
            return result;
        }

        /// <summary>
        /// Report most recently passed to ValidateReport. Each call replaces it before any rule
        /// runs, so it shows the report under check even if that call later throws.
        /// </summary>
        public PSS2018 ConsumedReport { get; private set; }

        private static Dictionary<string, DataContracts.ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, DataContracts.ProcessMessageDocument>();

        /// <summary>
        /// Runs every rule on the report and returns the failures in the order found: per-context
        /// rules for each context in collection order, then the report-wide repeat and count rules.
        /// A null report throws on the first property read. Every message has Error severity, an
        /// XPath Location, and a Parameters list that starts with RuleIdentifier and then carries
        /// the field values involved.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public List<DataContracts.ProcessMessageDocument> ValidateReport(PSS2018 report)
        {
            // A new list is made on each call, so the results of separate calls do not share
            // messages.
            List<DataContracts.ProcessMessageDocument> processMessageDocuments = new List<DataContracts.ProcessMessageDocument>();
            ConsumedReport = report;
            DataContracts.ProcessMessageDocument processMessageDocument;
            // A null collection skips all per-context rules; the no-payer rule further down still
            // reports that case.
            if (report.RPPayerPSSeqNumContextCollection != null)
            {
                int visitedContextCount = 0;
                foreach (PSS2018.RPPayerPSSeqNumContext rpPayerPSSeqNumContext in report.RPPayerPSSeqNumContextCollection)
                {
                    // visitedContextCount counts contexts visited and is not read anywhere else.
                    visitedContextCount++;
                    // Rule 000002: the trimmed family name must be at most 38 characters. A name
                    // of 39 characters after trimming raises the message, and a null name has
                    // length 0 and passes.
                    if (Length(rpPayerPSSeqNumContext.PSS29) > 38)
                    {
                        // The Location names the family-name element whose contextRef is this
                        // context's Id, which ties the message to a single context.
                        DataContracts.ProcessMessageDocument processMessageDocument2 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000002",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Payer's name - Family name must not exceed 38 characters",
                            LongDescription = "For Payer's name - Family name, the maximum allowable characters for this form is 38",
                            Location = "/xbrli:xbrl/tns:PersonNameDetails.FamilyName.Text[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						// RuleIdentifier is added through the collection initializer, so it is
						// always the first parameter and the field values follow it.
						processMessageDocument2.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000002"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument2;
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS29",
                            Value = rpPayerPSSeqNumContext.PSS29
                        });
                        // Each failed rule adds its own message and never stops later rules, so
                        // one name can fail both the length rule and the character rule.
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000003: the same trimmed 38-character limit, applied to the given name
                    // PSS27.
                    if (Length(rpPayerPSSeqNumContext.PSS27) > 38)
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument3 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000003",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Payer's name - Given name must not exceed 38 characters",
                            LongDescription = "For Payer's name - Given name, the maximum allowable characters for this form is 38",
                            Location = "/xbrli:xbrl/tns:PersonNameDetails.GivenName.Text[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument3.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000003"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument3;
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS27",
                            Value = rpPayerPSSeqNumContext.PSS27
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000004: the same limit for the other given names PSS28.
                    if (Length(rpPayerPSSeqNumContext.PSS28) > 38)
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument4 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000004",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Payer's name - Other given names must not exceed 38 characters",
                            LongDescription = "For Payer's name - Other given names, the maximum allowable characters for this form is 38",
                            Location = "/xbrli:xbrl/tns:PersonNameDetails.OtherGivenName.Text[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument4.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000004"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument4;
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS28",
                            Value = rpPayerPSSeqNumContext.PSS28
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000005: a present foreign-resident gross amount PSS18 must be an
                    // unsigned whole number of up to 11 digits. 12345.67 or -1 raises it; a null
                    // amount does not.
                    if (NotMonetary(rpPayerPSSeqNumContext.PSS18, "U", 11, 0))
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument5 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000005",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Gross payment for foreign resident withholding is not in a valid monetary format",
                            LongDescription = "Gross payment for foreign resident withholding must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                            Location = "/xbrli:xbrl/tns:Remuneration.PaymentToForeignResidentGross.Amount[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument5.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000005"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument5;
                        // The amount is known to be present here because NotMonetary returned
                        // true, so GetValueOrDefault gives the reported amount in decimal's
                        // default text form.
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS18",
                            Value = rpPayerPSSeqNumContext.PSS18.GetValueOrDefault().ToString()
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000006: the same check on PSS19, the gross amount where no ABN was
                    // quoted. Like every format rule here it is skipped when the field is null.
                    if (NotMonetary(rpPayerPSSeqNumContext.PSS19, "U", 11, 0))
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument6 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000006",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Gross payment for withholding where ABN not quoted is not in a valid monetary format",
                            LongDescription = "Gross payment for withholding where ABN not quoted must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                            Location = "/xbrli:xbrl/tns:Remuneration.ABNNotQuotedPaymentGross.Amount[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument6.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000006"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument6;
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS19",
                            Value = rpPayerPSSeqNumContext.PSS19.GetValueOrDefault().ToString()
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000007: the same check on the voluntary agreement gross amount PSS20.
                    if (NotMonetary(rpPayerPSSeqNumContext.PSS20, "U", 11, 0))
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument7 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000007",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Gross payment for Voluntary agreement withholding is not in a valid monetary format",
                            LongDescription = "Gross payment for Voluntary agreement withholding must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                            Location = "/xbrli:xbrl/tns:Remuneration.VoluntaryAgreementGross.Amount[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument7.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000007"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument7;
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS20",
                            Value = rpPayerPSSeqNumContext.PSS20.GetValueOrDefault().ToString()
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000008: the same check on the labour hire gross amount PSS21.
                    if (NotMonetary(rpPayerPSSeqNumContext.PSS21, "U", 11, 0))
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument8 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000008",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Gross payment for Labour hire or other specified payments withholding is not in a valid monetary format",
                            LongDescription = "Gross payment for Labour hire or other specified payments withholding must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                            Location = "/xbrli:xbrl/tns:Remuneration.LabourHireArrangementPaymentGross.Amount[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument8.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000008"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument8;
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS21",
                            Value = rpPayerPSSeqNumContext.PSS21.GetValueOrDefault().ToString()
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rules 000009 to 000012 move on to the withheld amounts PSS22 to PSS25. Each
                    // one is paired by position with the gross amounts PSS18 to PSS21 in the later
                    // pairing rules.
                    if (NotMonetary(rpPayerPSSeqNumContext.PSS22, "U", 11, 0))
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument9 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000009",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Tax withheld for foreign resident withholding is not in a valid monetary format",
                            LongDescription = "Tax withheld for foreign resident withholding must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                            Location = "/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldBusinessForeignResident.Amount[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument9.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000009"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument9;
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS22",
                            Value = rpPayerPSSeqNumContext.PSS22.GetValueOrDefault().ToString()
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000010: withheld amount PSS23, paired with gross PSS19.
                    if (NotMonetary(rpPayerPSSeqNumContext.PSS23, "U", 11, 0))
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument10 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000010",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Tax withheld for withholding where ABN not quoted is not in a valid monetary format",
                            LongDescription = "Tax withheld for withholding where ABN not quoted must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                            Location = "/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldBusinessABNNotQuoted.Amount[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument10.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000010"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument10;
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS23",
                            Value = rpPayerPSSeqNumContext.PSS23.GetValueOrDefault().ToString()
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000011: withheld amount PSS24, paired with gross PSS20.
                    if (NotMonetary(rpPayerPSSeqNumContext.PSS24, "U", 11, 0))
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument11 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000011",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Tax withheld for Voluntary agreement withholding is not in a valid monetary format",
                            LongDescription = "Tax withheld for Voluntary agreement withholding must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                            Location = "/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldBusinessVoluntaryAgreement.Amount[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument11.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000011"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument11;
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS24",
                            Value = rpPayerPSSeqNumContext.PSS24.GetValueOrDefault().ToString()
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000012: withheld amount PSS25, paired with gross PSS21.
                    if (NotMonetary(rpPayerPSSeqNumContext.PSS25, "U", 11, 0))
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument12 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000012",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Tax withheld for labour hire or other specified payments withholding is not in a valid monetary format",
                            LongDescription = "Tax withheld for labour hire or other specified payments withholding must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                            Location = "/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldBusinessLabourHireOrOtherPayments.Amount[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument12.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000012"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument12;
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS25",
                            Value = rpPayerPSSeqNumContext.PSS25.GetValueOrDefault().ToString()
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000013 pairs PSS22 with PSS18, PSS23 with PSS19, PSS24 with PSS20,
                    // PSS25 with PSS21 and PSS32 with PSS31. It fails when any positive withheld
                    // amount exceeds half its gross plus 1. With a gross of 1000 the limit is 501,
                    // so 502 fails and 501 passes. A missing gross counts as 0, so any withheld
                    // amount above 1 fails. One message covers all five pairs.
                    if (rpPayerPSSeqNumContext.PSS22.GetValueOrDefault() > 0m && rpPayerPSSeqNumContext.PSS22.GetValueOrDefault() > rpPayerPSSeqNumContext.PSS18.GetValueOrDefault() * 0.50m + 1m || rpPayerPSSeqNumContext.PSS23.GetValueOrDefault() > 0m && rpPayerPSSeqNumContext.PSS23.GetValueOrDefault() > rpPayerPSSeqNumContext.PSS19.GetValueOrDefault() * 0.50m + 1m || rpPayerPSSeqNumContext.PSS24.GetValueOrDefault() > 0m && rpPayerPSSeqNumContext.PSS24.GetValueOrDefault() > rpPayerPSSeqNumContext.PSS20.GetValueOrDefault() * 0.50m + 1m || rpPayerPSSeqNumContext.PSS25.GetValueOrDefault() > 0m && rpPayerPSSeqNumContext.PSS25.GetValueOrDefault() > rpPayerPSSeqNumContext.PSS21.GetValueOrDefault() * 0.50m + 1m || rpPayerPSSeqNumContext.PSS32.GetValueOrDefault() > 0m && rpPayerPSSeqNumContext.PSS32.GetValueOrDefault() > rpPayerPSSeqNumContext.PSS31.GetValueOrDefault() * 0.50m + 1m)
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument13 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000013",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Tax Amount withheld is incorrect",
                            LongDescription = "There is an occurrence of the Tax Amount withheld on the Payment Summary schedule for either foreign resident withholding, withholding where ABN not quoted, Voluntary agreement withholding, labour hire or other specified payments withholding or Attributed Personal Services Income payment being above 50% of the corresponding Gross Payment",
                            Location = "/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldBusinessForeignResident.Amount[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument13.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000013"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument13;
                        // All ten amounts are attached whichever pair failed, with "0" for absent
                        // ones. The Location always names the foreign-resident withheld element.
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS22",
                            Value = rpPayerPSSeqNumContext.PSS22.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS18",
                            Value = rpPayerPSSeqNumContext.PSS18.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS23",
                            Value = rpPayerPSSeqNumContext.PSS23.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS19",
                            Value = rpPayerPSSeqNumContext.PSS19.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS24",
                            Value = rpPayerPSSeqNumContext.PSS24.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS20",
                            Value = rpPayerPSSeqNumContext.PSS20.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS25",
                            Value = rpPayerPSSeqNumContext.PSS25.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS21",
                            Value = rpPayerPSSeqNumContext.PSS21.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS32",
                            Value = rpPayerPSSeqNumContext.PSS32.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS31",
                            Value = rpPayerPSSeqNumContext.PSS31.GetValueOrDefault().ToString()
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000014: the unsigned 11-digit whole-number check on the attributed
                    // personal services gross amount PSS31.
                    if (NotMonetary(rpPayerPSSeqNumContext.PSS31, "U", 11, 0))
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument14 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000014",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Gross payment for Attributed Personal Services Income is not in a valid monetary format",
                            LongDescription = "Gross payment for Attributed Personal Services Income must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                            Location = "/xbrli:xbrl/tns:Remuneration.PersonalServicesIncome.AttributedGross.Amount[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument14.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000014"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument14;
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS31",
                            Value = rpPayerPSSeqNumContext.PSS31.GetValueOrDefault().ToString()
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000015: the same check on its paired withheld amount PSS32.
                    if (NotMonetary(rpPayerPSSeqNumContext.PSS32, "U", 11, 0))
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument15 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000015",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Tax withheld for Attributed Personal Services Income is not in a valid monetary format",
                            LongDescription = "Tax withheld for Attributed Personal Services Income must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                            Location = "/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldPersonalServicesIncome.Amount[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument15.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000015"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument15;
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS32",
                            Value = rpPayerPSSeqNumContext.PSS32.GetValueOrDefault().ToString()
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000016: the context's identifier scheme must equal the expected scheme
                    // text exactly, with case and every character counted; a null scheme also
                    // fails. The Location uses the context's position in the XML rather than its
                    // Id, and no field parameter is added.
                    if (rpPayerPSSeqNumContext.IdentifierScheme != "http://www.pribeza.gov.au/tfn")
                    {
                        processMessageDocument = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000016",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Entity identifier scheme for Reporting Party Payer must be \"http://www.pribeza.gov.au/tfn\"",
                            Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(rpPayerPSSeqNumContext.OccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme"
                        };
						processMessageDocument.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000016"
                                    }
                                }
                        ;
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000017: the trading name PSS26 must not contain a backslash, a brace,
                    // an underscore or a hash, and one such character anywhere raises the message.
                    // Ignoring case changes nothing for these characters, and a null name is not
                    // checked.
                    if (IsMatch(rpPayerPSSeqNumContext.PSS26, "\\\\|\\{|\\}|_|#", RegexOptions.IgnoreCase))
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument16 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000017",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Payment Summary - Payer trading name contains invalid text",
                            LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                            Location = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument16.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000017"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument16;
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS26",
                            Value = rpPayerPSSeqNumContext.PSS26
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000018: the same forbidden-character test on the family name PSS29.
                    if (IsMatch(rpPayerPSSeqNumContext.PSS29, "\\\\|\\{|\\}|_|#", RegexOptions.IgnoreCase))
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument17 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000018",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Payer's name - Family name contains invalid text",
                            LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                            Location = "/xbrli:xbrl/tns:PersonNameDetails.FamilyName.Text[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument17.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000018"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument17;
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS29",
                            Value = rpPayerPSSeqNumContext.PSS29
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000019: the same test on the given name PSS27.
                    if (IsMatch(rpPayerPSSeqNumContext.PSS27, "\\\\|\\{|\\}|_|#", RegexOptions.IgnoreCase))
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument18 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000019",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Payer's name - Given name contains invalid text",
                            LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                            Location = "/xbrli:xbrl/tns:PersonNameDetails.GivenName.Text[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument18.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000019"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument18;
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS27",
                            Value = rpPayerPSSeqNumContext.PSS27
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000022: the same test on the other given names PSS28.
                    if (IsMatch(rpPayerPSSeqNumContext.PSS28, "\\\\|\\{|\\}|_|#", RegexOptions.IgnoreCase))
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument19 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000022",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Payer's name - Other given names contains invalid text",
                            LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                            Location = "/xbrli:xbrl/tns:PersonNameDetails.OtherGivenName.Text[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument19.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000022"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument19;
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS28",
                            Value = rpPayerPSSeqNumContext.PSS28
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000023 fails when two or more of the five withheld amounts PSS22,
                    // PSS23, PSS24, PSS25 and PSS32 are present together; each clause pairs one
                    // field with the other four. Presence is tested against null, so an explicit 0
                    // still counts: PSS22 = 0 with PSS23 = 10 raises it.
                    if (rpPayerPSSeqNumContext.PSS22 != null && (rpPayerPSSeqNumContext.PSS23 != null || rpPayerPSSeqNumContext.PSS24 != null || rpPayerPSSeqNumContext.PSS25 != null || rpPayerPSSeqNumContext.PSS32 != null) || rpPayerPSSeqNumContext.PSS23 != null && (rpPayerPSSeqNumContext.PSS22 != null || rpPayerPSSeqNumContext.PSS24 != null || rpPayerPSSeqNumContext.PSS25 != null || rpPayerPSSeqNumContext.PSS32 != null) || rpPayerPSSeqNumContext.PSS24 != null && (rpPayerPSSeqNumContext.PSS22 != null || rpPayerPSSeqNumContext.PSS23 != null || rpPayerPSSeqNumContext.PSS25 != null || rpPayerPSSeqNumContext.PSS32 != null) || rpPayerPSSeqNumContext.PSS25 != null && (rpPayerPSSeqNumContext.PSS22 != null || rpPayerPSSeqNumContext.PSS24 != null || rpPayerPSSeqNumContext.PSS23 != null || rpPayerPSSeqNumContext.PSS32 != null) || (rpPayerPSSeqNumContext.PSS32 != null && (rpPayerPSSeqNumContext.PSS22 != null || rpPayerPSSeqNumContext.PSS24 != null || rpPayerPSSeqNumContext.PSS25 != null || rpPayerPSSeqNumContext.PSS23 != null)))
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument20 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000023",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Tax withheld type is incorrect",
                            LongDescription = "Only one type of Tax withheld allowed in a single RP Payer context sequence number",
                            Location = "/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldBusinessForeignResident.Amount[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument20.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000023"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument20;
                        // GetValueOrDefault reports absent amounts as "0", so the final pass never
                        // treats them as empty.
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS22",
                            Value = rpPayerPSSeqNumContext.PSS22.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS23",
                            Value = rpPayerPSSeqNumContext.PSS23.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS24",
                            Value = rpPayerPSSeqNumContext.PSS24.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS25",
                            Value = rpPayerPSSeqNumContext.PSS25.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS32",
                            Value = rpPayerPSSeqNumContext.PSS32.GetValueOrDefault().ToString()
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000024 applies the same at-most-one test to the five gross amounts
                    // PSS18, PSS19, PSS20, PSS21 and PSS31.
                    if (rpPayerPSSeqNumContext.PSS18 != null && (rpPayerPSSeqNumContext.PSS19 != null || rpPayerPSSeqNumContext.PSS20 != null || rpPayerPSSeqNumContext.PSS21 != null || rpPayerPSSeqNumContext.PSS31 != null) || rpPayerPSSeqNumContext.PSS19 != null && (rpPayerPSSeqNumContext.PSS18 != null || rpPayerPSSeqNumContext.PSS20 != null || rpPayerPSSeqNumContext.PSS21 != null || rpPayerPSSeqNumContext.PSS31 != null) || rpPayerPSSeqNumContext.PSS20 != null && (rpPayerPSSeqNumContext.PSS19 != null || rpPayerPSSeqNumContext.PSS18 != null || rpPayerPSSeqNumContext.PSS21 != null || rpPayerPSSeqNumContext.PSS31 != null) || rpPayerPSSeqNumContext.PSS21 != null && (rpPayerPSSeqNumContext.PSS19 != null || rpPayerPSSeqNumContext.PSS20 != null || rpPayerPSSeqNumContext.PSS18 != null || rpPayerPSSeqNumContext.PSS31 != null) || (rpPayerPSSeqNumContext.PSS31 != null && (rpPayerPSSeqNumContext.PSS19 != null || rpPayerPSSeqNumContext.PSS20 != null || rpPayerPSSeqNumContext.PSS21 != null || rpPayerPSSeqNumContext.PSS18 != null)))
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument21 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000024",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Gross payment type is incorrect",
                            LongDescription = "Only one type of gross payment type is allowed in a single RP Payer context sequence number",
                            Location = "/xbrli:xbrl/tns:Remuneration.PaymentToForeignResidentGross.Amount[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument21.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000024"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument21;
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS18",
                            Value = rpPayerPSSeqNumContext.PSS18.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS19",
                            Value = rpPayerPSSeqNumContext.PSS19.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS20",
                            Value = rpPayerPSSeqNumContext.PSS20.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS21",
                            Value = rpPayerPSSeqNumContext.PSS21.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS31",
                            Value = rpPayerPSSeqNumContext.PSS31.GetValueOrDefault().ToString()
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000025 fails when a gross amount is present without its paired withheld
                    // amount, using the same pairs as rule 000013. Only that direction is checked:
                    // a withheld amount with no gross does not raise this message, although rule
                    // 000013 judges it against a gross of 0.
                    if (rpPayerPSSeqNumContext.PSS18 != null && rpPayerPSSeqNumContext.PSS22 == null || rpPayerPSSeqNumContext.PSS19 != null && rpPayerPSSeqNumContext.PSS23 == null || rpPayerPSSeqNumContext.PSS20 != null && rpPayerPSSeqNumContext.PSS24 == null || rpPayerPSSeqNumContext.PSS21 != null && rpPayerPSSeqNumContext.PSS25 == null || rpPayerPSSeqNumContext.PSS31 != null && rpPayerPSSeqNumContext.PSS32 == null)
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument22 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000025",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "The Tax withheld or Gross payment type is invalid",
                            LongDescription = "The Tax withholding and Gross payment must be of the same type",
                            Location = "/xbrli:xbrl/tns:Remuneration.PaymentToForeignResidentGross.Amount[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument22.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000025"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument22;
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS18",
                            Value = rpPayerPSSeqNumContext.PSS18.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS22",
                            Value = rpPayerPSSeqNumContext.PSS22.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS19",
                            Value = rpPayerPSSeqNumContext.PSS19.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS23",
                            Value = rpPayerPSSeqNumContext.PSS23.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS20",
                            Value = rpPayerPSSeqNumContext.PSS20.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS24",
                            Value = rpPayerPSSeqNumContext.PSS24.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS21",
                            Value = rpPayerPSSeqNumContext.PSS21.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS25",
                            Value = rpPayerPSSeqNumContext.PSS25.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS31",
                            Value = rpPayerPSSeqNumContext.PSS31.GetValueOrDefault().ToString()
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS32",
                            Value = rpPayerPSSeqNumContext.PSS32.GetValueOrDefault().ToString()
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000026: a present withholding payer number PSS17 is tested with the TFN
                    // check-digit routine. The null test here matches that routine's own handling
                    // of null.
                    if (rpPayerPSSeqNumContext.PSS17 != null && FailsTFNAlgorithm(rpPayerPSSeqNumContext.PSS17))
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument23 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000026",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Withholding payer number is invalid",
                            LongDescription = "Withholding payer number must be valid",
                            Location = "/xbrli:xbrl/tns:Identifiers.WithholdingPayerNumber.Identifier[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument23.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000026"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument23;
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS17",
                            Value = rpPayerPSSeqNumContext.PSS17
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000030: the ABN PSS16 and the withholding payer number PSS17 must not
                    // both be present. Presence means non-null, so an empty string counts as
                    // supplied.
                    if (rpPayerPSSeqNumContext.PSS16 != null && rpPayerPSSeqNumContext.PSS17 != null)
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument24 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000030",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Only a Payer ABN or Payer WPN may be supplied",
                            Location = "/xbrli:xbrl/tns:Identifiers.AustralianBusinessNumber.Identifier[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument24.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000030"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument24;
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS16",
                            Value = rpPayerPSSeqNumContext.PSS16
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS17",
                            Value = rpPayerPSSeqNumContext.PSS17
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000032: the trading name and the family name must not both hold visible
                    // text. Unlike rule 000030, whitespace-only values count as absent here.
                    if (!string.IsNullOrWhiteSpace(rpPayerPSSeqNumContext.PSS26) && !string.IsNullOrWhiteSpace(rpPayerPSSeqNumContext.PSS29))
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument25 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000032",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Trading name and the family name have both been provided. Only one is permitted.",
                            Location = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument25.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000032"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument25;
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS26",
                            Value = rpPayerPSSeqNumContext.PSS26
                        });
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS29",
                            Value = rpPayerPSSeqNumContext.PSS29
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // Rule 000034: the context's TFN identifier goes through the TFN check. A null
                    // identifier returns false and raises nothing, and the Location again uses the
                    // context's position.
                    if (FailsTFNAlgorithm(rpPayerPSSeqNumContext.IdentifierTFN))
                    {
                        processMessageDocument = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PSS.000034",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Reporting Party Payer Tax File Number has failed the algorithm check",
                            Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(rpPayerPSSeqNumContext.OccurrenceIndex) + "/xbrli:entity/xbrli:identifier"
                        };
						processMessageDocument.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000034"
                                    }
                                }
                        ;
                        processMessageDocuments.Add(processMessageDocument);
                    }
                    // A present ABN PSS16 that fails the 89-modulus check raises a message with
                    // Code CMN.PRIBEZA.GEN.000477 and a RuleIdentifier parameter of
                    // VR.PRIBEZA.PSS.000045.
                    if (rpPayerPSSeqNumContext.PSS16 != null && FailsABNAlgorithm(rpPayerPSSeqNumContext.PSS16))
                    {
                        DataContracts.ProcessMessageDocument processMessageDocument26 = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.000477",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "ABN is invalid",
                            Location = "/xbrli:xbrl/tns:Identifiers.AustralianBusinessNumber.Identifier[@contextRef='" + rpPayerPSSeqNumContext.Id + "']"
                        };
						processMessageDocument26.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000045"
                                    }
                                }
                        ;
                        processMessageDocument = processMessageDocument26;
                        processMessageDocument.Parameters.Add(new DataContracts.ProcessMessageParameter
                        {
                            Name = "PSS16",
                            Value = rpPayerPSSeqNumContext.PSS16
                        });
                        processMessageDocuments.Add(processMessageDocument);
                    }
                }
            }
            // Rule 000044 runs once per report. The PSS50 values of all contexts are boxed as
            // objects and tested for repeats, with absent values ignored, so two contexts that
            // both hold 3 fail while two contexts with no PSS50 do not. A null collection is
            // passed as null and gives false.
            if (HasDuplicateValues((report.RPPayerPSSeqNumContextCollection == null) ? null : report.RPPayerPSSeqNumContextCollection.Select((PSS2018.RPPayerPSSeqNumContext f) => f.PSS50).Cast<object>().ToArray<object>()))
            {
                DataContracts.ProcessMessageDocument processMessageDocument27 = new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.PSS.000044",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Sequence Number Container must not be duplicated",
                    LongDescription = "The Sequence Number Container within the Payer Sequence Dimension context instance must not be duplicated"
                };
                // The Location points at the first context whose PSS50 repeats an earlier one,
                // found by DuplicateValueIndex. A repeat has just been found, so that search stops
                // before the end and the index stays in range. For PSS50 values 1, 2, 1 the index
                // is 2.
                processMessageDocument27.Location = "/xbrli:xbrl/xbrli:context[@id='" + report.RPPayerPSSeqNumContextCollection[DuplicateValueIndex(report.RPPayerPSSeqNumContextCollection.Select((PSS2018.RPPayerPSSeqNumContext f) => f.PSS50).Cast<object>())].Id + "']";
                processMessageDocument27.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000020"
                                    }
                                }
                        ;
                processMessageDocument = processMessageDocument27;
                processMessageDocuments.Add(processMessageDocument);
            }
            // Rule 000042 fails when no non-null context is attached. For a null or empty
            // collection OccurrenceIndex(0) adds no position, so the Location is the bare context
            // path.
            if (Count<PSS2018.RPPayerPSSeqNumContext>(report.RPPayerPSSeqNumContextCollection) == 0)
            {
                DataContracts.ProcessMessageDocument processMessageDocument28 = new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.PSS.000042",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "No Reporting Party Payer attached",
                    LongDescription = "At least one beneficiary's Reporting Party Payer must be attached.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex((report.RPPayerPSSeqNumContextCollection == null) ? 0 : ((report.RPPayerPSSeqNumContextCollection.Count<PSS2018.RPPayerPSSeqNumContext>() != 0) ? report.RPPayerPSSeqNumContextCollection.Last<PSS2018.RPPayerPSSeqNumContext>().LastOccurrenceIndex : 0))
                };
				processMessageDocument28.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000042"
                                    }
                                }
                        ;
                processMessageDocument = processMessageDocument28;
                processMessageDocuments.Add(processMessageDocument);
            }
            // Rule 000043: more than 99 non-null contexts fails, so 99 passes and 100 fails. The
            // Location uses LastOccurrenceIndex of the last context, so a value of 100 gives
            // context[100].
            if (Count<PSS2018.RPPayerPSSeqNumContext>(report.RPPayerPSSeqNumContextCollection) > 99)
            {
                DataContracts.ProcessMessageDocument processMessageDocument29 = new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.PSS.000043",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Invalid context. The number of Reporting Party Payer contexts must not exceed 99."
                };
                processMessageDocument29.Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex((report.RPPayerPSSeqNumContextCollection == null) ? 0 : ((report.RPPayerPSSeqNumContextCollection.Count<PSS2018.RPPayerPSSeqNumContext>() != 0) ? report.RPPayerPSSeqNumContextCollection.Last<PSS2018.RPPayerPSSeqNumContext>().LastOccurrenceIndex : 0));
                processMessageDocument29.Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.PSS.000043"
                                    }
                                }
                        ;
                processMessageDocument = processMessageDocument29;
                processMessageDocuments.Add(processMessageDocument);
            }
            // Final pass over every message parameter, run after all rules so every message is
            // normalised the same way. Null or empty names and values are replaced by the
            // configured marker before their lengths are read, so the Length checks never see
            // null. Text over a limit is cut to the limit minus one: with the default of 20, a
            // 25-character name keeps 19 characters.
            foreach (DataContracts.ProcessMessageDocument processMessageDocument30 in processMessageDocuments)
            {
                if (processMessageDocument30.Parameters != null)
                {
                    foreach (DataContracts.ProcessMessageParameter processMessageParameter in processMessageDocument30.Parameters)
                    {
                        if (string.IsNullOrEmpty(processMessageParameter.Name))
                        {
                            processMessageParameter.Name = _emptyParameterValue;
                        }
                        if (processMessageParameter.Name.Length > _maxParameterNameLength)
                        {
                            processMessageParameter.Name = processMessageParameter.Name.Substring(0, _maxParameterNameLength - 1);
                        }
                        if (string.IsNullOrEmpty(processMessageParameter.Value))
                        {
                            processMessageParameter.Value = _emptyParameterValue;
                        }
                        if (processMessageParameter.Value.Length > _maxParameterValueLength)
                        {
                            processMessageParameter.Value = processMessageParameter.Value.Substring(0, _maxParameterValueLength - 1);
                        }
                    }
                }
            }
            // The list can be empty, which means every rule passed for this report.
            return processMessageDocuments;
        }
    }
}
