///------------------------------------------------------------------
/// Generated Code For: DIS
/// Version: 2018
///
/// 	Changes to this file may cause incorrect behaviour and WILL be overwritten
/// 	if the code is regenerated.
/// </ auto-generated>
///------------------------------------------------------------------

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using DataContracts;
using DocumentInterfaces;

namespace Pribeza.EN.IntegrationServices.CodeGenerationDIS
{
	public partial class DIS2018Validator 
	{
		protected void VRATODIS406041(List<ProcessMessageDocument> response, DIS2018 report, bool isStandalone)
		{
			// Applies only when the statement comes with a parent return (isStandalone false) and
			// DIS74 holds non-blank text.
			if (!isStandalone && !string.IsNullOrWhiteSpace(report.DIS74))
			{
				response.Add(new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.DIS.406041",
					Severity = ProcessMessageSeverity.Error,
					Description = "Reporting party declaration must not be supplied when submitted with a parent return.",
					Location = "/xbrli:xbrl/tns:Declaration" + OccurrenceIndex(report.DeclarationCollection_TrueAndCorrect_RPOccurrenceIndex) + "/tns:Declaration.StatementType.Code",
					Parameters = new ProcessMessageParameters
					{
						new ProcessMessageParameter
						{
							Name = "RuleIdentifier",
							Value = "VR.PRIBEZA.DIS.406041"
						},
						new ProcessMessageParameter
						{
							Name = "DIS74",
							Value = report.DIS74
						}
					}
				});
			}
		}

