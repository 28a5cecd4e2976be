/*
 * Helpers for the SMSFAR2020 consumer that turn nullable and string values into message text,
 * build XPath-style locations for SBR elements, and run regex checks. Missing values become an
 * empty string, booleans are written in lower case, and dates use fixed ISO-like formats.
 * Consume(SBRDocument) hands the work to an overload that also reports errors and throws that list
 * away, while ValidateUnsupportedRules is an empty hook that subclasses can override.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Remoting;
    using Au.Gov.Sbr.Xbrl.Metadata;
    using Au.Gov.Sbr.Xbrl.Document;
    using Pribeza.CD.Inbound.IEE201802;
    using System.Text.RegularExpressions;

    public partial class SMSFAR2020Consumer
    {
        /// <summary>
        /// Accepts "0" or "1" as well as "true" or "false" in any case, after trimming; for example
        /// " 1 " gives true, while null or "yes" gives null.
        /// </summary>
        private static bool? ToBoolean(string str)
        {
            bool b;
            string value = (str ?? "").Trim();

            if (value == "0" || value == "1")
            {
                return Convert.ToBoolean(Convert.ToInt32(value));
            }

            if (Boolean.TryParse(value, out b))
            {
                return b;
            }

            return null;
        }

        private static string GetValueOrEmpty(bool? val)
        {
            if (!val.HasValue) { return string.Empty; }
            // bool.ToString gives "True" or "False", so lowering it produces "true" or "false".
            return val.ToString().ToLower();
        }

        private static string GetValueOrEmptyDate(DateTime? val)
        {
            if (!val.HasValue) { return string.Empty; }
            return val.Value.ToString("yyyy-MM-dd");
        }

        private static string GetValueOrEmptyDateTime(DateTime? val)
        {
            if (!val.HasValue) { return string.Empty; }
            // The Z is copied as literal text, and the value is not converted to UTC first.
            return val.Value.ToString("yyyy-MM-ddTHH:mm:ssZ");
        }

        private static string GetValueOrEmptyDate(string val)
        {
            DateTime tempDate;
            // Text that parses under the current culture is normalised to a date; text that does
            // not parse is returned as it is, and blank text becomes empty.
            if (DateTime.TryParse(val, out tempDate))
                return tempDate.ToString("yyyy-MM-dd");
            return string.IsNullOrWhiteSpace(val) ? string.Empty : val;
        }

        private static string GetValueOrEmptyDateTime(string val)
        {
            DateTime tempDate;
            if (DateTime.TryParse(val, out tempDate))
                return tempDate.ToString("yyyy-MM-ddTHH:mm:ssZ");
            return string.IsNullOrWhiteSpace(val) ? string.Empty : val;
        }

        private static string GetValueOrEmpty(string val)
        {
            return (string.IsNullOrWhiteSpace(val) ? string.Empty : val);
        }

        private static string GetValueOrEmpty(decimal? val)
        {
            if (!val.HasValue) { return string.Empty; }
            return val.ToString();
        }

        private static string GetValueOrEmpty(int? val)
        {
            if (!val.HasValue) { return string.Empty; }
            return val.ToString();
        }

        private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
        {
            // A null element stands for the document root.
            if ((object)sbrElement == null) { return "/xbrli:xbrl"; }

            // OccurrenceIndex counts from zero, but XPath positions count from one.
            var index = sbrElement.OccurrenceIndex + 1;
            var location = addOccurrenceIndex ? "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + index + "]" :
                                                "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;

            // Walks up through the parent tuples and gives each one its position; for example,
            // element b in the first tuple a becomes "/xbrli:xbrl/p:a[1]/p:b".
            location = sbrElement.IsInTuple ? DeriveSbrElementLocation(sbrElement.ParentTuple, true) + location :
                                              "/xbrli:xbrl" + location;
            return location;
        }

        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            return field.HasValue && Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            return field == null ? false : Regex.IsMatch(field, expression, options);
        }

        public DateTime AsDate(string dateAsString)
        {
            // Text that does not parse yields DateTime.MinValue instead of throwing.
            var pasedDate = DateTime.MinValue;
            DateTime value;
            if (DateTime.TryParse(dateAsString, out value))
            {
                pasedDate = value;
            }

            return pasedDate;
        }

        public SMSFAR2020 Consume(SBRDocument sbrDocument)
        {
            var errors = default(List<DataContracts.ProcessMessageDocument>);
            return Consume(sbrDocument, false, out errors);
        }

        /// <summary>
        /// Called with the populated element map and contexts so a subclass can add errors for
        /// rules that are not implemented here.
        /// </summary>
        protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, SBRElement> populatedReportElementsMap, SBRContext[] contextArray, List<DataContracts.ProcessMessageDocument> errors)
        {
            //No action by default
        }
    }
}
