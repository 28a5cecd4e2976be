/*
 * Reads an SBR XBRL document into a PSS2018 object. Consume selects each context whose
 * duration-period segment has exactly three dimensions (reporting party, payer and a typed
 * sequence number). It creates one RPPayerPSSeqNumContext per match, in contextArray order. Each
 * record is filled from its context's entity details, period and sequence number value, and from
 * the first non-nil fact of each expected element name. When validation mode is on, a virtual hook
 * runs before extraction so subclasses can add to the error list the caller receives. The static
 * helpers convert values and build element paths.
 */
#pragma warning disable 1591

namespace Pribeza.EN.IntegrationServices.CodeGenerationPSS {
    using System.Linq;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using Au.Gov.Sbr.Xbrl.Document;
    using Au.Gov.Sbr.Xbrl.Metadata;
    using DataContracts;
    
    
    public class PSS2018Consumer {
        
        private static System.Text.RegularExpressions.Regex StripWhitespace = new System.Text.RegularExpressions.Regex("\\s*");
        
        /// <summary>
        /// Trims the input, with null treated as empty. "0" maps to false and "1" to true through
        /// Int32; other text falls back to bool.TryParse, which accepts "true" and "false" in any
        /// letter case. Anything else, including empty text, gives null.
        /// </summary>
        private static System.Nullable<bool> ToBoolean(string str) {
            bool parsedValue;
            var trimmed = (((str == null) ? "" : str)).Trim();
            if (((trimmed == "0") 
                        || (trimmed == "1"))) {
                return System.Convert.ToBoolean(System.Convert.ToInt32(trimmed));
            }
            if (bool.TryParse(trimmed, out parsedValue)) {
                return parsedValue;
            }
            return null;
        }
        
        /// <summary>
        /// Null gives an empty string; otherwise the bool's ToString, "True" or "False".
        /// </summary>
        private static string GetValueOrEmpty(System.Nullable<bool> val) {
            if ((val == null)) {
                return string.Empty;
            }
            return val.ToString();
        }
        
        /// <summary>
        /// Null gives an empty string; otherwise DateTime.ToString in the current culture's default
        /// format.
        /// </summary>
        private static string GetValueOrEmpty(System.Nullable<System.DateTime> val) {
            if ((val == null)) {
                return string.Empty;
            }
            return val.ToString();
        }
        
        /// <summary>
        /// Builds an XPath-like location for an element by recursing up through its parent tuples.
        /// Each tuple step gets a one-based index taken from its zero-based OccurrenceIndex, while
        /// the element's own step gets an index only when addOccurrenceIndex is set. For example,
        /// pss:Amount inside the second pss:Payer tuple (OccurrenceIndex 1) at the root gives
        /// /xbrli:xbrl/pss:Payer[2]/pss:Amount. A null element yields just the root.
        /// </summary>
        private static string DeriveSbrElementLocation(Au.Gov.Sbr.Xbrl.Metadata.SBRElement sbrElement, bool addOccurrenceIndex = false) {
            if ((sbrElement == null)) {
                return "/xbrli:xbrl";
            }
            var occurrence = (sbrElement.OccurrenceIndex + 1);
            string location;
            if (addOccurrenceIndex) {
                location = (((((((("/" + sbrElement.NamespacePrefix) + ":") + sbrElement.Name) + "[") + occurrence) + "]") + ""));
            }
            else {
                location = (((("/" + sbrElement.NamespacePrefix) + ":") + sbrElement.Name));
            }
            // Tuple members are prefixed with the parent's indexed path; if ParentTuple is null,
            // the recursive call returns only the root. Top-level elements are prefixed with the
            // root directly.
            if (sbrElement.IsInTuple) {
                location = (DeriveSbrElementLocation(sbrElement.ParentTuple, true) + location);
            }
            else {
                location = ("/xbrli:xbrl" + location);
            }
            return location;
        }
        
