namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
    using System;
    using System.Collections.Generic;
    using Au.Gov.Sbr.Xbrl.Document;
    using Au.Gov.Sbr.Xbrl.Metadata;

    public partial class PTR2020Consumer
    {
        /// <summary>
        /// Parses an XBRL boolean: "0" or "1", or "true"/"false" in any letter case, after trimming.
        /// The caller assigns the result to a plain bool, so any other text gives false.
        /// </summary>
        private bool ToBoolean(string str)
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
        private string DeriveSbrElementLocation(SBRElement sbrElement, bool isTuple = false)
        {
            if (sbrElement == null) return "/xbrli:xbrl";

            string location = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name
                + (isTuple ? "[" + (sbrElement.OccurrenceIndex + 1) + "]" : "");

            return sbrElement.IsInTuple
                ? DeriveSbrElementLocation(sbrElement.ParentTuple, true) + location
                : "/xbrli:xbrl" + location;
        }

        public PTR2020 Consume(SBRDocument sbrDocument)
        {
            List<DataContracts.ProcessMessageDocument> errors;
            // The collected errors are dropped here.
            return Consume(sbrDocument, false, out errors);
        }
    }
}
