/*
 * Validates one RDTIS2018 report object and turns each broken rule into a ProcessMessageDocument
 * carrying a code, a severity, descriptions, an XPath-style location into the report's XBRL
 * instance and named parameters. ValidateReport is the main entry. It records the report in
 * ConsumedReport, runs a long fixed sequence of independent checks on the reporting-party
 * contexts, the schedule amounts, the turnover figures and each group-member context, and appends
 * at most one message per check (per member inside the group-member loop). It then normalises
 * every parameter against the limits given to the constructor. ValidateCrossFormRules is a
 * separate entry that threads its own list through a fixed chain of protected rule methods. The
 * private static helpers supply the format, date, checksum, duplicate and regex routines that rule
 * code calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using DataContracts;


namespace Pribeza.EN.IntegrationServices.CodeGenerationRDTIS
{
	/// <summary>
	/// RDTIS2017 Validator.
	/// </summary>
	public class RDTIS2017Validator
	{ 
		/// <summary>
		/// Longest parameter name the final pass in ValidateReport keeps; any longer name is cut
		/// during that pass.
		/// </summary>
		private int _maxParameterNameLength;
		/// <summary>
		/// Longest parameter value the final pass in ValidateReport keeps; any longer value is cut
		/// the same way as names, for example a long organisation name echoed back as a parameter.
		/// </summary>
		private int _maxParameterValueLength;
		/// <summary>
		/// Text written into any parameter whose name or value is null or empty before
		/// ValidateReport returns. For example, it replaces the "" that GetValueOrEmpty yields for
		/// a missing indicator.
		/// </summary>
		private string _emptyParameterValue;

		private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();

		/// <summary>
		/// Only stores the limits and validates nothing. Both length limits should be at least 1,
		/// because the truncation in ValidateReport keeps limit - 1 characters, and a limit of 0
		/// would give Substring a negative length and throw ArgumentOutOfRangeException. The
		/// defaults give names of at most 19 kept characters once cut and values of at most 4095.
		/// </summary>
		public RDTIS2017Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
		{
			_maxParameterNameLength = maxParameterNameLength;
			_maxParameterValueLength = maxParameterValueLength;
			_emptyParameterValue = emptyParameterValue;
		}

		/// <summary>
		/// Assigned at the start of every ValidateReport call, before any check runs, and left in
		/// place afterwards. It therefore always refers to the most recently validated report, even
		/// when a check throws part-way. ValidateCrossFormRules neither reads nor sets it.
		/// </summary>
		public RDTIS2018 ConsumedReport { get; private set; }

		protected void VRATOGEN402009(List<ProcessMessageDocument> response, RDTIS2018 report)
		{
		}

		protected void VRATOGEN438000(List<ProcessMessageDocument> response, RDTIS2018 report)
		{
		}

		protected void VRATOGEN438000_(List<ProcessMessageDocument> response, RDTIS2018 report)
		{
		}

		protected void VRATOGEN438000__(List<ProcessMessageDocument> response, RDTIS2018 report)
		{
		}

		protected void VRATOGEN438000___(List<ProcessMessageDocument> response, RDTIS2018 report)
		{
		}

		protected void VRATOGEN438000____(List<ProcessMessageDocument> response, RDTIS2018 report)
		{
		}

		protected void VRATOGEN438001(List<ProcessMessageDocument> response, RDTIS2018 report)
		{
		}

		protected void VRATOGEN438001_(List<ProcessMessageDocument> response, RDTIS2018 report)
		{
		}

		protected void VRATOGEN438001__(List<ProcessMessageDocument> response, RDTIS2018 report)
		{
		}

		protected void VRATOGEN438001___(List<ProcessMessageDocument> response, RDTIS2018 report)
		{
		}

		protected void VRATOGEN438001____(List<ProcessMessageDocument> response, RDTIS2018 report)
		{
		}

		protected void VRATORDTIS438069(List<ProcessMessageDocument> response, RDTIS2018 report)
		{
		}

		protected void VRATORDTIS438070(List<ProcessMessageDocument> response, RDTIS2018 report)
		{
		}

		protected void VRATORDTIS438071(List<ProcessMessageDocument> response, RDTIS2018 report)
		{
		}

		protected void VRATORDTIS438072(List<ProcessMessageDocument> response, RDTIS2018 report)
		{
		}

		protected void VRATORDTIS438077(List<ProcessMessageDocument> response, RDTIS2018 report)
		{
		}

		protected void VRATORDTIS438078(List<ProcessMessageDocument> response, RDTIS2018 report)
		{
		}

		protected void VRATORDTIS438079(List<ProcessMessageDocument> response, RDTIS2018 report)
		{
		}

		protected void VRATORDTIS438080(List<ProcessMessageDocument> response, RDTIS2018 report)
		{
		}

		/// <summary>
		/// Creates one list and hands that same list to each rule method in the order written, then
		/// returns it. Because the methods append to a shared list, the messages come back in call
		/// order. This list is separate from the one ValidateReport builds, so a caller that needs
		/// both sets of messages has to combine them itself.
		/// </summary>
		public List<ProcessMessageDocument> ValidateCrossFormRules(RDTIS2018 report)
		{
			var response = new List<ProcessMessageDocument>();
			VRATOGEN402009(response, report);
			VRATOGEN438000(response, report);
			VRATOGEN438000_(response, report);
			VRATOGEN438000__(response, report);
			VRATOGEN438000___(response, report);
			VRATOGEN438000____(response, report);
			VRATOGEN438001(response, report);
			VRATOGEN438001_(response, report);
			VRATOGEN438001__(response, report);
			VRATOGEN438001___(response, report);
			VRATOGEN438001____(response, report);
			VRATORDTIS438069(response, report);
			VRATORDTIS438070(response, report);
			VRATORDTIS438071(response, report);
			VRATORDTIS438072(response, report);
			VRATORDTIS438077(response, report);
			VRATORDTIS438078(response, report);
			VRATORDTIS438079(response, report);
			VRATORDTIS438080(response, report);
			return response;
		}

		/// <summary>
		/// Treats a null side as absent. Two nulls give null, and one null gives the other side
		/// with duplicates removed. Two sequences give LINQ Union, which also removes duplicates
		/// and keeps first-seen order: {a,b} with {b,c} gives {a,b,c}, and {a,a} with null gives
		/// {a}. Each result is lazy and is only evaluated when enumerated.
		/// </summary>
		private static IEnumerable<string> Union(IEnumerable<string> list1, IEnumerable<string> list2)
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
		/// A missing number never matches. A present one is converted to its decimal text and
		/// matched against the pattern, so "^\d{3}$" matches 123 but not 1234 or 12.
		/// </summary>
		private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
		{
			if (!field.HasValue)
				return false;
			return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
		}

		/// <summary>
		/// Returns false for a null string instead of letting Regex throw, so checks can run on
		/// optional text fields without a separate null test. An empty string is still matched, so
		/// a pattern such as "^$" would succeed on it.
		/// </summary>
		private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
		{
			if (field == null)
				return false;
			return Regex.IsMatch(field, expression, options);
		}

		/// <summary>
		/// Returns its argument unchanged. This lets rule code write Count(...) for a precomputed
		/// integer such as report.RPCount as well as for collections, and resolve to the right
		/// overload.
		/// </summary>
		private static int Count(int count)
		{
			return count;
		}

		/// <summary>
		/// Counts only non-null elements, and a null sequence counts as 0. For example, {a, null,
		/// b} gives 2. For non-nullable value types the null filter never removes anything.
		/// </summary>
		private static int Count<T>(IEnumerable<T> values)
		{
			if (values != null)
				return values.Where(f => f != null).Count();
			return 0;
		}

		/// <summary>
		/// Applies the same rule as the IEnumerable overload. Overload resolution prefers this one
		/// for arguments whose type implements ICollection&lt;T&gt;. It still enumerates and skips
		/// null items rather than reading the collection's own Count, so a collection of 20 with
		/// one null entry counts as 19.
		/// </summary>
		private static int Count<T>(ICollection<T> values)
		{
			if (values != null)
				return values.Where(f => f != null).Count();
			return 0;
		}

		private static bool exists(bool value)
		{
			return value;
		}

		/// <summary>
		/// Gives "" for a missing flag and otherwise bool.ToString, that is "True" or "False".
		/// Indicator parameters use it, and the final pass in ValidateReport replaces the "" with
		/// _emptyParameterValue.
		/// </summary>
		private static string GetValueOrEmpty(bool? val)
		{
			if (!val.HasValue)
				return string.Empty;
			return val.ToString();
		}

		/// <summary>
		/// Same shape as the bool overload. A present date uses DateTime's default ToString, whose
		/// text depends on the current culture.
		/// </summary>
		private static string GetValueOrEmpty(DateTime? val)
		{
			if (!val.HasValue)
				return string.Empty;
			return val.ToString();
		}

		/// <summary>
		/// Returns the text between the end of the first occurrence of a and the start of the last
		/// occurrence of b. It gives "" when either marker is absent or when the markers touch or
		/// overlap. Between("x[1][2]y", "[", "]") finds "[" at 1 and the last "]" at 6 and returns
		/// the four characters "1][2". Between("ab", "a", "b") returns "" because the start after a
		/// equals b's position. A null value throws.
		/// </summary>
		public static string Between(string value, string a, string b)
		{
			int posA = value.IndexOf(a);
			int posB = value.LastIndexOf(b);
			if (posA == -1)
				return "";
			if (posB == -1)
				return "";
			int adjustedPosA = posA + a.Length;
			if (adjustedPosA >= posB)
				return "";
			return value.Substring(adjustedPosA, posB - adjustedPosA);
		}

		/// <summary>
		/// Returns the text before the first occurrence of a. It gives "" when a is absent and also
		/// when value starts with a. For example, Before("2017-06-30", "-") gives "2017".
		/// </summary>
		public static string Before(string value, string a)
		{
			int posA = value.IndexOf(a);
			if (posA == -1)
				return "";
			return value.Substring(0, posA);
		}

		/// <summary>
		/// Returns the text after the last occurrence of a. It gives "" when a is absent or ends
		/// the string. ConvertToDate relies on this to strip its dash prefixes: After("--06", "--")
		/// finds "--" at 0 and returns "06", and After("---5", "---") returns "5".
		/// </summary>
		public static string After(string value, string a)
		{
			int posA = value.LastIndexOf(a);
			if (posA == -1)
				return "";
			int adjustedPosA = posA + a.Length;
			if (adjustedPosA >= value.Length)
				return "";
			return value.Substring(adjustedPosA);
		}

		/// <summary>
		/// Measures the value's text after trimming, so null and whitespace-only text both measure
		/// 0. For example, "  ab " gives 2 and a boxed 1234 gives 4.
		/// </summary>
		private static int Length(object field)
		{
			if (field == null)
				return 0;
			return field.ToString().Trim().Length;
		}

		/// <summary>
		/// Null gives false. Otherwise the sequence is copied into an array so the call binds to
		/// the params overload; passing the sequence on directly would bind back to this overload.
		/// </summary>
		private static bool NotSameValues(IEnumerable<object> nodes)
		{
			if (nodes == null)
				return false;
			return NotSameValues(nodes.Cast<object>().ToArray());
		}

		/// <summary>
		/// True when no two elements are equal under their Equals, so the empty array gives true.
		/// {1,2,3} gives true and {1,2,1} gives false. Boxed numbers compare by value, and two null
		/// elements count as equal.
		/// </summary>
		private static bool NotSameValues(params object[] nodes)
		{
			if (nodes == null)
				return false;
			return nodes.Select(x => x).Distinct().Count() == nodes.Count();
		}

		/// <summary>
		/// Null means no duplicates. ValidateReport passes the group members' TFN strings here, and
		/// when the member collection is null it passes null, so no message is raised.
		/// </summary>
		private static bool HasDuplicateValues(IEnumerable<object> nodes)
		{
			if (nodes == null)
				return false;
			return HasDuplicateValues(nodes.Cast<object>().ToArray());
		}

		/// <summary>
		/// Exact negation of NotSameValues. It is true when at least two elements are equal,
		/// including two nulls, so {"1","2","1"} gives true while an empty array gives false.
		/// </summary>
		private static bool HasDuplicateValues(params object[] nodes)
		{
			if (nodes == null)
				return false;
			return !(nodes.Select(x => x).Distinct().Count() == nodes.Count());
		}

		/// <summary>
		/// Walks the values and remembers each in a HashSet. It returns the position of the first
		/// value already seen, which is the second occurrence. With no duplicate it returns the
		/// element count, one past the last index. {"a","b","a"} gives 2, and {"a","b"} also gives
		/// 2. ValidateReport calls it only after HasDuplicateValues found a duplicate, so the index
		/// it uses is in range.
		/// </summary>
		private int DuplicateValueIndex(IEnumerable<object> values)
		{
			int index = 0;
			var seen = new HashSet<object>();
			foreach (object value in values)
			{
				if (!seen.Add(value))
					return index;
				index++;
			}
			return index;
		}

		/// <summary>
		/// Same walk for nullable value types. HashSet&lt;T?&gt; treats two missing values as
		/// equal, so {1, null, null} returns 2.
		/// </summary>
		private int DuplicateValueIndex<T>(IEnumerable<T?> values) where T : struct
		{
			int index = 0;
			var seen = new HashSet<T?>();
			foreach (T? value in values)
			{
				if (!seen.Add(value))
					return index;
				index++;
			}
			return index;
		}

		/// <summary>
		/// True when the value's text parses as a DateTime using the current culture's formats.
		/// Null gives false without parsing.
		/// </summary>
		private static bool IsDate(object value)
		{
			DateTime parsed;
			return value != null && DateTime.TryParse(value.ToString(), out parsed);
		}

		/// <summary>
		/// Unparseable text, including null, gives DateTime.MinValue instead of throwing, so
		/// callers have to read MinValue as "no date".
		/// </summary>
		public DateTime AsDate(string dateAsString)
		{
			DateTime result = DateTime.MinValue;
			DateTime parsed;
			if (DateTime.TryParse(dateAsString, out parsed))
				result = parsed;
			return result;
		}

		/// <summary>
		/// Converts integer parts into the prefixed text the string overload expects: "---" before
		/// the day and "--" before the month, with 0 meaning missing. For example, (5, 6, 2017)
		/// becomes "---5", "--6" and "2017" and is assembled as "2017-6-5". Any zero part gives
		/// null.
		/// </summary>
		public DateTime? ConvertToDate(int day, int month, int year)
		{
			return ConvertToDate(day == 0 ? null : "---" + day.ToString(), month == 0 ? null : "--" + month.ToString(), year == 0 ? null : year.ToString());
		}

		/// <summary>
		/// All three parts are required, and a missing one gives null. After keeps only the text
		/// following each part's prefix, so a month passed as "6" instead of "--6" contributes an
		/// empty piece to the assembled year-month-day text. Text that does not parse, such as day
		/// 31 in month 2, gives null.
		/// </summary>
		public DateTime? ConvertToDate(string day, string month, string year)
		{
			if (year == null || month == null || day == null)
				return null;
			DateTime parsed;
			if (DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out parsed))
				return parsed;
			return null;
		}

		/// <summary>
		/// Same assembly as the string overload with an integer year, where year 0 counts as
		/// missing.
		/// </summary>
		public DateTime? ConvertToDate(string day, string month, int year)
		{
			if (year == 0 || month == null || day == null)
				return null;
			DateTime parsed;
			if (DateTime.TryParse(year.ToString() + "-" + After(month, "--") + "-" + After(day, "---"), out parsed))
				return parsed;
			return null;
		}

		/// <summary>
		/// Gives the day of month of the parsed text, or 0 when parsing fails. Since no real day is
		/// 0, callers can use 0 as the failure marker.
		/// </summary>
		private static int Day(string dateAsString)
		{
			int result = 0;
			DateTime parsed;
			if (DateTime.TryParse(dateAsString, out parsed))
				result = parsed.Day;
			return result;
		}

		/// <summary>
		/// A missing date gives the same 0 marker as unparseable text.
		/// </summary>
		private static int Day(DateTime? date)
		{
			if (!date.HasValue)
				return 0;
			return date.Value.Day;
		}

		/// <summary>
		/// Gives the full month name in the current culture (format "MMMM"), or the fixed text
		/// "NotAMonth" on parse failure. Comparisons against a literal month name therefore depend
		/// on the culture the code runs under.
		/// </summary>
		private static string Month(string dateAsString)
		{
			DateTime parsed;
			if (DateTime.TryParse(dateAsString, out parsed))
				return parsed.ToString("MMMM");
			return "NotAMonth";
		}

		/// <summary>
		/// A missing date gives the same "NotAMonth" marker, so results from both overloads can be
		/// compared with each other.
		/// </summary>
		private static string Month(DateTime? date)
		{
			if (!date.HasValue)
				return "NotAMonth";
			return date.Value.ToString("MMMM");
		}

		/// <summary>
		/// Gives the month as 1 to 12, or 0 when the text does not parse.
		/// </summary>
		private static int MonthAsInt(string dateAsString)
		{
			int result = 0;
			DateTime parsed;
			if (DateTime.TryParse(dateAsString, out parsed))
				result = parsed.Month;
			return result;
		}

		/// <summary>
		/// A missing date gives 0, matching the string overload's failure value.
		/// </summary>
		private static int MonthAsInt(DateTime? date)
		{
			if (!date.HasValue)
				return 0;
			return date.Value.Month;
		}

		/// <summary>
		/// Gives the calendar year, or 0 on failure. DateTime years run from 1 to 9999, so 0 cannot
		/// be mistaken for a parsed year.
		/// </summary>
		private static int Year(string dateAsString)
		{
			int result = 0;
			DateTime parsed;
			if (DateTime.TryParse(dateAsString, out parsed))
				result = parsed.Year;
			return result;
		}

		/// <summary>
		/// A missing date gives 0.
		/// </summary>
		private static int Year(DateTime? date)
		{
			if (!date.HasValue)
				return 0;
			return date.Value.Year;
		}

		/// <summary>
		/// Reads the local clock through DateTime.Now with a July start. The result therefore steps
		/// up at the start of July and depends on when, and in which time zone, the code runs.
		/// </summary>
		private static int CurrentFinancialYear()
		{
			return DateToFinancialYear(DateTime.Now, 7);
		}

		/// <summary>
		/// Fixes the starting month at July for parsed text; unparseable text gives 0.
		/// </summary>
		private static int FinancialYear(string dateAsString)
		{
			return DateToFinancialYear(dateAsString, 7);
		}

		/// <summary>
		/// Fixes the starting month at July for a nullable date; a missing date gives 0.
		/// </summary>
		private static int FinancialYear(DateTime? date)
		{
			return DateToFinancialYear(date, 7);
		}

		/// <summary>
		/// Unparseable text gives 0; otherwise the work is done by the DateTime overload.
		/// </summary>
		private static int DateToFinancialYear(string dateAsString, int startingMonth)
		{
			int result = 0;
			DateTime parsed;
			if (DateTime.TryParse(dateAsString, out parsed))
				result = DateToFinancialYear(parsed, startingMonth);
			return result;
		}

		/// <summary>
		/// Numbers a year that begins in startingMonth by the calendar year in which it ends.
		/// Months before startingMonth keep the current year, and months from it onward give the
		/// next year. With 7, June of year Y gives Y and July of Y gives Y + 1. With 1, every date
		/// gives the following year, because no month is below 1.
		/// </summary>
		private static int DateToFinancialYear(DateTime? date, int startingMonth)
		{
			if (!date.HasValue)
				return 0;
			int year = date.Value.Year;
			int month = date.Value.Month;
			if (startingMonth > month)
				return year;
			return year + 1;
		}

		/// <summary>
		/// Unparseable text gives 0; otherwise the DateTime overload decides.
		/// </summary>
		private static int FBTYear(string dateAsString)
		{
			int result = 0;
			DateTime parsed;
			if (DateTime.TryParse(dateAsString, out parsed))
				result = FBTYear(parsed);
			return result;
		}

		/// <summary>
		/// Numbers an April-to-March year by the year in which it ends. April to December of year Y
		/// give Y + 1, and January to March of Y give Y. A missing date gives 0.
		/// </summary>
		private static int FBTYear(DateTime? date)
		{
			if (!date.HasValue)
				return 0;
			if (date.Value.Month > 3)
				return date.Value.Year + 1;
			return date.Value.Year;
		}

		/// <summary>
		/// True when the value's text parses as a decimal with the default number style. That style
		/// accepts surrounding whitespace, a leading or trailing sign, a decimal point and group
		/// separators in the current culture. Null gives false.
		/// </summary>
		private static bool IsNumeric(object value)
		{
			decimal parsed;
			return value != null && decimal.TryParse(value.ToString(), out parsed);
		}

		/// <summary>
		/// Returns true when a present value does NOT fit the size rule, so a missing value is
		/// never flagged. The allowed whole digits are digits - decimals. Sign "U" forbids a minus,
		/// and any other sign allows one. Formatting with up to 25 optional decimals drops trailing
		/// zeros, so 12.50 is tested as "12.5". With (11, 0), 12345678901 fits, while 123456789012,
		/// 12.5 and -5 do not. With (13, 2), 12.34 fits and 12.345 does not.
		/// </summary>
		private static bool NotMonetary(decimal? field, string sign, int digits, int decimals)
		{
			if (!field.HasValue)
				return false;
			int wholeDigits = digits - decimals;
			string prefix = sign == "U" ? "^" : "^-?";
			string suffix = decimals > 0 ? "(\\.\\d{1," + decimals + "})?$" : "$";
			return !Regex.IsMatch(field.Value.ToString("0.#########################"), prefix + "\\d{1," + wholeDigits + "}" + suffix);
		}

		/// <summary>
		/// Builds exactly the same test as NotMonetary for decimal values.
		/// </summary>
		private static bool NotNumeric(decimal? field, string sign, int digits, int decimals)
		{
			if (!field.HasValue)
				return false;
			int wholeDigits = digits - decimals;
			string prefix = sign == "U" ? "^" : "^-?";
			string suffix = decimals > 0 ? "(\\.\\d{1," + decimals + "})?$" : "$";
			return !Regex.IsMatch(field.Value.ToString("0.#########################"), prefix + "\\d{1," + wholeDigits + "}" + suffix);
		}

		/// <summary>
		/// Integer version: only the digit count and the sign are checked, and decimals is ignored.
		/// With ("U", 3), 999 fits, while 1000 and -1 are flagged.
		/// </summary>
		private static bool NotNumeric(int? field, string sign, int digits, int decimals = 0)
		{
			if (!field.HasValue)
				return false;
			string prefix = sign == "U" ? "^" : "^-?";
			return !Regex.IsMatch(field.Value.ToString(), prefix + "\\d{1," + digits + "}$");
		}

		/// <summary>
		/// Same digit-count and sign test as the int overload, for long values.
		/// </summary>
		private static bool NotNumeric(long? field, string sign, int digits, int decimals = 0)
		{
			if (!field.HasValue)
				return false;
			string prefix = sign == "U" ? "^" : "^-?";
			return !Regex.IsMatch(field.Value.ToString(), prefix + "\\d{1," + digits + "}$");
		}

		/// <summary>
		/// True when field lies outside the closed band expression ± range. With expression 100 and
		/// range 5, both 95 and 105 are inside, while 94.99 and 105.01 are outside.
		/// </summary>
		private static bool OutsideRange(decimal field, decimal expression, int range)
		{
			return field < expression - range || field > expression + range;
		}

		/// <summary>
		/// Missing input, and values too short to test (usi under 13 or abn under 11 characters
		/// after trimming), are not treated as failures. The usi passes when its first 11
		/// characters equal the abn and the next 2 parse as an integer. It also passes when it
		/// starts with three letters, four digits and two letters. Anything else fails. For abn
		/// "12345678901", usi "1234567890101" passes, and usi "ABC1234DE0000" passes on its
		/// letter-digit pattern alone.
		/// </summary>
		private static bool FailsUSIAlgorithm(string usi, string abn)
		{
			if (usi == null || abn == null)
				return false;
			usi = usi.Trim();
			abn = abn.Trim();
			if (usi.Length < 13 || abn.Length < 11)
				return false;
			int numeric;
			if (usi.Substring(0, 11) == abn && int.TryParse(usi.Substring(11, 2), out numeric))
				return false;
			if (Regex.IsMatch(usi, "^[a-zA-Z]{3}\\d{4}[a-zA-Z]{2}"))
				return false;
			return true;
		}

		/// <summary>
		/// Null is not a failure. Otherwise the trimmed value must be exactly 8 digits whose
		/// weighted sum is a multiple of 11, using weights 7, 9, 8, 4, 6, 3, 5 and 1 in order. For
		/// example, "10000004" sums to 7 + 4 = 11 and passes, while "10000005" sums to 12 and
		/// fails.
		/// </summary>
		private static bool FailsTANAlgorithm(string tan)
		{
			if (tan == null)
				return false;
			tan = tan.Trim();
			decimal numeric;
			// The numeric check comes before the length check, so int.Parse on single characters
			// below cannot throw for digit strings. A sign or decimal point that decimal.TryParse
			// accepts fails the digit pattern instead of reaching int.Parse.
			if (!decimal.TryParse(tan, out numeric) || !Regex.IsMatch(tan, "^[0-9]+$"))
				return true;
			if (tan.Length != 8)
				return true;
			decimal sum = 7 * int.Parse(tan.Substring(0, 1)) + 9 * int.Parse(tan.Substring(1, 1)) + 8 * int.Parse(tan.Substring(2, 1)) + 4 * int.Parse(tan.Substring(3, 1)) + 6 * int.Parse(tan.Substring(4, 1)) + 3 * int.Parse(tan.Substring(5, 1)) + 5 * int.Parse(tan.Substring(6, 1)) + int.Parse(tan.Substring(7, 1));
			return sum % 11 != 0;
		}

		/// <summary>
		/// Null is not a failure. Otherwise the trimmed value must be exactly 11 digits, with the
		/// regex rejecting signs, inner spaces or a decimal point before int.Parse is reached. One
		/// is subtracted from the first digit before weighting, the weights are 10, 1, 3, 5, 7, 9,
		/// 11, 13, 15, 17 and 19, and the sum must be a multiple of 89. For example, "10000000000"
		/// gives 10 × 0 = 0 and passes, while "20000000000" gives 10 and fails.
		/// </summary>
		private static bool FailsABNAlgorithm(string abn)
		{
			if (abn == null)
				return false;
			abn = abn.Trim();
			decimal numeric;
			if (!decimal.TryParse(abn, out numeric) || !Regex.IsMatch(abn, "^[0-9]+$"))
				return true;
			if (abn.Length != 11)
				return true;
			decimal sum = 10 * (int.Parse(abn.Substring(0, 1)) - 1) + int.Parse(abn.Substring(1, 1)) + 3 * int.Parse(abn.Substring(2, 1)) + 5 * int.Parse(abn.Substring(3, 1)) + 7 * int.Parse(abn.Substring(4, 1)) + 9 * int.Parse(abn.Substring(5, 1)) + 11 * int.Parse(abn.Substring(6, 1)) + 13 * int.Parse(abn.Substring(7, 1)) + 15 * int.Parse(abn.Substring(8, 1)) + 17 * int.Parse(abn.Substring(9, 1)) + 19 * int.Parse(abn.Substring(10, 1));
			return sum % 89 != 0;
		}

		/// <summary>
		/// Null is not a failure. Otherwise exactly 9 digits are needed. The first eight are
		/// weighted 8 down to 1, and the ninth must equal (10 - sum mod 10) mod 10. For "000000019"
		/// the sum is 1 (the eighth digit times 1), so the expected check digit is 9 and it passes.
		/// "000000010" fails because its check digit 0 differs from 9.
		/// </summary>
		private static bool FailsACNAlgorithm(string acn)
		{
			if (acn == null)
				return false;
			acn = acn.Trim();
			decimal numeric;
			if (!decimal.TryParse(acn, out numeric) || !Regex.IsMatch(acn, "^[0-9]+$"))
				return true;
			if (acn.Length != 9)
				return true;
			decimal sum = 8 * int.Parse(acn.Substring(0, 1)) + 7 * int.Parse(acn.Substring(1, 1)) + 6 * int.Parse(acn.Substring(2, 1)) + 5 * int.Parse(acn.Substring(3, 1)) + 4 * int.Parse(acn.Substring(4, 1)) + 3 * int.Parse(acn.Substring(5, 1)) + 2 * int.Parse(acn.Substring(6, 1)) + int.Parse(acn.Substring(7, 1));
			decimal checkDigit = int.Parse(acn.Substring(8, 1));
			decimal remainder = sum % 10;
			return (10 - remainder) % 10 != checkDigit;
		}

		/// <summary>
		/// Null is not a failure. Leading zeros are stripped before every other test, so length is
		/// counted without them. The rest must be all digits and exactly 8 or 9 long; shorter
		/// values fail here, and longer ones fall through to the final return true. The first seven
		/// digits are weighted 1, 4, 3, 7, 5, 8 and 6, and the total must be a multiple of 11.
		/// ValidateReport applies this to each group member's identifier.
		/// </summary>
		private static bool FailsTFNAlgorithm(string tfn)
		{
			if (tfn == null)
				return false;
			tfn = tfn.Trim();
			tfn = Regex.Replace(tfn, "^0+", "");
			decimal numeric;
			if (!decimal.TryParse(tfn, out numeric))
				return true;
			if (!Regex.IsMatch(tfn, "^[0-9]+$"))
				return true;
			if (tfn.Length < 8)
				return true;
			decimal sum = int.Parse(tfn.Substring(0, 1)) + 4 * int.Parse(tfn.Substring(1, 1)) + 3 * int.Parse(tfn.Substring(2, 1)) + 7 * int.Parse(tfn.Substring(3, 1)) + 5 * int.Parse(tfn.Substring(4, 1)) + 8 * int.Parse(tfn.Substring(5, 1)) + 6 * int.Parse(tfn.Substring(6, 1));
			decimal eighthWeighted = 9 * int.Parse(tfn.Substring(7, 1));
			// An 8-digit value adds only its eighth digit, weighted 10; the weight-9 term computed
			// above is not used. For example, "10000001" gives 1 + 10 = 11 and passes.
			if (tfn.Length == 8)
			{
				decimal lastWeighted = 10 * int.Parse(tfn.Substring(7, 1));
				return (sum + lastWeighted) % 11 != 0;
			}
			// A 9-digit value adds the eighth digit weighted 9 and the ninth weighted 10. For
			// example, "100000001" gives 1 + 0 + 10 = 11 and passes.
			if (tfn.Length == 9)
			{
				decimal lastWeighted = 10 * int.Parse(tfn.Substring(8, 1));
				return (sum + eighthWeighted + lastWeighted) % 11 != 0;
			}
			return true;
		}

		/// <summary>
		/// Picks trueVal or falseVal according to expression, and turns a missing pick into 0, so
		/// the result is never null. For example, (false, 5, null) gives 0.
		/// </summary>
		private static decimal ConditionalValue(bool expression, decimal? trueVal, decimal? falseVal)
		{
			if (!expression)
				return falseVal.GetValueOrDefault();
			return trueVal.GetValueOrDefault();
		}

		/// <summary>
		/// Parses with the current culture. Text that does not parse, including null, leaves the
		/// result at 0, because TryParse sets its out value to 0 on failure.
		/// </summary>
		private static decimal AsNumeric(string value)
		{
			decimal result;
			decimal.TryParse(value, out result);
			return result;
		}

		/// <summary>
		/// Converts the flags text into RegexOptions and defers to IsMatch, so a missing number
		/// still gives no match.
		/// </summary>
		private static bool RegexMatch(int? field, string expression, string flags = "")
		{
			return IsMatch(field, expression, GetRegexOption(flags));
		}

		/// <summary>
		/// Same flag conversion for text, so a null string still gives no match instead of an
		/// exception.
		/// </summary>
		private static bool RegexMatch(string field, string expression, string flags = "")
		{
			return IsMatch(field, expression, GetRegexOption(flags));
		}

		/// <summary>
		/// Reads each character as a flag: i, m, s, n and x map to IgnoreCase, Multiline,
		/// Singleline, ExplicitCapture and IgnorePatternWhitespace, combined with bitwise OR.
		/// Unknown characters are ignored and repeats change nothing, so "ixi" gives IgnoreCase |
		/// IgnorePatternWhitespace. The "" default gives None, while a null flags string throws on
		/// ToCharArray.
		/// </summary>
		private static RegexOptions GetRegexOption(string flags)
		{
			RegexOptions options = RegexOptions.None;
			foreach (char flag in flags.ToCharArray())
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
		/// Builds the positional predicate that locations append to the context path. For example,
		/// 3 gives "[3]", while 0 or a negative index gives "", so the path then names the context
		/// element without a position.
		/// </summary>
		public string OccurrenceIndex(int occurrenceIndex)
		{
			if (occurrenceIndex <= 0)
				return "";
			return "[" + occurrenceIndex + "]";
		}

		/// <summary>
		/// Runs every rule against one report in the order written and returns the messages
		/// collected, which is an empty list when nothing fails. Each rule is a separate if-block.
		/// It builds one message with a code, an Error severity, a description, an optional long
		/// description, a location and a RuleIdentifier parameter, and often adds the values
		/// involved as further parameters. A failing rule never stops later ones. A null report
		/// throws at the first field read, after ConsumedReport has been set.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public List<ProcessMessageDocument> ValidateReport(RDTIS2018 report)
		{
			var response = new List<ProcessMessageDocument>();
			// Set before any check reads the report, so ConsumedReport refers to this report even
			// if a later check throws.
			ConsumedReport = report;

			// Exactly one reporting-party context is required, so a count of 0 or of 2 both raise
			// this message. The location uses the last occurrence, which points at the surplus
			// context when there are several.
			if (!(Count(report.RPCount) == 1)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.430296",
					Severity = ProcessMessageSeverity.Error,
					Description = "Invalid context. The number of Reporting party contexts must equal 1",
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPLastOccurrenceIndex),	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.000209" } ,
				};
				response.Add(responseItem);
			}

			// Each of the four reporting-party context kinds (RP, RPCTAUS, RPCTFOR and
			// RPYPrevious) gets this scheme comparison only when that context exists. All four
			// share one code and rule identifier and differ only in the occurrence index used for
			// the location. The comparison is ordinal and case-sensitive, and a null scheme counts
			// as different.
			if (report.RPExists &&
				report.RPIdentifierScheme != "http://www.pribeza.gov.au/tfn") {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.001021",
					Severity = ProcessMessageSeverity.Error,
					Description = "Invalid identifier scheme.",
					LongDescription = @"Invalid identifier scheme.  Indentifier scheme must be set to ""http://www.pribeza.gov.au/tfn""" ,
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001021" } ,
				};
				response.Add(responseItem);
			}

			// Same scheme check for the Australian concession-type context, located at its own
			// occurrence.
			if (report.RPCTAUSExists &&
				report.RPCTAUSIdentifierScheme != "http://www.pribeza.gov.au/tfn") {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.001021",
					Severity = ProcessMessageSeverity.Error,
					Description = "Invalid identifier scheme.",
					LongDescription = @"Invalid identifier scheme.  Indentifier scheme must be set to ""http://www.pribeza.gov.au/tfn""" ,
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPCTAUSOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001021" } ,
				};
				response.Add(responseItem);
			}

			// Same scheme check for the Foreign concession-type context.
			if (report.RPCTFORExists &&
				report.RPCTFORIdentifierScheme != "http://www.pribeza.gov.au/tfn") {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.001021",
					Severity = ProcessMessageSeverity.Error,
					Description = "Invalid identifier scheme.",
					LongDescription = @"Invalid identifier scheme.  Indentifier scheme must be set to ""http://www.pribeza.gov.au/tfn""" ,
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPCTFOROccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001021" } ,
				};
				response.Add(responseItem);
			}

			// Same scheme check for the previous-year context.
			if (report.RPYPreviousExists &&
				report.RPYPreviousIdentifierScheme != "http://www.pribeza.gov.au/tfn") {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.001021",
					Severity = ProcessMessageSeverity.Error,
					Description = "Invalid identifier scheme.",
					LongDescription = @"Invalid identifier scheme.  Indentifier scheme must be set to ""http://www.pribeza.gov.au/tfn""" ,
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPYPreviousOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001021" } ,
				};
				response.Add(responseItem);
			}

			// When the Australian concession-type context exists, it must carry the reporting
			// company's TFN. String inequality is ordinal, so a null on one side and a value on
			// the other raises this, while two nulls pass.
			if (report.RPCTAUSExists &&
				report.RPCTAUSIdentifierTFN != report.RPIdentifierTFN) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438000",
					Severity = ProcessMessageSeverity.Error,
					Description = "The supplied Reporting Company, Concession Type Australian TFN must be the same as the reporting Company TFN",
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPCTAUSOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438000" } ,
				};
				response.Add(responseItem);
			}

			// Same identity rule for the Foreign concession-type context, with its own code.
			if (report.RPCTFORExists &&
				report.RPCTFORIdentifierTFN != report.RPIdentifierTFN) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438001",
					Severity = ProcessMessageSeverity.Error,
					Description = "The supplied Reporting Company, Concession Type Foreign TFN must be the same as the reporting Company TFN",
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPCTFOROccurrenceIndex) + "/xbrli:entity/xbrli:identifier",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438001" } ,
				};
				response.Add(responseItem);
			}

			// Raises a single message however many members repeat the company's TFN. The location
			// points at the reporting-party context rather than at a member. A null member
			// collection skips the rule.
			if (report.GMContextCollection != null && report.GMContextCollection.Any(TFNRepeat => TFNRepeat.IdentifierTFN == report.RPIdentifierTFN)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438003",
					Severity = ProcessMessageSeverity.Error,
					Description = "The supplied Group Member TFN must not be the same as the reporting Company TFN",
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438003" } ,
				};
				response.Add(responseItem);
			}

			// These concession-type contexts are optional, unlike the reporting-party context: 0
			// or 1 passes, and only 2 or more raise a message.
			if (Count(report.RPCTAUSCount) > 1) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438004",
					Severity = ProcessMessageSeverity.Error,
					Description = "The number of Reporting party: Concession Type Australian contexts must not exceed 1",
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPCTAUSLastOccurrenceIndex),	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438004" } ,
				};
				response.Add(responseItem);
			}

			if (Count(report.RPCTFORCount) > 1) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438005",
					Severity = ProcessMessageSeverity.Error,
					Description = "The number of Reporting party: Concession Type Foreign contexts must not exceed 1",
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPCTFORLastOccurrenceIndex),	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438005" } ,
				};
				response.Add(responseItem);
			}

			// Count ignores null entries, so the limit applies to the non-null member contexts: 19
			// pass and 20 fail.
			if (Count(report.GMContextCollection) > 19) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438006",
					Severity = ProcessMessageSeverity.Error,
					Description = "The number of Group Member contexts must not exceed 19"
					,
				};
				// Location is set after the initializer because it reads the last member's last
				// occurrence index. A null or empty collection falls back to 0, which
				// OccurrenceIndex turns into no position.
				responseItem.Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.GMContextCollection == null ? 0 : report.GMContextCollection.Count()== 0 ? 0 : report.GMContextCollection.Last().LastOccurrenceIndex);
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438006" } ,
				};
				response.Add(responseItem);
			}

			// Mandatory-field checks test only HasValue, so a supplied false is acceptable. The
			// parameter value is "" here and is replaced with _emptyParameterValue by the final
			// pass.
			if (!report.RDTIS1.HasValue) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.001001",
					Severity = ProcessMessageSeverity.Error,
					Description = "Mandatory field not supplied",
					Location = "/xbrli:xbrl/pyin.02.07:Report.Amendment.Indicator",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438009" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS1", Value = GetValueOrEmpty(report.RDTIS1) });
				response.Add(responseItem);
			}

			// NotMonetary with "U", 11 and 0 accepts a missing value or a non-negative whole
			// number of at most 11 digits, so -1, 0.5 and 123456789012 each raise code 400011.
			// Every amount field reuses this same code and text; only the location and the
			// parameter tell the messages apart.
			if (NotMonetary(report.RDTIS3, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.ResearchAndDevelopmentAccountingExpenditureAddBack.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438010" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS3", Value = report.RDTIS3.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// Australian and Foreign variants of one element share a rule identifier and are told
			// apart by the contextRef in the location, taken from RPCTAUSId or RPCTFORId. A null
			// id concatenates as "", giving contextRef=''.
			if (NotMonetary(report.RDTIS4, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.09:Expense.ResearchAndDevelopment.ContractedExpenditureResearchServiceProvider.Amount[@contextRef='" + report.RPCTAUSId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438011" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS4", Value = report.RDTIS4.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS5, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.09:Expense.ResearchAndDevelopment.ContractedExpenditureResearchServiceProvider.Amount[@contextRef='" + report.RPCTFORId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438011" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS5", Value = report.RDTIS5.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS6, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.09:Expense.ResearchAndDevelopment.ContractedExpenditureNonResearchServiceProvider.Amount[@contextRef='" + report.RPCTAUSId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438012" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS6", Value = report.RDTIS6.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS7, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.09:Expense.ResearchAndDevelopment.ContractedExpenditureNonResearchServiceProvider.Amount[@contextRef='" + report.RPCTFORId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438012" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS7", Value = report.RDTIS7.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS8, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/lrla.02.12:Remuneration.WagesAndSalaries.Salary.Amount[@contextRef='" + report.RPCTAUSId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438013" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS8", Value = report.RDTIS8.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS9, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/lrla.02.12:Remuneration.WagesAndSalaries.Salary.Amount[@contextRef='" + report.RPCTFORId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438013" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS9", Value = report.RDTIS9.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS10, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.OtherExpenditureRegisteredResearchAgency.Amount[@contextRef='" + report.RPCTAUSId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438014" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS10", Value = report.RDTIS10.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS11, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.OtherExpenditureRegisteredResearchAgency.Amount[@contextRef='" + report.RPCTFORId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438014" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS11", Value = report.RDTIS11.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS12, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.Feedstock.Amount[@contextRef='" + report.RPCTAUSId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438015" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS12", Value = report.RDTIS12.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS13, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.Feedstock.Amount[@contextRef='" + report.RPCTFORId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438015" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS13", Value = report.RDTIS13.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS14, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.AssociatesExpenditure.Amount[@contextRef='" + report.RPCTAUSId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438016" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS14", Value = report.RDTIS14.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS15, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.AssociatesExpenditure.Amount[@contextRef='" + report.RPCTFORId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438016" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS15", Value = report.RDTIS15.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS16, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.DeclineInValuePlantAndDepreciatingAssets.Amount[@contextRef='" + report.RPCTAUSId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438017" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS16", Value = report.RDTIS16.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS17, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.DeclineInValuePlantAndDepreciatingAssets.Amount[@contextRef='" + report.RPCTFORId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438017" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS17", Value = report.RDTIS17.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS18, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.BalancingLosses.Amount[@contextRef='" + report.RPCTAUSId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438018" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS18", Value = report.RDTIS18.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS19, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.BalancingLosses.Amount[@contextRef='" + report.RPCTFORId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438018" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS19", Value = report.RDTIS19.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS20, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.CooperativeResearchCentreContributions.Amount[@contextRef='" + report.RPCTAUSId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438019" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS20", Value = report.RDTIS20.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS21, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.CooperativeResearchCentreContributions.Amount[@contextRef='" + report.RPCTFORId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438019" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS21", Value = report.RDTIS21.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// The overall total is located in the main reporting-party context through RPId. It
			// shares its rule identifier with the two per-context totals that follow.
			if (NotMonetary(report.RDTIS24, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.AllocatedTotal.Amount[@contextRef='" + report.RPId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438020" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS24", Value = report.RDTIS24.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS22, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.AllocatedTotal.Amount[@contextRef='" + report.RPCTAUSId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438020" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS22", Value = report.RDTIS22.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS23, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.AllocatedTotal.Amount[@contextRef='" + report.RPCTFORId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438020" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS23", Value = report.RDTIS23.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// Runs only when the Australian total is supplied, and missing addends count as 0.
			// With RDTIS4 = 100, RDTIS6 = 200 and the other seven missing, a total of 300 passes
			// and 301 fails. The comparison is exact decimal equality with no tolerance.
			if (report.RDTIS22 != null &&
				
				report.RDTIS22 !=
				(report.RDTIS4.GetValueOrDefault() + 
				report.RDTIS6.GetValueOrDefault() + 
				report.RDTIS8.GetValueOrDefault() + 
				report.RDTIS10.GetValueOrDefault() + 
				report.RDTIS12.GetValueOrDefault() + 
				report.RDTIS14.GetValueOrDefault() + 
				report.RDTIS16.GetValueOrDefault() + 
				report.RDTIS18.GetValueOrDefault() + 
				report.RDTIS20.GetValueOrDefault())) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438021",
					Severity = ProcessMessageSeverity.Error,
					Description = "Australian owned R&D Total of allocated notional deductions is incorrect",
					LongDescription = "Australian owned R&D Total of allocated notional deductions must equal the sum of Australian owned R&D amounts",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.AllocatedTotal.Amount[@contextRef='" + report.RPCTAUSId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438021" } ,
				};
				// The total comes first and then each addend in the order summed, so the sum can
				// be recomputed from the message's parameters alone.
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS22", Value = report.RDTIS22.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS4", Value = report.RDTIS4.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS6", Value = report.RDTIS6.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS8", Value = report.RDTIS8.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS10", Value = report.RDTIS10.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS12", Value = report.RDTIS12.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS14", Value = report.RDTIS14.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS16", Value = report.RDTIS16.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS18", Value = report.RDTIS18.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS20", Value = report.RDTIS20.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// Foreign counterpart of the previous rule: the same nine categories, taken from the
			// odd-numbered fields that sit in the Foreign context.
			if (report.RDTIS23 != null &&
				
				report.RDTIS23 !=
				(report.RDTIS5.GetValueOrDefault() + 
				report.RDTIS7.GetValueOrDefault() + 
				report.RDTIS9.GetValueOrDefault() + 
				report.RDTIS11.GetValueOrDefault() + 
				report.RDTIS13.GetValueOrDefault() + 
				report.RDTIS15.GetValueOrDefault() + 
				report.RDTIS17.GetValueOrDefault() + 
				report.RDTIS19.GetValueOrDefault() + 
				report.RDTIS21.GetValueOrDefault())) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438022",
					Severity = ProcessMessageSeverity.Error,
					Description = "Foreign owned R&D Total of allocated notional deductions is incorrect",
					LongDescription = "Foreign owned R&D Total of allocated notional deductions must equal the sum of Foreign owned R&D amounts",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.AllocatedTotal.Amount[@contextRef='" + report.RPCTFORId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438022" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS23", Value = report.RDTIS23.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS5", Value = report.RDTIS5.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS7", Value = report.RDTIS7.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS9", Value = report.RDTIS9.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS11", Value = report.RDTIS11.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS13", Value = report.RDTIS13.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS15", Value = report.RDTIS15.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS17", Value = report.RDTIS17.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS19", Value = report.RDTIS19.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS21", Value = report.RDTIS21.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// Fires when the overall total is missing as well as when it is exactly 0. A negative
			// value is not caught here but by the unsigned format check on the same field.
			if (report.RDTIS24 == null ||
				report.RDTIS24 == 0) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438024",
					Severity = ProcessMessageSeverity.Error,
					Description = "Total Notional R&D deductions must be greater than zero",
					LongDescription = "If lodging the Research and Development Tax Incentive Schedule the Total Notional R&D deductions must be greater than zero",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.AllocatedTotal.Amount[@contextRef='" + report.RPId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438024" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS24", Value = report.RDTIS24.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// The sum of both allocated totals, with missing ones as 0, decides which of this rule
			// and the next applies. At 20000 or more, the overall total must equal that sum. The
			// != is a lifted comparison, so a missing RDTIS24 counts as unequal and raises the
			// message. For example, 15000 + 6000 = 21000 requires RDTIS24 = 21000.
			if ((report.RDTIS22.GetValueOrDefault() +
				
				report.RDTIS23.GetValueOrDefault()
				 >= 20000 &&
				
				report.RDTIS24 !=
				report.RDTIS22.GetValueOrDefault() +
				report.RDTIS23.GetValueOrDefault())) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438025",
					Severity = ProcessMessageSeverity.Error,
					Description = "Total Notional R&D deductions is incorrect",
					LongDescription = "If the sum of Australian and Foreign owned R&D Total of allocated notional deductions is equal to or greater than $20,000 then the Total Notional R&D deductions must equal the sum of Australian and Foreign owned R&D Total of allocated notional deductions",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.AllocatedTotal.Amount[@contextRef='" + report.RPId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438025" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS22", Value = report.RDTIS22.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS23", Value = report.RDTIS23.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS24", Value = report.RDTIS24.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// Below 20000, the overall total must instead equal RDTIS4 + RDTIS5 + RDTIS20 +
			// RDTIS21, and a missing RDTIS24 reads as 0. For example, totals of 5000 and 3000 make
			// 8000; with RDTIS4 = 2000, RDTIS21 = 1000 and the others missing, RDTIS24 must be
			// 3000. With nothing supplied, 0 equals 0, so this rule passes and 438024 reports the
			// empty total.
			if ((report.RDTIS22.GetValueOrDefault() +
				
				report.RDTIS23.GetValueOrDefault()
				 < 20000 &&
				
				report.RDTIS24.GetValueOrDefault() !=
				(report.RDTIS4.GetValueOrDefault() + 
				report.RDTIS5.GetValueOrDefault() + 
				report.RDTIS20.GetValueOrDefault() + 
				report.RDTIS21.GetValueOrDefault()))) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438026",
					Severity = ProcessMessageSeverity.Error,
					Description = "Total Notional R&D deductions is incorrect",
					LongDescription = "If the sum of Australian and Foreign owned R&D Total of allocated notional deductions is less than $20,000 then Total Notional R&D deductions must equal the sum of Australian and Foreign owned R&D expenditure Research service provider amounts plus the sum of Australian and Foreign owned R&D expenditure Cooperative Research Centre contributions amounts",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.AllocatedTotal.Amount[@contextRef='" + report.RPId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438026" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS22", Value = report.RDTIS22.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS23", Value = report.RDTIS23.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS24", Value = report.RDTIS24.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS4", Value = report.RDTIS4.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS5", Value = report.RDTIS5.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS20", Value = report.RDTIS20.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS21", Value = report.RDTIS21.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// This amount and the others up to RDTIS34 are located by element name alone, with no
			// contextRef predicate, unlike the per-context expenditure fields above.
			if (NotMonetary(report.RDTIS25, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Income.ResearchAndDevelopment.FeedstockRevenueTotal.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438027" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS25", Value = report.RDTIS25.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS26, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.FeedstockInput.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438028" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS26", Value = report.RDTIS26.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS27, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Income.ResearchAndDevelopment.FeedstockNet.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438029" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS27", Value = report.RDTIS27.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS28, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/gfagg.02.03:ResearchAndDevelopment.GovernmentGrantsAndRecoupments.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438030" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS28", Value = report.RDTIS28.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS29, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.RecoupmentRelated.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438031" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS29", Value = report.RDTIS29.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS30, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.GrantRelated.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438032" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS30", Value = report.RDTIS30.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// Like RDTIS46 and RDTIS48 further down, this amount allows cents. With 13 and 2 it
			// permits up to 11 whole digits and 1 or 2 decimals, so 1234.56 passes and 1234.567
			// fails.
			if (NotMonetary(report.RDTIS31, "U", 13, 2)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/gfagc.02.04:TaxConcession.ResearchAndDevelopment.GovernmentGrantsRecoupmentsClawback.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438033" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS31", Value = report.RDTIS31.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS32, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.AssociatesUnpaid.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438034" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS32", Value = report.RDTIS32.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS33, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.AssociatesClaimed.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438035" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS33", Value = report.RDTIS33.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS34, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.AssociatesNotClaimed.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438036" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS34", Value = report.RDTIS34.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// Applies only when RDTIS34 is supplied. It must equal RDTIS14 + RDTIS15, with missing
			// addends as 0, so Australian 700 and Foreign 300 require 1000.
			if (report.RDTIS34 != null &&
				
				report.RDTIS34 !=
				(report.RDTIS14.GetValueOrDefault() + 
				report.RDTIS15.GetValueOrDefault())) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438037",
					Severity = ProcessMessageSeverity.Error,
					Description = "R&D expenditure paid to associates is incorrect",
					LongDescription = "R&D expenditure paid to associates in the current year must equal the sum of Australian and Foreign owned R&D expenditure paid to associates in the current year",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.AssociatesNotClaimed.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438037" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS34", Value = report.RDTIS34.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS14", Value = report.RDTIS14.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS15", Value = report.RDTIS15.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// Same element as RDTIS51 further down, but located in the main reporting-party
			// context; RDTIS51 uses the previous-year context.
			if (NotMonetary(report.RDTIS35, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.AssociatesCarriedForward.Amount[@contextRef='" + report.RPId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438038" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS35", Value = report.RDTIS35.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// The carried-forward balance must equal RDTIS51 + RDTIS32 - RDTIS33 - RDTIS34, with
			// missing values as 0, and the rule is skipped when RDTIS35 is missing. For example,
			// 1000 brought forward + 500 incurred - 200 claimed otherwise - 300 paid requires
			// 1000.
			if (report.RDTIS35 != null &&
				
				report.RDTIS35 !=
				report.RDTIS51.GetValueOrDefault() +
				report.RDTIS32.GetValueOrDefault() -
				report.RDTIS33.GetValueOrDefault() -
				report.RDTIS34.GetValueOrDefault()) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438061",
					Severity = ProcessMessageSeverity.Error,
					Description = "R&D expenditure incurred to associates to be carried forward is incorrect.",
					LongDescription = @"""R&D expenditure incurred to associates to be carried forward"" must equal ""R&D expenditure to associates incurred in prior year, not paid, not claimed (carried forward)"" plus ""Current year R&D expenditure incurred to associates"" minus ""Current year R&D expenditure incurred to associates claimed under other provisions"" minus ""R&D expenditure paid to associates in the current year"".",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.AssociatesCarriedForward.Amount[@contextRef='" + report.RPId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438039" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS35", Value = report.RDTIS35.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS51", Value = report.RDTIS51.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS32", Value = report.RDTIS32.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS33", Value = report.RDTIS33.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS34", Value = report.RDTIS34.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// Mandatory indicator: only a missing value fails, and both true and false are
			// accepted.
			if (!report.RDTIS36.HasValue) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.001001",
					Severity = ProcessMessageSeverity.Error,
					Description = "Mandatory field not supplied",
					Location = "/xbrli:xbrl/gfagc.02.04:TaxConcession.ExemptEntityOwnership.Indicator",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438040" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS36", Value = GetValueOrEmpty(report.RDTIS36) });
				response.Add(responseItem);
			}

			// Company turnover is located in the main reporting-party context and shares its rule
			// identifier with each member's turnover check inside the member loop.
			if (NotMonetary(report.RDTIS38, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/gfagc.02.04:TaxConcession.ResearchAndDevelopment.TaxOffsetEntityTurnover.Amount[@contextRef='" + report.RPId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438042" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS38", Value = report.RDTIS38.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// Raises a single message when at least one member has a turnover and the company's
			// own RDTIS38 is missing; members without RDTIS42 do not count. The RDTIS42 parameter
			// holds the literal text "RDTIS42" rather than any member's amount.
			if (report.GMContextCollection != null && report.GMContextCollection.Any(RDTIS42Repeat => RDTIS42Repeat.RDTIS42.HasValue) &&
				!report.RDTIS38.HasValue) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438043",
					Severity = ProcessMessageSeverity.Error,
					Description = "With one or more Group Members present, the reporting Company turnover must be present",
					Location = "/xbrli:xbrl/gfagc.02.04:TaxConcession.ResearchAndDevelopment.TaxOffsetEntityTurnover.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438043" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS42", Value = "RDTIS42" });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS38", Value = report.RDTIS38.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// Exclusion amount that the aggregated-turnover sum below subtracts.
			if (NotMonetary(report.RDTIS43, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/gfagc.02.05:TaxConcession.ResearchAndDevelopment.TaxOffsetTurnoverExclusion.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438047" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS43", Value = report.RDTIS43.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS44, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/gfagc.02.04:TaxConcession.ResearchAndDevelopment.TaxOffsetTurnoverTotal.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438048" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS44", Value = report.RDTIS44.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// RDTIS37 == false is a lifted comparison that is true only for a supplied false, so a
			// missing RDTIS37 skips this rule. When it is false, RDTIS44 must be present and below
			// 20000000: 19999999 passes, while 20000000 or a missing value fails.
			if (report.RDTIS37 == false &&
				(report.RDTIS44 == null ||
				report.RDTIS44 >= 20000000)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438049",
					Severity = ProcessMessageSeverity.Error,
					Description = "The indicated Aggregated Turnover is incorrect",
					LongDescription = "With an indicated Aggregated Turnover of less than $20 million, the Aggregated Turnover must be present and less than $20 million",
					Location = "/xbrli:xbrl/gfagc.02.04:TaxConcession.ResearchAndDevelopment.TaxOffsetTurnoverTotal.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438049" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS37", Value = GetValueOrEmpty(report.RDTIS37) });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS44", Value = report.RDTIS44.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// Applies only when RDTIS44 is supplied. Aggregated turnover must equal RDTIS38 + the
			// sum of every member's RDTIS42 + RDTIS52 - RDTIS43, with missing values and a null
			// member collection counting as 0. For example, 5000000 + (2000000 + 1000000) + 0 -
			// 500000 requires 7500000.
			if (report.RDTIS44 != null &&
				
				report.RDTIS44 !=
				(report.RDTIS38.GetValueOrDefault() + (report.GMContextCollection == null ? 0 : report.GMContextCollection.Sum(f => f.RDTIS42.GetValueOrDefault())) + 
				report.RDTIS52.GetValueOrDefault() - 
				report.RDTIS43.GetValueOrDefault())) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438050",
					Severity = ProcessMessageSeverity.Error,
					Description = "Aggregated Turnover is incorrect",
					LongDescription = "Aggregated Turnover must equal the reporting Company turnover plus the sum of Group Member turnovers minus amounts excluded from aggregated turnover",
					Location = "/xbrli:xbrl/gfagc.02.04:TaxConcession.ResearchAndDevelopment.TaxOffsetTurnoverTotal.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438050" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS44", Value = report.RDTIS44.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS38", Value = report.RDTIS38.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS42", Value = "RDTIS42" });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS52", Value = report.RDTIS52.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS43", Value = report.RDTIS43.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// Refundable notional total, which the next two rules compare with RDTIS24 and with
			// RDTIS47.
			if (NotMonetary(report.RDTIS45, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/gfagc.02.04:TaxConcession.ResearchAndDevelopment.TaxOffsetNotionalRefundable.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438051" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS45", Value = report.RDTIS45.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// Both indicators must be supplied as false, and a missing one skips the rule. RDTIS45
			// must then equal RDTIS24, each read as 0 when missing, so leaving both missing
			// passes.
			if (report.RDTIS36 == false &&
				report.RDTIS37 == false &&
				
				report.RDTIS45.GetValueOrDefault() !=
				report.RDTIS24.GetValueOrDefault()) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438052",
					Severity = ProcessMessageSeverity.Error,
					Description = "Refundable tax offset Total notional R&D deductions must equal the Total notional R&D deductions",
					LongDescription = "The Refundable R&D tax offset is being claimed: 'Exempt entity ownership of 50% or greater' question is 'No', 'Aggregated turnover of $20 million or greater' question is 'No' and the Refundable tax offset Total notional R&D deductions is not equal to the Total notional R&D deductions",
					Location = "/xbrli:xbrl/gfagc.02.04:TaxConcession.ResearchAndDevelopment.TaxOffsetNotionalRefundable.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438052" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS36", Value = GetValueOrEmpty(report.RDTIS36) });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS37", Value = GetValueOrEmpty(report.RDTIS37) });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS45", Value = report.RDTIS45.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS24", Value = report.RDTIS24.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// Supplying both RDTIS45 and RDTIS47 is the error in itself, whatever their values,
			// including two zeros.
			if (report.RDTIS45 != null &&
				report.RDTIS47 != null) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438053",
					Severity = ProcessMessageSeverity.Error,
					Description = "Only a Refundable or Non-refundable tax offset is claimable.",
					LongDescription = "Only a Refundable or Non-refunable tax offset Total notional R&D deductions should be present",
					Location = "/xbrli:xbrl/gfagc.02.04:TaxConcession.ResearchAndDevelopment.TaxOffsetNotionalRefundable.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438053" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS45", Value = report.RDTIS45.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS47", Value = report.RDTIS47.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// Refundable offset amount allowing cents: up to 11 whole digits and 2 decimals.
			if (NotMonetary(report.RDTIS46, "U", 13, 2)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/gfagc.02.04:TaxConcession.ResearchAndDevelopment.TaxOffsetRefundable.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438054" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS46", Value = report.RDTIS46.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			if (NotMonetary(report.RDTIS47, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/gfagc.02.04:TaxConcession.ResearchAndDevelopment.TaxOffsetNotionalNonRefundable.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438056" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS47", Value = report.RDTIS47.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// Here GetValueOrDefault reads a missing indicator as false, so the rule needs at
			// least one supplied true. RDTIS47 must then equal RDTIS24, with missing values as 0.
			// With RDTIS36 false and RDTIS37 missing the rule is skipped, and 438066 below asks
			// for RDTIS37 instead.
			if ((report.RDTIS36.GetValueOrDefault() == true||
				report.RDTIS37.GetValueOrDefault() == true) &&
				
				report.RDTIS47.GetValueOrDefault() !=
				report.RDTIS24.GetValueOrDefault()) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438057",
					Severity = ProcessMessageSeverity.Error,
					Description = "Non-refundable tax offset Total notional R&D deductions must equal the Total notional R&D deductions",
					LongDescription = "The Non-refundable R&D tax offset is being claimed: Group Totals Turnover is $20 million or greater or 'Exempt entity ownership of 50% or greater' question is 'Yes' or 'Aggregated turnover of $20 million or greater' question is 'Yes' and the Non-refundable tax offset Total notional R&D deductions is not equal to the Total notional R&D deductions",
					Location = "/xbrli:xbrl/gfagc.02.04:TaxConcession.ResearchAndDevelopment.TaxOffsetNotionalNonRefundable.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438057" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS36", Value = GetValueOrEmpty(report.RDTIS36) });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS37", Value = GetValueOrEmpty(report.RDTIS37) });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS47", Value = report.RDTIS47.GetValueOrDefault().ToString() });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS24", Value = report.RDTIS24.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// Non-refundable offset amount allowing cents, with the same limits as RDTIS46.
			if (NotMonetary(report.RDTIS48, "U", 13, 2)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/gfagc.02.04:TaxConcession.ResearchAndDevelopment.TaxOffsetNonRefundable.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438058" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS48", Value = report.RDTIS48.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// Member TFNs are compared as strings with default equality, so "123" and " 123"
			// differ, and two members with no TFN count as duplicates. A null collection passes
			// null, which HasDuplicateValues treats as no duplicates.
			if (HasDuplicateValues(report.GMContextCollection == null ? null : report.GMContextCollection.Select(f => f.IdentifierTFN))) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438060",
					Severity = ProcessMessageSeverity.Error,
					Description = "Group Member context TFN duplicated. Unique TFN required"
					,
				};
				// DuplicateValueIndex returns the position of the second occurrence, so the
				// location names that member's context id. For example, TFNs {"A","B","A"} give
				// index 2, the third member.
				responseItem.Location = "/xbrli:xbrl/xbrli:context[@id='" + report.GMContextCollection[DuplicateValueIndex(report.GMContextCollection.Select(f => f.IdentifierTFN))].Id + "']/xbrli:entity/xbrli:identifier";
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438060" } ,
				};
				response.Add(responseItem);
			}

			// Previous-year amount of the same element as RDTIS35, located by RPYPreviousId. It
			// feeds the carried-forward sum checked earlier.
			if (NotMonetary(report.RDTIS51, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/bafpr3.02.08:Expense.ResearchAndDevelopment.AssociatesCarriedForward.Amount[@contextRef='" + report.RPYPreviousId + "']",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438061" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS51", Value = report.RDTIS51.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// The previous-year context is optional, and more than one raises a message located at
			// the last occurrence.
			if (Count(report.RPYPreviousCount) > 1) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438062",
					Severity = ProcessMessageSeverity.Error,
					Description = "The number of Reporting party: YPrevious contexts must not exceed 1",
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPYPreviousLastOccurrenceIndex),	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438062" } ,
				};
				response.Add(responseItem);
			}

			// When the previous-year context exists, its TFN must equal the reporting company's,
			// under the same ordinal comparison used for the concession contexts.
			if (report.RPYPreviousExists &&
				report.RPYPreviousIdentifierTFN != report.RPIdentifierTFN) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438063",
					Severity = ProcessMessageSeverity.Error,
					Description = "The Reporting Party: YPrevious TFN does not match the Reporting Company TFN",
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPYPreviousOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438063" } ,
				};
				response.Add(responseItem);
			}

			// Additional-entities turnover, which adds into the aggregated-turnover sum and is
			// restricted by the next rule.
			if (NotMonetary(report.RDTIS52, "U", 11, 0)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/gfagc.02.07:TaxConcession.ResearchAndDevelopment.TaxOffsetAdditionalEntitiesTurnover.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438064" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS52", Value = report.RDTIS52.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// RDTIS52 may be supplied only when there are at least 19 non-null member contexts, so
			// with 18 members any supplied value, even 0, raises this. Because 438006 rejects more
			// than 19, a supplied RDTIS52 passes both rules only with exactly 19 members.
			if ((report.RDTIS52 != null) &&
				
				(Count(report.GMContextCollection) < 19)) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438065",
					Severity = ProcessMessageSeverity.Error,
					Description = "Additional Group Members - Annual Turnover must not be completed",
					LongDescription = "Additional Group Members - Annual Turnover must not be completed if there are less then 19 specified group members",
					Location = "/xbrli:xbrl/gfagc.02.07:TaxConcession.ResearchAndDevelopment.TaxOffsetAdditionalEntitiesTurnover.Amount",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438065" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS52", Value = report.RDTIS52.GetValueOrDefault().ToString() });
				response.Add(responseItem);
			}

			// Both comparisons are lifted: RDTIS36 must be a supplied false and RDTIS37 must be
			// missing.
			if (report.RDTIS36 == false &&
				report.RDTIS37 == null) {
				var responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.RDTIS.438066",
					Severity = ProcessMessageSeverity.Error,
					Description = "Answer to 'Do you have an aggregated turnover of $20 million or greater?' is required",
					LongDescription = "If your company is not controlled by one or more income tax exempt entities, then you must indicate whether the company's aggreated turnover is $20 million or greater",
					Location = "/xbrli:xbrl/gfagc.02.04:TaxConcession.AggregatedTurnoverAtOrAboveThreshold.Indicator",	
				};
				responseItem.Parameters = new ProcessMessageParameters { 
					new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438066" } ,
				};
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS36", Value = GetValueOrEmpty(report.RDTIS36) });
				responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS37", Value = GetValueOrEmpty(report.RDTIS37) });
				response.Add(responseItem);
			}

			// Each block below can add one message per member, so a single bad member may produce
			// several messages. Most name checks use a location without a contextRef, so messages
			// for different members can share the same location. The TFN and turnover checks point
			// at the member's own context instead.
			if (report.GMContextCollection != null) 
			{
				foreach (var element in report.GMContextCollection)
				{
					// Both patterns must match, ignoring case: the name starts with "T/A " and
					// ends with " Pship", " P'ship" or " P/ship". "T/A Widget Pship" fails, while
					// "T/A Widget" passes this rule.
					if (IsMatch(element.RDTIS41, @"^(T/A )", RegexOptions.IgnoreCase) &&
						IsMatch(element.RDTIS41, @"( Pship| P'ship| P/ship)$", RegexOptions.IgnoreCase)) {
						var responseItem = new ProcessMessageDocument
						{
							Code = "CMN.PRIBEZA.GEN.410038",
							Severity = ProcessMessageSeverity.Error,
							Description = "Non-individual name field cannot start with 'T/A' and end with 'Pship', 'P'ship or 'P/Ship'",
							Location = "/xbrli:xbrl/orgname2.02.00:OrganisationNameDetails/pyde.02.00:OrganisationNameDetails.OrganisationalName.Text",	
						};
						responseItem.Parameters = new ProcessMessageParameters { 
							new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410038" } ,
						};
						responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS41", Value = element.RDTIS41 });
						response.Add(responseItem);
					}

					// Blank names are left to the presence checks. A non-blank name with no ASCII
					// letter or digit, such as "&-.", fails.
					if (!string.IsNullOrWhiteSpace(element.RDTIS41) && 
						!IsMatch(element.RDTIS41, @"[a-z]|[A-Z]|[0-9]", RegexOptions.IgnoreCase)) {
						var responseItem = new ProcessMessageDocument
						{
							Code = "CMN.PRIBEZA.GEN.410039",
							Severity = ProcessMessageSeverity.Error,
							Description = "Organisation name must contain at least one alpha or numeric character",
							Location = "/xbrli:xbrl/orgname2.02.00:OrganisationNameDetails/pyde.02.00:OrganisationNameDetails.OrganisationalName.Text",	
						};
						responseItem.Parameters = new ProcessMessageParameters { 
							new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410039" } ,
						};
						responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS41", Value = element.RDTIS41 });
						response.Add(responseItem);
					}

					// The currency code is required only when the member has an organisation-name
					// block, and whitespace-only text counts as missing.
					if (element.OrganisationNameDetailsCollectionExists &&
						string.IsNullOrWhiteSpace(element.RDTIS40)) {
						var responseItem = new ProcessMessageDocument
						{
							Code = "CMN.PRIBEZA.GEN.410140",
							Severity = ProcessMessageSeverity.Error,
							Description = "Organisation Name Currency Code must be present",
							Location = "/xbrli:xbrl/orgname2.02.00:OrganisationNameDetails/pyde.02.00:OrganisationNameDetails.Currency.Code",	
						};
						responseItem.Parameters = new ProcessMessageParameters { 
							new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410140" } ,
						};
						responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS40", Value = element.RDTIS40 });
						response.Add(responseItem);
					}

					// Same presence rule for the name type code.
					if (element.OrganisationNameDetailsCollectionExists &&
						string.IsNullOrWhiteSpace(element.RDTIS39)) {
						var responseItem = new ProcessMessageDocument
						{
							Code = "CMN.PRIBEZA.GEN.410147",
							Severity = ProcessMessageSeverity.Error,
							Description = "Name Type Code must be present if Name of the Interposed Entity is present.",
							Location = "/xbrli:xbrl/orgname2.02.00:OrganisationNameDetails/pyde.02.00:OrganisationNameDetails.OrganisationalNameType.Code",	
						};
						responseItem.Parameters = new ProcessMessageParameters { 
							new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410147" } ,
						};
						responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS39", Value = element.RDTIS39 });
						response.Add(responseItem);
					}

					// Matches "The trustee", "The Exec", "exec" or "The TTE", ignoring case, when
					// it is the whole name, appears between spaces, starts the name followed by a
					// space, or ends it after a space. "Alpha Exec Pty" fails, while "Executive
					// Ltd" passes because "exec" must be followed by a space or end the name.
					if (IsMatch(element.RDTIS41, @"(^(The trustee|The Exec|exec|The TTE)$)|(^(.*)( The trustee | The Exec | exec | The TTE )(.*)$)|(^(The trustee |The Exec |exec |The TTE )(.*)$)|(^(.*)( The trustee| The Exec| exec| The TTE)$)", RegexOptions.IgnoreCase)) {
						var responseItem = new ProcessMessageDocument
						{
							Code = "CMN.PRIBEZA.GEN.428042",
							Severity = ProcessMessageSeverity.Error,
							Description = "Non Individual Name cannot contain \"The trustee\", \"The Exec\", \"exec\" or \"the TTE\"",
							Location = "/xbrli:xbrl/orgname2.02.00:OrganisationNameDetails/pyde.02.00:OrganisationNameDetails.OrganisationalName.Text",	
						};
						responseItem.Parameters = new ProcessMessageParameters { 
							new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410206" } ,
						};
						responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS41", Value = element.RDTIS41 });
						response.Add(responseItem);
					}

					// This presence rule depends on the name block, while 438045 below requires a
					// name from every member. A member with a block but a blank name therefore
					// gets both messages.
					if (element.OrganisationNameDetailsCollectionExists &&
						string.IsNullOrWhiteSpace(element.RDTIS41)) {
						var responseItem = new ProcessMessageDocument
						{
							Code = "CMN.PRIBEZA.GEN.410215",
							Severity = ProcessMessageSeverity.Error,
							Description = "Organisation name must be present",
							Location = "/xbrli:xbrl/orgname2.02.00:OrganisationNameDetails/pyde.02.00:OrganisationNameDetails.OrganisationalName.Text",	
						};
						responseItem.Parameters = new ProcessMessageParameters { 
							new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410215" } ,
						};
						responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS41", Value = element.RDTIS41 });
						response.Add(responseItem);
					}

					// A space-hyphen-space anywhere in the name fails, as in "North - South".
					// Upper-casing makes no difference to this pattern.
					if (element.RDTIS41 != null && element.RDTIS41.ToUpperInvariant().Contains(@" - ")) {
						var responseItem = new ProcessMessageDocument
						{
							Code = "CMN.PRIBEZA.GEN.000413",
							Severity = ProcessMessageSeverity.Error,
							Description = "Non Individual Name cannot contain space hyphen space combinations",
							Location = "/xbrli:xbrl/orgname2.02.00:OrganisationNameDetails/pyde.02.00:OrganisationNameDetails.OrganisationalName.Text",	
						};
						responseItem.Parameters = new ProcessMessageParameters { 
							new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.428258" } ,
						};
						responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS41", Value = element.RDTIS41 });
						response.Add(responseItem);
					}

					// Upper-casing makes the match case-insensitive, so "Widget p/l" fails, and so
					// does any name that merely contains those three characters, such as
					// "XP/Lane".
					if (element.RDTIS41 != null && element.RDTIS41.ToUpperInvariant().Contains(@"P/L")) {
						var responseItem = new ProcessMessageDocument
						{
							Code = "CMN.PRIBEZA.GEN.000414",
							Severity = ProcessMessageSeverity.Error,
							Description = "Non Individual Name cannot contain \"P/L\"",
							Location = "/xbrli:xbrl/orgname2.02.00:OrganisationNameDetails/pyde.02.00:OrganisationNameDetails.OrganisationalName.Text",	
						};
						responseItem.Parameters = new ProcessMessageParameters { 
							new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.428259" } ,
						};
						responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS41", Value = element.RDTIS41 });
						response.Add(responseItem);
					}

					// Any doubled hyphen, apostrophe or space fails, such as two spaces in "Widget
					// Co". IgnoreCase has no effect on these characters.
					if (IsMatch(element.RDTIS41, @"--|''|  ", RegexOptions.IgnoreCase)) {
						var responseItem = new ProcessMessageDocument
						{
							Code = "CMN.PRIBEZA.GEN.000416",
							Severity = ProcessMessageSeverity.Error,
							Description = "Non Individual Name cannot contain repeated hyphen, apostrophe, or space characters",
							Location = "/xbrli:xbrl/orgname2.02.00:OrganisationNameDetails/pyde.02.00:OrganisationNameDetails.OrganisationalName.Text",	
						};
						responseItem.Parameters = new ProcessMessageParameters { 
							new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.428260" } ,
						};
						responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS41", Value = element.RDTIS41 });
						response.Add(responseItem);
					}

					// Only endings are tested, ignoring case: "Widget T/A" and "Widget t/a
					// Partnership" fail, while "T/A Widget" passes this rule.
					if (IsMatch(element.RDTIS41, @"( T/A| T/A P'ship| T/A Pship| T/A P/Ship| T/A Partnership)$", RegexOptions.IgnoreCase)) {
						var responseItem = new ProcessMessageDocument
						{
							Code = "CMN.PRIBEZA.GEN.000417",
							Severity = ProcessMessageSeverity.Error,
							Description = "Non Individual Name cannot end with \"T/A\", \"T/A P'ship\", \"T/A Pship\", \"T/A P/Ship\" or \"T/A Partnership\"",
							Location = "/xbrli:xbrl/orgname2.02.00:OrganisationNameDetails/pyde.02.00:OrganisationNameDetails.OrganisationalName.Text",	
						};
						responseItem.Parameters = new ProcessMessageParameters { 
							new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.428261" } ,
						};
						responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS41", Value = element.RDTIS41 });
						response.Add(responseItem);
					}

					// Only a non-blank code is format-checked, and it must be the single letter C
					// or P in either case. A lower-case "c" passes here but fails the
					// case-sensitive comparison with "C" in the next rule.
					if (!string.IsNullOrWhiteSpace(element.RDTIS40) &&
						!IsMatch(element.RDTIS40, @"^(C|P)$", RegexOptions.IgnoreCase)) {
						var responseItem = new ProcessMessageDocument
						{
							Code = "CMN.PRIBEZA.GEN.430850",
							Severity = ProcessMessageSeverity.Error,
							Description = "Orgnaisation name Currency code must be 'C' or 'P'",
							LongDescription = "Organisation Name Details Currency Code must be 'C' for current organisation name or 'P' for previous organisation name",
							Location = "/xbrli:xbrl/orgname2.02.00:OrganisationNameDetails/pyde.02.00:OrganisationNameDetails.Currency.Code",	
						};
						responseItem.Parameters = new ProcessMessageParameters { 
							new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.430850" } ,
						};
						responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS40", Value = element.RDTIS40 });
						response.Add(responseItem);
					}

					// When the name block exists, the type code must be exactly "MN" and the
					// currency code exactly "C", compared ordinally and case-sensitively. A
					// missing code also fails, so a member with no currency code gets both this
					// message and 410140.
					if (element.OrganisationNameDetailsCollectionExists &&
						(element.RDTIS39 != "MN" ||
						element.RDTIS40 != "C")) {
						var responseItem = new ProcessMessageDocument
						{
							Code = "CMN.PRIBEZA.GEN.438006",
							Severity = ProcessMessageSeverity.Error,
							Description = "Organisation Name Type Code must be 'MN' and Organisation Name Currency Code must be 'C'.",
							Location = "/xbrli:xbrl/orgname2.02.00:OrganisationNameDetails/pyde.02.00:OrganisationNameDetails.OrganisationalName.Text",	
						};
						responseItem.Parameters = new ProcessMessageParameters { 
							new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438006" } ,
						};
						responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS39", Value = element.RDTIS39 });
						responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS40", Value = element.RDTIS40 });
						response.Add(responseItem);
					}

					// Each member's identifier goes through FailsTFNAlgorithm. A null identifier
					// is not reported, and the location uses the member's occurrence index rather
					// than its id.
					if (FailsTFNAlgorithm(element.IdentifierTFN))
					{	
						var responseItem = new ProcessMessageDocument 
						{
							Code = "CMN.PRIBEZA.RDTIS.438002",
							Severity = ProcessMessageSeverity.Error,
							Description = "The supplied Group Member TFN must be a valid TFN",
							Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(element.OccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
						};
						responseItem.Parameters = new ProcessMessageParameters { 
							new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438002" } ,
						};
						response.Add(responseItem);
					}

					// Member turnover uses the same unsigned 11-digit whole-number format as the
					// company turnover, and the location uses the member's context id.
					if (NotMonetary(element.RDTIS42, "U", 11, 0))
					{	
						var responseItem = new ProcessMessageDocument 
						{
							Code = "CMN.PRIBEZA.GEN.400011",
							Severity = ProcessMessageSeverity.Error,
							Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
							LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
							Location = "/xbrli:xbrl/gfagc.02.04:TaxConcession.ResearchAndDevelopment.TaxOffsetEntityTurnover.Amount[@contextRef='" + element.Id + "']",	
						};
						responseItem.Parameters = new ProcessMessageParameters { 
							new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438042" } ,
						};
						responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS42", Value = element.RDTIS42.GetValueOrDefault().ToString() });
						response.Add(responseItem);
					}

					// Applies to every member regardless of the name block, unlike 410215 above.
					if (string.IsNullOrWhiteSpace(element.RDTIS41))
					{	
						var responseItem = new ProcessMessageDocument 
						{
							Code = "CMN.PRIBEZA.RDTIS.438045",
							Severity = ProcessMessageSeverity.Error,
							Description = "Each Group Member must have an Entity name",
							Location = "/xbrli:xbrl/orgname2.02.00:OrganisationNameDetails/pyde.02.00:OrganisationNameDetails.OrganisationalName.Text",	
						};
						responseItem.Parameters = new ProcessMessageParameters { 
							new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438045" } ,
						};
						responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS41", Value = element.RDTIS41 });
						response.Add(responseItem);
					}

					// A missing member turnover is reported here, and in the aggregated-turnover
					// sum for 438050 it counts as 0.
					if (!element.RDTIS42.HasValue)
					{	
						var responseItem = new ProcessMessageDocument 
						{
							Code = "CMN.PRIBEZA.RDTIS.438046",
							Severity = ProcessMessageSeverity.Error,
							Description = "Each Group Member must have an Entity turnover",
							Location = "/xbrli:xbrl/gfagc.02.04:TaxConcession.ResearchAndDevelopment.TaxOffsetEntityTurnover.Amount[@contextRef='" + element.Id + "']",	
						};
						responseItem.Parameters = new ProcessMessageParameters { 
							new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.RDTIS.438046" } ,
						};
						responseItem.Parameters.Add(new ProcessMessageParameter { Name = "RDTIS42", Value = element.RDTIS42.GetValueOrDefault().ToString() });
						response.Add(responseItem);
					}
				}
			}

			// Final pass over every message built above; messages with a null Parameters list are
			// skipped. For each parameter, a null or empty name or value is first replaced with
			// _emptyParameterValue, which has to happen before the length tests because reading
			// Length on null would throw. Anything longer than its limit is then cut to limit - 1
			// characters, so with the default name limit of 20 a 25-character name keeps 19.
			foreach (ProcessMessageDocument item in response)
			{
				if (item.Parameters != null)
				{
					foreach (ProcessMessageParameter parameter in item.Parameters)
					{
						if (string.IsNullOrEmpty(parameter.Name))
							parameter.Name = _emptyParameterValue;
						if (parameter.Name.Length > _maxParameterNameLength)
							parameter.Name = parameter.Name.Substring(0, _maxParameterNameLength - 1);
						if (string.IsNullOrEmpty(parameter.Value))
							parameter.Value = _emptyParameterValue;
						if (parameter.Value.Length > _maxParameterValueLength)
							parameter.Value = parameter.Value.Substring(0, _maxParameterValueLength - 1);
					}
				}
			}

			return response;
		}
	}
}
