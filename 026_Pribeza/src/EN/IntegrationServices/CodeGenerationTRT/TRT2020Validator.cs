/*
 * Validates a TRT2020 report by running a fixed sequence of cross-form rule methods that all
 * append to one list of process messages, which the public entry point creates, passes to each
 * rule in turn and returns. Alongside the rules sits a set of helpers the rule bodies can call:
 * formatting of optional values that tolerates null, extraction of dates and financial years from
 * text or nullable dates, counting and duplicate detection over sequences, regex checks on digit
 * counts, and check-digit tests for identifier strings. Many helpers treat a missing value as
 * passing, zero or empty rather than throwing. Date and number parsing goes through
 * DateTime.TryParse and decimal.TryParse with the current culture. The constructor's limits are
 * kept in instance fields, and no helper reads or writes them.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.Generic;

// ReSharper disable RedundantTypeArgumentsOfMethod
// ReSharper disable RedundantComparison
namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
	public partial class TRT2020Validator
	{
        /// <summary>
        /// These three fields hold the constructor's arguments. The initial values here are always
        /// overwritten, because the only constructor assigns all three (defaults 20, 4096 and
        /// "EMPTY").
        /// </summary>
        private int _maxParameterNameLength = 0;
        private int _maxParameterValueLength = 0;
        private string _emptyParameterValue = null;
		protected void VRATOGEN430008(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOGEN438002(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOGEN438017(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOGEN438022(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOGEN438023(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOGEN438024(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOGEN438025(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOGEN438026(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOGEN438027(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOGEN438028(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432011(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
        protected void VRATOTRT432017(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432019(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432020(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432042(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432043(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432044(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432051(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432088(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432115(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432116(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432117(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432120(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432122(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432124(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432126(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432189(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432208(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432210(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432212(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432213(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432215(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432429(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432646(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432647(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432648(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432649(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432650(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432651(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432652(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
        protected void VRATOTRT432653(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432655(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432656(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432675(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432676(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432707(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432720(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
		protected void VRATOTRT432797(List<DataContracts.ProcessMessageDocument> response, TRT2020 report)
		{
		}        
        /// <summary>
        /// Each rule receives the same response list and report, so messages pile up in call order
        /// and the caller gets them back in that order. A rule added to the class only runs if a
        /// call to it is also added here.
        /// </summary>
        public List<DataContracts.ProcessMessageDocument> ValidateCrossFormRules(TRT2020 report)
		{
			var response = new List<DataContracts.ProcessMessageDocument>();

			VRATOGEN430008(response, report);
			VRATOGEN438002(response, report);
			VRATOGEN438017(response, report);
			VRATOGEN438022(response, report);
			VRATOGEN438023(response, report);
			VRATOGEN438024(response, report);
			VRATOGEN438025(response, report);
			VRATOGEN438026(response, report);
			VRATOGEN438027(response, report);
			VRATOGEN438028(response, report);
			VRATOTRT432011(response, report);
			VRATOTRT432017(response, report);
			VRATOTRT432019(response, report);
			VRATOTRT432020(response, report);
			VRATOTRT432042(response, report);
			VRATOTRT432043(response, report);
			VRATOTRT432044(response, report);
			VRATOTRT432051(response, report);
			VRATOTRT432088(response, report);
			VRATOTRT432115(response, report);
			VRATOTRT432116(response, report);
			VRATOTRT432117(response, report);
			VRATOTRT432120(response, report);
			VRATOTRT432122(response, report);
			VRATOTRT432124(response, report);
			VRATOTRT432126(response, report);
			VRATOTRT432189(response, report);
			VRATOTRT432208(response, report);
			VRATOTRT432210(response, report);
			VRATOTRT432212(response, report);
			VRATOTRT432213(response, report);
			VRATOTRT432215(response, report);
			VRATOTRT432429(response, report);
			VRATOTRT432646(response, report);
			VRATOTRT432647(response, report);
			VRATOTRT432648(response, report);
			VRATOTRT432649(response, report);
			VRATOTRT432650(response, report);
			VRATOTRT432651(response, report);
			VRATOTRT432652(response, report);
			VRATOTRT432653(response, report);
			VRATOTRT432655(response, report);
			VRATOTRT432656(response, report);
			VRATOTRT432675(response, report);
			VRATOTRT432676(response, report);
			VRATOTRT432707(response, report);
			VRATOTRT432720(response, report);
			VRATOTRT432797(response, report);

			return response;
		}

		#region Constructor

		/// <summary>
		/// Stores the limits and the placeholder text unchanged; no range check is made, so zero or
		/// negative lengths are kept as given.
		/// </summary>
		public TRT2020Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
		{
			_maxParameterNameLength = maxParameterNameLength;
			_maxParameterValueLength = maxParameterValueLength;
			_emptyParameterValue = emptyParameterValue;
		}

		/// <summary>
		/// Returns null only when both inputs are null. Otherwise the result is free of duplicates,
		/// because Distinct and Union both drop repeats and keep first-seen order: ["a","b","a"]
		/// with ["b","c"] gives a, b, c. The result is lazy and is evaluated when enumerated.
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

		#endregion

		#region Utility Functions

		/// <summary>
		/// A null number never matches, so a rule written as "matches pattern" is false for a
		/// missing value. The value is turned into its plain decimal text before matching, so a
		/// pattern such as ^\d{3}$ matches 123 but not 1234.
		/// </summary>
		private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
		{
			if (!field.HasValue)
				return false;
			return Regex.IsMatch(Convert.ToString(field.Value), expression, options);				
		}

		/// <summary>
		/// A null string is reported as no match instead of being passed to Regex, which would
		/// throw.
		/// </summary>
		private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
		{
			if (field == null)
				return false;

			return Regex.IsMatch(field, expression, options);
		}

		/// <summary>
		/// Returns its argument unchanged, so Count can be applied to a number that is already a
		/// count as well as to a sequence.
		/// </summary>
		private static int Count(int count)
		{
			return count;
		}

		/// <summary>
		/// Null elements are not counted and a null sequence counts as 0: [x, null, y] gives 2.
		/// </summary>
		private static int Count<T>(IEnumerable<T> values)
		{
            if (values != null)
                return values.Where(f => f != null).Count();
            else
                return 0;
		}

		/// <summary>
		/// Same result as the IEnumerable overload; C# picks this one for lists and other
		/// collections because ICollection&lt;T&gt; is the more specific type.
		/// </summary>
		private static int Count<T>(ICollection<T> values)
		{
            if (values != null)
                return values.Where(f => f != null).Count();
            else
                return 0;
		}

		private static bool exists(bool value)
		{
            return value;
		}

		/// <summary>
		/// bool.ToString gives "True" or "False", so the lowercasing yields "true" or "false"; null
		/// gives an empty string.
		/// </summary>
		private static string GetValueOrEmpty(bool? val)
		{
			return !val.HasValue ? string.Empty : val.ToString().ToLower();
		}

		private static string GetValueOrEmptyDate(DateTime? val)
		{
			return !val.HasValue ? string.Empty : val.Value.ToString("yyyy-MM-dd");
		}

		/// <summary>
		/// Parsable text is normalised to year-month-day. Blank text becomes empty. Any other text
		/// is returned as it was given, so the result is not always a date.
		/// </summary>
		private static string GetValueOrEmptyDate(string val)
		{
			DateTime parsedVal;
			var success = DateTime.TryParse(val, out parsedVal);
			if (success)
				return parsedVal.ToString("yyyy-MM-dd");
			if (string.IsNullOrWhiteSpace(val))
				return string.Empty;
			return val;
		}

		/// <summary>
		/// Like GetValueOrEmptyDate, but with a time part. T and Z are literal characters in this
		/// format and the time is written as parsed, with no time-zone conversion.
		/// </summary>
		private static string GetValueOrEmptyDateTime(string val)
		{
			DateTime parsedVal;
			var success = DateTime.TryParse(val, out parsedVal);
			if (success)
				return parsedVal.ToString("yyyy-MM-ddTHH:mm:ssZ");
			if (string.IsNullOrWhiteSpace(val))
				return string.Empty;
			return val;
		}

		/// <summary>
		/// Nullable counterpart of the string overload: null gives empty text, anything else uses
		/// the same literal T and Z layout.
		/// </summary>
		private static string GetValueOrEmptyDateTime(DateTime? val)
		{
			return !val.HasValue ? string.Empty : val.Value.ToString("yyyy-MM-ddTHH:mm:ssZ");
		}

		/// <summary>
		/// Whitespace-only text is treated like null and becomes an empty string; other text keeps
		/// its spaces.
		/// </summary>
		private static string GetValueOrEmpty(string val)
		{
			return string.IsNullOrWhiteSpace(val) ? string.Empty : val;
		}

		/// <summary>
		/// Null gives an empty string; otherwise the text is decimal.ToString in the current
		/// culture, so trailing zeros such as 1.50 are kept.
		/// </summary>
		private static string GetValueOrEmpty(decimal? val)
		{
			return !val.HasValue ? string.Empty : val.ToString();
		}

		private static string GetValueOrEmpty(int? val)
		{
			return !val.HasValue ? string.Empty : val.ToString();
		}

		/// <summary>
		/// Takes the text between the first occurrence of a and the last occurrence of b. With
		/// value "x[ab]y", a "[" and b "]": posA is 1, posB is 4, the start moves to 2 and the
		/// result is "ab". A null value or marker throws, because IndexOf is called on it.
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
			// Also covers overlapping or touching markers, such as "[]", where there is nothing
			// between them.
			if (adjustedPosA >= posB)
			{
				return "";
			}
			return value.Substring(adjustedPosA, posB - adjustedPosA);
		}

		/// <summary>
		/// Returns the text before the first a, or an empty string when a is absent.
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
		/// Takes the text after the last a. For "---15" with a "---", posA is 0, the start is 3 and
		/// the result is "15". This is how ConvertToDate strips its day and month prefixes.
		/// </summary>
		public static string After(string value, string a)
		{
			int posA = value.LastIndexOf(a);
			if (posA == -1)
			{
				return "";
			}
			int adjustedPosA = posA + a.Length;
			// A marker that ends the string leaves nothing after it, so an empty string is
			// returned instead of calling Substring at the end.
			if (adjustedPosA >= value.Length)
			{
				return "";
			}
			return value.Substring(adjustedPosA);
		}

		/// <summary>
		/// Counts characters of the trimmed text form, so " ab " has length 2, a decimal 12.50 has
		/// length 5 and null has length 0.
		/// </summary>
		private static int Length(object field)
		{
		    return field == null ? 0 : field.ToString().Trim().Length;
		}

		private static bool NotSameValues(IEnumerable<object> nodes)
		{
            return nodes != null && NotSameValues(nodes.Cast<object>().ToArray());
		}

		/// <summary>
		/// True unless every item is equal to every other. An empty array has 0 distinct values and
		/// so counts as "not same". Nulls take part in the comparison, and boxed values of
		/// different types differ: 1 and 1m are not the same.
		/// </summary>
		private static bool NotSameValues(params object[] nodes)
		{
		    if (nodes == null)
		        return false;
			return nodes.Select(x => x).Distinct().Count() != 1;
		}

		private static bool HasDuplicateValues(IEnumerable<DateTime> nodes)
		{
            return nodes != null && HasDuplicateValues(nodes.Cast<object>().ToArray());
		}

		private static bool HasDuplicateValues(IEnumerable<DateTime?> nodes)
		{
            return nodes != null && HasDuplicateValues(nodes.Cast<object>().ToArray());
		}

		private static bool NotSameValues(IEnumerable<DateTime> nodes)
		{
            return nodes != null && NotSameValues(nodes.Cast<object>().ToArray());
		}

		private static bool NotSameValues(IEnumerable<DateTime?> nodes)
		{
            return nodes != null && NotSameValues(nodes.Cast<object>().ToArray());
		}

		/// <summary>
		/// A null sequence is treated as having no duplicates.
		/// </summary>
		private static bool HasDuplicateValues(IEnumerable<object> nodes)
		{
		    return nodes == null ? false : HasDuplicateValues(nodes.Cast<object>().ToArray());
		}

		/// <summary>
		/// Nulls are removed first, so [a, null, a] becomes [a, a], which has 1 distinct value
		/// against 2 items and returns true, while [null, null] becomes empty and returns false.
		/// </summary>
		private static bool HasDuplicateValues(params object[] nodes)
		{
		    if (nodes == null)
		        return false;

            // drop null items
		    nodes = nodes.Where(x => x != null).ToArray();

			return nodes.Select(x => x).Distinct().Count() != nodes.Count();
		}

		/// <summary>
		/// Return the index or count after which the pattern of the preceding or following items is broken.
		/// 
		/// The sequence of values will tested for and index returned according to the following:-
		/// a. When all values are unique, the index or count of all the values is returned.
		/// b. When some values are unique, the index or count before the encountered duplicate value is returned.
		/// c. When no values are unique e.g. [1,2,1,2], the index or count before the first encountered duplicate value is returned i.e. 2.
		/// 
		/// This function can be used with preceding or following nodes.
		/// e.g. preceding-sibling::node()/PrecedingSibling  
		/// e.g. following-sibling::node()/PrecedingSibling  
		/// </summary>
		/// <param name="values"></param>
		/// <returns>An integer index or count of the number of items that do not have duplicate values.</returns>
		private int DuplicateValueIndex(IEnumerable<object> values)
		{
			// HashSet.Add returns false for a value already seen; that position, which equals the
			// number of items before it, is returned. A null sequence throws here rather than
			// returning 0.
			int count = 0;
			HashSet<object> hs = new HashSet<object>();
			foreach (var value in values)
			{
				if (!hs.Add(value))
					return count;
				count++;
			}
			return count;
		}

		/// <summary>
		/// Nullable-struct form of the same scan. A null element can be added once, so [null, 5,
		/// null] gives 2.
		/// </summary>
		private int DuplicateValueIndex<T>(IEnumerable<T?> values) where T : struct
		{
			int count = 0;
			HashSet<T?> hs = new HashSet<T?>();
			foreach (var value in values)
			{
				if (!hs.Add(value))
					return count;
				count++;
			}
			return count;
		}

		/// <summary>
		/// Null is not a date. Other values are judged by their ToString text under the current
		/// culture's date rules.
		/// </summary>
		private static bool IsDate(object value)
		{
            DateTime result;
            return value != null && DateTime.TryParse(value.ToString(), out result);
		}

		/// <summary>
		/// Unparsable or null text gives DateTime.MinValue instead of throwing, so callers must
		/// compare against MinValue to detect a failed parse.
		/// </summary>
		public DateTime AsDate(string dateAsString)
		{
			DateTime potentialDate = DateTime.MinValue;
			DateTime actualDate;

			if (DateTime.TryParse(dateAsString, out actualDate))
				potentialDate = actualDate;

			return potentialDate;
		}

		/// <summary>
		/// A null value becomes default(DateTime), which is DateTime.MinValue; the time part is
		/// dropped.
		/// </summary>
		public DateTime Date(DateTime? datetime)
		{
		    return datetime.GetValueOrDefault().Date;
		}

		/// <summary>
		/// A zero part becomes null, and the string overload then returns null. Other parts receive
		/// the "---" or "--" prefix that After strips again: day 5 and month 3 become "---5" and
		/// "--3", then "5" and "3".
		/// </summary>
		public DateTime? ConvertToDate(int day, int month, int year)
		{
			return ConvertToDate(day == 0 ? null : "---" + day.ToString(), month == 0 ? null : "--" + month.ToString(), year == 0 ? null : year.ToString());
		}

		public DateTime? ConvertToDate(string day, string month, string year)
		{
			if (year == null || month == null || day == null)
				return null;

			DateTime dt;

			// The pieces are joined as year-month-day. A month given without its "--" prefix makes
			// After return empty text, the join becomes "Y--5" and the parse fails, giving null.
			// Impossible dates such as day 31 of month 2 also give null.
			if (DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out dt))
			{
				return dt;
			}
			return null;
		}

		/// <summary>
		/// Same as the string overload, except that a year of 0 marks a missing year.
		/// </summary>
		public DateTime? ConvertToDate(string day, string month, int year)
		{
			if (year == 0 || month == null || day == null)
				return null;

			DateTime dt;

			if (DateTime.TryParse(year.ToString() + "-" + After(month, "--") + "-" + After(day, "---"), out dt))
			{
				return dt;
			}
			return null;
		}

		/// <summary>
		/// Unparsable text gives 0. The other date-part readers follow the same rule, except Month,
		/// which gives "NotAMonth".
		/// </summary>
		private static int Day(string dateAsString)
		{
			int day = 0;
			DateTime potentialDate;

			if (DateTime.TryParse(dateAsString, out potentialDate))
				day = potentialDate.Day;
		    return day;
		}

		private static int Day(DateTime? date)
		{
		    return !date.HasValue ? 0 : date.Value.Day;
		}

		/// <summary>
		/// "MMMM" produces the full month name in the current culture, so the text depends on the
		/// machine's language settings.
		/// </summary>
		private static string Month(string dateAsString)
		{
			string month = null;
			DateTime potentialDate;

			if (DateTime.TryParse(dateAsString, out potentialDate))
			{
				month = potentialDate.ToString("MMMM");
			}
			else
				return "NotAMonth";

			return month;
		}

		private static string Month(DateTime? date)
		{
		    return !date.HasValue ? "NotAMonth" : date.Value.ToString("MMMM");
		}

		private static int MonthAsInt(string dateAsString)
		{
			int month = 0;
			DateTime potentialDate;

			if (DateTime.TryParse(dateAsString, out potentialDate))
				month = potentialDate.Month;
		    return month;
		}

		private static int MonthAsInt(DateTime? date)
		{
		    return !date.HasValue ? 0 : date.Value.Month;
		}

		private static int Year(string dateAsString)
		{
			int year = 0;
			DateTime potentialDate;

			if (DateTime.TryParse(dateAsString, out potentialDate))
				year = potentialDate.Year;
		    return year;
		}

		private static int Year(DateTime? date)
		{
		    return !date.HasValue ? 0 : date.Value.Year;
		}

		/// <summary>
		/// Uses the local clock, so the result changes when the date passes the first day of month
		/// 7.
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

	    private static int DateToFinancialYear(string dateAsString, int startingMonth)
		{
			int year = 0;
			DateTime date;
			if (DateTime.TryParse(dateAsString, out date))
				year = DateToFinancialYear(date, startingMonth);
			return year;
		}

	    /// <summary>
	    /// Months before startingMonth belong to the year that ends in the calendar year; the
	    /// others belong to the next. With startingMonth 7, a date in month 6 of year Y gives Y,
	    /// and one in month 7 gives Y + 1. Null gives 0.
	    /// </summary>
	    private static int DateToFinancialYear(DateTime? date, int startingMonth)
	    {
	        int result;
	        if (!date.HasValue)
	            result = 0;
	        else
	        {
	            int year = date.Value.Year;
	            int month = date.Value.Month;
	            if (startingMonth > month)
	                result = year;
	            else
	                result = year + 1;
	        }
	        return result;
	    }

		private static int FBTYear(string dateAsString)
		{
			int year = 0;
			DateTime date;
			if (DateTime.TryParse(dateAsString, out date))
				year = FBTYear(date);
			return year;
		}

	    /// <summary>
	    /// Months 4 to 12 of year Y give Y + 1; months 1 to 3 give Y; null gives 0.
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
	    /// Null stays null. AddMonths clamps the day to the end of the target month, so day 31 plus
	    /// one month into a 30-day month lands on day 30.
	    /// </summary>
	    private static DateTime? AddMonthsToDate(DateTime? dateTime, int months)
		{
		    return dateTime.HasValue ? dateTime.Value.AddMonths(months) : null as DateTime?;
		}

		#endregion

		#region Numeric Validations

		/// <summary>
		/// Null is not numeric; other values must parse as a decimal in the current culture.
		/// </summary>
		private static bool IsNumeric(object value)
		{
            decimal result;
			return value != null && decimal.TryParse(value.ToString(), out result);
		}

		/// <summary>
		/// A missing value never fails. The number is written without trailing zeros and without
		/// grouping, then matched against a built pattern. With sign "S", digits 5 and decimals 2
		/// the pattern is ^-?\d{1,3}(\.\d{1,2})?$: 123.45 passes, 1234.5 fails (four whole digits)
		/// and 12.345 fails (three decimals).
		/// </summary>
		private static bool NotMonetary(decimal? field, string sign, int digits, int decimals)
		{
		    if (!field.HasValue)
		        return false;
			var headPattern = string.Empty;
			var tailPattern = string.Empty;
			var wholePartDigits = digits - decimals;

			// Any sign code other than "U" allows a leading minus. Under "U" a negative value such
			// as -5 does not match, so it fails.
			if (sign == "U")
				headPattern = "^"; // Regular unsigned expression.
			else
				headPattern = "^-?"; // For signed expressions, N not present means S. 

			if (decimals > 0)
				tailPattern = @"(\.\d{1," + decimals + "})?$";
			else
				tailPattern = "$";

			return !Regex.IsMatch(field.Value.ToString("0.#########################")
									, headPattern + @"\d{1," + wholePartDigits + "}" + tailPattern);
		}
		/// <summary>
		/// Identical logic to NotMonetary, so a decimal field is held to the same whole-digit and
		/// decimal-place limits.
		/// </summary>
		private static bool NotNumeric(decimal? field, string sign, int digits, int decimals)
		{
		    if (!field.HasValue)
		        return false;
			var headPattern = string.Empty;
			var tailPattern = string.Empty;
			var wholePartDigits = digits - decimals;

			if (sign == "U")
				headPattern = "^"; // Regular unsigned expression.
			else
				headPattern = "^-?"; // For signed expressions, N not present means S. 

			if (decimals > 0)
				tailPattern = @"(\.\d{1," + decimals + "})?$";
			else
				tailPattern = "$";

			return !Regex.IsMatch(field.Value.ToString("0.#########################")
									, headPattern + @"\d{1," + wholePartDigits + "}" + tailPattern);

		}

		/// <summary>
		/// Here digits limits the whole value and decimals is ignored: with digits 3, 999 passes
		/// and 1000 fails. A missing value passes.
		/// </summary>
		private static bool NotNumeric(int? field, string sign, int digits, int decimals = 0)
		{
		    if (!field.HasValue)
		        return false;
			var headPattern = string.Empty;

			if (sign == "U")
				headPattern = "^"; // Regular unsigned expression.
			else
				headPattern = "^-?"; // For signed expressions, N not present means S. 

			return !Regex.IsMatch(field.Value.ToString(), headPattern + @"\d{1," + digits + @"}$");
		}

		/// <summary>
		/// Same test as the int overload, for 64-bit values.
		/// </summary>
		private static bool NotNumeric(long? field, string sign, int digits, int decimals = 0)
		{
		    if (!field.HasValue)
		        return false;
			var headPattern = string.Empty;

			if (sign == "U")
				headPattern = "^"; // Regular unsigned expression.
			else
				headPattern = "^-?"; // For signed expressions, N not present means S. 

			return !Regex.IsMatch(field.Value.ToString(), headPattern + @"\d{1," + digits + @"}$");
		}


		/// <summary>
		/// Both bounds are inclusive: with expression 100 and range 3, values from 97 to 103 pass
		/// and 105 is outside.
		/// </summary>
		private static bool OutsideRange(decimal field, decimal expression, int range)
		{
			return (field < (expression - range) || field > (expression + range));
		}

		/// <summary>
		/// Returns false (no failure) when either input is null. After trimming, a 14-character
		/// value passes only if its first 11 characters equal the trimmed abn and its last 3 parse
		/// as an int. A 9-character value passes only as three letters, four digits, two letters.
		/// Every other length fails.
		/// </summary>
		private static bool FailsUSIAlgorithm(string usi, string abn)
		{
			bool output = true;

			if ((usi == null) || (abn == null))
			{
				output = false;
			}
			else
			{
				usi = usi.Trim();
				abn = abn.Trim();
				if (usi.Length == 14)
				{
					int lastThreeDigits;

					if (usi.Substring(0, 11) == abn && int.TryParse(usi.Substring(11, 3), out lastThreeDigits))
						output = false;
				}
				else if (usi.Length == 9)
				{
					if (Regex.IsMatch(usi, @"^([a-zA-Z]{3}\d{4}[a-zA-Z]{2})$"))
						output = false;
				}
			}

			return output;
		}

		private static bool FailsTANAlgorithm(string tan)
		{
			if (tan == null)
			{
				return false;
			}
			tan = tan.Trim();
		    decimal parsedTan;
            // TryParse alone would accept text such as "1.5" or "-3", so every character is also
            // checked to be 0-9. Whitespace-only input becomes empty after Trim, fails TryParse
            // and is reported as failing, while null passes.
            if (!decimal.TryParse(tan, out parsedTan) || tan.Any(c => c < '0' || c > '9'))
            {
                return true;
            }
			if (tan.Length != 8)
			{
				return true;
			}
			// Each digit is multiplied by its weight and the sum must divide by 11. For "00001005"
			// the sum is 6 × 1 + 1 × 5 = 11, the remainder is 0 and the TAN passes.
			decimal intTotalValue = 7 * int.Parse(tan.Substring(0, 1)) + 9 * int.Parse(tan.Substring(1, 1)) + 8 * int.Parse(tan.Substring(2, 1)) + 4 * int.Parse(tan.Substring(3, 1)) + 6 * int.Parse(tan.Substring(4, 1)) + 3 * int.Parse(tan.Substring(5, 1)) + 5 * int.Parse(tan.Substring(6, 1)) + 1 * int.Parse(tan.Substring(7, 1));
			decimal intRemainderValue;

			intRemainderValue = intTotalValue % 11;
			if (intRemainderValue == 0)
			{
				return false;
			}
			return true;
		}

		private static bool FailsABNAlgorithm(string abn)
		{
			if (abn == null)
			{
				return false;
			}
			abn = abn.Trim();
		    decimal parsedAbn;
            if (!decimal.TryParse(abn, out parsedAbn) || abn.Any(c => c < '0' || c > '9'))
            {
                return true;
            }
			if (abn.Length != 11)
			{
				return true;
			}
			// The first digit is reduced by 1 before weighting, then the weighted sum must divide
			// by 89. For "10000000000" the first term is 10 × (1 − 1) = 0 and all others are 0, so
			// the total is 0 and the value passes.
			decimal intTotalValue = 10 * (int.Parse(abn.Substring(0, 1)) - 1) + 1 * int.Parse(abn.Substring(1, 1)) + 3 * int.Parse(abn.Substring(2, 1)) + 5 * int.Parse(abn.Substring(3, 1)) + 7 * int.Parse(abn.Substring(4, 1)) + 9 * int.Parse(abn.Substring(5, 1)) + 11 * int.Parse(abn.Substring(6, 1)) + 13 * int.Parse(abn.Substring(7, 1)) + 15 * int.Parse(abn.Substring(8, 1)) + 17 * int.Parse(abn.Substring(9, 1)) + 19 * int.Parse(abn.Substring(10, 1));
			decimal intRemainderValue;

			// Digits are read one at a time with int.Parse, which is safe here because the
			// earlier checks admit only the characters 0 to 9 and a length of 11.
			intRemainderValue = intTotalValue % 89;
			if (intRemainderValue == 0)
			{
				return false;
			}
			return true;
		}

		private static bool FailsACNAlgorithm(string acn)
		{
			//digit weighting 8 7 6 5 4 3 2 1 applies to ACN
			//apply digit weighting- sum the multiplied digits
			//divide sum by 10
			//remainder is CD
			//when (10 - remainder) mod 10 = CD, valid ACN
			if (acn == null)
			{
				return false;
			}
			acn = acn.Trim();
		    decimal parsedAcn;
            if (!decimal.TryParse(acn, out parsedAcn) || acn.Any(c => c < '0' || c > '9'))
            {
                return true;
            }
            if (acn.Length != 9)
            {
                return true;
            }
            // Only the first eight digits are weighted; the ninth is compared as the check digit.
            // For "000000019" the sum is 1 × 1 = 1, the remainder is 1, (10 − 1) mod 10 = 9
            // matches the final 9, and the value passes.
            decimal intTotalValue = 8 * int.Parse(acn.Substring(0, 1)) + 7 * int.Parse(acn.Substring(1, 1)) + 6 * int.Parse(acn.Substring(2, 1)) + 5 * int.Parse(acn.Substring(3, 1)) + 4 * int.Parse(acn.Substring(4, 1)) + 3 * int.Parse(acn.Substring(5, 1)) + 2 * int.Parse(acn.Substring(6, 1)) + 1 * int.Parse(acn.Substring(7, 1));
			decimal checkDigit = int.Parse(acn.Substring(8, 1));
			decimal intRemainderValue = intTotalValue % 10;
			if ((10 - intRemainderValue) % 10 == checkDigit)
			{
				return false;
			}
			return true;
		}

		private static bool FailsTFNAlgorithm(string tfn)
		{
			if (tfn == null)
			{
				return false;
			}
			tfn = tfn.Trim();
		    // Leading zeros are removed before the length test, so a nine-character value starting
		    // with 0 is judged by the eight-digit branch, and "000" becomes empty text and fails.
		    tfn = Regex.Replace(tfn, @"^0+", "");
            decimal parsedTfn;
            if (!decimal.TryParse(tfn, out parsedTfn) || tfn.Any(c => c < '0' || c > '9'))
            {
                return true;
            }
            if (tfn.Length < 8)
            {
                return true;
            }
            // The first seven weighted digits are shared by both branches. The eighth digit is
            // weighted 10 in the eight-digit case and 9 in the nine-digit case, where the ninth
            // digit takes weight 10. Values longer than nine digits fall through and fail.
            decimal baseValue = 1 * int.Parse(tfn.Substring(0, 1)) + 4 * int.Parse(tfn.Substring(1, 1)) + 3 * int.Parse(tfn.Substring(2, 1)) + 7 * int.Parse(tfn.Substring(3, 1)) + 5 * int.Parse(tfn.Substring(4, 1)) + 8 * int.Parse(tfn.Substring(5, 1)) + 6 * int.Parse(tfn.Substring(6, 1));
			decimal checkDigit = 9 * int.Parse(tfn.Substring(7, 1));		//The 8th digit is the Check Digit
			if (tfn.Length == 8)
			{
				//Original 8 digit TFN
				decimal oldCheckDigit = 10 * int.Parse(tfn.Substring(7, 1));
				if ((baseValue + oldCheckDigit) % 11 == 0)
				{
					return false;
				}
				return true;
			}
			if (tfn.Length == 9)
			{
				//Newly introduced 9 digit TFN
				decimal newDigit = 10 * int.Parse(tfn.Substring(8, 1));
				if ((baseValue + checkDigit + newDigit) % 11 == 0)
				{
					return false;
				}
				return true;
			}
			return true;
		}

		/// <summary>
		/// A null on the chosen branch becomes 0, so the result is never null.
		/// </summary>
		private static decimal ConditionalValue(bool expression, decimal? trueVal, decimal? falseVal)
		{
		    return expression ? trueVal.GetValueOrDefault() : falseVal.GetValueOrDefault();
		}

		/// <summary>
		/// Converts the specified value to a number.
		/// </summary>
		/// <param name="value"></param>
		/// <returns>The specified value as a number; otherwise, 0 if the value cannot be converted.</returns>
		private static decimal AsNumeric(string value)
		{
            decimal result;
            decimal.TryParse(value, out result);
            return result;
		}
		#endregion

		#region Pattern Matching

		/// <summary>
		/// Flags are letters in the style of XPath or JavaScript regex flags, converted by
		/// GetRegexOption; a null field gives false.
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
		/// Each recognised letter adds its option, so "im" gives IgnoreCase with Multiline; unknown
		/// letters are skipped. A null flags string throws when ToCharArray is called.
		/// </summary>
		private static RegexOptions GetRegexOption(string flags)
		{
			var option = RegexOptions.None;
			foreach (var ch in flags.ToCharArray())
			{
				switch (ch)
				{
					case 'i':
						option |= RegexOptions.IgnoreCase;
						break;
					case 'm':
						option |= RegexOptions.Multiline;
						break;
					case 's':
						option |= RegexOptions.Singleline;
						break;
					case 'x':
						option |= RegexOptions.IgnorePatternWhitespace;
						break;
					case 'n':
						option |= RegexOptions.ExplicitCapture;
						break;
					default:
						break;
				}
			}

			return option;
		}

		#endregion

		#region Common Methods

		/// <summary>
		/// The field must be non-null and start plus length must lie inside its text, otherwise
		/// ToString or Substring throws.
		/// </summary>
		private static string Substring(object field, int start, int length)
		{
			return field.ToString().Substring(start, length);
		}



		/// <summary>
		/// Produces a one-based XPath-style position suffix: 3 gives "[3]", while 0 or a negative
		/// index gives no suffix.
		/// </summary>
		public string OccurrenceIndex(int occurrenceIndex)
		{
			if (occurrenceIndex <= 0)
				return "";
			return "[" + occurrenceIndex + "]";
		}

		#endregion
	}
}
