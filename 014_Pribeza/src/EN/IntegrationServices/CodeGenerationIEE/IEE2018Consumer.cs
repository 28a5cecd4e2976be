using System;
using System.Collections.Generic;
using System.Linq;

using Au.Gov.Sbr.Xbrl.Metadata;
using Au.Gov.Sbr.Xbrl.Document;

using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIEE
{
    /// <summary>
    /// Consumer for IEE 2018 SBR documents.
    /// </summary>
    public partial class IEE2018Consumer
    {
        /// <summary>
        /// Converts text to a boolean value. Returns null if conversion is not possible.
        /// </summary>
        /// <param name="str">Text to convert.</param>
        /// <returns>Converted boolean value.</returns>
        private static bool? ToBoolean(string str)
        {
            string trimmedLower = (str ?? string.Empty).Trim();
            if (trimmedLower == "0" || trimmedLower == "1")
            {
                // "0" and "1" are checked first because bool.TryParse accepts only "True" or
                // "False", in any case. For example, " 1 " gives true.
                return Convert.ToBoolean(Convert.ToInt32(trimmedLower));
            }

            bool result;
            if (bool.TryParse(trimmedLower, out result))
            {
                return result;
            }

            // Null, empty and any other text give null rather than false, so a missing value and a
            // false value stay distinct.
            return null;
        }

        /// <summary>
        /// Gets string value from a nullable boolean value.
        /// </summary>
        /// <param name="val">Value to convert.</param>
        /// <returns>Converted string value.</returns>
        private static string GetValueOrEmpty(bool? val)
        {
            // bool.ToString gives "True" or "False". Lowering it yields "true" or "false".
            return val == null ? string.Empty : val.Value.ToString().ToLower();
        }

        /// <summary>
        /// Gets string value from a nullable DateTime value.
        /// </summary>
        /// <param name="val">Value to convert.</param>
        /// <returns>Converted string value.</returns>
        private static string GetValueOrEmpty(DateTime? val)
        {
            // Formatted with the current culture, so the text differs between machines with
            // different regional settings.
            return val == null ? string.Empty : val.Value.ToString();
        }

        /// <summary>
        /// Gets string value from a nullable string.
        /// </summary>
        /// <param name="val">Value to convert.</param>
        /// <returns>Converted string value.</returns>
        private static string GetValueOrEmpty(string val)
        {
            // Whitespace-only text is treated the same as null.
            return string.IsNullOrWhiteSpace(val) ? string.Empty : val;
        }

        /// <summary>
        /// Gets string value from a nullable decimal value.
        /// </summary>
        /// <param name="val">Value to convert.</param>
        /// <returns>Converted string value.</returns>
        private static string GetValueOrEmpty(decimal? val)
        {
            return val == null ? string.Empty : val.Value.ToString();
        }

        /// <summary>
        /// Gets a string value from a nullable int value.
        /// </summary>
        /// <param name="val">Value to convert.</param>
        /// <returns>Converted value.</returns>
        private static string GetValueOrEmpty(int? val)
        {
            return val == null ? string.Empty : val.Value.ToString();
        }

        /// <summary>
        /// Derive location of report element within the business report.
        /// </summary>
        /// <param name="sbrElement">SBR report element.</param>
        /// <param name="addOccurrenceIndex">Flag to include occurrence index for this element (to be used with repeating tuples).</param>
        /// <returns>Location of report element.</returns>
        private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
        {
            // handle null report element
            if ((object)sbrElement == null)
            {
                return "/xbrli:xbrl";
            }

            // OccurrenceIndex is zero-based, while the path uses one-based positions.
            int oneBasedIndex = sbrElement.OccurrenceIndex + 1;
            string location;
            if (addOccurrenceIndex)
            {
                location = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + oneBasedIndex + "]";
            }
            else
            {
                location = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;
            }

            // Parent tuples are always given an index, whatever this element's flag. For example,
            // element "p:A" inside the second "p:T" tuple at report level gives
            // "/xbrli:xbrl/p:T[2]/p:A".
            if (sbrElement.IsInTuple)
            {
                // Recursion walks up the tuple parents until an element is not in a tuple, which
                // then adds the report root.
                location = DeriveSbrElementLocation(sbrElement.ParentTuple, true) + location;
            }
            else
            {
                location = "/xbrli:xbrl" + location;
            }

            return location;
        }

        /// <summary>
        /// Returns true if the Field matches the regular expression.
        /// </summary>
        private static bool IsMatch(int? field, string expression, System.Text.RegularExpressions.RegexOptions options = System.Text.RegularExpressions.RegexOptions.None)
        {
            if (field == null)
                return false; // default - No match

            return System.Text.RegularExpressions.Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        /// <summary>
        /// Returns true if the Field matches the regular expression.
        /// </summary>
        private static bool IsMatch(string field, string expression, System.Text.RegularExpressions.RegexOptions options = System.Text.RegularExpressions.RegexOptions.None)
        {
            if (field == null)
                return false; // default - No match

            return System.Text.RegularExpressions.Regex.IsMatch(field, expression, options);
        }

        /// <summary>
        /// Converts a valid date-string to a date-object.
        /// </summary>
        public DateTime AsDate(string dateAsString)
        {
            // Unparseable or null text gives DateTime.MinValue instead of throwing. Parsing
            // follows the current culture.
            DateTime result = DateTime.MinValue;
            DateTime date;

            if (DateTime.TryParse(dateAsString, out date))
            {
                result = date;
            }

            return result;
        }

        /// <summary>
        /// Consume SBR document into IEE 2018 document.
        /// </summary>
        /// <param name="sbrDocument">SBR document.</param>
        /// <returns>IEE 2018 document.</returns>
        public IEE2018 Consume(SBRDocument sbrDocument)
        {
            List<ProcessMessageDocument> errors;
            // The errors gathered here are discarded, so this overload gives the caller no
            // validation messages.
            return this.Consume(sbrDocument, false, out errors);
        }

        /// <summary>
        /// Validate business rules not supported by taxonomy validation.
        /// </summary>
        /// <param name="sbrDocument">SBR Document.</param>
        /// <param name="populatedReportElementsMap">Populated report elements within the SBR document.</param>
        /// <param name="contextArray">Contexts.</param>
        /// <param name="errors">List of errors to populate.</param>
        protected virtual void ValidateUnsupportedRules(
            SBRDocument sbrDocument,
            IDictionary<string, SBRElement> populatedReportElementsMap,
            SBRContext[] contextArray,
            List<ProcessMessageDocument> errors)
        {
        }
    }
}
