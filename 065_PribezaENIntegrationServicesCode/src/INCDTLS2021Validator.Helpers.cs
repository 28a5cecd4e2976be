using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace Pribeza.EN.IntegrationServices.CodeGenerationINCDTLS
{
    /// <summary>
    /// Extensible partial class to apply Basic Validation rules to an Instance Document
    /// for the Message Type: INCDTLS2021
    /// </summary>
    public partial class INCDTLS2021Validator
    {
        public INCDTLS2021 ConsumedReport { get; private set; }

        /// <summary>
        /// Returns the zero-based index of the first element already seen. Nulls count as values,
        /// so two nulls are a duplicate. When nothing repeats, the result equals the element count.
        /// </summary>
        private int DuplicateValueIndex<T>(IEnumerable<T?> values) where T : struct
        {
            int index = 0;
            var seen = new HashSet<T?>();

            foreach (T? element in values)
            {
                if (!seen.Add(element)) { return index; }
                index++;
            }
            return index;
        }

        /// <summary>
        /// Function to validate if the object is a date.
        /// </summary>
        private static bool IsDate(Object value) { DateTime date; return (value != null && DateTime.TryParse(value.ToString(), out date)); }
        /// <summary>
        /// Converts a given string into a DateTime or returns a DateTime.MinValue as the failure case. 
        /// </summary>
        public DateTime AsDate(string dateAsString)
        {
            // DateTime.MinValue is the failure sentinel, so callers must compare against it rather
            // than test for null. Parsing follows the current culture.
            DateTime output = DateTime.MinValue;
            if (DateTime.TryParse(dateAsString, out DateTime parsedDate))
            {
                output = parsedDate;
            }
            return output;
        }
        /// <summary>
        /// Function to return the date portion of a Nullable date field.
        /// </summary>
        public DateTime Date(DateTime? datetime) => datetime.GetValueOrDefault().Date;

        /// <summary>
        /// Function to convert three integer days, months and years into a single date.
        /// </summary>
        public DateTime? ConvertToDate(int day, int month, int year)
        {
            // The '---', '--' and '-' prefixes are required to build a standard date format yyyy-mm-dd as ‘standard’ format.
            return ConvertToDate(day == 0 ? null : "---" + day.ToString(), month == 0 ? null : "--" + month.ToString(), year == 0 ? null : year.ToString());
        }
        /// <summary>
        /// Function to convert three string days, months and years into a single date.
        /// </summary>
        public DateTime? ConvertToDate(string day, string month, string year)
        {
            // Any missing part gives null rather than a partial date, and so does an impossible
            // combination such as 31 February.
            if (year == null || month == null || day == null) { return null; }
            return DateTime.TryParse($"{year}-{After(month, "--")}-{After(day, "---")}", out DateTime output) ? output : (DateTime?)null;
        }
        /// <summary>
        /// Function to convert three string or integer days, months and years into a single date.
        /// </summary>
        public DateTime? ConvertToDate(string day, string month, int year)
        {
            // Year 0 is treated as absent, in the same way as a null string part.
            if (year == 0 || month == null || day == null) { return null; }
            return DateTime.TryParse($"{year.ToString()}-{After(month, "--")}-{After(day, "---")}", out DateTime output) ? output : (DateTime?)null;
        }
        /// <summary>
        /// Function to return the day portion of a string date.
        /// </summary>
        private static int Day(string dateAsString)
        {
            var output = 0;
            if (DateTime.TryParse(dateAsString, out DateTime parsedDate))
            {
                output = parsedDate.Day;
            }
            return output;
        }
        /// <summary>
        /// Function to return the day portion of a Nullable date field.
        /// </summary>
        private static int Day(DateTime? date) { return date.HasValue ? date.Value.Day : 0; }
        /// <summary>
        /// Function to return the string month portion of a string date.
        /// </summary>
        private static string Month(string dateAsString)
        {
            // We will return NotAMonth if input is not convertable to a date
            string output = null;
            if (DateTime.TryParse(dateAsString, out DateTime parsedDate))
            {
                // "MMMM" gives the full month name in the current culture, so the result is not a
                // fixed English word.
                output = parsedDate.ToString("MMMM");
            }
            else
            {
                // Unparsable input gives "NotAMonth" rather than null, so callers can compare
                // strings without a null check.
                return "NotAMonth";
            }
            return output;
        }
        /// <summary>
        /// Function to return the string month portion of a Nullable date field.
        /// </summary>
        private static string Month(DateTime? date) { return date.HasValue ? date.Value.ToString("MMMM") : "NotAMonth"; }
        /// <summary>
        /// Function to return the int month portion of a string date.
        /// </summary>
        private static int MonthAsInt(string dateAsString)
        {
            var output = 0;
            if (DateTime.TryParse(dateAsString, out DateTime parsedDate))
            {
                output = parsedDate.Month;
            }
            return output;
        }
        /// <summary>
        /// Function to return the int month portion of a Nullable date field.
        /// </summary>
        private static int MonthAsInt(DateTime? date)
        {
            // A missing date gives 0, which is never a valid month number.
            if (!date.HasValue)
            {
                return 0;
            }

            return date.Value.Month;
        }
        /// <summary>
        /// Function to return the year portion of a string date.
        /// </summary>
        private static int Year(string dateAsString)
        {
            var output = 0;
            if (DateTime.TryParse(dateAsString, out DateTime parsedDate))
            {
                output = parsedDate.Year;
            }
            return output;
        }
        /// <summary>
        /// Function to return the year portion of a Nullable date field.
        /// </summary>
        private static int Year(DateTime? date) { return date.HasValue ? date.Value.Year : 0; }

        /// <summary>
        /// Function to convert the current date into a financial year starting from the default July 1.  
        /// </summary>
        private static int CurrentFinancialYear() { return DateToFinancialYear(DateTime.Now, 7); }
        /// <summary>
        /// Function to convert a date into a financial year starting from the default July 1.  
        /// </summary>
        private static int FinancialYear(string dateAsString) { return DateToFinancialYear(dateAsString, 7); }
        /// <summary>
        /// Function to convert a date into a financial year starting from the default July 1.  
        /// </summary>
        private static int FinancialYear(DateTime? date) { return DateToFinancialYear(date, 7); }
        /// <summary>
        /// Function to convert a string date into a financial year for a given starting month (typically July).
        /// </summary>
        private static int DateToFinancialYear(string dateAsString, int startingMonth)
        {
            var output = 0;
            if (DateTime.TryParse(dateAsString, out DateTime parsedDate)) { output = DateToFinancialYear(parsedDate, startingMonth); }
            return output;
        }
        /// <summary>
        /// Function to convert a nullable date into a financial year for a given starting month (typically July).
        /// </summary>
        private static int DateToFinancialYear(DateTime? date, int startingMonth)
        {
            if (!date.HasValue) { return 0; }

            var year = date.Value.Year;
            var month = date.Value.Month;
            // A month before the starting month belongs to the year in which it falls. Otherwise
            // it belongs to the following year. With start 7, March 2021 gives 2021 and July 2021
            // gives 2022.
            return startingMonth > month ? year : year + 1;
        }
        /// <summary>
        /// Function to convert a date into a fringe benefit tax year (ending 31 March)
        /// </summary>
        private static int FBTYear(string dateAsString)
        {
            var output = 0;
            if (DateTime.TryParse(dateAsString, out DateTime parsedDate)) output = FBTYear(parsedDate);
            return output;
        }
        /// <summary>
        /// Function to convert a date into a fringe benefit tax year (ending 31 March)
        /// </summary>
        private static int FBTYear(DateTime? date)
        {
            if (!date.HasValue) { return 0; }
            // April to December count toward the next year, so April 2021 gives 2022 and March
            // 2021 gives 2021.
            return date.Value.Month > 3 ? date.Value.Year + 1 : date.Value.Year;
        }
        /// <summary>
        /// Function to add months to a given date.
        /// </summary>
        private static DateTime? AddMonthsToDate(DateTime? dateTime, int months) { return dateTime.HasValue ? dateTime.Value.AddMonths(months) : (DateTime?)null; }


        /// <summary>
        /// Function to validate if the object is a number.
        /// </summary>
        private static bool IsNumeric(Object value) { decimal output; return (value != null && decimal.TryParse(value.ToString(), out output)); }
        /// <summary>
        /// A decimal has a maximum digits of 19 and maximum decimal places of 19
        /// For a monetary field a period should always be present, and the decimal digits should match the decimal places
        /// </summary>
        private static bool NotMonetary(decimal? field, string sign, int digits, int decimals)
        {
            if (!field.HasValue) { return false; }
            var integer = digits - decimals;
            // Sign "U" permits no minus sign. Any other sign value allows one leading minus.
            var signPattern = (sign == "U" ? "^" : "^-?");
            var decimalPattern = (decimals > 0 ? $"(\\.\\d{{1,{decimals}}})?$" : "$");
            // Trailing zeros are dropped by this format, so 12.50 is checked as "12.5". With
            // digits 5 and decimals 2 the pattern allows up to 3 integer digits and up to 2
            // decimals: 123.45 passes and 1234.5 fails.
            return !System.Text.RegularExpressions.Regex.IsMatch(field.Value.ToString("0.#########################"), $@"{signPattern}\d{{1,{integer}}}{decimalPattern}");
        }
        /// <summary>
        /// The function tests if the input is a decimal of the correct precision and scale.
        /// The field and expression values will loose any precision and decimal information when they are assigned to a .NET type, since this function validates
        /// the length and structure of the decimal, a user can call the raw validation functions to get the original input they can parse into a decimal.
        /// A decimal has a maximum digits of 19 and maximum decimal places of 19.  
        /// </summary>
        private static bool NotNumeric(decimal? field, string sign, int digits, int decimals)
        {
            // A null field is never flagged. Sign "U" removes the optional minus, so any negative
            // value fails the pattern.
            if (!field.HasValue) { return false; }
            var integer = digits - decimals;
            var signPattern = (sign == "U" ? "^" : "^-?");
            var decimalPattern = (decimals > 0 ? $"(\\.\\d{{1,{decimals}}})?$" : "$");
            //0.################## this function controls how many significant digits will be displayed before exponent notation occurs; essentially can be as long as output of 26 characters.
            return !System.Text.RegularExpressions.Regex.IsMatch(field.Value.ToString("0.#########################"), $@"{signPattern}\d{{1,{integer}}}{decimalPattern}");
        }
        /// <summary>
        /// An integer has a maximum digits of 10.  
        /// The decimal parameter is accepted and ignored to maintain signature parity with the decimal NotNumeric.
        /// </summary>
        private static bool NotNumeric(int? field, string sign, int digits, int decimals = 0)
        {
            if (!field.HasValue) { return false; }
            var signPattern = (sign == "U" ? "^" : "^-?");
            // The digit count limits only the digits, so with digits 3 both -123 and 123 pass
            // unless sign is "U".
            return !System.Text.RegularExpressions.Regex.IsMatch(field.Value.ToString(), $@"{signPattern}\d{{1,{digits}}}$");
        }
        /// <summary>
        /// A long has a maximum digits of 19.  
        /// The decimal parameter is accepted and ignored to maintain signature parity with the decimal NotNumeric.
        /// </summary>
        private static bool NotNumeric(long? field, string sign, int digits, int decimals = 0)
        {
            if (!field.HasValue) { return false; }
            var signPattern = (sign == "U" ? "^" : "^-?");
            return !System.Text.RegularExpressions.Regex.IsMatch(field.Value.ToString(), $@"{signPattern}\d{{1,{digits}}}$");
        }

        /// <summary>
        /// Function to confirm if a minus b is outside the range.
        /// </summary>
        private static bool OutsideRange(decimal field, decimal expression, int range)
        {
            // Both bounds are inclusive. With expression 100 and range 5, 95 and 105 are inside
            // and 106 is outside.
            return !(field >= expression - range && field <= expression + range);
        }

        /// <summary>
        /// If this function returns True, we will produce a 'semantic status warning'.
        /// It's not a showstopper - a statistical sample of companies might very well not have USI of 14 chars . . . 
        /// </summary>
        private static bool FailsUSIAlgorithm(string usi, string abn)
        {
            var result = true; // is bad
            // A missing USI or ABN is not reported as a failure. After trimming, a USI passes only
            // at length 14 or 9 and fails at any other length.
            if (usi == null || abn == null) { result = false; }
            else
            {
                usi = usi.Trim(); abn = abn.Trim();

                if (usi.Length == 14)
                {   // USI = ABN (11 chars) + the registration number (3 chars), which must be an integer from 001 to 999
                    // this also means any company will not have the same USI for TWO registered forms.
                    if (usi.Substring(0, 11) == abn) { if (int.TryParse(usi.Substring(11, 3), out int registrationNumber)) result = false; }
                }
                else if (usi.Length == 9)
                {   //### The fields of a USI of 9 characters are: Australian Party Company Identifier (XXX) - Branch Number (9999) – Revision Indicator (XX)
                    if (System.Text.RegularExpressions.Regex.IsMatch(usi, "^([a-zA-Z]{3}\\d{4}[a-zA-Z]{2})$")) result = false;
                }
            }
            return result;
        }
        private static bool FailsTANAlgorithm(string tan)
        {
            if (tan == null) return false;
            tan = tan.Trim();
            // Non-numeric input is rejected here before the per-digit int.Parse calls below.
            if (!System.Text.RegularExpressions.Regex.IsMatch(tan, "^[0-9]+$")) return true;
            if (tan.Length != 8) return true;
            // Calculate check digit
            // Calculate weighted sum
            decimal sum = 7 * (int.Parse(tan.Substring(0, 1))) + 9 * (int.Parse(tan.Substring(1, 1))) + 8 * (int.Parse(tan.Substring(2, 1))) +
                4 * (int.Parse(tan.Substring(3, 1))) + 6 * (int.Parse(tan.Substring(4, 1))) + 3 * (int.Parse(tan.Substring(5, 1))) +
                5 * (int.Parse(tan.Substring(6, 1))) + 1 * (int.Parse(tan.Substring(7, 1)));
            bool result;
            if (sum % 11 == 0) result = false; else result = true;
            return result;
        }
        private static bool FailsABNAlgorithm(string abn)
        {
            if (abn == null) return false;
            abn = abn.Trim();
            if (!System.Text.RegularExpressions.Regex.IsMatch(abn, "^[0-9]+$")) return true;
            if (abn.Length != 11) return true;
            // Calculate check digit
            // Subtract 1 from the first (left) digit to give a new eleven digit number
            // Multiply each of the digits in this new number by its weighting factor
            // Sum the resulting 11 products
            decimal sum = 10 * (int.Parse(abn.Substring(0, 1)) - 1) + 1 * (int.Parse(abn.Substring(1, 1))) + 3 * (int.Parse(abn.Substring(2, 1))) +
                5 * (int.Parse(abn.Substring(3, 1))) + 7 * (int.Parse(abn.Substring(4, 1))) + 9 * (int.Parse(abn.Substring(5, 1))) +
                11 * (int.Parse(abn.Substring(6, 1))) + 13 * (int.Parse(abn.Substring(7, 1))) + 15 * (int.Parse(abn.Substring(8, 1))) +
                17 * (int.Parse(abn.Substring(9, 1))) + 19 * (int.Parse(abn.Substring(10, 1)));
            bool result;
            if (sum % 89 == 0) result = false; else result = true;
            return result;
        }
        private static bool FailsACNAlgorithm(string acn)
        {
            if (acn == null) return false;
            acn = acn.Trim();
            if (!decimal.TryParse(acn, out decimal acnNumeric) || !System.Text.RegularExpressions.Regex.IsMatch(acn, "^[0-9]+$")) return true;
            if (acn.Length != 9) return true;
            // Calculate check digit
            // Weighting factors: 8,7,6,5,4,3,2,1
            decimal sum = 8 * (int.Parse(acn.Substring(0, 1))) + 7 * (int.Parse(acn.Substring(1, 1))) + 6 * (int.Parse(acn.Substring(2, 1))) +
                5 * (int.Parse(acn.Substring(3, 1))) + 4 * (int.Parse(acn.Substring(4, 1))) + 3 * (int.Parse(acn.Substring(5, 1))) +
                2 * (int.Parse(acn.Substring(6, 1))) + 1 * (int.Parse(acn.Substring(7, 1)));
            decimal checkDigit = (decimal)int.Parse(acn.Substring(8, 1));
            decimal remainder = sum % 10;
            bool result;
            // The remainder is taken from 10 and reduced again mod 10, so a remainder of 0 expects
            // check digit 0. For example, "000000019" gives sum 1, remainder 1 and expected digit
            // 9, so it passes.
            if ((10 - remainder) % 10 == checkDigit) result = false; else result = true;
            return result;
        }
        private static bool FailsTFNAlgorithm(string tfn)
        {
            if (tfn == null) return false;
            tfn = tfn.Trim();
            // Leading zeros are stripped before the length check, so a nine-character value
            // starting with zero is weighed as an eight-digit number, and only eight or nine
            // remaining digits can pass.
            tfn = System.Text.RegularExpressions.Regex.Replace(tfn, "^0+", "");

            if (!decimal.TryParse(tfn, out decimal tfnNumeric) || !System.Text.RegularExpressions.Regex.IsMatch(tfn, "^[0-9]+$")) return true;
            if (tfn.Length < 8) return true;
            // The first seven digits always take weights 1,4,3,7,5,8,6. Only the weights of the
            // last one or two digits differ by length, and the total must divide evenly by 11.
            decimal sum = int.Parse(tfn.Substring(0, 1)) + 4 * int.Parse(tfn.Substring(1, 1)) + 3 * int.Parse(tfn.Substring(2, 1)) + 7 * int.Parse(tfn.Substring(3, 1)) +
                5 * int.Parse(tfn.Substring(4, 1)) + 8 * int.Parse(tfn.Substring(5, 1)) + 6 * int.Parse(tfn.Substring(6, 1));
            // 9 digit weights 1 4 3 7 5 8 6 9 10
            // 8 digit weights 1 4 3 7 5 8 6 10
            decimal d9 = 9 * int.Parse(tfn.Substring(7, 1)); //ninth digit
            bool result;
            if (tfn.Length == 8)
            {   //valid 8 digit
                decimal d8 = 10 * int.Parse(tfn.Substring(7, 1)); //eighth digit
                decimal modulo = sum + d8;
                if (modulo % 11 == 0) result = false; else result = true;
            }
            else if (tfn.Length == 9)
            {   //valid 9 digit
                // For nine digits the eighth digit is weighted 9 and the ninth is weighted 10. For
                // eight digits the eighth digit alone is weighted 10.
                decimal d9mod = 10 * int.Parse(tfn.Substring(8, 1)); //ninth digit
                decimal modulo = sum + d9 + d9mod;
                if (modulo % 11 == 0) result = false; else result = true;
            }
            else
            { result = true; }
            return result;
        }

        /// <summary>
        /// Returns the value argument if the expression argument is true. 
        /// Returns the falseVal argument if the expression argument is false. 
        /// </summary>
        private static decimal ConditionalValue(bool expression, decimal? trueVal, decimal? falseVal) { return expression ? trueVal.GetValueOrDefault() : falseVal.GetValueOrDefault(); }
        /// <summary>
        /// Function to try parsing a string to a decimal and returning the output.
        /// </summary>
        private static decimal AsNumeric(string value) { decimal result; decimal.TryParse(value, out result); return result; }

        /// <summary>
        /// Function to validate if a string representation of a number matches a regular expression.
        /// The integer has a maximum digits of 10, additional parameters for flags are to model the standard flags accepted by .NET Regex.
        /// </summary>
        private static bool RegexMatch(int? field, string expression, string flags = "") { return IsMatch(field, expression, GetRegexOption(flags)); }
        /// <summary>
        /// Function to validate if a string matches a regular expression.
        /// Additional parameters for flags are to model the standard flags accepted by .NET Regex.
        /// </summary>
        private static bool RegexMatch(string field, string expression, string flags = "") { return IsMatch(field, expression, GetRegexOption(flags)); }
        /// <summary>
        /// Function to convert a set of single characters representing various Regex flags into a single Regex options parameter.
        /// </summary>
        private static System.Text.RegularExpressions.RegexOptions GetRegexOption(string flags)
        {
            System.Text.RegularExpressions.RegexOptions options = System.Text.RegularExpressions.RegexOptions.None;
            // Flags must not be null. Characters other than i, m, s, n and x are ignored, and an
            // empty string gives RegexOptions.None.
            var eachFlag = flags.ToCharArray();
            foreach (var flag in eachFlag)
            {
                switch (flag)
                {
                    case 'i': options |= System.Text.RegularExpressions.RegexOptions.IgnoreCase; break;
                    case 'm': options |= System.Text.RegularExpressions.RegexOptions.Multiline; break;
                    case 's': options |= System.Text.RegularExpressions.RegexOptions.Singleline; break;
                    case 'n': options |= System.Text.RegularExpressions.RegexOptions.ExplicitCapture; break;
                    case 'x': options |= System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace; break;
                    default: break;
                }
            }
            return options;
        }
        /// <summary>
        /// Function to return a substring of an object.
        /// </summary>
        private static string Substring(object field, int start, int length) { return field.ToString().Substring(start, length); }
        /// <summary>
        /// Specific Xpath for an occurrence index
        /// </summary>
        public string OccurrenceIndex(int occurrenceIndex) { return occurrenceIndex > 0 ? $"[{occurrenceIndex}]" : ""; }

    }
}
