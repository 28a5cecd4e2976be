using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
	public partial class CTR2018Consumer
	{
		#region Static Methods

		private static System.Nullable<bool> ToBoolean(string str)
		{
			// Null or whitespace-only input falls through to return null rather than throwing.
			var trimmedStr = (str ?? "").Trim();

			// bool.TryParse accepts only "true" or "false" in any case, so "0" and "1" must be
			// handled first.
			if (trimmedStr == "0" || trimmedStr == "1") //Catering for edge-cases where booleans are represented as "0" / "1"
								return Convert.ToBoolean(Convert.ToInt32(trimmedStr));

			bool result;
			if (bool.TryParse(trimmedStr, out result)) //Standard parse
				return result;

			return null; //Cannot be converted to boolean
		}        
		
        private static string GetValueOrEmpty(bool? val)
        {
            return val == null ? string.Empty : val.ToString();
        }

        private static string GetValueOrEmpty(DateTime? val)
        {
            return (val == null) ? string.Empty : val.ToString();
        }

		private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
		{
			// A missing element or parent tuple resolves to the document root.
			if (sbrElement == null)
				return "/xbrli:xbrl";

			var currOccurrenceIndex = sbrElement.OccurrenceIndex + 1; //OccurrenceIndex of first element will always be 0, but we take the convention that the first occurence will always be 1
			
			var ret = addOccurrenceIndex 
				? "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + currOccurrenceIndex + "]"
				: "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;

			// Tuple ancestors are prefixed recursively and always get a 1-based index, so element
			// B in the second occurrence of top-level tuple T yields "/xbrli:xbrl/p:T[2]/p:B".
			if (sbrElement.IsInTuple)
				ret = DeriveSbrElementLocation(sbrElement.ParentTuple, addOccurrenceIndex: true) + ret;
			else
				ret = "/xbrli:xbrl" + ret;
			
			return ret;
		}

		private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
		{
		    // A null field never matches, even against a pattern that accepts empty text.
		    if (field == null)
		        return false;

		    return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
		}
        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
                return false;

            return Regex.IsMatch(field, expression, options);
        }

        #endregion

        public DateTime AsDate (string dateAsString)
        {
            // Null or unparseable text yields DateTime.MinValue, which callers cannot tell apart
            // from a parsed minimum date.
            DateTime result = DateTime.MinValue;

            DateTime parsedDateTime;
            if (DateTime.TryParse (dateAsString, out parsedDateTime))
                result = parsedDateTime;

            return result;
        }

        public CTR2018 Consume(SBRDocument sbrDocument)
		{
			List<DataContracts.ProcessMessageDocument> errors;
			// Any errors collected by the full overload are discarded here.
			return Consume(sbrDocument, false, out errors);
		}

        /// <summary>
        /// Provide a hook for sub-classes to validate their representation of any Schematron rules which we don't support in this partial class.
        /// </summary>
        /// <param name="sbrDocument">The parsed document representation.</param>
        /// <param name="populatedReportElementsMap">The elements that have been populated in the report, by their XPath.</param>
        /// <param name="contextArray">The contexts that have been declared in the XBRL report, according to SBR.</param>
        /// <param name="errors">If any errors / warnings are detected, add them to this collection.  Do not throw exceptions.</param>
        protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, SBRElement> populatedReportElementsMap, SBRContext[] contextArray, List<DataContracts.ProcessMessageDocument> errors)
        {
            // to be overriden by subclasses which have class representations for the SBRDocument and Schematron rules
        }
    }
}
