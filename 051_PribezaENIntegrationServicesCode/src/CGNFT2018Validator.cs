/*
 * Checks a parsed CGNFT2018 report against a fixed sequence of business rules and returns one
 * ProcessMessageDocument per failed rule. Each message carries a code, error severity,
 * description, an XPath-style location into the XBRL instance and named parameters holding the
 * offending values. ValidateReport records the report in ConsumedReport, runs the head-company and
 * declaration rules, then loops over the purchasing-entity and consolidated-party contexts.
 * Private static helpers supply the checksum tests, regex and length tests, and date arithmetic.
 * The isStandalone flag switches between two rule sets, and a final pass fits every parameter to
 * the limits given to the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Pribeza.EN.IntegrationServices;
using DataContracts;
using DocumentInterfaces;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCGNFT
{
	/// <summary>
	/// Each instance carries three parameter limits that are fixed at construction. ValidateReport
	/// overwrites ConsumedReport with the report under check before any rule runs, so the property
	/// always refers to the most recent call.
	/// </summary>
	public class CGNFT2018Validator
	{
		/// <summary>
		/// Upper bound on a message parameter name. The final pass in ValidateReport shortens any
		/// longer name with Substring, so the value must be at least 1, or that Substring call
		/// throws for every non-empty name.
		/// </summary>
		private int _maxParameterNameLength;
		/// <summary>
		/// Upper bound on a parameter value, applied the same way as the name limit in the final
		/// pass. Every value is non-empty by then, so this also must be at least 1 for the
		/// Substring call to succeed.
		/// </summary>
		private int _maxParameterValueLength;
		/// <summary>
		/// Placeholder written into any parameter whose name or value is null or empty. It is
		/// assigned before the length checks, so a placeholder longer than either limit is itself
		/// shortened.
		/// </summary>
		private string _emptyParameterValue;

		/// <summary>
		/// All three settings are optional. With the defaults, names over 20 characters and values
		/// over 4096 characters are shortened, and empty entries become "EMPTY". Nothing is checked
		/// here, so emptyParameterValue must not be null, because the final pass reads the Length
		/// of whatever it wrote into a parameter.
		/// </summary>
		public CGNFT2018Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
		{
			_maxParameterNameLength = maxParameterNameLength;
			_maxParameterValueLength = maxParameterValueLength;
			_emptyParameterValue = emptyParameterValue;
		}

		/// <summary>
		/// Combines two string sequences with repeats removed, treating a null side as absent. Both
		/// null gives null rather than an empty sequence, and one null gives the other side's
		/// distinct values. Two non-null sides use Enumerable.Union, which also yields each string
		/// once, so {"a","a"} with {"a","b"} gives {"a","b"}. The result is lazy, and the inputs
		/// are read only when it is enumerated.
		/// </summary>
		private static IEnumerable<string> Union(IEnumerable<string> list1, IEnumerable<string> list2)
		{
			IEnumerable<string> union;
			if (list1 == null && list2 == null)
			{
				union = null;
			}
			else if (list1 == null)
			{
				union = list2.Distinct();
			}
			else if (list2 == null)
			{
				union = list1.Distinct();
			}
			else
			{
				union = list1.Union(list2);
			}
			return union;
		}

		/// <summary>
		/// Tests the decimal text of a nullable int against a pattern. A missing value counts as no
		/// match, so a rule built on this never fires for an absent field. Example: 2018 becomes
		/// "2018", which matches "^\d{4}$".
		/// </summary>
		private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
		{
			if (!field.HasValue)
			{
				return false;
			}
			return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
		}

		/// <summary>
		/// String version of the same test. Null yields false instead of reaching Regex.IsMatch.
		/// Rules that require a match negate this call and pair it with a String.IsNullOrWhiteSpace
		/// test, because the negated false for null would otherwise count as a failure.
		/// </summary>
		private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
		{
			if (field == null)
			{
				return false;
			}
			return Regex.IsMatch(field, expression, options);
		}

		/// <summary>
		/// Identity overload that lets rule expressions call Count uniformly on a value that is
		/// already a number, such as report.RPCount or report.RPTrueAndCorrectCount.
		/// </summary>
		private static int Count(int count)
		{
			return count;
		}

		/// <summary>
		/// Counts the non-null elements of a sequence and returns 0 for a null sequence, so a
		/// missing collection and an empty one are treated alike. Example: {a, null, b} gives 2.
		/// </summary>
		private static int Count<T>(IEnumerable<T> values)
		{
			if (values != null)
			{
				return values.Where((T f) => f != null).Count();
			}
			return 0;
		}

		/// <summary>
		/// Same counting for ICollection arguments. The cast to IEnumerable&lt;T&gt; routes through
		/// LINQ, so null elements are skipped instead of using the collection's own Count. Which
		/// overload a call binds to depends on the argument's static type, but both give the same
		/// number.
		/// </summary>
		private static int Count<T>(ICollection<T> values)
		{
			if (values != null)
			{
				return ((IEnumerable<T>)values).Where((T f) => f != null).Count();
			}
			return 0;
		}

		/// <summary>
		/// Returns its argument unchanged. Rule conditions wrap a boolean expression in it, so
		/// wrapping or unwrapping a condition never changes a result.
		/// </summary>
		private static bool exists(bool value)
		{
			return value;
		}

		/// <summary>
		/// Formats an optional flag for a message parameter. Null becomes an empty string, which
		/// the final pass in ValidateReport then replaces with the placeholder, and a value becomes
		/// "True" or "False".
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
		/// Date counterpart for message parameters. Null gives an empty string, and a value is
		/// formatted by DateTime.ToString under the current culture, so the same date can read
		/// differently on hosts with different culture settings.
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
		/// Returns the text between the first occurrence of a and the last occurrence of b, or an
		/// empty string when either marker is missing. Example: value "x[ab]c]" with a "[" and b
		/// "]" gives "ab]c", because b is searched from the end. A null value throws from IndexOf.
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
			int startIndex = posA + a.Length;
			// When a ends at or after the position of b there is nothing between them. For value
			// "[]" with a "[" and b "]", startIndex 1 equals posB 1, so the result is empty
			// instead of reaching a negative-length Substring.
			if (startIndex >= posB)
			{
				return "";
			}
			return value.Substring(startIndex, posB - startIndex);
		}

		/// <summary>
		/// Returns everything before the first occurrence of a, or an empty string when a does not
		/// occur. Example: Before("2018-07", "-") gives "2018". A null value throws from IndexOf,
		/// so callers must pass text.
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
		/// Returns everything after the last occurrence of a, or an empty string when a is absent.
		/// ConvertToDate uses it to strip the "---" and "--" prefixes of day and month text, so
		/// After("---05", "---") gives "05" and After("--07", "--") gives "07".
		/// </summary>
		public static string After(string value, string a)
		{
			int posA = value.LastIndexOf(a);
			if (posA == -1)
			{
				return "";
			}
			int startIndex = posA + a.Length;
			// A marker at the very end leaves nothing after it. After("abc--", "--") finds the
			// marker at 3, startIndex 5 equals the length, and an empty string is returned.
			if (startIndex >= value.Length)
			{
				return "";
			}
			return value.Substring(startIndex);
		}

		/// <summary>
		/// Measures text length after trimming, so leading and trailing whitespace never counts
		/// toward a limit, and null counts as 0. Any object is first turned into text with
		/// ToString. Example: "  Director " has length 8 and passes a 50-character rule.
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
		/// Sequence overload of NotSameValues. Null gives false; otherwise the elements are copied
		/// to an array and checked by the params overload below.
		/// </summary>
		private static bool NotSameValues(IEnumerable<object> nodes)
		{
			if (nodes == null)
			{
				return false;
			}
			return NotSameValues(nodes.Cast<object>().ToArray());
		}

		/// <summary>
		/// True when every element differs from every other under default equality, false when any
		/// value repeats or the array is null. Nulls take part: {1, null, null} gives false,
		/// because Distinct keeps one null and 2 is not 3.
		/// </summary>
		private static bool NotSameValues(params object[] nodes)
		{
			if (nodes == null)
			{
				return false;
			}
			return nodes.Select((object x) => x).Distinct().Count() == nodes.Count();
		}

		/// <summary>
		/// Sequence overload of the duplicate test. Null gives false; otherwise the elements go to
		/// the params overload as an array.
		/// </summary>
		private static bool HasDuplicateValues(IEnumerable<object> nodes)
		{
			if (nodes == null)
			{
				return false;
			}
			return HasDuplicateValues(nodes.Cast<object>().ToArray());
		}

		/// <summary>
		/// True when at least two non-null elements are equal. Nulls are removed first, so missing
		/// values never count as duplicates. Example: {"a", null, null} gives false, while {"a",
		/// "b", "a"} gives true.
		/// </summary>
		private static bool HasDuplicateValues(params object[] nodes)
		{
			if (nodes == null)
			{
				return false;
			}
			nodes = nodes.Where((object x) => x != null).ToArray();
			return !(nodes.Select((object x) => x).Distinct().Count() == nodes.Count());
		}

		/// <summary>
		/// Returns the zero-based position of the first element equal to an earlier one, taking a
		/// failed HashSet.Add as the signal of a repeat. With no repeat, the loop runs out and the
		/// element count is returned, so callers compare the result with the count. Example: {"a",
		/// "b", "a"} gives 2, and {"a", "b"} also gives 2, which equals its count and so means no
		/// repeat.
		/// </summary>
		private int DuplicateValueIndex(IEnumerable<object> values)
		{
			int index = 0;
			HashSet<object> seen = new HashSet<object>();
			foreach (object v in values)
			{
				if (!seen.Add(v))
				{
					return index;
				}
				index++;
			}
			return index;
		}

		/// <summary>
		/// Nullable-struct version with the same contract. Null entries take part here, so two
		/// nulls count as a repeat, unlike in HasDuplicateValues.
		/// </summary>
		private int DuplicateValueIndex<T>(IEnumerable<T?> values) where T : struct
		{
			int index = 0;
			HashSet<T?> seen = new HashSet<T?>();
			foreach (T? v in values)
			{
				if (!seen.Add(v))
				{
					return index;
				}
				index++;
			}
			return index;
		}

		/// <summary>
		/// True only for a non-null value whose text DateTime.TryParse accepts under the current
		/// culture. The parsed date itself is discarded.
		/// </summary>
		private static bool IsDate(object value)
		{
			DateTime parsedDate;
			return value != null && DateTime.TryParse(value.ToString(), out parsedDate);
		}

		/// <summary>
		/// Parses text as a date and returns DateTime.MinValue when parsing fails, so a bad string
		/// compares as earlier than any real date. The entry-date rule in ValidateReport calls
		/// AsDate("2002-07-01") for its lower bound.
		/// </summary>
		public DateTime AsDate(string dateAsString)
		{
			DateTime result = DateTime.MinValue;
			DateTime date;
			if (DateTime.TryParse(dateAsString, out date))
			{
				result = date;
			}
			return result;
		}

		/// <summary>
		/// Builds day, month and year text from integers and hands it to the string overload, where
		/// zero marks a missing part and produces null. Example: day 5, month 7 and year 2018
		/// become "---5", "--7" and "2018", which the string overload joins as "2018-7-5".
		/// </summary>
		public DateTime? ConvertToDate(int day, int month, int year)
		{
			return ConvertToDate((day == 0) ? null : ("---" + day.ToString()), (month == 0) ? null : ("--" + month.ToString()), (year == 0) ? null : year.ToString());
		}

		/// <summary>
		/// Returns null when any part is missing or the assembled text does not parse. The day and
		/// month lose their dash prefixes through After, then the parts are joined as
		/// year-month-day. Example: "2018", "--02" and "---30" produce "2018-02-30", which TryParse
		/// rejects, so the result is null.
		/// </summary>
		public DateTime? ConvertToDate(string day, string month, string year)
		{
			if (year == null || month == null || day == null)
			{
				return null;
			}
			DateTime convertedDate;
			DateTime? result;
			if (DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out convertedDate))
			{
				result = new DateTime?(convertedDate);
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Mixed overload taking an integer year, where 0 means missing. Once all three parts are
		/// present it assembles and parses exactly like the all-string overload.
		/// </summary>
		public DateTime? ConvertToDate(string day, string month, int year)
		{
			if (year == 0)
			{
				return null;
			}
			if (month == null)
			{
				return null;
			}
			if (day == null)
			{
				return null;
			}
			DateTime convertedDate;
			DateTime? result;
			if (DateTime.TryParse(year.ToString() + "-" + After(month, "--") + "-" + After(day, "---"), out convertedDate))
			{
				result = new DateTime?(convertedDate);
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Day of month of parsed text, or 0 when the text does not parse. The MonthAsInt and Year
		/// helpers below use the same 0 result for failure.
		/// </summary>
		private static int Day(string dateAsString)
		{
			int result = 0;
			DateTime date;
			if (DateTime.TryParse(dateAsString, out date))
			{
				result = date.Day;
			}
			return result;
		}

		/// <summary>
		/// Nullable overload: null gives 0, matching the parse-failure result of the string form.
		/// </summary>
		private static int Day(DateTime? date)
		{
			if (!date.HasValue)
			{
				return 0;
			}
			return date.Value.Day;
		}

		/// <summary>
		/// Full month name of parsed text in the current culture, using the "MMMM" format, or the
		/// marker "NotAMonth" when parsing fails. Example: "2018-07-01" gives "July" under an
		/// English culture.
		/// </summary>
		private static string Month(string dateAsString)
		{
			string result = null;
			DateTime date;
			if (DateTime.TryParse(dateAsString, out date))
			{
				result = date.ToString("MMMM");
			}
			else
			{
				return "NotAMonth";
			}
			return result;
		}

		/// <summary>
		/// Nullable overload: a missing date gives the same "NotAMonth" marker as unparsable text.
		/// </summary>
		private static string Month(DateTime? date)
		{
			if (!date.HasValue)
			{
				return "NotAMonth";
			}
			return date.Value.ToString("MMMM");
		}

		/// <summary>
		/// Month number from 1 to 12 for parsed text, or 0 when parsing fails.
		/// </summary>
		private static int MonthAsInt(string dateAsString)
		{
			int result = 0;
			DateTime date;
			if (DateTime.TryParse(dateAsString, out date))
			{
				result = date.Month;
			}
			return result;
		}

		/// <summary>
		/// Nullable overload, with 0 for a missing date.
		/// </summary>
		private static int MonthAsInt(DateTime? date)
		{
			if (!date.HasValue)
			{
				return 0;
			}
			return date.Value.Month;
		}

		/// <summary>
		/// Calendar year of parsed text, or 0 when parsing fails.
		/// </summary>
		private static int Year(string dateAsString)
		{
			int result = 0;
			DateTime date;
			if (DateTime.TryParse(dateAsString, out date))
			{
				result = date.Year;
			}
			return result;
		}

		/// <summary>
		/// Nullable overload, with 0 for a missing date.
		/// </summary>
		private static int Year(DateTime? date)
		{
			if (!date.HasValue)
			{
				return 0;
			}
			return date.Value.Year;
		}

		/// <summary>
		/// Financial year of today's local date, with years starting in month 7.
		/// DateToFinancialYear below shows how the year number is chosen.
		/// </summary>
		private static int CurrentFinancialYear()
		{
			return DateToFinancialYear(new DateTime?(DateTime.Now), 7);
		}

		/// <summary>
		/// Both FinancialYear overloads fix the starting month at 7 and delegate. Unparsable text
		/// or a null date gives 0.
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
		/// Parses the text and delegates to the nullable overload. Unparsable text returns 0
		/// without calling it.
		/// </summary>
		private static int DateToFinancialYear(string dateAsString, int startingMonth)
		{
			int result = 0;
			DateTime date;
			if (DateTime.TryParse(dateAsString, out date))
			{
				result = DateToFinancialYear(new DateTime?(date), startingMonth);
			}
			return result;
		}

		/// <summary>
		/// Names a financial year by the calendar year in which it ends. Months before
		/// startingMonth belong to the year that ends in the current calendar year, and the rest
		/// belong to the next. With startingMonth 7, 30 June 2018 gives 2018 and 1 July 2018 gives
		/// 2019. A null date gives 0.
		/// </summary>
		private static int DateToFinancialYear(DateTime? date, int startingMonth)
		{
			int result;
			if (!date.HasValue)
			{
				result = 0;
			}
			else
			{
				int dateYear = date.Value.Year;
				int dateMonth = date.Value.Month;
				// The comparison is strict, so the starting month itself already opens the next
				// numbered year.
				if (startingMonth > dateMonth)
				{
					result = dateYear;
				}
				else
				{
					result = dateYear + 1;
				}
			}
			return result;
		}

		/// <summary>
		/// Parses the text and delegates to the nullable FBTYear. Unparsable text yields 0.
		/// </summary>
		private static int FBTYear(string dateAsString)
		{
			int result = 0;
			DateTime date;
			if (DateTime.TryParse(dateAsString, out date))
			{
				result = FBTYear(new DateTime?(date));
			}
			return result;
		}

		/// <summary>
		/// Numbers the year running from April to March by the calendar year in which it ends.
		/// Months 4 to 12 add one to the year and months 1 to 3 keep it. Example: 31 March 2018
		/// gives 2018, and 1 April 2018 gives 2019. Null gives 0.
		/// </summary>
		private static int FBTYear(DateTime? date)
		{
			if (!date.HasValue)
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
		/// Shifts a date by a number of months, and null stays null. DateTime.AddMonths clamps to
		/// the last valid day, so 31 January 2018 plus 1 month gives 28 February 2018. Negative
		/// counts move backwards.
		/// </summary>
		private static DateTime? AddMonthsToDate(DateTime? dateTime, int months)
		{
			if (dateTime.HasValue)
			{
				return new DateTime?(dateTime.Value.AddMonths(months));
			}
			return null;
		}

		/// <summary>
		/// True for a non-null value whose text decimal.TryParse accepts under the current culture.
		/// Values beyond the decimal range count as non-numeric.
		/// </summary>
		private static bool IsNumeric(object value)
		{
			decimal parsedValue = 0;
			return value != null && decimal.TryParse(value.ToString(), out parsedValue);
		}

		/// <summary>
		/// True when a present amount does not fit digits total digits with at most decimals after
		/// the point. A missing amount is never flagged. The value is written without trailing
		/// zeros and matched against a built pattern. Example: sign "S", digits 5 and decimals 2
		/// give "^-?\d{1,3}(\.\d{1,2})?$", so 123.45 passes and 1234.5 is flagged.
		/// </summary>
		private static bool NotMonetary(decimal? field, string sign, int digits, int decimals)
		{
			if (!field.HasValue)
			{
				return false;
			}
			// Digits allowed left of the point; digits 5 with decimals 2 gives 3.
			int integerDigits = digits - decimals;
			string prefix;
			// Only the exact string "U" forbids a minus sign. Any other sign value, including
			// null, allows an optional leading hyphen, so -5 is flagged under "U" and passes under
			// "S".
			if (sign == "U")
			{
				prefix = "^";
			}
			else
			{
				prefix = "^-?";
			}
			string postfix;
			// With no decimal places the pattern ends right after the integer digits, so any
			// fractional part, such as 12.5, is flagged.
			if (decimals > 0)
			{
				postfix = "(\\.\\d{1," + decimals + "})?$";
			}
			else
			{
				postfix = "$";
			}
			// The custom format drops trailing zeros, so 12.50m is tested as "12.5" and 12.00m as
			// "12", and zeros after the point never use up decimal places.
			return !Regex.IsMatch(field.Value.ToString("0.#########################"), prefix + "\\d{1," + integerDigits + "}" + postfix);
		}

		/// <summary>
		/// Decimal version of the numeric shape test. Its body builds the same pattern as
		/// NotMonetary, so both give identical results for identical arguments.
		/// </summary>
		private static bool NotNumeric(decimal? field, string sign, int digits, int decimals)
		{
			if (!field.HasValue)
			{
				return false;
			}
			int integerDigits = digits - decimals;
			string prefix;
			if (sign == "U")
			{
				prefix = "^";
			}
			else
			{
				prefix = "^-?";
			}
			string postfix;
			if (decimals > 0)
			{
				postfix = "(\\.\\d{1," + decimals + "})?$";
			}
			else
			{
				postfix = "$";
			}
			return !Regex.IsMatch(field.Value.ToString("0.#########################"), prefix + "\\d{1," + integerDigits + "}" + postfix);
		}

		/// <summary>
		/// Integer version: the whole text must be 1 to digits digits, with an optional minus sign
		/// unless sign is "U". Example: digits 3 passes 999 and flags 1000. A null value is never
		/// flagged.
		/// </summary>
		private static bool NotNumeric(int? field, string sign, int digits, int decimals = 0)
		{
			if (!field.HasValue)
			{
				return false;
			}
			string prefix;
			if (sign == "U")
			{
				prefix = "^";
			}
			else
			{
				prefix = "^-?";
			}
			return !Regex.IsMatch(field.Value.ToString(), prefix + "\\d{1," + digits + "}$");
		}

		/// <summary>
		/// Long version with the same pattern as the integer one. Example: digits 11 passes
		/// 12345678901 and flags 123456789012.
		/// </summary>
		private static bool NotNumeric(long? field, string sign, int digits, int decimals = 0)
		{
			if (!field.HasValue)
			{
				return false;
			}
			string prefix;
			if (sign == "U")
			{
				prefix = "^";
			}
			else
			{
				prefix = "^-?";
			}
			return !Regex.IsMatch(field.Value.ToString(), prefix + "\\d{1," + digits + "}$");
		}

		/// <summary>
		/// True when field lies outside the closed band from expression minus range to expression
		/// plus range. Example: expression 100 and range 5 accept 95 through 105 and flag 105.01.
		/// </summary>
		private static bool OutsideRange(decimal field, decimal expression, int range)
		{
			return field < expression - range || field > expression + range;
		}

		/// <summary>
		/// True when a present identifier matches neither accepted shape. A null value or null ABN,
		/// or text too short after trimming, is never flagged. The first shape is the trimmed
		/// 11-character ABN followed by two characters that int.TryParse accepts; the second starts
		/// with three letters, four digits and two letters. Example: with ABN "12345678901", the
		/// value "12345678901001" passes on the first shape.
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
				// Short text is not flagged here. The length guard also keeps both Substring calls
				// below within range.
				if (usi.Length < 13 || abn.Length < 11)
				{
					result = false;
				}
				else
				{
					int testNumeric;
					// The first 11 characters must equal the trimmed ABN exactly, including case.
					// Characters 12 and 13 must parse as an integer, and anything after them is
					// not inspected.
					if (usi.Substring(0, 11) == abn && int.TryParse(usi.Substring(11, 2), out testNumeric))
					{
						result = false;
					}
					else if (Regex.IsMatch(usi, "^[a-zA-Z]{3}\\d{4}[a-zA-Z]{2}"))
					{
						// Reached when the text starts with three letters, four digits and two
						// letters. The pattern is anchored only at the start, so anything may
						// follow those nine characters.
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
		/// True when a present tax agent number is not exactly eight digits or fails the weighted
		/// check. Null is never flagged, and surrounding whitespace is trimmed before any test.
		/// </summary>
		private static bool FailsTANAlgorithm(string tan)
		{
			if (tan == null)
			{
				return false;
			}
			tan = tan.Trim();
			decimal parsedVal;
			// The digit-only pattern rejects signs, decimal points and group separators that
			// decimal.TryParse would accept, so every int.Parse call below receives a single
			// digit.
			if (!decimal.TryParse(tan, out parsedVal) || !Regex.IsMatch(tan, "^[0-9]+$"))
			{
				return true;
			}
			// Eight digits exactly. This check follows the digit test, so Substring(7, 1) below
			// always has a character to read.
			if (tan.Length != 8)
			{
				return true;
			}
			bool result;
			// Weights 7, 9, 8, 4, 6, 3, 5 and 1 multiply the digits in order, and the sum must be
			// a multiple of 11. Example: "12345678" sums 7+18+24+16+30+18+35+8 = 156, and 156 mod
			// 11 is 2, so it is flagged.
			if ((decimal)(7 * int.Parse(tan.Substring(0, 1)) + 9 * int.Parse(tan.Substring(1, 1)) + 8 * int.Parse(tan.Substring(2, 1)) + 4 * int.Parse(tan.Substring(3, 1)) + 6 * int.Parse(tan.Substring(4, 1)) + 3 * int.Parse(tan.Substring(5, 1)) + 5 * int.Parse(tan.Substring(6, 1)) + int.Parse(tan.Substring(7, 1))) % 11m == decimal.Zero)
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
		/// True when a present ABN is not exactly 11 digits after trimming or fails the modulus-89
		/// check. Null is never flagged, so rules that need the ABN to be present must test for it
		/// separately.
		/// </summary>
		private static bool FailsABNAlgorithm(string abn)
		{
			if (abn == null)
			{
				return false;
			}
			abn = abn.Trim();
			decimal parsedVal;
			// decimal.TryParse and the digit pattern gate the digit arithmetic. Any non-numeric
			// text fails right away instead of reaching int.Parse.
			if (!decimal.TryParse(abn, out parsedVal) || !Regex.IsMatch(abn, "^[0-9]+$"))
			{
				return true;
			}
			// Eleven digits exactly. Shorter and longer numbers are flagged before any Substring
			// call.
			if (abn.Length != 11)
			{
				return true;
			}
			bool result;
			// The first digit is reduced by one, then the digits are weighted 10, 1, 3, 5, 7, 9,
			// 11, 13, 15, 17 and 19, and the sum must be a multiple of 89. Example: "10000000000"
			// gives (1-1)×10 = 0 and passes. "12345678901" sums to 455, which leaves remainder 10,
			// so it is flagged.
			if ((decimal)(10 * (int.Parse(abn.Substring(0, 1)) - 1) + int.Parse(abn.Substring(1, 1)) + 3 * int.Parse(abn.Substring(2, 1)) + 5 * int.Parse(abn.Substring(3, 1)) + 7 * int.Parse(abn.Substring(4, 1)) + 9 * int.Parse(abn.Substring(5, 1)) + 11 * int.Parse(abn.Substring(6, 1)) + 13 * int.Parse(abn.Substring(7, 1)) + 15 * int.Parse(abn.Substring(8, 1)) + 17 * int.Parse(abn.Substring(9, 1)) + 19 * int.Parse(abn.Substring(10, 1))) % 89m == decimal.Zero)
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
		/// True when a present nine-digit number fails its check digit. ValidateReport uses it for
		/// both the ACN and the ARBN rules. Null is never flagged, while non-digits or any length
		/// other than nine are flagged.
		/// </summary>
		private static bool FailsACNAlgorithm(string acn)
		{
			if (acn == null)
			{
				return false;
			}
			acn = acn.Trim();
			decimal parsedVal;
			if (!decimal.TryParse(acn, out parsedVal) || !Regex.IsMatch(acn, "^[0-9]+$"))
			{
				return true;
			}
			if (acn.Length != 9)
			{
				return true;
			}
			// Weights 8 down to 1 apply to the first eight digits. The ninth digit is the check
			// digit and is read separately.
			decimal totalSum = 8 * int.Parse(acn.Substring(0, 1)) + 7 * int.Parse(acn.Substring(1, 1)) + 6 * int.Parse(acn.Substring(2, 1)) + 5 * int.Parse(acn.Substring(3, 1)) + 4 * int.Parse(acn.Substring(4, 1)) + 3 * int.Parse(acn.Substring(5, 1)) + 2 * int.Parse(acn.Substring(6, 1)) + int.Parse(acn.Substring(7, 1));
			decimal checkDigit = int.Parse(acn.Substring(8, 1));
			decimal remainder = totalSum % 10m;
			bool result;
			// The check digit must equal the complement of the sum's last digit, folded so that a
			// complement of 10 becomes 0. Example: "123456780" sums 8+14+18+20+20+18+14+8 = 120,
			// remainder 0, complement (10-0) mod 10 = 0, which matches the last digit, so it
			// passes.
			if ((10m - remainder) % 10m == checkDigit)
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
		/// True when a present TFN fails the weighted modulus-11 check. Null is never flagged.
		/// Leading zeros are stripped before the other tests, so the number of remaining digits, 8
		/// or 9, picks the weighting.
		/// </summary>
		private static bool FailsTFNAlgorithm(string tfn)
		{
			if (tfn == null)
			{
				return false;
			}
			tfn = tfn.Trim();
			// After this step "012345678" is treated as the eight-digit "12345678", so a
			// nine-digit value that starts with zero is checked by the eight-digit branch.
			tfn = Regex.Replace(tfn, "^0+", "");
			decimal parsedVal;
			if (!decimal.TryParse(tfn, out parsedVal) || !Regex.IsMatch(tfn, "^[0-9]+$"))
			{
				return true;
			}
			// Fewer than eight remaining digits are flagged here, which also keeps Substring(7, 1)
			// below within range. More than nine fall through to the final branch and are flagged
			// there.
			if (tfn.Length < 8)
			{
				return true;
			}
			// Weights 1, 4, 3, 7, 5, 8 and 6 for the first seven digits are shared by both
			// lengths. The eighth digit is weighted 9 for nine-digit values and 10 for eight-digit
			// ones.
			decimal totalSum = int.Parse(tfn.Substring(0, 1)) + 4 * int.Parse(tfn.Substring(1, 1)) + 3 * int.Parse(tfn.Substring(2, 1)) + 7 * int.Parse(tfn.Substring(3, 1)) + 5 * int.Parse(tfn.Substring(4, 1)) + 8 * int.Parse(tfn.Substring(5, 1)) + 6 * int.Parse(tfn.Substring(6, 1));
			decimal eighthTimesNine = 9 * int.Parse(tfn.Substring(7, 1));
			bool result;
			// Eight-digit rule: the seven weighted digits plus ten times the eighth must be a
			// multiple of 11.
			if (tfn.Length == 8)
			{
				decimal eighthTimesTen = 10 * int.Parse(tfn.Substring(7, 1));
				if ((totalSum + eighthTimesTen) % 11m == decimal.Zero)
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
				// Nine-digit rule: the eighth digit weighted 9 and the ninth weighted 10 join the
				// sum. Example: "123456782" gives 161 + 72 + 20 = 253 = 11 × 23, so it passes.
				decimal ninthTimesTen = 10 * int.Parse(tfn.Substring(8, 1));
				if ((totalSum + eighthTimesNine + ninthTimesTen) % 11m == decimal.Zero)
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
				// Ten or more remaining digits are always flagged.
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Picks between two optional amounts and substitutes 0 for the chosen side when it is
		/// null; the other side is never read. Example: (false, 5, null) gives 0, and (true, 5,
		/// null) gives 5.
		/// </summary>
		private static decimal ConditionalValue(bool expression, decimal? trueVal, decimal? falseVal)
		{
			if (!expression)
			{
				return falseVal ?? 0m;
			}
			return trueVal ?? 0m;
		}

		/// <summary>
		/// Parses text as a decimal. When parsing fails, TryParse leaves the out value at 0, so
		/// "abc" and "0" both become 0.
		/// </summary>
		private static decimal AsNumeric(string value)
		{
			decimal result;
			decimal.TryParse(value, out result);
			return result;
		}

		/// <summary>
		/// Int pattern test where flags is a string of single-letter options translated by
		/// GetRegexOption. A null field never matches.
		/// </summary>
		private static bool RegexMatch(int? field, string expression, string flags = "")
		{
			return IsMatch(field, expression, GetRegexOption(flags));
		}

		/// <summary>
		/// String pattern test with the same letter-coded options. For example, RegexMatch(name,
		/// "^a", "i") ignores case. A null field never matches.
		/// </summary>
		private static bool RegexMatch(string field, string expression, string flags = "")
		{
			return IsMatch(field, expression, GetRegexOption(flags));
		}

		/// <summary>
		/// Maps each letter to a RegexOptions value and ORs them together: i ignores case, m is
		/// multiline, s is single line, n is explicit capture and x ignores pattern whitespace.
		/// Unrecognised letters are skipped, so "iq" gives only IgnoreCase. A null flags string
		/// throws from ToCharArray.
		/// </summary>
		private static RegexOptions GetRegexOption(string flags)
		{
			RegexOptions regexOptionsObj = RegexOptions.None;
			foreach (char option in flags.ToCharArray())
			{
				switch (option)
				{
					case 'i':
						regexOptionsObj |= RegexOptions.IgnoreCase;
						break;
					case 'm':
						regexOptionsObj |= RegexOptions.Multiline;
						break;
					case 's':
						regexOptionsObj |= RegexOptions.Singleline;
						break;
					case 'n':
						regexOptionsObj |= RegexOptions.ExplicitCapture;
						break;
					case 'x':
						regexOptionsObj |= RegexOptions.IgnorePatternWhitespace;
						break;
				}
			}
			return regexOptionsObj;
		}

		/// <summary>
		/// Formats a one-based position as an XPath predicate for message locations. Zero or a
		/// negative number means no position and gives an empty string, so the path matches the
		/// element without an index. Example: "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(3)
		/// gives "/xbrli:xbrl/xbrli:context[3]".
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
		/// Holds the report most recently passed to ValidateReport. It is set before any rule runs,
		/// so it is assigned even when a later rule throws.
		/// </summary>
		public CGNFT2018 ConsumedReport { get; private set; }

		/// <summary>
		/// Runs every rule in a fixed order and returns all failures together rather than stopping
		/// at the first, so the list follows the order of the checks. With isStandalone true,
		/// standalone-only rules run; with false, the rules for a schedule lodged with the head
		/// company's return run instead, as the rule messages describe. report must not be null,
		/// because reading its first field would throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public List<ProcessMessageDocument> ValidateReport(CGNFT2018 report, bool isStandalone)
		{
			// Messages are only ever appended, never removed, so several rules may report the same
			// location or field.
			List<ProcessMessageDocument> results = new List<ProcessMessageDocument>();
			ConsumedReport = report;
			// Head company ABN. A null ABN skips this rule, because FailsABNAlgorithm treats null
			// as passing; any other value must be 11 digits that pass the check.
			if (FailsABNAlgorithm(report.RPIdentifierABN))
				{
					// CGNFT
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.CGNFT.000001",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Invalid ABN",
						LongDescription      = "The Head company Australian business number has failed the ABN algorithm check",
						Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.CGNFT.000001",
                            },
						}
					});
				}
				// In standalone mode CGNFT6 must be absent. Its value is reported through
				// GetValueOrEmpty, so the date appears as current-culture text in the parameter.
				if (isStandalone && exists(report.CGNFT6 != null))
				{
					// CGNFT
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.CGNFT.000009",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Date of consolidation date is not required",
						LongDescription      = "The chosen Date of consolidation should not be completed when submitting a Notification of members joining and/or leaving the group request. If you are notifying the commissioner of a formation of a consolidated group, please submit a Members Joining/Leaving a consolidated group schedule with the Company tax return.",
						Location             = "/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidation.Date",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.CGNFT.000009",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT6",
                                Value       = GetValueOrEmpty(report.CGNFT6),
                            },
						}
					});
				}
				// Same rule for CGNFT7 in standalone mode. Presence alone is the failure, whatever
				// the flag's value.
				if (isStandalone && exists(report.CGNFT7 != null))
				{
					// CGNFT
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.CGNFT.000010",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Multiple entry consolidated group indicator is not required",
						LongDescription      = "The Multiple entry consolidated group indicator must not be set when submitting a Members Joining/Leaving a consolidated group schedule with the Notification of members joining and/or leaving the group request. If you are notifying the commissioner of a formation of a consolidated group, please submit a Members Joining/Leaving a consolidated group schedule with the Company tax return.",
						Location             = "/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidationMultipleEntryConsolidatedGroup.Indicator",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.CGNFT.000010",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT7",
                                Value       = GetValueOrEmpty(report.CGNFT7),
                            },
						}
					});
				}
				// Per-context rules for purchasing-entity contexts. A null collection skips the
				// whole block, including the cross-check against the consolidated-party TFNs.
				if (report.CPPEContextCollection != null)
				{
					int i = 0;
					foreach (CGNFT2018.CPPEContext cppeContext in report.CPPEContextCollection)
					{
						i++;
                        // The scheme is compared as an exact, case-sensitive string, and only for
                        // contexts whose CPPEExists flag is set.
                        if (cppeContext.CPPEExists && cppeContext.CPPEIdentifierScheme != "http://www.pribeza.gov.au/tfn")
                        {
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000018",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Entity identifier scheme for ConsolidatedParty.PurchasingEntity must be \"http://www.pribeza.gov.au/tfn\"",
								Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(cppeContext.CPPEOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
								Parameters       = new ProcessMessageParameters
                                {
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000018",
                                    },
								}
							});
						}
						// Any one of {, }, |, _, a backslash or # anywhere in the name fires the
						// error. IgnoreCase has no effect on these symbols.
						if (IsMatch(cppeContext.CGNFT19, "\\{|\\}|\\||_|\\\\|#", RegexOptions.IgnoreCase))
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000028",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Purchasing entity legal name contains invalid text",
								LongDescription      = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = ; : ' \" , . ? / or a space character.",
								Location             = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text[@contextRef='" + cppeContext.CPPEId + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000028",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT19",
                                        Value       = cppeContext.CGNFT19,
                                    },
								}
							});
						}
						// IsMatch returns false for null, so the IsNullOrWhiteSpace test keeps
						// absent or blank names from being reported as lacking letters or digits.
						// A name such as "&-." is flagged.
						if (IsMatch(cppeContext.CGNFT19, "[a-z]|[A-Z]|[0-9]", RegexOptions.IgnoreCase) != true && !String.IsNullOrWhiteSpace(cppeContext.CGNFT19))
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000032",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Purchasing entity legal name must contain at least one alpha or numeric character",
								Location             = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text[@contextRef='" + cppeContext.CPPEId + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000032",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT19",
                                        Value       = cppeContext.CGNFT19,
                                    },
								}
							});
						}
						// String.Contains is ordinal, so a hyphen between two ordinary spaces is
						// caught, while tabs or other space characters around it are not. The null
						// guard prevents a NullReferenceException.
						if (cppeContext.CGNFT19 != null && cppeContext.CGNFT19.ToUpperInvariant().Contains(" - "))
                        {
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000054",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Purchasing entity legal name cannot contain space hyphen space combinations",
								Location             = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text[@contextRef='" + cppeContext.CPPEId + "']",
								Parameters       = new ProcessMessageParameters
                                {
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000054",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT19",
                                        Value       = cppeContext.CGNFT19,
                                    },
								}
							});
						}
						// Upper-casing first makes the test catch "p/l", "P/l" and "p/L" as well
						// as "P/L", anywhere in the name.
						if (cppeContext.CGNFT19 != null && cppeContext.CGNFT19.ToUpperInvariant().Contains("P/L"))
                        {
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000066",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Purchasing entity legal name cannot contain \"P/L\"",
								Location             = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text[@contextRef='" + cppeContext.CPPEId + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000066",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT19",
                                        Value       = cppeContext.CGNFT19,
                                    },
								}
							});
						}
						// Flags two hyphens, two apostrophes or two spaces in a row. "A--B" fails,
						// while "A-B-C" passes.
						if (IsMatch(cppeContext.CGNFT19, "--|''|  ", RegexOptions.IgnoreCase))
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000071",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Purchasing entity legal name cannot contain repeated hyphen, apostrophe, or space characters",
								Location             = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text[@contextRef='" + cppeContext.CPPEId + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000071",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT19",
                                        Value       = cppeContext.CGNFT19,
                                    },
								}
							});
						}
						// The IsNullOrWhiteSpace guard keeps blank values out of this rule, so
						// only an ABN with content is checked.
						if (FailsABNAlgorithm(cppeContext.CGNFT20) && !String.IsNullOrWhiteSpace(cppeContext.CGNFT20))
                        {
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000084",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Invalid ABN",
								LongDescription      = "The Purchasing entity Australian business number has failed the ABN algorithm check",
								Location             = "/xbrli:xbrl/tns:Identifiers.AustralianBusinessNumber.Identifier[@contextRef='" + cppeContext.CPPEId + "']",
								Parameters       = new ProcessMessageParameters
                                {
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000084",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT20",
                                        Value       = cppeContext.CGNFT20,
                                    },
								}
							});
						}
						// CGNFT27 is validated with the nine-digit check used for ACNs, and blank
						// values are skipped.
						if (FailsACNAlgorithm(cppeContext.CGNFT27) && !String.IsNullOrWhiteSpace(cppeContext.CGNFT27))
                        {
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000094",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Invalid ARBN",
								LongDescription      = "The Purchasing entity Australian registered body number has failed the ARBN algorithm check",
								Location             = "/xbrli:xbrl/tns:Identifiers.AustralianRegisteredBodyNumber.Identifier[@contextRef='" + cppeContext.CPPEId + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000094",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT27",
                                        Value       = cppeContext.CGNFT27,
                                    },
								}
							});
						}
						// Each purchasing-entity TFN must equal the TFN of at least one
						// consolidated-party context by exact, case-sensitive comparison. When the
						// consolidated-party collection is null, the rule fires for every
						// purchasing-entity context.
						if (report.CPContextCollection == null || report.CPContextCollection.Any(cpContext => cpContext.IdentifierTFN == cppeContext.CPPEIdentifierTFN) == false)
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000096",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "The Consolidated Party Purchasing Entity Tax file number should be the same as the associated Consolidated Party TFN",
								Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(cppeContext.CPPEOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
								Parameters       = new ProcessMessageParameters
                                {
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000096",
                                    },
								}
							});
						}
						if (isStandalone)
						{
							// Standalone contexts must be instants. The start and end dates are
							// compared as nullable values, so one null and one set date also count
							// as different and fire.
							if (exists(cppeContext.CPPEExists == true && cppeContext.CPPEStartDate != cppeContext.CPPEEndDate))
							{
								// CGNFT
								results.Add(new ProcessMessageDocument
								{
									Code                 = "CMN.PRIBEZA.CGNFT.000196",
									Severity             = ProcessMessageSeverity.Error,
									Description          = "Invalid context. Period start date must be the same as the Period end date for this form.",
									Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(cppeContext.CPPEOccurrenceIndex) + "/xbrli:period/xbrli:startDate",
									Parameters       = new ProcessMessageParameters
									{
                                        new ProcessMessageParameter
                                        {
                                            Name        = "RuleIdentifier",
                                            Value       = "VR.PRIBEZA.CGNFT.000196",
                                        },
									}
								});
							}
						}
						if (isStandalone)
						{
							// Compared with today's local date: a start date of tomorrow fails,
							// and today passes.
							if (exists(cppeContext.CPPEExists == true && cppeContext.CPPEStartDate != null && cppeContext.CPPEStartDate > DateTime.Now.Date))
							{
								// CGNFT
								results.Add(new ProcessMessageDocument
								{
									Code                 = "CMN.PRIBEZA.CGNFT.000197",
									Severity             = ProcessMessageSeverity.Error,
									Description          = "Invalid context. Period start date cannot be any day in the future.",
									Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(cppeContext.CPPEOccurrenceIndex) + "/xbrli:period/xbrli:startDate",
									Parameters       = new ProcessMessageParameters
									{
                                        new ProcessMessageParameter
                                        {
                                            Name        = "RuleIdentifier",
                                            Value       = "VR.PRIBEZA.CGNFT.000197",
                                        },
									}
								});
							}
						}
						// Applies in both modes. A present purchasing-entity start date must equal
						// the reporting party's, and it also fires when RPStartDate is null, since
						// a value never equals null. The error location points at the
						// reporting-party context, not this one.
						if (exists(cppeContext.CPPEExists == true && cppeContext.CPPEStartDate != null && cppeContext.CPPEStartDate != report.RPStartDate))
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.GEN.500030",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Invalid context. Period start date must be the same across all duration contexts.",
								Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:period/xbrli:startDate",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.GEN.500030",
                                    },
								}
							});
						}
					}
				}
				// Same forbidden-character test as for purchasing-entity names, applied to the
				// head company name CGNFT4.
				if (IsMatch(report.CGNFT4, "\\{|\\}|\\||_|\\\\|#", RegexOptions.IgnoreCase))
				{
					// CGNFT
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.CGNFT.000020",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Head company Legal name contains invalid text",
						LongDescription      = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = ; : ' \" , . ? / or a space character.",
						Location             = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text[@contextRef='" + report.RPId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.CGNFT.000020",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT4",
                                Value       = report.CGNFT4,
                            },
						}
					});
				}
				// Fires when either declaration context exists without its position text: CGNFT24
				// for the reporting party, CGNFT37 for the intermediary. The location always uses
				// the reporting-party declaration id, even when only the intermediary part is
				// missing.
				if ((report.RPTrueAndCorrectExists && String.IsNullOrWhiteSpace(report.CGNFT24)) || (report.INTTrueAndCorrectExists && String.IsNullOrWhiteSpace(report.CGNFT37)))
				{
					// CGNFT
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.CGNFT.000023",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declarer Position held of person making the declaration must be provided",
						Location             = "/xbrli:xbrl/tns:PersonNameDetails.Position.Text[@contextRef='" + report.RPTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.CGNFT.000023",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT24",
                                Value       = report.CGNFT24,
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT37",
                                Value       = report.CGNFT37,
                            },
						}
					});
				}
				// Blank names are excluded, so a missing name is reported only by the
				// required-name rule 000043 below.
				if (IsMatch(report.CGNFT4, "[a-z]|[A-Z]|[0-9]", RegexOptions.IgnoreCase) != true && !String.IsNullOrWhiteSpace(report.CGNFT4))
				{
					// CGNFT
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.CGNFT.000029",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Head company Legal name must contain at least one alpha or numeric character",
						Location             = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text[@contextRef='" + report.RPId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.CGNFT.000029",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT4",
                                Value       = report.CGNFT4,
                            },
						}
					});
				}
				// Presence of the head company TFN. Its checksum is tested at 000102, which skips
				// blank values, so a missing TFN yields only this message.
				if (String.IsNullOrWhiteSpace(report.CGNFT3))
				{
					// CGNFT
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.CGNFT.000038",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Head company Tax file number must be provided",
						Location             = "/xbrli:xbrl/tns:Identifiers.TaxFileNumber.Identifier[@contextRef='" + report.RPId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.CGNFT.000038",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT3",
                                Value       = report.CGNFT3,
                            },
						}
					});
				}
				// Presence of the head company legal name; null, empty and whitespace-only names
				// all fail.
				if (String.IsNullOrWhiteSpace(report.CGNFT4))
				{
					// CGNFT
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.CGNFT.000043",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Head company Legal name must be provided",
						Location             = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text[@contextRef='" + report.RPId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.CGNFT.000043",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT4",
                                Value       = report.CGNFT4,
                            },
						}
					});
				}
				// Same space-hyphen-space test as for purchasing-entity names, applied to CGNFT4.
				if (report.CGNFT4 != null && report.CGNFT4.ToUpperInvariant().Contains(" - "))
                {
					// CGNFT
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.CGNFT.000049",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Head company Legal name cannot contain space hyphen space combinations",
						Location             = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text[@contextRef='" + report.RPId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.CGNFT.000049",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT4",
                                Value       = report.CGNFT4,
                            },
						}
					});
				}
				// Reverse of rule 000009: when not standalone, CGNFT6 must be present.
				if (isStandalone == false && exists(report.CGNFT6 == null))
				{
					// CGNFT
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.CGNFT.000052",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "The Date of consolidation is required when lodging the income tax return of the head company",
						LongDescription      = "The Date of consolidation is required when a Members joining/leaving a consolidated group schedule is lodged with the income tax return of the head company",
						Location             = "/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidation.Date",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.CGNFT.000052",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT6",
                                Value       = GetValueOrEmpty(report.CGNFT6),
                            },
						}
					});
				}
				if (isStandalone == false)
				{
					// Any consolidated-party entry date earlier than CGNFT6 fires a single message
					// for the whole report, not one per context. With CGNFT6 null, the lifted
					// comparison is false, so nothing fires.
					if (report.CPContextCollection != null && report.CPContextCollection.Any(CGNFT14Repeat => CGNFT14Repeat.CGNFT14 != null && CGNFT14Repeat.CGNFT14 < report.CGNFT6))
					{
						// CGNFT
						results.Add(new ProcessMessageDocument
						{
							Code                 = "CMN.PRIBEZA.CGNFT.000055",
							Severity             = ProcessMessageSeverity.Error,
							Description          = "The Subsidiary member entry date must not be earlier than the chosen Date of consolidation",
							Location             = "/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidationSubsidiaryMemberEntry.Date",
							Parameters       = new ProcessMessageParameters
							{
                                new ProcessMessageParameter
                                {
                                    Name        = "RuleIdentifier",
                                    Value       = "VR.PRIBEZA.CGNFT.000055",
                                },
                                new ProcessMessageParameter
                                {
                                    Name        = "CGNFT14",
                                    Value       = "CGNFT14",
                                },
                                new ProcessMessageParameter
                                {
                                    Name        = "CGNFT6",
                                    Value       = "CGNFT6",
                                },
							}
						});
					}
				}
				// Reverse of rule 000010: when not standalone, CGNFT7 must be present, with either
				// value.
				if (isStandalone == false && exists(report.CGNFT7 == null))
				{
					// CGNFT
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.CGNFT.000059",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Multiple entry consolidated group indicator must be set",
						LongDescription      = "The Multiple Entry Consolidated group indicator must be set when a Members joining/leaving a consolidated group schedule is lodged with the income tax return of the head company.",
						Location             = "/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidationMultipleEntryConsolidatedGroup.Indicator",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.CGNFT.000059",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT7",
                                Value       = GetValueOrEmpty(report.CGNFT7),
                            },
						}
					});
				}
				// Case-insensitive P/L test on the head company name, as for the other names.
				if (report.CGNFT4 != null && report.CGNFT4.ToUpperInvariant().Contains("P/L"))
                {
					// CGNFT
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.CGNFT.000060",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Head company Legal name cannot contain \"P/L\"",
						Location             = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text[@contextRef='" + report.RPId + "']",
						Parameters       = new ProcessMessageParameters
						{
							new ProcessMessageParameter
							{
								Name = "RuleIdentifier",
								Value = "VR.PRIBEZA.CGNFT.000060",
							},
							new ProcessMessageParameter
							{
								Name = "CGNFT4",
								Value = report.CGNFT4,
							},
						}
					});
				}
				// Repeated hyphen, apostrophe or space test on the head company name.
				if (IsMatch(report.CGNFT4, "--|''|  ", RegexOptions.IgnoreCase))
				{
					// CGNFT
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.CGNFT.000067",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Head company Legal name cannot contain repeated hyphen, apostrophe, or space characters",
						Location             = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text[@contextRef='" + report.RPId + "']",
						Parameters       = new ProcessMessageParameters
						{
							new ProcessMessageParameter
							{
								Name        = "RuleIdentifier",
								Value       = "VR.PRIBEZA.CGNFT.000067",
							},
							new ProcessMessageParameter
							{
								Name        = "CGNFT4",
								Value       = report.CGNFT4,
							},
						}
					});
				}
				// Count treats null and empty alike, so both fire. The location points at the last
				// consolidated-party context when one exists, and otherwise at the bare context
				// path, because OccurrenceIndex(0) adds no predicate.
				if (Count(report.CPContextCollection) == 0)
				{
					// CGNFT
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.CGNFT.000068",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Invalid context. The minimum number of Consolidated Party contexts is 1.",
						Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex((report.CPContextCollection == null ? 0 : (report.CPContextCollection.Count() == 0 ? 0 : report.CPContextCollection.Last().LastOccurrenceIndex))),
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.CGNFT.000068",
                            },
						}
					});
				}
				// The reporting-party declaration ABN must equal the head company ABN by exact
				// string comparison. Two nulls count as equal and pass.
				if (report.RPTrueAndCorrectExists == true && report.RPTrueAndCorrectIdentifierABN != report.RPIdentifierABN)
				{
					// CGNFT
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.CGNFT.000098",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "The Declarer Reporting Party Australian Business number should be the same as the Reporting Party ABN",
						Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTrueAndCorrectOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.CGNFT.000098",
                            },
						}
					});
				}
				// Checksum runs only for a present TFN; absence is reported by rule 000038.
				if ((!String.IsNullOrWhiteSpace(report.CGNFT3) && FailsTFNAlgorithm(report.CGNFT3)))
				{
					// CGNFT
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.CGNFT.000102",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Head company Tax file number must be a valid TFN",
						LongDescription      = "The Head company Tax file number has failed the Tax File Number algorithm check",
						Location             = "/xbrli:xbrl/tns:Identifiers.TaxFileNumber.Identifier[@contextRef='" + report.RPId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.CGNFT.000102",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT3",
                                Value       = report.CGNFT3,
                            },
						}
					});
				}
				// More than 45 non-null consolidated-party contexts fires once and points at the
				// last one. Exactly 45 passes.
				if (Count(report.CPContextCollection) > 45)
				{
					// CGNFT
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.CGNFT.000103",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Invalid context. The number of Consolidated Party contexts must not exceed 45.",
						Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex((report.CPContextCollection == null ? 0 : (report.CPContextCollection.Count() == 0 ? 0 : report.CPContextCollection.Last().LastOccurrenceIndex))),
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.CGNFT.000103",
                            },
						}
					});
				}
				// Fires only when both declaration indicators are missing. One present indicator
				// satisfies this rule, and its value is checked later by the GEN.410128 rules.
				if (report.CGNFT42 == null && report.CGNFT30 == null)
				{
					// CGNFT
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.410078",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declaration Statement Accepted Indicator must be present",
						Location             = "/xbrli:xbrl/tns:Declaration.StatementAccepted.Indicator[@contextRef='" + report.RPTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.CGNFT.000104",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT42",
                                Value       = GetValueOrEmpty(report.CGNFT42),
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT30",
                                Value       = GetValueOrEmpty(report.CGNFT30),
                            },
						}
					});
				}
				// Length trims first, so 100 visible characters plus surrounding spaces still
				// pass, while 101 fail.
				if (Length(report.CGNFT23) > 100)
				{
					// CGNFT
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.CGNFT.000191",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declarer Contact Name must not exceed 100 characters",
						LongDescription      = "Declarer Contact Name has a maximum field length of 100",
						Location             = "/xbrli:xbrl/tns:PersonUnstructuredName.FullName.Text[@contextRef='" + report.RPTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.CGNFT.000191",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT23",
                                Value       = report.CGNFT23,
                            },
						}
					});
				}
				// Same limit for the intermediary declarer name CGNFT36, reported under the same
				// code with the intermediary context id.
				if (Length(report.CGNFT36) > 100)
				{
					// CGNFT
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.CGNFT.000191",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declarer Contact Name must not exceed 100 characters",
						LongDescription      = "Declarer Contact Name has a maximum field length of 100",
						Location             = "/xbrli:xbrl/tns:PersonUnstructuredName.FullName.Text[@contextRef='" + report.INTTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.CGNFT.000191",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT36",
                                Value       = report.CGNFT36,
                            },
						}
					});
				}
				// The standalone instant-period checks for the intermediary declaration, reporting
				// party and reporting-party declaration contexts share code 000196 with the
				// per-context ones in the loops, and each fires separately.
				if (isStandalone)
				{
					// Compared only when the intermediary declaration context exists.
					if (exists(report.INTTrueAndCorrectExists == true && report.INTTrueAndCorrectStartDate != report.INTTrueAndCorrectEndDate))
					{
						// CGNFT
						results.Add(new ProcessMessageDocument
						{
							Code                 = "CMN.PRIBEZA.CGNFT.000196",
							Severity             = ProcessMessageSeverity.Error,
							Description          = "Invalid context. Period start date must be the same as the Period end date for this form.",
							Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.INTTrueAndCorrectOccurrenceIndex) + "/xbrli:period/xbrli:startDate",
							Parameters       = new ProcessMessageParameters
							{
                                new ProcessMessageParameter
                                {
                                    Name        = "RuleIdentifier",
                                    Value       = "VR.PRIBEZA.CGNFT.000196",
                                },
							}
						});
					}
				}
				if (isStandalone)
				{
					// RPExists gates the reporting party's own instant check. A null start with a
					// set end date counts as different and fires.
					if (exists(report.RPExists == true && report.RPStartDate != report.RPEndDate))
					{
						// CGNFT
						results.Add(new ProcessMessageDocument
						{
							Code                 = "CMN.PRIBEZA.CGNFT.000196",
							Severity             = ProcessMessageSeverity.Error,
							Description          = "Invalid context. Period start date must be the same as the Period end date for this form.",
							Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:period/xbrli:startDate",
							Parameters       = new ProcessMessageParameters
							{
                                new ProcessMessageParameter
                                {
                                    Name        = "RuleIdentifier",
                                    Value       = "VR.PRIBEZA.CGNFT.000196",
                                },
							}
						});
					}
				}
				if (isStandalone)
				{
					// Same comparison for the reporting-party declaration context.
					if (exists(report.RPTrueAndCorrectExists == true && report.RPTrueAndCorrectStartDate != report.RPTrueAndCorrectEndDate))
					{
						// CGNFT
						results.Add(new ProcessMessageDocument
						{
							Code                 = "CMN.PRIBEZA.CGNFT.000196",
							Severity             = ProcessMessageSeverity.Error,
							Description          = "Invalid context. Period start date must be the same as the Period end date for this form.",
							Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTrueAndCorrectOccurrenceIndex) + "/xbrli:period/xbrli:startDate",
							Parameters       = new ProcessMessageParameters
							{
                                new ProcessMessageParameter
                                {
                                    Name        = "RuleIdentifier",
                                    Value       = "VR.PRIBEZA.CGNFT.000196",
                                },
							}
						});
					}
				}
				if (isStandalone)
				{
					// The future-start checks share code 000197 and compare with today's local
					// date. The intermediary declaration is tested first, then the reporting
					// party, then its declaration.
					if (exists(report.INTTrueAndCorrectExists == true && report.INTTrueAndCorrectStartDate != null && report.INTTrueAndCorrectStartDate > DateTime.Now.Date))
					{
						// CGNFT
						results.Add(new ProcessMessageDocument
						{
							Code                 = "CMN.PRIBEZA.CGNFT.000197",
							Severity             = ProcessMessageSeverity.Error,
							Description          = "Invalid context. Period start date cannot be any day in the future.",
							Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.INTTrueAndCorrectOccurrenceIndex) + "/xbrli:period/xbrli:startDate",
							Parameters       = new ProcessMessageParameters
							{
                                new ProcessMessageParameter
                                {
                                    Name        = "RuleIdentifier",
                                    Value       = "VR.PRIBEZA.CGNFT.000197",
                                },
							}
						});
					}
				}
				if (isStandalone)
				{
					// A reporting-party start date of today passes, and tomorrow fails.
					if (exists(report.RPExists == true && report.RPStartDate != null && report.RPStartDate > DateTime.Now.Date))
					{
						// CGNFT
						results.Add(new ProcessMessageDocument
						{
							Code                 = "CMN.PRIBEZA.CGNFT.000197",
							Severity             = ProcessMessageSeverity.Error,
							Description          = "Invalid context. Period start date cannot be any day in the future.",
							Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:period/xbrli:startDate",
							Parameters       = new ProcessMessageParameters
							{
                                new ProcessMessageParameter
                                {
                                    Name        = "RuleIdentifier",
                                    Value       = "VR.PRIBEZA.CGNFT.000197",
                                },
							}
						});
					}
				}
				if (isStandalone)
				{
					if (exists(report.RPTrueAndCorrectExists == true && report.RPTrueAndCorrectStartDate != null && report.RPTrueAndCorrectStartDate > DateTime.Now.Date))
					{
						// CGNFT
						results.Add(new ProcessMessageDocument
						{
							Code                 = "CMN.PRIBEZA.CGNFT.000197",
							Severity             = ProcessMessageSeverity.Error,
							Description          = "Invalid context. Period start date cannot be any day in the future.",
							Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTrueAndCorrectOccurrenceIndex) + "/xbrli:period/xbrli:startDate",
							Parameters       = new ProcessMessageParameters
							{
                                new ProcessMessageParameter
                                {
                                    Name        = "RuleIdentifier",
                                    Value       = "VR.PRIBEZA.CGNFT.000197",
                                },
							}
						});
					}
				}
				// RPCount must be exactly 1. Zero and two both fire, pointing at the last
				// reporting-party context through RPLastOccurrenceIndex.
				if (exists(Count(report.RPCount) != 1))
				{
					// CGNFT
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.430296",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Invalid context. The number of Reporting party contexts must equal 1",
						Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPLastOccurrenceIndex),
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.000209",
                            },
						}
					});
				}
				// Comparing the nullable flag with false is true only for a present false. A
				// missing CGNFT30 does not fire here and is covered by the GEN.410078 rule above.
				if (exists(report.CGNFT30 == false))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.410128",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declaration Statement Accepted Indicator must be 'TRUE'",
						Location             = "/xbrli:xbrl/tns:Declaration.StatementAccepted.Indicator[@contextRef='" + report.RPTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.410128",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT30",
                                Value       = GetValueOrEmpty(report.CGNFT30),
                            },
						}
					});
				}
				// Same rule for the intermediary indicator CGNFT42.
				if (exists(report.CGNFT42 == false))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.410128",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declaration Statement Accepted Indicator must be 'TRUE'",
						Location             = "/xbrli:xbrl/tns:Declaration.StatementAccepted.Indicator[@contextRef='" + report.INTTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.410128",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT42",
                                Value       = GetValueOrEmpty(report.CGNFT42),
                            },
						}
					});
				}
				// CGNFT28 is checked only when it has content, so blank values never reach
				// FailsTANAlgorithm.
				if ((!String.IsNullOrWhiteSpace(report.CGNFT28) && FailsTANAlgorithm(report.CGNFT28)))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.410009",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "The Tax Agent number has failed the Tax Agent number algorithm check",
						Location             = "/xbrli:xbrl/tns:Identifiers.TaxAgentNumber.Identifier[@contextRef='" + report.RPTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.428247",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT28",
                                Value       = report.CGNFT28,
                            },
						}
					});
				}
				// Same checksum for the intermediary tax agent number CGNFT40.
				if ((!String.IsNullOrWhiteSpace(report.CGNFT40) && FailsTANAlgorithm(report.CGNFT40)))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.410009",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "The Tax Agent number has failed the Tax Agent number algorithm check",
						Location             = "/xbrli:xbrl/tns:Identifiers.TaxAgentNumber.Identifier[@contextRef='" + report.INTTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.428247",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT40",
                                Value       = report.CGNFT40,
                            },
						}
					});
				}
				// The contact-name rules split on INTTrueAndCorrectExists. With an intermediary,
				// CGNFT36 is required; without one, CGNFT23 is required. At most one of the pair
				// can fire for a report.
				if (exists(report.INTTrueAndCorrectExists == true && String.IsNullOrWhiteSpace(report.CGNFT36)))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.438070",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declarer contact name must be provided",
						LongDescription      = "If an Intermediary is present, Intermediary Declarer contact name must be provided.",
						Location             = "/xbrli:xbrl/tns:PersonUnstructuredName.FullName.Text[@contextRef='" + report.INTTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.438070",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT36",
                                Value       = report.CGNFT36,
                            },
						}
					});
				}
				// The reporting-party contact name is required only when no intermediary
				// declaration exists.
				if (exists(report.INTTrueAndCorrectExists == false && String.IsNullOrWhiteSpace(report.CGNFT23)))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.438071",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declarer contact name must be provided",
						LongDescription      = "If an Intermediary is not present, Reporting Party Declarer contact name must be provided.",
						Location             = "/xbrli:xbrl/tns:PersonUnstructuredName.FullName.Text[@contextRef='" + report.RPTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.438071",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT23",
                                Value       = report.CGNFT23,
                            },
						}
					});
				}
				// Area code without a telephone number: fires when the intermediary exists,
				// CGNFT38 has content and CGNFT39 is blank.
				if (exists(report.INTTrueAndCorrectExists == true && String.IsNullOrWhiteSpace(report.CGNFT39) && !String.IsNullOrWhiteSpace(report.CGNFT38)))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.438072",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Telephone number is required, if an area code is provided",
						LongDescription      = "If an area code is supplied and Intermediary is present, Intermediary Telephone number is required.",
						Location             = "/xbrli:xbrl/tns:ElectronicContact.Telephone.Area.Code[@contextRef='" + report.INTTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.438072",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT39",
                                Value       = report.CGNFT39,
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT38",
                                Value       = report.CGNFT38,
                            },
						}
					});
				}
				// Reporting-party counterpart: area code CGNFT25 present but number CGNFT26 blank.
				if (exists(report.INTTrueAndCorrectExists == false && String.IsNullOrWhiteSpace(report.CGNFT26) && !String.IsNullOrWhiteSpace(report.CGNFT25)))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.438073",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Telephone number is required, if an area code is provided",
						LongDescription      = "If an area code is supplied and Intermediary is not present, Reporting Party Telephone number is required.",
						Location             = "/xbrli:xbrl/tns:ElectronicContact.Telephone.Area.Code[@contextRef='" + report.RPTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.438073",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT26",
                                Value       = report.CGNFT26,
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT25",
                                Value       = report.CGNFT25,
                            },
						}
					});
				}
				// Telephone number without an area code. A non-null CGNFT39 counts as present here
				// even when it is whitespace, unlike the presence tests above that use
				// IsNullOrWhiteSpace.
				if (exists(report.INTTrueAndCorrectExists == true && report.CGNFT39 != null && String.IsNullOrWhiteSpace(report.CGNFT38)))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.438074",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Area code is required, if a Telephone number is provided",
						LongDescription      = "If a telephone number is supplied and Intermediary is present, Intermediary area code is required.",
						Location             = "/xbrli:xbrl/tns:ElectronicContact.Telephone.Area.Code[@contextRef='" + report.INTTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.438074",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT39",
                                Value       = report.CGNFT39,
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT38",
                                Value       = report.CGNFT38,
                            },
						}
					});
				}
				// Reporting-party counterpart, with the same null-only presence test on CGNFT26.
				if (exists(report.INTTrueAndCorrectExists == false && report.CGNFT26 != null && String.IsNullOrWhiteSpace(report.CGNFT25)))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.438075",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Area code is required, if a Telephone number is provided",
						LongDescription      = "If a telephone number is supplied and Intermediary is not present, Reporting Party area code is required.",
						Location             = "/xbrli:xbrl/tns:ElectronicContact.Telephone.Area.Code[@contextRef='" + report.RPTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.438075",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT26",
                                Value       = report.CGNFT26,
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT25",
                                Value       = report.CGNFT25,
                            },
						}
					});
				}
				// The intermediary telephone number is required whenever the intermediary
				// declaration exists. With only an area code given, both this rule and GEN.438072
				// fire.
				if (exists(report.INTTrueAndCorrectExists == true && String.IsNullOrWhiteSpace(report.CGNFT39)))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.438076",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Contact telephone details must be provided",
						LongDescription      = "If an Intermediary is present, Intermediary Declarer Telephone number must be provided.",
						Location             = "/xbrli:xbrl/tns:ElectronicContact.Telephone.Minimal.Number[@contextRef='" + report.INTTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.438076",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT39",
                                Value       = report.CGNFT39,
                            },
						}
					});
				}
				// Reporting-party counterpart, applied when no intermediary declaration exists.
				if (exists(report.INTTrueAndCorrectExists == false && String.IsNullOrWhiteSpace(report.CGNFT26)))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.438077",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Contact telephone details must be provided",
						LongDescription      = "If an Intermediary is not present, Reporting Party Declarer Telephone number must be provided.",
						Location             = "/xbrli:xbrl/tns:ElectronicContact.Telephone.Minimal.Number[@contextRef='" + report.RPTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.438077",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT26",
                                Value       = report.CGNFT26,
                            },
						}
					});
				}
				// The signature date checks split on the intermediary flag the same way: CGNFT41
				// for the intermediary, CGNFT29 for the reporting party.
				if (exists(report.INTTrueAndCorrectExists == true && report.CGNFT41 == null))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.438078",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declaration Signature Date is required",
						LongDescription      = "If an Intermediary is present, Intermediary Declarer Signature Date must be present.",
						Location             = "/xbrli:xbrl/tns:Declaration.Signature.Date[@contextRef='" + report.INTTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.438078",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT41",
                                Value       = GetValueOrEmpty(report.CGNFT41),
                            },
						}
					});
				}
				// The reporting-party signature date is required when no intermediary declaration
				// exists.
				if (exists(report.INTTrueAndCorrectExists == false && report.CGNFT29 == null))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.438079",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declaration Signature Date is required",
						LongDescription      = "If an Intermediary is not present, Reporting Party Declarer Signature Date must be present.",
						Location             = "/xbrli:xbrl/tns:Declaration.Signature.Date[@contextRef='" + report.RPTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.438079",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT29",
                                Value       = GetValueOrEmpty(report.CGNFT29),
                            },
						}
					});
				}
				// Both declaration contexts must share the reporting party's start date. Failures
				// are reported at the reporting-party context under GEN.500030, the same code the
				// context loops use.
				if (exists(report.INTTrueAndCorrectExists == true && report.INTTrueAndCorrectStartDate != null && report.INTTrueAndCorrectStartDate != report.RPStartDate))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500030",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Invalid context. Period start date must be the same across all duration contexts.",
						Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:period/xbrli:startDate",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500030",
                            },
						}
					});
				}
				// Same start-date comparison for the reporting-party declaration context.
				if (exists(report.RPTrueAndCorrectExists == true && report.RPTrueAndCorrectStartDate != null && report.RPTrueAndCorrectStartDate != report.RPStartDate))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500030",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Invalid context. Period start date must be the same across all duration contexts.",
						Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:period/xbrli:startDate",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500030",
                            }
						}
					});
				}
				// Forbidden-character test on the reporting-party declarer name.
				if (IsMatch(report.CGNFT23, "\\{|\\}|\\||_|\\\\|#", RegexOptions.IgnoreCase))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500037",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declarer Contact Name contains invalid text",
						LongDescription      = "A text character must be one of the following: A to Z a to z 0 to 9 @ $ % & * ( ) - = ; : ' \" , . ? / or a space character.",
						Location             = "/xbrli:xbrl/tns:PersonUnstructuredName.FullName.Text[@contextRef='" + report.RPTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500037",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT23",
                                Value       = report.CGNFT23,
                            },
						}
					});
				}
				// Same test on the intermediary declarer name.
				if (IsMatch(report.CGNFT36, "\\{|\\}|\\||_|\\\\|#", RegexOptions.IgnoreCase))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500037",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declarer Contact Name contains invalid text",
						LongDescription      = "A text character must be one of the following: A to Z a to z 0 to 9 @ $ % & * ( ) - = ; : ' \" , . ? / or a space character.",
						Location             = "/xbrli:xbrl/tns:PersonUnstructuredName.FullName.Text[@contextRef='" + report.INTTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500037",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT36",
                                Value       = report.CGNFT36,
                            },
						}
					});
				}
				// More than one declaration context of each kind fires, pointing at the last
				// occurrence. One or zero pass here, and zero is reported by GEN.500050 when both
				// kinds are missing.
				if (Count(report.RPTrueAndCorrectCount) > 1)
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500046",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Invalid context. The number of RP.TrueAndCorrect contexts must not exceed 1.",
						Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTrueAndCorrectLastOccurrenceIndex),
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500046",
                            },
						}
					});
				}
				// Same limit for intermediary declaration contexts.
				if (Count(report.INTTrueAndCorrectCount) > 1)
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500047",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Invalid context. The number of Intermediary.TrueAndCorrect contexts must not exceed 1.",
						Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.INTTrueAndCorrectLastOccurrenceIndex),
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500047",
                            },
						}
					});
				}
				// The reporting party must use the ABN scheme string exactly; the comparison is
				// case-sensitive.
				if (exists(report.RPExists == true && report.RPIdentifierScheme != "http://www.abr.gov.au/abn"))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500049",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Entity identifier scheme for Reporting Party must be \"http://www.abr.gov.au/abn\"",
						Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500049",
                            },
						}
					});
				}
				// Fires when neither declaration context exists.
				if (exists(report.INTTrueAndCorrectExists == false && report.RPTrueAndCorrectExists == false))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500050",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Invalid context. At least one declaration is required from either Intermediary or Reporting Party.",
						Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.INTTrueAndCorrectOccurrenceIndex),
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500050",
                            },
						}
					});
				}
				// Scheme check for the intermediary declaration context, only when it exists.
				if (exists(report.INTTrueAndCorrectExists == true && report.INTTrueAndCorrectIdentifierScheme != "http://www.abr.gov.au/abn"))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500051",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Entity identifier scheme for Intermediary.TrueAndCorrect must be \"http://www.abr.gov.au/abn\"",
						Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.INTTrueAndCorrectOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500051",
                            },
						}
					});
				}
				// Scheme check for the reporting-party declaration context, only when it exists.
				if (exists(report.RPTrueAndCorrectExists == true && report.RPTrueAndCorrectIdentifierScheme != "http://www.abr.gov.au/abn"))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500052",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Entity identifier scheme for ReportingParty.TrueAndCorrect must be \"http://www.abr.gov.au/abn\"",
						Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTrueAndCorrectOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500052",
                            },
						}
					});
				}
				// Intermediary ABN checksum. A null ABN passes, because FailsABNAlgorithm returns
				// false for null.
				if (exists(report.INTTrueAndCorrectExists == true && FailsABNAlgorithm(report.INTTrueAndCorrectIdentifierABN)))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500054",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Intermediary declarer Australian Business Number has failed the algorithm check",
						Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.INTTrueAndCorrectOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
						Parameters           = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500054",
                            },
						}
					});
				}
				// Space-hyphen-space test on both declarer names, CGNFT23 here and CGNFT36 next,
				// under one code.
				if (report.CGNFT23 != null && report.CGNFT23.ToUpperInvariant().Contains(" - "))
                {
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500057",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declarer Contact Name cannot contain space hyphen space combinations",
						Location             = "/xbrli:xbrl/tns:PersonUnstructuredName.FullName.Text[@contextRef='" + report.RPTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500057",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT23",
                                Value       = report.CGNFT23,
                            },
						}
					});
				}
				if (report.CGNFT36 != null && report.CGNFT36.ToUpperInvariant().Contains(" - "))
                {
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500057",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declarer Contact Name cannot contain space hyphen space combinations",
						Location             = "/xbrli:xbrl/tns:PersonUnstructuredName.FullName.Text[@contextRef='" + report.INTTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500057",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT36",
                                Value       = report.CGNFT36,
                            },
						}
					});
				}
				// Position text over 50 trimmed characters fails for either declaration.
				if (Length(report.CGNFT24) > 50)
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500058",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declarer position must not exceed 50 characters",
						LongDescription      = "For Declarer position, the maximum allowable characters for this form is 50",
						Location             = "/xbrli:xbrl/tns:PersonNameDetails.Position.Text[@contextRef='" + report.RPTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500058",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT24",
                                Value       = report.CGNFT24,
                            },
						}
					});
				}
				if (Length(report.CGNFT37) > 50)
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500058",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declarer position must not exceed 50 characters",
						LongDescription      = "For Declarer position, the maximum allowable characters for this form is 50",
						Location             = "/xbrli:xbrl/tns:PersonNameDetails.Position.Text[@contextRef='" + report.INTTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500058",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT37",
                                Value       = report.CGNFT37,
                            },
						}
					});
				}
				// Whitelist test: the whole position must consist of letters, digits, spaces and
				// the listed punctuation, including square brackets. Blank values are skipped, and
				// anything else, such as "Director_1", fails.
				if (IsMatch(report.CGNFT24, "^[a-zA-Z0-9!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ ]*$", RegexOptions.IgnoreCase) != true && !String.IsNullOrWhiteSpace(report.CGNFT24))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500059",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declarer position held of person making the declaration contains invalid text",
						LongDescription      = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character.",
						Location             = "/xbrli:xbrl/tns:PersonNameDetails.Position.Text[@contextRef='" + report.RPTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500059",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT24",
                                Value       = report.CGNFT24,
                            },
						}
					});
				}
				// Same whitelist for the intermediary position CGNFT37.
				if (IsMatch(report.CGNFT37, "^[a-zA-Z0-9!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ ]*$", RegexOptions.IgnoreCase) != true && !String.IsNullOrWhiteSpace(report.CGNFT37))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500059",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declarer position held of person making the declaration contains invalid text",
						LongDescription      = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character.",
						Location             = "/xbrli:xbrl/tns:PersonNameDetails.Position.Text[@contextRef='" + report.INTTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500059",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT37",
                                Value       = report.CGNFT37,
                            },
						}
					});
				}
				// Telephone numbers over 15 trimmed characters fail. The reporting-party and
				// intermediary numbers share the code.
				if (Length(report.CGNFT26) > 15)
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500063",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declarer Telephone number must not exceed 15 characters",
						LongDescription      = "For Declarer Telephone number, the maximum allowable characters for this form is 15",
						Location             = "/xbrli:xbrl/tns:ElectronicContact.Telephone.Minimal.Number[@contextRef='" + report.RPTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500063",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT26",
                                Value       = report.CGNFT26,
                            },
						}
					});
				}
				if (Length(report.CGNFT39) > 15)
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500063",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declarer Telephone number must not exceed 15 characters",
						LongDescription      = "For Declarer Telephone number, the maximum allowable characters for this form is 15",
						Location             = "/xbrli:xbrl/tns:ElectronicContact.Telephone.Minimal.Number[@contextRef='" + report.INTTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500063",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT39",
                                Value       = report.CGNFT39,
                            },
						}
					});
				}
				// A tax agent number in the reporting-party declaration is an error whenever that
				// context exists. Even a blank string fires, because only null passes.
				if (exists(report.RPTrueAndCorrectExists == true && report.CGNFT28 != null))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500065",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declarer tax agent number must not be present for Reporting Party",
						LongDescription      = "Declarer tax agent number is only applicable for an Intermediary tax agent",
						Location             = "/xbrli:xbrl/tns:Identifiers.TaxAgentNumber.Identifier[@contextRef='" + report.RPTrueAndCorrectId + "']",
						Parameters           = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500065",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT28",
                                Value       = report.CGNFT28,
                            },
						}
					});
				}
				// A missing signature date passes, because the lifted comparison with today is
				// false for null. Only a date after today fires.
				if (report.CGNFT29 > DateTime.Now.Date)
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.430255",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Signature date must not be later than today",
						Location             = "/xbrli:xbrl/tns:Declaration.Signature.Date[@contextRef='" + report.RPTrueAndCorrectId + "']",
						Parameters           = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500066",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT29",
                                Value       = GetValueOrEmpty(report.CGNFT29),
                            },
						}
					});
				}
				// Same future-date test for the intermediary signature date.
				if (report.CGNFT41 > DateTime.Now.Date)
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.430255",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Signature date must not be later than today",
						Location             = "/xbrli:xbrl/tns:Declaration.Signature.Date[@contextRef='" + report.INTTrueAndCorrectId + "']",
						Parameters           = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500066",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT41",
                                Value       = GetValueOrEmpty(report.CGNFT41),
                            },
                        }
					});
				}
				// The declarer identifier whitelist also allows the underscore, unlike the
				// position whitelist above. Blank values are skipped.
				if (IsMatch(report.CGNFT31, "^[a-zA-Z0-9!@\\$%&\\*\\(\\)\\-_=\\[\\];:'\",\\.\\?/ ]*$", RegexOptions.IgnoreCase) != true && !String.IsNullOrWhiteSpace(report.CGNFT31))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500069",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declarer identifier contains invalid text",
						LongDescription      = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - _ = [ ] ; : ' \" , . ? / or a space character.",
						Location             = "/xbrli:xbrl/tns:Declaration.SignatoryIdentifier.Text[@contextRef='" + report.RPTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500069",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT31",
                                Value       = report.CGNFT31,
                            },
						}
					});
				}
				if (IsMatch(report.CGNFT43, "^[a-zA-Z0-9!@\\$%&\\*\\(\\)\\-_=\\[\\];:'\",\\.\\?/ ]*$", RegexOptions.IgnoreCase) != true && !String.IsNullOrWhiteSpace(report.CGNFT43))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500069",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Declarer identifier contains invalid text",
						LongDescription      = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - _ = [ ] ; : ' \" , . ? / or a space character.",
						Location             = "/xbrli:xbrl/tns:Declaration.SignatoryIdentifier.Text[@contextRef='" + report.INTTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500069",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT43",
                                Value       = report.CGNFT43,
                            },
						}
					});
				}
				// The signatory identifier is required for an existing intermediary declaration;
				// the reporting-party counterpart follows.
				if (exists(report.INTTrueAndCorrectExists == true && String.IsNullOrWhiteSpace(report.CGNFT43)))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500095",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Intermediary Declaration Signatory identifier text must be present",
						Location             = "/xbrli:xbrl/tns:Declaration.SignatoryIdentifier.Text[@contextRef='" + report.INTTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500095",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT43",
                                Value       = report.CGNFT43,
                            },
						}
					});
				}
				// Required reporting-party signatory identifier when that declaration context
				// exists.
				if (exists(report.RPTrueAndCorrectExists == true && String.IsNullOrWhiteSpace(report.CGNFT31)))
				{
					// GEN
					results.Add(new ProcessMessageDocument
					{
						Code                 = "CMN.PRIBEZA.GEN.500101",
						Severity             = ProcessMessageSeverity.Error,
						Description          = "Reporting Party Declaration Signatory identifier text must be present",
						Location             = "/xbrli:xbrl/tns:Declaration.SignatoryIdentifier.Text[@contextRef='" + report.RPTrueAndCorrectId + "']",
						Parameters       = new ProcessMessageParameters
						{
                            new ProcessMessageParameter
                            {
                                Name        = "RuleIdentifier",
                                Value       = "VR.PRIBEZA.GEN.500101",
                            },
                            new ProcessMessageParameter
                            {
                                Name        = "CGNFT31",
                                Value       = report.CGNFT31,
                            },
						}
					});
				}
				// Per-context rules for consolidated-party contexts. A null collection skips the
				// loop, while an empty one was already reported by rule 000068.
				if (report.CPContextCollection != null)
				{
					int i = 0;
					foreach (CGNFT2018.CPContext cpContext in report.CPContextCollection)
					{
						i++;
						// This check has no presence guard, but a null TFN still passes, since
						// FailsTFNAlgorithm returns false for null.
						if (FailsTFNAlgorithm(cpContext.IdentifierTFN))
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000011",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Subsidiary Tax file number must be a valid TFN",
								LongDescription      = "The Subsidiary Tax file number has failed the Tax File Number algorithm check",
								Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(cpContext.OccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
								Parameters           = new ProcessMessageParameters
                                {
                                     new ProcessMessageParameter
                                     {
                                         Name        = "RuleIdentifier",
                                         Value       = "VR.PRIBEZA.CGNFT.000011",
                                     },
								}
							});
						}
						// Counts purchasing-entity contexts whose identifier equals this
						// consolidated party's identifier, and more than one fires. The location
						// is the last consolidated-party context, not necessarily the current one.
						if ((report.CPPEContextCollection == null ? 0 : report.CPPEContextCollection.Count(Identifier1Repeat => Identifier1Repeat.CPPEIdentifier == cpContext.Identifier)) > 1)
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000082",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Invalid context. The number of ConsolidationParty.PurchasingEntity contexts must not exceed 1 for each ConsolidationParty context.",
								Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex((report.CPContextCollection == null ? 0 : (report.CPContextCollection.Count() == 0 ? 0 : report.CPContextCollection.Last().LastOccurrenceIndex))) + "/xbrli:entity/xbrli:identifier",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000082",
                                    },
								}
							});
						}
						// The exit reason description is limited to 200 trimmed characters.
						if (Length(cpContext.CGNFT17) > 200)
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000015",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Subsidiary member exit reason description must not exceed 200 characters",
								LongDescription      = "For Subsidiary member exit reason description, the maximum allowable characters for this form is 200",
								Location             = "/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidationSubsidiaryMemberExit.Description[@contextRef='" + cpContext.Id + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000015",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT17",
                                        Value       = cpContext.CGNFT17,
                                    },
								}
							});
						}
						// Scheme check for every consolidated-party context, with no existence
						// flag, unlike the purchasing-entity check.
						if (cpContext.IdentifierScheme != "http://www.pribeza.gov.au/tfn")
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000017",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Entity identifier scheme for Consolidated Party must be \"http://www.pribeza.gov.au/tfn\"",
								Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(cpContext.OccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000017",
                                    },
								}
							});
						}
						// Forbidden-character test on the subsidiary legal name CGNFT10.
						if (IsMatch(cpContext.CGNFT10, "\\{|\\}|\\||_|\\\\|#", RegexOptions.IgnoreCase))
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000024",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Subsidiary legal name contains invalid text",
								LongDescription      = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = ; : ' \" , . ? / or a space character.",
								Location             = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text[@contextRef='" + cpContext.Id + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000024",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT10",
                                        Value       = cpContext.CGNFT10,
                                    },
								}
							});
						}
						// Blank descriptions are skipped. A description containing _ or # fails,
						// because neither is in the allowed character class.
						if (IsMatch(cpContext.CGNFT17, "^[a-z,A-Z,0-9,\"!@\\$%&\\*\\(\\)\\-=\\[\\];:'\",\\.\\?/ \"]*$", RegexOptions.IgnoreCase) != true && !String.IsNullOrWhiteSpace(cpContext.CGNFT17))
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000025",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Subsidiary member exit reason description contains invalid text",
								LongDescription      = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character.",
								Location             = "/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidationSubsidiaryMemberExit.Description[@contextRef='" + cpContext.Id + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000025",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT17",
                                        Value       = cpContext.CGNFT17,
                                    },
								}
							});
						}
						// Blank subsidiary names are skipped; a name made only of punctuation is
						// flagged.
						if (IsMatch(cpContext.CGNFT10, "[a-z]|[A-Z]|[0-9]", RegexOptions.IgnoreCase) != true && !String.IsNullOrWhiteSpace(cpContext.CGNFT10))
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000031",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Subsidiary legal name must contain at least one alpha or numeric character",
								Location             = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text[@contextRef='" + cpContext.Id + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000031",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT10",
                                        Value       = cpContext.CGNFT10,
                                    },
								}
							});
						}
						// A subsidiary ABN equal to the head company ABN fires. Blank values are
						// skipped, so two missing ABNs do not count as a match.
						if (cpContext.CGNFT11 == report.RPIdentifierABN && !String.IsNullOrWhiteSpace(cpContext.CGNFT11))
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000036",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Subsidiary ABN must not be the same  as the Head company ABN",
								LongDescription      = "The ABN of the subsidiary member joining or leaving the consolidated group must differ from the ABN of the head company",
								Location             = "/xbrli:xbrl/tns:Identifiers.AustralianBusinessNumber.Identifier[@contextRef='" + cpContext.Id + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000036",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT11",
                                        Value       = cpContext.CGNFT11,
                                    },
								}
							});
						}
						// TFN equality with the head company, skipped when the subsidiary TFN is
						// null. The location points at the head company TFN.
						if (cpContext.IdentifierTFN == report.CGNFT3 && cpContext.IdentifierTFN != null)
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000040",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Subsidiary TFN must not be the same  as the Head company TFN",
								LongDescription      = "The TFN of the subsidiary member joining or leaving the consolidated group must differ from the TFN of the head company",
								Location             = "/xbrli:xbrl/tns:Identifiers.TaxFileNumber.Identifier[@contextRef='" + report.RPId + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000040",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT3",
                                        Value       = report.CGNFT3,
                                    },
								}
							});
						}
						// Space-hyphen-space test on the subsidiary legal name.
						if (cpContext.CGNFT10 != null && cpContext.CGNFT10.ToUpperInvariant().Contains(" - "))
                        {
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000051",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Subsidiary legal name cannot contain space hyphen space combinations",
								Location             = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text[@contextRef='" + cpContext.Id + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000051",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT10",
                                        Value       = cpContext.CGNFT10,
                                    },
								}
							});
						}
						if (isStandalone == false)
						{
							// Only when not standalone: an exit date before CGNFT6 fires. A null
							// on either side makes the lifted comparison false, so nothing fires.
							if (exists(cpContext.CGNFT15 != null && cpContext.CGNFT15 < report.CGNFT6))
							{
								// CGNFT
								results.Add(new ProcessMessageDocument
								{
									Code                 = "CMN.PRIBEZA.CGNFT.000056",
									Severity             = ProcessMessageSeverity.Error,
									Description          = "Subsidiary member exit date must not be earlier than the Date of consolidation",
									Location             = "/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidationSubsidiaryMemberExit.Date[@contextRef='" + cpContext.Id + "']",
									Parameters       = new ProcessMessageParameters
									{
                                        new ProcessMessageParameter
                                        {
                                            Name        = "RuleIdentifier",
                                            Value       = "VR.PRIBEZA.CGNFT.000056",
                                        },
                                        new ProcessMessageParameter
                                        {
                                            Name        = "CGNFT15",
                                            Value       = GetValueOrEmpty(cpContext.CGNFT15),
                                        },
                                        new ProcessMessageParameter
                                        {
                                            Name        = "CGNFT6",
                                            Value       = GetValueOrEmpty(report.CGNFT6),
                                        },
									}
								});
							}
						}
						// Case-insensitive P/L test on the subsidiary legal name.
						if (cpContext.CGNFT10 != null && cpContext.CGNFT10.ToUpperInvariant().Contains("P/L"))
                        {
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000062",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Subsidiary legal name cannot contain \"P/L\"",
								Location             = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text[@contextRef='" + cpContext.Id + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000062",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT10",
                                        Value       = cpContext.CGNFT10,
                                    },
								}
							});
						}
						// Fires when any listed subsidiary or purchasing-entity field has content
						// but the legal name is blank or the TFN is null. Example: a context with
						// only an entry date fires, while one with every field empty does not.
						// cpContext.CPPEContext is dereferenced, so it must be non-null for every
						// consolidated-party context.
						if (!(String.IsNullOrWhiteSpace(cpContext.CGNFT10) && String.IsNullOrWhiteSpace(cpContext.CGNFT11) && String.IsNullOrWhiteSpace(cpContext.CGNFT12) && String.IsNullOrWhiteSpace(cpContext.CGNFT13) && cpContext.IdentifierTFN == null && cpContext.CGNFT14 == null && cpContext.CGNFT15 == null && String.IsNullOrWhiteSpace(cpContext.CGNFT16) && String.IsNullOrWhiteSpace(cpContext.CGNFT17) && String.IsNullOrWhiteSpace(cpContext.CPPEContext.CGNFT19) && String.IsNullOrWhiteSpace(cpContext.CPPEContext.CGNFT20)) && (String.IsNullOrWhiteSpace(cpContext.CGNFT10) || cpContext.IdentifierTFN == null))
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000065",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "The Subsidiary legal name and Subsidiary Tax file number must be provided",
								LongDescription      = "The Subsidiary legal name and Subsidiary Tax file number must be provided, when the details of any subsidiary member joining or leaving have been completed  - Tax file number, Legal Name, Australian business number, Australian registered body number, Member entry date, Member exit date, Member exit reason, Member exit reason description, Purchasing entity legal name or Purchasing entity Australian business number",
								Location             = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text[@contextRef='" + cpContext.Id + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000065",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT10",
                                        Value       = cpContext.CGNFT10,
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT11",
                                        Value       = cpContext.CGNFT11,
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT12",
                                        Value       = cpContext.CGNFT12,
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT13",
                                        Value       = cpContext.CGNFT13,
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT14",
                                        Value       = GetValueOrEmpty(cpContext.CGNFT14),
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT15",
                                        Value       = GetValueOrEmpty(cpContext.CGNFT15),
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT16",
                                        Value       = cpContext.CGNFT16,
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT17",
                                        Value       = cpContext.CGNFT17,
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT19",
                                        Value       = cpContext.CPPEContext.CGNFT19,
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT20",
                                        Value       = cpContext.CPPEContext.CGNFT20,
                                    },
								}
							});
						}
						// The legal name is required for every consolidated-party context
						// regardless of the other fields, so a blank name can also fire 000065.
						if (String.IsNullOrWhiteSpace(cpContext.CGNFT10))
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000069",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Subsidiary legal name must be provided",
								Location             = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text[@contextRef='" + cpContext.Id + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000069",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT10",
                                        Value       = cpContext.CGNFT10,
                                    },
								}
							});
						}
						// Repeated hyphen, apostrophe or space test on the subsidiary legal name.
						if (IsMatch(cpContext.CGNFT10, "--|''|  ", RegexOptions.IgnoreCase))
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000070",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Subsidiary legal name cannot contain repeated hyphen, apostrophe, or space characters",
								Location             = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text[@contextRef='" + cpContext.Id + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000070",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT10",
                                        Value       = cpContext.CGNFT10,
                                    },
								}
							});
						}
						// Subsidiary ABN checksum, run only for non-blank values.
						if (FailsABNAlgorithm(cpContext.CGNFT11) && !String.IsNullOrWhiteSpace(cpContext.CGNFT11))
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000076",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Invalid ABN",
								LongDescription      = "The Subsidiary Australian business number has failed the ABN algorithm check",
								Location             = "/xbrli:xbrl/tns:Identifiers.AustralianBusinessNumber.Identifier[@contextRef='" + cpContext.Id + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000076",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT11",
                                        Value       = cpContext.CGNFT11,
                                    },
								}
							});
						}
						// The exit reason is compared with "Other" exactly and case-sensitively,
						// so any other spelling is not treated as Other.
						if (cpContext.CGNFT16 == "Other" && String.IsNullOrWhiteSpace(cpContext.CGNFT17))
                        {
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000078",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Subsidiary member exit reason description must be provided",
								LongDescription      = "When the Subsidiary member exit reason 'Other' is selected, the Subsidiary member exit reason description must be completed",
								Location             = "/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidationSubsidiaryMemberExit.Description[@contextRef='" + cpContext.Id + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000078",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT16",
                                        Value       = cpContext.CGNFT16,
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT17",
                                        Value       = cpContext.CGNFT17,
                                    },
								}
							});
						}
						// Any purchasing-entity detail requires the exit reason to equal
						// "Full-sold" exactly. The comparison is ordinal, so other capitalisations
						// count as a different reason and fire.
						if (cpContext.CGNFT16 != "Full-sold" && (! string.IsNullOrWhiteSpace(cpContext.CPPEContext.CGNFT19) || !string.IsNullOrWhiteSpace(cpContext.CPPEContext.CGNFT20) || !string.IsNullOrWhiteSpace(cpContext.CPPEContext.CGNFT27) ))
                        {
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000079",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Purchasing entity details present and Subsidiary member exit reason not set to 'Full-Sold'",
								LongDescription      = "When Purchasing entity legal name or Purchasing entity Australian business number are provided, the Subsidiary member exit reason must be set to 'Full-Sold'",
								Location             = "/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidationSubsidiaryMemberExit.Code[@contextRef='" + cpContext.Id + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000079",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT16",
                                        Value       = cpContext.CGNFT16,
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT19",
                                        Value       = cpContext.CPPEContext.CGNFT19,
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT20",
                                        Value       = cpContext.CPPEContext.CGNFT20,
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT27",
                                        Value       = cpContext.CPPEContext.CGNFT27,
                                    },
								}
							});
						}
						// The reverse: reason "Full-sold" with all three purchasing-entity fields
						// blank fires.
						if (cpContext.CGNFT16 == "Full-sold" && (String.IsNullOrWhiteSpace(cpContext.CPPEContext.CGNFT19) && (String.IsNullOrWhiteSpace(cpContext.CPPEContext.CGNFT20) && String.IsNullOrWhiteSpace(cpContext.CPPEContext.CGNFT27))))
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000080",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Purchasing entity details absent and Subsidiary member exit reason set to 'Full-Sold'",
								LongDescription      = "When Subsidiary member exit reason is set to 'Full-Sold', Purchasing entity legal name and Purchasing entity Australian business number must be provided",
								Location             = "/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidationSubsidiaryMemberExit.Code[@contextRef='" + cpContext.Id + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000080",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT16",
                                        Value       = cpContext.CGNFT16,
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT19",
                                        Value       = cpContext.CPPEContext.CGNFT19,
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT20",
                                        Value       = cpContext.CPPEContext.CGNFT20,
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT27",
                                        Value       = cpContext.CPPEContext.CGNFT27,
                                    },
								}
							});
						}
						// The entry date must be on or after the date parsed from "2002-07-01" and
						// not after today; for a present date the negated >= works the same as <.
						// Example: 30 June 2002 fails, 1 July 2002 passes, and tomorrow fails.
						if (exists(cpContext.CGNFT14 != null && (!(cpContext.CGNFT14 >= AsDate("2002-07-01")) || cpContext.CGNFT14 > DateTime.Now.Date)))
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000089",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Subsidiary member entry date is invalid",
								LongDescription      = "The date the subsidiary member joined the consolidated group must not be prior to 01/07/2002 and cannot be a future date",
								Location             = "/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidationSubsidiaryMemberEntry.Date[@contextRef='" + cpContext.Id + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000089",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT14",
                                        Value       = GetValueOrEmpty(cpContext.CGNFT14),
                                    },
								}
							});
						}
						// The entry date is required only when not standalone.
						if (isStandalone == false && exists(cpContext.CGNFT14 == null))
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000090",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Subsidiary member entry date must be provided",
								LongDescription      = "The Subsidiary member entry date must be completed if the Members joining/leaving a consolidated group schedule is lodged with the income tax return of the head company",
								Location             = "/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidationSubsidiaryMemberEntry.Date[@contextRef='" + cpContext.Id + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000090",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT14",
                                        Value       = GetValueOrEmpty(cpContext.CGNFT14),
                                    },
								}
							});
						}
						// ARBN checksum through the nine-digit check, only for non-blank values.
						if ((!String.IsNullOrWhiteSpace(cpContext.CGNFT12) && FailsACNAlgorithm(cpContext.CGNFT12)))
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000091",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Invalid ARBN",
								LongDescription      = "The Subsidiary Australian registered body number has failed the ARBN algorithm check",
								Location             = "/xbrli:xbrl/tns:Identifiers.AustralianRegisteredBodyNumber.Identifier[@contextRef='" + cpContext.Id + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000091",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT12",
                                        Value       = cpContext.CGNFT12,
                                    },
								}
							});
						}
						// An exit before entry fires only when both dates are present; equal dates
						// pass.
						if (cpContext.CGNFT14 != null && cpContext.CGNFT15 != null && cpContext.CGNFT15 < cpContext.CGNFT14)
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000092",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Subsidiary member exit date must not be earlier than the entry date",
								Location             = "/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidationSubsidiaryMemberExit.Date[@contextRef='" + cpContext.Id + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000092",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT14",
                                        Value       = GetValueOrEmpty(cpContext.CGNFT14),
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT15",
                                        Value       = GetValueOrEmpty(cpContext.CGNFT15),
                                    },
								}
							});
						}
						// If any exit or purchasing-entity field has content, both the exit date
						// CGNFT15 and the exit reason CGNFT16 must be present. Example: a reason
						// with no date fires, and all fields empty passes.
						if (!(cpContext.CGNFT15 == null && String.IsNullOrWhiteSpace(cpContext.CGNFT16) && String.IsNullOrWhiteSpace(cpContext.CGNFT17) && String.IsNullOrWhiteSpace(cpContext.CPPEContext.CGNFT19) && String.IsNullOrWhiteSpace(cpContext.CPPEContext.CGNFT20) && String.IsNullOrWhiteSpace(cpContext.CPPEContext.CGNFT27)) && (cpContext.CGNFT15 == null || String.IsNullOrWhiteSpace(cpContext.CGNFT16)))
                        {
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000097",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "The Subsidiary member exit date and Subsidiary member exit reason must be provided",
								LongDescription      = "The Subsidiary member exit date and Subsidiary member exit reason must be provided, when the details of any subsidiary member leaving have been completed  - Member exit date, Member exit reason, Member exit reason description, Purchasing entity legal name or Purchasing entity Australian business number",
								Location             = "/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidationSubsidiaryMemberExit.Date[@contextRef='" + cpContext.Id + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000097",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT15",
                                        Value       = GetValueOrEmpty(cpContext.CGNFT15),
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT16",
                                        Value       = cpContext.CGNFT16,
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT17",
                                        Value       = cpContext.CGNFT17,
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT19",
                                        Value       = cpContext.CPPEContext.CGNFT19,
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT20",
                                        Value       = cpContext.CPPEContext.CGNFT20,
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT27",
                                        Value       = cpContext.CPPEContext.CGNFT27,
                                    },
								}
							});
						}
						// A null exit date passes, because the lifted comparison with today is
						// false.
						if (exists(cpContext.CGNFT15 > DateTime.Now.Date))
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.CGNFT.000099",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Subsidiary member exit date cannot be a future date",
								Location             = "/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidationSubsidiaryMemberExit.Date[@contextRef='" + cpContext.Id + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.CGNFT.000099",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT15",
                                        Value       = GetValueOrEmpty(cpContext.CGNFT15),
                                    },
								}
							});
						}
						if (isStandalone)
						{
							// Standalone instant check for each consolidated-party context, with
							// no existence flag.
							if (exists(cpContext.StartDate != cpContext.EndDate))
							{
								// CGNFT
								results.Add(new ProcessMessageDocument
								{
									Code                 = "CMN.PRIBEZA.CGNFT.000196",
									Severity             = ProcessMessageSeverity.Error,
									Description          = "Invalid context. Period start date must be the same as the Period end date for this form.",
									Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(cpContext.OccurrenceIndex) + "/xbrli:period/xbrli:startDate",
									Parameters       = new ProcessMessageParameters
									{
                                        new ProcessMessageParameter
                                        {
                                            Name        = "RuleIdentifier",
                                            Value       = "VR.PRIBEZA.CGNFT.000196",
                                        },
									}
								});
							}
						}
						if (isStandalone)
						{
							// Standalone future-start check for each consolidated-party context
							// against today's local date.
							if (exists(cpContext.StartDate != null && cpContext.StartDate > DateTime.Now.Date))
							{
								// CGNFT
								results.Add(new ProcessMessageDocument
								{
									Code                 = "CMN.PRIBEZA.CGNFT.000197",
									Severity             = ProcessMessageSeverity.Error,
									Description          = "Invalid context. Period start date cannot be any day in the future.",
									Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(cpContext.OccurrenceIndex) + "/xbrli:period/xbrli:startDate",
									Parameters       = new ProcessMessageParameters
									{
                                        new ProcessMessageParameter
                                        {
                                            Name        = "RuleIdentifier",
                                            Value       = "VR.PRIBEZA.CGNFT.000197",
                                        },
									}
								});
							}
						}
						// CGNFT13 is checked with the nine-digit algorithm under the general ACN
						// code, only when it has content.
						if (String.IsNullOrWhiteSpace(cpContext.CGNFT13) == false && FailsACNAlgorithm(cpContext.CGNFT13))
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.GEN.428021",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Invalid ACN",
								LongDescription      = "The Australian Company Number (ACN) has failed the algorithm check",
								Location             = "/xbrli:xbrl/tns:Identifiers.AustralianCompanyNumber.Identifier[@contextRef='" + cpContext.Id + "']",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.GEN.428021",
                                    },
                                    new ProcessMessageParameter
                                    {
                                        Name        = "CGNFT13",
                                        Value       = cpContext.CGNFT13,
                                    },
								}
							});
						}
						// Start-date alignment with the reporting party, in both modes, reported
						// at the reporting-party context.
						if (exists(cpContext.StartDate != null && cpContext.StartDate != report.RPStartDate))
						{
							// CGNFT
							results.Add(new ProcessMessageDocument
							{
								Code                 = "CMN.PRIBEZA.GEN.500030",
								Severity             = ProcessMessageSeverity.Error,
								Description          = "Invalid context. Period start date must be the same across all duration contexts.",
								Location             = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:period/xbrli:startDate",
								Parameters       = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter
                                    {
                                        Name        = "RuleIdentifier",
                                        Value       = "VR.PRIBEZA.GEN.500030",
                                    },
								}
							});
						}
					}
				}
			// Normalisation runs after all rules, so every parameter, whichever rule produced it,
			// is fitted to the constructor limits before the list is returned. Parameters are
			// changed in place on the message objects.
			foreach (ProcessMessageDocument message in results)
			{
				if (message.Parameters != null)
				{
					foreach (ProcessMessageParameter parameter in message.Parameters)
					{
						// Null or empty names get the placeholder first, so the length check below
						// never reads a null name.
						if (string.IsNullOrEmpty(parameter.Name))
						{
							parameter.Name = _emptyParameterValue;
						}
						if (parameter.Name.Length > _maxParameterNameLength)
						{
							// Substring keeps the leading characters of the name, which now fits
							// within the configured limit.
							parameter.Name = parameter.Name.Substring(0, _maxParameterNameLength - 1);
						}
						// Null values, such as a missing field reported directly, become the
						// placeholder, so callers never receive a null Value.
						if (string.IsNullOrEmpty(parameter.Value))
						{
							parameter.Value = _emptyParameterValue;
						}
						if (parameter.Value.Length > _maxParameterValueLength)
						{
							// Long values keep their leading characters, which now fit within the
							// configured limit.
							parameter.Value = parameter.Value.Substring(0, _maxParameterValueLength - 1);
						}
					}
				}
			}
			return results;
		}
		private static System.Collections.Generic.Dictionary<string, DataContracts.ProcessMessageDocument> _processMessageDocuments = new System.Collections.Generic.Dictionary<string, DataContracts.ProcessMessageDocument>();
	}
}