        /// <summary>
        /// A null value never matches; otherwise the int's string form is tested with
        /// Regex.IsMatch, so the pattern matches anywhere in the text unless it carries its own
        /// anchors.
        /// </summary>
        private static bool IsMatch(System.Nullable<int> field, string expression, System.Text.RegularExpressions.RegexOptions options = System.Text.RegularExpressions.RegexOptions.None) {
            if ((field == null)) {
                return false;
            }
            return Regex.IsMatch(System.Convert.ToString(field.Value), expression, options);
        }
        
        /// <summary>
        /// Null gives false here instead of reaching Regex.IsMatch, which throws on a null input.
        /// </summary>
        private static bool IsMatch(string field, string expression, System.Text.RegularExpressions.RegexOptions options = System.Text.RegularExpressions.RegexOptions.None) {
            if ((field == null)) {
                return false;
            }
            return Regex.IsMatch(field, expression, options);
        }

        /// <summary>
        /// Returns DateTime.MinValue when the text cannot be parsed, including null, so MinValue
        /// stands for an unparsable date.
        /// </summary>
        public System.DateTime AsDate(string dateAsString) {
            var result = System.DateTime.MinValue;
            System.DateTime parsed;
            if (System.DateTime.TryParse(dateAsString, out parsed)) {
                result = parsed;
            }
            return result;
        }
        
        /// <summary>
        /// Consume xbrl document and return populated object.
        /// </summary>
        /// <remarks>This consumer is meant to be used for correctly-structured document (structure validation is therefore a pre-requisite).
        /// 
        /// This method will indiscriminately extract the many complex data types present in this schema into a linear object
        /// structure that can be used directly by the download service or for simple XML serialization.
        /// </remarks>
        /// <param name="sbrDocument">SBR XBRL document.</param>
        /// <returns>PSS2018 data contract.</returns>
        public PSS2018 Consume(SBRDocument sbrDocument) {
            // Runs without validation mode and discards the error list, which stays empty because
            // the hook is skipped.
            List<ProcessMessageDocument> errors;
            return Consume(sbrDocument, false, out errors);
        }
        
        /// <summary>
        /// Empty hook, called only in validation mode and before any data is extracted. Overrides
        /// can append to errors, which Consume then hands back to its caller.
        /// </summary>
        protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, SBRElement> populatedReportElementsMap, SBRContext[] contextArray, List<ProcessMessageDocument> errors) {
        }
        
