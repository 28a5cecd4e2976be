/*
 * Checks one TRTAMIS2020 report object against a fixed series of rules and returns a list of
 * warning messages, one for each rule that fires. Each message carries a code, a description, a
 * location path into the report's XBRL instance and named parameters. ValidateReport is the single
 * entry point. It stores the report in ConsumedReport, runs every rule in order without stopping
 * early, then makes a last pass that fills empty parameter names or values with a placeholder and
 * cuts overlong ones to the limits given to the constructor. The static helpers above it supply
 * the format, count, date and checksum tests that such rules call, and they work only on their
 * arguments.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;
using System.Dynamic;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Xml.XPath;

namespace Pribeza.EN.IntegrationServices.CodeGenerationTRTAMIS
{
    /// <summary>
    /// Holds only the three parameter limits and the last report passed to ValidateReport. Every
    /// helper takes its inputs as arguments and reads no instance field, so only ValidateReport
    /// touches the limits and ConsumedReport.
    /// </summary>
    public class TRTAMIS2020Validator
    {
        /// <summary>
        /// Upper bound on a parameter name's length, applied in the last pass of ValidateReport.
        /// Longer names are cut with Substring, so this must be at least 1 or that cut throws
        /// ArgumentOutOfRangeException once a name exceeds it.
        /// </summary>
        private int _maxParameterNameLength;
        /// <summary>
        /// Upper bound on a parameter value's length, applied in the same last pass as the name
        /// limit and with the same need to be at least 1; the default 4096 leaves room for long
        /// free-text values.
        /// </summary>
        private int _maxParameterValueLength;
        /// <summary>
        /// Placeholder written into any parameter whose name or value is null or empty when
        /// ValidateReport finishes. It is substituted before the length checks, so a placeholder
        /// longer than a limit is itself cut.
        /// </summary>
        private string _emptyParameterValue;

        /// <summary>
        /// Only stores the three limits. With no arguments a validator uses 20, 4096 and "EMPTY".
        /// No report state exists until ValidateReport sets ConsumedReport.
        /// </summary>
        public TRTAMIS2020Validator(int maxParameterNameLength = 20, int maxParameterValueLength =  4096, 
            string emptyParameterValue = "EMPTY")
        {
            this._maxParameterNameLength = maxParameterNameLength;
            this._maxParameterValueLength = maxParameterValueLength;
            this._emptyParameterValue = emptyParameterValue;
        }

        /// <summary>
        /// Merges two string sequences with duplicates removed. Both null gives null, one null
        /// gives the other's distinct values, and two sequences give Enumerable.Union, which keeps
        /// first-seen order, so {"a","b"} and {"b","c"} yield "a","b","c". The result is a deferred
        /// LINQ query, so the inputs are read only when the caller enumerates it.
        /// </summary>
        private static IEnumerable<string> Union(IEnumerable<string> list1, IEnumerable<string> list2)
        {
            IEnumerable<string> newList;

            if (list1 == null && list2 == null)
            {
                newList = null;
            }
            else if (list1 == null)
            {
                newList = list2.Distinct();
            }
            else if (list2 == null)
            {
                newList = list1.Distinct();
            }
            else
            {
                newList = list1.Union(list2);
            }

            return newList;
        }

        /// <summary>
        /// A null int fails the match instead of throwing. A present value is turned into its
        /// decimal text first, so the pattern sees "-42" for -42 and must allow the minus sign if
        /// negatives are to match.
        /// </summary>
        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (!field.HasValue) { return false; }

            return Regex.IsMatch(Convert.ToString(field.Value), (expression), options);
        }

        /// <summary>
        /// Null text returns false before reaching Regex.IsMatch, which would throw on a null
        /// input. An empty string is still matched, so a pattern such as ^.*$ accepts "".
        /// </summary>
        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null) { return false; }
            return Regex.IsMatch(field, expression, options);
        }

        /// <summary>
        /// Identity overload, so a rule can pass an integer context count such as report.RPCount to
        /// Count just as it would pass a collection; ValidateReport uses it this way for every
        /// context-count rule.
        /// </summary>
        private static int Count(int count)
        {
            return count;
        }

        /// <summary>
        /// Counts only the non-null elements, so a list holding two items and one null gives 2, and
        /// a null sequence gives 0 rather than throwing. For non-nullable value types every element
        /// passes the null test.
        /// </summary>
        private static int Count<T>(IEnumerable<T> values)
        {
            if (values != null)
            {
                return values.Where(f => f != null).Count();
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Chosen over the IEnumerable overload when the argument's static type is an
        /// ICollection&lt;T&gt;, such as a List&lt;T&gt;, because that interface is more specific.
        /// It still enumerates instead of reading the Count property, so null elements are skipped
        /// the same way.
        /// </summary>
        private static int Count<T>(ICollection<T> values)
        {
            if (values != null)
            {
                return values.Where(f => f != null).Count();
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns its argument unchanged, letting a rule written as exists(x) take a plain bool.
        /// </summary>
        private static bool exists(bool value)
        {
            return value;
        }

        /// <summary>
        /// bool.ToString gives "True" or "False" and ToLower turns these into "true" or "false".
        /// Null becomes "", which ValidateReport's final pass then replaces with the placeholder.
        /// </summary>
        private static string GetValueOrEmpty(bool? val)
        {
            if (val == null)
            {
                return string.Empty;
            }
            else
            {
                return val.ToString().ToLower();
            }
        }

        /// <summary>
        /// DateTime.ToString with no format is used, so the text depends on the current culture and
        /// includes the time part.
        /// </summary>
        private static string GetValueOrEmpty(DateTime? val)
        {
            if (val == null)
            {
                return string.Empty;
            }
            else
            {
                return val.ToString();
            }
        }

        /// <summary>
        /// Whitespace-only text counts as empty here, unlike the final pass in ValidateReport,
        /// which replaces only null or empty values. So "   " is reported as "" and then becomes
        /// the placeholder.
        /// </summary>
        private static string GetValueOrEmpty(string val)
        {
            if (string.IsNullOrWhiteSpace(val))
            {
                return string.Empty;
            }
            else
            {
                return val;
            }
        }

        /// <summary>
        /// decimal.ToString with no format keeps the scale the decimal carries, so 1.50m prints as
        /// "1.50", and the current culture's decimal separator is used.
        /// </summary>
        private static string GetValueOrEmpty(decimal? val)
        {
            if (val == null)
            {
                return string.Empty;
            }
            else
            {
                return val.ToString();
            }
        }

        /// <summary>
        /// A null int gives "", and a present one gives its decimal text, such as "-7".
        /// </summary>
        private static string GetValueOrEmpty(int? val)
        {
            if (val == null)
            {
                return string.Empty;
            }
            else
            {
                return val.ToString();
            }
        }

        /// <summary>
        /// Returns the text between the first a and the last b. For "[x]-[y]" with a = "[" and b =
        /// "]", a is at 0 and the last "]" at 6, so the result is the five characters from index 1:
        /// "x]-[y". A missing marker gives "", and so does a last b that is not after the end of a.
        /// A null value throws on IndexOf.
        /// </summary>
        public static string Between(string value, string a, string b)
        {
            // Get positions for the first and last string
            int baseIndex = value.IndexOf(a);
            // The search for b runs from the end, so the result spans to the last b, not to the
            // first b after a.
            int lastIndex = value.LastIndexOf(b);

            // couldn't find one or the other?
            if (baseIndex == -1) return "";
            if (lastIndex == -1) return "";

            // pick position, start after the first string
            int start = baseIndex + a.Length;

            // too close?
            if (start >= lastIndex) return "";

            // The length runs from the end of a to the start of the last b; the start >= lastIndex
            // check above keeps it positive when the last b falls inside or before a.
            return value.Substring(start, lastIndex - start);
        }

        /// <summary>
        /// Returns the text ahead of the first a, so "k=v=w" with "=" gives "k". A missing a gives
        /// "", and so does an a at index 0.
        /// </summary>
        public static string Before(string value, string a)
        {
            // Get position of the first string
            int posA = value.IndexOf(a);

            // Not found?
            if (posA == -1) return "";

            return value.Substring(0, posA);
        }

        /// <summary>
        /// Unlike Before, this uses the last a, so "x--y--z" with "--" gives "z". A missing a gives
        /// "", and so does an a that ends the string.
        /// </summary>
        public static string After(string value, string a)
        {
            // Get position of the first string
            int posA = value.LastIndexOf(a);

            // Not found?
            if (posA == -1) return "";

            // Adjust for string length
            int adjustedPosA = posA + a.Length;

            // No room left?
            if (adjustedPosA >= value.Length) return "";

            // ConvertToDate strips its prefixes this way: "--7" with "--" gives "7", and "---5"
            // with "---" gives "5".
            return value.Substring(adjustedPosA);
        }

        /// <summary>
        /// Measures the text form after trimming, so "  ab  " counts as 2 and a null counts as 0.
        /// The TRTAMIS313 length rule compares this with 200.
        /// </summary>
        private static int Length(object field)
        {
            if (field == null) { return 0; }
            return field.ToString().Trim().Length;
        }

        /// <summary>
        /// Hands the sequence to the params overload as an array, so the same Distinct test applies
        /// to both forms; a null sequence gives false.
        /// </summary>
        private static bool NotSameValues(IEnumerable<object> nodes)
        {
            if (nodes == null) { return false; }
            return NotSameValues(nodes.Cast<object>().ToArray());
        }

        /// <summary>
        /// True unless there is exactly one distinct value. Three equal values give false and two
        /// different values give true. An empty array gives true, because zero distinct values is
        /// not one. Nulls count as a value, so (null, null) gives false.
        /// </summary>
        private static bool NotSameValues(params object[] nodes)
        {
            if (nodes == null) { return false; }

            return nodes.Select(x => x).Distinct().Count() != 1;
        }

        /// <summary>
        /// Converts the sequence to an array and defers to the params overload, so nulls are
        /// dropped the same way; a null sequence gives false.
        /// </summary>
        private static bool HasDuplicateValues(IEnumerable<object> nodes)
        {
            if (nodes == null) { return false; }
            return HasDuplicateValues(nodes.Cast<object>().ToArray());
        }

        /// <summary>
        /// Nulls are dropped before comparing, so (1, null, null) has no duplicates while (1, 1)
        /// has. The test compares the distinct count with the count of what remains, so an empty or
        /// all-null input gives false.
        /// </summary>
        private static bool HasDuplicateValues(params object[] nodes)
        {
            if (nodes == null) { return false; }

            //remove null items before evaluating occurrences
            nodes = nodes.Where(x => x != null).ToArray();

            return nodes.Select(x => x).Distinct().Count() != nodes.Count();
        }

        /// <summary>
        /// Returns the zero-based position of the first value already seen, so {a, b, a} gives 2.
        /// With no repeat it returns the number of values, one past the last index, so {a, b} also
        /// gives 2, and a caller must compare with the count to tell the two cases apart. Nulls are
        /// added to the set like any value, so a second null counts as a repeat. A null sequence
        /// throws in the foreach.
        /// </summary>
        private int DuplicateValueIndex(IEnumerable<object> values)
        {
            var index = 0;
            var uniqueValues = new HashSet<object>();
            foreach (var value in values)
            {
                var uniqueValue = uniqueValues.Add(value);
                if (!uniqueValue)
                {
                    return index;
                }
                index++;
            }
            return index;
        }

        /// <summary>
        /// Same scan as the object overload, for nullable value types. HashSet&lt;T?&gt; compares
        /// by value, so two 5s or two nulls are repeats, and with no repeat the result is again the
        /// sequence length.
        /// </summary>
        private int DuplicateValueIndex<T>(IEnumerable<T?> values)
           where T : struct
        {
            var index = 0;
            var uniqueValues = new HashSet<T?>();
            foreach (var value in values)
            {
                var uniqueValue = uniqueValues.Add(value);
                if (!uniqueValue)
                {
                    return index;
                }
                index++;
            }
            return index;
        }

        /// <summary>
        /// Parses the value's text with DateTime.TryParse under the current culture, so whether a
        /// given text counts as a date depends on that culture; null is never a date.
        /// </summary>
        private static bool IsDate(object value)
        {
            DateTime outValue;
            return value != null && DateTime.TryParse(value.ToString(), out outValue);
        }

        /// <summary>
        /// An unparseable or null string yields DateTime.MinValue rather than an exception, so a
        /// caller cannot tell a failed parse from a real MinValue.
        /// </summary>
        public DateTime AsDate(string dateAsString)
        {
            var date = DateTime.MinValue;
            DateTime thedate;
            if (DateTime.TryParse(dateAsString, out thedate))
            {
                date = thedate;
            }
            return date;
        }


        /// <summary>
        /// A null input becomes default(DateTime), which is DateTime.MinValue, and .Date drops any
        /// time of day.
        /// </summary>
        public DateTime Date(DateTime? datetime)
        {
            return datetime.GetValueOrDefault().Date;
        }

        /// <summary>
        /// Turns numeric parts into the prefixed text forms the string overload expects: day 5
        /// becomes "---5" and month 7 becomes "--7". Any part equal to 0 becomes null, which makes
        /// the string overload return null.
        /// </summary>
        public DateTime? ConvertToDate(int day, int month, int year)
        {
            return ConvertToDate(day == 0 ? null : "---" + day, month == 0 ? null : "--" + month, year == 0 ? null : year.ToString());
        }

        /// <summary>
        /// Any null part yields null. The parts are joined as year-month-day after After strips the
        /// "--" month prefix and the "---" day prefix, so with year text y, month "--7" and day
        /// "---5" the parsed text is "y-7-5". A part lacking its prefix becomes an empty segment in
        /// the joined text. Text that DateTime.TryParse rejects, such as month 13, gives null.
        /// </summary>
        public DateTime? ConvertToDate(string day, string month, string year)
        {
            if (year == null || month == null || day == null) { return null; }
            DateTime ConvertedDate;
            if(DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out ConvertedDate))
            {
                return ConvertedDate;
            }

            return null;
        }

        /// <summary>
        /// Same join as the string overload, with the year given as a number. Year 0 counts as
        /// missing and returns null before any parse.
        /// </summary>
        public DateTime? ConvertToDate(string day, string month, int year)
        {
            if (year == 0 || month == null || day == null) { return null; }
            DateTime ConvertedDate;
            if (DateTime.TryParse(year.ToString() + "-" + After(month, "--") + "-" + After(day, "---"), out ConvertedDate))
            {
                return ConvertedDate;
            }

            return null;
        }

        /// <summary>
        /// An unparseable string gives 0. No real day has that number, so callers can test for it.
        /// </summary>
        private static int Day(string dateAsString)
        {
            int day = 0;
            DateTime thedate;
            if (DateTime.TryParse(dateAsString, out thedate))
            {
                day = thedate.Day;
            }
            return day;
        }

        /// <summary>
        /// A null date gives 0, matching the string overload's failure value.
        /// </summary>
        private static int Day(DateTime? date)
        {
            if (!date.HasValue) { return 0; }
            return date.Value.Day;
        }

        /// <summary>
        /// Returns the full month name from the "MMMM" format in the current culture; an
        /// unparseable string gives "NotAMonth".
        /// </summary>
        private static string Month(string dateAsString)
        {
            string month = null;
            DateTime thedate;
            if (DateTime.TryParse(dateAsString, out thedate))
            {
                month = thedate.ToString("MMMM");
            }
            else
            {
                return "NotAMonth";
            }
            return month;
        }

        /// <summary>
        /// A null date gives the same "NotAMonth" marker as a failed parse in the string overload.
        /// </summary>
        private static string Month(DateTime? date)
        {
            if (!date.HasValue) { return "NotAMonth"; }
            return date.Value.ToString("MMMM");
        }

        /// <summary>
        /// Returns 1 to 12 for a parseable string and 0 otherwise.
        /// </summary>
        private static int MonthAsInt(string dateAsString)
        {
            int month = 0;
            DateTime thedate;
            if (DateTime.TryParse(dateAsString, out thedate))
            {
                month = thedate.Month;
            }
            return month;
        }

        /// <summary>
        /// Null gives 0; otherwise the month number 1 to 12.
        /// </summary>
        private static int MonthAsInt(DateTime? date)
        {
            if (!date.HasValue) { return 0; }
            return date.Value.Month;
        }

        /// <summary>
        /// Returns the calendar year of a parseable string and 0 otherwise.
        /// </summary>
        private static int Year(string dateAsString)
        {
            int year = 0;
            DateTime thedate;
            if (DateTime.TryParse(dateAsString, out thedate))
            {
                year = thedate.Year;
            }
            return year;
        }

        /// <summary>
        /// Null gives 0, matching the string overload.
        /// </summary>
        private static int Year(DateTime? date)
        {
            if (!date.HasValue) { return 0; }
            return date.Value.Year;
        }

        /// <summary>
        /// Uses DateTime.Now, so the result depends on the local clock and time zone of the machine
        /// running the check. With start month 7, a run in June of year y gives y and a run in July
        /// gives y + 1.
        /// </summary>
        private static int CurrentFinancialYear()
        {
            const int first_financial_month_argument_name = 7;
            return DateToFinancialYear(DateTime.Now, first_financial_month_argument_name);
        }

        /// <summary>
        /// Same start month 7 as CurrentFinancialYear, applied to parsed text; unparseable text
        /// gives 0 through DateToFinancialYear.
        /// </summary>
        private static int FinancialYear(string dateAsString)
        {
            const int first_financial_month_argument_name = 7;
            return DateToFinancialYear(dateAsString, first_financial_month_argument_name);
        }

        /// <summary>
        /// Null gives 0; otherwise the same start-month-7 rule as the other financial-year helpers.
        /// </summary>
        private static int FinancialYear(DateTime? date)
        {
            const int first_financial_month_argument_name = 7;
            return DateToFinancialYear(date, first_financial_month_argument_name);
        }

        /// <summary>
        /// Returns 0 when the text does not parse, so 0 serves as the failure marker for every
        /// financial-year helper.
        /// </summary>
        private static int DateToFinancialYear(string dateAsString, int startingMonth)
        {
            int financial_year = 0;
            DateTime thedate;
            if (DateTime.TryParse(dateAsString, out thedate))
            {
                financial_year = DateToFinancialYear(thedate, startingMonth);
            }
            return financial_year;
        }

        /// <summary>
        /// A financial year starts at startingMonth and takes the number of the calendar year it
        /// ends in. With startingMonth 7, months 1 to 6 of year y give y and months 7 to 12 give y
        /// + 1. A startingMonth of 1 puts every month in y + 1, since 1 is never greater than the
        /// month.
        /// </summary>
        private static int DateToFinancialYear(DateTime? date, int startingMonth)
        {
            if (!date.HasValue) { return 0; }

            int date_year = date.Value.Year;
            int date_month = date.Value.Month;

            if (startingMonth > date_month)
            {
                return date_year;
            }
            else
            {
                return date_year + 1;
            }
        }

        /// <summary>
        /// Unparseable text gives 0; otherwise the DateTime? overload decides.
        /// </summary>
        private static int FBTYear(string dateAsString)
        {
            int financial_year = 0;
            DateTime thedate;
            if (DateTime.TryParse(dateAsString, out thedate))
            {
                financial_year = FBTYear(thedate);
            }
            return financial_year;
        }

        /// <summary>
        /// Months 1 to 3 belong to the year they fall in, and months 4 to 12 to the next one: March
        /// of year y gives y and April gives y + 1. A null date gives 0.
        /// </summary>
        private static int FBTYear(DateTime? date)
        {
            if (!date.HasValue) { return 0; }

            // Hard code to March per FBTAA 1986.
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
        /// Null stays null. Otherwise DateTime.AddMonths clamps the day to the target month's
        /// length, so the 31st plus one month lands on the last day of a shorter month.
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
        /// True when the value's text parses as a decimal under the current culture's number rules;
        /// null is never numeric.
        /// </summary>
        private static bool IsNumeric(object value)
        {
            decimal outValue;
            return value != null && decimal.TryParse(value.ToString(), out outValue);
        }

        /// <summary>
        /// Returns true when a present amount breaks the format, and false for null, so absent
        /// fields raise nothing. The amount is printed without grouping and then matched against a
        /// pattern built from sign, digits and decimals. With "U", 11, 0 the pattern is ^\d{1,11}$:
        /// 12345678901 passes, 123456789012 (12 digits) fails, 12.5 fails on the point, and -5
        /// fails on the sign.
        /// </summary>
        private static bool NotMonetary(decimal? field, string sign, int digits, int decimals)
        {
            if (!field.HasValue) { return false; }

            var expression = string.Empty;

            // Digits allowed before the point are the total minus the decimal places, so digits 13
            // with decimals 2 allows 11 whole digits.
            var integers = digits - decimals;

            // Only the exact text "U" gives an unsigned pattern; any other sign value, such as "S"
            // or a lower-case "u", allows one leading minus.
            if (sign == "U")
            {
                expression = "^";
            }
            else
            {
                expression = "^-?";
            }

            var decimalPart = string.Empty;

            if (decimals > 0)
            {
                // The fractional part is optional and may be shorter than decimals: with 2
                // decimals, 5, 5.1 and 5.12 all match, but 5.123 does not.
                decimalPart = "(\\.\\d{1," + decimals + "})?$";
            }
            else
            {
                decimalPart = "$";
            }

            // The "0.###…" format drops trailing zeros, so 100.00m prints as "100" and passes a
            // zero-decimal pattern. Only a value with a non-zero fraction puts a point into the
            // text.
            return !Regex.IsMatch(field.Value.ToString("0.#########################"), expression + @"\d{1," + integers + "}" + decimalPart);
        }

        /// <summary>
        /// Builds the same pattern as NotMonetary from sign, digits and decimals and prints the
        /// decimal the same way; a null value likewise passes.
        /// </summary>
        private static bool NotNumeric(decimal? field, string sign, int digits, int decimals)
        {
            if (!field.HasValue) { return false; }

            var expression = string.Empty;

            var integers = digits - decimals;

            if (sign == "U")
            {
                expression = "^";
            }
            else
            {
                expression = "^-?";
            }

            var decimalPart = string.Empty;

            if (decimals > 0)
            {
                decimalPart = "(\\.\\d{1," + decimals + "})?$";
            }
            else
            {
                decimalPart = "$";
            }

            return !Regex.IsMatch(field.Value.ToString("0.#########################"), expression + @"\d{1," + integers + "}" + decimalPart);
        }

        /// <summary>
        /// For whole numbers the pattern is an optional minus followed by 1 to digits digits. With
        /// "U" and 3 digits, 999 passes, 1000 fails on length and -1 fails on the sign. Null
        /// passes.
        /// </summary>
        private static bool NotNumeric(int? field, string sign, int digits, int decimals = 0)
        {
            if (!field.HasValue) { return false; }

            var expression = string.Empty;

            if (sign == "U")
            {
                expression = "^";
            }
            else
            {
                expression = "^-?";
            }

            return !Regex.IsMatch(field.Value.ToString(), expression + @"\d{1," + digits + "}$");
        }

        /// <summary>
        /// Same test for long values. A long prints at most 19 digits, so a digits argument above
        /// that cannot reject any value by length.
        /// </summary>
        private static bool NotNumeric(long? field, string sign, int digits, int decimals = 0)
        {
            if (!field.HasValue) { return false; }

            var expression = string.Empty;

            if (sign == "U")
            {
                expression = "^";
            }
            else
            {
                expression = "^-?";
            }

            return !Regex.IsMatch(field.Value.ToString(), expression + @"\d{1," + digits + "}$");
        }

        /// <summary>
        /// The tolerance band is inclusive: with expression 100 and range 5, any field from 95 to
        /// 105 is inside and 94 or 106 is outside. The range is an int, so a fractional tolerance
        /// cannot be given.
        /// </summary>
        private static bool OutsideRange(decimal field, decimal expression, int range)
        {
            return field < expression - range || field > expression + range;
        }

        /// <summary>
        /// Returns false when either input is null. After trimming, two shapes make the result
        /// false: a 14-character usi whose first 11 characters equal the trimmed abn and whose last
        /// 3 parse as an int, and a 9-character usi of three letters, four digits and two letters.
        /// Every other length or shape leaves the result true.
        /// </summary>
        private static bool FailsUSIAlgorithm(string usi, string abn)
        {
            // if order-specific identifier
            var algorithmPasses = true;
            if (usi == null || abn == null)
            {
                algorithmPasses = false;
            }
            else
            {
                usi = usi.Trim();
                abn = abn.Trim();

                // Only lengths 14 and 9 are examined; a usi of any other length falls through with
                // the result unchanged.
                if (usi.Length == 14)
                {
                    // order-specific identifier 11 digit company number with 3 trailing order digits
                    // only validate the company number part, and that the 3 trailing order digits are numeric

                    int seq;
                    // The comparison with abn is exact and ordinal after trimming. Int32.TryParse
                    // only confirms that the last three characters form an int; the parsed number
                    // is discarded.
                    if (usi.Substring(0, 11) == abn && Int32.TryParse(usi.Substring(11, 3), out seq))
                    {
                        algorithmPasses = false;
                    }
                }

                // The pattern is anchored at both ends and lists both letter cases, so "ABC1234de"
                // matches while "AB12345CD" does not.
                if (usi.Length == 9)
                {
                    // non order-specific identifier 3 alpha 4 digits and 2 alpha
                    if (Regex.IsMatch(usi, "^([a-zA-Z]{3}\\d{4}[a-zA-Z]{2})$"))
                    {
                        algorithmPasses = false;
                    }
                }
            }

            return algorithmPasses;
        }

        /// <summary>
        /// A null TAN does not fail; only a present value is checked. The decimal parse and digit
        /// pattern run before the length check, so non-numeric input returns before any int.Parse,
        /// including input such as "1.234567", which is 8 long and parses as a decimal.
        /// </summary>
        private static bool FailsTANAlgorithm(string tan)
        {
            // The test should be that it's NOT good
            // if (FailsTANAlgorithm(TAN)) Then is invalid
            if (tan == null)
            {
                return false;
            }
            // Trimming comes first, so " 12345678 " is checked as eight digits. An empty or
            // all-space value then fails the decimal parse and is reported as failing.
            tan = tan.Trim();
            decimal STANvalue;

            // Both tests must pass. decimal.TryParse alone would accept "-1234567", which is eight
            // characters long, but the digit-only pattern rejects it.
            if (!decimal.TryParse(tan, out STANvalue) || !Regex.IsMatch(tan, "^[0-9]+$"))
            {
                return true;
            }

            // The length test comes after the digit test, so a value of letters is reported by the
            // first test and never reaches this one.
            if (tan.Length != 8)
            {
                return true;
            }

            // Weighted checksum: the eight digits are multiplied by 7, 9, 8, 4, 6, 3, 5 and 1 in
            // order, and the sum must be a multiple of 11. For "10000004" that is 7×1 + 1×4 = 11,
            // which passes; "10000005" gives 12 and fails.
            if (!((7 * int.Parse(tan.Substring(0, 1)) + 9 * int.Parse(tan.Substring(1, 1)) + 8 * int.Parse(tan.Substring(2, 1)) + 4 * int.Parse(tan.Substring(3, 1)) + 6 * int.Parse(tan.Substring(4, 1)) + 3 * int.Parse(tan.Substring(5, 1)) + 5 * int.Parse(tan.Substring(6, 1)) + int.Parse(tan.Substring(7, 1))) % 11 == 0))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A null value passes, so only a present value is checked. The trimmed text must be all
        /// digits and exactly 11 long before the checksum runs, which keeps every int.Parse below
        /// on a single digit.
        /// </summary>
        private static bool FailsABNAlgorithm(string abn)
        {
            // The test should be that it's NOT good
            // if (FailsABNAlgorithm(ABN)) Then is invalid
            if (abn == null) { return false; }
            abn = abn.Trim();
            decimal ABNvalue;

            if (!decimal.TryParse(abn, out ABNvalue) || !Regex.IsMatch(abn, "^[0-9]+$"))
            {
                return true;
            }

            if (abn.Length != 11)
            {
                return true;
            }

            // The first digit has 1 taken off before being weighted by 10, and digits 2 to 11 are
            // weighted 1, 3, 5 and so on up to 19; the total must be a multiple of 89. For
            // "10000000000" the first term is 10×(1−1) = 0 and the rest are 0, so it passes. A
            // leading 0 makes the first term −10, and since C#'s % keeps the dividend's sign, such
            // a negative total is not reduced to 0 unless it is itself a multiple of 89.
            if (!((10 * (int.Parse(abn.Substring(0, 1)) - 1) + int.Parse(abn.Substring(1, 1)) + 3 * int.Parse(abn.Substring(2, 1)) + 5 * int.Parse(abn.Substring(3, 1)) + 7 * int.Parse(abn.Substring(4, 1)) + 9 * int.Parse(abn.Substring(5, 1)) + 11 * int.Parse(abn.Substring(6, 1)) + 13 * int.Parse(abn.Substring(7, 1)) + 15 * int.Parse(abn.Substring(8, 1)) + 17 * int.Parse(abn.Substring(9, 1)) + 19 * int.Parse(abn.Substring(10, 1))) % 89 == 0))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A null value passes. Otherwise the trimmed text must be nine digits: the first eight are
        /// weighted and the ninth acts as the check digit.
        /// </summary>
        private static bool FailsACNAlgorithm(string acn)
        {
            // The test should be that it's NOT good
            // if (FailsACNAlgorithm(ACN)) Then is invalid
            if (acn == null) { return false; }
            acn = acn.Trim();
            decimal ACNvalue;

            if (!decimal.TryParse(acn, out ACNvalue) || !Regex.IsMatch(acn, "^[0-9]+$"))
            {
                return true;
            }

            if (acn.Length != 9)
            {
                return true;
            }

            // Weights run from 8 down to 1 over the first eight digits; the ninth digit is left
            // out of the sum.
            var weightedsum = (8 * int.Parse(acn.Substring(0, 1)) + 7 * int.Parse(acn.Substring(1, 1)) + 6 * int.Parse(acn.Substring(2, 1)) + 5 * int.Parse(acn.Substring(3, 1)) + 4 * int.Parse(acn.Substring(4, 1)) + 3 * int.Parse(acn.Substring(5, 1)) + 2 * int.Parse(acn.Substring(6, 1)) + int.Parse(acn.Substring(7, 1)));

            var checkdigit = int.Parse(acn.Substring(8, 1));

            var remainder = weightedsum % 10;

            // The expected check digit is the ten's complement of the sum's last digit, and the
            // outer % 10 turns a remainder of 0 into 0 rather than 10. For "000000019" the sum is
            // 1, the remainder 1, and 10 − 1 = 9 matches the last digit, so it passes.
            if ((10 - remainder) % 10 != checkdigit)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A null value passes. Otherwise, after trimming and removing leading zeros, the digits
        /// left must number 8 or 9 and give a weighted sum divisible by 11, with the weights of the
        /// last one or two digits depending on the length.
        /// </summary>
        private static bool FailsTFNAlgorithm(string tfn)
        {
            if (tfn == null) { return false; }
            tfn = tfn.Trim();
            // truncate leading zeroes
            tfn = Regex.Replace(tfn, "^0+", "");

            decimal tfvalue;

            // Because leading zeros are removed first, "000" becomes "", which the decimal parse
            // rejects, and a nine-character value starting with 0 is checked under the eight-digit
            // weights below.
            if (!decimal.TryParse(tfn, out tfvalue) || !Regex.IsMatch(tfn, "^[0-9]+$"))
            {
                return true;
            }

            // Fewer than eight significant digits fails before any Substring call, so positions 0
            // to 7 used next always exist.
            if (tfn.Length < 8)
            {
                return true;
            }

            // The first seven digits are weighted 1, 4, 3, 7, 5, 8 and 6 for both lengths.
            decimal weightedPrefixSum = int.Parse(tfn.Substring(0, 1)) + 4 * int.Parse(tfn.Substring(1, 1)) + 3 * int.Parse(tfn.Substring(2, 1)) + 7 * int.Parse(tfn.Substring(3, 1)) + 5 * int.Parse(tfn.Substring(4, 1)) + 8 * int.Parse(tfn.Substring(5, 1)) + 6 * int.Parse(tfn.Substring(6, 1));

            // The nine-digit rule weights the eighth digit by 9. This is computed for every length
            // but read only in the nine-digit branch, because the eight-digit branch weights that
            // same digit by 10.
            decimal weightedTotal9 = 9 * int.Parse(tfn.Substring(7, 1));

            // Eight digits: the prefix sum plus 10 times the last digit must divide by 11. For
            // "10000001" that is 1 + 10 = 11, so it passes.
            if (tfn.Length == 8)
            {
                decimal weightedTotal10 = 10 * int.Parse(tfn.Substring(7, 1));

                if ((weightedPrefixSum + weightedTotal10) % 11 == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else if (tfn.Length == 9)
            {
                // Nine digits: the eighth digit is weighted 9 and the ninth 10. For "100000001"
                // the sum is 1 + 9×0 + 10×1 = 11, so it passes.
                decimal weightedTotal10 = 10 * int.Parse(tfn.Substring(8, 1));

                if ((weightedPrefixSum + weightedTotal9 + weightedTotal10) % 11 == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // Ten or more significant digits fail.
                return true;
            }
        }

        /// <summary>
        /// Picks trueVal or falseVal by the flag and turns a null choice into 0, so
        /// ConditionalValue(true, null, 5) is 0, not 5.
        /// </summary>
        private static decimal ConditionalValue(bool expression, decimal? trueVal, decimal? falseVal)
        {
            if (expression)
            {
                return trueVal ?? 0;
            }
            else
            {
                return falseVal ?? 0;
            }
        }

        /// <summary>
        /// Text that does not parse, including null, yields 0, because TryParse sets the out value
        /// to zero on failure. Its return value is ignored here, so 0 and a failed parse look the
        /// same.
        /// </summary>
        private static decimal AsNumeric(string value)
        {
            decimal parsed;
            decimal.TryParse(value, out parsed);
            return parsed;
        }

        /// <summary>
        /// Turns the flag letters into RegexOptions and defers to IsMatch, so a null int still
        /// gives false.
        /// </summary>
        private static bool RegexMatch(int? field, string expression, string flags = "")
        {
            var options = GetRegexOption(flags);
            return IsMatch(field, expression, options);
        }
        /// <summary>
        /// String form of the same wrapper. The flags are parsed before the null check in IsMatch,
        /// so a null flags string throws even when the field is null.
        /// </summary>
        private static bool RegexMatch(string field, string expression, string flags = "")
        {
            var options = GetRegexOption(flags);
            return IsMatch(field, expression, options);
        }

        /// <summary>
        /// RegEx utility function to parse and combine options
        /// </summary>
        /// <param name="flags">Flags to indicate regex options. Set one or more of: 
        ///             i : (RegexOptions.IgnoreCase)
        ///             m : (RegexOptions.Multiline)
        ///             s : (RegexOptions.Singleline)
        ///             n : (RegexOptions.ExplicitCapture)
        ///             x : (RegexOptions.IgnorePatternWhitespace)
        /// </param>
        private static RegexOptions GetRegexOption(string flags)
        {
            // Starts from None and ORs in one option for each recognised letter, so "im" gives
            // IgnoreCase | Multiline. Repeated letters change nothing and any other character is
            // ignored. A null flags string throws on ToCharArray.
            var options = RegexOptions.None;
            foreach (var flag in flags.ToCharArray())
            {
                switch (flag)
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

        /// <summary>
        /// Utility function to turn occurrence index integers in regular "[x]" format
        /// </summary>
        /// <returns>string</returns>
        public string OccurrenceIndex(int occurrenceIndex)
        {
            // Zero and negative indexes produce no predicate, so the location path stays
            // unqualified. An index of 3 gives "[3]", which ValidateReport appends to a context
            // path to form /xbrli:xbrl/xbrli:context[3].
            if (occurrenceIndex <= 0)
            {
                return "";
            }
            return "[" + occurrenceIndex + "]";
        }

        /// <summary>
        /// Set by ValidateReport to the report it was given, before any rule runs. It keeps that
        /// report after the call returns, and each later call on the same instance replaces it.
        /// </summary>
        public TRTAMIS2020 ConsumedReport { get; private set; }

        /// <summary>
        /// Static, so one dictionary is shared by every validator instance in the process rather
        /// than belonging to a single validation.
        /// </summary>
        private static Dictionary<string, DataContracts.ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, DataContracts.ProcessMessageDocument>();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public List<DataContracts.ProcessMessageDocument> ValidateReport(TRTAMIS2020 report)
        {
            // Every rule appends to this list in turn. Nothing stops early, so one report can
            // collect many warnings, and the list keeps the order of the checks below.
            var validationErrors = new List<DataContracts.ProcessMessageDocument>();

            // Stored before any check, so ConsumedReport holds the report even if a later check
            // throws. A null report is stored and then fails with NullReferenceException at the
            // first property read.
            ConsumedReport = report;

            // The reporting-party context must appear exactly once, so a count of 0 or of 2 raises
            // this warning. The location points at the last occurrence recorded for that context;
            // with an index of 0, OccurrenceIndex leaves the path as plain
            // /xbrli:xbrl/xbrli:context.
            if (Count(report.RPCount) != 1)
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.430296",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Invalid context. The number of Reporting party contexts must equal 1",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPLastOccurrenceIndex),
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.000209"}
                    },
                });
            }

            // Each context that exists must carry the same TFN as the reporting party. String !=
            // is an ordinal, case-sensitive comparison, so a value that differs only in spacing or
            // case is reported, and a null on one side against text on the other counts as a
            // mismatch. Contexts that do not exist are not checked.
            if (report.RPInstantExists && report.RPInstantIdentifierTFN != report.RPIdentifierTFN)
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.001023",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Unexpected TFN mismatch with Reporting Party",
                    LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPInstantOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001023"}
                    },
                });
            }

            if (report.RPAssessableIncomeCapitalGainsExists && report.RPAssessableIncomeCapitalGainsIdentifierTFN != report.RPIdentifierTFN)
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.001023",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Unexpected TFN mismatch with Reporting Party",
                    LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPAssessableIncomeCapitalGainsOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001023"}
                    },
                });
            }

            if (report.RPAssessableIncomeCapitalGainsDirectExists && report.RPAssessableIncomeCapitalGainsDirectIdentifierTFN != report.RPIdentifierTFN)
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.001023",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Unexpected TFN mismatch with Reporting Party",
                    LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPAssessableIncomeCapitalGainsDirectOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001023"}
                    },
                });
            }

            if (report.RPAssessableIncomeCapitalGainsIndirectExists && report.RPAssessableIncomeCapitalGainsIndirectIdentifierTFN != report.RPIdentifierTFN)
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.001023",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Unexpected TFN mismatch with Reporting Party",
                    LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPAssessableIncomeCapitalGainsIndirectOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001023"}
                    },
                });
            }

            if (report.RPAssessableIncomeOtherThanCapitalGainsExists && report.RPAssessableIncomeOtherThanCapitalGainsIdentifierTFN != report.RPIdentifierTFN)
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.001023",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Unexpected TFN mismatch with Reporting Party",
                    LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPAssessableIncomeOtherThanCapitalGainsOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001023"}
                    },
                });
            }

            if (report.RPAssessableIncomeOtherThanCapitalGainsDirectExists && report.RPAssessableIncomeOtherThanCapitalGainsDirectIdentifierTFN != report.RPIdentifierTFN)
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.001023",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Unexpected TFN mismatch with Reporting Party",
                    LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPAssessableIncomeOtherThanCapitalGainsDirectOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001023"}
                    },
                });
            }

            if (report.RPAssessableIncomeOtherThanCapitalGainsIndirectExists && report.RPAssessableIncomeOtherThanCapitalGainsIndirectIdentifierTFN != report.RPIdentifierTFN)
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.001023",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Unexpected TFN mismatch with Reporting Party",
                    LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPAssessableIncomeOtherThanCapitalGainsIndirectOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001023"}
                    },
                });
            }

            // Same TFN test for the net exemption income context. Its code, description and rule
            // identifier match the other TFN warnings, so only the context index in the location
            // tells them apart.
            if (report.RPNetExemptionIncomeExists && report.RPNetExemptionIncomeIdentifierTFN != report.RPIdentifierTFN)
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.001023",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Unexpected TFN mismatch with Reporting Party",
                    LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPNetExemptionIncomeOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001023"}
                    },
                });
            }

            if (report.RPNonAssessableNonExemptAmountsExists && report.RPNonAssessableNonExemptAmountsIdentifierTFN != report.RPIdentifierTFN)
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.001023",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Unexpected TFN mismatch with Reporting Party",
                    LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPNonAssessableNonExemptAmountsOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001023"}
                    },
                });
            }

            if (report.RPOffsetExists && report.RPOffsetIdentifierTFN != report.RPIdentifierTFN)
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.001023",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Unexpected TFN mismatch with Reporting Party",
                    LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOffsetOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001023"}
                    },
                });
            }

            // The scheme must equal the expected URI exactly, so a trailing slash or a change of
            // letter case counts as different. The test runs for each context that exists, giving
            // one warning per context with the wrong scheme.
            if (report.RPExists && report.RPIdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.438029",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438029"}
                    },
                });
            }

            if (report.RPInstantExists && report.RPInstantIdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.438029",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPInstantOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438029"}
                    },
                });
            }

            if (report.RPAssessableIncomeCapitalGainsExists && report.RPAssessableIncomeCapitalGainsIdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.438029",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPAssessableIncomeCapitalGainsOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438029"}
                    },
                });
            }

            if (report.RPAssessableIncomeCapitalGainsDirectExists && report.RPAssessableIncomeCapitalGainsDirectIdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.438029",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPAssessableIncomeCapitalGainsDirectOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438029"}
                    },
                });
            }

            if (report.RPAssessableIncomeCapitalGainsIndirectExists && report.RPAssessableIncomeCapitalGainsIndirectIdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.438029",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPAssessableIncomeCapitalGainsIndirectOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438029"}
                    },
                });
            }

            if (report.RPAssessableIncomeOtherThanCapitalGainsExists && report.RPAssessableIncomeOtherThanCapitalGainsIdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.438029",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPAssessableIncomeOtherThanCapitalGainsOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438029"}
                    },
                });
            }

            if (report.RPAssessableIncomeOtherThanCapitalGainsDirectExists && report.RPAssessableIncomeOtherThanCapitalGainsDirectIdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.438029",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPAssessableIncomeOtherThanCapitalGainsDirectOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438029"}
                    },
                });
            }

            if (report.RPAssessableIncomeOtherThanCapitalGainsIndirectExists && report.RPAssessableIncomeOtherThanCapitalGainsIndirectIdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.438029",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPAssessableIncomeOtherThanCapitalGainsIndirectOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438029"}
                    },
                });
            }

            if (report.RPNetExemptionIncomeExists && report.RPNetExemptionIncomeIdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.438029",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPNetExemptionIncomeOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438029"}
                    },
                });
            }

            if (report.RPNonAssessableNonExemptAmountsExists && report.RPNonAssessableNonExemptAmountsIdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.438029",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPNonAssessableNonExemptAmountsOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438029"}
                    },
                });
            }

            if (report.RPOffsetExists && report.RPOffsetIdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.438029",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOffsetOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438029"}
                    },
                });
            }

            // Only absence is checked here. Any non-null value, even an empty string, satisfies
            // this rule, and no checksum is applied to it.
            if (report.TRTAMIS5 == null)
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000002",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Trust Australian Business Number must be present",
                    Location = "/xbrli:xbrl/tns:Identifiers.AustralianBusinessNumber.Identifier",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000002"}
                    },
                };
                // In this branch the value added is null. It stays in the parameter list and is
                // replaced by the placeholder in the final pass at the end of this method.
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS5", Value = report.TRTAMIS5 });
                validationErrors.Add(processMessage);
            }

            // At most one such context is allowed. Unlike the reporting-party rule, a count of 0
            // raises nothing.
            if (Count(report.RPNetExemptionIncomeCount) > 1)
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000429",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Invalid context. The number of RP.NetExemptionIncome contexts cannot exceed 1.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPNetExemptionIncomeLastOccurrenceIndex),
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000429"},
                    },
                });
            }

            if (Count(report.RPNonAssessableNonExemptAmountsCount) > 1)
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000430",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Invalid context. The number of RP.NonAssessableNonExemptAmounts contexts cannot exceed 1.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPNonAssessableNonExemptAmountsLastOccurrenceIndex),
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000430"},
                    },
                });
            }

            // The offset context limit works like the two above; its location points at the last
            // offset context found, through the index recorded for it.
            if (Count(report.RPOffsetCount) > 1)
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000435",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Invalid context. The number of RP.Offset contexts cannot exceed 1.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOffsetLastOccurrenceIndex),
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000435"},
                    },
                });
            }

            // TRTAMIS260 must be a whole, non-negative amount of at most 11 digits: 250 passes,
            // 250.5 fails because zero decimals leave no fractional part in the pattern, and a
            // missing value passes.
            if (NotMonetary(report.TRTAMIS260, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000436",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Assessable Income not in a valid monetary format",
                    LongDescription = "Assessable Income must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Income.Taxable.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000436"}
                    },
                };
                // The amount is reported as text through GetValueOrEmpty, so 250.5 appears as
                // "250.5" in the current culture's format.
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS260", Value = GetValueOrEmpty(report.TRTAMIS260) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS261, "U", 11, 0))
            {
                // The location selects the element by its contextRef. The Id is concatenated as it
                // is, so a null Id gives contextRef='' in the path.
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000437",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Direct Deductions is not in a valid monetary format",
                    LongDescription = "Direct Deductions must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Expense.DeductionsTotal.Amount[@contextRef='" + report.RPAssessableIncomeOtherThanCapitalGainsDirectId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000437"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS261", Value = GetValueOrEmpty(report.TRTAMIS261) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS262, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000438",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Other Deductions is not in a valid monetary format",
                    LongDescription = "Other Deductions must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Expense.DeductionsOther.Amount[@contextRef='" + report.RPAssessableIncomeOtherThanCapitalGainsIndirectId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000438"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS262", Value = GetValueOrEmpty(report.TRTAMIS262) });
                validationErrors.Add(processMessage);
            }

            // Trust components, total unders and total overs for this context all use
            // RPAssessableIncomeOtherThanCapitalGainsId in their locations, so these warnings
            // differ only in element name and code.
            if (NotMonetary(report.TRTAMIS314, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000439",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Trust Components is not in a valid monetary format",
                    LongDescription = "Trust Components must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Income.TrustComponent.Amount[@contextRef='" + report.RPAssessableIncomeOtherThanCapitalGainsId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000439"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS314", Value = GetValueOrEmpty(report.TRTAMIS314) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS315, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000440",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Total Unders is not in a valid monetary format",
                    LongDescription = "Total Unders must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Income.UnderstatedEntitlement.Amount[@contextRef='" + report.RPAssessableIncomeOtherThanCapitalGainsId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000440"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS315", Value = GetValueOrEmpty(report.TRTAMIS315) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS316, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000441",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Total Overs is not in a valid monetary format",
                    LongDescription = "Total Overs must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Expense.Overstated.Amount[@contextRef='" + report.RPAssessableIncomeOtherThanCapitalGainsId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000441"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS316", Value = GetValueOrEmpty(report.TRTAMIS316) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS285, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000461",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Determined Trust Components is not in a valid monetary format",
                    LongDescription = "Determined Trust Components must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Income.Net.Amount[@contextRef='" + report.RPNetExemptionIncomeId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000461"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS285", Value = GetValueOrEmpty(report.TRTAMIS285) });
                validationErrors.Add(processMessage);
            }

            // The offset amounts put RPOffsetId in their locations even when the count rule above
            // has reported more than one offset context, so the path names only the single Id the
            // report object exposes.
            if (NotMonetary(report.TRTAMIS295, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000467",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Trust Components is not in a valid monetary format",
                    LongDescription = "Trust Components must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Income.TrustComponent.Amount[@contextRef='" + report.RPOffsetId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000467"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS295", Value = GetValueOrEmpty(report.TRTAMIS295) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS296, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000468",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Total Unders is not in a valid monetary format",
                    LongDescription = "Total Unders must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Income.UnderstatedEntitlement.Amount[@contextRef='" + report.RPOffsetId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000468"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS296", Value = GetValueOrEmpty(report.TRTAMIS296) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS297, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000469",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Total Overs is not in a valid monetary format",
                    LongDescription = "Total Overs must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Expense.Overstated.Amount[@contextRef='" + report.RPOffsetId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000469"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS297", Value = GetValueOrEmpty(report.TRTAMIS297) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS299, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000471",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Determined Trust Components is not in a valid monetary format",
                    LongDescription = "Determined Trust Components must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Income.Net.Amount[@contextRef='" + report.RPOffsetId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000471"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS299", Value = GetValueOrEmpty(report.TRTAMIS299) });
                validationErrors.Add(processMessage);
            }

            // This location has no contextRef predicate, so it selects every element of that name
            // in the instance.
            if (NotMonetary(report.TRTAMIS300, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000472",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Trust Component Deficits is not in a valid monetary format",
                    LongDescription = "Trust Component Deficits must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Income.TrustDeficitComponent.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000472"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS300", Value = GetValueOrEmpty(report.TRTAMIS300) });
                validationErrors.Add(processMessage);
            }

            // TRTAMIS309 is one of the seven tax-loss amounts that also feed the carried-forward
            // balance rule further down; there a badly formatted value still counts at its numeric
            // value.
            if (NotMonetary(report.TRTAMIS309, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000480",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Balance of Tax Losses Brought Forward from Prior Income Years is not in a valid monetary format",
                    LongDescription = "Balance of Tax Losses Brought Forward from Prior Income Years must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Tax.Losses.BalanceOfTaxLossesBroughtForwardFromPriorYear.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000480"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS309", Value = GetValueOrEmpty(report.TRTAMIS309) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS310, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000481",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Tax Losses Deducted is not in a valid monetary format",
                    LongDescription = "Tax Losses Deducted must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Tax.Losses.Deducted.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000481"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS310", Value = GetValueOrEmpty(report.TRTAMIS310) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS311, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000482",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Tax Losses Carried Forward to Later Income Years is not in a valid monetary format",
                    LongDescription = "Tax Losses Carried Forward to Later Income Years must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000482"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS311", Value = GetValueOrEmpty(report.TRTAMIS311) });
                validationErrors.Add(processMessage);
            }

            // Only non-blank text is tested. The pattern allows letters, digits, space and the
            // punctuation listed in the message, and * also allows an empty match. IgnoreCase
            // changes nothing, because both letter ranges are listed. "Class A" passes, while
            // "Class A#" or text containing a tab fails.
            if (!string.IsNullOrWhiteSpace(report.TRTAMIS313) && !IsMatch(report.TRTAMIS313, "^[a-zA-Z0-9!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ ]*$", RegexOptions.IgnoreCase))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000507",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Name of Attribution Managed Investment Trust (AMIT) Class contains invalid text",
                    LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                    Location = "/xbrli:xbrl/tns:IncomeTax.AttributionManagedInvestmentTrustClass.Description",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000507"}
                    },
                };
                // GetValueOrEmpty returns the text unchanged here, since this branch is reached
                // only for non-blank text.
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS313", Value = GetValueOrEmpty(report.TRTAMIS313) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS318, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000513",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Uplift of tax losses of designated infrastructure project entities is not in a valid monetary format",
                    LongDescription = "Uplift of tax losses of designated infrastructure project entities must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Tax.Losses.Uplift.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000513"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS318", Value = GetValueOrEmpty(report.TRTAMIS318) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS319, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000514",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Net Forgiven Amount of Debt is not in a valid monetary format",
                    LongDescription = "Net Forgiven Amount of Debt must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Tax.Losses.ForgivenDebtNet.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000514"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS319", Value = GetValueOrEmpty(report.TRTAMIS319) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS320, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000515",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Tax Losses Incurred (if any) During the Current Year is not in a valid monetary format",
                    LongDescription = "Tax Losses Incurred (if any) During the Current Year must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Tax.Losses.Incurred.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000515"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS320", Value = GetValueOrEmpty(report.TRTAMIS320) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS321, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000516",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Net exempt Income is not in a valid monetary format",
                    LongDescription = "Net exempt Income must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Tax.Losses.ExemptIncomeNet.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000516"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS321", Value = GetValueOrEmpty(report.TRTAMIS321) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS322, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000517",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Tax losses forgone is not in a valid monetary format",
                    LongDescription = "Tax Losses forgone must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Tax.Losses.Forgone.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000517"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS322", Value = GetValueOrEmpty(report.TRTAMIS322) });
                validationErrors.Add(processMessage);
            }

            // Carried-forward balance: TRTAMIS311 must equal 309 + 318 − 319 + 320 − 321 − 322 −
            // 310. With 309 = 100, 318 = 10, 319 = 5, 320 = 20, 321 = 3, 322 = 2 and 310 = 30,
            // that is 90, so 311 must be 90. Missing amounts count as 0, so a report with none of
            // these fields gives 0 = 0 and passes, while a missing 311 against a non-zero total is
            // reported.
            if (report.TRTAMIS311.GetValueOrDefault() != (report.TRTAMIS309.GetValueOrDefault() + report.TRTAMIS318.GetValueOrDefault() - report.TRTAMIS319.GetValueOrDefault() + report.TRTAMIS320.GetValueOrDefault() - report.TRTAMIS321.GetValueOrDefault() - report.TRTAMIS322.GetValueOrDefault() - report.TRTAMIS310.GetValueOrDefault()))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000524",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Tax Losses Carried Forward to Later Income Years amount is incorrect",
                    LongDescription = "Tax Losses Carried Forward to Later Income Years for Tax Losses Information must equal the sum of Balance of Tax Losses Brought Forward from Prior Income Years, Uplift of Tax Losses of Designated Infrastructure Project Entities and Tax Loss Incurred (if any) During the Current Year, less Net Forgiven Amount of Debt, Net Exempt Income, Tax Losses Forgone and Tax Losses Deducted",
                    Location = "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000524"}
                    },
                };
                // All eight amounts are attached, so the message shows every input of the sum.
                // Missing ones show as "" here and become the placeholder in the final pass.
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS311", Value = GetValueOrEmpty(report.TRTAMIS311) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS309", Value = GetValueOrEmpty(report.TRTAMIS309) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS318", Value = GetValueOrEmpty(report.TRTAMIS318) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS319", Value = GetValueOrEmpty(report.TRTAMIS319) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS320", Value = GetValueOrEmpty(report.TRTAMIS320) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS321", Value = GetValueOrEmpty(report.TRTAMIS321) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS322", Value = GetValueOrEmpty(report.TRTAMIS322) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS310", Value = GetValueOrEmpty(report.TRTAMIS310) });
                validationErrors.Add(processMessage);
            }

            // TRTAMIS265 and TRTAMIS266 are checked only for format here; neither one enters the
            // balance rule or the trust components comparison.
            if (NotMonetary(report.TRTAMIS265, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000527",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Carry-Forward Trust Component Deficits is not in a valid monetary format",
                    LongDescription = "Carry-Forward Trust Component Deficits must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Expense.CarryForwardTrustComponentDeficit.Amount[@contextRef='" + report.RPAssessableIncomeOtherThanCapitalGainsId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000527"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS265", Value = GetValueOrEmpty(report.TRTAMIS265) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS266, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000528",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Determined Trust Components is not in a valid monetary format",
                    LongDescription = "Determined Trust Components must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Income.Net.Amount[@contextRef='" + report.RPAssessableIncomeOtherThanCapitalGainsId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000528"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS266", Value = GetValueOrEmpty(report.TRTAMIS266) });
                validationErrors.Add(processMessage);
            }

            // Length trims first, so 200 characters with spaces around them still pass, and 201
            // significant characters fail. This runs independently of the character rule above, so
            // one name can raise both warnings.
            if (Length(report.TRTAMIS313) > 200)
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000532",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Name of Attribution Managed Investment Trust (AMIT) Class must not exceed 200 characters",
                    LongDescription = "For Name of Attribution Managed Investment Trust (AMIT) Class, the maximum allowable characters for this form is 200",
                    Location = "/xbrli:xbrl/tns:IncomeTax.AttributionManagedInvestmentTrustClass.Description",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000532"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS313", Value = GetValueOrEmpty(report.TRTAMIS313) });
                validationErrors.Add(processMessage);
            }

            // The amount for the non-assessable context is checked only for format; no other rule
            // here reads TRTAMIS332.
            if (NotMonetary(report.TRTAMIS332, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000601",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Determined Trust Components is not in a valid monetary format",
                    LongDescription = "Determined Trust Components must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Income.Net.Amount[@contextRef='" + report.RPNonAssessableNonExemptAmountsId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000601"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS332", Value = GetValueOrEmpty(report.TRTAMIS332) });
                validationErrors.Add(processMessage);
            }

            // Triggered by a non-blank TRTAMIS313 with no TRTAMIS323. A whitespace-only name does
            // not require the count.
            if (!report.TRTAMIS323.HasValue && !string.IsNullOrWhiteSpace(report.TRTAMIS313))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000602",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Number of Members in the AMIT Class at the End of the Income Year must be provided",
                    LongDescription = "Number of Members in the AMIT Class at the end of the Income Year and must be provided when Name of Attribution Managed Investment Trust (AMIT) Class is provided",
                    Location = "/xbrli:xbrl/tns:IncomeTax.AttributionManagedInvestmentTrustClassMembers.Count",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000602"}
                    },
                };
                // Unlike the other parameters, this one uses GetValueOrDefault, so the missing
                // count is reported as "0" and is not replaced by the placeholder.
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS323", Value = report.TRTAMIS323.GetValueOrDefault().ToString() });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS313", Value = GetValueOrEmpty(report.TRTAMIS313) });
                validationErrors.Add(processMessage);
            }

            // Fires only when a trust component amount (TRTAMIS314 or TRTAMIS327) is above 0 and
            // the four deduction amounts together exceed the six income amounts together. With 314
            // = 1, deductions 261 = 50 and 262 = 60 give 110, and income 260 = 100 gives 100, so
            // 110 > 100 raises the warning; 110 against 110 raises nothing. Amounts 336 to 339 are
            // checked as signed, so negative values there lower the income side. Missing amounts
            // count as 0.
            if (((report.TRTAMIS314.GetValueOrDefault() > 0) || (report.TRTAMIS327.GetValueOrDefault() > 0)) && ((report.TRTAMIS261.GetValueOrDefault() + report.TRTAMIS325.GetValueOrDefault() + report.TRTAMIS262.GetValueOrDefault() + report.TRTAMIS326.GetValueOrDefault()) > (report.TRTAMIS260.GetValueOrDefault() + report.TRTAMIS336.GetValueOrDefault() + report.TRTAMIS337.GetValueOrDefault() + report.TRTAMIS324.GetValueOrDefault() + report.TRTAMIS338.GetValueOrDefault() + report.TRTAMIS339.GetValueOrDefault())))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000603",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Trust Components amount is incorrect",
                    LongDescription = "For assessable income details, Trust Components amounts must not be provided when the sum of all Direct Deductions and Other Deductions amounts exceeds the sum of all Assessable Income amounts.",
                    Location = "/xbrli:xbrl/tns:Income.TrustComponent.Amount[@contextRef='" + report.RPAssessableIncomeOtherThanCapitalGainsId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000603"}
                    },
                };
                // Every operand of the condition is attached, twelve in all, so the comparison can
                // be redone from the message alone.
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS314", Value = GetValueOrEmpty(report.TRTAMIS314) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS327", Value = GetValueOrEmpty(report.TRTAMIS327) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS261", Value = GetValueOrEmpty(report.TRTAMIS261) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS325", Value = GetValueOrEmpty(report.TRTAMIS325) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS262", Value = GetValueOrEmpty(report.TRTAMIS262) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS326", Value = GetValueOrEmpty(report.TRTAMIS326) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS260", Value = GetValueOrEmpty(report.TRTAMIS260) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS336", Value = GetValueOrEmpty(report.TRTAMIS336) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS337", Value = GetValueOrEmpty(report.TRTAMIS337) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS324", Value = GetValueOrEmpty(report.TRTAMIS324) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS338", Value = GetValueOrEmpty(report.TRTAMIS338) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS339", Value = GetValueOrEmpty(report.TRTAMIS339) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS324, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000604",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Net Capital Gain is not in a valid monetary format",
                    LongDescription = "Net Capital Gain must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Income.CapitalGainsNetCredit.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000604"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS324", Value = GetValueOrEmpty(report.TRTAMIS324) });
                validationErrors.Add(processMessage);
            }

            // TRTAMIS325 is also on the deduction side of the trust components comparison above,
            // which reads it as 0 when absent.
            if (NotMonetary(report.TRTAMIS325, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000605",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Direct Deductions is not in a valid monetary format",
                    LongDescription = "Direct Deductions must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Expense.DeductionsTotal.Amount[@contextRef='" + report.RPAssessableIncomeCapitalGainsDirectId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000605"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS325", Value = GetValueOrEmpty(report.TRTAMIS325) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS326, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000606",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Other Deductions is not in a valid monetary format",
                    LongDescription = "Other Deductions must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Expense.DeductionsOther.Amount[@contextRef='" + report.RPAssessableIncomeCapitalGainsIndirectId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000606"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS326", Value = GetValueOrEmpty(report.TRTAMIS326) });
                validationErrors.Add(processMessage);
            }

            // TRTAMIS327 is format-checked here and also acts as a trigger in the trust components
            // comparison above, where any value over 0 counts.
            if (NotMonetary(report.TRTAMIS327, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000607",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Trust Components is not in a valid monetary format",
                    LongDescription = "Trust Components must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Income.TrustComponent.Amount[@contextRef='" + report.RPAssessableIncomeCapitalGainsId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000607"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS327", Value = GetValueOrEmpty(report.TRTAMIS327) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS328, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000608",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Total Unders is not in a valid monetary format",
                    LongDescription = "Total Unders must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Income.UnderstatedEntitlement.Amount[@contextRef='" + report.RPAssessableIncomeCapitalGainsId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000608"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS328", Value = GetValueOrEmpty(report.TRTAMIS328) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS329, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000609",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Total Overs is not in a valid monetary format",
                    LongDescription = "Total Overs must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Expense.Overstated.Amount[@contextRef='" + report.RPAssessableIncomeCapitalGainsId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000609"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS329", Value = GetValueOrEmpty(report.TRTAMIS329) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS330, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000610",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Determined Trust Components is not in a valid monetary format",
                    LongDescription = "Determined Trust Components must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Income.Net.Amount[@contextRef='" + report.RPAssessableIncomeCapitalGainsId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000610"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS330", Value = GetValueOrEmpty(report.TRTAMIS330) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS331, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000611",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Carry-Forward Trust Component Deficits is not in a valid monetary format",
                    LongDescription = "Carry-Forward Trust Component Deficit must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                    Location = "/xbrli:xbrl/tns:Expense.CarryForwardTrustComponentDeficit.Amount[@contextRef='" + report.RPAssessableIncomeCapitalGainsId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000611"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS331", Value = GetValueOrEmpty(report.TRTAMIS331) });
                validationErrors.Add(processMessage);
            }

            // The six checks starting here each allow at most one context of an income kind; as
            // with the net exemption rule, an absent context with count 0 passes.
            if (Count(report.RPAssessableIncomeOtherThanCapitalGainsCount) > 1)
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000612",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Invalid context. The number of RP.AssessableIncomeOtherThanCapitalGains contexts cannot exceed 1.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPAssessableIncomeOtherThanCapitalGainsLastOccurrenceIndex),
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000612"},
                    },
                });
            }

            if (Count(report.RPAssessableIncomeOtherThanCapitalGainsDirectCount) > 1)
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000613",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Invalid context. The number of RP.AssessableIncomeOtherThanCapitalGains.Direct contexts cannot exceed 1.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPAssessableIncomeOtherThanCapitalGainsDirectLastOccurrenceIndex),
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000613"},
                    },
                });
            }

            if (Count(report.RPAssessableIncomeOtherThanCapitalGainsIndirectCount) > 1)
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000614",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Invalid context. The number of RP.AssessableIncomeOtherThanCapitalGains.Indirect contexts cannot exceed 1.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPAssessableIncomeOtherThanCapitalGainsIndirectLastOccurrenceIndex),
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000614"},
                    },
                });
            }

            if (Count(report.RPAssessableIncomeCapitalGainsCount) > 1)
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000615",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Invalid context. The number of RP.AssessableIncomeCapitalGains contexts cannot exceed 1.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPAssessableIncomeCapitalGainsLastOccurrenceIndex),
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000615"},
                    },
                });
            }

            if (Count(report.RPAssessableIncomeCapitalGainsDirectCount) > 1)
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000616",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Invalid context. The number of RP.AssessableIncomeCapitalGains.Direct contexts cannot exceed 1.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPAssessableIncomeCapitalGainsDirectLastOccurrenceIndex),
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000616"},
                    },
                });
            }

            if (Count(report.RPAssessableIncomeCapitalGainsIndirectCount) > 1)
            {
                validationErrors.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000617",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Invalid context. The number of RP.AssessableIncomeCapitalGains.Indirect contexts cannot exceed 1.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPAssessableIncomeCapitalGainsIndirectLastOccurrenceIndex),
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000617"},
                    },
                });
            }

            // Same trigger as the member-count rule: a non-blank TRTAMIS313 with no TRTAMIS317
            // answer. Either true or false satisfies it.
            if (!report.TRTAMIS317.HasValue && !string.IsNullOrWhiteSpace(report.TRTAMIS313))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000618",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Is this the Final Schedule for this class (where the schedule relates to a separate class)?' must be provided",
                    LongDescription = "Is this the Final Schedule for this Class (Where the Schedule Relates to a Separate Class)? must be provided when Name of Attribution Managed Investment Trust (AMIT) Class is provided",
                    Location = "/xbrli:xbrl/tns:Lodgment.FinalReturn.Indicator",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000618"}
                    },
                };
                // A missing bool goes through GetValueOrEmpty and comes out as "", so it is shown
                // as the placeholder after the final pass.
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS317", Value = GetValueOrEmpty(report.TRTAMIS317) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS313", Value = GetValueOrEmpty(report.TRTAMIS313) });
                validationErrors.Add(processMessage);
            }

            // Total assets, total liabilities and debt deduction use the same unsigned 11-digit
            // test as the earlier amounts, with a general long description instead of a
            // field-specific one.
            if (NotMonetary(report.TRTAMIS333, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000619",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Total Assets is not in a valid monetary format",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Assets.Total.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000619"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS333", Value = GetValueOrEmpty(report.TRTAMIS333) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS334, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000621",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Total Liabilities is not in a valid monetary format",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Liabilities.Total.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000621"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS334", Value = GetValueOrEmpty(report.TRTAMIS334) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS335, "U", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000623",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Debt Deduction is not in a valid monetary format",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Liabilities.ThinCapitalisation.DeductionDebt.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000623"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS335", Value = GetValueOrEmpty(report.TRTAMIS335) });
                validationErrors.Add(processMessage);
            }

            // Signed test: an optional leading minus, then 1 to 11 digits, so -250 and 250 both
            // pass while -250.5 fails. These signed-amount messages carry no long description.
            if (NotMonetary(report.TRTAMIS336, "S", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000630",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Non-Concessional MIT Income not in a valid monetary format.",
                    Location = "/xbrli:xbrl/tns:Income.NonConcessionalManagedInvestmentTrust.Amount[@contextRef='" + report.RPAssessableIncomeOtherThanCapitalGainsId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000630"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS336", Value = GetValueOrEmpty(report.TRTAMIS336) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS337, "S", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000631",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Excluded from non-Concessional MIT Income not in a valid monetary format.",
                    Location = "/xbrli:xbrl/tns:Income.ExcludedFromNonConcessionalManagedInvestmentTrust.Amount[@contextRef='" + report.RPAssessableIncomeOtherThanCapitalGainsId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000631"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS337", Value = GetValueOrEmpty(report.TRTAMIS337) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS338, "S", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000632",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Non-Concessional MIT Income not in a valid monetary format.",
                    Location = "/xbrli:xbrl/tns:Income.NonConcessionalManagedInvestmentTrust.Amount[@contextRef='" + report.RPAssessableIncomeCapitalGainsId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000632"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS338", Value = GetValueOrEmpty(report.TRTAMIS338) });
                validationErrors.Add(processMessage);
            }

            if (NotMonetary(report.TRTAMIS339, "S", 11, 0))
            {
                var processMessage = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMIS.000633",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Excluded from non-Concessional MIT Income not in a valid monetary format.",
                    Location = "/xbrli:xbrl/tns:Income.ExcludedFromNonConcessionalManagedInvestmentTrust.Amount[@contextRef='" + report.RPAssessableIncomeCapitalGainsId + "']",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMIS.000633"}
                    },
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "TRTAMIS339", Value = GetValueOrEmpty(report.TRTAMIS339) });
                validationErrors.Add(processMessage);
            }

            // Final pass over every message: each parameter gets a name and a value, and both are
            // cut to the configured lengths. It changes the parameter objects in place, so the
            // list returned below holds the adjusted values.
            foreach(var message in validationErrors)
            {
                // A message with no parameter list is skipped, though each message built above has
                // one that holds at least the rule identifier.
                if (message.Parameters == null)
                {
                    continue;
                }

                foreach(DataContracts.ProcessMessageParameter param in message.Parameters)
                {
                    // Names are filled before their length check, so a placeholder longer than the
                    // name limit is itself cut.
                    if (string.IsNullOrEmpty(param.Name))
                    {
                        param.Name = _emptyParameterValue;
                    }

                    // The cut keeps characters from the start of the name. The limit must be at
                    // least 1, since Substring with a negative length throws.
                    if (param.Name.Length > _maxParameterNameLength)
                    {
                        param.Name = param.Name.Substring(0, _maxParameterNameLength - 1);
                    }

                    // Only null or empty values are replaced, so a value made of spaces is kept;
                    // most parameters have already had blank strings turned into "" by
                    // GetValueOrEmpty.
                    if (string.IsNullOrEmpty(param.Value))
                    {
                        param.Value = _emptyParameterValue;
                    }

                    // Long values are cut from the start in the same way as names, so only the end
                    // of an overlong text is lost.
                    if (param.Value.Length > _maxParameterValueLength)
                    {
                        param.Value = param.Value.Substring(0, _maxParameterValueLength - 1);
                    }
                }
            }

            // The list holds only warnings; an empty list means no rule fired for this report.
            return validationErrors;
        }
    }
}
