/*
 * Helpers for a partial consumer class that reads SBR report data. They turn raw strings into
 * nullable booleans and dates, and format nullable values as the lower-case boolean and ISO date
 * or date-time text SBR expects. They also build XPath locations of report elements and test
 * values against regular expressions, where a missing value never matches. The one-argument
 * Consume calls the three-argument overload with false and drops its error list, and
 * ValidateUnsupportedRules is an empty virtual hook.
 */
using Au.Gov.Sbr.Xbrl;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR
{
    public partial class SMSFAR2021Consumer
    {
        #region private helper methods

        /// <summary>
        /// "0" and "1" are checked first because bool.TryParse accepts only "true" or "false", in
        /// any case. For example, " 1 " trims to "1" and gives true, "False" gives false, and "yes"
        /// or null gives null.
        /// </summary>
        private static bool? ToBoolean(string str)
        {
            string input = (str ?? "").Trim();
            if (input == "0" || input == "1")
                return Convert.ToBoolean(Convert.ToInt32(input));

            bool val;
            if (bool.TryParse(input, out val))
                return val;

            return null;
        }

        //Custom routine to output boolean value. SBR requires
        //boolean values to be in lower-case.
        private static string GetValueOrEmpty(bool? val)
        {
            return val.HasValue ? val.ToString().ToLower() : string.Empty;
        }

        private static string GetValueOrEmptyDate(DateTime? val)
        {
            return val.HasValue ? val.Value.ToString("yyyy-MM-dd") : string.Empty;
        }

        private static string GetValueOrEmptyDateTime(DateTime? val)
        {
            return val.HasValue ? val.Value.ToString("yyyy-MM-ddTHH:mm:ssZ") : string.Empty;
        }

        private static string GetValueOrEmptyDate(string val)
        {
            DateTime parsedVal;
            // A parsable string is reformatted with the current culture, so "2021-7-1" becomes
            // "2021-07-01". Unparsable non-blank text passes through unchanged, and null or
            // whitespace gives an empty string.
            if (DateTime.TryParse(val, out parsedVal))
            {
                return parsedVal.ToString("yyyy-MM-dd");
            }
            else
            {
                return !String.IsNullOrWhiteSpace(val) ? val : string.Empty;
            }
        }

        private static string GetValueOrEmptyDateTime(string val)
        {
            DateTime parsedVal;
            if (DateTime.TryParse(val, out parsedVal))
            {
                return parsedVal.ToString("yyyy-MM-ddTHH:mm:ssZ");
            }
            else
            {
                return !String.IsNullOrWhiteSpace(val) ? val : string.Empty;
            }
        }

        private static string GetValueOrEmpty(string val)
        {
            return !String.IsNullOrWhiteSpace(val) ? val : string.Empty;
        }

        private static string GetValueOrEmpty(decimal? val)
        {
            return val.HasValue ? val.ToString() : string.Empty;
        }

        private static string GetValueOrEmpty(int? val)
        {
            return val.HasValue ? val.ToString() : string.Empty;
        }

        /// <summary>
        /// Builds the path by recursing up through parent tuples, giving each ancestor its 1-based
        /// occurrence index and the element itself an index only when asked. For example, element
        /// p:B at occurrence 0 inside tuple p:T gives "/xbrli:xbrl/p:T[1]/p:B". A null element
        /// yields just the root.
        /// </summary>
        private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
        {
            if (sbrElement == null)
                return "/xbrli:xbrl";

            int occurrenceIndexPlus1 = sbrElement.OccurrenceIndex + 1;
            string xPathLocation;
            if (addOccurrenceIndex)
            {
                xPathLocation =
                    "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + occurrenceIndexPlus1 + "]";
            }
            else
            {
                xPathLocation = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;
            }
            if (sbrElement.IsInTuple)
            {
                xPathLocation = DeriveSbrElementLocation(sbrElement.ParentTuple, true) + xPathLocation;
            }
            else
            {
                xPathLocation = "/xbrli:xbrl" + xPathLocation;
            }
            return xPathLocation;
        }

        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (!field.HasValue)
                return false;

            // The integer is matched as its decimal text, so 2021 matches "^\d{4}$".
            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
                return false;

            return Regex.IsMatch(field, expression, options);
        }

        #endregion

        public DateTime AsDate(string dateAsString)
        {
            // DateTime.MinValue is returned when the text does not parse, so callers cannot tell
            // it apart from a real minimum date.
            var result = DateTime.MinValue;
            DateTime parsedDate;
            if (DateTime.TryParse(dateAsString, out parsedDate))
            {
                result = parsedDate;
            }
            return result;
        }

        public SMSFAR2021 Consume(SBRDocument sbrDocument)
        {
            List<ProcessMessageDocument> errors;
            // Validation errors collected by the overload are discarded here.
            return Consume(sbrDocument, false, out errors);
        }

        /// <summary>
        /// Does nothing unless a subclass overrides it.
        /// </summary>
        protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, SBRElement> populatedReportElementsMap, SBRContext[] contextArray, List<ProcessMessageDocument> errors)
        {
        }
    }
}
