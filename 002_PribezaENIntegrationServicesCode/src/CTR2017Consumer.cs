/*
 * Helper members of a partial consumer class that reads an SBR XBRL document into a CTR2017
 * object. They convert raw strings to nullable booleans and dates, format nullable values as text,
 * test optional fields against regular expressions, and build slash-separated element locations
 * rooted at xbrli:xbrl. The one-argument Consume passes false to a three-argument overload.
 * ValidateUnsupportedRules is a virtual hook that does nothing here.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    public partial class CTR2017Consumer
    {
        private static bool? ToBoolean(string str)
        {
            // Null becomes empty and surrounding whitespace is trimmed, so " 1 " reads as true. An
            // empty string fails TryParse and yields null.
            string newVal = str == null ? string.Empty : str.Trim();
            if ("0".Equals(newVal) || "1".Equals(newVal))
            {
                // "0" and "1" go through Int32 so that 1 gives true and 0 gives false, since
                // bool.TryParse rejects digits.
                return Convert.ToBoolean(Convert.ToInt32(newVal));
            }
            else
            {
                bool result;
                if (bool.TryParse(newVal, out result))
                {
                    return result;
                }
                return null;
            }
        }

        private static string GetValueOrEmpty(bool? val)
        {
                return val == null ? string.Empty : val.ToString();
        }

        private static string GetValueOrEmpty(DateTime? val)
        {
            return val == null ? string.Empty : val.ToString();
        }

    private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
    {
        // Base case
        if (sbrElement == null)
        {
            return "/xbrli:xbrl";
        }

        string result;
        // Adding one turns the stored index into the bracket index, so an OccurrenceIndex of 0 is
        // written as [1].
        int occurrenceIndex = sbrElement.OccurrenceIndex + 1;

        if (addOccurrenceIndex)
        {
            result = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + occurrenceIndex + "]";
        }
        else
        {
            result = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;
        }

        // A tuple member prepends its parent's path, and the parent is always indexed. For
        // example, element b inside tuple t with OccurrenceIndex 1 gives /xbrli:xbrl/p:t[2]/p:b.
        if (sbrElement.IsInTuple)
        {
            result = DeriveSbrElementLocation(sbrElement.ParentTuple, addOccurrenceIndex: true) + result;
        }
        else
        {
            result = "/xbrli:xbrl" + result;
        }
        return result;
    }

        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            // Not populated fields are ok
            if (field == null)
            {
                // A null value returns false rather than being matched against the pattern.
                return false;
            }

            // The integer is matched as its decimal text, so 42 is tested as "42".
            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            // Not populated fields are ok
            if (field == null)
            {
                return false;
            }

            return Regex.IsMatch(field, expression, options);
        }

        public DateTime AsDate(string dateAsString)
        {
            // Null or unparseable input yields DateTime.MinValue instead of throwing.
            DateTime result = DateTime.MinValue;
            DateTime parsedDate;
            if (DateTime.TryParse(dateAsString, out parsedDate))
            {
                result = parsedDate;
            }
            return result;
        }

        public CTR2017 Consume(SBRDocument sbrDocument)
        {
            // Validation Errors
            List<ProcessMessageDocument> errors;
            // The errors out-parameter is discarded, so callers of this overload get only the
            // result.
            return Consume(sbrDocument, false, out errors);
        }

        protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, SBRElement> populatedReportElementsMap, SBRContext[] contextArray, List<ProcessMessageDocument> errors)
        { 
            // Empty method to avoid overwriting usage
            // This method can be overwritten in another partial file of the consumer for additional validations and/or overriden business rules in the same orchestration.
        }
    }
}
