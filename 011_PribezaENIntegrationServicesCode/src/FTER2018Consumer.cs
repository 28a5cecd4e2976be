/*
 * Helpers for a consumer that reads an SBR XBRL document into an FTER2018 object. They turn text
 * into booleans and dates, render nullable values as strings with empty for null, test fields
 * against regular expressions, and build XPath-style locations for report elements. The
 * parameterless-error Consume overload hands the work to the three-argument Consume, and
 * ValidateUnsupportedRules is an empty virtual hook that subclasses can override to add checks.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DataContracts;
using Pribeza;
using Au.Gov.Sbr.Xbrl.Document;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFTER
{
    public partial class FTER2018Consumer
    {
        /// <summary>
        /// Trims the input and returns null when it is neither "0"/"1" nor a word bool.TryParse
        /// accepts. Null input becomes "" and so also yields null.
        /// </summary>
        private static bool? ToBoolean(string str)
        {
            bool parsedValue;
            string trimmedStr = (str ?? "").Trim();
            // "0" and "1" are tested first because bool.TryParse does not accept digits.
            if (trimmedStr == "0" || trimmedStr == "1")
            {
                return Convert.ToBoolean(Convert.ToInt32(trimmedStr));
            }
            if (bool.TryParse(trimmedStr, out parsedValue))
            {
                return parsedValue;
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
        /// <summary>
        /// Unlike the other overloads, this one also maps a whitespace-only string to empty, not
        /// just null.
        /// </summary>
        private static string GetValueOrEmpty(string val)
        {
            if (string.IsNullOrWhiteSpace(val))
            {
                return string.Empty;
            }
            return val;
        }
        private static string GetValueOrEmpty(decimal? val)
        {
            if (val == null)
            {
                return string.Empty;
            }
            return val.ToString();
        }
        private static string GetValueOrEmpty(int? val)
        {
            if (val == null)
            {
                return string.Empty;
            }
            return val.ToString();
        }
        /// <summary>
        /// Walks up through ParentTuple recursively, and each parent is written with a 1-based
        /// index. Example: element x:abc inside tuple y:t with OccurrenceIndex 0 yields
        /// "/xbrli:xbrl/y:t[1]/x:abc".
        /// </summary>
        private static string DeriveSbrElementLocation(Au.Gov.Sbr.Xbrl.Metadata.SBRElement sbrElement, bool addOccurrenceIndex = false)
        {
            // A null element, which can be the parent passed in by the recursion, resolves to the
            // document root.
            if (sbrElement == null)
            {
                return @"/xbrli:xbrl";
            }
            
            // OccurrenceIndex counts from zero, but XPath positions start at 1.
            int occurrenceIndex = sbrElement.OccurrenceIndex + 1;
            string returnLocation;

            if (addOccurrenceIndex)
            {
                returnLocation = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + occurrenceIndex + "]";
            }
            else
            {
                returnLocation = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;
            }

            if (sbrElement.IsInTuple)
            {
                returnLocation = DeriveSbrElementLocation(sbrElement.ParentTuple, addOccurrenceIndex: true) + returnLocation;
            }
            else
            {
                returnLocation = @"/xbrli:xbrl" + returnLocation;
            }

            return returnLocation;
        }
        /// <summary>
        /// A null field never matches. A non-null value is converted to decimal text before the
        /// pattern is applied.
        /// </summary>
        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
            {
                return false;
            }
            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }
        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
            {
                return false;
            }
            return Regex.IsMatch(field, expression, options);
        }
        /// <summary>
        /// Text that cannot be parsed gives DateTime.MinValue rather than an exception, so callers
        /// must compare against MinValue to detect failure.
        /// </summary>
        public DateTime AsDate(string dateAsString)
        {
            var outDate = DateTime.MinValue;
            if (DateTime.TryParse(dateAsString, out outDate))
            {
                return outDate;
            }
            return DateTime.MinValue;
        }
        public FTER2018 Consume(SBRDocument sbrDocument)
        {
            List<ProcessMessageDocument> errors;
            // Passes false and discards the collected errors, so callers of this overload never
            // see validation messages.
            return Consume(sbrDocument, false, out errors);
        }
        protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedReportElementsMap, Au.Gov.Sbr.Xbrl.Metadata.SBRContext[] contextArray, List<ProcessMessageDocument> errors)
        {
        }
    }
}
