/*
 * Checks one DIDS2018 report against a fixed series of field rules and returns each failure as a
 * ProcessMessageDocument. ValidateReport first stores the report in ConsumedReport. It then tests
 * each rule in turn. A failing rule builds a message with a code, severity, description, location
 * path, a RuleIdentifier parameter and the offending field values, and appends it to a list. No
 * rule stops the run, so one report can yield many messages, always in the same order. After the
 * rules, every parameter name and value is given a placeholder when empty and shortened when it
 * exceeds the limits set in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationDIDS
{
    /// <summary>
    /// Each ValidateReport call builds its own message list. The only state kept between calls is
    /// ConsumedReport and the three limits fixed by the constructor.
    /// </summary>
    public class DIDS2018Validator
    {
        /// <summary>
        /// Upper bound on parameter name length, applied in the final pass of ValidateReport.
        /// Longer names are cut with Substring(0, limit - 1), so a limit below 1 would make that
        /// call throw for any non-empty name.
        /// </summary>
        int _maxParameterNameLength;
        /// <summary>
        /// Upper bound on parameter value length, applied the same way as the name limit in the
        /// final pass. With the default of 4096, only very long raw field values are shortened.
        /// </summary>
        int _maxParameterValueLength;
        /// <summary>
        /// Written into any parameter name or value that is null or empty. The length check runs
        /// after this assignment, so a placeholder longer than a limit is itself shortened.
        /// </summary>
        string _emptyParameterValue;

        /// <summary>
        /// The defaults are 20 characters for names, 4096 for values and "EMPTY" as the
        /// placeholder. For example, the name "RuleIdentifier" has 14 characters and is kept as is.
        /// </summary>
        public DIDS2018Validator(int maxParameterNameLength = 20,
                                int maxParameterValueLength = 4096,
                                string emptyParameterValue = "EMPTY")
        {
             _maxParameterNameLength = maxParameterNameLength;
             _maxParameterValueLength = maxParameterValueLength;
             _emptyParameterValue = emptyParameterValue;
        }
        #region Utility Methods
        private static readonly Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();

        /// <summary>
        /// Both inputs null gives null rather than an empty sequence. One null input gives the
        /// other input with duplicates removed. Two inputs go through LINQ Union, which also drops
        /// duplicates and keeps first-seen order, e.g. {"a","b"} and {"b","c"} give {"a","b","c"}.
        /// </summary>
        static IEnumerable<string> Union(IEnumerable<string> list1, IEnumerable<string> list2)
        {
            if (list1 == null && list2 == null)
                return null;

            if (list1 == null)
                return list2.Distinct();

            if (list2 == null)
                return list1.Distinct();

            return list1.Union(list2);
        }

        /// <summary>
        /// A null field never matches. Otherwise the integer is turned into text (42 becomes "42")
        /// and tested. The expression is not anchored for the caller, so "4" matches "42" unless
        /// the pattern uses ^ and $.
        /// </summary>
        static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
                return false;

            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        /// <summary>
        /// Returns false for null, so the rules that call it in ValidateReport never fire for a
        /// missing field. An empty string is still tested, so a pattern such as "^$" matches it.
        /// </summary>
        static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
                return false;

            return Regex.IsMatch(field, expression, options);
        }

        /// <summary>
        /// Returns its argument unchanged. This lets rules such as Count(report.RPCount) != 1 have
        /// the same form as the collection overloads.
        /// </summary>
        static int Count(int count)
        {
            return count;
        }

        /// <summary>
        /// Counts only non-null elements, and a null sequence counts as 0. For example, [x, null,
        /// y] gives 2.
        /// </summary>
        static int Count<T>(IEnumerable<T> values)
        {
            if (values != null)
                return values.Where(f => f != null).Count();

            return 0;
        }

        /// <summary>
        /// Same counting as the IEnumerable overload for collections: nulls are skipped and a null
        /// collection gives 0.
        /// </summary>
        static int Count<T>(ICollection<T> values)
        {
            if (values != null)
                return values.Where(f => f != null).Count();

            return 0;
        }

        /// <summary>
        /// Returns the flag unchanged so rule conditions can be written as exists(...).
        /// </summary>
        static bool exists(bool value)
        {
            return value;
        }

        /// <summary>
        /// Gives "" for a missing value and "True" or "False" otherwise. Rule 000041 uses it only
        /// when DIDS20 is null, so it yields "", which the final pass replaces with the
        /// placeholder.
        /// </summary>
        static string GetValueOrEmpty(bool? val)
        {
            if (val == null)
                return string.Empty;

            return val.ToString();
        }

        /// <summary>
        /// A missing date gives "". Otherwise the text comes from DateTime.ToString and so follows
        /// the current culture's format.
        /// </summary>
        static string GetValueOrEmpty(DateTime? val)
        {
            if (val == null)
                return string.Empty;

            return val.ToString();
        }

        /// <summary>
        /// Returns the text between the first occurrence of a and the last occurrence of b. For
        /// "x[ab]y" with "[" and "]": posA is 1, the adjusted start is 2, posB is 4, and the result
        /// is "ab". Returns "" if either marker is absent or if nothing lies between them.
        /// </summary>
        public static string Between(string value, string a, string b)
        {
            var posA = value.IndexOf(a);
            var posB = value.LastIndexOf(b);

            if (posA == -1)
                return "";

            if (posB == -1)
                return "";

            var adjustedPosA = posA + a.Length;

            if (adjustedPosA >= posB)
                return "";

            return value.Substring(adjustedPosA, posB - adjustedPosA);
        }

        /// <summary>
        /// Returns everything before the first occurrence of a. Returns "" when a is absent, and
        /// also when a sits at position 0.
        /// </summary>
        public static string Before(string value, string a)
        {
            var posA = value.IndexOf(a);

            if (posA == -1)
                return "";

            return value.Substring(0, posA);
        }

        /// <summary>
        /// Returns the text after the last occurrence of a. For example, After("--3", "--") finds
        /// position 0, starts at 2 and returns "3". Returns "" when a is absent or ends the string.
        /// </summary>
        public static string After(string value, string a)
        {
            var posA = value.LastIndexOf(a);

            if (posA == -1)
                return "";

            var adjustedPosA = posA + a.Length;

            if (adjustedPosA >= value.Length)
                return "";

            return value.Substring(adjustedPosA);
        }

        /// <summary>
        /// Measures the trimmed ToString text, and null counts as 0. For example, "  Smith  "
        /// counts as 5, so padding never counts toward the 76, 30 or 15 character limits in
        /// ValidateReport.
        /// </summary>
        static int Length(object field)
        {
            if (field == null)
                return 0;

            return field.ToString().Trim().Length;
        }

        /// <summary>
        /// A null sequence gives false. Otherwise the elements are copied to an array and passed to
        /// the params overload.
        /// </summary>
        static bool NotSameValues(IEnumerable<object> nodes)
        {
            if (nodes == null)
                return false;

            return NotSameValues(nodes.Cast<object>().ToArray());
        }

        /// <summary>
        /// True only when every element is distinct, that is when the Distinct count equals the
        /// total count. Nulls count as values. For example, (1,2,3) gives true and (1,1,2) gives
        /// false.
        /// </summary>
        static bool NotSameValues(params object[] nodes)
        {
            if (nodes == null)
                return false;

            return nodes.Select(x=>x).Distinct().Count() == nodes.Count();
        }

        /// <summary>
        /// A null sequence gives false. Otherwise the elements are copied to an array and passed to
        /// the params overload.
        /// </summary>
        static bool HasDuplicateValues(IEnumerable<object> nodes)
        {
            if (nodes == null)
                return false;

            return HasDuplicateValues(nodes.Cast<object>().ToArray());
        }

        /// <summary>
        /// Nulls are removed first, so several nulls never count as duplicates. For example, ("a",
        /// null, null) gives false, while ("a","a") gives true.
        /// </summary>
        static bool HasDuplicateValues(params object[] nodes)
        {
            if (nodes == null)
                return false;

            nodes = nodes.Where(x => x != null).ToArray();

            return (nodes.Select(x => x).Distinct().Count() != nodes.Count());
        }

        /// <summary>
        /// Walks the values and returns the zero-based position of the first one that repeats an
        /// earlier value. For [a,b,a] that is 2. If no value repeats, the loop ends and the result
        /// equals the number of items, e.g. 3 for [a,b,c].
        /// </summary>
        int DuplicateValueIndex(IEnumerable<object> values)
        {
            var index = 0;
            var hashSet = new HashSet<object>();
            foreach (var val in values)
            {
                if(!hashSet.Add(val))
                    return index;

                index++;
            }
            return index;
        }

        /// <summary>
        /// Nullable-struct version of the walk above. The HashSet stores null like any other value,
        /// so a second null counts as a repeat and its position is returned.
        /// </summary>
        int DuplicateValueIndex<T>(IEnumerable<T?> values) where T : struct
        {
            var index = 0;
            var hashSet = new HashSet<T?>();
            foreach (var val in values)
            {
                if(!hashSet.Add(val))
                    return index;

                index++;
            }
            return index;
        }

        /// <summary>
        /// True when the value's text parses as a date under the current culture. A null value
        /// gives false.
        /// </summary>
        static bool IsDate(object value)
        {
            DateTime dt;
            return (value != null && DateTime.TryParse(value.ToString(), out dt));
        }

        /// <summary>
        /// Returns DateTime.MinValue when the text does not parse, including when it is null.
        /// </summary>
        public DateTime AsDate(string dateAsString)
        {
            var result = DateTime.MinValue;

            DateTime dt;
            if (DateTime.TryParse(dateAsString, out dt))
            {
                result = dt;
            }

            return result;
        }

        /// <summary>
        /// A zero part counts as missing and becomes null, which makes the string overload return
        /// null. Other parts get dash prefixes that the string overload's After calls strip again.
        /// For example, (7, 3, 2020) becomes "---7", "--3" and "2020", which is parsed as
        /// "2020-3-7".
        /// </summary>
        public DateTime? ConvertToDate(int day, int month, int year)
        {
            return ConvertToDate(
                day == 0 ? null : "---" + day.ToString(),
                month == 0 ? null : "--" + month.ToString(),
                year == 0 ? null : year.ToString());
        }

        /// <summary>
        /// Any null part gives null. The month keeps the text after its last "--" and the day keeps
        /// the text after its last "---". A day lacking "---" therefore becomes "", the parse of
        /// "2020-3-" fails, and the result is null.
        /// </summary>
        public DateTime? ConvertToDate(string day, string month, string year)
        {
            if (year == null || month == null || day == null)
                return null;

            DateTime result;
            return DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out result) ? result : (DateTime?)null;
        }

        /// <summary>
        /// Same as the string overload, except that a year of 0 counts as missing.
        /// </summary>
        public DateTime? ConvertToDate(string day, string month, int year)
        {
            if (year == 0 || month == null || day == null)
                return null;

            DateTime result;
            return DateTime.TryParse(year.ToString() + "-" + After(month, "--") + "-" + After(day, "---"), out result) ? result : (DateTime?)null;
        }

        /// <summary>
        /// Day of the month from parsed text, or 0 when the text does not parse.
        /// </summary>
        static int Day(string dateAsString)
        {
            var result = 0;

            DateTime dt;
            if (DateTime.TryParse(dateAsString, out dt))
            {
                result = dt.Day;
            }

            return result;
        }

        /// <summary>
        /// Day of the month, or 0 when no date is given.
        /// </summary>
        static int Day(DateTime? date)
        {
            if (date == null)
                return 0;

            return date.Value.Day;
        }

        /// <summary>
        /// Full month name from the "MMMM" format, which follows the current culture (e.g. "March"
        /// under English). Returns the fixed text "NotAMonth" when the input does not parse.
        /// </summary>
        static string Month(string dateAsString)
        {
            string result = null;

            DateTime dt;
            if (DateTime.TryParse(dateAsString, out dt))
            {
                result = dt.ToString("MMMM");
            }
            else
            {
                return "NotAMonth";
            }

            return result;
        }

        /// <summary>
        /// Same month name as the string overload, with "NotAMonth" for a null date.
        /// </summary>
        static string Month(DateTime? date)
        {
            if (date == null)
                return "NotAMonth";

            return date.Value.ToString("MMMM");
        }

        /// <summary>
        /// Month number from 1 to 12, or 0 when the text does not parse.
        /// </summary>
        static int MonthAsInt(string dateAsString)
        {
            var result = 0;

            DateTime dt;
            if (DateTime.TryParse(dateAsString, out dt))
            {
                result = dt.Month;
            }

            return result;
        }

        /// <summary>
        /// Month number, or 0 for a null date.
        /// </summary>
        static int MonthAsInt(DateTime? date)
        {
            if (date == null)
                return 0;

            return date.Value.Month;
        }

        /// <summary>
        /// Calendar year of the parsed text, or 0 when it does not parse.
        /// </summary>
        static int Year(string dateAsString)
        {
            var result = 0;

            DateTime dt;
            if (DateTime.TryParse(dateAsString, out dt))
            {
                result = dt.Year;
            }

            return result;
        }

        /// <summary>
        /// Calendar year, or 0 for a null date.
        /// </summary>
        static int Year(DateTime? date)
        {
            if (date == null)
                return 0;

            return date.Value.Year;
        }

        /// <summary>
        /// Reads the local clock through DateTime.Now and applies a year that starts in month 7, so
        /// the result changes on 1 July local time.
        /// </summary>
        static int CurrentFinancialYear()
        {
            return DateToFinancialYear(DateTime.Now,7);
        }

        /// <summary>
        /// Financial year for a year that starts in month 7. Text that does not parse gives 0.
        /// </summary>
        static int FinancialYear(string dateAsString)
        {
            return DateToFinancialYear(dateAsString,7);
        }

        /// <summary>
        /// Financial year for a year that starts in month 7. A null date gives 0.
        /// </summary>
        static int FinancialYear(DateTime? date)
        {
            return DateToFinancialYear(date,7);
        }

        /// <summary>
        /// Text that does not parse gives 0. Otherwise the result is the same as the DateTime
        /// overload.
        /// </summary>
        static int DateToFinancialYear(string dateAsString, int startingMonth)
        {
            var result = 0;

            DateTime dt;
            if (DateTime.TryParse(dateAsString, out dt))
            {
                result = DateToFinancialYear(dt, startingMonth);
            }

            return result;
        }

        /// <summary>
        /// Months before startingMonth keep their calendar year, and startingMonth onward counts
        /// toward the next year. With startingMonth 7: March 2019 gives 2019 because 7 &gt; 3, and
        /// July 2019 gives 2020.
        /// </summary>
        static int DateToFinancialYear(DateTime? date, int startingMonth)
        {
            if (date == null)
                return 0;

            var year = date.Value.Year;
            var month = date.Value.Month;
            return startingMonth > month ? year : (year + 1);
        }

        /// <summary>
        /// Text that does not parse gives 0. Otherwise the result is the same as the DateTime
        /// overload.
        /// </summary>
        static int FBTYear(string dateAsString)
        {
            var result = 0;

            DateTime dt;
            if (DateTime.TryParse(dateAsString, out dt))
            {
                result = FBTYear(dt);
            }

            return result;
        }

        /// <summary>
        /// April onward counts toward the next year, and January to March keep their calendar year.
        /// For example, 1 April 2019 gives 2020 and 31 March 2019 gives 2019. A null date gives 0.
        /// </summary>
        static int FBTYear(DateTime? date)
        {
            if (date == null)
                return 0;

            return date.Value.Month > 3 ? date.Value.Year + 1 : date.Value.Year;
        }

        /// <summary>
        /// A null date passes through as null. AddMonths caps the day at the end of the target
        /// month, so 31 January plus 1 month lands on the last day of February.
        /// </summary>
        static DateTime? AddMonthsToDate(DateTime? dateTime, int months)
        {
            if (dateTime != null)
                return dateTime.Value.AddMonths(months);

            return null;
        }

        /// <summary>
        /// True when the value's text parses as a decimal under the current culture. A null value
        /// gives false.
        /// </summary>
        static bool IsNumeric(object value)
        {
            decimal dc;
            return (value != null && decimal.TryParse(value.ToString(), out dc));
        }

        /// <summary>
        /// A null amount gives false, so a missing value is left to the required-field rules. The
        /// anchored pattern is built from the arguments: sign "U" forbids a minus, any other sign
        /// text allows an optional leading minus. Whole digits are digits minus decimals, and the
        /// fraction is optional with up to that many decimals. The "0.###…" format drops trailing
        /// zeros, so 100.50 is tested as "100.5".
        /// </summary>
        static bool NotMonetary(decimal? field, string sign, int digits, int decimals)
        {
            if (field == null)
                return false;

            var wholeNumDigits = digits - decimals;
            string signed;
            if (sign == "U")
                signed = @"^";
            else
                signed = @"^-?";
            string fraction;
            if (decimals > 0)
                fraction = @"(\.\d{1," + decimals + @"})?$";
            else
                fraction = @"$";

            return (!Regex.IsMatch(field.Value.ToString("0.#########################"), signed + @"\d{1," + wholeNumDigits + @"}" + fraction));
        }

        /// <summary>
        /// Builds the same pattern as NotMonetary. For example, ("S", 5, 2) gives
        /// ^-?\d{1,3}(\.\d{1,2})?$. Then -123.4 matches and returns false, while 1234 has four
        /// whole digits and returns true.
        /// </summary>
        static bool NotNumeric(decimal? field, string sign, int digits, int decimals)
        {
            if (field == null)
                return false;

            var wholeNumDigits = digits - decimals;
            string signed;
            if (sign == "U")
                signed = @"^";
            else
                signed = @"^-?";
            string fraction;
            if (decimals > 0)
                fraction = @"(\.\d{1," + decimals + @"})?$";
            else
                fraction = @"$";

            return (!Regex.IsMatch(field.Value.ToString("0.#########################"), signed + @"\d{1," + wholeNumDigits + @"}" + fraction));
        }

        /// <summary>
        /// The decimals argument is ignored, and digits caps the number of digits. For example,
        /// 12345 with ("U", 4) returns true, and any negative value with "U" returns true because
        /// the pattern has no minus.
        /// </summary>
        static bool NotNumeric(int? field, string sign, int digits, int decimals = 0)
        {
            if (field == null)
                return false;

            string signed;
            if (sign == "U")
                signed = @"^";
            else
                signed = @"^-?";

            return (!Regex.IsMatch(field.Value.ToString(), signed + @"\d{1," + digits + @"}$"));
        }

        /// <summary>
        /// Same as the int overload for long values. The pattern allows at most digits digits, and
        /// a minus only when sign is not "U".
        /// </summary>
        static bool NotNumeric(long? field, string sign, int digits, int decimals = 0)
        {
            if (field == null)
                return false;

            string signed;
            if (sign == "U")
                signed = @"^";
            else
                signed = @"^-?";

            return (!Regex.IsMatch(field.Value.ToString(), signed + @"\d{1," + digits + @"}$"));
        }

        /// <summary>
        /// The tolerance is inclusive. With expression 100 and range 5, a field of 105 gives false
        /// and 106 gives true.
        /// </summary>
        static bool OutsideRange(decimal field, decimal expression, int range)
        {
            return field < expression - range || field > expression + range;
        }

        /// <summary>
        /// A missing identifier or ABN gives false, meaning no failure is reported. After trimming,
        /// a 14-character value passes only when its first 11 characters equal the ABN and its last
        /// 3 parse as an int. A 9-character value passes only as three letters, four digits and two
        /// letters, e.g. "ABC1234DE". Every other length fails.
        /// </summary>
        static bool FailsUSIAlgorithm(string usi, string abn)
        {
            bool result = true;

            if (usi == null || abn == null)
            {
                result = false;
            }
            else
            {
                usi = usi.Trim();
                abn = abn.Trim();

                if (usi.Length == 14)
                {
                    int parsedValue;
                    if (usi.Substring(0, 11) == abn && int.TryParse(usi.Substring(11, 3), out parsedValue))
                    {
                        result = false;
                    }
                }
                else if (usi.Length == 9)
                {
                    if (Regex.IsMatch(usi, @"^([a-zA-Z]{3}\d{4}[a-zA-Z]{2})$"))
                    {
                        result = false;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Null gives false. Otherwise the trimmed text must be exactly 8 digits. The weights
        /// 7,9,8,4,6,3,5,1 are applied to the digits in order, and the sum must be divisible by 11.
        /// For example, "10000004" gives 7 + 4 = 11 and passes, while "10000001" gives 8 and fails.
        /// </summary>
        static bool FailsTANAlgorithm(string tan)
        {
            if (tan == null)
                return false;

            tan = tan.Trim();

            decimal value;
            if (!decimal.TryParse(tan, out value) || !Regex.IsMatch(tan, "^[0-9]+$"))
                return true;

            if (tan.Length != 8)
                return true;

            const decimal MODULUS11 = 11;
            decimal modulusCheck = ((7 * int.Parse(tan.Substring(0, 1)) + 9 * int.Parse(tan.Substring(1, 1)) +
                8 * int.Parse(tan.Substring(2, 1)) + 4 * int.Parse(tan.Substring(3, 1)) + 6 * int.Parse(tan.Substring(4, 1)) +
                3 * int.Parse(tan.Substring(5, 1)) + 5 * int.Parse(tan.Substring(6, 1)) + 1 * int.Parse(tan.Substring(7, 1))) % MODULUS11);

            return modulusCheck != 0;
        }

        /// <summary>
        /// Null gives false. Otherwise the trimmed text must be 11 digits. The first digit minus 1
        /// is weighted by 10, the rest by 1,3,5,…,19, and the sum must be divisible by 89. For
        /// example, "10000000000" sums to 0 and passes. A leading 0 contributes -10, and C# % keeps
        /// the sign, so -10 % 89 is -10 and fails.
        /// </summary>
        static bool FailsABNAlgorithm(string abn)
        {
            if (abn == null)
                return false;

            abn = abn.Trim();

            decimal value;
            if (!decimal.TryParse(abn, out value) || !Regex.IsMatch(abn, "^[0-9]+$"))
                return true;

            if (abn.Length != 11)
                return true;

            const decimal MODULUS89 = 89;
            decimal modulusCheck = ((10 * (int.Parse(abn.Substring(0, 1)) - 1)
                        + int.Parse(abn.Substring(1, 1)) + 3 * int.Parse(abn.Substring(2, 1))
                            + 5 * int.Parse(abn.Substring(3, 1)) + 7 * int.Parse(abn.Substring(4, 1))
                                + 9 * int.Parse(abn.Substring(5, 1)) + 11 * int.Parse(abn.Substring(6, 1))
                                    + 13 * int.Parse(abn.Substring(7, 1)) + 15 * int.Parse(abn.Substring(8, 1))
                                        + 17 * int.Parse(abn.Substring(9, 1)) + 19 * int.Parse(abn.Substring(10, 1))) % MODULUS89);

            return modulusCheck != 0;
        }

        /// <summary>
        /// Null gives false. Otherwise the trimmed text must be 9 digits. The first eight are
        /// weighted 8 down to 1, and the expected ninth digit is (10 - sum % 10) % 10. For example,
        /// "000000019" has sum 1, remainder 1 and expected digit 9, so it passes. For "000000000"
        /// the outer modulo turns 10 into 0, so it also passes.
        /// </summary>
        static bool FailsACNAlgorithm(string acn)
        {
            if (acn == null)
                return false;

            acn = acn.Trim();

            decimal value;
            if (!decimal.TryParse(acn, out value) || !Regex.IsMatch(acn, "^[0-9]+$"))
                return true;

            if (acn.Length != 9)
                return true;

            const decimal MODULUS10 = 10;
            decimal weightedSum = (decimal)((8 * int.Parse(acn.Substring(0, 1))) +
                                    (7 * int.Parse(acn.Substring(1, 1))) +
                                    (6 * int.Parse(acn.Substring(2, 1))) +
                                    (5 * int.Parse(acn.Substring(3, 1))) +
                                    (4 * int.Parse(acn.Substring(4, 1))) +
                                    (3 * int.Parse(acn.Substring(5, 1))) +
                                    (2 * int.Parse(acn.Substring(6, 1))) +
                                    (1 * int.Parse(acn.Substring(7, 1))));
            decimal ninthDigit = (decimal)int.Parse(acn.Substring(8, 1));
            decimal modulusRemainder = weightedSum % MODULUS10;
            decimal modulusCheck = (MODULUS10 - modulusRemainder) % MODULUS10;

            return (modulusCheck != ninthDigit);
        }

        /// <summary>
        /// Null gives false. After trimming and removing leading zeros, the text must be all digits
        /// and 8 or 9 long; longer numbers fail. The first seven digits are weighted 1,4,3,7,5,8,6,
        /// and the total must be divisible by 11. "000000000" becomes "" after zero removal, fails
        /// the decimal parse, and returns true.
        /// </summary>
        static bool FailsTFNAlgorithm(string tfn)
        {
            if (tfn == null)
                return false;

            tfn = tfn.Trim();

            // Note that we need to strip the leading 0 that we allow to be used to pad to nine characters.
            tfn = Regex.Replace(tfn, "^0+", "");

            decimal value;
            if (!decimal.TryParse(tfn, out value) || !Regex.IsMatch(tfn, "^[0-9]+$"))
                return true;

            const decimal MODULUS11 = 11;
            bool isSufficientDigits = tfn.Length >= 8;

            if(!isSufficientDigits)
                return true;

            decimal sharedSum = (decimal)(1 * int.Parse(tfn.Substring(0, 1)) + 4 * int.Parse(tfn.Substring(1, 1)) +
                3 * int.Parse(tfn.Substring(2, 1)) + 7 * int.Parse(tfn.Substring(3, 1)) + 5 * int.Parse(tfn.Substring(4, 1)) +
                8 * int.Parse(tfn.Substring(5, 1)) + 6 * int.Parse(tfn.Substring(6, 1)));

            decimal term8 = (decimal)(9 * int.Parse(tfn.Substring(7, 1)));

            // An eight-digit number adds its last digit weighted by 10. For example, "10000001"
            // gives 1 + 10 = 11 and passes. A number padded as "012345678" becomes eight digits
            // and takes this branch.
            if(tfn.Length == 8)
            {
                decimal likeEight = (decimal)(10 * int.Parse(tfn.Substring(7, 1)));

                return ((sharedSum + likeEight) % MODULUS11) != 0;
            }
            
            // A nine-digit number adds its eighth digit weighted by 9 and its ninth weighted by 10
            // to the shared sum.
            if(tfn.Length == 9)
            {
                decimal term9 = (decimal)(10 * int.Parse(tfn.Substring(8, 1)));

                return ((sharedSum + term8 + term9) % MODULUS11) != 0;
            }

            return true;
        }

        /// <summary>
        /// Picks one of the two amounts by the condition, and whichever amount is chosen counts as
        /// 0 when null.
        /// </summary>
        static decimal ConditionalValue(bool expression, decimal? trueVal, decimal? falseVal)
        {
            return expression ? trueVal ?? 0 : falseVal ?? 0;
        }

        /// <summary>
        /// Returns 0 when the text does not parse, because TryParse leaves the result at its
        /// default.
        /// </summary>
        static decimal AsNumeric(string value)
        {
            decimal result;
            decimal.TryParse(value, out result);
            return result;
        }

        /// <summary>
        /// The flag letters are turned into RegexOptions before matching. flags must not be null,
        /// because GetRegexOption calls ToCharArray on it.
        /// </summary>
        static bool RegexMatch(int? field, string expression, string flags = "")
        {
            return IsMatch(field, expression, GetRegexOption(flags));
        }

        /// <summary>
        /// String-field version of the flag-driven match. A null field still gives false through
        /// IsMatch.
        /// </summary>
        static bool RegexMatch(string field, string expression, string flags = "")
        {
            return IsMatch(field, expression, GetRegexOption(flags));
        }

        /// <summary>
        /// Each recognised letter adds one option and other characters are ignored. For example,
        /// "im" gives IgnoreCase | Multiline, and "g" gives None.
        /// </summary>
        static RegexOptions GetRegexOption(string flags)
        {
            var result = RegexOptions.None;

            var flagChars = flags.ToCharArray();
            foreach (var flagChar in flagChars)
            {
                switch (flagChar)
                {
                    case 'i':
                        result |= RegexOptions.IgnoreCase;
                        break;
                    case 'm':
                        result |= RegexOptions.Multiline;
                        break;
                    case 's':
                        result |= RegexOptions.Singleline;
                        break;
                    case 'n':
                        result |= RegexOptions.ExplicitCapture;
                        break;
                    case 'x':
                        result |= RegexOptions.IgnorePatternWhitespace;
                        break;
                }
            }

            return result;
        }

        #endregion Utility Methods

        /// <summary>
        /// Builds the index suffix for a location path. Zero or negative gives "", so the path
        /// names no position. For example, 3 gives "[3]", appended to "/xbrli:xbrl/xbrli:context".
        /// </summary>
        public string OccurrenceIndex(int occurrenceIndex)
        {
            if (occurrenceIndex <= 0)
                return "";

            return "[" + occurrenceIndex + "]";
        }

        /// <summary>
        /// Holds the report passed to the latest ValidateReport call and can be set only from
        /// inside the class.
        /// </summary>
        public DIDS2018 ConsumedReport { get; private set; }

        /// <summary>
        /// report must not be null, because the first rule reads its fields. The rules run one
        /// after another and never stop early, so the list holds every failure in rule order. A
        /// final pass then normalises all parameters, and the caller receives a new list on each
        /// call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public List<ProcessMessageDocument> ValidateReport(DIDS2018 report)
        {
            List<ProcessMessageDocument> messageQueue = new List<ProcessMessageDocument>();

            // Set before any rule runs, so ConsumedReport already points at this report even if a
            // later step throws.
            ConsumedReport = report;

            ProcessMessageDocument reportItem;

            // Rule 000001 compares the trimmed length of DIDS12 with 76. For example, 77 visible
            // characters are flagged, while 76 characters plus trailing spaces are not.
            if (Length(report.DIDS12) > 76)
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.DIDS.000001",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Description of interest or dividend expense must not exceed 76 characters",
                        LongDescription = "For Description of interest or dividend expense, the maximum allowable characters for this form is 76",
                        Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.InterestDividend.Description",
                        Parameters = new ProcessMessageParameters {
                                                                    new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.DIDS.000001"
                                                                    }
                                                                }
                    };

                // The parameter carries the raw, untrimmed field value. The final pass may still
                // shorten it or replace it.
                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS12", Value = report.DIDS12 });

                messageQueue.Add(reportItem);
            }

            // Rule 000002 skips null or blank text, which rule 000038 reports instead. The class
            // is anchored and repeated with *, so every character must be a letter, digit, comma,
            // double quote, ! @ $ % & * ( ) - = [ ] ; : ' . ? / or space. For example, "Loan #2"
            // fails because of the '#'.
            if (!string.IsNullOrWhiteSpace(report.DIDS12) && !IsMatch(report.DIDS12, @"^[a-z,A-Z,0-9,""!@\$%&\*\(\)\-=\[\];:'"",\.\?/ ""]*$", RegexOptions.IgnoreCase))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.DIDS.000002",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Description of interest or dividend expense contains invalid text",
                        LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                        Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.InterestDividend.Description",
                        Parameters = new ProcessMessageParameters {
                                                                    new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.DIDS.000002"
                                                                    }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS12", Value = report.DIDS12 });

                messageQueue.Add(reportItem);
            }

            // Rule 000003 applies the same trimmed 76-character limit to DIDS13.
            if (Length(report.DIDS13) > 76)
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.DIDS.000003",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Name of product or investment must not exceed 76 characters",
                        LongDescription = "For Name of product or investment, the maximum allowable characters for this form is 76",
                        Location = "/xbrli:xbrl/tns:Assets.Investment.ProductInvestmentName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                    new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.DIDS.000003"
                                                                    }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS13", Value = report.DIDS13 });

                messageQueue.Add(reportItem);
            }

            // Rule 000004 applies the same allowed-character test to DIDS13. Blank values are left
            // to rule 000039.
            if (!string.IsNullOrWhiteSpace(report.DIDS13) && !IsMatch(report.DIDS13, @"^[a-z,A-Z,0-9,""!@\$%&\*\(\)\-=\[\];:'"",\.\?/ ""]*$", RegexOptions.IgnoreCase))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.DIDS.000004",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Name of product or investment contains invalid text",
                        LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character",
                        Location = "/xbrli:xbrl/tns:Assets.Investment.ProductInvestmentName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                    new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.DIDS.000004"
                                                                    }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS13", Value = report.DIDS13 });

                messageQueue.Add(reportItem);
            }

            // Rule 000005 requires exactly one payee context, so a count of 0 and a count of 2 or
            // more are both flagged. The location points at the last occurrence of that context.
            if(Count(report.RPPayeeCount) != 1)
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.DIDS.000005",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Invalid context. The number of Reporting party Payee contexts must equal 1",
                        Location = "/xbrli:xbrl/xbrli:context"+OccurrenceIndex(report.RPPayeeLastOccurrenceIndex),
                        Parameters = new ProcessMessageParameters {
                                                                    new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.DIDS.000005"
                                                                    }
                                                                }
                    };

                messageQueue.Add(reportItem);
            }

            // Rule 000006 applies only when a payee context exists. The scheme must equal the
            // fixed scheme string exactly, by case-sensitive string comparison, and a null scheme
            // is also flagged.
            if (report.RPPayeeExists && report.RPPayeeIdentifierScheme != @"http://www.pribeza.gov.au/tfn")
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.DIDS.000006",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Entity identifier scheme for ReportingParty Payee must be \"http://www.pribeza.gov.au/tfn\"",
                        Location = "/xbrli:xbrl/xbrli:context"+OccurrenceIndex(report.RPPayeeOccurrenceIndex)+"/xbrli:entity/xbrli:identifier/@scheme",
                        Parameters = new ProcessMessageParameters {
                                                                    new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.DIDS.000006"
                                                                    }
                                                                }
                    };

                messageQueue.Add(reportItem);
            }

            // Rule 000011 treats null, empty and whitespace-only values as absent. Together with
            // rule 000012 it requires exactly one of DIDS14 and DIDS16.
            if (string.IsNullOrWhiteSpace(report.DIDS14) &&
                string.IsNullOrWhiteSpace(report.DIDS16))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.DIDS.000011",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Either Payee family name or Payee non-individual name must be present",
                        LongDescription = "Payee's name is not present for an item in the Interest and Dividend deductions schedule. Each item must have the Payee family name or Payee non-individual name.",
                        Location = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.DIDS.000011"
                                                                   }
                                                                }
                    };

                // Both fields are reported, and a null value becomes the placeholder in the final
                // pass.
                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS14", Value = report.DIDS14});
                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS16", Value = report.DIDS16});

                messageQueue.Add(reportItem);
            }

            // Rule 000012 is the other half of that either-or requirement: both names present is
            // an error.
            if (!string.IsNullOrWhiteSpace(report.DIDS14) &&
                !string.IsNullOrWhiteSpace(report.DIDS16))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.DIDS.000012",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Payee family name and Payee non-individual name are both present",
                        LongDescription = "Payee family name and Payee non-individual name are both present for an item in the Interest and Dividend deductions schedule. Only one name can be present for a payee name at any one time.",
                        Location = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.DIDS.000012"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS14", Value = report.DIDS14});
                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS16", Value = report.DIDS16});

                messageQueue.Add(reportItem);
            }

            // Rule 000020 flags DIDS17 or DIDS18 present without DIDS16. The message lists all
            // three values so each can be seen.
            if((!string.IsNullOrWhiteSpace(report.DIDS17) || !string.IsNullOrWhiteSpace(report.DIDS18))
                && string.IsNullOrWhiteSpace(report.DIDS16))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.DIDS.000020",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Payee family name must be present",
                        LongDescription = "Payee first name and/or Payee other given names are present without the Payee family name being present",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.FamilyName.Text",
                        Parameters = new ProcessMessageParameters {
                                                               new ProcessMessageParameter {
                                                                    Name = "RuleIdentifier",
                                                                    Value = "VR.PRIBEZA.DIDS.000020"
                                                               }
                                                            }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS17", Value = report.DIDS17});
                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS18", Value = report.DIDS18});
                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS16", Value = report.DIDS16});

                messageQueue.Add(reportItem);
            }

            // Rule 000028 flags DIDS18 present while DIDS17 is blank.
            if(string.IsNullOrWhiteSpace(report.DIDS17) &&
                    !string.IsNullOrWhiteSpace(report.DIDS18))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.DIDS.000028",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Payee first name must be present",
                        LongDescription = "Payee other given names is present without Payee first name being present",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.GivenName.Text",
                        Parameters = new ProcessMessageParameters {
                                                               new ProcessMessageParameter {
                                                                    Name = "RuleIdentifier",
                                                                    Value = "VR.PRIBEZA.DIDS.000028"
                                                               }
                                                            }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS17", Value = report.DIDS17});
                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS18", Value = report.DIDS18});

                messageQueue.Add(reportItem);
            }

            // Rule 000036 uses ("U", 11, 0), so the amount must be a non-negative whole number of
            // at most 11 digits. A null amount is skipped here and caught by rule 000042. For
            // example, 250.75 is tested as "250.75" and flagged, while 250.00 is tested as "250"
            // and passes.
            if (NotMonetary(report.DIDS21, "U", 11, 0))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.DIDS.000036",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Amount claimed as interest or dividend expense is not in a valid monetary format",
                        LongDescription = "Amount claimed as interest or dividend expense must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
                        Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.InterestDividendClaimed.Amount",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.DIDS.000036"
                                                                   }
                                                                }
                    };
                // DIDS21 is always non-null inside this branch, so the ?? 0 never applies here and
                // the parameter holds the actual amount.
                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS21" , Value = (report.DIDS21 ?? 0).ToString() });

                messageQueue.Add(reportItem);
            }

            // Rule 000038 treats null, empty and whitespace-only DIDS12 alike.
            if (string.IsNullOrWhiteSpace(report.DIDS12))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.DIDS.000038",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Description of interest or dividend expense must be provided",
                        Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.InterestDividend.Description",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.DIDS.000038"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS12" , Value = report.DIDS12 });

                messageQueue.Add(reportItem);
            }

            // Rule 000039 is the same required-text check for DIDS13.
            if (string.IsNullOrWhiteSpace(report.DIDS13))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.DIDS.000039",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Name of product or investment must be provided",
                        Location = "/xbrli:xbrl/tns:Assets.Investment.ProductInvestmentName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.DIDS.000039"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS13" , Value = report.DIDS13 });

                messageQueue.Add(reportItem);
            }

            // Rule 000040 fires only for null, so an empty string passes. The null parameter value
            // is replaced with the placeholder in the final pass.
            if (report.DIDS19 == null)
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.DIDS.000040",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Investment Code must be provided",
                        Location = "/xbrli:xbrl/tns:Assets.Investment.Type.Code",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.DIDS.000040"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS19" , Value = report.DIDS19 });

                messageQueue.Add(reportItem);
            }

            // Rule 000041 requires the nullable flag to have a value, and either true or false
            // passes.
            if (report.DIDS20 == null)
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.DIDS.000041",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Payment in advance must be provided",
                        Location = "/xbrli:xbrl/tns:Assets.Investment.AdvancePayment.Indicator",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.DIDS.000041"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS20" , Value = GetValueOrEmpty(report.DIDS20) });

                messageQueue.Add(reportItem);
            }

            // Rule 000042 flags a missing amount.
            if (report.DIDS21 == null)
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.DIDS.000042",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Amount claimed as interest or dividend expense must be provided",
                        Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.InterestDividendClaimed.Amount",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.DIDS.000042"
                                                                   }
                                                                }
                    };

                // Because of ?? 0, this parameter reads "0" rather than the placeholder, even
                // though the amount is missing.
                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS21" , Value = (report.DIDS21 ?? 0).ToString() });

                messageQueue.Add(reportItem);
            }

            // This rule requires exactly one reporting-party context. Its message Code and its
            // RuleIdentifier value are separate literals, so each is read as written.
            if (Count(report.RPCount) != 1)
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.430296",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Invalid context. The number of Reporting party contexts must equal 1",
                        Location = "/xbrli:xbrl/xbrli:context"+OccurrenceIndex(report.RPLastOccurrenceIndex),
                        Parameters = new ProcessMessageParameters {
                                                                    new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.000209"
                                                                    }
                                                                }
                    };

                messageQueue.Add(reportItem);
            }

            // This rule uses plain string inequality between the two identifiers: two nulls count
            // as equal, and any difference in case or padding counts as a mismatch. It applies
            // only when a payee context exists.
            if (report.RPPayeeExists && report.RPPayeeIdentifierTFN != report.RPIdentifierTFN)
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.001023",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Unexpected TFN mismatch with Reporting Party",
                        LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                        Location = "/xbrli:xbrl/xbrli:context"+OccurrenceIndex(report.RPPayeeOccurrenceIndex)+"/xbrli:entity/xbrli:identifier",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.001023"
                                                                   }
                                                                }
                    };
                messageQueue.Add(reportItem);
            }

            // Rule 410038 needs both tests to hold, and both ignore case. For example, "t/a Smith
            // P'ship" is flagged, while "T/A Smith" alone is not flagged by this rule.
            if (IsMatch(report.DIDS14, @"^(T/A )", RegexOptions.IgnoreCase) &&
            IsMatch(report.DIDS14, @"( Pship| P'ship| P/ship)$", RegexOptions.IgnoreCase))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.410038",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Non-individual name field cannot start with 'T/A' and end with 'Pship', 'P'ship or 'P/Ship'",
                        Location = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.410038"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS14" , Value = report.DIDS14 });

                messageQueue.Add(reportItem);
            }

            // Rule 410040 needs at least one letter A to Z in a non-blank DIDS16. For example,
            // "123" is flagged and "O'Neil" passes.
            if (!string.IsNullOrWhiteSpace(report.DIDS16) && !(IsMatch(report.DIDS16, @"[A-Z]|[a-z]", RegexOptions.IgnoreCase)))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.410040",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Family name must contain at least one alphabetical character",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.FamilyName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.410040"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS16" , Value = report.DIDS16 });

                messageQueue.Add(reportItem);
            }

            // Rule 410063 is the same at-least-one-letter test for DIDS17.
            if (!string.IsNullOrWhiteSpace(report.DIDS17) && !(IsMatch(report.DIDS17, @"[A-Z]|[a-z]", RegexOptions.IgnoreCase)))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.410063",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Given Name must contain at least one alphabetical character",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.GivenName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.410063"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS17" , Value = report.DIDS17 });

                messageQueue.Add(reportItem);
            }

            // Rule 410131 is the same at-least-one-letter test for DIDS18.
            if (!string.IsNullOrWhiteSpace(report.DIDS18) && !(IsMatch(report.DIDS18, @"[A-Z]|[a-z]", RegexOptions.IgnoreCase)))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.410131",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Other Given Name must contain at least one alphabetical character",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.OtherGivenName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.410131"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS18" , Value = report.DIDS18});

                messageQueue.Add(reportItem);
            }

            // Rule 000424 flags any phrase that stands alone, is surrounded by spaces, starts the
            // value followed by a space, or ends it after a space. Case is ignored. For example,
            // "Trustee for Smith" and "Smith Rep for" are flagged, but "Trustees" is not.
            if (IsMatch(report.DIDS16, @"(^(Exec for|Rep for|Trustee for)$)|(^(.*)( Exec for | Rep for | Trustee for )(.*)$)|(^(Exec for |Rep for |Trustee for )(.*)$)|(^(.*)( Exec for| Rep for| Trustee for)$)", RegexOptions.IgnoreCase))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.000424",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Family name cannot contain \"Exec for\", \"Rep for\" or \"Trustee for\"",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.FamilyName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.410200"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS16" , Value = report.DIDS16});

                messageQueue.Add(reportItem);
            }

            // Rule 000426 uses the same four-way word-boundary pattern with titles, ignoring case.
            // For example, "Jones Mr" is flagged, but "Mrozek" is not, because MR must be followed
            // by a space or end the value.
            if (IsMatch(report.DIDS16, @"(^(MR|MRS|MISS|MS)$)|(^(.*)( MR | MRS | MISS | MS )(.*)$)|(^(MR |MRS |MISS |MS )(.*)$)|(^(.*)( MR| MRS| MISS| MS)$)", RegexOptions.IgnoreCase))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.000426",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Family name cannot contain \"MR\", \"MRS\", \"MISS\" or \"MS\"",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.FamilyName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.410201"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS16" , Value = report.DIDS16});

                messageQueue.Add(reportItem);
            }

            // Rule 000436 applies the same boundary pattern with suffixes to DIDS17. For example,
            // "John II" is flagged, but "Ivan" is not, since IV would need a following space.
            if(IsMatch(report.DIDS17, @"(^(ESQ|II|III|IV|JNR|JP|MHA|MHR|MLA|MLC|MP|QC|SNR)$)|(^(.*)( ESQ | II | III | IV | JNR | JP | MHA | MHR | MLA | MLC | MP | QC | SNR )(.*)$)|(^(ESQ |II |III |IV |JNR |JP |MHA |MHR |MLA |MLC |MP |QC |SNR )(.*)$)|(^(.*)( ESQ| II| III| IV| JNR| JP| MHA| MHR| MLA| MLC| MP| QC| SNR)$)", RegexOptions.IgnoreCase))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.000436",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "First name cannot contain suffix ESQ, II, III, IV, JNR, JP, MHA, MHR, MLA, MLC, MP, QC or SNR",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.GivenName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.410202"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS17" , Value = report.DIDS17 });

                messageQueue.Add(reportItem);
            }

            // Rule 000437 uses the same phrase pattern as rule 000424, applied to DIDS17.
            if (IsMatch(report.DIDS17, @"(^(Exec for|Rep for|Trustee for)$)|(^(.*)( Exec for | Rep for | Trustee for )(.*)$)|(^(Exec for |Rep for |Trustee for )(.*)$)|(^(.*)( Exec for| Rep for| Trustee for)$)", RegexOptions.IgnoreCase))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.000437",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "First name cannot contain \"Exec for\", \"Rep for\" or \"Trustee for\"",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.GivenName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.410203"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS17" , Value = report.DIDS17}) ;

                messageQueue.Add(reportItem);
            }

            // Rule 000438 uses the same title pattern as rule 000426, applied to DIDS17.
            if (IsMatch(report.DIDS17, @"(^(MR|MRS|MISS|MS)$)|(^(.*)( MR | MRS | MISS | MS )(.*)$)|(^(MR |MRS |MISS |MS )(.*)$)|(^(.*)( MR| MRS| MISS| MS)$)", RegexOptions.IgnoreCase))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.000438",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "First name cannot contain \"MR\", \"MRS\", \"MISS\" or \"MS\"",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.GivenName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.410204"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS17" , Value = report.DIDS17}) ;

                messageQueue.Add(reportItem);
            }

            // Rule 000448 is the suffix test applied to DIDS18.
            if(IsMatch(report.DIDS18, @"(^(ESQ|II|III|IV|JNR|JP|MHA|MHR|MLA|MLC|MP|QC|SNR)$)|(^(.*)( ESQ | II | III | IV | JNR | JP | MHA | MHR | MLA | MLC | MP | QC | SNR )(.*)$)|(^(ESQ |II |III |IV |JNR |JP |MHA |MHR |MLA |MLC |MP |QC |SNR )(.*)$)|(^(.*)( ESQ| II| III| IV| JNR| JP| MHA| MHR| MLA| MLC| MP| QC| SNR)$)", RegexOptions.IgnoreCase))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.000448",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Other given name cannot contain suffix ESQ, II, III, IV, JNR, JP, MHA, MHR, MLA, MLC, MP, QC or SNR",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.OtherGivenName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.410207"
                                                                   }
                                                                }
                        };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS18" , Value = report.DIDS18}) ;

                 messageQueue.Add(reportItem);
            }

            // Rule 000449 is the phrase test applied to DIDS18.
            if(IsMatch(report.DIDS18, @"(^(Exec for|Rep for|Trustee for)$)|(^(.*)( Exec for | Rep for | Trustee for )(.*)$)|(^(Exec for |Rep for |Trustee for )(.*)$)|(^(.*)( Exec for| Rep for| Trustee for)$)", RegexOptions.IgnoreCase))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.000449",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Other given name cannot contain \"Exec for\", \"Rep for\" or \"Trustee for\"",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.OtherGivenName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.410208"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS18" , Value = report.DIDS18}) ;

                messageQueue.Add(reportItem);
            }

            // Rule 000450 is the title test applied to DIDS18.
            if (IsMatch(report.DIDS18, @"(^(MR|MRS|MISS|MS)$)|(^(.*)( MR | MRS | MISS | MS )(.*)$)|(^(MR |MRS |MISS |MS )(.*)$)|(^(.*)( MR| MRS| MISS| MS)$)", RegexOptions.IgnoreCase))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.000450",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Other given name cannot contain \"MR\", \"MRS\", \"MISS\" or \"MS\"",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.OtherGivenName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.410209"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS18" , Value = report.DIDS18}) ;

                messageQueue.Add(reportItem);
            }


            // Rule 000422 is the suffix test applied to DIDS16. It is placed after the given-name
            // rules, so its message comes later in the list.
            if (IsMatch(report.DIDS16, @"(^(ESQ|II|III|IV|JNR|JP|MHA|MHR|MLA|MLC|MP|QC|SNR)$)|(^(.*)( ESQ | II | III | IV | JNR | JP | MHA | MHR | MLA | MLC | MP | QC | SNR )(.*)$)|(^(ESQ |II |III |IV |JNR |JP |MHA |MHR |MLA |MLC |MP |QC |SNR )(.*)$)|(^(.*)( ESQ| II| III| IV| JNR| JP| MHA| MHR| MLA| MLC| MP| QC| SNR)$)", RegexOptions.IgnoreCase))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.000422",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Family name cannot contain suffix ESQ, II, III, IV, JNR, JP, MHA, MHR, MLA, MLC, MP, QC or SNR",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.FamilyName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.428231"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS16" , Value = report.DIDS16}) ;

                 messageQueue.Add(reportItem);
            }

            // Rule 000413 matches only the three-character sequence space, hyphen, space. For
            // example, "Smith - Co" is flagged, while "Smith-Co" passes.
            if (report.DIDS14 != null && report.DIDS14.ToUpperInvariant().Contains(" - "))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.000413",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Non Individual Name cannot contain space hyphen space combinations",
                        Location = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.428258"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS14" , Value = report.DIDS14 });

                messageQueue.Add(reportItem);
            }

            // Rule 000414 uppercases first, so "p/l" is caught too. It matches anywhere in the
            // text: "Help/Line" becomes "HELP/LINE", contains "P/L", and is flagged.
            if (report.DIDS14 != null && report.DIDS14.ToUpperInvariant().Contains("P/L"))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.000414",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Non Individual Name cannot contain \"P/L\"",
                        Location = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.428259"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS14" , Value = report.DIDS14 });

                messageQueue.Add(reportItem);
            }

            // Rule 000417 requires a space before each ending, and case is ignored. For example,
            // "Smith T/A" is flagged, but a value that is exactly "T/A" has no leading space and
            // does not match.
            if (IsMatch(report.DIDS14, @"( T/A| T/A P'ship| T/A Pship| T/A P/Ship| T/A Partnership)$", RegexOptions.IgnoreCase))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.000417",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Non Individual Name cannot end with \"T/A\", \"T/A P'ship\", \"T/A Pship\", \"T/A P/Ship\" or \"T/A Partnership\"",
                        Location = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.428261"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS14" , Value = report.DIDS14 });

                messageQueue.Add(reportItem);
            }

            // Rule 000423 flags space, hyphen, space in DIDS16. A plain hyphen such as
            // "Smith-Jones" passes.
            if (report.DIDS16 != null && report.DIDS16.ToUpperInvariant().Contains(" - "))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.000423",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Family Name cannot contain \"space hyphen space\"",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.FamilyName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.428262"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS16" , Value = report.DIDS16 });

                messageQueue.Add(reportItem);
            }

            // Rule 000427 tests the raw, untrimmed text, flagging a doubled hyphen, apostrophe or
            // space anywhere. For example, "O''Brien" is flagged, and so is "Smith" followed by
            // two trailing spaces, even though Length ignores them.
            if (IsMatch(report.DIDS16, @"--|''|  ", RegexOptions.IgnoreCase))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.000427",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Family name cannot contain repeated hyphen, apostrophe, or space characters",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.FamilyName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.428263"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS16" , Value = report.DIDS16 });

                messageQueue.Add(reportItem);
            }

            // Rule 000434 is the same space-hyphen-space test for DIDS17.
            if (report.DIDS17 != null && report.DIDS17.ToUpperInvariant().Contains(" - "))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.000434",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "First name cannot contain space hyphen space",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.GivenName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.428264"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS17" , Value = report.DIDS17 });

                messageQueue.Add(reportItem);
            }

            // Rule 000439 is the same doubled-character test for DIDS17, also on untrimmed text.
            if (IsMatch(report.DIDS17, @"--|''|  ", RegexOptions.IgnoreCase))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.000439",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "First name cannot contain repeated hyphen, apostrophe, or space characters",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.GivenName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.428265"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS17" , Value = report.DIDS17 });

                messageQueue.Add(reportItem);
            }

            // Rule 000446 is the same space-hyphen-space test for DIDS18.
            if (report.DIDS18 != null && report.DIDS18.ToUpperInvariant().Contains(" - "))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.000446",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Other given name cannot contain space hyphen space",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.OtherGivenName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.428266"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS18" , Value = report.DIDS18 });

                messageQueue.Add(reportItem);
            }

            // Rule 000451 is the same doubled-character test for DIDS18.
            if (IsMatch(report.DIDS18, @"--|''|  ", RegexOptions.IgnoreCase))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.000451",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Other given name cannot contain repeated hyphen, apostrophe, or space characters",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.OtherGivenName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.428267"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS18" , Value = report.DIDS18}) ;

                messageQueue.Add(reportItem);
            }

            // Rule 500016 limits DIDS16 to 30 characters, counted after trimming.
            if (Length(report.DIDS16) > 30)
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.500016",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Individual Family name must not exceed 30 characters",
                        LongDescription = "For Individual Family name, the maximum allowable characters for this form is 30",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.FamilyName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.500016"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS16" , Value = report.DIDS16 });

                messageQueue.Add(reportItem);
            }

            // Rule 500017 limits DIDS17 to 15 characters, counted after trimming. For example, a
            // 16-letter first name is flagged.
            if (Length(report.DIDS17) > 15)
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.500017",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Individual First given name must not exceed 15 characters",
                        LongDescription = "For Individual First given name, the maximum allowable characters for this form is 15",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.GivenName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.500017"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS17" , Value = report.DIDS17 });

                messageQueue.Add(reportItem);
            }

            // Rule 500023 rejects only these six characters: { } | _ \ #. Other characters are not
            // checked by this rule. For example, "Smith_Co" is flagged.
            if(IsMatch(report.DIDS14, @"\{|\}|\||_|\\|#", RegexOptions.IgnoreCase))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.500023",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Non-Individual Name contains invalid text",
                        LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = ; : ' \" , . ? / or a space character.",
                        Location = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.500023"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS14" , Value = report.DIDS14});

                messageQueue.Add(reportItem);
            }

            // Rule 500024 applies the same six-character test to DIDS16.
            if(IsMatch(report.DIDS16, @"\{|\}|\||_|\\|#", RegexOptions.IgnoreCase))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.500024",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Individual Family name contains invalid text",
                        LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 @ $ % & * ( ) - = ; : ' \" , . ? / or a space character.",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.FamilyName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.500024"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS16" , Value = report.DIDS16});

                messageQueue.Add(reportItem);
            }

            // Rule 500025 applies the same six-character test to DIDS17.
            if(IsMatch(report.DIDS17, @"\{|\}|\||_|\\|#", RegexOptions.IgnoreCase))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.500025",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Individual First given name contains invalid text",
                        LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 @ $ % & * ( ) - = ; : ' \" , . ? / or a space character.",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.GivenName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.500025"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS17" , Value = report.DIDS17});

                messageQueue.Add(reportItem);
            }

            // Rule 500030 applies only when a payee context exists and has a start date. Nullable
            // comparison treats a missing reporting-party start date as different, so it is
            // flagged. The location uses the reporting party's occurrence index.
            if(report.RPPayeeExists && report.RPPayeeStartDate != null && report.RPPayeeStartDate != report.RPStartDate)
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.500030",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Invalid context. Period start date must be the same across all duration contexts.",
                        Location = "/xbrli:xbrl/xbrli:context"+OccurrenceIndex(report.RPOccurrenceIndex)+"/xbrli:period/xbrli:startDate",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.500030"
                                                                   }
                                                                }
                    };


                messageQueue.Add(reportItem);
            }

            // Rule 500033 is the end-date counterpart of 500030, with the same null handling and
            // location index.
            if(report.RPPayeeExists && report.RPPayeeEndDate != null && report.RPPayeeEndDate != report.RPEndDate)
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.500033",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Invalid context. Period end date must be the same across all duration contexts.",
                        Location = "/xbrli:xbrl/xbrli:context"+OccurrenceIndex(report.RPOccurrenceIndex)+"/xbrli:period/xbrli:endDate",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.500033"
                                                                   }
                                                                }
                    };


                messageQueue.Add(reportItem);
            }

            // Rule 500041 limits DIDS18 to 30 characters, counted after trimming.
            if (Length(report.DIDS18) > 30)
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.500041",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Other given names must not exceed 30 characters",
                        LongDescription = "For Other given names, the maximum allowable characters for this form is 30",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.OtherGivenName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.500041"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS18" , Value = report.DIDS18 });

                messageQueue.Add(reportItem);
            }

            // Rule 500042 applies the six-character test to DIDS18.
            if(IsMatch(report.DIDS18, @"\{|\}|\||_|\\|#", RegexOptions.IgnoreCase))
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.500042",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Individual other given names contains invalid text",
                        LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 @ $ % & * ( ) - = ; : ' \" , . ? / or a space character.",
                        Location = "/xbrli:xbrl/tns:PersonNameDetails.OtherGivenName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.500042"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS18" , Value = report.DIDS18});

                messageQueue.Add(reportItem);
            }

            // Rule 500075 is the reporting-party counterpart of rule 000006. It applies only when
            // that context exists and uses the same exact, case-sensitive scheme comparison.
            if(report.RPExists && report.RPIdentifierScheme != @"http://www.pribeza.gov.au/tfn")
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.438029",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
                        Location = "/xbrli:xbrl/xbrli:context"+OccurrenceIndex(report.RPOccurrenceIndex)+"/xbrli:entity/xbrli:identifier/@scheme",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.500075"
                                                                   }
                                                                }
                    };


                messageQueue.Add(reportItem);
            }

            // Rule 500082 limits DIDS14 to 76 characters, counted after trimming.
            if(Length(report.DIDS14) > 76)
            {
                reportItem = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.500082",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Non-individual name must not exceed 76 characters",
                        LongDescription = "For Non-individual name, the maximum allowable characters for this form is 76",
                        Location = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text",
                        Parameters = new ProcessMessageParameters {
                                                                   new ProcessMessageParameter {
                                                                        Name = "RuleIdentifier",
                                                                        Value = "VR.PRIBEZA.GEN.500082"
                                                                   }
                                                                }
                    };

                reportItem.Parameters.Add(new ProcessMessageParameter { Name = "DIDS14" , Value = report.DIDS14});

                messageQueue.Add(reportItem);
            }

            // This pass runs after every rule, so all messages, including their RuleIdentifier
            // parameters, are normalised the same way. It changes the parameter objects in place
            // rather than copying them.
            foreach (var m in messageQueue)
            {
                if (m.Parameters != null)
                {
                    foreach (ProcessMessageParameter p in m.Parameters)
                    {
                        // A name must be non-empty before its Length is read on the next step, so
                        // the placeholder goes in first.
                        if (string.IsNullOrEmpty(p.Name))
                        {
                            p.Name = _emptyParameterValue;
                        }
                        // Names over the limit are cut. With the default limit of 20, the names
                        // used here, such as "RuleIdentifier" and "DIDS12", stay unchanged.
                        if (p.Name.Length > _maxParameterNameLength)
                        {
                            p.Name = p.Name.Substring(0, _maxParameterNameLength - 1);
                        }
                        // Null values, such as a missing DIDS19 in rule 000040 or the "" from
                        // GetValueOrEmpty, become the placeholder ("EMPTY" by default).
                        if (string.IsNullOrEmpty(p.Value))
                        {
                            p.Value = _emptyParameterValue;
                        }
                        // Values over the limit are cut, so a very long field value never reaches
                        // the caller at full length.
                        if (p.Value.Length > _maxParameterValueLength)
                        {
                            p.Value = p.Value.Substring(0, _maxParameterValueLength - 1);
                        }
                    }
                }
            }

            // An empty list means the report passed every rule.
            return messageQueue;
        }
    }
}
