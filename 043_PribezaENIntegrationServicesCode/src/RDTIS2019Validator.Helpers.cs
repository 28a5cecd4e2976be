/*
 * Static helpers for the validator's rules: regex tests on nullable fields, counts and lengths
 * that treat null as zero, text conversion that turns a missing value into an empty string, and
 * digit-format checks on decimals. A missing value never matches a pattern and is never reported
 * as badly formatted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationRDTIS
{
	public partial class RDTIS2019Validator
	{
		private int _maxParameterNameLength;
		private int _maxParameterValueLength;
		private string _emptyParameterValue;

		public RDTIS2019Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
		{
			_maxParameterNameLength = maxParameterNameLength;
			_maxParameterValueLength = maxParameterValueLength;
			_emptyParameterValue = emptyParameterValue;
		}

		protected void VRATORDTIS438106(List<ProcessMessageDocument> response, RDTIS2019 report)
		{
		}

		protected void VRATORDTIS438113(List<ProcessMessageDocument> response, RDTIS2019 report)
		{
		}

		protected void VRATORDTIS438114(List<ProcessMessageDocument> response, RDTIS2019 report)
		{
		}

		protected void VRATORDTIS438115(List<ProcessMessageDocument> response, RDTIS2019 report)
		{
		}

		/// <summary>
		/// A null field never matches; otherwise the integer is turned into its text, with a minus
		/// sign when negative, before the pattern is applied.
		/// </summary>
		private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
		{
			if (!field.HasValue)
				return false;
			return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
		}

		private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
		{
			if (field == null)
				return false;
			return Regex.IsMatch(field, expression, options);
		}

		private static int Count(int count)
		{
			return count;
		}

		/// <summary>
		/// Null entries are skipped, so a collection holding two items and one null counts 2; a
		/// null collection counts 0.
		/// </summary>
		private static int Count<T>(ICollection<T> values)
		{
			if (values != null)
				return values.Where(f => f != null).Count();
			return 0;
		}

		private static string GetValueOrEmpty(bool? val)
		{
			if (!val.HasValue)
				return string.Empty;
			return val.ToString();
		}

		private static string GetValueOrEmpty(decimal? val)
		{
			if (!val.HasValue)
				return string.Empty;
			return val.ToString();
		}

		private static string GetValueOrEmpty(string val)
		{
			if (string.IsNullOrWhiteSpace(val))
				return string.Empty;
			return val;
		}

		/// <summary>
		/// Leading and trailing blanks are trimmed before measuring, so "  ab " gives 2.
		/// </summary>
		private static int Length(object field)
		{
			if (field == null)
				return 0;
			return field.ToString().Trim().Length;
		}

		/// <summary>
		/// Returns true when the value does not fit. The format drops trailing zeros, so 10.50 is
		/// tested with one decimal place. With digits 13, decimals 2 and a sign other than "U", the
		/// pattern allows an optional minus, 1 to 11 whole digits and up to 2 decimals: 1234.5 fits
		/// and 1.234 does not.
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
		/// Builds the same pattern and test as NotMonetary, so both give the same answer for the
		/// same arguments.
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
	}
}