		protected void VRATODIS406047(List<ProcessMessageDocument> response, DIS2018 report, bool isStandalone)
		{
			// Same condition as 406041, but for the intermediary declaration value DIS81.
			if (!isStandalone && !string.IsNullOrWhiteSpace(report.DIS81))
			{
				response.Add(new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.DIS.406047",
					Severity = ProcessMessageSeverity.Error,
					Description = "Intermediary declaration must not be supplied when submitted with a parent return",
					Location = "/xbrli:xbrl/tns:Declaration" + OccurrenceIndex(report.DeclarationCollection_TrueAndCorrect_INTOccurrenceIndex) + "/tns:Declaration.StatementType.Code",
					Parameters = new ProcessMessageParameters
					{
						new ProcessMessageParameter
						{
							Name = "RuleIdentifier",
							Value = "VR.PRIBEZA.DIS.406047"
						},
						new ProcessMessageParameter
						{
							Name = "DIS81",
							Value = report.DIS81
						}
					}
				});
			}
		}

		private int _maxParameterNameLength;
		private int _maxParameterValueLength;
		private string _emptyParameterValue;

		/// <summary>
		///     Default constructor
		/// </summary>
		public DIS2018Validator(
			int maxParameterNameLength = 20,
			int maxParameterValueLength = 4096,
			string emptyParameterValue = "EMPTY"
		)
		{
			_maxParameterNameLength = maxParameterNameLength;
			_maxParameterValueLength = maxParameterValueLength;
			_emptyParameterValue = emptyParameterValue;
		}

		/// <summary>
		/// Union of two string lists
		/// </summary>
		/// <param name="list1"></param>
		/// <param name="list2"></param>
		/// <returns />
		/// <remarks />
		private static IEnumerable<string> Union(IEnumerable<string> list1, IEnumerable<string> list2)
		{
			// Both null gives null rather than an empty list. Otherwise every path removes
			// duplicates, as Union does.
			if (list1 == null && list2 == null)
			{
				return null;
			}
			if (list1 == null)
			{
				return list2.Distinct();
			}
			if (list2 == null)
			{
				return list1.Distinct();
			}
			return list1.Union(list2);
		}

		/// <summary>
		///     Check if the an int is a match to a regular expression
		/// </summary>
		/// <param name="field"></param>
		/// <param name="expression"></param>
		/// <param name="options"></param>
		/// <returns />
		/// <remarks />
		private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
		{
			// A missing value never matches. The int is matched as its decimal text, including any
			// minus sign.
			if (!field.HasValue)
				return false;

			return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
		}

		/// <summary>
		///     Check if the string is a match to a regular expression
		/// </summary>
		/// <param name="field"></param>
		/// <param name="expression"></param>
		/// <param name="options"></param>
		/// <returns />
		/// <remarks />
		private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
		{
			if (field == null)
				return false;

			return Regex.IsMatch(field, expression, options);
		}

		/// <summary>
		///     Returns the given count unchanged
		/// </summary>
		/// <param name="count">The count</param>
		/// <returns />
		/// <remarks />
		private static int Count(int count)
		{
			// Returns the count as given so rules can call Count on a number or on a list alike.
			return count;
		}

		/// <summary>
		///     Returns the number of items in a list
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="values">The list</param>
		/// <returns />
		/// <remarks />
		private static int Count<T>(IEnumerable<T> values)
		{
			// Null items are not counted, and a null list counts as 0.
			return (values == null) ? 0 : values.Where(f => f != null).Count();
		}

		/// <summary>
		///     Returns the number of items in a list
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="values">The list</param>
		/// <returns />
		/// <remarks />
		private static int Count<T>(ICollection<T> values)
		{
			return (values == null) ? 0 : values.Where(f => f != null).Count();
		}

		/// <summary>
		///     Checks if a bool value is set to true or false
		/// </summary>
		/// <param name="value"></param>
		/// <returns />
		/// <remarks />
		private static bool exists(bool value)
		{
			return value;
		}

		/// <summary>
		///     Gets the string value of the boolean value, or returns empty.
		/// </summary>
		/// <param name="val"></param>
		/// <returns />
		/// <remarks />
		private static string GetValueOrEmpty(bool? val)
		{
			if (!val.HasValue)
				return string.Empty;

			// Lower case gives "true" and "false", matching the XML boolean form.
			return val.ToString().ToLower();
		}

		/// <summary>
		///     Gets the string value of the DateTime value, or returns empty.
		/// </summary>
		/// <param name="val"></param>
		/// <returns />
		/// <remarks />
		private static string GetValueOrEmpty(DateTime? val)
		{
			if (!val.HasValue)
				return string.Empty;

			return val.ToString();
		}

		/// <summary>
		///     Gets the string value of the string, or returns empty.
		/// </summary>
		/// <param name="val"></param>
		/// <returns />
		/// <remarks />
		private static string GetValueOrEmpty(string val)
		{
			// Whitespace-only text is reported as empty too.
			if (string.IsNullOrWhiteSpace(val))
				return string.Empty;

			return val;
		}

		/// <summary>
		///     Gets the string value of the decimal value, or returns empty.
		/// </summary>
		/// <param name="val"></param>
		/// <returns />
		/// <remarks />
		private static string GetValueOrEmpty(decimal? val)
		{
			if (!val.HasValue)
				return string.Empty;

			return val.ToString();
		}

		/// <summary>
		///     Gets the string value of the int value, or returns empty.
		/// </summary>
		/// <param name="val"></param>
		/// <returns />
		/// <remarks />
		private static string GetValueOrEmpty(int? val)
		{
			if (!val.HasValue)
				return string.Empty;

			return val.ToString();
		}

		///-------  STRING FUNCTIONS  -------///

		/// <summary>
		///     Gets the string value between string ('a') and string ('b')
		/// </summary>
		/// <param name="value"></param>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns />
		/// <remarks />
		public static string Between(string value, string a, string b)
		{
			// Takes the text from the first occurrence of a to the last occurrence of b. For
			// example, "x[a][b]y" with "[" and "]" gives "a][b". Empty is returned when either
			// marker is missing or they overlap.
			var aIdx = value.IndexOf(a);
			var bIdx = value.LastIndexOf(b);

			if (aIdx == -1) return "";
			if (bIdx == -1) return "";

			var startIdx = aIdx + a.Length;
			if (startIdx >= bIdx)
				return "";

			return value.Substring(startIdx, bIdx - startIdx);
		}

		/// <summary>
		///     Gets the string value before 'a'
		/// </summary>
		/// <param name="value"></param>
		/// <param name="a"></param>
		/// <returns />
		/// <remarks />
		public static string Before(string value, string a)
		{
			var aIdx = value.IndexOf(a);

			if (aIdx == -1) return "";
			return value.Substring(0, aIdx);
		}

		/// <summary>
		///     Get the string value after 'a'
		/// </summary>
		/// <param name="value"></param>
		/// <param name="a"></param>
		/// <returns />
		/// <remarks />
		public static string After(string value, string a)
		{
			// Uses the last occurrence of a and returns empty when a ends the string.
			// ConvertToDate relies on this to strip the "--" and "---" prefixes.
			var aIdx = value.LastIndexOf(a);
			if (aIdx == -1) return "";

			var adjustedIdx = aIdx + a.Length;

			if (adjustedIdx >= value.Length) return "";
			return value.Substring(adjustedIdx);
		}

		/// <summary>
		///     Length of Field
		/// </summary>
		/// <param name="field"></param>
		/// <returns />
		/// <remarks />
		private static int Length(object field)
		{
			if (field == null) return 0;
			// The value is trimmed after ToString, so a decimal 12.50 counts as 5 characters and
			// surrounding spaces are not counted.
			return field.ToString().Trim().Length;
		}

		/// <summary>
		///     Checks if all the nodes are not the same
		/// </summary>
		/// <param name="nodes"></param>
		/// <returns />
		/// <remarks />
		private static bool NotSameValues(IEnumerable<object> nodes)
		{
			if (nodes == null) return false;
			return NotSameValues(nodes.Cast<object>().ToArray());
		}

		/// <summary>
		///     Checks if all the nodes are not the same
		/// </summary>
		/// <param name="nodes"></param>
		/// <returns />
		/// <remarks />
		private static bool NotSameValues(params object[] nodes)
		{
			if (nodes == null) return false;
			// Unlike HasDuplicateValues, nulls are kept here, so two nulls count as the same
			// value. Distinct uses each object's Equals, and an empty list gives true.
			return nodes.Select(x => x).Distinct().Count() == nodes.Count();
		}

		/// <summary>
		///     Checks if any of the nodes have the same value
		/// </summary>
		/// <param name="nodes"></param>
		/// <returns />
		/// <remarks />
		private static bool HasDuplicateValues(IEnumerable<object> nodes)
		{
			if (nodes == null) return false;
			return HasDuplicateValues(nodes.Cast<object>().ToArray());
		}

		/// <summary>
		///     Checks if any of the nodes have the same value
		/// </summary>
		/// <param name="nodes"></param>
		/// <returns />
		/// <remarks />
		private static bool HasDuplicateValues(params object[] nodes)
		{
			if (nodes == null) return false;
			nodes = nodes.Where(x => x != null).ToArray();
			// Nulls are removed first, so several missing values are not reported as duplicates.
			return !(nodes.Select(x => x).Distinct().Count() == nodes.Count());
		}

		/// <summary>
		///     Index where duplicate value is found
		/// </summary>
		/// <param name="values"></param>
		/// <returns />
		/// <remarks />
		private int DuplicateValueIndex(IEnumerable<object> values)
		{
			var index = 0;
			var hashedValues = new HashSet<object>();

			// Returns the position of the first value already seen. For a, b, a that is 2. When no
			// value repeats, the result is the item count, one past the last index.
			foreach (var value in values)
			{
				if (!hashedValues.Add(value))
					return index;

				index++;
			}
			return index;
		}

		/// <summary>
		///     Index where duplicate value is found
		/// </summary>
		/// <param name="values"></param>
		/// <returns />
		/// <remarks />
		private int DuplicateValueIndex<T>(IEnumerable<T?> values) where T : struct
		{
			var index = 0;
			var hashedValues = new HashSet<T?>();

			foreach (var value in values)
			{
				if (!hashedValues.Add(value))
					return index;

				index++;
			}
			return index;
		}

		/// <summary>
		///     Can the value be parsed to a date? (null is not a date)
		/// </summary>
		/// <param name="value"></param>
		/// <returns />
		/// <remarks />
		private static bool IsDate(object value)
		{
			DateTime test;
			// DateTime.TryParse and decimal.TryParse in these helpers follow the current thread
			// culture.
			return (value != null && DateTime.TryParse(value.ToString(), out test));
		}

		public DateTime AsDate(string dateAsString)
		{
			DateTime date = DateTime.MinValue;
			DateTime parsedDate;
			// Unparsable input yields DateTime.MinValue, which callers cannot tell apart from a
			// real minimum date.
			if (DateTime.TryParse(dateAsString, out parsedDate))
				date = parsedDate;

			return date;
		}

		/// <summary>
		///     Converts a nullable DateTime object to a Date (Note DateTime is a Date plus a Time)
		/// </summary>
		/// <param name="datetime"></param>
		/// <returns />
		/// <remarks />
		public DateTime Date(DateTime? datetime)
		{
			// Null becomes DateTime.MinValue's date rather than null.
			return datetime.GetValueOrDefault().Date;
		}

		/// <summary>
		/// </summary>
		/// <param name="day"></param>
		/// <param name="month"></param>
		/// <param name="year"></param>
		/// <returns />
		/// <remarks />
		public DateTime? ConvertToDate(int day, int month, int year)
		{
			// Zero means the part is absent, and the result is then null. Day and month get the
			// "---" and "--" prefixes that the string overload expects. Day 5, month 7, year 2018
			// parses "2018-7-5".
			return ConvertToDate(day == 0 ? null : ("---" + day), month == 0 ? null : ("--" + month),
				year == 0 ? null : year.ToString());
		}

		/// <summary>
		/// </summary>
		/// <param name="day"></param>
		/// <param name="month"></param>
		/// <param name="year"></param>
		/// <returns />
		/// <remarks />
		public DateTime? ConvertToDate(string day, string month, string year)
		{
			if (year == null || month == null || day == null)
				return null;

			DateTime date;
			// A month or day passed without its dash prefix leaves an empty part, so the parse
			// fails and null is returned.
			return DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out date) ? date : (DateTime?) null;
		}

		/// <summary>
		/// </summary>
		/// <param name="day"></param>
		/// <param name="month"></param>
		/// <param name="year"></param>
		/// <returns />
		/// <remarks />
		public DateTime? ConvertToDate(string day, string month, int year)
		{
			if (year == 0 || month == null || day == null)
				return null;

			DateTime date;
			return DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out date) ? date : (DateTime?) null;
		}

		/// <summary>
		///     Converts a string into a date, and returns the day of the month
		/// </summary>
		/// <param name="dateAsString"></param>
		/// <returns />
		/// <remarks />
		private static int Day(string dateAsString)
		{
			var day = 0;

			DateTime date;
			if (DateTime.TryParse(dateAsString, out date))
			{
				day = date.Day;
			}
			return day;
		}

		/// <summary>
		///     Converts a nullable type DateTime into a date, and returns the day of the month
		/// </summary>
		/// <param name="date"></param>
		/// <returns />
		/// <remarks />
		private static int Day(DateTime? date)
		{
			return date.HasValue ? date.Value.Day : 0;
		}

		/// <summary>
		///     Converts a string into a date, and returns the month as a string
		/// </summary>
		/// <param name="dateAsString"></param>
		/// <returns />
		/// <remarks />
		private static string Month(string dateAsString)
		{
			string month = null;
			DateTime date;
			if (DateTime.TryParse(dateAsString, out date))
			{
				// The month name follows the current culture. Unparsable input gives the marker
				// "NotAMonth" rather than null.
				month = date.ToString("MMMM");
			}
			else
			{
				return "NotAMonth";
			}
			return month;
		}

		/// <summary>
		///     Converts a nullable type DateTime into a date, and returns the month as a string
		/// </summary>
		/// <param name="date"></param>
		/// <returns />
		/// <remarks />
		private static string Month(DateTime? date)
		{
			return date.HasValue ? date.Value.ToString("MMMM") : "NotAMonth";
		}

		/// <summary>
		///     Converts a string into a date, and returns the month as an int
		/// </summary>
		/// <param name="dateAsString"></param>
		/// <returns />
		/// <remarks />
		private static int MonthAsInt(string dateAsString)
		{
			var month = 0;
			DateTime date;
			if (DateTime.TryParse(dateAsString, out date))
			{
				month = date.Month;
			}
			return month;
		}

		/// <summary>
		///     Converts a nullable type DateTime into a date, and returns the month as an int
		/// </summary>
		/// <param name="date"></param>
		/// <returns />
		/// <remarks />
		private static int MonthAsInt(DateTime? date)
		{
			return date.HasValue ? date.Value.Month : 0;
		}

		/// <summary>
		///     Converts a string into a date, and returns the year as an int
		/// </summary>
		/// <param name="dateAsString"></param>
		/// <returns />
		/// <remarks />
		private static int Year(string dateAsString)
		{
			var year = 0;
			DateTime date;
			if (DateTime.TryParse(dateAsString, out date))
			{
				year = date.Year;
			}
			return year;
		}

		/// <summary>
		///     Converts a nullable type DateTime into a date, and returns the year as an int
		/// </summary>
		/// <param name="date"></param>
		/// <returns />
		/// <remarks />
		private static int Year(DateTime? date)
		{
			return date.HasValue ? date.Value.Year : 0;
		}

		/// <summary>
		///     Returns the current financial year based on the current date and assuming the finanical year starts on the 1st July
		/// </summary>
		/// <returns />
		/// <remarks />
		private static int CurrentFinancialYear()
		{
			// Uses the local clock, so the result changes on 1 July local time.
			return DateToFinancialYear(DateTime.Now, 7);
		}

		/// <summary>
		///     Returns the Financial Year given a string representing a date, based on a July First Start (Australian style)
		/// </summary>
		/// <param name="dateAsString"></param>
		/// <returns />
		/// <remarks />
		private static int FinancialYear(string dateAsString)
		{
			return DateToFinancialYear(dateAsString, 7);
		}

		/// <summary>
		///     Finds the Financial year given a Nullable type DateTime, assumes an July 1st start (Australian Style)
		/// </summary>
		/// <param name="date"></param>
		/// <returns />
		/// <remarks />
		private static int FinancialYear(DateTime? date)
		{
			return DateToFinancialYear(date, 7);
		}

		/// <summary>
		///     Returns the Financial Year based on a month starting point (use 7 for Australia)
		/// </summary>
		/// <param name="dateAsString"></param>
		/// <param name="startingMonth"></param>
		/// <returns />
		/// <remarks />
		private static int DateToFinancialYear(string dateAsString, int startingMonth)
		{
			var financialYear = 0;
			DateTime date;
			if (DateTime.TryParse(dateAsString, out date))
			{
				financialYear = DateToFinancialYear(date, startingMonth);
			}
			return financialYear;
		}

		/// <summary>
		///     Converts date to a Financial Year based on a month starting point (use 7 for Australia)
		/// </summary>
		/// <param name="date"></param>
		/// <param name="startingMonth"></param>
		/// <returns />
		/// <remarks />
		private static int DateToFinancialYear(DateTime? date, int startingMonth)
		{
			// If there is no date then there is no Financial Year
			if (!date.HasValue)
			{
				return 0;
			}

			// Months before the starting month belong to the year that ends in this calendar year.
			// With start 7, March 2018 gives 2018 and July 2018 gives 2019. A missing date or an
			// unparsable string gives 0.
			var year = date.Value.Year;
			var monthIndex = date.Value.Month;

			//If the date is before the start of the Financial year, then the financial year is equal to this year, else it is next year
			return (startingMonth > monthIndex) ? year : (year + 1);
		}

		/// <summary>
		///     FBT years do not coincide with the Financial Year.
		/// </summary>
		/// <param name="dateAsString"></param>
		/// <returns />
		/// <remarks />
		private static int FBTYear(string dateAsString)
		{
			// The FBT year ends in March. March 2018 gives 2018 and April 2018 gives 2019. A
			// missing or unparsable date gives 0.
			var fbtYear = 0;
			DateTime date;
			if (DateTime.TryParse(dateAsString, out date))
			{
				fbtYear = FBTYear(date);
			}
			return fbtYear;
		}


		/// <summary>
		///     FBT years do not coincide with the Financial Year.
		/// </summary>
		/// <param name="date"></param>
		/// <returns />
		/// <remarks />
		private static int FBTYear(DateTime? date)
		{
			// If there is no date then there is no Financial Year
			if (!date.HasValue)
			{
				return 0;
			}

			// FBT Year runs from April 1st - March 31st
			return (date.Value.Month > 3) ? date.Value.Year + 1 : date.Value.Year;
		}

		/// <summary>
		/// </summary>
		/// <param name="dateTime"></param>
		/// <param name="months"></param>
		/// <returns />
		/// <remarks />
		private static DateTime? AddMonthsToDate(DateTime? dateTime, int months)
		{
			// AddMonths clamps to the last day of a shorter month; for example, 31 January plus
			// one month gives the end of February.
			return dateTime == null ? (DateTime?) null : dateTime.Value.AddMonths(months);
		}

		/// <summary>
		///     Can the value be parsed to a decimal? (null is not a numeric)
		/// </summary>
		/// <param name="value"></param>
		/// <returns />
		/// <remarks />
		private static bool IsNumeric(object value)
		{
			decimal test;
			return (value != null && decimal.TryParse(value.ToString(), out test));
		}

		/// <summary>
		///     Checks if the field has the monetary number of digits / decimal places
		/// </summary>
		/// <param name="field"></param>
		/// <param name="sign"></param>
		/// <param name="digits"></param>
		/// <param name="decimals"></param>
		/// <returns />
		/// <remarks />
		private static bool NotMonetary(decimal? field, string sign, int digits, int decimals)
		{
			// Null is not a breach, so a missing amount never raises this rule.
			if (!field.HasValue)
				return false;

			var whole = digits - decimals;
			string lead = null;
			// Sign "U" forbids a leading minus. Any other value permits one.
			if (sign == "U")
				lead = "^";
			else
				lead = "^-?";

			string trail = null;
			if (decimals > 0)
				trail = "(\\.\\d{1," + decimals + "})?$";
			else
				trail = "$";

			// The format string writes no exponent and no trailing zeros, so 12.50 is tested as
			// "12.5". whole is the number of digits allowed before the point; for example, digits
			// 15 and decimals 2 allow up to 13 whole digits and 1 or 2 decimals.
			return !Regex.IsMatch(field.Value.ToString("0.#########################"), lead + "\\d{1," + whole + "}" + trail);
		}

		/// <summary>
		///     Checks if the field has the numeric number of digits / decimal places
		/// </summary>
		/// <param name="field"></param>
		/// <param name="sign"></param>
		/// <param name="digits"></param>
		/// <param name="decimals"></param>
		/// <returns />
		/// <remarks />
		private static bool NotNumeric(decimal? field, string sign, int digits, int decimals)
		{
			if (!field.HasValue)
				return false;

			var whole = digits - decimals;
			string lead = (sign == "U") ? "^" : "^-?";
			string trail = (decimals > 0) ? "(\\.\\d{1," + decimals + "})?$" : "$";
			string regx = lead + @"\d{1," + whole + @"}" + trail;

			return !Regex.IsMatch(field.Value.ToString("0.#########################"), regx);
		}

		/// <summary>
		///     Checks if the field has the numeric number of digits / decimal places
		/// </summary>
		/// <param name="field"></param>
		/// <param name="sign"></param>
		/// <param name="digits"></param>
		/// <param name="decimals"></param>
		/// <returns />
		/// <remarks />
		private static bool NotNumeric(int? field, string sign, int digits, int decimals = 0)
		{
			if (!field.HasValue)
				return false;

			var lead = ((sign == "U") ? "^" : "^-?");
			// For whole numbers the decimals argument is ignored and all digits count toward the
			// limit.
			return !Regex.IsMatch(field.Value.ToString(), lead + "\\d{1," + digits + "}$");
		}

		/// <summary>
		///     Checks if the field has the numeric number of digits / decimal places
		/// </summary>
		/// <param name="field"></param>
		/// <param name="sign"></param>
		/// <param name="digits"></param>
		/// <param name="decimals"></param>
		/// <returns />
		/// <remarks />
		private static bool NotNumeric(long? field, string sign, int digits, int decimals = 0)
		{
			if (!field.HasValue)
				return false;

			var lead = ((sign == "U") ? "^" : "^-?");
			return !Regex.IsMatch(field.Value.ToString(), lead + "\\d{1," + digits + "}$");
		}

		/// <summary>
		///     Checks if the field numeric value is outside the range of the expression + / - range
		/// </summary>
		/// <param name="field"></param>
		/// <param name="expression"></param>
		/// <param name="range"></param>
		/// <returns />
		/// <remarks />
		private static bool OutsideRange(decimal field, decimal expression, int range)
		{
			// Both bounds are inclusive. With expression 100 and range 1, values 99 through 101
			// are inside.
			return (field < expression - range || field > expression + range);
		}

		/// <summary>
		///     Validates a string for being a USI
		/// </summary>
		/// <param name="abn"></param>
		/// <param name="usi"></param>
		/// <returns />
		/// <remarks />
		private static bool FailsUSIAlgorithm(string usi, string abn)
		{
			// A null USI or ABN counts as a pass, so a missing value is left to other rules. A
			// length other than 14 or 9 leaves failed set to true.
			var failed = true;
			if (usi == null || abn == null)
			{
				failed = false;
			}
			else
			{
				usi = usi.Trim();
				abn = abn.Trim();
				if (usi.Length == 14)
				{
					var ignoreVal = 0;
					// The 14-character form is the trimmed ABN followed by three characters that
					// must parse as an int.
					if (usi.Substring(0, 11) == abn && int.TryParse(usi.Substring(11, 3), out ignoreVal))
						failed = false;
				}
				else if (usi.Length == 9)
				{
					// The 9-character form is three letters, four digits, then two letters.
					var matches = Regex.IsMatch(usi, "^([a-zA-Z]{3}\\d{4}[a-zA-Z]{2})$");
					if (matches)
						failed = false;
				}
			}
			return failed;
		}


		/// <summary>
		///     Validates a string using the TAN algorithm
		/// </summary>
		/// <param name="tan"></param>
		/// <returns />
		/// <remarks />
		private static bool FailsTANAlgorithm(string tan)
		{
			if (tan == null)
				return false;

			tan = tan.Trim();
			decimal ignoreVal;
			if (!decimal.TryParse(tan, out ignoreVal) || !Regex.IsMatch(tan, "^[0-9]+$"))
				return true;

			if (tan.Length != 8)
				return true;

			// The TAN must be 8 digits with weights 7,9,8,4,6,3,5,1, and the weighted sum must
			// divide evenly by 11.
			return !((
				(7 * int.Parse(tan.Substring(0, 1))) +
				(9 * int.Parse(tan.Substring(1, 1))) +
				(8 * int.Parse(tan.Substring(2, 1))) +
				(4 * int.Parse(tan.Substring(3, 1))) +
				(6 * int.Parse(tan.Substring(4, 1))) +
				(3 * int.Parse(tan.Substring(5, 1))) +
				(5 * int.Parse(tan.Substring(6, 1))) +
					int.Parse(tan.Substring(7, 1))
				) % 11 == 0);
		}


		/// <summary>
		///     Validates a string using the ABN algorithm
		/// </summary>
		/// <param name="abn"></param>
		/// <returns />
		/// <remarks />
		private static bool FailsABNAlgorithm(string abn)
		{
			if (abn == null)
				return false;

			abn = abn.Trim();
			decimal ignoreVal;
			if (!decimal.TryParse(abn, out ignoreVal) || !Regex.IsMatch(abn, "^[0-9]+$"))
				return true;

			if (abn.Length != 11)
				return true;

			// The ABN must be 11 digits. One is subtracted from the first digit before its weight
			// of 10, the remaining weights are 1,3,5,...,19, and the total must divide evenly by
			// 89.
			return !((
				(10 * (int.Parse(abn.Substring(0, 1)) - 1)) +
					int.Parse(abn.Substring(1, 1)) +
				(3 * int.Parse(abn.Substring(2, 1))) +
				(5 * int.Parse(abn.Substring(3, 1))) +
				(7 * int.Parse(abn.Substring(4, 1))) +
				(9 * int.Parse(abn.Substring(5, 1))) +
				(11 * int.Parse(abn.Substring(6, 1))) +
				(13 * int.Parse(abn.Substring(7, 1))) +
				(15 * int.Parse(abn.Substring(8, 1))) +
				(17 * int.Parse(abn.Substring(9, 1))) +
				(19 * int.Parse(abn.Substring(10, 1)))
				) % 89 == 0);
		}


		/// <summary>
		///     Validates a string using the ACN algorithm
		/// </summary>
		/// <param name="acn"></param>
		/// <returns />
		/// <remarks />
		private static bool FailsACNAlgorithm(string acn)
		{
			if (acn == null)
				return false;

			acn = acn.Trim();
			decimal ignoreVal;
			if (!decimal.TryParse(acn, out ignoreVal) || !Regex.IsMatch(acn, "^[0-9]+$"))
				return true;

			if (acn.Length != 9)
				return true;

			var weightedSum =
				(
					(8 * int.Parse(acn.Substring(0, 1))) +
					(7 * int.Parse(acn.Substring(1, 1))) +
					(6 * int.Parse(acn.Substring(2, 1))) +
					(5 * int.Parse(acn.Substring(3, 1))) +
					(4 * int.Parse(acn.Substring(4, 1))) +
					(3 * int.Parse(acn.Substring(5, 1))) +
					(2 * int.Parse(acn.Substring(6, 1))) +
					int.Parse(acn.Substring(7, 1))
				);
			// The ninth digit is the check digit. The first eight carry weights 8 down to 1.
			var checknum = int.Parse(acn.Substring(8, 1));
			var checkval = weightedSum % 10;
			// The outer % 10 turns a remainder of 0 into check digit 0 rather than 10. For
			// example, weightedSum = 43 gives remainder 3 and expects check digit 7, and weightedSum = 40 expects 0.
			return !((10 - checkval) % 10 == checknum);
		}


		/// <summary>
		///     Validates a string using the TFN algorithm
		/// </summary>
		/// <param name="tfn"></param>
		/// <returns />
		/// <remarks />
		private static bool FailsTFNAlgorithm(string tfn)
		{
			if (tfn == null)
				return false;

			tfn = tfn.Trim();
			// Leading zeros are stripped before the length test, so a nine-character value that
			// starts with 0 is checked with the eight-digit weights below, and an all-zero value
			// becomes empty and fails.
			tfn = Regex.Replace(tfn, "^0+", "");
			decimal ignoreVal;
			if (!decimal.TryParse(tfn, out ignoreVal) || !Regex.IsMatch(tfn, "^[0-9]+$"))
				return true;

			// Fewer than eight digits always fails, as does more than nine (the final return
			// true).
			if (tfn.Length < 8)
				return true;

			var weightedSumFirstSeven =
				(
					(int.Parse(tfn.Substring(0, 1))) +
					(4 * int.Parse(tfn.Substring(1, 1))) +
					(3 * int.Parse(tfn.Substring(2, 1))) +
					(7 * int.Parse(tfn.Substring(3, 1))) +
					(5 * int.Parse(tfn.Substring(4, 1))) +
					(8 * int.Parse(tfn.Substring(5, 1))) +
					(6 * int.Parse(tfn.Substring(6, 1)))
				);

			var eighthTimesNine = (9 * int.Parse(tfn.Substring(7, 1)));

			//Calculation if 8 digits long
			if (tfn.Length == 8)
			{
				// For eight digits the weights are 1,4,3,7,5,8,6,10: the eighth digit takes weight
				// 10 here instead of the 9 used in the nine-digit form.
				var eighthTimesTen = (10 * Int32.Parse(tfn.Substring(7, 1)));
				return !((weightedSumFirstSeven + eighthTimesTen) % 11 == 0);
			}

			//Calculation if 9 digits long
			if (tfn.Length == 9)
			{
				// For nine digits the weights are 1,4,3,7,5,8,6,9,10, and the weighted sum must
				// divide evenly by 11.
				var ninthTimesTen = (10 * Int32.Parse(tfn.Substring(8, 1)));
				return !((weightedSumFirstSeven + eighthTimesNine + ninthTimesTen) % 11 == 0);
			}

			return true;
		}

		/// <summary>
		///     The same as an iif in Visual Basic, evaluates a condition and returns either a value if the expression is true, or
		///     a value if the expression is false
		/// </summary>
		/// <param name="expression"></param>
		/// <param name="trueVal"></param>
		/// <param name="falseVal"></param>
		/// <returns />
		/// <remarks />
		private static decimal ConditionalValue(bool expression, decimal? trueVal, decimal? falseVal)
		{
			// A null on the chosen branch is treated as 0.
			return expression ? trueVal.GetValueOrDefault() : falseVal.GetValueOrDefault();
		}

		private static decimal AsNumeric(string value)
		{
			decimal result;
			// Unparsable text yields 0, the same as a literal zero.
			decimal.TryParse(value, out result);
			return result;
		}

		/// <summary>
		/// </summary>
		/// <param name="field"></param>
		/// <param name="expression"></param>
		/// <param name="flags"></param>
		/// <returns />
		/// <remarks />
		private static bool RegexMatch(int? field, string expression, string flags = "")
		{
			return IsMatch(field, expression, GetRegexOption(flags));
		}

		/// <summary>
		/// </summary>
		/// <param name="field"></param>
		/// <param name="expression"></param>
		/// <param name="flags"></param>
		/// <returns />
		/// <remarks />
		private static bool RegexMatch(string field, string expression, string flags = "")
		{
			return IsMatch(field, expression, GetRegexOption(flags));
		}

		/// <summary>
		/// </summary>
		/// <param name="flags"></param>
		/// <returns />
		/// <remarks />
		private static RegexOptions GetRegexOption(string flags)
		{
			var options = RegexOptions.None;
			// Letters other than i, m, s, n and x are ignored.
			foreach (var value in flags.ToCharArray())
				switch (value)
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
			return options;
		}


		/// <summary>
		///     If the occurrence index is greate than 0 (i.e. we can reference it in the XBRL documnet), then format it; otherwise
		///     return an empty string
		/// </summary>
		/// <param name="occurrenceIndex"></param>
		/// <returns />
		/// <remarks />
		public string OccurrenceIndex(int occurrenceIndex)
		{
			// Zero or a negative index adds no predicate to the path, and 3 gives "[3]".
			return occurrenceIndex <= 0 ? "" : string.Format("[{0}]", occurrenceIndex);
		}

		public DIS2018 ConsumedReport { get; private set; }

		public List<ProcessMessageDocument> ValidateReport(DIS2018 report, bool isStandalone)
		{
			var response = new List<ProcessMessageDocument>();
			ConsumedReport = report;

			VRATODIS500020(response, report, isStandalone);
			VRATODIS500021(response, report, isStandalone);
			VRATODIS500022(response, report, isStandalone);
			VRATODIS500023(response, report, isStandalone);
			VRATODIS500024(response, report, isStandalone);
			VRATODIS500025(response, report, isStandalone);
			VRATODIS500026(response, report, isStandalone);
			VRATOGEN428041_01(response, report, isStandalone);
			VRATOGEN428041_02(response, report, isStandalone);
			VRATOGEN428041_03(response, report, isStandalone);
			VRATOGEN500023_DIS24(response, report, isStandalone);
			VRATOGEN500023_DIS3(response, report, isStandalone);
			VRATOGEN500023_DIS91(response, report, isStandalone);
			VRATOGEN500024(response, report, isStandalone);
			VRATOGEN500025(response, report, isStandalone);
			VRATOGEN500042(response, report, isStandalone);
			VRATOGEN500059(response, report, isStandalone);
			VRATODIS406041(response, report, isStandalone);
			VRATODIS406047(response, report, isStandalone);

			foreach (var message in response)
			{
				if (message.Parameters != null)
				{
					foreach (ProcessMessageParameter parameter in message.Parameters)
					{
						if (string.IsNullOrEmpty(parameter.Name))
						{
							parameter.Name = _emptyParameterValue;
						}
						if (parameter.Name.Length > _maxParameterNameLength)
						{
							parameter.Name = parameter.Name.Substring(0, _maxParameterNameLength - 1);
						}
						if (string.IsNullOrEmpty(parameter.Value))
						{
							parameter.Value = _emptyParameterValue;
						}
						if (parameter.Value.Length > _maxParameterValueLength)
						{
							parameter.Value = parameter.Value.Substring(0, _maxParameterValueLength - 1);
						}
					}
				}
			}
			return response;
		}
	}
}
