/*
 * Provides the helper routines for the partial IDS2021Validator: duplicate detection, date parsing
 * and date-part extraction, financial-year arithmetic, regex-based digit-count checks, check-digit
 * tests for identifier strings and regex option parsing. Many helpers return a neutral value (0,
 * null, false or "NotAMonth") for missing or unparsable input instead of throwing. The Fails, Not
 * and OutsideRange methods return true when a value breaks the rule, and a null input counts as
 * passing. String dates go through DateTime.TryParse, so their parsing follows the current
 * culture.
 */
#pragma warning disable 1591
namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text.RegularExpressions;


	public partial class IDS2021Validator
	{


		#region Helper methods

		#region Core mathematical function

		/// <summary>
		/// Materialises the sequence and hands it to the params overload; a null sequence counts as
		/// having no duplicates.
		/// </summary>
		private static bool HasDuplicateValues(IEnumerable<object> nodes)
		{
			if (nodes == null) {
				return false;
			}
			else {
				object[] arr = nodes.Cast<object>().ToArray();
				return HasDuplicateValues(arr);
			}

		}

		private static bool HasDuplicateValues(params object[] nodes)
		{
			if (nodes == null) {
				return false;
			}
			else {
				// Nulls are removed first, so (1, null, 1) is a duplicate but (null, null) is not.
				nodes = nodes.Where(x => x != null).ToArray();
				// Distinct uses default equality on the boxed values, so two boxed 5s compare
				// equal.
				return !(nodes.Select(x => x).Distinct().Count() == nodes.Count());
			}

		}

		/// <summary>
		/// Returns the index of the first element whose value already appeared earlier, or the
		/// element count when none repeats; [a, b, a] gives 2 and [a, b] also gives 2. A second
		/// null also counts as a repeat.
		/// </summary>
		private int DuplicateValueIndex(IEnumerable<object> values)
		{
			int i = 0;
			HashSet<object> foundValues = new HashSet<object>();
			foreach (var value in values) {
				if (!foundValues.Add(value)) {
					return i;
				}
				i++;
			}
			return i;
		}

		private int DuplicateValueIndex<T>(IEnumerable<T?> values) where T : struct
		{
			int i = 0;
			HashSet<T?> foundValues = new HashSet<T?>();
			foreach (var value in values) {
				if (!foundValues.Add(value)) {
					return i;
				}
				i++;
			}
			return i;
		}
		#endregion

		#region Date helper methods
		private static bool IsDate(object value)
		{
			DateTime parsedDate;

			return value != null && DateTime.TryParse(value.ToString(), out parsedDate);
		}

		public DateTime AsDate(string dateAsString)
		{
			DateTime returnDate = DateTime.MinValue;
			DateTime dt;
			if (DateTime.TryParse(dateAsString, out dt)) {
				returnDate = dt;
			}
			return returnDate;
		}

		public DateTime Date(DateTime? datetime)
		{
			// A null input becomes DateTime.MinValue, giving midnight of 1 January 0001.
			return datetime.GetValueOrDefault().Date;
		}

		public DateTime? ConvertToDate(int day, int month, int year)
		{
			// A zero part becomes null, which makes the string overload return null. Otherwise the
			// parts carry the "---" and "--" prefixes that the string overload passes to After;
			// day 5, month 3, year 2021 give "---5", "--3", "2021".
			return ConvertToDate(day == 0 ? null : "---" + day.ToString(), month == 0 ? null : "--" + month.ToString(), year == 0 ? null : year.ToString());
		}

		public DateTime? ConvertToDate(string day, string month, string year)
		{
			if (year == null || month == null || day == null) {
				return null;
			}
			DateTime? date;
			DateTime dt;
			// The text is built year-month-day, so 2021, "--3", "---5" aim at "2021-3-5" before
			// TryParse.
			var dateToParse = year + "-" + After(month, "--") + "-" + After(day, "---");
			if (DateTime.TryParse(dateToParse, out dt)) {
				date = dt;
			}
			else {
				date = null;
			}
			return date;
		}

		public DateTime? ConvertToDate(string day, string month, int year)
		{
			if (year == 0 || month == null || day == null) {
				return null;
			}

			DateTime? date;
			DateTime dt;
			var dateToParse = (year).ToString() + "-" + After(month, "--") + "-" + After(day, "---");
			if (DateTime.TryParse(dateToParse, out dt)) {
				date = dt;
			}
			else {
				date = null;
			}
			return date;
		}

		private static int Day(string dateAsString)
		{
			int returnVal = 0;
			DateTime date;
			if (DateTime.TryParse(dateAsString, out date)) {
				returnVal = date.Day;
			}
			return returnVal;
		}

		private static int Day(DateTime? date)
		{
			if (!date.HasValue) {
				return 0;
			}
			return date.Value.Day;
		}

		private static string Month(string dateAsString)
		{
			string returnVal = null;
			DateTime date;
			if (DateTime.TryParse(dateAsString, out date)) {
				// "MMMM" gives the full month name in the current culture, so the text depends on
				// the machine's settings.
				returnVal = date.ToString("MMMM");
			}
			else {
				return "NotAMonth";
			}
			return returnVal;
		}

		private static string Month(DateTime? date)
		{
			if (!date.HasValue) {
				return "NotAMonth";
			}
			return date.Value.ToString("MMMM");
		}

		private static int MonthAsInt(string dateAsString)
		{
			int returnVal = 0;
			DateTime date;
			if (DateTime.TryParse(dateAsString, out date)) {
				returnVal = date.Month;
			}
			return returnVal;
		}
		private static int MonthAsInt(DateTime? date)
		{
			if (!date.HasValue) {
				return 0;
			}
			return date.Value.Month;
		}

		private static int Year(string dateAsString)
		{
			int returnVal = 0;
			DateTime date;
			if (DateTime.TryParse(dateAsString, out date)) {
				returnVal = date.Year;
			}
			return returnVal;
		}

		private static int Year(DateTime? date)
		{
			if (!date.HasValue) {
				return 0;
			}
			return date.Value.Year;
		}

		private static int CurrentFinancialYear()
		{
			// Uses local time and a year starting in month 7.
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

		private static int DateToFinancialYear(string dateAsString, int startingMonth)
		{
			int returnVal = 0;
			DateTime date;
			if (DateTime.TryParse(dateAsString, out date)) {
				returnVal = DateToFinancialYear(date, startingMonth);
			}
			return returnVal;
		}

		private static int DateToFinancialYear(DateTime? date, int startingMonth)
		{
			int returnVal;

			if (!date.HasValue) {
				returnVal = 0;
			}
			else {
				int year = date.Value.Year;
				int month = date.Value.Month;
				// A month before startingMonth stays in the calendar year; later months belong to
				// the next one. With startingMonth 7, 30 June 2021 gives 2021 and 1 July 2021
				// gives 2022.
				if (startingMonth > month) {
					returnVal = year;
				}
				else {
					returnVal = year + 1;
				}
			}
			return returnVal;
		}

		private static int FBTYear(string dateAsString)
		{
			int returnVal = 0;
			DateTime date;

			if(DateTime.TryParse(dateAsString, out date))
				returnVal = FBTYear(date);

			return returnVal;
		}

		private static int FBTYear(DateTime? date)
		{
			if (date == null) return 0;
			// April onwards rolls into the next year: 1 April 2021 gives 2022, 31 March 2021 gives
			// 2021.
			if (date.Value.Month > 3)
				return date.Value.Year + 1;
			else
				return date.Value.Year;
		}

		private static DateTime? AddMonthsToDate(DateTime? dateTime, int months)
		{
			DateTime? dtReturnValue;

			if (dateTime.HasValue)
				dtReturnValue = dateTime.Value.AddMonths(months);
			else
				dtReturnValue = null;

			return dtReturnValue;
		}
		#endregion

		#region Number helper methods
		private static bool IsNumeric(object value)
		{
			decimal temp;

			return value != null && decimal.TryParse(value.ToString(), out temp);
		}

        #region Monetary Checks on VSC 
        //Monetary checks

        private static bool NotMonetary(decimal? field, string sign, int digits, int decimals)
        {
            if (!field.HasValue) {
                return false;
            }
            string signPattern;
            string decimalPattern;
            int preDecimalDigits = digits - decimals;
            // "U" allows no minus sign, so any negative value fails.
            if (sign == "U") {
                signPattern = "^";
            }
            else {
                signPattern = "^-?";
            }
            if (decimals > 0) {
                decimalPattern = "(\\.\\d{1," + decimals + "})?$";
            }
            else {
                decimalPattern = "$";
            }
            // The format drops trailing zeros, so 12.50 is checked as "12.5".
            return !(Regex.IsMatch(field.Value.ToString("0.#########################"), signPattern + "\\d{1," + preDecimalDigits + "}" + decimalPattern));
        }

		private static bool NotNumeric(decimal? field, string sign, int digits, int decimals)
		{
			if (!field.HasValue) {
				return false;
			}
			string signPattern;
			string decimalPattern;
			int preDecimalDigits = digits - decimals;
			if (sign == "U") {
				signPattern = "^";
			}
			else {
				signPattern = "^-?";
			}
			if (decimals > 0) {
				decimalPattern = "(\\.\\d{1," + decimals + "})?$";
			}
			else {
				decimalPattern = "$";
			}
			return !(Regex.IsMatch(field.Value.ToString("0.#########################"), signPattern + "\\d{1," + preDecimalDigits + "}" + decimalPattern));
		}

		private static bool NotNumeric(int? field, string sign, int digits, int decimals = 0)
		{
			if (!field.HasValue) {
				return false;
			}
			string signPattern;
			if (sign == "U") {
				signPattern = "^";
			}
			else {
				signPattern = "^-?";
			}
			// For integers the decimals argument is ignored and digits limits the whole number;
			// digits 3 accepts 999 and rejects 1000.
			return !(Regex.IsMatch(field.Value.ToString(), signPattern + "\\d{1," + (digits) + "}$"));
		}

		private static bool NotNumeric(long? field, string sign, int digits, int decimals = 0)
		{
			if (!field.HasValue) {
				return false;
			}
			string signPattern;
			if (sign == "U") {
				signPattern = "^";
			}
			else {
				signPattern = "^-?";
			}
			return !(Regex.IsMatch(field.Value.ToString(), signPattern + "\\d{1," + (digits) + "}$"));
		}
        #endregion


        private static bool OutsideRange(decimal field, decimal expression, int range)
        {
            // The bounds are inclusive: with expression 100 and range 5, 105 is inside and 106 is
            // outside.
            return (field < (expression - range) || field > (expression + range));
        }
		#endregion

		#region Identity helper methods
		/// <summary>
		/// Returns true when the usi fails; a null usi or abn counts as passing. Lengths other than
		/// 14 or 9 after trimming fail.
		/// </summary>
		private static bool FailsUSIAlgorithm(string usi, string abn)
        {
            bool returnVal = true;
            if (usi != null && abn != null)
            {
                usi = usi.Trim();
                abn = abn.Trim();
                if (usi.Length == 14)
                {
                    int numeric = 0;
                    // A 14-character usi must start with the 11-character abn and end in three
                    // characters that parse as an int.
                    if (usi.Substring(0, 11) == abn && Int32.TryParse(usi.Substring(11, 3), out numeric))
                        returnVal = false;
                }
                else if (usi.Length == 9)
                {
                    if (Regex.IsMatch(usi, "^([a-zA-Z]{3}\\d{4}[a-zA-Z]{2})$"))
                        returnVal = false;
                }
            }
            else
                returnVal = false;

            return returnVal;
        }

		private static bool FailsTANAlgorithm(string tan)
		{
			// Null passes; text other than exactly eight digits fails.
			if (tan == null) return false; //This is for when a tan is optional and has not been provided
			tan = tan.Trim();
			decimal result;
			if (!decimal.TryParse(tan, out result) || !Regex.IsMatch(tan, "^[0-9]+$"))
				return true;

			if (tan.Length != 8)
				return true;

			// Weights 7, 9, 8, 4, 6, 3, 5, 1 are applied in turn; "12345678" sums to
			// 7+18+24+16+30+18+35+8 = 156, which leaves 2 modulo 11 and fails.
			decimal modResult = 7 * int.Parse(tan.Substring(0, 1)) + 9 * int.Parse(tan.Substring(1, 1)) + 8 * int.Parse(tan.Substring(2, 1)) + 4 * int.Parse(tan.Substring(3, 1))
				+ 6 * int.Parse(tan.Substring(4, 1)) + 3 * int.Parse(tan.Substring(5, 1)) + 5 * int.Parse(tan.Substring(6, 1)) + int.Parse(tan.Substring(7, 1));

			bool returnVal;
			if (modResult % 11 == 0) //modulo 11
				returnVal = false;
			else
				returnVal = true;

			return returnVal;
		}

		private static bool FailsABNAlgorithm(string abn)
		{
			if (abn == null) return false; //This is for when an ABN is optional and has not been provided
			abn = abn.Trim();
			decimal result;
			if (!decimal.TryParse(abn, out result) || !Regex.IsMatch(abn, "^[0-9]+$"))
				return true;

			if (abn.Length != 11)
				return true;

			// One is subtracted from the first digit before the weights 10, 1, 3, 5 … 19 are
			// applied. For "12345678901" the sum is 0+2+9+20+35+54+77+104+135+0+19 = 455, which
			// leaves 10 modulo 89 and fails.
			decimal modResult =
				10 * (int.Parse(abn.Substring(0, 1)) - 1) + int.Parse(abn.Substring(1, 1)) + 3 * int.Parse(abn.Substring(2, 1))
				+ 5 * int.Parse(abn.Substring(3, 1)) + 7 * int.Parse(abn.Substring(4, 1)) + 9 * int.Parse(abn.Substring(5, 1))
				+ 11 * int.Parse(abn.Substring(6, 1)) + 13 * int.Parse(abn.Substring(7, 1)) + 15 * int.Parse(abn.Substring(8, 1))
				+ 17 * int.Parse(abn.Substring(9, 1)) + 19 * int.Parse(abn.Substring(10, 1));

			bool returnVal;
			if (modResult % 89 == 0) //modulo 89
				returnVal = false;
			else
				returnVal = true;

			return returnVal;
		}

		private static bool FailsACNAlgorithm(string acn)
		{
			if (acn == null) return false; //This is for when an ACN is optional and has not been provided
			acn = acn.Trim();
			decimal result;
			if (!decimal.TryParse(acn, out result) || !Regex.IsMatch(acn, "^[0-9]+$"))
				return true;

			if (acn.Length != 9)
				return true;

			// The first eight digits take weights 8 down to 1, and the ninth is the check digit.
			decimal modResult = 8 * int.Parse(acn.Substring(0, 1)) + 7 * int.Parse(acn.Substring(1, 1))
				+ 6 * int.Parse(acn.Substring(2, 1)) + 5 * int.Parse(acn.Substring(3, 1)) + 4 * int.Parse(acn.Substring(4, 1))
				+ 3 * int.Parse(acn.Substring(5, 1)) + 2 * int.Parse(acn.Substring(6, 1)) + int.Parse(acn.Substring(7, 1));

			decimal checkDigit = int.Parse(acn.Substring(8, 1));
			decimal rem = modResult % 10; //modulo 10

			bool returnVal;
			// The outer modulo maps a remainder of 0 to check digit 0. For "123456789" the sum is
			// 120, the remainder 0, the expected digit 0, and 9 fails.
			if ((10 - rem) % 10 == checkDigit)
				returnVal = false;
			else
				returnVal = true;

			return returnVal;
		}

		private static bool FailsTFNAlgorithm(string tfn)
		{
			if (tfn == null) return false; //This is for when a tfn is optional and has not been provided
			tfn = tfn.Trim();

			// Leading zeros are stripped before the length check, so "012345678" is tested as the
			// 8-digit "12345678"; an all-zero string becomes empty and fails the parse.
			tfn = Regex.Replace(tfn, @"^0+", "");

			decimal result;
			if (!decimal.TryParse(tfn, out result) || !Regex.IsMatch(tfn, "^[0-9]+$"))
				return true;

			if (tfn.Length < 8)
				return true;

			// The first seven digits take weights 1, 4, 3, 7, 5, 8, 6 in both length cases.
			decimal product1 =
				int.Parse(tfn.Substring(0, 1)) +
					4 * int.Parse(tfn.Substring(1, 1)) +
					3 * int.Parse(tfn.Substring(2, 1)) +
					7 * int.Parse(tfn.Substring(3, 1)) +
					5 * int.Parse(tfn.Substring(4, 1)) +
					8 * int.Parse(tfn.Substring(5, 1)) +
					6 * int.Parse(tfn.Substring(6, 1));

			decimal product2 = 9 * int.Parse(tfn.Substring(7, 1));

			bool returnVal = true;

			if (tfn.Length == 8)
			{
				// For eight digits the last digit takes weight 10.
				decimal product3 = 10 * int.Parse(tfn.Substring(7, 1));
				decimal sum1 = product1 + product3;
				if (sum1 % 11 == 0) //modulo 11
					returnVal = false;
				else
					returnVal = true;
			}
			else if (tfn.Length == 9)
			{
				decimal product4 = 10 * int.Parse(tfn.Substring(8, 1));
				// For nine digits the eighth takes weight 9 and the ninth weight 10, and the total
				// must be divisible by 11.
				decimal sum2 = product1 + product2 + product4;
				if (sum2 % 11 == 0) //modulo 11
					returnVal = false;
				else
					returnVal = true;
			}
			else
			{
				returnVal = true;
			}

			return returnVal;
		}
		#endregion

		#region Conditionals and casting helper methods

		private static decimal ConditionalValue(bool expression, decimal? trueVal, decimal? falseVal)
		{
			// A null in the chosen branch becomes 0.
			return expression ? trueVal.GetValueOrDefault() : falseVal.GetValueOrDefault();
		}

		private static decimal AsNumeric(string value)
		{
			decimal returnVal;

			// The result is ignored because TryParse leaves returnVal at 0 on failure, so
			// unparsable text reads as 0.
			decimal.TryParse(value, out returnVal);

			return returnVal;
		}
		#endregion

		#region Extension (SDKXBRL) methods

		private static bool RegexMatch(int? field, string expression, string flags = "")
		{
			return IsMatch(field, expression, GetRegexOption(flags));
		}

		private static bool RegexMatch(string field, string expression, string flags = "")
		{
			return IsMatch(field ?? default(string), expression, GetRegexOption(flags));
		}

		private static RegexOptions GetRegexOption(string flags)
		{
			RegexOptions options = RegexOptions.None;
			// A null flags string throws here; characters other than i, m, s, n and x are ignored,
			// so "im" gives IgnoreCase | Multiline.
			var chars = flags.ToCharArray();

			foreach (char flag in chars)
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

		private static string Substring(object field, int start, int length)
		{
			// Throws when field is null or start and length fall outside the text.
			return field.ToString().Substring(start, length);
		}
		#endregion



		/// <summary>
		/// Converts the occurrence index param into a string for use in creating error messages. First occurrence left blank.
		/// </summary>
		public string OccurrenceIndex(int occurrenceIndex) {
			// Zero and negative indexes give ""; 2 gives "[2]".
			return occurrenceIndex > 0 ? "[" + occurrenceIndex + "]" : "";
		}

		#endregion

		#region Objects
		/// <summary>
		/// Only code inside this class can assign it.
		/// </summary>
		public IDS2021 ConsumedReport { get; private set; }
       
		#endregion
	}
}
#pragma warning restore 1591
