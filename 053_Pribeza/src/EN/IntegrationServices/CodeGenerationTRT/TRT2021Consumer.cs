/*
 * Helpers for turning raw report strings and nullable values into the text forms used in
 * validation and messages, matching fields against regular expressions, and building
 * slash-separated locations of SBR elements inside the XBRL document. Every formatter yields an
 * empty string when the value is null or blank, so callers can test for emptiness without null
 * checks. The single-argument Consume calls the three-argument overload with false and discards
 * the process messages it returns. ValidateUnsupportedRules is an empty virtual hook that a
 * subclass can override to add its own errors to the list.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
    public partial class TRT2021Consumer
    {
        private static bool? ToBoolean(string str)
        {
            bool value;
            // A null input becomes an empty string, so it falls through both tests and yields
            // null. " 1 " trims to "1" and gives true; "FALSE" is accepted by bool.TryParse.
            var trimmed = (str ?? "").Trim();
            if (trimmed == "0" || trimmed == "1") return Convert.ToBoolean(Convert.ToInt32(trimmed));
            else if (bool.TryParse(trimmed, out value)) return value;
            return null;
        }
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
            DateTime d;
            if (DateTime.TryParse(val, out d))
            {
                return d.ToString("yyyy-MM-dd");
            }
            else return !string.IsNullOrWhiteSpace(val) ? val : string.Empty;
        }
        private static string GetValueOrEmptyDateTime(string val)
        {
            DateTime d;
            if (DateTime.TryParse(val, out d))
            {
                return d.ToString("yyyy-MM-ddTHH:mm:ssZ");
            }
            else return !string.IsNullOrWhiteSpace(val) ? val : string.Empty;
        }
        private static string GetValueOrEmpty(string val)
        {
            return !string.IsNullOrWhiteSpace(val) ? val : string.Empty;
        }
        private static string GetValueOrEmpty(decimal? val)
        {
            return val.HasValue ? val.ToString() : string.Empty;
        }
        private static string GetValueOrEmpty(int? val)
        {
            return val.HasValue ? val.ToString() : string.Empty;
        }
        private static string DeriveSbrElementLocation(Au.Gov.Sbr.Xbrl.Metadata.SBRElement sbrElement, bool addOccurrenceIndex = false)
        {
            if (sbrElement == null) return "/xbrli:xbrl";
            // OccurrenceIndex is zero-based, while the bracket index in the location is one-based.
            var count = sbrElement.OccurrenceIndex + 1;
            string location;
            if (addOccurrenceIndex)
            {
                location = $"/{sbrElement.NamespacePrefix}:{sbrElement.Name}[{count}]";
            }
            else
            {
                location = $"/{sbrElement.NamespacePrefix}:{sbrElement.Name}";
            }
            // Each enclosing tuple always gets its bracket index. For example, element p:X in the
            // first occurrence of tuple p:T, which is not itself in a tuple, gives
            // "/xbrli:xbrl/p:T[1]/p:X".
            if (sbrElement.IsInTuple)
            {
                location = DeriveSbrElementLocation(sbrElement.ParentTuple, addOccurrenceIndex: true) + location;
            }
            else
            {
                location = "/xbrli:xbrl" + location;
            }
            return location;
        }

        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            // A missing number never matches, so no pattern runs on a null value.
            if (!field.HasValue) return false;
            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null) return false;
            return Regex.IsMatch(field, expression, options);
        }
        public DateTime AsDate(string dateAsString)
        {
            // Unparsable or null input gives DateTime.MinValue, which callers cannot tell apart
            // from a real minimum date.
            var retValue = DateTime.MinValue;
            DateTime dateValue;
            if (DateTime.TryParse(dateAsString, out dateValue))
            {
                retValue = dateValue;
            }
            return retValue;
        }
        public TRT2021 Consume(Au.Gov.Sbr.Xbrl.Document.SBRDocument sbrDocument)
        {
            List<ProcessMessageDocument> processDocuments;
            return Consume(sbrDocument, false, out processDocuments);
        }

        protected virtual void ValidateUnsupportedRules(Au.Gov.Sbr.Xbrl.Document.SBRDocument sbrDocument, IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedReportElementsMap, Au.Gov.Sbr.Xbrl.Metadata.SBRContext[] contextArray, List<ProcessMessageDocument> errors) { }
    }
}
