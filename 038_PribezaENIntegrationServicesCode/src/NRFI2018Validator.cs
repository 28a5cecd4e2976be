/*
 * Checks one NRFI2018 report against a fixed series of field rules and returns the failures as a
 * list of ProcessMessageDocument errors, one per failing rule. ValidateReport is the entry point:
 * it stores the report in ConsumedReport, evaluates every rule in source order without stopping
 * early, and gives each failure a code, severity, description, XBRL location and named parameters
 * that echo the rule identifier and relevant field values. The rules lean on the static helpers
 * above them, and the checking helpers it calls return false or zero for an absent value, so a
 * missing field is reported only by the rules that test for presence. A closing pass then rewrites
 * every message parameter against the name and value limits and placeholder text handed to the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Schema;
using System.Runtime.CompilerServices;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationNRFI
{
	/// <summary>
	/// Instance state is the three parameter limits and ConsumedReport. Only the constructor and
	/// ValidateReport write them, and the other methods don't touch them. One instance can validate
	/// many reports in turn, and each ValidateReport call replaces ConsumedReport.
	/// </summary>
	public class NRFI2018Validator
	{
		/// <summary>
		/// Upper bound on parameter names in the closing pass of ValidateReport. A longer name is
		/// cut to one character fewer than this value.
		/// </summary>
		private int _maxParameterNameLength;
		/// <summary>
		/// Upper bound on parameter values in the same closing pass. It defaults to 4096 and is
		/// applied after empty values have been replaced.
		/// </summary>
		private int _maxParameterValueLength;
		/// <summary>
		/// Text written into any parameter whose name or value is null or empty once the rules have
		/// run. For example, the empty string GetValueOrEmpty returns for an absent date becomes
		/// EMPTY with the defaults.
		/// </summary>
		private string _emptyParameterValue;
				
		/// <summary>
		/// ValidateReport calls this once, for rule 100018, and raises that rule's message when it
		/// returns true.
		/// </summary>
		protected bool VRATONRFI100018(NRFI2018 report)
		{
			// The period is flagged only when both dates are present and the end date is not the
			// day before the same calendar date one year on. For example, a start of 1 July 2017
			// expects an end of 30 June 2018, and a start of 1 March 2019 an end of 29 February
			// 2020; any other end date returns true. If either date is missing the rule does not
			// fire, so missing dates are left to the rule that checks all details are present.
			return report.NRFI8.HasValue && report.NRFI9.HasValue && report.NRFI9 != report.NRFI8.Value.AddDays(-1).AddYears(1) && report.NRFI9 != report.NRFI8.Value.AddYears(1).AddDays(-1);
		}
		
		/// <summary>
		/// Only stores the three settings. They take effect in the final loop of ValidateReport and
		/// never change which rules fire. The defaults give 20-character names, 4096-character
		/// values and the placeholder EMPTY.
		/// </summary>
		public NRFI2018Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
		{
			_maxParameterNameLength = maxParameterNameLength;
			_maxParameterValueLength = maxParameterValueLength;
			_emptyParameterValue = emptyParameterValue;
		}

		/// <summary>
		/// Merges two optional string sequences and treats null as absent. Two nulls give null, one
		/// null gives the other's distinct values, and two sequences go through Enumerable.Union.
		/// </summary>
		private static IEnumerable<string> Union(IEnumerable<string> list1, IEnumerable<string> list2)
		{
			// Both null, result is null
			if (list1 == null && list2 == null)
			{
				return null;
			}
			// list 1 null, return distinct values from list2
			if (list1 == null)
			{
				return list2.Distinct();
			}
			// list2 null, return distinct values from list1
			if (list2 == null)
			{
				return list1.Distinct();
			}
			// Enumerable.Union also drops repeats and keeps first-seen order, so {"a","b","a"}
			// with {"b","c"} yields a, b, c. The result is lazy and is only evaluated when
			// enumerated.
			return list1.Union(list2);
		}

		// Regular expression match
		private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
		{
			// An absent number never matches, so a rule built on this test stays silent for a
			// missing field. A present value is matched as its decimal text, so 42 is tested as
			// "42".
			if (!field.HasValue)
			{
				return false;
			}
			return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
		}

		// Regular expression match
		private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
		{
			// Null text never matches. Empty text is still passed to Regex.IsMatch, so a pattern
			// such as ^[a-z]*$ accepts it. ValidateReport therefore guards its two free-text
			// checks with IsNullOrWhiteSpace before calling this.
			if (field == null)
			{
				return false;
			}
			return Regex.IsMatch(field, expression, options);
		}

		/// <summary>
		/// Returns its argument unchanged. ValidateReport uses it for the RPCount value in rule
		/// 100001, where anything other than exactly 1 fails.
		/// </summary>
		private static int Count(int count)
		{
			return count;
		}

		/// <summary>
		/// Counts the non-null elements of a sequence and treats a null sequence as empty. So
		/// {"fr", null, "de"} counts 2 and a null collection counts 0.
		/// </summary>
		private static int Count<T>(IEnumerable<T> values)
		{
			if (values != null)
			{
				return values.Where(f => f != null).Count();
			}
			return 0;
		}

		/// <summary>
		/// Same rule for collections, and both overloads give the same number. NRFI1Collection goes
		/// through one of them in rules 100002 and 100011, so null entries count toward neither the
		/// minimum of one nor the maximum of ten.
		/// </summary>
		private static int Count<T>(ICollection<T> values)
		{
			if (values != null)
			{
				return values.Where(f => f != null).Count();
			}
			return 0;
		}

		/// <summary>
		/// Passes its flag through unchanged.
		/// </summary>
		private static bool exists(bool value)
		{
			return value;
		}

		/// <summary>
		/// Turns an absent flag into the empty string and a present one into its ToString text,
		/// True or False.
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
		/// An absent date becomes the empty string, which the closing pass of ValidateReport then
		/// swaps for the placeholder. A present date is rendered by DateTime.ToString under the
		/// current culture, so the text includes a time part and depends on machine settings.
		/// </summary>
		private static string GetValueOrEmpty(DateTime? val)
		{
			if (val == null)
			{
				return string.Empty;
			}

			return val.ToString();
		}
		
		// String
		public static String Between(String value, String a, String b)
		{
			// Returns the text between the first occurrence of a and the last occurrence of b, or
			// empty when either marker is missing. For example, Between("[x]y]", "[", "]") finds [
			// at 0 and the last ] at 4, giving "x]y".
			Int32 posA = value.IndexOf(a);
			Int32 posB = value.LastIndexOf(b);
			if (posA == -1)
			{
				return "";
			}
			if (posB == -1)
			{
				return "";
			}
			Int32 adjustedPosA = posA + a.Length;
			// When b starts at or before the character right after a, nothing lies between them.
			// Between("[]", "[", "]") has an adjusted start of 1 and posB of 1, so it returns
			// empty.
			if (adjustedPosA >= posB)
			{
				return "";
			}
			return value.Substring(adjustedPosA, posB - adjustedPosA);
		}

		/// <summary>
		/// Returns the text before the first a, so Before("2018-07", "-") gives "2018". A missing
		/// marker gives empty rather than the whole string.
		/// </summary>
		public static String Before(String value, String a)
		{
			Int32 posA = value.IndexOf(a);
			if (posA == -1)
			{
				return "";
			}
			return value.Substring(0, posA);
		}

		/// <summary>
		/// Returns the text after the last a. ConvertToDate relies on this to strip the "--" and
		/// "---" prefixes, so After("---05", "---") gives "05". A missing marker, or one that ends
		/// the string, gives empty.
		/// </summary>
		public static String After(String value, String a)
		{
			Int32 posA = value.LastIndexOf(a);
			if (posA == -1)
			{
				return "";
			}
			Int32 adjustedPosA = posA + a.Length;
			if (adjustedPosA >= value.Length)
			{
				return "";
			}
			return value.Substring(adjustedPosA);
		}

		// Length
		private static int Length(object field)
		{
			if (field == null)
			{
				return 0;
			}

			// Length is measured after trimming the value's text, so "  abc " counts 3 and null
			// counts 0. Rules 100040 and 100045 therefore ignore leading and trailing spaces when
			// enforcing 20 and 100 characters.
			return field.ToString().Trim().Length;
		}

		// Comparison
		private static bool NotSameValues(IEnumerable<object> nodes)
		{
			if (nodes == null)
			{
				return false;
			}

			// Copies the sequence to an array and hands it to the params overload below.
			return NotSameValues(nodes.Cast<object>().ToArray());
		}

		/// <summary>
		/// True when every value differs from every other under each value's Equals. Nulls are
		/// kept, so (1, 2, null) is true while (1, 1) and (null, null) are false. A null array
		/// gives false.
		/// </summary>
		private static bool NotSameValues(params object[] nodes)
		{
			if (nodes == null)
			{
				return false;
			}

			return nodes.Select(x => x).Distinct().Count() == nodes.Count();
		}

		private static bool HasDuplicateValues(IEnumerable<object> nodes)
        {
			if (nodes == null)
			{
				return false;
			}

			return HasDuplicateValues(nodes.Cast<object>().ToArray());
		}

		/// <summary>
		/// Nulls are dropped before the repeat check, so (5, null, null) is false and (5, "x", 5)
		/// is true. A null array gives false.
		/// </summary>
		private static bool HasDuplicateValues(params object[] nodes)
		{
			if (nodes == null)
			{
				return false;
			}

			nodes = nodes.Where(x => x != null).ToArray();

			return nodes.Select(x => x).Distinct().Count() != nodes.Count();
		}

		/// <summary>
		/// Walks the values in order and returns the zero-based position of the first one already
		/// seen, so {a, b, a} gives 2. With no repeat it returns the number of values, which for
		/// {a, b} is also 2. A caller has to compare the result with the count to tell the two
		/// cases apart.
		/// </summary>
		private int DuplicateValueIndex(IEnumerable<object> values)
		{
			var index = 0;
			var set = new HashSet<object>();
			foreach (var value in values)
			{
				if (!set.Add(value))
				{
					return index;
				}
				index++;
			}
			return index;
		}
		/// <summary>
		/// Same scan for nullable structs. HashSet&lt;T?&gt; stores null as an ordinary entry, so
		/// {1, null, null} gives 2.
		/// </summary>
		private int DuplicateValueIndex<T>(IEnumerable<T?> values) where T : struct
		{
			var index = 0;
			var set = new HashSet<T?>();
			foreach (var value in values)
			{
				if (!set.Add(value))
				{
					return index;
				}
				index++;
			}
			return index;
		}

		// Date
		private static bool IsDate(object value)
		{
			DateTime parsedDate;
			// Parses the value's text with DateTime.TryParse under the current culture. Null is
			// never treated as a date.
			return (value != null && DateTime.TryParse(value.ToString(), out parsedDate));
		}

		/// <summary>
		/// Unparseable text gives DateTime.MinValue rather than an error, so the result alone
		/// doesn't separate bad text from that date.
		/// </summary>
		public DateTime AsDate(string dateAsString)
		{
			var result = DateTime.MinValue;
			if (DateTime.TryParse(dateAsString, out var parsedDate))
			{
				result = parsedDate;
			}
			return result;
		}
		/// <summary>
		/// Builds the day and month in the "---D" and "--M" shapes the string overload expects and
		/// maps zero to absent, so any zero part yields null. ConvertToDate(5, 7, 2018) hands
		/// "2018-7-5" to DateTime.TryParse.
		/// </summary>
		public DateTime? ConvertToDate(int day, int month, int year)
		{
			return ConvertToDate(day == 0 ? null : ("---" + day),
				month == 0 ? null : ("--" + month),
				year == 0 ? null : year.ToString());
		}
		/// <summary>
		/// Needs all three parts, and any null part gives null. The day and month strings are
		/// expected to carry the "---" and "--" prefixes, because After keeps only what follows
		/// them. A day of "05" without its prefix therefore contributes nothing to the joined text.
		/// </summary>
		public DateTime? ConvertToDate(string day, string month, string year)
		{
			if (year == null || month == null || day == null)
			{
				return null;
			}

			DateTime dt;
			// Joins year, month and day with hyphens. Text that DateTime.TryParse rejects, such as
			// day 31 in a 30-day month, gives null instead of an error.
			if (DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out dt))
			{
				return dt;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Same conversion with an integer year, where a year of 0 counts as absent.
		/// </summary>
		public DateTime? ConvertToDate(string day, string month, int year)
		{
			if (year == 0 || month == null || day == null)
			{
				return null;
			}

			DateTime dt;
			if (DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out dt))
			{
				return dt;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Returns the day of the month, or 0 when the text doesn't parse. No real date has day 0,
		/// so 0 marks failure.
		/// </summary>
		private static int Day(string dateAsString)
		{
			var result = 0;
			if (DateTime.TryParse(dateAsString, out var parsedDate))
			{
				result = parsedDate.Day;
			}
			return result;
		}

		private static int Day(DateTime? date)
		{
			if (date == null)
			{
				return 0;
			}
			return date.Value.Day;
		}

		/// <summary>
		/// Returns the full month name in the current culture's language, for example July for
		/// 2018-07-15 under English settings. Unparseable text returns the literal NotAMonth.
		/// </summary>
		private static string Month(string dateAsString)
		{
			string result = null;
			if (DateTime.TryParse(dateAsString, out var parsedDate))
			{
				result = parsedDate.ToString("MMMM");
			}
			else
			{
				return "NotAMonth";
			}
			return result;
		}

		/// <summary>
		/// An absent date also returns NotAMonth, matching the string overload's failure value.
		/// </summary>
		private static string Month(DateTime? date)
		{
			if (date == null)
			{
				return "NotAMonth";
			}
			return date.Value.ToString("MMMM");
		}

		/// <summary>
		/// Returns the month number from 1 to 12, or 0 when parsing fails.
		/// </summary>
		private static int MonthAsInt(string dateAsString)
		{
			var result = 0;
			if (DateTime.TryParse(dateAsString, out var parsedDate))
			{
				result = parsedDate.Month;
			}
			return result;
		}

		private static int MonthAsInt(DateTime? date)
		{
			if (date == null)
			{
				return 0;
			}
			return date.Value.Month;
		}

		/// <summary>
		/// Returns the calendar year, or 0 when parsing fails.
		/// </summary>
		private static int Year(string dateAsString)
		{
			var result = 0;
			if (DateTime.TryParse(dateAsString, out var parsedDate))
			{
				result = parsedDate.Year;
			}
			return result;
		}

		private static int Year(DateTime? date)
		{
			if (date == null)
			{
				return 0;
			}
			return date.Value.Year;
		}

		/// <summary>
		/// Uses the local clock and a July start, so any date from 1 July 2018 to 30 June 2019
		/// gives 2019.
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
		/// A parse failure gives 0, the same result as an absent date.
		/// </summary>
		private static int DateToFinancialYear(string dateAsString, int startingMonth)
		{
			var result = 0;
			if (DateTime.TryParse(dateAsString, out var parsedDate))
			{
				result = DateToFinancialYear(parsedDate, startingMonth);
			}
			return result;
		}

		/// <summary>
		/// The year is named after the year it ends in. Months before startingMonth stay in the
		/// calendar year and the rest move to the next. With startingMonth 7, 15 March 2018 gives
		/// 2018 and 1 July 2018 gives 2019. An absent date gives 0.
		/// </summary>
		private static int DateToFinancialYear(DateTime? date, int startingMonth)
		{
			if (date == null)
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
			var result = 0;
			if (DateTime.TryParse(dateAsString, out var parsedDate))
			{
				result = FBTYear(parsedDate);
			}
			return result;
		}

		/// <summary>
		/// April to December count toward the next year and January to March toward the current
		/// one. So 1 April 2018 gives 2019 and 31 March 2018 gives 2018. An absent date gives 0.
		/// </summary>
		private static int FBTYear(DateTime? date)
		{
			if (date == null)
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
		/// An absent date stays absent. Otherwise DateTime.AddMonths clamps to the last valid day,
		/// so 31 January 2019 plus one month is 28 February 2019.
		/// </summary>
		private static DateTime? AddMonthsToDate(DateTime? dateTime, int months)
		{
			if (dateTime == null)
			{
				return null;
			}

			return dateTime.Value.AddMonths(months);
		}


		/// <summary>
		/// True when the value's text parses as a decimal under the current culture. Null is never
		/// numeric.
		/// </summary>
		private static bool IsNumeric(object value)
		{
			decimal parsedNumber;
			return value != null && decimal.TryParse(value.ToString(), out parsedNumber);
		}


		/// <summary>
		/// True when a present amount does not fit the format. Sign "U" forbids a minus and any
		/// other sign allows one. Digits minus decimals bounds the whole part, and decimals bounds
		/// an optional fraction. An absent amount returns false, so presence is left to other
		/// rules.
		/// </summary>
		private static bool NotMonetary(decimal? field, string sign, int digits, int decimals)
		{
			if (field == null)
			{
				return false;
			}

			// With digits 11 and decimals 0, the whole part may have 1 to 11 digits and no
			// fraction is allowed.
			var leftSideDigits = digits - decimals;
			string leftSideExpression;
			if (sign == "U")
			{
				leftSideExpression = "^";
			}
			else
			{
				leftSideExpression = @"^-?";
			}

			string rightSideExpression;
			if (decimals > 0)
			{
				rightSideExpression = @"(\.\d{1," + decimals + "})?$";
			}
			else
			{
				rightSideExpression = "$";
			}
			// The amount is first written with up to 25 fraction places and trailing zeros
			// dropped. So 1500.00 becomes "1500" and passes an 11-digit whole-number rule, while
			// 1500.5 becomes "1500.5" and fails it. 123456789012 fails for having 12 digits.
			return !Regex.IsMatch(field.Value.ToString("0.#########################"), leftSideExpression + @"\d{1," + leftSideDigits + "}" + rightSideExpression);
		}

		/// <summary>
		/// Same test as NotMonetary, applied to general decimal fields.
		/// </summary>
		private static bool NotNumeric(decimal? field, string sign, int digits, int decimals)
		{
			if (field == null)
			{
				return false;
			}

			var leftSideDigits = digits - decimals;
			string leftSideExpression;
			if (sign == "U")
			{
				leftSideExpression = "^";
			}
			else
			{
				leftSideExpression = @"^-?";
			}

			string rightSideExpression;
			if (decimals > 0)
			{
				rightSideExpression = @"(\.\d{1," + decimals + "})?$";
			}
			else
			{
				rightSideExpression = "$";
			}
			return !Regex.IsMatch(field.Value.ToString("0.#########################"), leftSideExpression + @"\d{1," + leftSideDigits + "}" + rightSideExpression);
		}

		/// <summary>
		/// Integer form, where only the digit count and the sign rule apply and decimals is
		/// ignored. With sign "U" and 3 digits, 999 passes, while -5 and 1000 both fail, so the
		/// method returns true for them.
		/// </summary>
		private static bool NotNumeric(int? field, string sign, int digits, int decimals = 0)
		{
			if (field == null)
			{
				return false;
			}
			string leftSideExpression;
			if (sign == "U")
			{
				leftSideExpression = "^";
			}
			else
			{
				leftSideExpression = @"^-?";
			}

			return !Regex.IsMatch(field.Value.ToString(), leftSideExpression + @"\d{1," + digits + "}$");
		}

		/// <summary>
		/// Same test for long values.
		/// </summary>
		private static bool NotNumeric(long? field, string sign, int digits, int decimals = 0)
		{
			if (field == null)
			{
				return false;
			}
			string leftSideExpression;
			if (sign == "U")
			{
				leftSideExpression = "^";
			}
			else
			{
				leftSideExpression = @"^-?";
			}

			return !Regex.IsMatch(field.Value.ToString(), leftSideExpression + @"\d{1," + digits + "}$");
		}


		/// <summary>
		/// True when field lies more than range away from expression. The bounds are inclusive, so
		/// with expression 100 and range 5, both 95 and 105 pass and 105.01 fails.
		/// </summary>
		private static bool OutsideRange(decimal field, decimal expression, int range)
		{
			return field < expression - range || field > expression + range;
		}



		/// <summary>
		/// Returns true when the identifier fails, and a null on either side counts as not failing.
		/// A 14-character value passes when its first 11 characters equal the trimmed second
		/// argument and its last 3 parse as an integer. A 9-character value passes when it is three
		/// letters, four digits and two letters, such as ABC1234DE. Any other length fails.
		/// </summary>
		private static bool FailsUSIAlgorithm(string usi, string abn)
		{
			var retVal = true;

			if (usi == null || abn == null)
			{
				retVal = false;

			}
			else
			{
				usi = usi.Trim();
				abn = abn.Trim();

				if (usi.Length == 14)
				{
					int refCode;
					if (usi.Substring(0, 11) == abn)
					{
						if (int.TryParse(usi.Substring(11, 3), out refCode))
						{
							retVal = false;
						}
					}
				}
				else if (usi.Length == 9)
				{
					if (Regex.IsMatch(usi, @"^([a-zA-Z]{3}\d{4}[a-zA-Z]{2})$"))
					{
						retVal = false;
					}
				}
			}
			return retVal;
		}


		/// <summary>
		/// Returns true when the value fails, and null counts as not failing.
		/// </summary>
		private static bool FailsTANAlgorithm(string tan)
		{
			if (tan == null)
			{
				return false;
			}

			tan = tan.Trim();

			decimal number;
			// Parsing comes before the length check, so text such as "1234.567" passes parsing and
			// then fails the digit pattern. A sign or decimal point inside 8 characters fails there
			// too instead of reaching int.Parse.
			if (!decimal.TryParse(tan, out number) || !Regex.IsMatch(tan, "^[0-9]+$"))
			{
				return true;
			}

			if (tan.Length != 8)
			{
				return true;
			}

			// Takes a weighted sum of the eight digits with weights 7, 9, 8, 4, 6, 3, 5 and 1,
			// modulo 11, and only a remainder of 0 passes. For 12345678 the sum is
			// 7+18+24+16+30+18+35+8 = 156, and 156 mod 11 is 2, so it fails.
			var result = ((7 * int.Parse(tan.Substring(0, 1)) + 9 * int.Parse(tan.Substring(1, 1)) + 8 * int.Parse(tan.Substring(2, 1)) + 4 * int.Parse(tan.Substring(3, 1)) + 6 * int.Parse(tan.Substring(4, 1)) + 3 * int.Parse(tan.Substring(5, 1)) + 5 * int.Parse(tan.Substring(6, 1)) + int.Parse(tan.Substring(7, 1))) % 11);
			if (result == 0)
			{
				return false;
			}
			else
			{
				return true;
			}
		}


		/// <summary>
		/// Returns true on failure and false for null. The trimmed value must be exactly 11 plain
		/// digits before the checksum runs.
		/// </summary>
		private static bool FailsABNAlgorithm(string abn)
		{
			if (abn == null)
			{
				return false;
			}

			abn = abn.Trim();

			decimal number;
			if (!decimal.TryParse(abn, out number) || !Regex.IsMatch(abn, "^[0-9]+$"))
			{
				return true;
			}

			if (abn.Length != 11)
			{
				return true;
			}

			// The first digit is reduced by one, then the digits take weights 10, 1, 3, 5, 7, 9,
			// 11, 13, 15, 17 and 19, and the sum must divide by 89. For 10000000000 the first term
			// is 10×(1−1) = 0 and the rest are 0, so it passes. 20000000000 sums to 10 and fails.
			var result = ((10 * (int.Parse(abn.Substring(0, 1)) - 1) + int.Parse(abn.Substring(1, 1)) + 3 * int.Parse(abn.Substring(2, 1)) + 5 * int.Parse(abn.Substring(3, 1)) + 7 * int.Parse(abn.Substring(4, 1)) + 9 * int.Parse(abn.Substring(5, 1)) + 11 * int.Parse(abn.Substring(6, 1)) + 13 * int.Parse(abn.Substring(7, 1)) + 15 * int.Parse(abn.Substring(8, 1)) + 17 * int.Parse(abn.Substring(9, 1)) + 19 * int.Parse(abn.Substring(10, 1))) % 89);
			if (result == 0)
			{
				return false;
			}
			else
			{
				return true;
			}
		}


		/// <summary>
		/// Returns true on failure and false for null. The value needs exactly nine plain digits
		/// after trimming.
		/// </summary>
		private static bool FailsACNAlgorithm(string acn)
		{
			if (acn == null)
			{
				return false;
			}

			acn = acn.Trim();

			decimal number;
			if (!decimal.TryParse(acn, out number) || !Regex.IsMatch(acn, "^[0-9]+$"))
			{
				return true;
			}
			if (acn.Length != 9)
			{
				return true;
			}

			// The first eight digits take weights 8 down to 1. The ninth digit is the check digit
			// compared below.
			var weightedSum = (8 * int.Parse(acn.Substring(0, 1)) + 7 * int.Parse(acn.Substring(1, 1)) + 6 * int.Parse(acn.Substring(2, 1)) + 5 * int.Parse(acn.Substring(3, 1)) + 4 * int.Parse(acn.Substring(4, 1)) + 3 * int.Parse(acn.Substring(5, 1)) + 2 * int.Parse(acn.Substring(6, 1)) + int.Parse(acn.Substring(7, 1)));
			var ninthDigit = int.Parse(acn.Substring(8, 1));

			var remainder = weightedSum % 10;
			// The check digit must equal the sum's distance to the next multiple of ten, wrapped
			// to 0. For 000000019 the weighted sum is 1 and (10−1) mod 10 is 9, which equals the
			// ninth digit, so it passes. A sum ending in 0 needs a check digit of 0.
			if ((10 - remainder) % 10 == ninthDigit)
			{
				return false;
			}
			else
			{
				return true;
			}
		}



		/// <summary>
		/// Returns true on failure and false for null. Leading zeros are stripped before any check,
		/// which moves every later digit one weight position left, so 012345678 is checked as the
		/// eight-digit 12345678. A value of only zeros becomes empty, fails parsing and so fails.
		/// </summary>
		private static bool FailsTFNAlgorithm(string tfn)
		{
			if (tfn == null) { return false; }

			tfn = tfn.Trim();

			// Normalise tfn value
			tfn = Regex.Replace(tfn, "^0+", "");

			decimal number;
			if (!decimal.TryParse(tfn, out number) || !Regex.IsMatch(tfn, "^[0-9]+$"))
			{
				return true;
			}
			else if (tfn.Length < 8) { return true; }


			// These weights, 1, 4, 3, 7, 5, 8 and 6, apply to the first seven digits. The weights
			// of the eighth and ninth digits depend on the length below.
			var weightedSumFirstSeven = int.Parse(tfn.Substring(0, 1)) + 4 * int.Parse(tfn.Substring(1, 1)) + 3 * int.Parse(tfn.Substring(2, 1)) + 7 * int.Parse(tfn.Substring(3, 1)) + 5 * int.Parse(tfn.Substring(4, 1)) + 8 * int.Parse(tfn.Substring(5, 1)) + 6 * int.Parse(tfn.Substring(6, 1));
			var eighthTimesNine = 9 * int.Parse(tfn.Substring(7, 1));
			// With eight digits, the eighth weighs 10 and the total must divide by 11. For
			// 12345678 the first seven give 161 and the eighth adds 80, totalling 241, which
			// leaves 10 modulo 11 and fails.
			if (tfn.Length == 8)
			{
				var eighthTimesTen = 10 * int.Parse(tfn.Substring(7, 1));
				if ((weightedSumFirstSeven + eighthTimesTen) % 11 == 0)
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
				// With nine digits, the eighth weighs 9 and the ninth 10. Ten or more digits fall
				// through to the final branch and fail.
				var ninthTimesTen = 10 * int.Parse(tfn.Substring(8, 1));
				if ((weightedSumFirstSeven + eighthTimesNine + ninthTimesTen) % 11 == 0)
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
				return true;
			}
		}


		/// <summary>
		/// Picks one of two optional amounts and turns an absent pick into 0, so
		/// ConditionalValue(true, null, 5) is 0, not 5.
		/// </summary>
		private static decimal ConditionalValue(bool expression, decimal? trueVal, decimal? falseVal)
		{
			if (expression)
			{
				return trueVal ?? 0M;
			}
			return falseVal ?? 0M;
		}

		/// <summary>
		/// A failed parse leaves the out value at 0, so text such as "abc" reads as 0, the same as
		/// a real zero.
		/// </summary>
		private static decimal AsNumeric(string value)
		{
			decimal result;
			decimal.TryParse(value, out result);
			return result;
		}


		// Regular expression match
		private static bool RegexMatch(int? field, string expression, string flags = "")
		{
			// Translates a flag string into RegexOptions before matching, so RegexMatch(code,
			// "^au$", "i") also accepts AU.
			return IsMatch(field, expression, GetRegexOption(flags));
		}

		// Regular expression match
		private static bool RegexMatch(string field, string expression, string flags = "")
		{
			return IsMatch(field, expression, GetRegexOption(flags));
		}

		/// <summary>
		/// Each recognised letter adds one option: i ignore case, m multiline, s single-line, n
		/// explicit capture, x ignore pattern whitespace. Unknown letters are skipped and repeats
		/// change nothing, so "ixq" yields IgnoreCase | IgnorePatternWhitespace.
		/// </summary>
		private static RegexOptions GetRegexOption(string flags)
		{
			RegexOptions options = RegexOptions.None;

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
		/// Builds the bracketed position suffix used in message locations. 3 gives "[3]", while 0
		/// or a negative value gives nothing, leaving the location without an index.
		/// </summary>
		public string OccurrenceIndex(int occurrenceIndex)
		{
			return occurrenceIndex > 0 ? $"[{occurrenceIndex}]" : "";
		}

		/// <summary>
		/// Holds the report most recently passed to ValidateReport. It is set before any rule runs
		/// and stays set after the call returns, until the next call replaces it.
		/// </summary>
		public NRFI2018 ConsumedReport { get; private set; }

		/// <summary>
		/// Runs every rule against the report and returns the failures in source order, and an
		/// empty list means no rule fired. The report is read straight away, so it must not be
		/// null. Rules don't depend on each other's outcome, so one report can raise several
		/// messages. For example, method Simple with no NRFI4 but an NRFI11 amount raises both
		/// 100007 and 100041.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public List<ProcessMessageDocument> ValidateReport(NRFI2018 report)
		{
			List<ProcessMessageDocument> processMessageDocuments = new List<ProcessMessageDocument>();
			ConsumedReport = report;
			ProcessMessageDocument message;
			// Only checked when a reporting-party context exists. Its identifier scheme must equal
			// the URI exactly, compared case-sensitively with ==.
			if (report.RPExists && report.RPIdentifierScheme != "http://www.pribeza.gov.au/tfn")
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.GEN.438029",
					Severity = ProcessMessageSeverity.Error,
					Description = @"Entity identifier scheme for ReportingParty must be ""http://www.pribeza.gov.au/tfn""",
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.500075" } };
				processMessageDocuments.Add(message);
			}
			// The report must carry exactly one reporting-party context, so 0 and 2 both fail. The
			// location points at the last occurrence.
			if ((Count(report.RPCount) != 1))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100001",
					Severity = ProcessMessageSeverity.Error,
					Description = "Invalid context. The number of Reporting party contexts must equal 1.",
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPLastOccurrenceIndex)
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100001" } };
				processMessageDocuments.Add(message);
			}

			// Fires when the collection is null, empty or holds only null entries, since Count
			// skips nulls.
			if ((Count(report.NRFI1Collection) == 0))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100002",
					Severity = ProcessMessageSeverity.Error,
					Description = "At least one Foreign income source country code must be provided",
					Location = "/xbrli:xbrl/tns:AddressDetails.Country.Code"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100002" } };
				processMessageDocuments.Add(message);
			}
			// Any single entry equal to one of the four codes fails the whole collection, and only
			// one message is raised. The match is anchored and case-sensitive, so only the exact
			// lower-case two-letter codes count, and null entries are skipped.
			if ((report.NRFI1Collection != null && report.NRFI1Collection.Any(NRFI1Repeat => IsMatch(NRFI1Repeat, @"^(au|cc|cx|nf)$"))))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100003",
					Severity = ProcessMessageSeverity.Error,
					Description = @"Foreign income source country code must not be ""Australia"", ""Christmas Island"", ""Norfolk Island"" or ""Cocos (Keeling) Islands""",
					Location = "/xbrli:xbrl/tns:AddressDetails.Country.Code"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100003" } };
				// This parameter's value is the fixed text Count(NRFI1), because the interpolated
				// string holds no placeholders.
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI1", Value = $@"Count(NRFI1)" });
				processMessageDocuments.Add(message);
			}
			// Only null fails here, so an empty or blank code passes this check. The echoed value
			// is then empty and becomes the placeholder in the closing pass.
			if (report.NRFI2 == null)
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.110004",
					Severity = ProcessMessageSeverity.Error,
					Description = "Foreign occupation code must be present",
					LongDescription = @"Foreign occupation code must be present. Where the individual does not have an occupation, or a relevant occupation code is not available, enter '999000'.",
					Location = "/xbrli:xbrl/tns:PersonDemographicDetails.Occupation.Code"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100004" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI2", Value = $@"{report.NRFI2}" });
				processMessageDocuments.Add(message);
			}
			// Only null fails here too. The method rules below compare NRFI3 with exact,
			// case-sensitive strings, so a value such as "simple" passes this check but matches
			// none of Comprehensive, Simple or Overseas.
			if (report.NRFI3 == null)
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100005",
					Severity = ProcessMessageSeverity.Error,
					Description = "Foreign income assessment method must be present",
					Location = "/xbrli:xbrl/tns:IncomeTax.NonResidentAssessment.Code"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100005" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI3", Value = $@"{report.NRFI3}" });
				processMessageDocuments.Add(message);
			}
			// Comprehensive needs at least one of NRFI11 to NRFI22, and NRFI23 to NRFI28 and
			// NRFI32 don't count toward it. A zero amount counts as present.
			if ((report.NRFI3 == "Comprehensive" && !report.NRFI11.HasValue && !report.NRFI12.HasValue && !report.NRFI13.HasValue && !report.NRFI14.HasValue && !report.NRFI15.HasValue && !report.NRFI16.HasValue && !report.NRFI17.HasValue && !report.NRFI18.HasValue && !report.NRFI19.HasValue && !report.NRFI20.HasValue && !report.NRFI21.HasValue && !report.NRFI22.HasValue))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100006",
					Severity = ProcessMessageSeverity.Error,
					Description = "At least one income field must be present if the Foreign income assessment method is \"Comprehensive\"",
					Location = "/xbrli:xbrl/tns:IncomeTax.NonResidentAssessment.Code"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100006" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI3", Value = $@"{report.NRFI3}" });
				// GetValueOrDefault turns each absent amount into "0", which is not empty. The
				// closing pass therefore leaves these as 0 rather than writing the placeholder.
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI11", Value = report.NRFI11.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI12", Value = report.NRFI12.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI13", Value = report.NRFI13.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI14", Value = report.NRFI14.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI15", Value = report.NRFI15.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI16", Value = report.NRFI16.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI17", Value = report.NRFI17.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI18", Value = report.NRFI18.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI19", Value = report.NRFI19.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI20", Value = report.NRFI20.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI21", Value = report.NRFI21.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI22", Value = report.NRFI22.GetValueOrDefault().ToString() });
				processMessageDocuments.Add(message);
			}
			// Simple requires NRFI4 to be present, and a zero amount satisfies it.
			if ((report.NRFI3 == "Simple" && !report.NRFI4.HasValue))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100007",
					Severity = ProcessMessageSeverity.Error,
					Description = @"Gross foreign income amount must be provided",
					LongDescription = @"Gross foreign income amount must be present if the Foreign income assessment method provided is ""Simple""",
					Location = "/xbrli:xbrl/tns:IncomeTax.NonResidentAssessment.Code"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100007" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI3", Value = $@"{report.NRFI3}" });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI4", Value = report.NRFI4.GetValueOrDefault().ToString() });
				processMessageDocuments.Add(message);
			}
			// Overseas needs every one of NRFI5 to NRFI10. NRFI5 must also hold non-blank text,
			// while NRFI6 only needs to be non-null, so an empty NRFI6 passes this rule.
			if ((report.NRFI3 == "Overseas" && (string.IsNullOrWhiteSpace(report.NRFI5) || report.NRFI6 == null || !report.NRFI7.HasValue || !report.NRFI8.HasValue || !report.NRFI9.HasValue || !report.NRFI10.HasValue)))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100008",
					Severity = ProcessMessageSeverity.Error,
					Description = "All foreign tax return details must be provided",
					LongDescription = @"When the Foreign income assessment method is ""Overseas"", all foreign tax return details must be provided",
					Location = "/xbrli:xbrl/tns:IncomeTax.NonResidentAssessment.Code"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100008" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI3", Value = $@"{report.NRFI3}" });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI5", Value = $@"{report.NRFI5}" });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI6", Value = $@"{report.NRFI6}" });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI7", Value = report.NRFI7.GetValueOrDefault().ToString() });
				// Absent dates echo as empty strings and later become the placeholder, while
				// absent amounts in the same message echo as 0.
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI8", Value = GetValueOrEmpty(report.NRFI8) });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI9", Value = GetValueOrEmpty(report.NRFI9) });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI10", Value = report.NRFI10.GetValueOrDefault().ToString() });
				processMessageDocuments.Add(message);
			}
			// More than ten non-null entries fail, so ten pass and eleven fail. Nulls are ignored,
			// as in rule 100002.
			if ((Count(report.NRFI1Collection) > 10))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100011",
					Severity = ProcessMessageSeverity.Error,
					Description = "The number of Foreign income source country codes must not exceed 10",
					Location = "/xbrli:xbrl/tns:IncomeTax.NonResidentAssessment.Code"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100011" } };
				processMessageDocuments.Add(message);
			}
			// NRFI4 must be an unsigned whole number of up to 11 digits. 99999999999 passes, while
			// 100000000000, -1 and 12.5 fail. An absent amount doesn't fire.
			if (NotMonetary(report.NRFI4, "U", 11, 0))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100012",
					Severity = ProcessMessageSeverity.Error,
					Description = "Gross foreign income amount is not in a valid monetary format",
					LongDescription = @"Gross foreign income amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
					Location = "/xbrli:xbrl/tns:InternationalDealings.ForeignIncomeGross.Amount"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100012" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI4", Value = $@"{report.NRFI4}" });
				processMessageDocuments.Add(message);
			}
			// Only non-blank text is checked. Every character must come from the listed set, which
			// with IgnoreCase covers letters, digits, space, comma and the punctuation named in
			// the message. A single character outside it, such as # or an accented letter, fails
			// the whole value.
			if ((!string.IsNullOrWhiteSpace(report.NRFI5) && !IsMatch(report.NRFI5, @"^[a-z,A-Z,0-9,""!@\$%&\*\(\)\-=\[\];:'"",\.\?/ ""]*$", RegexOptions.IgnoreCase)))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100013",
					Severity = ProcessMessageSeverity.Error,
					Description = "Foreign tax return Tax File Number equivalent contains invalid text",
					LongDescription = @"A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' "" , . ? / or a space character",
					Location = "/xbrli:xbrl/tns:Identifiers.TaxIdentificationNumber.Identifier"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100013" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI5", Value = $@"{report.NRFI5}" });
				processMessageDocuments.Add(message);
			}
			// Fires when the foreign start is after the reporting-party end, or the foreign end is
			// before the reporting-party start. A comparison with an absent date is false, so an
			// absent date makes only its own half false. With a reporting period of 1 July 2017 to
			// 30 June 2018, a foreign period starting 1 July 2018 fails, while one running 1
			// January 2017 to 31 December 2017 passes.
			if ((report.NRFI8 > report.RPEndDate || report.NRFI9 < report.RPStartDate))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100017",
					Severity = ProcessMessageSeverity.Error,
					Description = "The Foreign tax return period must overlap with the tax return year",
					Location = "/xbrli:xbrl/tns:Period.Start.Date"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100017" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI8", Value = GetValueOrEmpty(report.NRFI8) });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI9", Value = GetValueOrEmpty(report.NRFI9) });
				processMessageDocuments.Add(message);
			}
			// Runs whatever NRFI3 holds, as long as both dates are present. The period test itself
			// is in VRATONRFI100018.
			if (VRATONRFI100018(report))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100018",
					Severity = ProcessMessageSeverity.Error,
					Description = @"Foreign tax return period must be exactly one year when the Foreign income assessment method is ""Overseas""",
					Location = "/xbrli:xbrl/tns:Period.End.Date"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100018" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI8", Value = GetValueOrEmpty(report.NRFI8) });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI9", Value = GetValueOrEmpty(report.NRFI9) });
				processMessageDocuments.Add(message);
			}
			// NRFI10 may be negative, so -12345678901 passes. Twelve digits, or any fraction,
			// fail.
			if (NotMonetary(report.NRFI10, "S", 11, 0))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100019",
					Severity = ProcessMessageSeverity.Error,
					Description = "Foreign tax return taxable income amount is not in a valid monetary format",
					LongDescription = @"Foreign tax return taxable income may be signed but must not exceed 11 digits; no other characters are allowed except for the preceding sign",
					Location = "/xbrli:xbrl/tns:InternationalDealings.ForeignEmploymentIncomePaymentSummary.Amount"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100019" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI10", Value = $@"{report.NRFI10}" });
				processMessageDocuments.Add(message);
			}
			// From here through NRFI32, each amount gets the same 11-digit whole-number test. Only
			// NRFI10, NRFI15, NRFI16, NRFI19 and NRFI21 use sign "S" and allow a leading minus.
			if (NotMonetary(report.NRFI11, "U", 11, 0))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100020",
					Severity = ProcessMessageSeverity.Error,
					Description = "Total salary or wages amount is not in a valid monetary format",
					LongDescription = @"Total salary or wages amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
					Location = "/xbrli:xbrl/tns:Income.SalaryOrWages.Amount"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100020" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI11", Value = $@"{report.NRFI11}" });
				processMessageDocuments.Add(message);
			}
			if (NotMonetary(report.NRFI12, "U", 11, 0))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100021",
					Severity = ProcessMessageSeverity.Error,
					Description = "Total allowance amount is not in a valid monetary format",
					LongDescription = @"Total allowance amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
					Location = "/xbrli:xbrl/tns:Remuneration.EmploymentAllowances.Amount"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100021" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI12", Value = $@"{report.NRFI12}" });
				processMessageDocuments.Add(message);
			}
			if (NotMonetary(report.NRFI13, "U", 11, 0))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100022",
					Severity = ProcessMessageSeverity.Error,
					Description = "Total government allowances amount is not in a valid monetary format",
					LongDescription = @"Total government allowances amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
					Location = "/xbrli:xbrl/tns:Payment.Government.Amount"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100022" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI13", Value = $@"{report.NRFI13}" });
				processMessageDocuments.Add(message);
			}
			if (NotMonetary(report.NRFI14, "U", 11, 0))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100023",
					Severity = ProcessMessageSeverity.Error,
					Description = "Total pension amount is not in a valid monetary format",
					LongDescription = @"Total pension amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
					Location = "/xbrli:xbrl/tns:Payment.Taxable.Amount"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100023" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI14", Value = $@"{report.NRFI14}" });
				processMessageDocuments.Add(message);
			}
			// Signed like NRFI10, so -2500 passes while -2500.5 fails.
			if (NotMonetary(report.NRFI15, "S", 11, 0))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100024",
					Severity = ProcessMessageSeverity.Error,
					Description = "Net business income amount is not in a valid monetary format",
					LongDescription = @"Net business income may be signed but must not exceed 11 digits; no other characters are allowed except for the preceding sign",
					Location = "/xbrli:xbrl/tns:Income.Net.Amount"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100024" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI15", Value = $@"{report.NRFI15}" });
				processMessageDocuments.Add(message);
			}
			if (NotMonetary(report.NRFI16, "S", 11, 0))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100025",
					Severity = ProcessMessageSeverity.Error,
					Description = "Total personal services income amount is not in a valid monetary format",
					LongDescription = @"Total personal services income may be signed but must not exceed 11 digits; no other characters are allowed except for the preceding sign",
					Location = "/xbrli:xbrl/tns:Income.PersonalServicesIncome.Total.Amount"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100025" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI16", Value = $@"{report.NRFI16}" });
				processMessageDocuments.Add(message);
			}
			if (NotMonetary(report.NRFI17, "U", 11, 0))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100026",
					Severity = ProcessMessageSeverity.Error,
					Description = "Total interest amount is not in a valid monetary format",
					LongDescription = @"Total interest amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
					Location = "/xbrli:xbrl/tns:Income.Interest.Gross.Amount"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100026" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI17", Value = $@"{report.NRFI17}" });
				processMessageDocuments.Add(message);
			}
			if (NotMonetary(report.NRFI18, "U", 11, 0))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100027",
					Severity = ProcessMessageSeverity.Error,
					Description = "Total dividend amount is not in a valid monetary format",
					LongDescription = @"Total dividend amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
					Location = "/xbrli:xbrl/tns:Income.DividendsTotal.Amount"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100027" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI18", Value = $@"{report.NRFI18}" });
				processMessageDocuments.Add(message);
			}
			if (NotMonetary(report.NRFI19, "S", 11, 0))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100028",
					Severity = ProcessMessageSeverity.Error,
					Description = "Net partnership and trust income amount is not in a valid monetary format",
					LongDescription = @"Net partnership and trust income amount may be signed but must not exceed 11 digits; no other characters are allowed except for the preceding sign",
					Location = "/xbrli:xbrl/tns:InternationalDealings.ForeignSourceCompanyIncomeOther.Amount"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100028" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI19", Value = $@"{report.NRFI19}" });
				processMessageDocuments.Add(message);
			}
			if (NotMonetary(report.NRFI20, "U", 11, 0))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100029",
					Severity = ProcessMessageSeverity.Error,
					Description = "Net capital gains amount is not in a valid monetary format",
					LongDescription = @"Net capital gains amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
					Location = "/xbrli:xbrl/tns:Capital.Gains.Total.Amount"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100029" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI20", Value = $@"{report.NRFI20}" });
				processMessageDocuments.Add(message);
			}
			if (NotMonetary(report.NRFI21, "S", 11, 0))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100030",
					Severity = ProcessMessageSeverity.Error,
					Description = "Net rent amount is not in a valid monetary format",
					LongDescription = @"Net rent amount may be signed but must not exceed 11 digits; no other characters are allowed except for the preceding sign",
					Location = "/xbrli:xbrl/tns:InternationalDealings.ForeignRent.Amount"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100030" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI21", Value = $@"{report.NRFI21}" });
				processMessageDocuments.Add(message);
			}
			if (NotMonetary(report.NRFI22, "U", 11, 0))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100031",
					Severity = ProcessMessageSeverity.Error,
					Description = "Total other income amount is not in a valid monetary format",
					LongDescription = @"Total other income amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
					Location = "/xbrli:xbrl/tns:InternationalDealings.ForeignEmploymentIncomeOther.Amount"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100031" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI22", Value = $@"{report.NRFI22}" });
				processMessageDocuments.Add(message);
			}
			// NRFI23 to NRFI28 and NRFI32 don't satisfy rule 100006, yet each is still
			// format-checked whenever present.
			if (NotMonetary(report.NRFI23, "U", 11, 0))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100032",
					Severity = ProcessMessageSeverity.Error,
					Description = "Total employee work related deduction amount is not in a valid monetary format",
					LongDescription = @"Total employee work related deduction amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
					Location = "/xbrli:xbrl/tns:Expense.DeductionsTotal.Amount"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100032" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI23", Value = $@"{report.NRFI23}" });
				processMessageDocuments.Add(message);
			}
			if (NotMonetary(report.NRFI24, "U", 11, 0))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100033",
					Severity = ProcessMessageSeverity.Error,
					Description = "Total depreciation amount is not in a valid monetary format",
					LongDescription = @"Total depreciation amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
					Location = "/xbrli:xbrl/tns:Expense.DepreciationAllowableDeduction.Amount"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100033" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI24", Value = $@"{report.NRFI24}" });
				processMessageDocuments.Add(message);
			}
			if (NotMonetary(report.NRFI25, "U", 11, 0))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100034",
					Severity = ProcessMessageSeverity.Error,
					Description = "Total interest and dividend amount is not in a valid monetary format",
					LongDescription = @"Total interest and dividend amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
					Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.InterestDividendClaimed.Amount"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100034" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI25", Value = $@"{report.NRFI25}" });
				processMessageDocuments.Add(message);
			}
			if (NotMonetary(report.NRFI26, "U", 11, 0))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100035",
					Severity = ProcessMessageSeverity.Error,
					Description = "Total undeducted purchase price of a foreign pension amount is not in a valid monetary format",
					LongDescription = @"Total undeducted purchase price of a foreign pension amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
					Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.ForeignPensionAnnuityIncomeUndeductedPurchasePrice.Amount"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100035" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI26", Value = $@"{report.NRFI26}" });
				processMessageDocuments.Add(message);
			}
			if (NotMonetary(report.NRFI27, "U", 11, 0))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100036",
					Severity = ProcessMessageSeverity.Error,
					Description = "Total personal super contributions for business amount is not in a valid monetary format",
					LongDescription = @"Total personal super contributions for business must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
					Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.SuperannuationContribution.Amount"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100036" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI27", Value = $@"{report.NRFI27}" });
				processMessageDocuments.Add(message);
			}
			if (NotMonetary(report.NRFI28, "U", 11, 0))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100037",
					Severity = ProcessMessageSeverity.Error,
					Description = "Total other deduction amount is not in a valid monetary format",
					LongDescription = @"Total other deduction amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
					Location = "/xbrli:xbrl/tns:Expense.DeductibleOtherTotal.Amount"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100037" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI28", Value = $@"{report.NRFI28}" });
				processMessageDocuments.Add(message);
			}
			if (NotMonetary(report.NRFI32, "U", 11, 0))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100038",
					Severity = ProcessMessageSeverity.Error,
					Description = "Prior year tax losses amount is not in a valid monetary format",
					LongDescription = @"Prior year tax losses amount must be unsigned, not exceed 11 digits and not contain a decimal point or any other characters",
					Location = "/xbrli:xbrl/tns:Tax.Losses.Deducted.Amount"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100038" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI32", Value = $@"{report.NRFI32}" });
				processMessageDocuments.Add(message);
			}
			// Applies the four codes excluded by rule 100003 to the single NRFI6 value. Null never
			// matches, and the match is case-sensitive.
			if (IsMatch(report.NRFI6, @"^(au|cc|cx|nf)$"))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100039",
					Severity = ProcessMessageSeverity.Error,
					Description = @"Foreign taxation return country code must not be ""Australia"", ""Christmas Island"", ""Norfolk Island"" or ""Cocos (Keeling) Islands""",
					Location = "/xbrli:xbrl/tns:Residency.TaxPurposesCountry.Code"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100039" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI6", Value = $@"{report.NRFI6}" });
				processMessageDocuments.Add(message);
			}
			// Counts trimmed characters, so a 21-character value fails while a 20-character value
			// padded with spaces passes.
			if ((Length(report.NRFI5) > 20))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100040",
					Severity = ProcessMessageSeverity.Error,
					Description = "Foreign tax return Tax File Number equivalent must not exceed 20 characters",
					LongDescription = @"For Foreign tax return Tax File Number equivalent, the maximum allowable characters for this form is 20",
					Location = "/xbrli:xbrl/tns:Identifiers.TaxIdentificationNumber.Identifier"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100040" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI5", Value = $@"{report.NRFI5}" });
				processMessageDocuments.Add(message);
			}
			// Under Simple, any present value among NRFI5 to NRFI28 or NRFI32 raises one message.
			// This comes on top of 100007 when NRFI4 is absent. NRFI5 counts only when non-blank,
			// and NRFI6 whenever it is non-null.
			if ((report.NRFI3 == "Simple" && (!string.IsNullOrWhiteSpace(report.NRFI5) || report.NRFI6 != null || report.NRFI7.HasValue || report.NRFI8.HasValue || report.NRFI9.HasValue || report.NRFI10.HasValue || report.NRFI11.HasValue || report.NRFI12.HasValue || report.NRFI13.HasValue || report.NRFI14.HasValue || report.NRFI15.HasValue || report.NRFI16.HasValue || report.NRFI17.HasValue || report.NRFI18.HasValue || report.NRFI19.HasValue || report.NRFI20.HasValue || report.NRFI21.HasValue || report.NRFI22.HasValue || report.NRFI23.HasValue || report.NRFI24.HasValue || report.NRFI25.HasValue || report.NRFI26.HasValue || report.NRFI27.HasValue || report.NRFI28.HasValue || report.NRFI32.HasValue)))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100041",
					Severity = ProcessMessageSeverity.Error,
					Description = "Incorrect Foreign income assessment method details provided",
					LongDescription = @"When the Foreign income assessment method is ""Simple"", overseas assessed and comprehensive assessment details must not be provided",
					Location = "/xbrli:xbrl/tns:IncomeTax.NonResidentAssessment.Code"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100041" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI3", Value = $@"{report.NRFI3}" });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI5", Value = $@"{report.NRFI5}" });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI6", Value = $@"{report.NRFI6}" });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI7", Value = report.NRFI7.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI8", Value = GetValueOrEmpty(report.NRFI8) });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI9", Value = GetValueOrEmpty(report.NRFI9) });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI10", Value = report.NRFI10.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI11", Value = report.NRFI11.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI12", Value = report.NRFI12.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI13", Value = report.NRFI13.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI14", Value = report.NRFI14.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI15", Value = report.NRFI15.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI16", Value = report.NRFI16.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI17", Value = report.NRFI17.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI18", Value = report.NRFI18.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI19", Value = report.NRFI19.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI20", Value = report.NRFI20.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI21", Value = report.NRFI21.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI22", Value = report.NRFI22.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI23", Value = report.NRFI23.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI24", Value = report.NRFI24.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI25", Value = report.NRFI25.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI26", Value = report.NRFI26.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI27", Value = report.NRFI27.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI28", Value = report.NRFI28.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI32", Value = report.NRFI32.GetValueOrDefault().ToString() });
				processMessageDocuments.Add(message);
			}
			// Under Overseas, NRFI4, NRFI11 to NRFI28 and NRFI32 must all be absent. NRFI5 to
			// NRFI10 are the fields rule 100008 requires and are allowed here.
			if ((report.NRFI3 == "Overseas" && (report.NRFI4.HasValue || report.NRFI11.HasValue || report.NRFI12.HasValue || report.NRFI13.HasValue || report.NRFI14.HasValue || report.NRFI15.HasValue || report.NRFI16.HasValue || report.NRFI17.HasValue || report.NRFI18.HasValue || report.NRFI19.HasValue || report.NRFI20.HasValue || report.NRFI21.HasValue || report.NRFI22.HasValue || report.NRFI23.HasValue || report.NRFI24.HasValue || report.NRFI25.HasValue || report.NRFI26.HasValue || report.NRFI27.HasValue || report.NRFI28.HasValue || report.NRFI32.HasValue)))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100042",
					Severity = ProcessMessageSeverity.Error,
					Description = "Incorrect Foreign income assessment method details provided",
					LongDescription = @"When the Foreign income assessment method is ""Overseas"", simple self assessment and comprehensive assessment details must not be provided",
					Location = "/xbrli:xbrl/tns:IncomeTax.NonResidentAssessment.Code"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100042" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI3", Value = $@"{report.NRFI3}" });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI4", Value = report.NRFI4.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI11", Value = report.NRFI11.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI12", Value = report.NRFI12.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI13", Value = report.NRFI13.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI14", Value = report.NRFI14.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI15", Value = report.NRFI15.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI16", Value = report.NRFI16.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI17", Value = report.NRFI17.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI18", Value = report.NRFI18.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI19", Value = report.NRFI19.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI20", Value = report.NRFI20.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI21", Value = report.NRFI21.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI22", Value = report.NRFI22.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI23", Value = report.NRFI23.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI24", Value = report.NRFI24.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI25", Value = report.NRFI25.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI26", Value = report.NRFI26.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI27", Value = report.NRFI27.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI28", Value = report.NRFI28.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI32", Value = report.NRFI32.GetValueOrDefault().ToString() });
				processMessageDocuments.Add(message);
			}
			// Under Comprehensive, NRFI4 to NRFI10 must all be absent, and a single present one,
			// such as NRFI7, is enough to raise the message.
			if ((report.NRFI3 == "Comprehensive" && (report.NRFI4.HasValue || !string.IsNullOrWhiteSpace(report.NRFI5) || report.NRFI6 != null || report.NRFI7.HasValue || report.NRFI8.HasValue || report.NRFI9.HasValue || report.NRFI10.HasValue)))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100043",
					Severity = ProcessMessageSeverity.Error,
					Description = "Incorrect Foreign income assessment method details provided",
					LongDescription = @"When the Foreign income assessment method is ""Comprehensive"", simple self assessment and overseas assessed details must not be provided",
					Location = "/xbrli:xbrl/tns:IncomeTax.NonResidentAssessment.Code"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100043" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI3", Value = $@"{report.NRFI3}" });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI4", Value = report.NRFI4.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI5", Value = $@"{report.NRFI5}" });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI6", Value = $@"{report.NRFI6}" });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI7", Value = report.NRFI7.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI8", Value = GetValueOrEmpty(report.NRFI8) });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI9", Value = GetValueOrEmpty(report.NRFI9) });
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI10", Value = report.NRFI10.GetValueOrDefault().ToString() });
				processMessageDocuments.Add(message);
			}
			// Null, empty and whitespace-only descriptions all fail.
			if (string.IsNullOrWhiteSpace(report.NRFI33))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100044",
					Severity = ProcessMessageSeverity.Error,
					Description = "Foreign occupation description must be present",
					LongDescription = @"Foreign occupation description must be present. Where the individual does not have an occupation, or a relevant occupation is not available, enter 'Occupation not listed'.",
					Location = "/xbrli:xbrl/tns:PersonDemographicDetails.Occupation.Description"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100044" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI33", Value = $@"{report.NRFI33}" });
				processMessageDocuments.Add(message);
			}
			// A trimmed length above 100 fails, so exactly 100 characters pass.
			if ((Length(report.NRFI33) > 100))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100045",
					Severity = ProcessMessageSeverity.Error,
					Description = "Foreign occupation description must not exceed 100 characters",
					LongDescription = @"For Foreign occupation description, the maximum allowable characters for this form is 100",
					Location = "/xbrli:xbrl/tns:PersonDemographicDetails.Occupation.Description"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100045" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI33", Value = $@"{report.NRFI33}" });
				processMessageDocuments.Add(message);
			}
			// Uses the same character set and blank guard as rule 100013, applied to NRFI33. A
			// blank value is already reported by 100044, so it raises only that message.
			if ((!string.IsNullOrWhiteSpace(report.NRFI33) && !IsMatch(report.NRFI33, @"^[a-z,A-Z,0-9,""!@\$%&\*\(\)\-=\[\];:'"",\.\?/ ""]*$", RegexOptions.IgnoreCase)))
			{
				message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.NRFI.100046",
					Severity = ProcessMessageSeverity.Error,
					Description = "Foreign occupation description contains invalid text",
					LongDescription = @"A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' "" , . ? / or a space character",
					Location = "/xbrli:xbrl/tns:PersonDemographicDetails.Occupation.Description"
				};
				message.Parameters = new ProcessMessageParameters { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.NRFI.100046" } };
				message.Parameters.Add(new ProcessMessageParameter() { Name = "NRFI33", Value = $@"{report.NRFI33}" });
				processMessageDocuments.Add(message);
			}
			// Runs over every message parameter after all rules have finished, so the limits apply
			// whichever rule built the parameter. Messages with no parameter list are skipped.
			foreach (ProcessMessageDocument processMessageDocument in processMessageDocuments)
			{
				if (processMessageDocument.Parameters == null) continue;
				foreach (ProcessMessageParameter processMessageParameter in processMessageDocument.Parameters)
				{
					// Null or empty names and values are replaced before the length checks, so a
					// placeholder longer than the limit would itself be cut.
					if (string.IsNullOrEmpty(processMessageParameter.Name))
					{
						processMessageParameter.Name = _emptyParameterValue;
					}
					// Cuts to one character fewer than the limit, so with the default 20 a
					// 25-character name keeps 19 characters.
					if (processMessageParameter.Name.Length > _maxParameterNameLength)
					{
						processMessageParameter.Name = processMessageParameter.Name.Substring(0, _maxParameterNameLength - 1);
					}
					// Absent dates echoed through GetValueOrEmpty, and null strings echoed through
					// interpolation, arrive here empty and become the placeholder. Amounts echoed
					// through GetValueOrDefault arrive as "0" and stay.
					if (string.IsNullOrEmpty(processMessageParameter.Value))
					{
						processMessageParameter.Value = _emptyParameterValue;
					}
					// Values are cut the same way, so with the default 4096 a 5000-character value
					// keeps its first 4095 characters.
					if (processMessageParameter.Value.Length > _maxParameterValueLength)
					{
						processMessageParameter.Value = processMessageParameter.Value.Substring(0, _maxParameterValueLength - 1);
					}
				}
			}
			return processMessageDocuments;
		}
		private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();
	}
}
