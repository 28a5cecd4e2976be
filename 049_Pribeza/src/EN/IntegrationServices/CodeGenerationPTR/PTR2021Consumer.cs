/*
 * Helpers for a partial consumer class that turn nullable values into the plain strings an XBRL
 * report carries, parse loose boolean and date text, build slash-separated element paths for
 * messages, and test values against regular expressions. The single-argument Consume calls the
 * three-argument overload and discards the error list.
 */
using DataContracts;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;
using System;
using System.Collections;
using System.Collections.Generic;
using Au.Gov.Sbr.Xbrl;
using System.Text.RegularExpressions;

namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
	public partial class PTR2021Consumer
	{
		#region Common Overridable methods

        /// <summary>
		/// Method to validate missing or of unsupported rules
		/// </summary>
		/// <param name="sbrDocument"></param>
		/// <param name="populatedReportElementsMap"></param>
		/// <param name="contextArray"></param>
		/// <param name="errors"></param>
		protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, SBRElement> populatedReportElementsMap, SBRContext[] contextArray
			, List<ProcessMessageDocument> errors)
		{
			// validate sbrDocument for missing or of unsupported rules
		}

		#endregion

        private static bool? ToBoolean(string str)
        {
            // A null input is treated as empty, so it falls through both tests and yields null.
            string trimmed = (str ?? "").Trim();
            bool val;

            //Convert 1 or 0, to Boolean
            if (trimmed == "0" || trimmed == "1")
                return Convert.ToBoolean(Convert.ToInt32(trimmed));

            //Convert Boolean string'true', 'false' to Boolean
            else if (Boolean.TryParse(trimmed, out val))
                return val;

            return null;
        }

        private static string GetValueOrEmpty(Nullable<Boolean> val)
        {
            // Boolean.ToString gives "True" or "False", so the result is lowered to "true" or
            // "false".
            return val.HasValue == true ? val.ToString().ToLower() : String.Empty;
        }

        private static string GetValueOrEmptyDate(Nullable<DateTime> val)
        {
            return val.HasValue == true ? val.Value.ToString("yyyy-MM-dd") : String.Empty;
        }

        private static string GetValueOrEmptyDateTime(Nullable<DateTime> val)
        {
            // The Z is copied as a literal character, so the time is written as it is held and is
            // not converted.
            return val.HasValue == true ? val.Value.ToString("yyyy-MM-ddTHH:mm:ssZ") : String.Empty;
        }

        private static string GetValueOrEmptyDate(string val)
        {
            DateTime tempDate;

            // Text that parses, such as "5 March 2021", is rewritten as "2021-03-05". Text that
            // does not parse and is not blank is returned unchanged, and blank text becomes empty.
            if (DateTime.TryParse(val, out tempDate))
            {
                return tempDate.ToString("yyyy-MM-dd");
            }

            return !String.IsNullOrWhiteSpace(val) ? val : string.Empty;
        }

        private static string GetValueOrEmptyDateTime(string val)
        {
            DateTime tempDate;

            if (DateTime.TryParse(val, out tempDate))
            {
                return tempDate.ToString("yyyy-MM-ddTHH:mm:ssZ");
            }

            return !String.IsNullOrWhiteSpace(val) ? val : string.Empty;
        }

        private static string GetValueOrEmpty(string val)
        {
            return !String.IsNullOrWhiteSpace(val) ? val : string.Empty;
        }

        private static string GetValueOrEmpty(Nullable<decimal> val)
        {
            return val.HasValue == true ? val.ToString() : String.Empty;
        }

        private static string GetValueOrEmpty(Nullable<int> val)
        {
            return val.HasValue == true ? val.ToString() : String.Empty;
        }

        /// <summary>
        /// With no element, the path is just the document root.
        /// </summary>
        private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
        {
            if (sbrElement == null)
                return "/xbrli:xbrl";

            // OccurrenceIndex is zero-based, but the bracketed position in the path starts at one.
            int occurrenceIndex = sbrElement.OccurrenceIndex + 1;

            string location;

            if (addOccurrenceIndex)
            {
                location = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + occurrenceIndex + "]";
            }
            else
            {
                location = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;
            }

            // Each enclosing tuple is added by recursion, and its position is always included. For
            // an element with index 0 inside a tuple with index 1, the path is
            // "/xbrli:xbrl/p:Tuple[2]/p:Elem".
            if (sbrElement.IsInTuple == true)
            {
                location = DeriveSbrElementLocation(sbrElement.ParentTuple, true) + location;
            }
            else
            {
                location = "/xbrli:xbrl" + location;

            }

            return location;
        }

        /// <summary>
        /// A null field never matches. A value such as 2021 is turned into "2021" before it is
        /// matched.
        /// </summary>
        private static bool IsMatch (int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null) return false;

            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        private static bool IsMatch (string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null) return false;

            return Regex.IsMatch(field, expression, options);
        }

        public DateTime AsDate(string dateAsString)
        {
            // When the text does not parse, the result is DateTime.MinValue, so callers cannot
            // tell that case apart from a real minimum date.
            DateTime date = DateTime.MinValue;

            DateTime tmpDate;
            if (DateTime.TryParse(dateAsString, out tmpDate))
            {
                date = tmpDate;
            }

            return date;
        }

		/// <summary>
		/// Consumes SBRDocument in a strict manner, checking mandatory and complex rules with no support for slip rules.
		/// </summary>
		/// <param name="sbrDocument"></param>
		/// <returns>May return null if there is an issue with the SBR document</returns>
		public PTR2021 Consume(SBRDocument sbrDocument)
		{			
			List<ProcessMessageDocument> errors;
			// The errors collected by the overload are dropped here, so a caller that needs the
			// messages must call the three-argument overload itself.
			return Consume(sbrDocument, false, out errors);
		}
	}
}
