using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFITR
{
    /// <summary>
    /// The helpers that the other pieces of FITR2021Consumer call, as their twins in the other 2021
    /// consumers (TRT2021Consumer) hold them.
    /// </summary>
    public partial class FITR2021Consumer
    {
        private static bool? ToBoolean(string str)
        {
            bool value;
            var trimmed = (str ?? "").Trim();
            // Accepts the numeric forms "0" and "1" as well as "true" and "false" after trimming.
            // Any other text, or null, yields null rather than throwing.
            if (trimmed == "0" || trimmed == "1") return Convert.ToBoolean(Convert.ToInt32(trimmed));
            else if (bool.TryParse(trimmed, out value)) return value;
            return null;
        }

        /// <summary>
        /// Builds an XPath-style location for error messages. A null element gives the document
        /// root. Elements inside a tuple are prefixed by the parent tuple's path, and elements
        /// outside one by /xbrli:xbrl.
        /// </summary>
        private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
        {
            if (sbrElement == null) return "/xbrli:xbrl";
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

        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            // A missing value never matches any pattern.
            if (field == null) return false;
            return Regex.IsMatch(field, expression, options);
        }

        /// <summary>
        /// Does nothing unless overridden in a derived class.
        /// </summary>
        protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, SBRElement> populatedReportElementsMap, SBRContext[] contextArray, List<ProcessMessageDocument> errors) { }
    }
}
