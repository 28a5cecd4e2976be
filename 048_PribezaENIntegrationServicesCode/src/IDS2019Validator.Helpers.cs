/*
 * Supplies the IDS2019Validator partial class with date, number and identifier helpers. It turns
 * split day, month and year parts into dates, and pulls day, month and derived years from text or
 * nullable dates, giving 0, null or a sentinel instead of throwing. It checks decimal and integer
 * values against a sign rule and a digit limit, and runs weighted check-digit tests on identifier
 * strings. The Fails and Not methods return true only for a value that is present and breaks its
 * rule, so a null input is never reported as a failure. Apart from ConsumedReport the helpers are
 * static and share no state.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    public partial class IDS2019Validator
    {
        /// <summary>
        /// Readable from outside, but only code inside this class can assign it.
        /// </summary>
        public IDS2019 ConsumedReport { get; private set; }

        /// <summary>
        /// A zero in any part becomes null before delegating, so the string overload returns null
        /// if any of the three parts is 0. Non-zero day and month gain the "---" and "--" prefixes
        /// that the string overload hands to After.
        /// </summary>
        public DateTime? ConvertToDate(int day, int month, int year)
        {
            return ConvertToDate
            (
                day == 0 ? null : "---" + day,
                month == 0 ? null : "--" + month,
                year == 0 ? null : year.ToString()
            );   
        }

        public DateTime? ConvertToDate(string day, string month, string year)
        {
            // All three parts are required; a partial date yields null rather than a default.
            if (year == null || month == null || day == null)
            {
                return null;
            }

            DateTime result;
            // The parts are joined year first with hyphens and parsed with DateTime.TryParse, so
            // an impossible date such as month 13 or day 31 in a 30-day month gives null.
            if (DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out result))
            {
                return result;
            }

            return null;
        }

        public DateTime? ConvertToDate(string day, string month, int year)
        {
            // Same as the all-string overload, except that the year arrives as an int and 0 means
            // missing.
            if (year == 0 || month == null || day == null)
            {
                return null;
            }
            
            DateTime result;
            if (DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out result))
            {
                return result;
            }

            return null;
        }

        /// <summary>
        /// Returns 0 when the text does not parse, so callers cannot tell a bad date from a missing
        /// one.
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

        private static int Day(DateTime? date)
        {
            if (date == null)
                return 0;

            return date.Value.Day;
        }

        /// <summary>
        /// Returns the full month name from format "MMMM" in the current culture. Unparsable text
        /// gives the fixed string "NotAMonth" instead of null.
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
                return "NotAMonth";
            }
            return result;
        }

        /// <summary>
        /// A null date maps to the same "NotAMonth" value as unparsable text in the string
        /// overload.
        /// </summary>
        private static string Month(DateTime? date)
        {
            if (date == null)
                return "NotAMonth";

            return date.Value.ToString("MMMM");
        }

        /// <summary>
        /// Numeric month from 1 to 12, or 0 when the text does not parse.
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

        private static int MonthAsInt(DateTime? date)
        {
            if (date == null)
                return 0;

            return date.Value.Month;
        }

        /// <summary>
        /// Year of the parsed date, or 0 when parsing fails.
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

        private static int Year(DateTime? date)
        {
            if (date == null)
                return 0;

            return date.Value.Year;
        }

        /// <summary>
        /// Depends on the local clock through DateTime.Now, so the result changes when July begins.
        /// </summary>
        private static int CurrentFinancialYear()
        {
            return DateToFinancialYear(DateTime.Now, 7);
        }

        private static int FinancialYear(string dateAsString)
        {
            return DateToFinancialYear(dateAsString, 7);
        }

        private static int FinancialYear(DateTime? date)
        {
            return DateToFinancialYear(date, 7);
        }

        /// <summary>
        /// Unparsable text gives 0; otherwise defers to the DateTime overload.
        /// </summary>
        private static int DateToFinancialYear(string dateAsString, int startingMonth)
        {
            int result = 0;
            DateTime dateTime;
            if (DateTime.TryParse(dateAsString, out dateTime))
            {
                result = DateToFinancialYear(dateTime, startingMonth);
            }
            return result;
        }

        /// <summary>
        /// The year is named by the calendar year it ends in. With startingMonth 7, 30 June 2019
        /// gives 7 &gt; 6 and returns 2019, while 1 July 2019 gives 7 &gt; 7 false and returns
        /// 2020.
        /// </summary>
        private static int DateToFinancialYear(DateTime? date, int startingMonth)
        {
            if (date == null)
                return 0;

            int year = date.Value.Year;
            int month = date.Value.Month;

            if (startingMonth > month)
                return year;
            else
                return year + 1;
        }

        private static int FBTYear(string dateAsString)
        {
            int result = 0;
            DateTime dateTime;
            if (DateTime.TryParse(dateAsString, out dateTime))
            {
                result = FBTYear(dateTime);
            }
            return result;
        }

        /// <summary>
        /// A year that ends after March: April 2019 returns 2020, March 2019 returns 2019. Null
        /// gives 0.
        /// </summary>
        private static int FBTYear(DateTime? date)
        {
            if (date == null)
                return 0;
            if (date.Value.Month > 3)
                return date.Value.Year + 1;
            return date.Value.Year;
        }

        /// <summary>
        /// Null passes through as null. DateTime.AddMonths clamps to the end of the target month,
        /// so 31 January plus one month gives 28 or 29 February.
        /// </summary>
        private static DateTime? AddMonthsToDate(DateTime? dateTime, int months)
        {
            if (dateTime != null)
            {
                return dateTime.Value.AddMonths(months);
            }
            return null;
        }

        /// <summary>
        /// Tests the value's ToString text, so a string "12.5" and a boxed decimal 12.5 both count
        /// as numeric. Null gives false.
        /// </summary>
        private static Boolean IsNumeric(object value)
        {
            decimal result;
            return value != null && decimal.TryParse(value.ToString(), out result);
        }

        /// <summary>
        /// Digits is the total digit count, so the integer part may hold digits minus decimals.
        /// With sign "U", digits 5 and decimals 2, the pattern is ^\d{1,3}(\.\d{1,2})?$. Here
        /// 123.45 passes and gives false, while 1234.5 or -1 gives true.
        /// </summary>
        private static Boolean NotMonetary(decimal? field, string sign, int digits, int decimals)
        {
            if (field == null)
            {
                return false;
            }

            int reallyDigits = digits - decimals;
            string theRegex;
            string moneyRegex;
            if (sign == "U")
                theRegex = "^";
            else
                theRegex = "^-?";
            if (decimals > 0)
                moneyRegex = "(\\." + @"\d{1," + decimals + @"})?$";
            else
                moneyRegex = "$";

            // The "0.###…" format drops trailing zeros and any exponent, so 12.50 is tested as
            // "12.5" and counts as one decimal place.
            return (!Regex.IsMatch(field.Value.ToString("0.#########################"), theRegex + @"\d{1," + reallyDigits + @"}" + moneyRegex));
        }

        /// <summary>
        /// Same sign and digit rule as NotMonetary, applied to a general decimal field.
        /// </summary>
        private static Boolean NotNumeric(decimal? field, string sign, int digits, int decimals)
        {
            if (field == null)
                return false;

            int reallyDigits = digits - decimals;
            string theRegex;
            string moneyRegex;
            if (sign == "U")
                theRegex = "^";
            else
                theRegex = "^-?";
            if (decimals > 0)
                moneyRegex = "(\\." + @"\d{1," + decimals + @"})?$";
            else
                moneyRegex = "$";

            return (!Regex.IsMatch(field.Value.ToString("0.#########################"), theRegex + @"\d{1," + reallyDigits + @"}" + moneyRegex));
        }

        /// <summary>
        /// Integers have no fraction part, so digits alone caps the length. With digits 3, 999
        /// passes and 1000 fails. Any sign other than "U" lets a leading minus through without
        /// counting it as a digit.
        /// </summary>
        private static Boolean NotNumeric(int? field, string sign, int digits, int decimals = 0)
        {
            if (field == null)
                return false;

            string theRegex;
            if (sign == "U")
                theRegex = "^";
            else
                theRegex = "^-?";

            return (!Regex.IsMatch(field.Value.ToString(), theRegex + @"\d{1," + digits + @"}$"));
        }

        /// <summary>
        /// Same rule as the int overload, for values too large for int.
        /// </summary>
        private static Boolean NotNumeric(long? field, string sign, int digits, int decimals = 0)
        {
            if (field == null)
                return false;

            string theRegex;
            if (sign == "U")
                theRegex = "^";
            else
                theRegex = "^-?";

            return (!Regex.IsMatch(field.Value.ToString(), theRegex + @"\d{1," + digits + @"}$"));
        }

        /// <summary>
        /// The range is inclusive at both ends. Field 100, expression 98 and range 2 allow 96 to
        /// 100, so the result is false.
        /// </summary>
        private static Boolean OutsideRange(decimal field, decimal expression, int range)
        {
            return (field < expression - range || field > expression + range);
        }

        private static Boolean FailsUSIAlgorithm(string usi, string abn)
        {
            // Starts as a failure; only a recognised 14- or 9-character shape clears it, so any
            // other length fails.
            Boolean returnBool = true;

            // A missing usi or abn is not treated as a failure.
            if (usi == null || abn == null)
            {
                returnBool = false;
            }
            else
            {
                usi = usi.Trim();
                abn = abn.Trim();

                // 14 Digit USI
                if (usi.Length == 14)
                {
                    int iMod;
                    // The first 11 characters must equal the trimmed abn, and the last three must
                    // parse as an int.
                    if (usi.Substring(0, 11) == abn && int.TryParse(usi.Substring(11, 3), out iMod))
                    {
                        returnBool = false;
                    }
                }
                // 9 Digit USI
                else if (usi.Length == 9)
                {
                    // The pattern is three letters, four digits, then two letters.
                    if ((Regex.IsMatch(usi, "^([a-zA-Z]{3}\\d{4}[a-zA-Z]{2})$")))
                    {
                        returnBool = false;
                    }
                }
            }
            return returnBool;
        }
        private static Boolean FailsTANAlgorithm(string tan)
        {
            Boolean returnBool;

            if (tan == null)
                return false;

            // Surrounding spaces are removed before the length and digit checks.
            tan = tan.Trim();

            decimal iMod;
            if (!(decimal.TryParse(tan, out iMod)))
                return true;

            // Exactly eight ASCII digits; this guarantees that each int.Parse below sees a single
            // digit.
            if (tan.Length != 8 || !Regex.IsMatch(tan, "^[0-9]{8}$"))
                return true;

            // Weights 7,9,8,4,6,3,5,1 from left to right; the value passes when the sum is a
            // multiple of 11. For "12345678" the sum is 156, leaving remainder 2, so it fails.
            if ((7 * int.Parse(tan.Substring(0, 1)) + 9 * int.Parse(tan.Substring(1, 1)) + 8 * int.Parse(tan.Substring(2, 1)) + 4 * int.Parse(tan.Substring(3, 1)) + 6 * int.Parse(tan.Substring(4, 1)) + 3 * int.Parse(tan.Substring(5, 1)) + 5 * int.Parse(tan.Substring(6, 1)) + int.Parse(tan.Substring(7, 1))) % 11 == 0)
            {
                returnBool = false;
            }
            else
            {
                returnBool = true;
            }

            return returnBool;
        }

        private static Boolean FailsABNAlgorithm(string abn)
        {
            Boolean returnBool;

            if (abn == null)
                return false;

            abn = abn.Trim();

            decimal iMod;
            // The regex rules out signs, decimal points and separators that decimal.TryParse alone
            // would accept.
            if (!(decimal.TryParse(abn, out iMod)) || !Regex.IsMatch(abn, "^[0-9]+$"))
                return true;

            if (abn.Length != 11)
                return true;

            // The first digit is reduced by 1 and weighted 10; the rest take weights 1,3,5 up to
            // 19, and the sum must be divisible by 89. A leading 1 therefore adds nothing, and a
            // leading 0 adds −10.
            if ((10 * (int.Parse(abn.Substring(0, 1)) - 1) + int.Parse(abn.Substring(1, 1)) + 3 * int.Parse(abn.Substring(2, 1)) + 5 * int.Parse(abn.Substring(3, 1)) + 7 * int.Parse(abn.Substring(4, 1)) + 9 * int.Parse(abn.Substring(5, 1)) + 11 * int.Parse(abn.Substring(6, 1)) + 13 * int.Parse(abn.Substring(7, 1)) + 15 * int.Parse(abn.Substring(8, 1)) + 17 * int.Parse(abn.Substring(9, 1)) + 19 * int.Parse(abn.Substring(10, 1))) % 89 == 0)
            {
                returnBool = false;
            }
            else
            {
                returnBool = true;
            }

            return returnBool;
        }

        private static Boolean FailsACNAlgorithm(string acn)
        {
            /*
             * The following check is used:
             * acn must be all numeric 


             If so
             * Multiply each of the first eight digits of the ACN by 8,7,6,5,4,3,2,1 respectively and sum the products 
             * Divide the sum by 10 and obtain the remainder 
             * Subtract the remainder from 10 to produce a check digit (if the remainder is 0, the check digit is 0) 
             * Compare the check digit with the ninth digit of the ACN - if the check digit does not equal the ninth digit of the ACN then the ACN is not valid
             */

            Boolean returnBool;

            // A null acn is not treated as a failure; empty or non-digit text is.
            if (acn == null)
                return false;

            acn = acn.Trim();

            decimal iMod;
            if (!(decimal.TryParse(acn, out iMod)) || !Regex.IsMatch(acn, "^[0-9]+$"))
                return true;

            if (acn.Length != 9)
                return true;

            // The weighted sum covers the first eight digits; the ninth is held apart as the check
            // digit.
            decimal dblCheckSum = 8 * int.Parse(acn.Substring(0, 1)) + 7 * int.Parse(acn.Substring(1, 1)) + 6 * int.Parse(acn.Substring(2, 1)) + 5 * int.Parse(acn.Substring(3, 1)) + 4 * int.Parse(acn.Substring(4, 1)) + 3 * int.Parse(acn.Substring(5, 1)) + 2 * int.Parse(acn.Substring(6, 1)) + int.Parse(acn.Substring(7, 1));
            decimal dblCheckDigit = int.Parse(acn.Substring(8, 1));

            decimal dblCheckRemainder = dblCheckSum % 10;

            // The outer % 10 maps a remainder of 0 to a check digit of 0 rather than 10. For first
            // digits 00000001 the sum is 1, so the check digit is 9 and "000000019" passes.
            if ((10 - dblCheckRemainder) % 10 == dblCheckDigit)
            {
                returnBool = false;
            }
            else
            {
                returnBool = true;
            }

            return returnBool;
        }

        private static Boolean FailsTFNAlgorithm(string tfn)
        {
            /*Obtaining weighting values from TFN right to left*/
            /*Multiplying each of the TFN numbers by these weighting values*/
            /*Adding these values together and dividing by 11*/
            /*If there is no remainder, then the TFN is deemed to be valid*/

            Boolean returnBool;

            if (tfn == null)
                return false;

            tfn = tfn.Trim();

            // Leading zeros are stripped first, so "012345678" is checked as the eight-digit
            // "12345678". An all-zero input becomes empty and fails the parse below.
            tfn = Regex.Replace(tfn, @"^0+", "");

            decimal mod;
            if (!(decimal.TryParse(tfn, out mod)) || !Regex.IsMatch(tfn, "^[0-9]+$"))
                return true;

            // Fewer than eight significant digits fails here; more than nine fails in the final
            // else.
            if (tfn.Length < 8)
                return true;

            // Weights 1,4,3,7,5,8,6 for the first seven digits are shared by the eight- and
            // nine-digit forms.
            decimal dblTFNNoLast = (int.Parse(tfn.Substring(0, 1))) + ((int.Parse(tfn.Substring(1, 1)) * 4)) +
                                (int.Parse(tfn.Substring(2, 1)) * 3) + (int.Parse(tfn.Substring(3, 1)) * 7) +
                                (int.Parse(tfn.Substring(4, 1)) * 5) + (int.Parse(tfn.Substring(5, 1)) * 8) +
                                (int.Parse(tfn.Substring(6, 1)) * 6);

            decimal dblTFNLast = int.Parse(tfn.Substring(7, 1)) * 9;


            if (tfn.Length == 8)
            {
                // In the eight-digit form the eighth digit takes weight 10.
                decimal dblTFNNineLast = (int.Parse(tfn.Substring(7, 1)) * 10);

                if ((dblTFNNoLast + dblTFNNineLast) % 11 == 0)
                {
                    returnBool = false;
                }
                else
                {
                    returnBool = true;
                }
            }
            else if (tfn.Length == 9)
            {
                // In the nine-digit form the eighth digit takes weight 9 and the ninth takes 10,
                // and the total must be divisible by 11.
                decimal dblTFNNinthLast = int.Parse(tfn.Substring(8, 1)) * 10;

                if ((dblTFNNoLast + dblTFNLast + dblTFNNinthLast) % 11 == 0)
                {
                    returnBool = false;
                }
                else
                {
                    returnBool = true;
                }
            }
            else
            {
                returnBool = true;
            }


            return returnBool;
        }

        /// <summary>
        /// A null in the chosen branch gives 0, so callers can add the result without null checks.
        /// </summary>
        private static decimal ConditionalValue(Boolean expression, decimal? trueVal, decimal? falseVal)
        {
            if (expression == true)
                return trueVal ?? 0;
            return falseVal ?? 0;
        }

        /// <summary>
        /// decimal.TryParse leaves 0 on failure, so unparsable or null text reads as 0.
        /// </summary>
        private static decimal AsNumeric(string value)
        {
            decimal iMod;
            decimal.TryParse(value, out iMod);
            return iMod;
        }

        /// <summary>
        /// The flags string is first turned into RegexOptions, then handed with the field to
        /// IsMatch.
        /// </summary>
        private static Boolean RegexMatch(int? field, string expression, string flags = "")
        {
            return IsMatch(field, expression, GetRegexOption(flags));
        }

        private static Boolean RegexMatch(string field, string expression, string flags = "")
        {
            return IsMatch(field, expression, GetRegexOption(flags));
        }

        /// <summary>
        /// Each character in flags adds one option: for example "im" gives IgnoreCase | Multiline.
        /// Unknown characters are skipped, and repeats change nothing because the options are OR-ed
        /// together.
        /// </summary>
        private static RegexOptions GetRegexOption(string flags)
        {
            RegexOptions regexOptions = RegexOptions.None;

            foreach (var flag in flags.ToCharArray())
            {
                switch (flag)
                {
                    case 'i':
                        regexOptions = regexOptions | RegexOptions.IgnoreCase;
                        break;
                    case 'm':
                        regexOptions = regexOptions | RegexOptions.Multiline;
                        break;
                    case 's':
                        regexOptions = regexOptions | RegexOptions.Singleline;
                        break;
                    case 'n':
                        regexOptions = regexOptions | RegexOptions.ExplicitCapture;
                        break;
                    case 'x':
                        regexOptions = regexOptions | RegexOptions.IgnorePatternWhitespace;
                        break;
                    default:
                        break;
                }
            }
            return regexOptions;
        }

        /// <summary>
        /// Returns an empty string for zero or negative values and a bracketed suffix otherwise, so
        /// 2 gives "[2]".
        /// </summary>
        public string OccurrenceIndex(int occurrenceIndex)
        {
            return occurrenceIndex <= 0 ? "" : "[" + occurrenceIndex + "]";
        }

    }
}