        /// <summary>
        /// Consume xbrl document and return populated object, with option to run validation mode which checks for additional errors.
        /// </summary>
        /// <remarks>This consumer is meant to be used for correctly-structured document (structure validation is therefore a pre-requisite).
        /// 
        /// This method will indiscriminately extract the many complex data types present in this schema into a linear object
        /// structure that can be used directly by the download service or for simple XML serialization.
        /// </remarks>
        /// <param name="sbrDocument">SBR XBRL document.</param>
        /// <param name="validationMode">Flag to indicate whether additional validation errors should be returned</param>
        /// <param name="errors">An output list of errors that are additional to structure validation.</param>
        /// <returns>PSS2018 data contract.</returns>
        public PSS2018 Consume(SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors) {
            var report = new PSS2018();
            errors = new List<ProcessMessageDocument>();
            // The order of ContextsMap.Values sets both the order of the output records and their
            // occurrence indexes.
            var contextArray = System.Linq.Enumerable.ToArray<SBRContext>(sbrDocument.ContextsMap.Values);
            // A missing populated-element map is replaced with an empty one, so the hook never
            // receives null.
            var populatedReportElementsMap = (sbrDocument.PopulatedChildElementsMap ?? new System.Collections.Generic.Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>());
            if (validationMode) {
                this.ValidateUnsupportedRules(sbrDocument, populatedReportElementsMap, contextArray, errors);
            }
            System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> elementList = null;
            System.Xml.XmlNamespaceManager namespaceManager;
            System.Xml.XmlNode sequenceNumberDimensionValueNode;
            System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> filteredContextEnumerable = null;
            Au.Gov.Sbr.Xbrl.Metadata.SBRContext resultContext = null;
            // Where is deferred: each later Count, ElementAt and Last call reruns this filter over
            // contextArray. A context passes only if it has a Duration period and a segment of
            // exactly three dimensions. These must include an explicit ReportPartyTypeDimension
            // with domain ReportingParty, an explicit SecondaryPartyTypeDimension with domain
            // Payer, and a typed SequenceNumberDimension. A fourth dimension, or any one of these
            // missing, excludes the context.
            filteredContextEnumerable = System.Linq.Enumerable.Where<Au.Gov.Sbr.Xbrl.Metadata.SBRContext>(contextArray, ((c) => {
                return (((((c.Period != null) 
                                && (c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Duration)) 
                                && (c.Segment != null)) 
                                && (c.Segment.ExplicitOrTypedDimensionDomains.Count == 3)) 
                                && (System.Linq.Enumerable.Any<Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain>(c.Segment.ExplicitOrTypedDimensionDomains, ((dd) => {
                                    // The cast to SBRExplicitDimensionDomain runs only after the
                                    // Explicit type check and the dimension name match succeed,
                                    // because && short-circuits.
                                    return ((dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit) 
                                                && (dd.Dimension.EndsWith("}ReportPartyTypeDimension") 
                                                && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)(dd)).Domain.EndsWith("}ReportingParty")));
                                })) 
                                && (System.Linq.Enumerable.Any<Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain>(c.Segment.ExplicitOrTypedDimensionDomains, ((dd) => {
                                    return ((dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit) 
                                                && (dd.Dimension.EndsWith("}SecondaryPartyTypeDimension") 
                                                && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)(dd)).Domain.EndsWith("}Payer")));
                                })) 
                                && System.Linq.Enumerable.Any<Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain>(c.Segment.ExplicitOrTypedDimensionDomains, ((dd) => {
                                    return ((dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Typed) 
                                                && dd.Dimension.EndsWith("}SequenceNumberDimension"));
                                })))));
            }));
            var elementsByName = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
            // When no context matches, RPPayerPSSeqNumContextCollection is left null rather than
            // set to an empty list.
            if (((filteredContextEnumerable != null) 
                        && (System.Linq.Enumerable.Count<Au.Gov.Sbr.Xbrl.Metadata.SBRContext>(filteredContextEnumerable) > 0))) {
                report.RPPayerPSSeqNumContextCollection = new System.Collections.Generic.List<PSS2018.RPPayerPSSeqNumContext>();
                for (int contextIndex = 0; (contextIndex 
                            < System.Linq.Enumerable.Count<Au.Gov.Sbr.Xbrl.Metadata.SBRContext>(filteredContextEnumerable)); contextIndex = (contextIndex + 1)) {
                    resultContext = System.Linq.Enumerable.ElementAt<Au.Gov.Sbr.Xbrl.Metadata.SBRContext>(filteredContextEnumerable, contextIndex);
                    var payerContext = new PSS2018.RPPayerPSSeqNumContext();
                    report.RPPayerPSSeqNumContextCollection.Add(payerContext);
                    payerContext.Id = resultContext.Id;
                    payerContext.Identifier = resultContext.EntityIdentifier;
                    payerContext.IdentifierScheme = resultContext.EntityScheme;
                    // Count is the number of matching contexts, while OccurrenceIndex and
                    // LastOccurrenceIndex are one-based positions in the full contextArray, not in
                    // the filtered list. With contexts [A, B, C] where only B and C match, B gets
                    // Count 2, OccurrenceIndex 2 and LastOccurrenceIndex 3.
                    payerContext.Count = System.Linq.Enumerable.Count<Au.Gov.Sbr.Xbrl.Metadata.SBRContext>(filteredContextEnumerable);
                    payerContext.Exists = true;
                    payerContext.OccurrenceIndex = (System.Array.IndexOf<Au.Gov.Sbr.Xbrl.Metadata.SBRContext>(contextArray, resultContext) + 1);
                    payerContext.LastOccurrenceIndex = (System.Array.IndexOf<Au.Gov.Sbr.Xbrl.Metadata.SBRContext>(contextArray, System.Linq.Enumerable.Last<Au.Gov.Sbr.Xbrl.Metadata.SBRContext>(filteredContextEnumerable)) + 1);
                    // IdentifierTFN is set only when the entity scheme equals this exact string;
                    // otherwise it stays null.
                    if ((payerContext.IdentifierScheme == "http://www.pribeza.gov.au/tfn")) {
                        payerContext.IdentifierTFN = payerContext.Identifier;
                    }
                    // The cast relies on the filter having required a Duration period type.
                    payerContext.StartDate = (((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod)(resultContext.Period)).DurationStartAsDateObject);
                    payerContext.EndDate = (((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod)(resultContext.Period)).DurationEndAsDateObject);
                    System.Xml.XmlDocumentFragment segmentNode = resultContext.Segment.Segment;
                    // The xbrldi prefix is registered on a manager built from the segment's name
                    // table so the XPath below can resolve it.
                    namespaceManager = new System.Xml.XmlNamespaceManager(segmentNode.OwnerDocument.NameTable);
                    namespaceManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
                    // Selects the first typedMember whose dimension attribute contains
                    // SequenceNumberDimension. If none is found, the sequence value, and so PSS50,
                    // stays null.
                    sequenceNumberDimensionValueNode = segmentNode.SelectSingleNode("xbrldi:typedMember[contains(@dimension, \'SequenceNumberDimension\')]", namespaceManager);
                    if ((sequenceNumberDimensionValueNode != null)) {
                        payerContext.SequenceNumberDimensionValue = sequenceNumberDimensionValueNode.InnerText.Trim();
                    }
                    // Rebuilt for each context, so facts from one context never fill another
                    // record.
                    elementsByName = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
                    var contextElements = sbrDocument.ElementsByContextId[resultContext.Id];
                    if ((contextElements != null)) {
                        for (int j = 0; (j 
                                    < System.Linq.Enumerable.Count<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>(contextElements)); j = (j + 1)) {
                            var element = contextElements[j];
                            if ((element != null)) {
                                // Facts are grouped under a {namespace}name key in document order,
                                // so repeated facts with the same name share one list; the lookups
                                // below read only its first entry.
                                if (elementsByName.ContainsKey((("{" + element.Namespace) + ("}" + element.Name)))) {
                                    elementsByName[(("{" + element.Namespace) + ("}" + element.Name))].Add(element);
                                }
                                else {
                                    elementsByName.Add((("{" + element.Namespace) + ("}" + element.Name)), new System.Collections.Generic.List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>() {
                                        element});
                                }
                            }
                        }
                    }
                    // PSS30 and PSS50 copy the entity identifier and the sequence number value
                    // rather than reading facts.
                    payerContext.PSS30 = payerContext.Identifier;
                    payerContext.PSS50 = payerContext.SequenceNumberDimensionValue;
                    // Each lookup sets its field only when an element with that key exists and its
                    // first occurrence is not nil. A nil or absent fact leaves the field null.
                    if ((elementsByName.TryGetValue("{http://www.sbr.gov.au/pribeza/pss}IncomeTax.IncomeType.Code", out elementList) && (elementList[0].IsNil == false))) {
                        payerContext.PSS15 = elementList[0].Value;
                    }
                    if ((elementsByName.TryGetValue("{http://www.sbr.gov.au/pribeza/pss}Identifiers.AustralianBusinessNumber.Identifier", out elementList) && (elementList[0].IsNil == false))) {
                        payerContext.PSS16 = elementList[0].Value;
                    }
                    if ((elementsByName.TryGetValue("{http://www.sbr.gov.au/pribeza/pss}Identifiers.WithholdingPayerNumber.Identifier", out elementList) && (elementList[0].IsNil == false))) {
                        payerContext.PSS17 = elementList[0].Value;
                    }
                    if ((elementsByName.TryGetValue("{http://www.sbr.gov.au/pribeza/pss}OrganisationNameDetails.OrganisationalName.Text", out elementList) && (elementList[0].IsNil == false))) {
                        payerContext.PSS26 = elementList[0].Value;
                    }
                    if ((elementsByName.TryGetValue("{http://www.sbr.gov.au/pribeza/pss}PersonNameDetails.FamilyName.Text", out elementList) && (elementList[0].IsNil == false))) {
                        payerContext.PSS29 = elementList[0].Value;
                    }
                    if ((elementsByName.TryGetValue("{http://www.sbr.gov.au/pribeza/pss}PersonNameDetails.GivenName.Text", out elementList) && (elementList[0].IsNil == false))) {
                        payerContext.PSS27 = elementList[0].Value;
                    }
                    if ((elementsByName.TryGetValue("{http://www.sbr.gov.au/pribeza/pss}PersonNameDetails.OtherGivenName.Text", out elementList) && (elementList[0].IsNil == false))) {
                        payerContext.PSS28 = elementList[0].Value;
                    }
                    // Amounts go through Decimal.Parse with the current culture, which throws
                    // FormatException on non-numeric text; Consume expects a structurally valid
                    // document.
                    if ((elementsByName.TryGetValue("{http://www.sbr.gov.au/pribeza/pss}Remuneration.PaymentToForeignResidentGross.Amount", out elementList) && (elementList[0].IsNil == false))) {
                        payerContext.PSS18 = System.Decimal.Parse(elementList[0].Value);
                    }
                    if ((elementsByName.TryGetValue("{http://www.sbr.gov.au/pribeza/pss}Remuneration.ABNNotQuotedPaymentGross.Amount", out elementList) && (elementList[0].IsNil == false))) {
                        payerContext.PSS19 = System.Decimal.Parse(elementList[0].Value);
                    }
                    if ((elementsByName.TryGetValue("{http://www.sbr.gov.au/pribeza/pss}Remuneration.VoluntaryAgreementGross.Amount", out elementList) && (elementList[0].IsNil == false))) {
                        payerContext.PSS20 = System.Decimal.Parse(elementList[0].Value);
                    }
                    if ((elementsByName.TryGetValue("{http://www.sbr.gov.au/pribeza/pss}Remuneration.LabourHireArrangementPaymentGross.Amount", out elementList) && (elementList[0].IsNil == false))) {
                        payerContext.PSS21 = System.Decimal.Parse(elementList[0].Value);
                    }
                    if ((elementsByName.TryGetValue("{http://www.sbr.gov.au/pribeza/pss}Remuneration.PersonalServicesIncome.AttributedGross.Amount", out elementList) && (elementList[0].IsNil == false))) {
                        payerContext.PSS31 = System.Decimal.Parse(elementList[0].Value);
                    }
                    if ((elementsByName.TryGetValue("{http://www.sbr.gov.au/pribeza/pss}IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldBusinessForeignResident.Amount", out elementList) && (elementList[0].IsNil == false))) {
                        payerContext.PSS22 = System.Decimal.Parse(elementList[0].Value);
                    }
                    if ((elementsByName.TryGetValue("{http://www.sbr.gov.au/pribeza/pss}IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldBusinessABNNotQuoted.Amount", out elementList) && (elementList[0].IsNil == false))) {
                        payerContext.PSS23 = System.Decimal.Parse(elementList[0].Value);
                    }
                    if ((elementsByName.TryGetValue("{http://www.sbr.gov.au/pribeza/pss}IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldBusinessVoluntaryAgreement.Amount", out elementList) && (elementList[0].IsNil == false))) {
                        payerContext.PSS24 = System.Decimal.Parse(elementList[0].Value);
                    }
                    if ((elementsByName.TryGetValue("{http://www.sbr.gov.au/pribeza/pss}IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldBusinessLabourHireOrOtherPayments.Amount", out elementList) && (elementList[0].IsNil == false))) {
                        payerContext.PSS25 = System.Decimal.Parse(elementList[0].Value);
                    }
                    if ((elementsByName.TryGetValue("{http://www.sbr.gov.au/pribeza/pss}IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldPersonalServicesIncome.Amount", out elementList) && (elementList[0].IsNil == false))) {
                        payerContext.PSS32 = System.Decimal.Parse(elementList[0].Value);
                    }
                }
            }
            // The report is returned even when no context matched, in which case its collection is
            // null.
            return report;
        }
    }
}
