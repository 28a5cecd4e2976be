/*
 * Checks an IDS2018 report against validation rules and supplies the helper functions those rules
 * call. ValidateCrossFormRules and ValidateReport each create one list of ProcessMessageDocument,
 * pass it with the report through a fixed run of rule methods that append messages to it, and
 * return it. Because the rules run in a fixed order, message order in the list follows call order.
 * ValidateReport also stores the report in ConsumedReport and then fills or shortens every message
 * parameter using the limits the constructor stores. The other members are helpers for regex
 * tests, counting, duplicate detection, substring cutting, date parsing, year arithmetic,
 * digit-format checks and checksum tests on identifier strings. Most of them return false, zero,
 * an empty string or null when a value is absent instead of throwing.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Xml.XPath;
    using DataContracts;

    public partial class IDS2018Validator
    {
        /// <summary>
        /// Runs the cross-form rules in a fixed sequence, and every rule appends to the one shared
        /// list. Unlike ValidateReport, it doesn't set ConsumedReport and doesn't clean up
        /// parameters, so messages come back exactly as the rules built them.
        /// </summary>
        public List<ProcessMessageDocument> ValidateCrossFormRules(IDS2018 report)
        {   
			List<ProcessMessageDocument> documents = new List<ProcessMessageDocument>();
			VRATOGEN402009(documents, report);
			VRATOGEN438000(documents, report);
			VRATOGEN438000_(documents, report);
			VRATOGEN438000__(documents, report);
			VRATOGEN438000___(documents, report);
			VRATOGEN438000____(documents, report);
			VRATOGEN438000_____(documents, report);
			VRATOGEN438000______(documents, report);
			VRATOGEN438000_______(documents, report);
			VRATOGEN438000________(documents, report);
			VRATOGEN438000_________(documents, report);
			VRATOGEN438000__________(documents, report);
			VRATOGEN438000___________(documents, report);
			VRATOGEN438000____________(documents, report);
			VRATOGEN438000_____________(documents, report);
			VRATOGEN438000______________(documents, report);
			VRATOGEN438000_______________(documents, report);
			VRATOGEN438000________________(documents, report);
			VRATOGEN438000_________________(documents, report);
			VRATOGEN438000__________________(documents, report);
			VRATOGEN438000___________________(documents, report);
			VRATOGEN438000____________________(documents, report);
			VRATOGEN438000_____________________(documents, report);
			VRATOGEN438000______________________(documents, report);
			VRATOGEN438000_______________________(documents, report);
			VRATOGEN438000________________________(documents, report);
			VRATOGEN438000_________________________(documents, report);
			VRATOGEN438000__________________________(documents, report);
			VRATOGEN438000___________________________(documents, report);
			VRATOGEN438000____________________________(documents, report);
			VRATOGEN438000_____________________________(documents, report);
			VRATOGEN438000______________________________(documents, report);
			VRATOGEN438000_______________________________(documents, report);
			VRATOGEN438000________________________________(documents, report);
			VRATOGEN438000_________________________________(documents, report);
			VRATOGEN438000__________________________________(documents, report);
			VRATOGEN438000___________________________________(documents, report);
			VRATOGEN438000____________________________________(documents, report);
			VRATOGEN438000_____________________________________(documents, report);
			VRATOGEN438000______________________________________(documents, report);
			VRATOGEN438000_______________________________________(documents, report);
			VRATOGEN438000________________________________________(documents, report);
			VRATOGEN438000_________________________________________(documents, report);
			VRATOGEN438000__________________________________________(documents, report);
			VRATOGEN438000___________________________________________(documents, report);
			VRATOGEN438000____________________________________________(documents, report);
			VRATOGEN438000_____________________________________________(documents, report);
			VRATOGEN438000______________________________________________(documents, report);
			VRATOGEN438000_______________________________________________(documents, report);
			VRATOGEN438000________________________________________________(documents, report);
			VRATOGEN438000_________________________________________________(documents, report);
			VRATOGEN438000__________________________________________________(documents, report);
			VRATOGEN438000___________________________________________________(documents, report);
			VRATOGEN438000____________________________________________________(documents, report);
			VRATOGEN438000_____________________________________________________(documents, report);
			VRATOGEN438000______________________________________________________(documents, report);
			VRATOGEN438000_______________________________________________________(documents, report);
			VRATOGEN438000________________________________________________________(documents, report);
			VRATOGEN438000_________________________________________________________(documents, report);
			VRATOGEN438000__________________________________________________________(documents, report);
			VRATOGEN438000___________________________________________________________(documents, report);
			VRATOGEN438000____________________________________________________________(documents, report);
			VRATOGEN438000_____________________________________________________________(documents, report);
			VRATOGEN438000______________________________________________________________(documents, report);
			VRATOGEN438000_______________________________________________________________(documents, report);
			VRATOGEN438000________________________________________________________________(documents, report);
			VRATOGEN438000_________________________________________________________________(documents, report);
			VRATOGEN438000__________________________________________________________________(documents, report);
			VRATOGEN438000___________________________________________________________________(documents, report);
			VRATOGEN438000____________________________________________________________________(documents, report);
			VRATOGEN438000_____________________________________________________________________(documents, report);
			VRATOGEN438000______________________________________________________________________(documents, report);
			VRATOGEN438000_______________________________________________________________________(documents, report);
			VRATOGEN438000________________________________________________________________________(documents, report);
			VRATOGEN438000_________________________________________________________________________(documents, report);
			VRATOGEN438000__________________________________________________________________________(documents, report);
			VRATOGEN438000___________________________________________________________________________(documents, report);
			VRATOGEN438000____________________________________________________________________________(documents, report);
			VRATOGEN438000_____________________________________________________________________________(documents, report);
			VRATOGEN438001(documents, report);
			VRATOGEN438001_(documents, report);
			VRATOGEN438001__(documents, report);
			VRATOGEN438001___(documents, report);
			VRATOGEN438001____(documents, report);
			VRATOGEN438001_____(documents, report);
			VRATOGEN438001______(documents, report);
			VRATOGEN438001_______(documents, report);
			VRATOGEN438001________(documents, report);
			VRATOGEN438001_________(documents, report);
			VRATOGEN438001__________(documents, report);
			VRATOGEN438001___________(documents, report);
			VRATOGEN438001____________(documents, report);
			VRATOGEN438001_____________(documents, report);
			VRATOGEN438001______________(documents, report);
			VRATOGEN438001_______________(documents, report);
			VRATOGEN438001________________(documents, report);
			VRATOGEN438001_________________(documents, report);
			VRATOGEN438001__________________(documents, report);
			VRATOGEN438001___________________(documents, report);
			VRATOGEN438001____________________(documents, report);
			VRATOGEN438001_____________________(documents, report);
			VRATOGEN438001______________________(documents, report);
			VRATOGEN438001_______________________(documents, report);
			VRATOGEN438001________________________(documents, report);
			VRATOGEN438001_________________________(documents, report);
			VRATOGEN438001__________________________(documents, report);
			VRATOGEN438001___________________________(documents, report);
			VRATOGEN438001____________________________(documents, report);
			VRATOGEN438001_____________________________(documents, report);
			VRATOGEN438001______________________________(documents, report);
			VRATOGEN438001_______________________________(documents, report);
			VRATOGEN438001________________________________(documents, report);
			VRATOGEN438001_________________________________(documents, report);
			VRATOGEN438001__________________________________(documents, report);
			VRATOGEN438001___________________________________(documents, report);
			VRATOGEN438001____________________________________(documents, report);
			VRATOGEN438001_____________________________________(documents, report);
			VRATOGEN438001______________________________________(documents, report);
			VRATOGEN438001_______________________________________(documents, report);
			VRATOGEN438001________________________________________(documents, report);
			VRATOGEN438001_________________________________________(documents, report);
			VRATOGEN438001__________________________________________(documents, report);
			VRATOGEN438001___________________________________________(documents, report);
			VRATOGEN438001____________________________________________(documents, report);
			VRATOGEN438001_____________________________________________(documents, report);
			VRATOGEN438001______________________________________________(documents, report);
			VRATOGEN438001_______________________________________________(documents, report);
			VRATOGEN438001________________________________________________(documents, report);
			VRATOGEN438001_________________________________________________(documents, report);
			VRATOGEN438001__________________________________________________(documents, report);
			VRATOGEN438001___________________________________________________(documents, report);
			VRATOGEN438001____________________________________________________(documents, report);
			VRATOGEN438001_____________________________________________________(documents, report);
			VRATOGEN438001______________________________________________________(documents, report);
			VRATOGEN438001_______________________________________________________(documents, report);
			VRATOGEN438001________________________________________________________(documents, report);
			VRATOGEN438001_________________________________________________________(documents, report);
			VRATOGEN438001__________________________________________________________(documents, report);
			VRATOGEN438001___________________________________________________________(documents, report);
			VRATOGEN438001____________________________________________________________(documents, report);
			VRATOGEN438001_____________________________________________________________(documents, report);
			VRATOGEN438001______________________________________________________________(documents, report);
			VRATOGEN438001_______________________________________________________________(documents, report);
			VRATOGEN438001________________________________________________________________(documents, report);
			VRATOGEN438001_________________________________________________________________(documents, report);
			VRATOGEN438001__________________________________________________________________(documents, report);
			VRATOGEN438001___________________________________________________________________(documents, report);
			VRATOGEN438001____________________________________________________________________(documents, report);
			VRATOGEN438001_____________________________________________________________________(documents, report);
			VRATOGEN438001______________________________________________________________________(documents, report);
			VRATOGEN438001_______________________________________________________________________(documents, report);
			VRATOGEN438001________________________________________________________________________(documents, report);
			VRATOGEN438001_________________________________________________________________________(documents, report);
			VRATOGEN438001__________________________________________________________________________(documents, report);
			VRATOGEN438001___________________________________________________________________________(documents, report);
			VRATOGEN438001____________________________________________________________________________(documents, report);
			VRATOGEN438001_____________________________________________________________________________(documents, report);
			
            // The list is empty, not null, when no rule adds a message.
            return documents;
        }

        /// <summary>
        /// Runs the schedule's own rules (VR.PRIBEZA.IDS) against one report, then cleans up the
        /// message parameters: an empty name or value becomes the empty-parameter text and an
        /// over-long one is cut to the maximum length less one.
        /// </summary>
        public List<DataContracts.ProcessMessageDocument> ValidateReport(IDS2018 report)
        {
            var response = new List<DataContracts.ProcessMessageDocument>();
            // The report is stored before the first rule runs, and it stays on the validator after
            // the call returns, until the next ValidateReport call replaces it.
            ConsumedReport = report;
            VRATOIDS440003(response, report);
            VRATOIDS440004(response, report);
            VRATOIDS440005(response, report);
            VRATOIDS440010(response, report);
            VRATOIDS440011(response, report);
            VRATOIDS440045(response, report);
            VRATOIDS440046(response, report);
            VRATOIDS440075(response, report);
            VRATOIDS440076(response, report);
            VRATOIDS440080(response, report);
            VRATOIDS440081(response, report);
            VRATOIDS440296(response, report);
            VRATOIDS440425(response, report);

            // Documents whose Parameters is null are skipped; every other parameter is processed
            // in place, so callers see the changed objects.
            foreach (var item in response)
            {
                if (item.Parameters != null)
                {
                    foreach (DataContracts.ProcessMessageParameter p in item.Parameters)
                    {
                        // The empty check must come before the length check: it swaps a null name
                        // for the replacement text, so the following .Length read can't meet null.
                        if (string.IsNullOrEmpty(p.Name))
                        {
                            p.Name = _emptyParameterValue;
                        }
                        // With the default limit of 20, a 25-character name is cut to Substring(0,
                        // 19), leaving 19 characters. The replacement text from the line above is
                        // also subject to this cut.
                        if (p.Name.Length > _maxParameterNameLength)
                        {
                            p.Name = p.Name.Substring(0, (_maxParameterNameLength - 1));
                        }
                        // Values follow the same order as names: null or empty first, then the
                        // length cut. With the default 4096 limit, a 5000-character value keeps
                        // its first 4095 characters.
                        if (string.IsNullOrEmpty(p.Value))
                        {
                            p.Value = _emptyParameterValue;
                        }
                        if (p.Value.Length > _maxParameterValueLength)
                        {
                            p.Value = p.Value.Substring(0, (_maxParameterValueLength - 1));
                        }
                    }
                }
            }

            return response;
        }

        /// <summary>
        /// Stores the limits that ValidateReport applies to message parameters. Defaults are 20
        /// characters for names, 4096 for values, and the text "EMPTY" for missing ones.
        /// </summary>
        public IDS2018Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
		{
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
		}

        /// <summary>
        /// Holds the report from the most recent ValidateReport call; it is null until that method
        /// has run once.
        /// </summary>
        public IDS2018 ConsumedReport { get; private set; }

		/// <summary>
		/// Returns null only when both inputs are null. When one side is null, the other comes back
		/// with duplicates removed. Enumerable.Union also drops duplicates, so every non-null
		/// result is distinct.
		/// </summary>
		static IEnumerable<string> Union(IEnumerable<string> list1, IEnumerable<string> list2)
		{
			if (list1 == null && list2 == null)
				return null;
			if (list1 == null)
				return list2.Distinct();
			if (list2 == null)
				return list1.Distinct();
			else
				return list1.Union(list2);
		}
        /// <summary>
        /// The integer is turned into its decimal text before matching, so 42 is tested as "42". A
        /// null field never matches.
        /// </summary>
        static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
                return false;
            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        /// <summary>
        /// A null field counts as no match rather than reaching Regex.IsMatch, which would throw on
        /// null input.
        /// </summary>
        static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
                return false;
            return Regex.IsMatch(field, expression, options);
        }

        /// <summary>
        /// Returns its argument unchanged, so a call that passes an already computed count resolves
        /// here instead of to the collection overloads.
        /// </summary>
        static int Count(int count)
        {
            return count;
        }

        /// <summary>
        /// Counts only non-null elements, so { "a", null, "b" } gives 2. A null sequence gives 0.
        /// </summary>
        static int Count<T>(IEnumerable<T> values)
        {
            if (values == null)
                return 0;
            return values.Where(f => f != null).Count();
        }

        /// <summary>
        /// For a List or array argument, overload resolution picks this ICollection version over
        /// the IEnumerable one. The result is the same: non-null elements only.
        /// </summary>
        static int Count<T>(ICollection<T> values)
        {
            if (values == null)
                return 0;
            return values.Where(f => f != null).Count();
        }

        /// <summary>
        /// Returns its argument unchanged, so an already computed boolean can be passed wherever an
        /// existence test is written.
        /// </summary>
        static bool exists(bool value)
        {
            return value;
        }
		/// <summary>
		/// A missing value gives an empty string; otherwise bool.ToString gives "True" or "False".
		/// </summary>
		static string GetValueOrEmpty(bool? val)
		{
			if (!val.HasValue)
				return string.Empty;

			return val.ToString();
		}

		/// <summary>
		/// A missing value gives an empty string; otherwise the date is formatted with the current
		/// culture's default pattern.
		/// </summary>
		static string GetValueOrEmpty(DateTime? val)
		{
			if (!val.HasValue)
				return string.Empty;

			return val.ToString();
		}
		/// <summary>
		/// Returns the text between the first a and the last b. For value "x[a]y[b]" with a "[" and
		/// b "]", posA is 1, posB is 7, and the result starts at 2 with length 5: "a]y[b". A null
		/// value throws.
		/// </summary>
		public static string Between(string value, string a, string b)
		{
			// Get positions for the the strings.
			int posA = value.IndexOf(a);
			// The end marker is searched from the end of the string, so inner copies of b are kept
			// inside the result.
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
			// When the end of a overlaps or reaches b, for example "[]" with a "[" and b "]", the
			// result is empty rather than a negative-length Substring.
			if (adjustedPosA >= posB)
			{
				return "";
			}
			return value.Substring(adjustedPosA, posB - adjustedPosA);
		}
		/// <summary>
		/// Returns everything before the first occurrence of a, or an empty string when a is
		/// absent. If value begins with a, the result is also empty.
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
		/// Returns everything after the last occurrence of a. For example, After("---15", "---")
		/// gives "15". The ConvertToDate overloads use it to remove their prefixes.
		/// </summary>
		public static string After(string value, string a)
		{
			int posA = value.LastIndexOf(a);
			if (posA == -1)
			{
				return "";
			}
			int adjustedPosA = posA + a.Length;
			// When a sits at the very end, nothing follows it, so an empty string is returned
			// instead of calling Substring at the end.
			if (adjustedPosA >= value.Length)
			{
				return "";
			}
			return value.Substring(adjustedPosA);
		}
        /// <summary>
        /// Measures the trimmed text of any value, so "  ab " has length 2 and a number such as 123
        /// has length 3. Null gives 0.
        /// </summary>
        static int Length(object field)
        {
            if (field == null)
                return 0;
            return field.ToString().Trim().Length;
        }
        /// <summary>
        /// Copies the sequence into an array so the params overload below does the comparison. A
        /// null sequence gives false.
        /// </summary>
        static bool NotSameValues(IEnumerable<object> nodes)
        {
            if (nodes == null)
                return false;
            return NotSameValues(nodes.Cast<object>().ToArray());
        }
		/// <summary>
		/// Returns true only when no value repeats; nulls take part in the comparison. An empty
		/// array gives true, because both counts are 0.
		/// </summary>
		static bool NotSameValues(params object[] nodes)
		{
            if (nodes == null)
                return false;
			// Distinct uses each object's Equals, so boxed values compare by value: (1, 2, 1)
			// gives false and (1, 2, 3) gives true.
			return nodes.Select(x => x).Distinct().Count() == nodes.Count();
		}

        /// <summary>
        /// Copies the sequence into an array for the params overload. A null sequence reports no
        /// duplicates.
        /// </summary>
        static bool HasDuplicateValues(IEnumerable<object> nodes)
        {
            if (nodes == null)
                return false;
            return HasDuplicateValues(nodes.Cast<object>().ToArray());
        }
        /// <summary>
        /// The reverse test of NotSameValues, except that nulls are removed first: (1, null, null)
        /// gives false and (1, 1) gives true.
        /// </summary>
        static bool HasDuplicateValues(params object[] nodes)
        {
            if (nodes == null)
                return false;
            nodes = nodes.Where(x => x != null).ToArray(); // remove null to allow counts.
            return !(nodes.Select(x => x).Distinct().Count() == nodes.Count());
        }

        /// <summary>
        /// Returns the position of the first element that repeats an earlier one. For (a, b, a) the
        /// result is 2. With no repeat, the result equals the number of elements, so callers can
        /// compare it against the count.
        /// </summary>
        int DuplicateValueIndex(IEnumerable<object> values)
        {
            int index = 0;
            HashSet<object> hashSet = new HashSet<object>();
            foreach (var value in values)
            {
                if (!hashSet.Add(value)) // Add(value) returns false on duplicate
                    return index;
                index++;
            }
            return index; // returns index = value.Length if no duplicates
        }

        /// <summary>
        /// Same scan for nullable value types; a null entry is treated like any other value, so a
        /// second null is reported as a duplicate.
        /// </summary>
        int DuplicateValueIndex<T>(IEnumerable<T?> values) where T : struct
        {
            int index = 0;
            HashSet<T?> hashSet = new HashSet<T?>();
            foreach (var value in values)
            {
                if (!hashSet.Add(value)) // Add(value) returns false on duplicate
                    return index;
                index++;
            }
            return index; // returns index = value.Length if no duplicates
        }

		/// <summary>
		/// Tests the value's text with DateTime.TryParse, so the result depends on the current
		/// culture. Null gives false.
		/// </summary>
		static bool IsDate(object value)
		{
			DateTime date;
			return value == null ? false : DateTime.TryParse(value.ToString(), out date);
		}

		/// <summary>
		/// Unparsable text gives DateTime.MinValue, because TryParse sets its out value to the
		/// default date on failure.
		/// </summary>
		public DateTime AsDate(string dateAsString)
		{
			DateTime date = DateTime.MinValue;
			if (DateTime.TryParse(dateAsString, out date))
				return date;
			return date;
		}

		/// <summary>
		/// A zero part becomes null, which makes the string overload return null. Otherwise day and
		/// month get the "---" and "--" prefixes that the string overload expects. Day 15, month 7,
		/// year 2019 becomes "---15", "--7" and "2019".
		/// </summary>
		public DateTime? ConvertToDate(int day, int month, int year)
		{
			// int to string
			return ConvertToDate(
				day == 0 ? null : ("---" + day.ToString()),
				month == 0 ? null : ("--" + month.ToString()),
				year == 0 ? null : year.ToString());
		}

		/// <summary>
		/// Any null part gives null. The prefixes are removed with After, so "2019", "--7" and
		/// "---15" are joined into "2019-7-15" for TryParse.
		/// </summary>
		public DateTime? ConvertToDate(string day, string month, string year)
		{
			// if day, month or year is null return nullable
            if (year == null || month == null || day == null)
				return null;
			DateTime dateValue;
			// Parts that form no real date, such as month 13 or day 31 in a 30-day month, fail
			// TryParse and give null rather than an exception.
			if (DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out dateValue)) {
				return dateValue;
			}
			return null;
		}

        /// <summary>
        /// Same as the string overload, but a year of 0 means the year is missing.
        /// </summary>
        public DateTime? ConvertToDate(string day, string month, int year)
		{
            // if day, month or year is null return nullable
            if (year == 0 || month == null || day == null)
                return null;
			DateTime dateValue;
            if (DateTime.TryParse(year.ToString() + "-" + After(month, "--") + "-" + After(day, "---"), out dateValue))
			{
				return dateValue;
			}
			return null;
		}
		/// <summary>
		/// Returns the day of the month, or 0 when the text doesn't parse. The same 0-on-failure
		/// rule holds for MonthAsInt and Year.
		/// </summary>
		static int Day(string dateAsString)
		{
			int day = 0;
			DateTime result;
			if (DateTime.TryParse(dateAsString, out result))
			{
				day = result.Day;
			}
			return day;
		}
		static int Day(DateTime? date)
		{
			if (date == null)
				return 0;
			return date.Value.Day;
		}

		/// <summary>
		/// Returns the full month name from the "MMMM" format in the current culture, for example
		/// "July". Unparsable text gives the marker "NotAMonth", never null.
		/// </summary>
		static string Month(string dateAsString)
		{
			string month = null;
			DateTime result;
			if (DateTime.TryParse(dateAsString, out result))
			{
				month = result.ToString("MMMM");
			}
            else
            {
                return "NotAMonth";
            }
			return month;
		}

		/// <summary>
		/// A null date gives the same "NotAMonth" marker as unparsable text.
		/// </summary>
		static string Month(DateTime? date)
		{
			if (date == null)
				return "NotAMonth";
			return date.Value.ToString("MMMM");
		}

		/// <summary>
		/// Numeric form of the month, 1 to 12; 0 means the text didn't parse.
		/// </summary>
		static int MonthAsInt(string dateAsString)
		{
			int month = 0;
			DateTime result;
			if (DateTime.TryParse(dateAsString, out result))
			{
				month = result.Month;
			}
			return month;
		}

		static int MonthAsInt(DateTime? date)
		{
			if (date == null)
				return 0;
			return date.Value.Month;
		}

		/// <summary>
		/// Calendar year of the parsed date, or 0 when parsing fails.
		/// </summary>
		static int Year(string dateAsString)
		{
			int year = 0;
			DateTime result;
			if (DateTime.TryParse(dateAsString, out result))
			{
				year = result.Year;
			}
			return year;
		}

		static int Year(DateTime? date)
		{
			if (date == null)
				return 0;
			return date.Value.Year;
		}

        /// <summary>
        /// Reads the system clock, so the result changes at the start of July: any date from July
        /// onwards returns the next calendar year.
        /// </summary>
        static int CurrentFinancialYear()
        {
            return DateToFinancialYear(DateTime.Now, 7);
        }

		static int FinancialYear(string dateAsString)
		{
			return DateToFinancialYear(dateAsString, 7);
		}

		static int FinancialYear(DateTime? date)
		{
			return DateToFinancialYear(date, 7);
		}

		/// <summary>
		/// Unparsable text gives 0, the same value a null date gives below.
		/// </summary>
		static int DateToFinancialYear(string dateAsString, int startingMonth)
		{
			int fy = 0;
			DateTime result;
			if (DateTime.TryParse(dateAsString, out result))
			{
				fy = DateToFinancialYear(result, startingMonth);
			}
			return fy;
		}

		/// <summary>
		/// Months before startingMonth stay in their calendar year; startingMonth and later count
		/// toward the next one. With startingMonth 7, March 2019 gives 2019 and July 2019 gives
		/// 2020.
		/// </summary>
		static int DateToFinancialYear(DateTime? date, int startingMonth)
		{
			if (date == null)
				return 0;
			int year = date.Value.Year;
			int month = date.Value.Month;
			if (startingMonth > month)
				return year;
			return (year + 1);
		}

		/// <summary>
		/// Parses the text and hands it to the DateTime overload; unparsable text gives 0.
		/// </summary>
		static int FBTYear(string dateAsString)
		{
			int fbtyear = 0;
			DateTime result;
			if (DateTime.TryParse(dateAsString, out result))
			{
				fbtyear = FBTYear(result);
			}
			return fbtyear;
		}

		/// <summary>
		/// The year turns over after March: April 2019 gives 2020, while March 2019 gives 2019.
		/// </summary>
		static int FBTYear(DateTime? date)
		{
			if (date == null)
				return 0;
			int month = date.Value.Month;

			if (month > 3)
			{
				return date.Value.Year + 1;
			}
			return date.Value.Year;
		}

        /// <summary>
        /// DateTime.AddMonths keeps the day where it can and clamps it to the month's last day, so
        /// 31 January plus one month lands on the last day of February. A null date stays null.
        /// </summary>
        static DateTime? AddMonthsToDate(DateTime? dateTime, int months)
        {
            if (dateTime.HasValue)
                return dateTime.Value.AddMonths(months);

            return null;
        }

        /// <summary>
        /// True when the value's text parses as a decimal in the current culture. Null gives false.
        /// </summary>
        static bool IsNumeric(object value)
		{
			decimal dec;
			return value == null ? false : decimal.TryParse(value.ToString(), out dec);
		}

		/// <summary>
		/// Returns true when the value does not fit the allowed digits. With sign other than "U",
		/// digits 5 and decimals 2, the pattern is ^-?\d{1,3}(\.\d{1,2})?$, so 123.45 gives false
		/// and 1234.5 gives true. A null field is never reported.
		/// </summary>
		static bool NotMonetary(decimal? field, string sign, int digits, int decimals)
		{
			if (field == null)
				return false;
			int integerDigits = digits - decimals;
			string signCheck;
			if (sign == "U")
			{
				signCheck = "^";
			}
			else
			{
				signCheck = "^-?";
			}
			string decimalCheck;
            if (decimals > 0)
            {
                decimalCheck = "(\\.\\d{1," + (decimals) + "})?$";
            }
            else
            {
                decimalCheck = "$";
            }

		
			// The custom format drops trailing zeros, so 12.50 is tested as "12.5" and 7.00 as
			// "7", and zeros in the fraction don't count against decimals.
			return !Regex.IsMatch(field.Value.ToString("0.#########################"), signCheck + "\\d{1," + integerDigits + "}" + decimalCheck);
		}

		/// <summary>
		/// Same test as NotMonetary, with the $ anchor added after the optional fraction instead of
		/// inside it. Sign "U" rejects any leading minus.
		/// </summary>
		static bool NotNumeric(decimal? field, string sign, int digits, int decimals)
		{
			if (field == null)
				return false;
			int integerDigits = digits - decimals;
			string signCheck;
			if (sign == "U")
			{
				signCheck = "^";
			}
			else
			{
				signCheck = "^-?";
			}
			string decimalCheck;
			if (decimals <= 0)
			{
				decimalCheck = "";
			}
			else
			{
				decimalCheck = "(\\.\\d{1," + decimals + "})?";
			}

            return !Regex.IsMatch(field.Value.ToString("0.#########################"), signCheck + "\\d{1," + integerDigits + "}" + decimalCheck + "$");
		}

        /// <summary>
        /// The decimals argument is ignored; the whole value must have 1 to digits digits. With
        /// digits 3, 999 passes and 1000 gives true.
        /// </summary>
        static bool NotNumeric(int? field, string sign, int digits, int decimals = 0)
		{
            if (field == null)
                return false;
            string signCheck;
            if (sign == "U")
            {
                signCheck = "^";
            }
            else
            {
                signCheck = "^-?";
            }
            return !Regex.IsMatch(field.Value.ToString(), signCheck + "\\d{1," + digits + "}$");
		}

        /// <summary>
        /// Same digit-count test as the int version, for 64-bit values.
        /// </summary>
        static bool NotNumeric(long? field, string sign, int digits, int decimals = 0)
		{
            if (field == null)
                return false;
            string signCheck;
            if (sign == "U")
            {
                signCheck = "^";
            }
            else
            {
                signCheck = "^-?";
            }
            return !Regex.IsMatch(field.Value.ToString(), signCheck + "\\d{1," + digits + "}$");
		}

        /// <summary>
        /// True when field lies outside the closed band expression ± range. With expression 100 and
        /// range 5, 105 gives false and 106 gives true.
        /// </summary>
        static bool OutsideRange(decimal field, decimal expression, int range)
        {
            return (field < (expression - range)) || (field > (expression + range));
        }

        /// <summary>
        /// A null or too-short usi or abn is not reported, so the check only fires when both values
        /// are present.
        /// </summary>
        static bool FailsUSIAlgorithm(string usi, string abn)
        {
            if (usi == null || abn == null)
                return false;

            usi = usi.Trim();
            abn = abn.Trim();

            if(usi.Length < 13 || abn.Length < 11)
                return false;

            int x;
            // Passes when the first 11 characters equal the trimmed abn and the next two
            // characters parse as an int.
            if (usi.Substring(0, 11) == abn && int.TryParse(usi.Substring(11, 2), out x))
                return false;


            // Also passes when the text starts with three letters, four digits and two letters.
            // The pattern has no end anchor, so anything after those nine characters is allowed.
            if (Regex.IsMatch(usi, "^[a-zA-Z]{3}\\d{4}[a-zA-Z]{2}"))
                return false;

            return true;
        }

        /// <summary>
        /// Null is not reported. Anything other than exactly eight digits fails. The digits are
        /// weighted 7, 9, 8, 4, 6, 3, 5, 1 and the sum must divide by 11. For "01000002", 9×1 + 1×2
        /// = 11, so it passes.
        /// </summary>
        static bool FailsTANAlgorithm(string tan)
        {
            if (tan == null)
                return false;

            tan = tan.Trim();
            decimal result;
            // Both tests must pass: TryParse alone would accept a sign, spaces or a decimal point,
            // and the digit pattern keeps those away from int.Parse.
            if (!decimal.TryParse(tan, out result) || !Regex.IsMatch(tan, "^[0-9]+$"))
                return true;
            
            if (tan.Length != 8)
                return true;

            if ((7 * int.Parse(tan.Substring(0,1)) + 9 * int.Parse(tan.Substring(1, 1)) + 8 * int.Parse(tan.Substring(2, 1)) + 4 * int.Parse(tan.Substring(3, 1)) + 6 * int.Parse(tan.Substring(4, 1)) + 3 * int.Parse(tan.Substring(5, 1)) + 5 * int.Parse(tan.Substring(6, 1)) + int.Parse(tan.Substring(7, 1)))
                % 11 == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Null is not reported; the value must be exactly eleven digits. The first digit, reduced
        /// by one, is weighted 10; the rest are weighted 1, 3, 5 up to 19. The sum must divide by
        /// 89. For "90000100000", 10×8 + 9×1 = 89, so it passes.
        /// </summary>
        static bool FailsABNAlgorithm(string abn)
        {
            if (abn == null)
                return false;
            
            abn = abn.Trim();
            decimal result;
            // TryParse and the digit pattern reject non-numeric text before any single character goes to int.Parse.
            if (!decimal.TryParse(abn, out result) || !Regex.IsMatch(abn, "^[0-9]+$"))
                return true;

            if (abn.Length != 11)
                return true;

            //correct abn example
            if ((10 * (int.Parse(abn.Substring(0, 1)) - 1) + int.Parse(abn.Substring(1, 1)) + 3 * int.Parse(abn.Substring(2, 1)) + 5 * int.Parse(abn.Substring(3, 1)) + 7 * int.Parse(abn.Substring(4, 1)) + 9 * int.Parse(abn.Substring(5, 1)) + 11 * int.Parse(abn.Substring(6, 1)) + 13 * int.Parse(abn.Substring(7, 1)) + 15 * int.Parse(abn.Substring(8, 1)) + 17 * int.Parse(abn.Substring(9, 1)) + 19 * int.Parse(abn.Substring(10, 1)))
                % 89 == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Null is not reported; the value must be exactly nine digits. The first eight digits are
        /// weighted 8 down to 1, and the ninth digit is compared with the check value computed
        /// below.
        /// </summary>
        static bool FailsACNAlgorithm(string acn)
        {
            if (acn == null)
                return false;

            acn = acn.Trim();
            decimal result;
            if (!decimal.TryParse(acn, out result) || !Regex.IsMatch(acn, "^[0-9]+$"))
                return true;
            
            if (acn.Length != 9)
                return true;

            decimal total = 8 * int.Parse(acn.Substring(0, 1)) + 7 * int.Parse(acn.Substring(1, 1)) + 6 * int.Parse(acn.Substring(2, 1)) + 5 * int.Parse(acn.Substring(3, 1)) + 4 * int.Parse(acn.Substring(4, 1)) + 3 * int.Parse(acn.Substring(5, 1)) + 2 * int.Parse(acn.Substring(6, 1)) + int.Parse(acn.Substring(7, 1));
            decimal checkDigit = int.Parse(acn.Substring(8, 1));

            // The check value is (10 − total mod 10) mod 10. A total of 23 gives 7. A total of 40
            // gives 10 mod 10 = 0, so the outer mod keeps the check value a single digit.
            decimal mod10 = total % 10;
            decimal step7 = (10 - mod10) % 10;
            
            //correct acn example
            if (step7 == checkDigit)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Null is not reported. The value is trimmed and stripped of leading zeros before any
        /// check, so "012345678" is tested as the eight-digit "12345678".
        /// </summary>
        static bool FailsTFNAlgorithm(string tfn)
        {
            if (tfn == null)
                return false;

            tfn = tfn.Trim();
            //remove leading zeroes
            tfn = Regex.Replace(tfn, "^0+", "");

            decimal result;
            // An all-zero input is left empty by the strip, so TryParse fails and the value is
            // reported.
            if (!decimal.TryParse(tfn, out result) || !Regex.IsMatch(tfn, "^[0-9]+$"))
                return true;

            // Fewer than eight significant digits fail at once. This also guarantees the seven
            // Substring reads below stay inside the string.
            if (tfn.Length < 8)
                return true;

            // The first seven digits are weighted 1, 4, 3, 7, 5, 8, 6. k, nine times the eighth
            // digit, is used only in the nine-digit branch.
            decimal c1 = int.Parse(tfn.Substring(0, 1)) + 4 * int.Parse(tfn.Substring(1, 1)) + 3 * int.Parse(tfn.Substring(2, 1)) + 7 * int.Parse(tfn.Substring(3, 1)) + 5 * int.Parse(tfn.Substring(4, 1)) + 8 * int.Parse(tfn.Substring(5, 1)) + 6 * int.Parse(tfn.Substring(6, 1));
            decimal k = 9 * int.Parse(tfn.Substring(7, 1));

            // For eight digits, the eighth digit is weighted 10 instead of 9, and the sum must
            // divide by 11.
            if (tfn.Length == 8)
            {
                decimal z = 10 * int.Parse(tfn.Substring(7, 1));
                if ((c1 + z) % 11 == 0)
                    return false;
                else
                    return true;
            }
            else if (tfn.Length == 9)
            {
                // For nine digits, the eighth digit is weighted 9 and the ninth 10, and the sum
                // must divide by 11.
                decimal j = 10 * int.Parse(tfn.Substring(8, 1));

                if ((c1 + k + j) % 11 == 0)
                    return false;
                else
                    return true;
            }
            // More than nine significant digits are always reported.
            return true;
        }

        /// <summary>
        /// Picks one of two nullable values by the condition and turns a null choice into 0, so
        /// ConditionalValue(true, null, 5) gives 0.
        /// </summary>
        static decimal ConditionalValue(bool expression, decimal? trueVal, decimal? falseVal)
        {
            if (expression)
                return trueVal ?? 0M;
            else
                return falseVal ?? 0M;
        }

        /// <summary>
        /// Unparsable or null text gives 0, because TryParse leaves its out value at zero on
        /// failure.
        /// </summary>
        static decimal AsNumeric(string value)
        {
            decimal result;
            decimal.TryParse(value, out result);
            return result;
        }

        /// <summary>
        /// Turns a flag string into RegexOptions and defers to IsMatch, so a null field still gives
        /// false.
        /// </summary>
        static bool RegexMatch(int? field, string expression, string flags = "")
        {
            return IsMatch(field, expression, GetRegexOption(flags));
        }

        static bool RegexMatch(string field, string expression, string flags = "")
        {
            return IsMatch(field, expression, GetRegexOption(flags));
        }

        // https://msdn.microsoft.com/en-us/library/h5ak80bd(v=vs.110).aspx
        // https://msdn.microsoft.com/en-us/library/system.text.regularexpressions.regexoptions.aspx
        // https://help.liferay.com/hc/en-us/articles/360000823183-Regular-Expression-Modifiers
        static RegexOptions GetRegexOption(string flags)
        {
            // Letters outside i, m, s, n and x are ignored, and repeats are harmless because the
            // options are OR-ed. "im" gives IgnoreCase | Multiline, and an empty string gives
            // None.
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
		/// Positive indexes become a bracketed suffix, so 3 gives "[3]". Zero and negative values
		/// give an empty string, so nothing is appended.
		/// </summary>
		public string OccurrenceIndex(int occurrenceIndex)
		{
            if (occurrenceIndex <= 0)
            {
                return "";
            }
            return "[" + occurrenceIndex + "]";
		}
    }
}
