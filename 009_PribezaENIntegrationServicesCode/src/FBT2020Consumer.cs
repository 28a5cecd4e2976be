/*
 * Converts report text to nullable booleans and dates, turns nullable values back into strings
 * with empty for missing, tests values against regular expressions, and builds XPath-like
 * locations for SBR elements by walking up through their parent tuples. The parameterless-error
 * Consume passes false to a fuller overload and discards its error list.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Pribeza.EN.IntegrationServices.CodeGenerationFBT;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT
{
    public partial class FBT2020Consumer
    {
        /// <summary>
        /// Trimmed input "0" or "1", or text bool.TryParse accepts such as "True", gives a value;
        /// null or any other text gives null, e.g. " 1 " gives true.
        /// </summary>
        private static bool? ToBoolean(string str) {
			string trimmedStr = (str ?? "").Trim();
			if (trimmedStr == "0" || trimmedStr == "1") {
				return Convert.ToBoolean(Convert.ToInt32(trimmedStr));
			}
			bool result;
			if (bool.TryParse(trimmedStr, out result)) {
				return result;
			}
			return null;
        }

		private static string GetValueOrEmpty(bool? val) {
			if (val == null) {
				return string.Empty;
			}
			// Lowercased so true renders as "true" rather than "True".
			return val.ToString().ToLower();
		}

		private static string GetValueOrEmpty(DateTime? val) {
			if (val == null) {
				return string.Empty;
			}
			return val.ToString();
		}

		private static string GetValueOrEmpty(string val) {
			// Whitespace-only text counts as missing, like null.
			if (string.IsNullOrWhiteSpace(val)) {
				return string.Empty;
			}
			return val;
		}

		private static string GetValueOrEmpty(decimal? val) {
			if (val == null) {
				return string.Empty;
			}
			return val.ToString();
		}

		private static string GetValueOrEmpty(int? val) {
			if (val == null) {
				return string.Empty;
			}
			return val.ToString();
		}
		
		private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false) {
			if (sbrElement == null) return "/xbrli:xbrl";
			// Occurrence index is made 1-based, and only ancestor tuples get it in brackets.
			var occIndex = sbrElement.OccurrenceIndex + 1;
			string location;
			if (addOccurrenceIndex) location = $"/{sbrElement.NamespacePrefix}:{sbrElement.Name}[{occIndex}]";
			else location = $"/{sbrElement.NamespacePrefix}:{sbrElement.Name}";

			// E.g. element p:X inside tuple q:T at OccurrenceIndex 2, itself not in a tuple, gives
			// "/xbrli:xbrl/q:T[3]/p:X".
			location = sbrElement.IsInTuple ? DeriveSbrElementLocation(sbrElement.ParentTuple, true) + location : "/xbrli:xbrl" + location;
			return location;
		}

		private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None) {
			if (field == null) {
				return false;
			}
			// The number is matched as its plain decimal text.
			return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
		}

		private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None) {
			if (field == null) {
				return false;
			}
			return Regex.IsMatch(field, expression, options);
		}
		
		public DateTime AsDate(string dateAsString) {
			DateTime convertedDateTime = DateTime.MinValue;
			
			// A failed parse leaves the value at DateTime.MinValue, so unparseable text returns
			// that instead of throwing.
			var isSucceeded = DateTime.TryParse(dateAsString, out convertedDateTime);
			if (isSucceeded) {
				return convertedDateTime;
			}

			return convertedDateTime;
		}
		
		public FBT2018 Consume(SBRDocument sbrDocument) {
			List<ProcessMessageDocument> errors;
			return Consume(sbrDocument, false, out errors);
		}
		
		/// <summary>
		/// Empty here; subclasses override it to add their own rule checks.
		/// </summary>
		protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, SBRElement> populatedReportElementsMap, SBRContext[] contextArray, List<ProcessMessageDocument> errors) {
		}
	}
}
