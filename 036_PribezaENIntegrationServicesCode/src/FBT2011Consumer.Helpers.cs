namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT
{
    using System;
    using System.Text.RegularExpressions;
    using Au.Gov.Sbr.Xbrl.Metadata;

    public partial class FBT2011Consumer
    {
        /// <summary>
        /// Parses an XBRL boolean: "0" or "1", or "true"/"false" in any letter case, after trimming.
        /// Two callers assign the result to a plain bool, so any other text gives false.
        /// </summary>
        private static bool ToBoolean(string str)
        {
            str = (str ?? String.Empty).Trim();

            if (str == "0" || str == "1")
            {
                return Convert.ToBoolean(Convert.ToInt32(str));
            }

            bool value;
            return bool.TryParse(str, out value) && value;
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
