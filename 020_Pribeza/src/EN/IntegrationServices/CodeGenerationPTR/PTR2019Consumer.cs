/*
 * Supplies shared helpers for the PTR2019Consumer partial class. They parse loose strings into
 * nullable booleans and dates, render nullable values as text with empty string for null, build an
 * XPath-style location for an SBR element by walking up its parent tuples, and run regex checks
 * that fail on null. The one-argument Consume forwards to the three-argument overload and drops
 * the error list.
 */
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.XPath;
using Object = System.Object;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
    public partial class PTR2019Consumer
    {
        /// <summary>
        /// Accepts "0" and "1" as well as "true" and "false" in any case, after trimming. Null is
        /// treated as empty and yields null, as does any other text: " 1 " gives true, "yes" gives
        /// null.
        /// </summary>
        private bool? ToBoolean(string str)
        {
            bool b;
            var trimmedStr = (str ?? "").Trim();
            if (trimmedStr == "0" || trimmedStr == "1")
            {
                return Convert.ToBoolean(Convert.ToInt32(trimmedStr));
            }
            return bool.TryParse(trimmedStr, out b) ? b : (bool?)null;
        }

        private static string GetValueOrEmpty(bool? val)
        {
            // Lowercases so true renders as "true" rather than the "True" that bool produces.
            return (val == null) ? string.Empty : val.ToString().ToLower();
        }

        private static string GetValueOrEmpty(DateTime? val)
        {
            return (val == null) ? string.Empty : val.ToString();
        }

        private static string GetValueOrEmpty(string val)
        {
            // Whitespace-only strings collapse to empty, so the result cannot be told apart from a
            // null input.
            return string.IsNullOrWhiteSpace(val) ? string.Empty : val;
        }

        private static string GetValueOrEmpty(decimal? val)
        {
            return (val == null) ? string.Empty : val.ToString();
        }

        private static string GetValueOrEmpty(int? val)
        {
            return (val == null) ? string.Empty : val.ToString();
        }

        /// <summary>
        /// Recurses through ParentTuple, so each enclosing tuple adds a segment with its 1-based
        /// index, while the element itself gets an index only when asked. For example, element b at
        /// index 0 inside tuple t at index 2 gives /xbrli:xbrl/ns:t[3]/ns:b.
        /// </summary>
        private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
        {
            if (sbrElement == null)
            {
     	        return "/xbrli:xbrl";
            }

            // OccurrenceIndex is zero-based, but XPath positions start at 1.
            var occurrence = sbrElement.OccurrenceIndex + 1;
            string location;

            if (addOccurrenceIndex)
            {
                location = string.Concat("/", sbrElement.NamespacePrefix, ":", sbrElement.Name, "[", occurrence, "]");
            }
            else
            {
                location = string.Concat("/", sbrElement.NamespacePrefix, ":", sbrElement.Name);
            }
	     
            if (sbrElement.IsInTuple)
            {
                location = DeriveSbrElementLocation(sbrElement.ParentTuple, true) + location;
            }
            else
            {
                location = "/xbrli:xbrl"  + location;
            }
            return location;
        }

        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            // A null field never matches, even against a pattern that accepts an empty string.
            return field != null && Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            return field != null && Regex.IsMatch(field, expression, options);
        }

        public DateTime AsDate(string dateAsString)
        {
            // Null or unparseable input yields DateTime.MinValue instead of throwing, so callers
            // detect failure by comparing against it.
            DateTime retVal = DateTime.MinValue;
            DateTime myDate;
            if (DateTime.TryParse(dateAsString, out myDate))
            {
                retVal = myDate;
            }
            return retVal;
        }

        public PTR2019 Consume(SBRDocument sbrDocument)
        {
            List<ProcessMessageDocument> errors;
            // Passes false to the fuller overload and discards any errors it collects.
            return Consume(sbrDocument, false, out errors);
        }

        /// <summary>
        /// Provides an avenue to extend the consumer and validate unsupported rules.
        /// </summary>
        protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument,
            IDictionary<string /*tuple/element path*/, SBRElement> populatedReportElementsMap,
            SBRContext[] contextArray,
            List<ProcessMessageDocument> errors)
        {
            //nothing to see here, move along!
        }
    }
}
