/*
 * Checks a PIITR2019 report against a fixed sequence of context, identifier and tax-year rules and
 * returns one ProcessMessageDocument per rule that fails. ValidateReport is the entry point. It
 * records the report in ConsumedReport, then tests each rule in turn. A failing rule adds a
 * message carrying a code, a description, an XBRL location path and a RuleIdentifier parameter.
 * Finally every parameter name and value is padded or cut to the limits given to the constructor.
 * The static helpers around it supply the checksum tests for tax file, business, company and agent
 * numbers, along with date, financial-year, regex and string utilities.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using System.Linq;

using System.Collections.Generic;
using System.IO;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationPIITR
{
    public class PIITR2019Validator
    {
        /// <summary>
        /// Longest parameter name kept by the final normalization pass in ValidateReport; a longer
        /// name is cut to one character less than this value.
        /// </summary>
        private int _maxParameterNameLength;
        /// <summary>
        /// Longest parameter value kept by the final normalization pass in ValidateReport, cut the
        /// same way as names.
        /// </summary>
        private int _maxParameterValueLength;
        /// <summary>
        /// Text that replaces a null or empty parameter name or value, so every parameter in the
        /// returned messages has non-empty text.
        /// </summary>
        private string _emptyParameterValue;

        /// <summary>
        /// The defaults give 20-character names, 4096-character values and "EMPTY" as the
        /// placeholder text; only ValidateReport reads these settings.
        /// </summary>
        public PIITR2019Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            this._maxParameterNameLength = maxParameterNameLength;
            this._maxParameterValueLength = maxParameterValueLength;
            this._emptyParameterValue = emptyParameterValue;
        }

        /// <summary>
        /// Null stands for an absent list: both absent gives null rather than an empty sequence,
        /// and one absent gives the other with duplicates removed. Union also removes duplicates,
        /// so the result has distinct values in every non-null case.
        /// </summary>
        private static IEnumerable<string> Union(IEnumerable<string> list1, IEnumerable<string> list2)
        {
            if (list1 == null && list2 == null)
                return null;
            else if (list1 == null)
                return list2.Distinct();
            else if (list2 == null)
                return list1.Distinct();

            return list1.Union(list2);
        }

        /// <summary>
        /// A missing number counts as no match. A present one is matched as its plain decimal text,
        /// so 42 is tested as the string "42".
        /// </summary>
        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (!field.HasValue)
                return false;

            return Regex.IsMatch(Convert.ToString(field), expression, options);
        }

        /// <summary>
        /// A null string counts as no match, so rules built on this helper stay silent for absent
        /// fields.
        /// </summary>
        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
                return false;
            return Regex.IsMatch(field, expression, options);
        }
          
        /// <summary>
        /// Identity overload, so rules can call Count on a stored counter the same way they call it
        /// on a collection; ValidateReport passes RPCount and INTCount through it.
        /// </summary>
        private static int Count(int count)
        {
            return count;
        }

        /// <summary>
        /// Counts only the non-null items, and a null sequence counts as zero. For example, {"a",
        /// null, "b"} gives 2.
        /// </summary>
        private static int Count<T>(IEnumerable<T> values)
        {
            if (values == null)
                return 0;
            return values.Where(f => f != null).Count();
        }

        /// <summary>
        /// Same counting as the IEnumerable overload, for arguments typed as ICollection: nulls are
        /// skipped, and a null collection gives 0.
        /// </summary>
        private static int Count<T>(ICollection<T> values)
        {
            if (values == null)
                return 0;
            return values.Where(f => f != null).Count();
        }

        /// <summary>
        /// Identity wrapper that returns its boolean argument unchanged.
        /// </summary>
        private static bool exists(bool value)
        {
            return value;
        }

        /// <summary>
        /// Null becomes an empty string; otherwise the boolean's own ToString text is returned.
        /// </summary>
        private static string GetValueOrEmpty(bool? val)
        {
            if (val == null)
            {
                return string.Empty;
            }
            return val.ToString();
        }

        /// <summary>
        /// Null becomes an empty string; otherwise the value is formatted by DateTime's default
        /// ToString.
        /// </summary>
        private static string GetValueOrEmpty(DateTime? val)
        {
            if (val == null)
            {
                return string.Empty;
            }
            return val.ToString();
        }

        /// <summary>
        /// Takes the first occurrence of a and the last occurrence of b, so Between("x[ab]c]", "[",
        /// "]") returns "ab]c". Empty is returned when either marker is missing or when nothing
        /// lies between them.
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
            int adjustedPosA = posA + a.Length;
            if (adjustedPosA >= posB)
            {
                return "";
            }
            return value.Substring(adjustedPosA, posB - adjustedPosA);
        }

        /// <summary>
        /// Returns the text before the first occurrence of a, or "" when a is absent.
        /// Before("12-07", "-") gives "12".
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
        /// Uses the last occurrence of a, so After("---15", "--") gives "15". The ConvertToDate
        /// overloads rely on this to strip their "--" and "---" prefixes. Empty is returned when a
        /// is absent or ends the string.
        /// </summary>
        public static string After(string value, string a)
        {
            int posA = value.LastIndexOf(a);
            if (posA == -1)
            {
                return "";
            }
            int adjustedPosA = posA + a.Length;
            if (adjustedPosA >= value.Length)
            {
                return "";
            }
            return value.Substring(adjustedPosA);
        }


        /// <summary>
        /// Measures the trimmed text form, so "  ab " has length 2, and null has length 0.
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
        /// Turns the sequence into an array and delegates to the params overload.
        /// </summary>
        private static bool NotSameValues(IEnumerable<object> nodes)
        {
            if (nodes == null)
                return false;
            return NotSameValues(nodes.Cast<object>().ToArray());
        }

        /// <summary>
        /// True when no two entries are equal. Nulls are kept, so two nulls count as equal: (1, 2,
        /// 3) gives true, and (1, null, null) gives false. A null array gives false.
        /// </summary>
        private static bool NotSameValues(params object[] nodes)
        {
            if (nodes == null)
                return false;

            return nodes.Select(x => x).Distinct().Count() == nodes.Count();
        }

        /// <summary>
        /// Turns the sequence into an array and delegates to the params overload.
        /// </summary>
        private static bool HasDuplicateValues(IEnumerable<object> nodes)
        {
            if (nodes == null)
                return false;
            return HasDuplicateValues(nodes.Cast<object>().ToArray());
        }

        /// <summary>
        /// A null array gives false, meaning no duplicates.
        /// </summary>
        private static bool HasDuplicateValues(params object[] nodes)
        {
            if (nodes == null)
                return false;

            // Nulls are dropped before comparing, so (null, null, 1) has no duplicates, while (1,
            // 2, 2) does.
            nodes = nodes.Where(x => x != null).ToArray();
            return !(nodes.Select(x => x).Distinct().Count() == nodes.Count());
        }


        /// <summary>
        /// Walks the values with a HashSet and returns the zero-based position of the first value
        /// already seen. When nothing repeats, it returns the total count instead: [a, b, a] gives
        /// 2, and [a, b] also gives 2.
        /// </summary>
        private int DuplicateValueIndex(System.Collections.Generic.IEnumerable<object> values)
        {
            int currentRowIndex = 0;
            var seenValues = new System.Collections.Generic.HashSet<object>();
            foreach (object value in values)
            {
                if (!seenValues.Add(value))
                {
                    return currentRowIndex;
                }

                currentRowIndex++;
            }

            return currentRowIndex;
        }

        /// <summary>
        /// Same walk for nullable value types. HashSet&lt;T?&gt; holds null as an ordinary entry,
        /// so a second null in [null, 5, null] is found at index 2.
        /// </summary>
        private int DuplicateValueIndex<T>(System.Collections.Generic.IEnumerable<T?> values) where T : struct
        {
            int currentRowIndex = 0;
            var seenValues = new System.Collections.Generic.HashSet<T?>();
            foreach (T? value in values)
            {
                if (!seenValues.Add(value))
                {
                    return currentRowIndex;
                }

                currentRowIndex++;
            }

            return currentRowIndex;
        }

        /// <summary>
        /// True only for a non-null value whose text form DateTime.TryParse accepts.
        /// </summary>
        private static bool IsDate(object value)
        {
            DateTime date;
            return value != null && DateTime.TryParse(value.ToString(), out date);
        }

        /// <summary>
        /// An unparseable string gives DateTime.MinValue instead of an exception, so callers
        /// compare against MinValue to detect failure.
        /// </summary>
        public DateTime AsDate(string dateAsString)
        {
            DateTime returnDate = DateTime.MinValue;
            DateTime validatedDate;
            if (DateTime.TryParse(dateAsString, out validatedDate))
            {
                returnDate = validatedDate;
            }
            return returnDate;
        }

        /// <summary>
        /// Zero in any part becomes null, which the string overload then rejects. Otherwise day and
        /// month get the "---" and "--" prefixes that the string overload strips again. For (1, 7,
        /// 2018) the result is 1 July 2018.
        /// </summary>
        public DateTime? ConvertToDate(int day, int month, int year)
        {
            return ConvertToDate(day == 0 ? null : "---" + day, month == 0 ? null : "--" + month, year == 0 ? null : year.ToString());
        }

        /// <summary>
        /// Any null part gives null. The parts are joined as year-month-day, so "2018", "--7" and
        /// "---1" become "2018-7-1" for DateTime.TryParse. A failed parse also gives null.
        /// </summary>
        public DateTime? ConvertToDate(string day, string month, string year)
        {
            if (year == null || month == null || day == null)
            {
                return null;
            }

            DateTime outputDate;

            if (DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out outputDate))
            {
                return outputDate;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Same as the string overload, except that an integer year of 0 stands for absent.
        /// </summary>
        public DateTime? ConvertToDate(string day, string month, int year)
        {
            if (year == 0 || month == null || day == null)
            {
                return null;
            }

            DateTime outputDate;

            if (DateTime.TryParse(year.ToString() + "-" + After(month, "--") + "-" + After(day, "---"), out outputDate))
            {
                    return outputDate;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Day of the month from a parseable string, or 0 when parsing fails.
        /// </summary>
        private static int Day(string dateAsString)
        {
            int day = 0;
            DateTime validatedDate;
            if (DateTime.TryParse(dateAsString, out validatedDate))
            {
                day = validatedDate.Day;
            }
            return day;
        }

        /// <summary>
        /// Day of the month, with 0 for null.
        /// </summary>
        private static int Day(DateTime? date)
        {
            return date == null ? 0 : date.Value.Day;
        }

        /// <summary>
        /// Full month name from the "MMMM" format (for example "July" under an English culture), or
        /// the fixed text "NotAMonth" when the string does not parse.
        /// </summary>
        private static string Month(string dateAsString)
        {
            string monthAsString = null;
            DateTime validatedDate;
            if (DateTime.TryParse(dateAsString, out validatedDate))
            {
                monthAsString = validatedDate.ToString("MMMM");
            }
            else
            {
                return "NotAMonth";
            }
            return monthAsString;
        }

        /// <summary>
        /// Full month name of the date, with "NotAMonth" for null.
        /// </summary>
        private static string Month(DateTime? date)
        {
            return date == null ? "NotAMonth" : date.Value.ToString("MMMM");
        }

        /// <summary>
        /// Month number from 1 to 12 for a parseable string, or 0 when parsing fails.
        /// </summary>
        private static int MonthAsInt(string dateAsString)
        {
            int month = 0;
            DateTime validatedDate;
            if (DateTime.TryParse(dateAsString, out validatedDate))
            {
                month = validatedDate.Month;
            }
            return month;
        }

        /// <summary>
        /// Month number of the date, with 0 for null.
        /// </summary>
        private static int MonthAsInt(DateTime? date)
        {
            return date == null ? 0 : date.Value.Month;
        }

        /// <summary>
        /// Calendar year of a parseable string, or 0 when parsing fails.
        /// </summary>
        private static int Year(string dateAsString)
        {
            int year = 0;
            DateTime validatedDate;
            if (DateTime.TryParse(dateAsString, out validatedDate))
            {
                year = validatedDate.Year;
            }

            return year;
        }

        /// <summary>
        /// Calendar year of the date, with 0 for null.
        /// </summary>
        private static int Year(DateTime? date)
        {
            return date == null ? 0 : date.Value.Year;
        }

        /// <summary>
        /// Reads the local clock, so the result changes on 1 July: 30 June 2019 gives 2019, and 1
        /// July 2019 gives 2020.
        /// </summary>
        private static int CurrentFinancialYear()
        {
            return DateToFinancialYear(DateTime.Now, 07);
        }

        /// <summary>
        /// Financial year starting in July, from a date string.
        /// </summary>
        private static int FinancialYear(string dateAsString)
        {
            return DateToFinancialYear(dateAsString, 07);
        }

        /// <summary>
        /// Financial year starting in July, from a nullable date.
        /// </summary>
        private static int FinancialYear(DateTime? date)
        {
            return DateToFinancialYear(date, 07);
        }

        /// <summary>
        /// An unparseable string gives 0, matching the null result of the DateTime? overload.
        /// </summary>
        private static int DateToFinancialYear(string dateAsString, int startingMonth)
        {
            int financialYear = 0;
            DateTime validatedDate;
            if (DateTime.TryParse(dateAsString, out validatedDate))
            {
                financialYear = DateToFinancialYear(validatedDate, startingMonth);
            }

            return financialYear;
        }

        /// <summary>
        /// Months before startingMonth belong to the year named by the calendar year, and the rest
        /// belong to the next one. With startingMonth 7, 15 August 2018 gives 2019 and 30 June 2019
        /// gives 2019; null gives 0.
        /// </summary>
        private static int DateToFinancialYear(DateTime? date, int startingMonth)
        {
            if (date == null)
            {
                return 0;
            }
            int month = date.Value.Month;
            int year = date.Value.Year;

            return startingMonth > month ? year : year + 1;
        }

        /// <summary>
        /// An unparseable string gives 0; otherwise the parsed date goes to the DateTime? overload.
        /// </summary>
        private static int FBTYear(string dateAsString)
        {
            int year = 0;
            DateTime validatedDate;
            if (DateTime.TryParse(dateAsString, out validatedDate))
            {
                year = FBTYear(validatedDate);
            }

            return year;
        }

        /// <summary>
        /// Years here run April to March and are named by the year they end in: 1 April 2018 gives
        /// 2019, and 31 March 2019 gives 2019.
        /// </summary>
        private static int FBTYear(DateTime? date)
        {
            if (date == null)
            {
                return 0;
            }

            if (date.Value.Month > 3)
            {
                return date.Value.Year + 1;
            }
            return date.Value.Year;
        }

        /// <summary>
        /// Null passes through unchanged. AddMonths clamps to the last valid day, so 31 January
        /// plus one month lands on the last day of February.
        /// </summary>
        private static DateTime? AddMonthsToDate(DateTime? dateTime, int months)
        {
            if (dateTime != null)
            {
                return (DateTime?)(dateTime.Value.AddMonths(months));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// True only for a non-null value whose text form decimal.TryParse accepts.
        /// </summary>
        private static bool IsNumeric(object value)
        {
            decimal validatedNumber;
            return value != null && decimal.TryParse(value.ToString(), out validatedNumber);
        }

        /// <summary>
        /// True when the value does not fit the given size. sign "U" forbids a minus sign; any
        /// other sign allows one. digits minus decimals bounds the whole-number part, and decimals
        /// bounds the fraction. With sign "U", 13 digits and 2 decimals, the pattern is
        /// ^\d{1,11}(\.\d{1,2})?$, so 12.345 and -1 both fail. Null is never reported.
        /// </summary>
        private static bool NotMonetary(decimal? field, string sign, int digits, int decimals)
        {
            if (!field.HasValue)
            {
                return false;
            }

            string osign;
            int nonFractionDigits = digits - decimals;
            if (sign == "U")
            {
                osign = "^";
            }
            else
            {
                osign = "^-?";
            }
            string placeValuesWithPrecision;
            if (decimals > 0)
            {
                placeValuesWithPrecision = "(\\.\\d{1," + decimals + "})?$";
            }
            else
            {
                placeValuesWithPrecision = "$";
            }
            // The format drops trailing zeros, so 12.50 is tested as "12.5" and 7.00 as "7".
            // Trailing zeros therefore never count against the decimal limit.
            return ! Regex.IsMatch(field.Value.ToString("0.#########################"), osign + "\\d{1," + nonFractionDigits + "}" + placeValuesWithPrecision);
        }

        /// <summary>
        /// Same regex test as NotMonetary, applied to decimals that are not money amounts. Null is
        /// never reported.
        /// </summary>
        private static bool NotNumeric(decimal? field, string sign, int digits, int decimals)
        {
            if (!field.HasValue)
            {
                return false;
            }

            string osign;
            int nonFractionDigits = digits - decimals;
            if (sign == "U")
            {
                osign = "^";
            }
            else
            {
                osign = "^-?";
            }
            string placeValuesWithPrecision;
            if (decimals > 0)
            {
                placeValuesWithPrecision = "(\\.\\d{1," + decimals + "})?$";
            }
            else
            {
                placeValuesWithPrecision = "$";
            }
            return !Regex.IsMatch(field.Value.ToString("0.#########################"), osign + "\\d{1," + nonFractionDigits + "}" + placeValuesWithPrecision);
        }

        /// <summary>
        /// Whole numbers are checked only against the digit count. With sign "U" and 4 digits,
        /// 12345 fails for length and -12 fails for the sign. Null is never reported.
        /// </summary>
        private static bool NotNumeric(int? field, string sign, int digits, int decimals = 0)
        {
            if (!field.HasValue)
            {
                return false;
            }

            string osign;

            if (sign == "U")
            {
                osign = "^";
            }
            else
            {
                osign = "^-?";
            }

            return !Regex.IsMatch(field.Value.ToString(), osign + "\\d{1," + digits + "}$");
        }

        /// <summary>
        /// Same test as the int overload, for long values.
        /// </summary>
        private static bool NotNumeric(long? field, string sign, int digits, int decimals = 0)
        {
            if (!field.HasValue)
            {
                return false;
            }

            string osign;

            if (sign == "U")
            {
                osign = "^";
            }
            else
            {
                osign = "^-?";
            }

            return !Regex.IsMatch(field.Value.ToString(), osign + "\\d{1," + digits + "}$");
        }

        /// <summary>
        /// The bounds are inclusive: with expression 100 and range 5, the values 95 through 105 are
        /// inside, and 106 is outside.
        /// </summary>
        private static bool OutsideRange(decimal field, decimal expression, int range)
        {
            if (field < expression - range || field > expression + range)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false when the trimmed usi is 14 characters made of the trimmed abn followed by
        /// three digits, or when it is 9 characters of three letters, four digits and two letters.
        /// Returns true in every other case, including a null usi or abn.
        /// </summary>
        private static bool FailsUSIAlgorithm(string usi, string abn)
        {
            bool isValidUSI = true;
            if (usi == null || abn == null)
            {
              isValidUSI = false;  
            }
            else
            {
                usi = usi.Trim();
                abn = abn.Trim();
                if (usi.Length == 14)
                {
                    int convertedNumber;
                    if ((usi.Substring(0, 11) == abn) && (int.TryParse(usi.Substring(11, 3), out convertedNumber)))
                    {
                        isValidUSI = false;
                    }
                }
                else
                {
                    if (usi.Length == 9)
                    {
                        if (Regex.IsMatch(usi, "^([a-zA-Z]{3}\\d{4}[a-zA-Z]{2})$"))
                        {
                            isValidUSI = false;
                        }
                    }
                }
            }
            return isValidUSI; 
        }       

        /// <summary>
        /// A null number is not reported, so a missing value has to be caught by a separate
        /// presence rule.
        /// </summary>
        private static bool FailsTANAlgorithm(string tan)
        {
            if (tan == null)
            {
                return false;
            }
            tan = tan.Trim();
            bool result;
            decimal convertedNumber;
            if (!decimal.TryParse(tan, out convertedNumber) || !tan.All(c => c >= '0' && c <= '9'))
            {
                return true;
            }
            if (tan.Length != 8)
            {
                return true;
            }
            // Weights are 7,9,8,4,6,3,5,1 across the eight digits, and the number passes only when
            // the weighted sum is a multiple of 11. The earlier digit and length checks
            // guarantee that each int.Parse here sees a digit. A leading sign or decimal point
            // is rejected by the digit check.
            if ((7 * int.Parse(tan.Substring(0, 1)) + 9 * int.Parse(tan.Substring(1, 1)) + 8 * int.Parse(tan.Substring(2, 1)) + 4 * int.Parse(tan.Substring(3,1)) + 6 * int.Parse(tan.Substring(4,1)) + 3 * int.Parse(tan.Substring(5,1)) + 5 * int.Parse(tan.Substring(6,1)) + int.Parse(tan.Substring(7,1)) )%11 == 0)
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
        /// A null ABN is not reported. Anything else must be exactly 11 ASCII digits once trimmed.
        /// </summary>
        private static bool FailsABNAlgorithm(string abn)
        {
            if (abn == null)
            {
                return false;
            }
            abn = abn.Trim();
            bool result;
            decimal convertedNumber;
            if (!decimal.TryParse(abn, out convertedNumber) || !abn.All(c => c >= '0' && c <= '9'))
            {
                return true;
            }
            if (abn.Length != 11)
            {
                return true;
            }

            // One is subtracted from the first digit before weighting. The weights are then 10, 1,
            // 3, 5, 7, 9, 11, 13, 15, 17 and 19, and the number passes only when the sum is a
            // multiple of 89. A first digit of 5 contributes 10 * (5 - 1) = 40.
            if ((10 * (int.Parse(abn.Substring(0,1)) - 1) + int.Parse(abn.Substring(1,1))+ 3 * int.Parse(abn.Substring(2,1)) + 5 * int.Parse(abn.Substring(3,1)) + 7 * int.Parse(abn.Substring(4,1)) + 9 * int.Parse(abn.Substring(5,1)) + 11 * int.Parse(abn.Substring(6,1)) + 13 * int.Parse(abn.Substring(7,1)) + 15 * int.Parse(abn.Substring(8,1)) + 17 * int.Parse(abn.Substring(9,1)) + 19 * int.Parse(abn.Substring(10,1)))%89 == 0)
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
        /// A null ACN is not reported. Anything else must be exactly 9 ASCII digits once trimmed.
        /// </summary>
        private static bool FailsACNAlgorithm(string acn)
        {
            if (acn == null)
            {
                return false;
            }
            acn = acn.Trim();
            bool result;
            decimal convertedNumber;
            if (!decimal.TryParse(acn, out convertedNumber) || !acn.All(c => c >= '0' && c <= '9'))
            {
                return true;
            }
            if (acn.Length != 9)
            {
                return true;
            }
            // The first eight digits are weighted 8 down to 1.
            decimal acnWeightSummation = 8 * int.Parse(acn.Substring(0, 1)) + 7 * int.Parse(acn.Substring(1, 1)) + 6 * int.Parse(acn.Substring(2, 1)) + 5 * int.Parse(acn.Substring(3, 1)) + 4 * int.Parse(acn.Substring(4, 1)) + 3 * int.Parse(acn.Substring(5, 1)) + 2 * int.Parse(acn.Substring(6, 1)) + int.Parse(acn.Substring(7, 1));
            decimal checkDigit = int.Parse(acn.Substring(8, 1));
            // The ninth digit must equal ten minus the sum's last digit, wrapped into 0 to 9. A
            // sum of 123 needs check digit 7; a sum of 130 gives (10 - 0) % 10 = 0.
            decimal difference = acnWeightSummation % 10;
            if ((10 - difference) % 10 == checkDigit)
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
        /// A null TFN is not reported.
        /// </summary>
        private static bool FailsTFNAlgorithm(string tfn)
        {
            if (tfn == null)
            {
                return false;
            }
            tfn = tfn.Trim();
            // Leading zeros are removed before the length test, so a nine-character number that
            // starts with 0 is checked under the eight-digit weighting.
            tfn = Regex.Replace(tfn, @"^0+", "");
            bool result;
            decimal convertedNumber;
            if (!decimal.TryParse(tfn, out convertedNumber) || !tfn.All(c => c >= '0' && c <= '9'))
            {
                return true;
            }
            // After stripping, only lengths 8 and 9 can pass; shorter numbers fail here, and
            // longer ones fail in the final else.
            if (tfn.Length < 8)
            {
                return true;
            }
            // The first seven digits are weighted 1, 4, 3, 7, 5, 8 and 6, a part shared by both
            // lengths.
            decimal tfnSummation8Digits = (int.Parse(tfn.Substring(0, 1)) + 4 * int.Parse(tfn.Substring(1, 1)) + 3 * int.Parse(tfn.Substring(2, 1)) + 7 * int.Parse(tfn.Substring(3, 1)) + 5 * int.Parse(tfn.Substring(4, 1)) + 8 * int.Parse(tfn.Substring(5, 1)) + 6 * int.Parse(tfn.Substring(6, 1)));
            decimal checkDigit8thDigit = 9 * int.Parse(tfn.Substring(7, 1));
            // For eight digits, the last digit is weighted 10, and the total must be a multiple of
            // 11.
            if (tfn.Length == 8)
            {
                decimal tfnSummation = 10 * int.Parse(tfn.Substring(7, 1));
                if ((tfnSummation8Digits + tfnSummation) % 11 == 0 )
                {
                    result = false;
                }
                else 
                {
                    result = true;
                }
            }
            else
                if (tfn.Length == 9)
                {
                    decimal tfnSummation = 10 * int.Parse(tfn.Substring(8, 1));
                    if ((tfnSummation8Digits + checkDigit8thDigit + tfnSummation) % 11 == 0)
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

        /// <summary>
        /// A null on the chosen branch becomes 0. ConditionalValue(true, null, 5) gives 0, not 5.
        /// </summary>
        private static decimal ConditionalValue(bool expression, decimal? trueVal, decimal? falseVal)
        {
            return expression ? (trueVal ?? 0) : (falseVal ?? 0);
        }

        /// <summary>
        /// Text that does not parse yields 0, so "abc" and "0" give the same result.
        /// </summary>
        private static decimal AsNumeric(string value)
        {
            decimal number = 0;
            decimal.TryParse(value, out number);
            return number;
        }
        
        /// <summary>
        /// Turns the flag letters into RegexOptions and applies the int? IsMatch, where a missing
        /// value never matches.
        /// </summary>
        private static bool RegexMatch(int? field, string expression, string flags = "")
        {
            return IsMatch(field, expression, GetRegexOption(flags));
        }

        /// <summary>
        /// Turns the flag letters into RegexOptions and applies the string IsMatch, where a null
        /// string never matches.
        /// </summary>
        private static bool RegexMatch(string field, string expression, string flags = "")
        {
            return IsMatch(field, expression, GetRegexOption(flags));
        }

        /// <summary>
        /// Letters other than i, m, s, n and x are ignored. "im" gives IgnoreCase | Multiline, and
        /// "" gives None.
        /// </summary>
        private static RegexOptions GetRegexOption(string flags)
        {
            var rv = RegexOptions.None;

            foreach (var c in flags.ToCharArray())
            {
                switch (c)
                {
                    case 'i': rv |= RegexOptions.IgnoreCase; break;
                    case 'm': rv |= RegexOptions.Multiline; break;
                    case 's': rv |= RegexOptions.Singleline; break;
                    case 'n': rv |= RegexOptions.ExplicitCapture; break;
                    case 'x': rv |= RegexOptions.IgnorePatternWhitespace; break;
                }
            }

            return rv;
        }

        /// <summary>
        /// Builds the XPath position suffix used in message locations: 3 gives "[3]", and 0 or a
        /// negative value gives "" so the location names no position.
        /// </summary>
        public string OccurrenceIndex(int occurrenceIndex)
        {
            if (occurrenceIndex <= 0)
            {
                return "";
            }
            return "[" + occurrenceIndex + "]";
        }

        /// <summary>
        /// Holds the report passed to the most recent ValidateReport call and is replaced on every
        /// call.
        /// </summary>
        public PIITR2019 ConsumedReport { get; private set;}
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public List<ProcessMessageDocument> ValidateReport(PIITR2019 report)
        {
		    var validationResults = new List<ProcessMessageDocument>();
		    ConsumedReport = report;

            //Error Rule: VR.PRIBEZA.GEN.000209
            if (Count(report.RPCount) != 1) 
            {
			    // RPCount passes through Count(int) unchanged, so zero contexts or two or more
			    // contexts both give this message. The location points at the last reporting-party
			    // occurrence.
			    var processMessage = new ProcessMessageDocument
			    {
			        Code = "CMN.PRIBEZA.GEN.430296",
			        Severity = ProcessMessageSeverity.Error,
			        Description = "Invalid context. The number of Reporting party contexts must equal 1",
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPLastOccurrenceIndex),
					Parameters = new ProcessMessageParameters
				    {
					    new ProcessMessageParameter
					    {
						    Name = "RuleIdentifier",
						    Value = "VR.PRIBEZA.GEN.000209"
					    }
				    }
			    };
			    validationResults.Add(processMessage);
            }

            //Error Rule: VR.PRIBEZA.GEN.430318
            if (!String.IsNullOrWhiteSpace(report.INTIdentifierABN) && FailsABNAlgorithm(report.INTIdentifierABN))
            {
			    // Blank or whitespace ABNs are skipped, so this rule judges only an ABN that is
			    // actually supplied.
			    var processMessage = new ProcessMessageDocument
			    {
			        Code = "CMN.PRIBEZA.GEN.430318",
			        Severity = ProcessMessageSeverity.Error,
			        Description = "ABN in context must be a valid ABN",
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.INTOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
					Parameters = new ProcessMessageParameters
				    {
					    new ProcessMessageParameter
					    {
						    Name = "RuleIdentifier",
						    Value = "VR.PRIBEZA.GEN.430318"
					    }
				    }
			    };
			    validationResults.Add(processMessage);
            }

            //Error Rule: VR.PRIBEZA.GEN.438039
            if (report.INTExists && report.INTIdentifierScheme != "http://www.abr.gov.au/abn")
            {
			    // The scheme must equal the literal text exactly, with no case folding or
			    // trimming, whenever an intermediary context exists.
			    var processMessage = new ProcessMessageDocument
			    {
			        Code = "CMN.PRIBEZA.GEN.438039",
			        Severity = ProcessMessageSeverity.Error,
			        Description = "Entity identifier scheme for Intermediary must be \"http://www.abr.gov.au/abn\"",
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.INTOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
					Parameters = new ProcessMessageParameters
				    {
					    new ProcessMessageParameter
					    {
						    Name = "RuleIdentifier",
						    Value = "VR.PRIBEZA.GEN.438039"
					    }
				    }
			    };
			    validationResults.Add(processMessage);
            }
		
            //Error Rule: VR.PRIBEZA.GEN.500009
            if (FailsTFNAlgorithm(report.RPIdentifierTFN))
            {
			    // A missing TFN gives no message here, because FailsTFNAlgorithm returns false for
			    // null.
			    var processMessage = new ProcessMessageDocument
			    {
			        Code = "CMN.PRIBEZA.GEN.500009",
			        Severity = ProcessMessageSeverity.Error,
			        Description = "Reporting Party Tax File Number has failed the algorithm check",
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
					Parameters = new ProcessMessageParameters
				    {
					    new ProcessMessageParameter
					    {
						    Name = "RuleIdentifier",
						    Value = "VR.PRIBEZA.GEN.500009"
					    }
				    }
			    };
			    validationResults.Add(processMessage);
            }

            //Error Rule: VR.PRIBEZA.GEN.500030
            if (report.INTExists && report.INTStartDate != null && report.INTStartDate != report.RPStartDate)
            {
			    // Runs only when the intermediary has a start date. A null reporting-party start
			    // date still counts as different, because a present nullable never equals null.
			    var processMessage = new ProcessMessageDocument
			    {
			        Code = "CMN.PRIBEZA.GEN.500030",
			        Severity = ProcessMessageSeverity.Error,
			        Description = "Invalid context. Period start date must be the same across all duration contexts.",
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:period/xbrli:startDate",
					Parameters = new ProcessMessageParameters
				    {
					    new ProcessMessageParameter
					    {
						    Name = "RuleIdentifier",
						    Value = "VR.PRIBEZA.GEN.500030"
					    }
				    }
			    };
			    validationResults.Add(processMessage);
            }

            //Error Rule: VR.PRIBEZA.GEN.500033
            if (report.INTExists && report.INTEndDate != null && report.INTEndDate != report.RPEndDate)
            {
			    // Same comparison as the start-date rule, applied to period end dates.
			    var processMessage = new ProcessMessageDocument
			    {
			        Code = "CMN.PRIBEZA.GEN.500033",
			        Severity = ProcessMessageSeverity.Error,
			        Description = "Invalid context. Period end date must be the same across all duration contexts.",
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:period/xbrli:endDate",
					Parameters = new ProcessMessageParameters
				    {
					    new ProcessMessageParameter
					    {
						    Name = "RuleIdentifier",
						    Value = "VR.PRIBEZA.GEN.500033"
					    }
				    }
			    };
			    validationResults.Add(processMessage);
            }

            //Error Rule: VR.PRIBEZA.GEN.500036
            if (Count(report.INTCount) != 1)
            {
			    // INTCount must be exactly 1, so a report with no intermediary context fails here
			    // as well.
			    var processMessage = new ProcessMessageDocument
			    {
			        Code = "CMN.PRIBEZA.GEN.500036",
			        Severity = ProcessMessageSeverity.Error,
			        Description = "Invalid context. The number of Intermediary contexts must equal 1.",
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.INTLastOccurrenceIndex),
					Parameters = new ProcessMessageParameters
				    {
					    new ProcessMessageParameter
					    {
						    Name = "RuleIdentifier",
						    Value = "VR.PRIBEZA.GEN.500036"
					    }
				    }
			    };
			    validationResults.Add(processMessage);
            }

            //Error Rule: VR.PRIBEZA.GEN.500075
            if (report.RPExists && report.RPIdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
			    // Requires the exact tfn scheme literal whenever a reporting-party context exists.
			    var processMessage = new ProcessMessageDocument
			    {
			        Code = "CMN.PRIBEZA.GEN.438029",
			        Severity = ProcessMessageSeverity.Error,
			        Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
					Parameters = new ProcessMessageParameters
				    {
					    new ProcessMessageParameter
					    {
						    Name = "RuleIdentifier",
						    Value = "VR.PRIBEZA.GEN.500075"
					    }
				    }
			    };
			    validationResults.Add(processMessage);
            }

            //Error Rule: RULE_IITR_500038
            if (report.IITR542 == null)
            {
                // IITR542 is null at this point, so the parameter added below carries a null value
                // until the normalization pass replaces it with _emptyParameterValue.
                var processMessage = new ProcessMessageDocument
                {
				    Code = "CMN.PRIBEZA.GEN.500038",
				    Severity = ProcessMessageSeverity.Error,
				    Description = "Intermediary Tax Agent number must be present",
				    Location = "/xbrli:xbrl/tns:Identifiers.TaxAgentNumber.Identifier",
				    Parameters = new ProcessMessageParameters
				    {
					    new ProcessMessageParameter
					    {
						    Name = "RuleIdentifier",
						    Value = "VR.PRIBEZA.IITR.500038"
					    }
				    }
                };
                processMessage.Parameters.Add(new ProcessMessageParameter
                {
                    Name = "IITR542",
                    Value = report.IITR542
                });
                validationResults.Add(processMessage);
            }

            //Error Rule: RULE_IITR_620000
            if (report.IITR10 == null)
            {
                // IITR10 is null here, so GetValueOrDefault makes the parameter value "0".
                var processMessage = new ProcessMessageDocument
                {
				    Code = "CMN.PRIBEZA.IITR.620000",
				    Severity = ProcessMessageSeverity.Error,
				    Description = "Tax year must be present",
				    Location = "/xbrli:xbrl/tns:Report.TargetFinancial.Year",
				    Parameters = new ProcessMessageParameters
				    {
					    new ProcessMessageParameter
					    {
						    Name = "RuleIdentifier",
						    Value = "VR.PRIBEZA.IITR.620000"
					    }
				    }
                };
                processMessage.Parameters.Add(new ProcessMessageParameter
                {
                    Name = "IITR10",
                    Value = report.IITR10.GetValueOrDefault().ToString()
                });
                validationResults.Add(processMessage);
            }

            //Error Rule: RULE_IITR_620001
            if (report.IITR10!=null && report.IITR10.GetValueOrDefault()!=2019)
            {
                // A missing year is excluded, so an absent IITR10 raises only the presence message
                // above and not this one as well.
                var processMessage = new ProcessMessageDocument
                {
				    Code = "CMN.PRIBEZA.IITR.626001",
				    Severity = ProcessMessageSeverity.Error,
				    Description = "Tax year must be 2019",
				    Location = "/xbrli:xbrl/tns:Report.TargetFinancial.Year",
				    Parameters = new ProcessMessageParameters
				    {
					    new ProcessMessageParameter
					    {
						    Name = "RuleIdentifier",
						    Value = "VR.PRIBEZA.IITR.620001"
					    }
				    }
                };
                processMessage.Parameters.Add(new ProcessMessageParameter
                {
                    Name = "IITR10",
                    Value = report.IITR10.GetValueOrDefault().ToString()
                });
                validationResults.Add(processMessage);
            }

            //Error Rule: RULE_IITR_620002
            if (report.RPExists && report.RPExists && (report.RPStartDate != ConvertToDate(1,7, report.IITR10.GetValueOrDefault()-1) || report.RPEndDate != ConvertToDate(30,6, report.IITR10.GetValueOrDefault())))
            {
                // The expected period runs from 1 July of the year before the tax year to 30 June
                // of the tax year. For IITR10 = 2019, that is 1 July 2018 to 30 June 2019; either
                // mismatch gives this message.
                var processMessage = new ProcessMessageDocument
                {
				    Code = "CMN.PRIBEZA.IITR.620002",
				    Severity = ProcessMessageSeverity.Error,
				    Description = "The period dates provided must be for the annual period",
				    LongDescription = "The period start and end dates provided must correspond to the 12 month accounting period 1 July - 30 June, associated with the requested Tax year",
				    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:period/xbrli:startDate",
				    Parameters = new ProcessMessageParameters
				    {
					    new ProcessMessageParameter
					    {
						    Name = "RuleIdentifier",
						    Value = "VR.PRIBEZA.IITR.620002"
					    }
				    }
                };
                processMessage.Parameters.Add(new ProcessMessageParameter
                {
                    Name = "IITR10",
                    Value = report.IITR10.GetValueOrDefault().ToString()
                });
                validationResults.Add(processMessage);
            }

            //Error Rule: RULE_IITR_620003
            if (report.IITR542 != null && FailsTANAlgorithm(report.IITR542))
            {
                // A missing agent number is covered by the presence rule, so only a supplied
                // number is run through the checksum.
                var processMessage = new ProcessMessageDocument
                {
				    Code = "CMN.PRIBEZA.GEN.410009",
				    Severity = ProcessMessageSeverity.Error,
				    Description = "The Tax Agent number has failed the Tax Agent number algorithm check",
				    Location = "/xbrli:xbrl/tns:Identifiers.TaxAgentNumber.Identifier",
				    Parameters = new ProcessMessageParameters
				    {
					    new ProcessMessageParameter
					    {
						    Name = "RuleIdentifier",
						    Value = "VR.PRIBEZA.IITR.620003"
					    }
				    }
                };
                processMessage.Parameters.Add(new ProcessMessageParameter
                {
                    Name = "IITR542",
                    Value = report.IITR542
                });
                validationResults.Add(processMessage);
            }

            // Normalization runs after all rules, so every message's parameters are fixed in one
            // place.
            foreach (var validationResult in validationResults)
            {
                if (validationResult.Parameters != null)
                {
                    foreach (ProcessMessageParameter parameter in validationResult.Parameters)
                    {
                        if (string.IsNullOrEmpty(parameter.Name))
                        {
                            // A null or empty name becomes the placeholder, which also keeps the
                            // following Length call from meeting a null.
                            parameter.Name = _emptyParameterValue;
                        }
                        if (parameter.Name.Length > _maxParameterNameLength)
                        {
                            // With the default limit of 20, a 25-character name is cut to its
                            // first 19 characters.
                            parameter.Name = parameter.Name.Substring(0, _maxParameterNameLength - 1);
                        }
                        if (string.IsNullOrEmpty(parameter.Value))
                        {
                            // Null values, such as the IITR542 value from the presence rule,
                            // become the placeholder text here.
                            parameter.Value = _emptyParameterValue;
                        }
                        if (parameter.Value.Length > _maxParameterValueLength)
                        {
                            // With the default limit of 4096, a longer value keeps its first 4095
                            // characters.
                            parameter.Value = parameter.Value.Substring(0, _maxParameterValueLength - 1);
                        }
                    }
                }
            }
            return validationResults;
        }


        	
		/// <summary>
		/// Static, so a single dictionary is shared by every validator instance for the life of the
		/// process.
		/// </summary>
		private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();
		
    }
}
