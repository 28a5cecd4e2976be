namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
    using System;
    using System.Text.RegularExpressions;
    using Au.Gov.Sbr.Xbrl.Metadata;

    public partial class TRT2018Consumer
    {
        /// <summary>
        /// Parses an XBRL boolean: "0" or "1", or "true"/"false" in any letter case, after trimming.
        /// Any other text, or null, gives null.
        /// </summary>
        private static bool? ToBoolean(string str)
        {
            bool value;
            var trimmed = (str ?? "").Trim();
            if (trimmed == "0" || trimmed == "1") return Convert.ToBoolean(Convert.ToInt32(trimmed));
            else if (bool.TryParse(trimmed, out value)) return value;
            return null;
        }

        private static string GetValueOrEmpty(bool? val)
        {
            return val.HasValue ? val.ToString().ToLower() : string.Empty;
        }

        /// <summary>
        /// Builds an XPath-like location by walking up the parent tuples, which always get their
        /// 1-based position: tns:X in the first tns:T gives "/xbrli:xbrl/tns:T[1]/tns:X".
        /// </summary>
        private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
        {
            if (sbrElement == null) return "/xbrli:xbrl";
            string location = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name
                + (addOccurrenceIndex ? "[" + (sbrElement.OccurrenceIndex + 1) + "]" : "");
            return sbrElement.IsInTuple
                ? DeriveSbrElementLocation(sbrElement.ParentTuple, true) + location
                : "/xbrli:xbrl" + location;
        }

        /// <summary>
        /// A null field never matches and never throws.
        /// </summary>
        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null) return false;
            return Regex.IsMatch(field, expression, options);
        }
    }
}
