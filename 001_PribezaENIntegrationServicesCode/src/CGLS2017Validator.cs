/*
 * Checks a CGLS2017 report by running a fixed sequence of cross-form rule methods, each of which
 * receives the same ProcessMessageDocument list and the report, and then hands that list back to
 * the caller. Most of the file is helpers for rule code: null-tolerant regex, counting and set
 * operations, string slicing, date parsing and date-part extraction, financial and FBT year
 * derivation, numeric format checks, and check-digit tests for ABN, ACN, TFN, TAN and USI strings.
 * Many helpers turn a null or unparseable input into a neutral result (false, 0, an empty string,
 * null or DateTime.MinValue) instead of throwing. Date and number parsing goes through TryParse
 * with the current culture, so results can depend on the machine's culture settings.
 */
#define TRACE
#pragma warning disable 1591
#pragma warning disable 219
#pragma warning disable 168
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCGLS
{
    public partial class CGLS2017Validator
    {

      /// <summary>
      /// The report can be read publicly but only assigned inside this class.
      /// </summary>
      public CGLS2017 ConsumedReport {get; private set;}

      /// <summary>
      /// These three settings come only from the constructor, which defaults them to 20, 4096 and
      /// "EMPTY".
      /// </summary>
      private int _maxParameterNameLength;
      private int _maxParameterValueLength;
      private string _emptyParameterValue;

        #region  Manually Written Validation Rule Methods

            protected void VRATOCGLS404006  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOCGLS404011  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN402009  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN402010  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN428045  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438000  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438000_  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438000__  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438000___  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438000____  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438000_____  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438000______  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438000_______  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438000________  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438000_________  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438000__________  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438000___________  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438000____________  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438000_____________  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438001  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438001_  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438001__  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438001___  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438001____  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438001_____  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438001______  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438001_______  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438001________  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438001_________  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438001__________  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438001___________  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438001____________  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}
            protected void VRATOGEN438001_____________  (List<DataContracts.ProcessMessageDocument> response, CGLS2017 report){}

        #endregion

        /// <summary>
        /// Builds one response list and passes it to every rule in the order written, so any
        /// messages appear grouped by rule in that order. No rule gets its own list, which means a
        /// rule sees whatever earlier rules have already added. The report is passed unchanged to
        /// each rule, and the list is returned even when no rule added anything.
        /// </summary>
        public List<DataContracts.ProcessMessageDocument> ValidateCrossFormRules(CGLS2017 report)
        {
            var response = new List<DataContracts.ProcessMessageDocument>();
            VRATOCGLS404006(response, report);
            VRATOCGLS404011(response, report);
            VRATOGEN402009(response, report);
            VRATOGEN402010(response, report);
            VRATOGEN428045(response, report);
            VRATOGEN438000(response, report);
            VRATOGEN438000_(response, report);
            VRATOGEN438000__(response, report);
            VRATOGEN438000___(response, report);
            VRATOGEN438000____(response, report);
            VRATOGEN438000_____(response, report);
            VRATOGEN438000______(response, report);
            VRATOGEN438000_______(response, report);
            VRATOGEN438000________(response, report);
            VRATOGEN438000_________(response, report);
            VRATOGEN438000__________(response, report);
            VRATOGEN438000___________(response, report);
            VRATOGEN438000____________(response, report);
            VRATOGEN438000_____________(response, report);
            VRATOGEN438001(response, report);
            VRATOGEN438001_(response, report);
            VRATOGEN438001__(response, report);
            VRATOGEN438001___(response, report);
            VRATOGEN438001____(response, report);
            VRATOGEN438001_____(response, report);
            VRATOGEN438001______(response, report);
            VRATOGEN438001_______(response, report);
            VRATOGEN438001________(response, report);
            VRATOGEN438001_________(response, report);
            VRATOGEN438001__________(response, report);
            VRATOGEN438001___________(response, report);
            VRATOGEN438001____________(response, report);
            VRATOGEN438001_____________(response, report);
			return response;
        }

        /// <summary>
        /// Only stores the optional limits and the empty-value marker. No validation runs here;
        /// ValidateCrossFormRules does that work.
        /// </summary>
        public CGLS2017Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        #region Datacontract Helper methods

        /// <summary>
        /// Null means "no list" here, not "empty list". Only when both inputs are null is the
        /// result null. When one is null, the other comes back with duplicates removed. Otherwise a
        /// set union is returned, distinct and in first-seen order: {"a","b"} with {"b","c"} gives
        /// "a","b","c".
        /// </summary>
        private static IEnumerable<string> Union(IEnumerable<string> list1, IEnumerable<string> list2)
        {
            if(list1 == null && list2 == null)
            {
                return null;
            }
            else if (list1 == null)
            {
                return list2.Distinct<string>();
            }
            else if (list2 == null)
            {
                return list1.Distinct <string>();
            }
            else
            {
                return list1.Union<string>(list2);
            }
        }

        /// <summary>
        /// A missing number never matches. A present number is turned into its decimal string
        /// first, so 42 is tested as "42" against the pattern.
        /// </summary>
        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (!field.HasValue)
            {
                return false;
            }
            else
            {
                return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
            }
        }

        /// <summary>
        /// A null string never matches, so the pattern is not evaluated and cannot throw on null
        /// input.
        /// </summary>
        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
            {
                return false;
            }
            else
            {
                return Regex.IsMatch(field, expression, options);
            }
        }

        /// <summary>
        /// Identity overload, so that rule expressions can call Count on a plain number just as
        /// they do on a collection.
        /// </summary>
        private static int Count(int count)
        {
            return count;
        }

        /// <summary>
        /// Counts only the non-null elements, and a null sequence counts as 0. For example {"x",
        /// null, "y"} gives 2. For non-nullable value types every element counts.
        /// </summary>
        private static int Count<T>(IEnumerable<T> values)
        {
            if (values != null)
            {
                return values.Where<T>(f => f != null).Count<T>();
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Same behaviour as the IEnumerable overload, but chosen by overload resolution when the
        /// argument is declared as a collection.
        /// </summary>
        private static int Count<T>(ICollection<T> values)
        {
            if (values != null)
            {
                return values.Where<T>(f => f != null).Count<T>();
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Passes the boolean straight through, so rule expressions can write exists(condition).
        /// </summary>
        private static bool exists(bool value)
        {
            return value;
        }

        /// <summary>
        /// Absence becomes an empty string and a value becomes "True" or "False", which lets rule
        /// text compare against "" to find a missing answer.
        /// </summary>
        private static string GetValueOrEmpty(bool? val)
        {
            if (!val.HasValue)
            {
                return string.Empty;
            }

            return val.ToString();
        }

        /// <summary>
        /// A missing date gives an empty string. A present date uses DateTime.ToString with the
        /// current culture, so the text format depends on the machine.
        /// </summary>
        private static string GetValueOrEmpty(DateTime? val)
        {
            if (!val.HasValue)
            {
                return string.Empty;
            }

            return val.ToString();
        }

        /// <summary>
        /// Takes the text after the first occurrence of a and before the last occurrence of b. For
        /// "x[ab]y" with "[" and "]", posA is 1, posB is 4, adjustedPosA is 2, and the result is
        /// "ab". The value must not be null.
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
            // When the two markers overlap or sit next to each other, as in "[]", adjustedPosA
            // reaches posB and the result is empty rather than an error from Substring.
            int adjustedPosA = posA + a.Length;
            if (adjustedPosA >= posB)
            {
                return "";
            }

            return value.Substring(adjustedPosA, posB - adjustedPosA);
        }

        /// <summary>
        /// Returns everything before the first occurrence of a. When a is missing, the result is
        /// empty, not the whole value.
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
        /// Uses the last occurrence of a, so After("---5", "--") finds "--" at index 1 and returns
        /// "5". ConvertToDate depends on this to remove the dash prefixes from day and month.
        /// </summary>
        public static string After(string value, string a)
        {
            int posA = value.LastIndexOf(a);
            
            if (posA == -1)
            {
                return "";
            }
            int adjustedPosA = posA + a.Length;
            // A marker at the very end leaves nothing after it, so an empty string is returned.
            if (adjustedPosA >= value.Length)
            {
                return "";
            }

            return value.Substring(adjustedPosA);
        }

        /// <summary>
        /// Measures the trimmed text form of any value, and null has length 0. For example 12.50m
        /// becomes "12.50", which is 5 characters, and "  ab " is 2.
        /// </summary>
        private static int Length(Object field)
        {
			if (field == null)
            {
                return 0;
            }
            else
            {
                return field.ToString().Trim().Length;
            }
        }

        /// <summary>
        /// The sequence is copied into an array so that the params overload does the comparison.
        /// </summary>
        private static bool NotSameValues(IEnumerable<object> nodes)
        {
            if (nodes == null)
            {
                return false;
            }

            return NotSameValues(nodes.Cast<object>().ToArray<object>());
        }

        /// <summary>
        /// True only when every element differs from every other under default Equals. A null array
        /// returns false, while an empty array returns true because 0 equals 0.
        /// </summary>
        private static bool NotSameValues(params object[] nodes)
        {
            if (nodes == null)
            {
                return false;
            }
            else
            {
                return nodes.Select<object, object>(x => x).Distinct<object>().Count<object>() == nodes.Count<object>();
            }
        }

        private static bool HasDuplicateValues(IEnumerable<object> nodes)
        {
            if (nodes == null)
            {
                return false;
            }

            return HasDuplicateValues(nodes.Cast<object>().ToArray<object>());
        }

        /// <summary>
        /// The exact complement of NotSameValues for non-null input: {1, 2, 1} has 2 distinct
        /// values out of 3, so the result is true. A null array returns false.
        /// </summary>
        private static bool HasDuplicateValues(params object[] nodes)
        {
            if (nodes == null)
            {
                return false;
            }
            else
            {
                return nodes.Select<object, object>(x => x).Distinct<object>().Count<object>() != nodes.Count<object>();
            }
        }

        /// <summary>
        /// Returns the zero-based position of the first element that repeats an earlier one, and
        /// otherwise the element count. {a, b, a} gives 2, while {a, b} also gives 2, so a result
        /// equal to the number of items means no repeat. A null sequence throws when it is
        /// enumerated.
        /// </summary>
        private int DuplicateValueIndex(IEnumerable<object> values)
        {
            var lastPosition = 0;
            var hs = new HashSet<object>();

            foreach (var value in values)
            {
                if (!hs.Add(value))
                    return lastPosition;
                lastPosition++;
            }
            return lastPosition;
        }

        /// <summary>
        /// Nullable-struct version. The HashSet keeps one null entry, so a second null counts as a
        /// repeat in the same way as any other value.
        /// </summary>
        private int DuplicateValueIndex<T>(IEnumerable<T?> values) where T : struct
        {
            var lastPosition = 0;
            var hs = new HashSet<T?>();

            foreach (var value in values)
            {
                if (!hs.Add(value))
                    return lastPosition;
                lastPosition++;
            }
            return lastPosition;
        }

        /// <summary>
        /// Null is not a date. Any other value is tested through its ToString text with
        /// current-culture parsing.
        /// </summary>
        private static bool IsDate(object value)
        {
            DateTime asDate;

            return value != null && DateTime.TryParse(value.ToString(), out asDate);
        }

        /// <summary>
        /// A string that cannot be parsed becomes DateTime.MinValue instead of null, so code that
        /// compares dates must treat MinValue as "no date".
        /// </summary>
        public DateTime AsDate(string dateAsString)
        {
            DateTime returnValue = DateTime.MinValue;
            DateTime date;

            if (DateTime.TryParse(dateAsString, out date))
            {
                returnValue = date;
            }

            return returnValue;
        }

        /// <summary>
        /// A zero in any part means "not supplied" and becomes null, which makes the string
        /// overload return null. Otherwise the parts get the dash prefixes the string overload
        /// strips again: 5, 3 and 2017 become "---5", "--3" and "2017", which are parsed as
        /// "2017-3-5".
        /// </summary>
        public DateTime? ConvertToDate(int day, int month, int year)
        {

            return ConvertToDate(day == 0 ? null : "---" + day.ToString(), month == 0 ? null : "--" + month.ToString(), year == 0 ? null : year.ToString());
        }

        /// <summary>
        /// Day and month are expected in the "---DD" and "--MM" forms, and After removes the
        /// prefixes. Any null part, or a combination that does not parse, such as day 31 in month
        /// 2, returns null.
        /// </summary>
        public DateTime? ConvertToDate(string day, string month, string year)
        {
            if (year == null || month == null || day == null)
            {
                return null;
            }

            DateTime date;
            DateTime? returnValue;

            if (DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out date))
            {
                returnValue = date;
            }
            else
            {
                returnValue = null;
            }

            return returnValue;
        }

        /// <summary>
        /// Same as the string overload, except that the year is numeric and 0 stands for a missing
        /// year.
        /// </summary>
        public DateTime? ConvertToDate(string day, string month, int year)
        {
            if (year == 0 || month == null || day == null)
            {
                return null;
            }

            DateTime date;
            DateTime? returnValue;

            if (DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out date))
            {
                returnValue = date;
            }
            else
            {
                returnValue = null;
            }

            return returnValue;
        }

        /// <summary>
        /// Date parts read from an unparseable string become 0, and the same holds for MonthAsInt
        /// and Year.
        /// </summary>
        private static int Day(string dateAsString)
        {
            int returnValue = 0;
            DateTime date;

            if (DateTime.TryParse(dateAsString, out date))
            {
                returnValue = date.Day;
            }

            return returnValue;
        }

        private static int Day(DateTime? date)
        {
            if (!date.HasValue)
            {
                return 0;
            }
            else
            {
                return date.Value.Day;
            }
        }

        /// <summary>
        /// Returns the full month name in the current culture, such as "March". An unparseable
        /// string gives "NotAMonth" instead of null, so comparisons against real month names simply
        /// fail.
        /// </summary>
        private static string Month(string dateAsString)
        {
            string returnValue = null;
            DateTime date;

            if (DateTime.TryParse(dateAsString, out date))
            {
                returnValue = date.ToString("MMMM");
            }
            else
            {
                return "NotAMonth";
            }

            return returnValue;
        }

        /// <summary>
        /// A missing date also gives the "NotAMonth" sentinel.
        /// </summary>
        private static string Month(DateTime? date)
        {
            if (!date.HasValue)
            {
                return "NotAMonth";
            }
            else
            {
                return date.Value.ToString("MMMM");
            }
        }

        private static int MonthAsInt(string dateAsString)
        {
            int returnValue = 0;
            DateTime date;

            if (DateTime.TryParse(dateAsString, out date))
            {
                returnValue = date.Month;
            }

            return returnValue;
        }

        private static int MonthAsInt(DateTime? date)
        {
            if (!date.HasValue)
            {
                return 0;
            }
            else
            {
                return date.Value.Month;
            }
        }

        private static int Year(string dateAsString)
        {
            int returnValue = 0;
            DateTime date;

            if (DateTime.TryParse(dateAsString, out date))
            {
                returnValue = date.Year;
            }

            return returnValue;
        }

        private static int Year(DateTime? date)
        {
            if (!date.HasValue)
            {
                return 0;
            }
            else
            {
                return date.Value.Year;
            }
        }

        /// <summary>
        /// Uses the local clock and a year that starts in month 7, so the result changes on 1 July.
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
        /// An unparseable string gives 0, and a parsed date is handed to the DateTime? overload.
        /// </summary>
        private static int DateToFinancialYear(string dateAsString, int startingMonth)
        {
            int returnValue = 0;
            DateTime date;

            if (DateTime.TryParse(dateAsString, out date))
            {
                returnValue = DateToFinancialYear(date, startingMonth);
            }

            return returnValue;
        }

        /// <summary>
        /// Months before startingMonth belong to the calendar year, and months from startingMonth
        /// onward belong to the next year. With a start month of 7, 15 Mar 2017 gives 2017, while 1
        /// Jul 2017 and 15 Aug 2017 both give 2018. A missing date gives 0.
        /// </summary>
        private static int DateToFinancialYear(DateTime? date, int startingMonth)
        {
            if (!date.HasValue)
            {
                return 0;
            }
            else
            {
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
        }

        private static int FBTYear(string dateAsString)
        {
            int returnValue = 0;
            DateTime date;

            if (DateTime.TryParse(dateAsString, out date))
            {
                returnValue = FBTYear(date);
            }

            return returnValue;
        }

        /// <summary>
        /// Months April to December move to the next year, while January to March keep the calendar
        /// year. So 10 Apr 2017 gives 2018 and 31 Mar 2017 gives 2017. A missing date gives 0.
        /// </summary>
        private static int FBTYear(DateTime? date)
        {
            if (!date.HasValue)
            {
                return 0;
            }
            else
            {
                if (date.Value.Month > 3)
                {
                    return date.Value.Year + 1;
                }
                else
                {
                    return date.Value.Year;
                }
            }
        }

        /// <summary>
        /// True when the text form parses as a decimal in the current culture. Null is never
        /// numeric.
        /// </summary>
        private static bool IsNumeric(object value)
        {
            decimal asDecimal;

            return value != null && decimal.TryParse(value.ToString(), out asDecimal);
        }

        /// <summary>
        /// Returns true when the value does not fit the allowed shape, and a missing value never
        /// fails. The sign "U" forbids a minus sign. digits is the total precision, of which
        /// decimals are fraction digits. For example 123.45 with "U", 5 and 2 is tested against
        /// ^\d{1,3}(\.\d{1,2})?$, matches, and returns false.
        /// </summary>
        private static bool NotMonetary(decimal? field, string sign, int digits, int decimals)
        {
            if (!field.HasValue)
            {
                return false;
            }

            string signStr;
            string decimalsStr;
            int wholeDigits = digits - decimals;

            if (sign == "U")
            {
                signStr = "^";
            }
            else
            {
                signStr = "^-?";
            }

            if (decimals > 0)
            {
                decimalsStr = "(\\.\\d{1," + decimals + "})?$";
            }
            else
            {
                decimalsStr = "$";
            }

            // The custom format drops trailing zeros, so 10.50 is checked as "10.5" and does not
            // use up a decimal place.
            return !Regex.IsMatch(field.Value.ToString("0.#########################"), signStr + "\\d{1," + wholeDigits + "}" + decimalsStr);
        }

        /// <summary>
        /// Same check as NotMonetary. 1234.5 with "S", 5 and 2 leaves 3 whole digits, so the
        /// pattern fails and the method returns true.
        /// </summary>
        private static bool NotNumeric(decimal? field, string sign, int digits, int decimals)
        {
            if (!field.HasValue)
            {
                return false;
            }

            string signStr;
            string decimalsStr;
            int wholeDigits = digits - decimals;

            if (sign == "U")
            {
                signStr = "^";
            }
            else
            {
                signStr = "^-?";
            }

            if (decimals > 0)
            {
                decimalsStr = "(\\.\\d{1," + decimals + "})?$";
            }
            else
            {
                decimalsStr = "$";
            }

            return !Regex.IsMatch(field.Value.ToString("0.#########################"), signStr + "\\d{1," + wholeDigits + "}" + decimalsStr);
        }

        /// <summary>
        /// For whole numbers, digits limits the count of digits directly and decimals has no
        /// effect. -123 with "U" and 3 fails the pattern because of the minus sign, so the result
        /// is true.
        /// </summary>
        private static bool NotNumeric(int? field, string sign, int digits, int decimals = 0)
        {
            if (!field.HasValue)
            {
                return false;
            }

            string signStr;

            if (sign == "U")
            {
                signStr = "^";
            }
            else
            {
                signStr = "^-?";
            }

            return !Regex.IsMatch(field.Value.ToString(), signStr + "\\d{1," + digits + "}$");
        }

        private static bool NotNumeric(long? field, string sign, int digits, int decimals = 0)
        {
            if (!field.HasValue)
            {
                return false;
            }

            string signStr;

            if (sign == "U")
            {
                signStr = "^";
            }
            else
            {
                signStr = "^-?";
            }

            return !Regex.IsMatch(field.Value.ToString(), signStr + "\\d{1," + digits + "}$");
        }

        /// <summary>
        /// Inclusive tolerance band. With expression 100 and range 3, any field from 97 to 103
        /// passes, while 105 returns true.
        /// </summary>
        private static bool OutsideRange(decimal field, decimal expression, int range)
        {
            return field < expression - range || field > expression + range;
        }

        /// <summary>
        /// Null or short input is not reported as a failure. A value passes when its first 11
        /// characters equal the trimmed ABN and the next two parse as an int. It also passes when
        /// it begins with three letters, four digits and two letters. Anything else fails.
        /// </summary>
        private static bool FailsUSIAlgorithm(string usi, string abn)
        {
            if (usi == null || abn == null)
            {
                return false;
            }

            usi = usi.Trim();
            abn = abn.Trim();

            if (usi.Length < 13 || abn.Length < 11)
            {
                return false;
            }

            int usiFirstEleven;
            if (usi.Substring(0, 11) == abn && int.TryParse(usi.Substring(11, 2), out usiFirstEleven))
            {
                return false;
            }

            if (Regex.IsMatch(usi, @"^[a-zA-Z]{3}\d{4}[a-zA-Z]{2}"))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Null is not reported as a failure. After trimming, the value must be exactly 8 ASCII
        /// digits. The digits are weighted 7, 9, 8, 4, 6, 3, 5 and 1, and the value passes only
        /// when the weighted sum is divisible by 11.
        /// </summary>
        private static bool FailsTANAlgorithm(string tan)
        {
            if (tan == null)
            {
                return false;
            }

            tan = tan.Trim();

            decimal taxFileNumber;

            // The regex is applied on top of decimal.TryParse because TryParse alone would accept
            // signs, separators and a decimal point.
            if (!decimal.TryParse(tan, out taxFileNumber) || !Regex.IsMatch(tan, "^[0-9]+$"))
            {
                return true;
            }

            if (tan.Length != 8)
            {
                return true;
            }

            if ((7 * int.Parse(tan.Substring(0, 1)) + 9 * int.Parse(tan.Substring(1, 1)) +
                    8 * int.Parse(tan.Substring(2, 1)) + 4 * int.Parse(tan.Substring(3, 1)) +
                    6 * int.Parse(tan.Substring(4, 1)) + 3 * int.Parse(tan.Substring(5, 1)) +
                    5 * int.Parse(tan.Substring(6, 1)) + int.Parse(tan.Substring(7, 1))) % 11 == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Null is not reported as a failure. After trimming, the value must be 11 digits. The
        /// first digit is reduced by 1 and weighted 10, and the rest are weighted 1, 3, 5 and so on
        /// up to 19. The value passes only when the total is divisible by 89.
        /// </summary>
        private static bool FailsABNAlgorithm(string abn)
        {
            if (abn == null)
            {
                return false;
            }

            abn = abn.Trim();

            decimal businessNumber;

            if (!decimal.TryParse(abn, out businessNumber) || !Regex.IsMatch(abn, "^[0-9]+$"))
            {
                return true;
            }

            if (abn.Length != 11)
            {
                return true;
            }

            if ((10 * (int.Parse(abn.Substring(0, 1)) - 1) + int.Parse(abn.Substring(1, 1)) +
                    3 * int.Parse(abn.Substring(2, 1)) + 5 * int.Parse(abn.Substring(3, 1)) +
                    7 * int.Parse(abn.Substring(4, 1)) + 9 * int.Parse(abn.Substring(5, 1)) +
                    11 * int.Parse(abn.Substring(6, 1)) + 13 * int.Parse(abn.Substring(7, 1)) +
                    15 * int.Parse(abn.Substring(8, 1)) + 17 * int.Parse(abn.Substring(9, 1)) +
                    19 * int.Parse(abn.Substring(10, 1))) % 89 == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Null is not reported as a failure. After trimming, the value must be 9 digits. The first
        /// eight are weighted 8 down to 1, and the ninth must equal (10 - sum % 10) % 10.
        /// </summary>
        private static bool FailsACNAlgorithm(string acn)
        {
            if (acn == null)
            {
                return false;
            }

            acn = acn.Trim();

            decimal companyNumber;

            if (!decimal.TryParse(acn, out companyNumber) || !Regex.IsMatch(acn, "^[0-9]+$"))
            {
                return true;
            }

            if (acn.Length != 9)
            {
                return true;
            }

            decimal sum = 8 * int.Parse(acn.Substring(0, 1)) + 7 * int.Parse(acn.Substring(1, 1)) +
                          6 * int.Parse(acn.Substring(2, 1)) + 5 * int.Parse(acn.Substring(3, 1)) +
                          4 * int.Parse(acn.Substring(4, 1)) + 3 * int.Parse(acn.Substring(5, 1)) +
                          2 * int.Parse(acn.Substring(6, 1)) + int.Parse(acn.Substring(7, 1));
            decimal expectedCheckDigit = int.Parse(acn.Substring(8, 1));
            decimal sumMod10 = sum % 10;
            // The outer % 10 maps a sum ending in 0 to check digit 0 instead of 10. A sum of 47
            // needs check digit 3, and a sum of 30 needs 0.
            if ((10 - sumMod10)%10 == expectedCheckDigit)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Null is not reported as a failure. After trimming and stripping leading zeros, an
        /// 8-digit or 9-digit value passes only when its weighted sum is divisible by 11. Shorter
        /// or longer values fail.
        /// </summary>
        private static bool FailsTFNAlgorithm(string tfn)
        {
            if (tfn == null)
            {
                return false;
            }

            tfn = tfn.Trim();

            // Because leading zeros are removed first, "012345678" is checked as the 8-digit
            // "12345678". An all-zero value becomes empty and then fails the digit check.
            tfn = System.Text.RegularExpressions.Regex.Replace(tfn, @"^0+", "");

            decimal taxFileNumber;

            if (!decimal.TryParse(tfn, out taxFileNumber) || !Regex.IsMatch(tfn, "^[0-9]+$"))
            {
                return true;
            }

            if (tfn.Length < 8)
            {
                return true;
            }

            // This total covers the first seven digits, weighted 1, 4, 3, 7, 5, 8 and 6, and both
            // length branches below reuse it.
            decimal sumFirstSix = int.Parse(tfn.Substring(0, 1)) + 4*int.Parse(tfn.Substring(1, 1)) +
                                  3*int.Parse(tfn.Substring(2, 1)) + 7*int.Parse(tfn.Substring(3, 1)) +
                                  5*int.Parse(tfn.Substring(4, 1)) + 8*int.Parse(tfn.Substring(5, 1)) +
                                  6*int.Parse(tfn.Substring(6, 1));

            decimal seventhMultiplied = 9 * int.Parse(tfn.Substring(7, 1));

            // For an 8-digit value, the digit at index 7 is weighted 10 and added to the
            // seven-digit total.
            if (tfn.Length == 8)
            {
                decimal eighthMultiplied = 10 * int.Parse(tfn.Substring(7, 1));

                if ((sumFirstSix + eighthMultiplied) % new decimal(11) == 0)
                {
                    return false;
                }
            }
            else if (tfn.Length == 9)
            {
                // For a 9-digit value, the digit at index 7 is weighted 9 and the digit at index 8
                // is weighted 10, both added to the seven-digit total.
                decimal eighthMultiplied = 10 * int.Parse(tfn.Substring(8, 1));

                if ((sumFirstSix + seventhMultiplied + eighthMultiplied) % new decimal(11) == 0)
                {
                    return false;
                }
            }
            else
            {
                return true;
            }

            return true;
        }

        /// <summary>
        /// Works like a ternary operator for arithmetic in rule expressions, with a missing chosen
        /// value counting as 0.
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
        /// Text that cannot be parsed becomes 0, because TryParse leaves the out value at its
        /// default. "abc" and "0" therefore both give 0.
        /// </summary>
        private static decimal AsNumeric(string value)
        {
            decimal returnValue;
            decimal.TryParse(value, out returnValue);

            return returnValue;
        }

        /// <summary>
        /// The flags string is turned into RegexOptions first, so RegexMatch(x, "^a", "i") also
        /// matches "A...".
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
        /// Each recognised letter adds one option: i, m, s, n and x. Other characters are ignored,
        /// so "iz" is treated like "i". A null flags string throws at ToCharArray.
        /// </summary>
        private static RegexOptions GetRegexOption(string flags)
        {
            RegexOptions regexOptions = RegexOptions.None;
            foreach (var flag in flags.ToCharArray())
            {
                switch (flag)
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
        /// Builds a one-based occurrence suffix: 3 gives "[3]". Zero and negative values give an
        /// empty string, so the first or only occurrence can go unmarked.
        /// </summary>
        public string OccurrenceIndex(int occurrenceIndex)
        {
            if(occurrenceIndex <= 0)
            {
                return "";
            }

            return "[" + occurrenceIndex + "]";
        }

        #endregion
    }
}
