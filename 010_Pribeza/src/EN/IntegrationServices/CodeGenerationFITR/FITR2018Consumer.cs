/*
 * Helper members for the partial class that turns an SBR XBRL document into a FITR2018 object.
 * String helpers map text to nullable booleans and dates, format nullable values, and run regular
 * expressions where a null field never matches. DeriveSbrElementLocation builds a path for an
 * element by recursing up through its parent tuples. The one-argument Consume calls a
 * three-argument overload with false and discards its error list.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Schema;
using System.Xml.Serialization;
using Au.Gov.Sbr.Xbrl;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFITR
{
    public partial class FITR2018Consumer
    {
        private static bool? ToBoolean(string str)
        {
            bool parsedValue;
            // Null becomes empty and whitespace is trimmed, so " True " gives true, while "yes" or
            // empty text gives null.
            str = (str ?? "").Trim();
            switch (str)
            {
                case "0":
                case "1":
                    // "0" and "1" are handled before TryParse, which only accepts "true" or
                    // "false".
                    return Convert.ToBoolean(Convert.ToInt32(str));
                default:
                    if (Boolean.TryParse(str, out parsedValue))
                    {
                        return parsedValue;
                    }
                    break;
            }
            return null;
        }

        private static string GetValueOrEmpty(bool? val)
        {
            if (val == null)
            {
                return string.Empty;
            }
            return val.ToString();
        }

        private static string GetValueOrEmpty(DateTime? val)
        {
            if (val == null)
            {
                return string.Empty;
            }
            return val.ToString();
        }

        private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
        {
            if (sbrElement == null) { return "/xbrli:xbrl"; }
            string currentElement;

	 		// Path positions start at 1, so an OccurrenceIndex of 0 is written as [1].
	 		int sbrElementOccurrenceIndex = sbrElement.OccurrenceIndex + 1; 
			if (addOccurrenceIndex) {
				currentElement = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + sbrElementOccurrenceIndex.ToString() + "]";
			} else {
				currentElement = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;
			}

            // Each parent tuple always gets its index. For example, element x in tuple t with
            // OccurrenceIndex 1 gives /xbrli:xbrl/p:t[2]/p:x.
            if (sbrElement.IsInTuple) { currentElement = DeriveSbrElementLocation(sbrElement.ParentTuple, true) + currentElement; }
            else { currentElement = "/xbrli:xbrl" + currentElement; }
            return currentElement;
        }

        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (!field.HasValue) { return false; }
            // The integer is matched on its decimal string form.
            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null) { return false; }
            return Regex.IsMatch(field, expression, options);
        }

        public DateTime AsDate(string dateAsString)
        {
            DateTime result = DateTime.MinValue;
            DateTime dateAsDate;
            // Text that fails to parse, including null, yields DateTime.MinValue rather than an
            // exception.
            if (DateTime.TryParse(dateAsString, out dateAsDate)) { result = dateAsDate; }
            return result;
        }

        public FITR2018 Consume(SBRDocument sbrDocument)
        {
            List<ProcessMessageDocument> errors;
            return this.Consume(sbrDocument, false, out errors);
        }

        /// <summary>
        /// This does nothing by default and is virtual so that subclasses can override it.
        /// </summary>
        protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, SBRElement> populatedReportElementsMap, SBRContext[] contextArray, List<ProcessMessageDocument> errors)
        {
        }
    }
}
