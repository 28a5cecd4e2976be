/*
 * Shared helpers for the consumer that reads an SBR document into a CTR2021 object. Nullable
 * values become strings, with empty string when a value is missing, and dates use fixed ISO-style
 * patterns. Element location paths are built by walking up the tuple parents, and regex matches
 * return false for missing fields. The public Consume entry point passes its work to an overload
 * with an error list and drops those errors.
 */
using System;
using System.Collections.Generic;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;
using System.Text.RegularExpressions;
using Pribeza.CD.Inbound.CTR202102;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    public partial class CTR2021Consumer
    {
        /// <summary>
        /// Accepts "0"/"1" as well as "true"/"false" in any case, after trimming; null and any
        /// other text give null.
        /// </summary>
        private static bool? ToBoolean(string str)
        {
            bool value;
            string trimmed = (str ?? "").Trim();
            if (trimmed == "0" || trimmed == "1")
                return Convert.ToBoolean(Convert.ToInt32(trimmed));
            else if (bool.TryParse(trimmed, out value))
                return value;
            else
                return null;
        }
        private static string GetValueOrEmpty(bool? val)
        {
            // bool? formats as "True"/"False", so lowercasing yields "true"/"false".
            return (val.HasValue ? val.ToString().ToLower() : string.Empty);
        }

        private static string GetValueOrEmptyDate(DateTime? val)
        {
            return (val.HasValue ? val.Value.ToString("yyyy-MM-dd") : string.Empty);
        }

        private static string GetValueOrEmptyDateTime(DateTime? val)
        {
            return (val.HasValue ? val.Value.ToString("yyyy-MM-ddTHH:mm:ssZ") : string.Empty);
        }

        private static string GetValueOrEmptyDate(string val)
        {
            DateTime dt;
            if (DateTime.TryParse(val, out dt))
            {
                return dt.ToString("yyyy-MM-dd");
            }
            // Text that does not parse as a date is kept as it is; null or whitespace becomes
            // empty.
            return (!string.IsNullOrWhiteSpace(val) ? val : string.Empty);
        }

        private static string GetValueOrEmptyDateTime(string val)
        {
            DateTime dt;
            if (DateTime.TryParse(val, out dt))
            {
                return dt.ToString("yyyy-MM-ddTHH:mm:ssZ");
            }
            return (!string.IsNullOrWhiteSpace(val) ? val : string.Empty);
        }

        private static string GetValueOrEmpty(string val)
        {
            return (!string.IsNullOrWhiteSpace(val) ? val : string.Empty);
        }

        private static string GetValueOrEmpty(decimal? val)
        {
            return (val.HasValue ? val.ToString() : string.Empty);
        }

        private static string GetValueOrEmpty(int? val)
        {
            return (val.HasValue ? val.ToString() : string.Empty);
        }
        private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
        {
            // Null is the document root, which also ends the recursion for tuple parents.
            if (sbrElement == null) return "/xbrli:xbrl";

            int occurrenceNumber = sbrElement.OccurrenceIndex + 1;

            var location = addOccurrenceIndex ?
                 "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + occurrenceNumber + "]" :
                 "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;

            // Tuple parents are prefixed recursively with their 1-based occurrence index, but the
            // element itself is not. For example, a child p:Name in a first q:T tuple gives
            // "/xbrli:xbrl/q:T[1]/p:Name".
            if (sbrElement.IsInTuple)
            {
                location = DeriveSbrElementLocation(sbrElement.ParentTuple, true) + location;
            }
            else
            {
                location = "/xbrli:xbrl" + location;
            }

            return location;
        }
        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (!field.HasValue) return false;
            // The number is matched through its string form, so a pattern such as "^\d{4}$" tests
            // the digit count.
            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null) return false;
            return Regex.IsMatch(field, expression, options);
        }

        public DateTime AsDate(string dateAsString)
        {
            // Unparseable or null input returns DateTime.MinValue rather than throwing.
            DateTime date = DateTime.MinValue;
            DateTime parsedDate;
            if (DateTime.TryParse(dateAsString, out parsedDate))
            {
                date = parsedDate;
            }
            return date;
        }

        public CTR2021 Consume(SBRDocument sbrDocument)
        {
            List<ProcessMessageDocument> errors;
            // Passes false as the flag and discards the error list from the out parameter.
            return Consume(sbrDocument, false, out errors);
        }


        /// <summary>
        /// Empty by default; derived classes can override it to add checks that report into errors.
        /// </summary>
        protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, SBRElement> populatedReportElementsMap, SBRContext[] contextArray, List<ProcessMessageDocument> errors)
        {

        }

    }
}
