/*
 * Date, number and identifier helpers for a TRT2021 report validator. They turn loosely typed
 * report values into dates, financial-year numbers, regex options and substrings, and they test
 * numbers against digit and range limits and identifiers against checksum rules. Most members are
 * static and share no state; the only instance data here is ConsumedReport. Every string parse
 * goes through TryParse, so bad input gives a neutral value (0, null, DateTime.MinValue or
 * "NotAMonth") rather than an exception. The identifier checks treat null as not failing, so an
 * absent value passes these tests.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
 
 
using Pribeza.EN.IntegrationServices.CodeGenerationCGTS;
using Pribeza.EN.IntegrationServices.CodeGenerationTRT;
 
namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
    public partial class TRT2021Validator
    {
        /// <summary>
        /// Holds the TRT2021 report the validator works on; only this class can assign it, while
        /// other code can read it.
        /// </summary>
        public TRT2021 ConsumedReport { get; private set; }
        
        /// <summary>
        /// A value counts as a date only if its ToString() text parses under the current culture;
        /// the parsed result is discarded.
        /// </summary>
        private static bool IsDate(object value)
        {
            return (value != null) && DateTime.TryParse(value.ToString(), out DateTime date);
        }
        
        /// <summary>
        /// Unparseable or null text yields DateTime.MinValue instead of throwing, so callers must
        /// treat MinValue as "no date".
        /// </summary>
        public DateTime AsDate(string dateAsString)
        {
            DateTime date = DateTime.MinValue;
            if(DateTime.TryParse(dateAsString, out DateTime inputDate)) 
            {
                date = inputDate;
            }
            return date;
        }
        
        /// <summary>
        /// A null input becomes default(DateTime), which is DateTime.MinValue, and any time of day
        /// is removed.
        /// </summary>
        public DateTime Date(DateTime? datetime) 
        {
            return datetime.GetValueOrDefault().Date;
        }
        
        /// <summary>
        /// Zero in any part is treated as missing and passed as null, which makes the string
        /// overload return null. Non-zero parts get the "---" day and "--" month prefixes, e.g. (5,
        /// 3, 2021) passes "---5", "--3", "2021".
        /// </summary>
        public DateTime? ConvertToDate(int day, int month, int year) 
        {
            return ConvertToDate((day==0)?null:"---"+day.ToString(), (month==0)?null:"--"+(month).ToString(), (year==0)?null:year.ToString());
        }
        
        /// <summary>
        /// All three parts are required; if any is null the result is null without parsing. The
        /// year, month and day are joined as year-month-day after passing month and day through
        /// After with the "--" and "---" prefixes. If the joined text does not parse, for example a
        /// 31st of a 30-day month, the result is null.
        /// </summary>
        public DateTime? ConvertToDate(string day, string month, string year) 
        {
            if ((year != null) && (month != null) && (day != null)) {
                DateTime? date;
                string dateString = year + "-" + After(month,"--") + "-" + After(day,"---");
                if(DateTime.TryParse(dateString, out DateTime inputDate)) 
                {
                    date = inputDate;
                }
                else 
                {
                    date = null;
                }
                return date;
            }
            return null;
        }
        
        /// <summary>
        /// Works like the all-string overload, but a zero year counts as missing and makes the
        /// result null.
        /// </summary>
        public DateTime? ConvertToDate(string day, string month, int year) 
        {
            if ((year != 0) && (month != null) && (day != null)) {
                DateTime? date;
                string dateString = year.ToString() + "-" + After(month,"--") + "-" + After(day,"---");
                if(DateTime.TryParse(dateString, out DateTime inputDate)) 
                {
                    date = inputDate;
                }
                else 
                {
                    date = null;
                }
                return date;
            }
            return null;
        }
        
        /// <summary>
        /// Returns 0 when the text does not parse, so 0 also stands for "no day".
        /// </summary>
        private static int Day(string dateAsString) 
        {
            int day = 0;
            if(DateTime.TryParse(dateAsString, out DateTime date)) 
            {
                day = date.Day;
            }
            return day;
        }
        
        private static int Day(DateTime? date) 
        {
            if(!date.HasValue) return 0;
            return date.Value.Day;
        }
        
        /// <summary>
        /// Gives the full month name in the current culture, e.g. "March". Text that will not parse
        /// gives the sentinel "NotAMonth", never null.
        /// </summary>
        private static string Month(string dateAsString) 
        {
            string month = null;
            if(DateTime.TryParse(dateAsString, out DateTime date)) 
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
        /// A null date gives the same "NotAMonth" sentinel as the string overload.
        /// </summary>
        private static string Month(DateTime? date) 
        {
            if(!date.HasValue) return "NotAMonth";
            return date.Value.ToString("MMMM");
        }
        
        /// <summary>
        /// Returns 1 to 12 for a parsed date and 0 when parsing fails.
        /// </summary>
        private static int MonthAsInt(string dateAsString) 
        {
            int month = 0;
            if(DateTime.TryParse(dateAsString, out DateTime date)) 
            {
                month = date.Month;
            }
            return month;
        }
        
        private static int MonthAsInt(DateTime? date) 
        {
            if(!date.HasValue) 
            {
                return 0;
            }
            return date.Value.Month;
        }
        
        /// <summary>
        /// Returns 0 when the text does not parse, so a 0 year marks a missing or bad date.
        /// </summary>
        private static int Year(string dateAsString) 
        {
            int year = 0;
            if(DateTime.TryParse(dateAsString, out DateTime date)) 
            {
                year = date.Year;
            }
            return year;
        }
        
        private static int Year(DateTime? date) 
        {
            if(!date.HasValue) return 0;
            return date.Value.Year;
        }
        
        /// <summary>
        /// Uses the local clock and a July start, so the result changes on 1 July, e.g. any day in
        /// June 2021 gives 2021 and any day in July 2021 gives 2022.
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
        /// A date that will not parse gives 0, the same value the nullable overload returns for
        /// null.
        /// </summary>
        private static int DateToFinancialYear(string dateAsString, int startingMonth) 
        {
            int year = 0;
            if(DateTime.TryParse(dateAsString, out DateTime date)) 
            {
                year = DateToFinancialYear(date, startingMonth);
            }
            return year;
        }
        
        /// <summary>
        /// The financial year is named after the calendar year in which it ends. With startingMonth
        /// 7, 15 June 2021 gives 2021 because 7 &gt; 6, and 1 July 2021 gives 2022 because 7 &gt; 7
        /// is false.
        /// </summary>
        private static int DateToFinancialYear(DateTime? date, int startingMonth) 
        {
            int year;
            
            if (!date.HasValue) {
                year = 0;
            } 
            else 
            {
                int dateYear = date.Value.Year;
                int dateMonth = date.Value.Month;
                
                if (startingMonth > dateMonth) 
                    year = dateYear;
                else
                    year = dateYear + 1;
            }
            return year;
        }
        
        /// <summary>
        /// Unparseable text gives 0; parsed dates use the DateTime overload's April split.
        /// </summary>
        private static int FBTYear(string dateAsString) 
        {
            int year = 0;
            if(DateTime.TryParse(dateAsString, out DateTime date)) year = FBTYear(date);
            return year;
        }
        
        /// <summary>
        /// April onward counts toward the next year: 31 March 2021 gives 2021 and 1 April 2021
        /// gives 2022. Null gives 0.
        /// </summary>
        private static int FBTYear(DateTime? date) 
        {
            if(!date.HasValue) 
            {
                return 0;
            } 
            else 
            {
                if(date.Value.Month > 3) return date.Value.Year+1;
                return date.Value.Year;
            }
        }

        /// <summary>
        /// A null date stays null. A non-null date uses DateTime.AddMonths, which clamps the day to
        /// the end of a shorter month, e.g. 31 January plus one month gives the last day of
        /// February.
        /// </summary>
        private static DateTime? AddMonthsToDate(DateTime? dateTime, int months) {
            return ( dateTime.HasValue ? dateTime.Value.AddMonths(months) : (DateTime?) null );
        }
        
        /// <summary>
        /// Check if a value is a number.
        /// </summary>
        private static bool IsNumeric(object value) 
        {
            // Parses the value's ToString() text as a decimal under the current culture; null is
            // never numeric.
            return (value != null) && decimal.TryParse(value.ToString(), out decimal number);
        }
        
        /// <summary>
        /// Checks if a number is outside a given monetary allowence
        /// Expects a monetary expression e.g. xbrli:monetaryItemType
        /// Arguments:
        ///  - sign: U = unsigned or S = signed
        ///  - digits: number of digits to check in total (including negative sign and decimal places)
        ///  - decimals: number of digits to check after a decimal point (zero for integers)
        /// </summary>
        private static bool NotMonetary(decimal? field, string sign, int digits, int decimals) 
        {
            // A null field is not reported as out of bounds; presence is left to other rules.
            if (!field.HasValue) {
                return false;
            }
            
            // The regex allows 1 to (digits - decimals) whole digits and up to decimals fraction
            // digits. For example signed, 11 digits, 2 decimals builds ^-?\d{1,9}(\.\d{1,2})?$, so
            // 123.456 fails to match and the method returns true. The format string writes no
            // trailing zeros, so 5.10 is tested as 5.1.
            int whole = digits - decimals;
            string signPart = (sign == "U") ? "^" : "^-?";
            string decPart = (decimals > 0) ? "(\\.\\d{1,"+decimals+"})?$" : "$";
            return !Regex.IsMatch(field.Value.ToString("0.#########################"),signPart+"\\d{1,"+whole+"}"+decPart);
        }
        
        /// <summary>
        /// Checks if a number is outside a given allowence
        /// Expects a xbrli:perShareItemType
        /// Arguments:
        ///  - sign: U = unsigned or S = signed
        ///  - digits: number of digits to check in total (excluding negative sign but including decimal places)
        ///  - decimals: number of digits to check after a decimal point (zero for integers)
        /// </summary>
        private static bool NotNumeric(decimal? field, string sign, int digits, int decimals) 
        {
            // A null field is not reported; only a present value is checked against the pattern.
            if (!field.HasValue) {
                return false;
            }
            
            // This builds the same pattern as NotMonetary. For example unsigned, 5 digits, 2
            // decimals gives ^\d{1,3}(\.\d{1,2})?$, so any negative value or 1000.5 returns true.
            int whole = digits - decimals;
            string signPart = (sign == "U") ? "^" : "^-?";
            string decPart = (decimals > 0) ? "(\\.\\d{1,"+decimals+"})?$" : "$";

            return !Regex.IsMatch(field.Value.ToString("0.#########################"),signPart+"\\d{1,"+whole+"}"+decPart);
        }
        
        /// <summary>
        /// Checks if a number is outside a given allowence
        /// Expects a xbrli:integerItemType
        /// Arguments:
        ///  - sign: U = unsigned or S = signed
        ///  - digits: number of digits to check in total (excluding negative sign but including decimal places)
        /// </summary>
        private static bool NotNumeric(int? field, string sign, int digits, int decimals = 0) 
        {
            // The decimals argument is ignored, and the digit limit counts only digits. For
            // example unsigned with 3 digits gives ^\d{1,3}$, so -5 and 1000 both return true.
            if(!field.HasValue) return false;
            string signPart = (sign == "U") ? "^" : "^-?";
            return !Regex.IsMatch(field.Value.ToString(),signPart+"\\d{1,"+digits+"}$");
        }
        
        /// <summary>
        /// Checks if a number is outside a given allowence
        /// Expects xbrli:longItemType
        /// Arguments:
        ///  - sign: U = unsigned or S = signed
        ///  - digits: number of digits to check in total (excluding negative sign but including decimal places)
        /// </summary>
        private static bool NotNumeric(long? field, string sign, int digits, int decimals = 0) 
        {
            // Same check as the int overload, for long values; decimals is again ignored.
            if(!field.HasValue) return false;
            string signPart = (sign == "U") ? "^" : "^-?";
            return !Regex.IsMatch(field.Value.ToString(),signPart+"\\d{1,"+digits+"}$");
        }
        
        /// <summary>
        /// Checks whether a number is outside an allowence range
        /// Arguments:
        ///  - field: value to evaluate
        ///  - exression: expected within value
        ///  - range: amount above and below the expression
        /// </summary>
        private static bool OutsideRange(decimal field, decimal expression, int range) 
        {
            // Both bounds are inclusive. With expression 100 and range 5, a field of 105 gives
            // false and 106 gives true.
            bool error = field < ( expression - range )
                         || field > ( expression + range );
            return error;
        }
        
        /// <summary>
        /// Checks whether a USI fails the standard validation algorithm.
        /// </summary>
        /// <param name="usi"></param>
        /// <param name="abn"></param>
        /// <returns></returns>
        private static bool FailsUSIAlgorithm(string usi, string abn) 
        {
            // Any non-null pair is a problem unless one of the two accepted shapes below matches.
            // A null USI or ABN is not reported.
            bool isProblem = true;
            if(usi == null || abn == null) {
                isProblem = false;
            } 
            else 
            {
                // Trimming first means surrounding spaces do not change the length tests below.
                usi = usi.Trim();
                abn = abn.Trim();
                // Check for 14 digit USI
                if (usi.Length == 14) {
                    // Only the fixed part of the USI can be checked; the last 3 digits just need to be numeric
                    if (usi.Substring(0, 11) == abn && int.TryParse(usi.Substring(11, 3), out int rest))
                        isProblem = false;
    
                // Check for 7+2 Temporary USI
                } 
                else if (usi.Length == 9) 
                {
                    // Accepts exactly three letters, four digits and two letters, in either case.
                    // Every length other than 14 or 9 keeps isProblem true.
                    if (Regex.IsMatch(usi,"^([a-zA-Z]{3}\\d{4}[a-zA-Z]{2})$"))
                        isProblem = false;
                }
            }
            return isProblem;
        }
        
        /// <summary>
        /// Checks whether a TAN fails the standard validation algorithm.
        /// </summary>
        /// <param name="tan"></param>
        /// <returns></returns>
        private static bool FailsTANAlgorithm(string tan) 
        {
            // A null TAN is not reported; anything else must be 8 plain digits after trimming.
            if(tan == null) return false;
            tan = tan.Trim();
            
            // The regex rejects signs, decimal points and spaces that decimal.TryParse alone would
            // accept.
            if (!decimal.TryParse(tan, out decimal tanNumeric) || !Regex.IsMatch(tan, "^[0-9]+$")) return true;
            if (tan.Length != 8) return true;
            
            // Weights 7, 9, 8, 4, 6, 3, 5 and 1 are applied to the eight digits in order, and the
            // total must divide by 11. For example "10000004" gives 7 + 4 = 11 and passes.
            decimal val = 7 * int.Parse(tan.Substring(0, 1)) + 
                                9 * int.Parse(tan.Substring(1, 1)) + 
                                8 * int.Parse(tan.Substring(2, 1)) + 
                                4 * int.Parse(tan.Substring(3, 1)) + 
                                6 * int.Parse(tan.Substring(4, 1)) + 
                                3 * int.Parse(tan.Substring(5, 1)) + 
                                5 * int.Parse(tan.Substring(6, 1)) +
                                int.Parse(tan.Substring(7, 1));
            return val % 11 != 0;
        }
        
        /// <summary>
        /// Checks whether an ABN fails the standard validation algorithm.
        /// </summary>
        /// <param name="abn"></param>
        /// <returns></returns>
        private static bool FailsABNAlgorithm(string abn) 
        {
            // A null ABN is not reported; anything else must be exactly 11 plain digits after
            // trimming.
            if(abn == null) return false;
            abn = abn.Trim();
            
            if (!decimal.TryParse(abn, out decimal abnNumeric) || !Regex.IsMatch(abn, "^[0-9]+$")) return true;
            if (abn.Length != 11) return true;
                
            // One is subtracted from the first digit before it is weighted by 10, and the
            // remaining digits are weighted 1, 3, 5 up to 19. The total must divide by 89. For
            // example "10000001004" gives 0 + 13×1 + 19×4 = 89 and passes.
            decimal val = 10 * ( int.Parse(abn.Substring(0, 1)) - 1 ) + 
                                int.Parse(abn.Substring(1, 1)) + 
                                3 * int.Parse(abn.Substring(2, 1)) + 
                                5 * int.Parse(abn.Substring(3, 1)) + 
                                7 * int.Parse(abn.Substring(4, 1)) + 
                                9 * int.Parse(abn.Substring(5, 1)) + 
                                11 * int.Parse(abn.Substring(6, 1)) +
                                13 * int.Parse(abn.Substring(7, 1)) +
                                15 * int.Parse(abn.Substring(8, 1)) +
                                17 * int.Parse(abn.Substring(9, 1)) +
                                19 * int.Parse(abn.Substring(10, 1));
            return val % 89 != 0;
        }
        
        /// <summary>
        /// Checks whether an ACN fails the standard validation algorithm.
        /// </summary>
        /// <param name="acn"></param>
        /// <returns></returns>
        private static bool FailsACNAlgorithm(string acn) 
        {
            // A null ACN is not reported; anything else must be exactly 9 plain digits after
            // trimming.
            if(acn == null) return false;
            acn = acn.Trim();
            
            if (!decimal.TryParse(acn, out decimal acnNumeric) || !Regex.IsMatch(acn, "^[0-9]+$")) return true;
            if (acn.Length != 9) return true;
            
            // The first eight digits are weighted 8 down to 1, and the ninth digit is the check.
            // For example "100000002" sums to 8, and (10 − 8) % 10 = 2 matches the last digit, so
            // it passes.
            decimal remainder = 8 * int.Parse(acn.Substring(0, 1)) + 
                                 7 * int.Parse(acn.Substring(1, 1)) + 
                                 6 * int.Parse(acn.Substring(2, 1)) + 
                                 5 * int.Parse(acn.Substring(3, 1)) + 
                                 4 * int.Parse(acn.Substring(4, 1)) + 
                                 3 * int.Parse(acn.Substring(5, 1)) + 
                                 2 * int.Parse(acn.Substring(6, 1)) +
                                 int.Parse(acn.Substring(7, 1));
            decimal check = int.Parse(acn.Substring(8, 1));
            decimal product = remainder % 10;
            return ((10 - product) % 10 != check);
        }
        
        /// <summary>
        /// Checks whether a TFN fails the standard validation algorithm.
        /// </summary>
        /// <param name="tfn"></param>
        /// <returns></returns>
        private static bool FailsTFNAlgorithm(string tfn) 
        {
            // A null TFN is not reported. Leading zeros are removed before the length test, so a
            // 9-character value starting with 0 is checked under the 8-digit rule.
            if(tfn == null) return false;
            tfn = tfn.Trim();
            tfn = Regex.Replace(tfn,"^0+","");
            
            // After zero stripping, only plain digits are allowed, and anything shorter than 8
            // digits fails.
            if (!decimal.TryParse(tfn, out decimal tfnNumeric) || !Regex.IsMatch(tfn, "^[0-9]+$")) return true;
            if (tfn.Length < 8) return true;
            // The first seven digits are weighted 1, 4, 3, 7, 5, 8 and 6. The eighth digit's
            // weight depends on length: 10 for an 8-digit TFN and 9 for a 9-digit TFN.
            decimal val = int.Parse(tfn.Substring(0, 1)) + 
                          4 * int.Parse(tfn.Substring(1, 1)) + 
                          3 * int.Parse(tfn.Substring(2, 1)) + 
                          7 * int.Parse(tfn.Substring(3, 1)) + 
                          5 * int.Parse(tfn.Substring(4, 1)) + 
                          8 * int.Parse(tfn.Substring(5, 1)) + 
                          6 * int.Parse(tfn.Substring(6, 1));
            decimal check = 9 * int.Parse(tfn.Substring(7, 1));
            
            // For 8 digits the last digit is weighted 10, e.g. "10000001" gives 1 + 10 = 11 and
            // passes.
            if (tfn.Length == 8) {
                decimal eightDigitCheck = 10 * int.Parse(tfn.Substring(7, 1));           
                decimal eightDigitVal = val + eightDigitCheck;
                return (eightDigitVal % 11 != 0);
            } 
            else if (tfn.Length == 9) 
            {
                // For 9 digits the ninth digit is weighted 10, e.g. "100000001" gives 1 + 9×0 +
                // 10×1 = 11 and passes. Lengths above 9 fail.
                decimal nineDigitCheck = 10 * int.Parse(tfn.Substring(8, 1));
                decimal nineDigitVal = val + check + nineDigitCheck;
                return (nineDigitVal % 11 != 0);
            } 
            else 
            {
                return true;
            }
        }

        /// <summary>
        /// Whichever branch is chosen, a null value becomes 0.
        /// </summary>
        private static decimal ConditionalValue(bool expression, decimal? trueVal, decimal? falseVal) {
            return ( (expression) ? trueVal.GetValueOrDefault() : falseVal.GetValueOrDefault());
        }

        /// <summary>
        /// Casts a string value to numeric.
        /// </summary>
        private static decimal AsNumeric(string value) 
        {
            // The parse result is not checked, so null or non-numeric text becomes 0, the same
            // value as a real zero.
            decimal.TryParse(value, out decimal result);
            return result;
        }
        
        /// <summary>
        /// Converts the flag letters to RegexOptions and hands the field, pattern and options to
        /// IsMatch.
        /// </summary>
        private static bool RegexMatch(int? field, string expression, string flags = "") 
        {
            return IsMatch(field, expression, GetRegexOption(flags));
        }
        
        private static bool RegexMatch(string field, string expression, string flags = "") 
        {
            return IsMatch(field, expression, GetRegexOption(flags));
        }
        
        /// <summary>
        /// Maps flag letters to RegexOptions: i ignores case, m is multiline, s is single-line, x
        /// ignores pattern whitespace and n captures only named groups. Flags combine by OR, so
        /// "ix" sets two options, repeated letters change nothing, and unknown letters are skipped.
        /// </summary>
        private static RegexOptions GetRegexOption(string flags) 
        {
            RegexOptions option = RegexOptions.None;
            char[] checks = flags.ToCharArray();
            foreach (char check in checks) 
            {
                switch (check) 
                {
                    case 'i':
                        option = option | RegexOptions.IgnoreCase;
                        break;
                    case 'm':
                        option = option | RegexOptions.Multiline;
                        break;
                    case 's':
                        option = option | RegexOptions.Singleline;
                        break;
                    case 'x':
                        option = option | RegexOptions.IgnorePatternWhitespace;
                        break;
                    case 'n':
                        option = option | RegexOptions.ExplicitCapture;
                        break;
                }
            }
            return option;
        }

        /// <summary>
        /// Works on the value's ToString() text; the caller must keep start and length inside that
        /// text, or String.Substring throws.
        /// </summary>
        private static string Substring(object field, int start, int length) 
        {
            return field.ToString().Substring(start,length);
        }
        
        /// <summary>
        /// Formats a bracketed position for messages, e.g. 3 gives "[3]". Zero or a negative index
        /// gives an empty string, so no index is shown.
        /// </summary>
        public string OccurrenceIndex(int occurrenceIndex) {
            return (occurrenceIndex > 0) ? "["+occurrenceIndex+"]" : "";
        }
    }
}
