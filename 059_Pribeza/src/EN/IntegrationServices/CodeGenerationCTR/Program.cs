/*
 * Validates a parsed CTR2021 report against a set of business rules and appends a
 * ProcessMessageDocument to the caller's error list for each breach, without throwing for a failed
 * rule. FindElementsByName gathers the populated elements or child elements with a given local
 * name, and the occurrence check uses it to count how often a PAYG withholding payment type code
 * appears across tuples. Each Validate...Collection method walks tuples already collected by its
 * caller, skips those whose first child is not in a supplied context, reads named child values
 * into nullable locals, and tests them. When a failing node is absent, the reported location falls
 * back to the parent tuple's path plus the expected child name.
 */
using System;
using System.Collections.Generic;

using Au.Gov.Sbr.Xbrl;
using DocumentInterfaces;
using DataContracts;
using System.Linq;
using Au.Gov.Sbr.Xbrl.Metadata;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    /// <summary>
    /// Methods defined in partial files
    /// </summary>
    public partial class CTR2021Consumer
    {
        /// <summary>
        /// Returns every populated element whose name ends in elementName, whether it is a
        /// top-level map entry or a child of one; the result is empty, not null, when nothing
        /// matches, and its order follows the dictionary's enumeration.
        /// </summary>
        private static List<SBRElement> FindElementsByName(IDictionary<string, SBRElement> populatedReportElementsMap, string elementName)
        {
            // Keys here are compared in the "{namespace}LocalName" form used elsewhere in this
            // class, so prefixing the closing brace makes the match cover the whole local name:
            // "}ITPAYGWithholdingDetails" matches "{ns}ITPAYGWithholdingDetails" but not
            // "{ns}XITPAYGWithholdingDetails".
            string elementNameWithPartOfNamespacePrefix = "}" + elementName;
            // Keeps entries whose key matches, or whose children include a name ending in
            // elementName; the null check on ChildElements stops Any from being called on a
            // missing child list.
            var matchedElementsMap = populatedReportElementsMap
                .Where(em => em.Key.EndsWith(elementNameWithPartOfNamespacePrefix)
                          || (em.Value.ChildElements != null && em.Value.ChildElements.Any(ce => ce.Name.EndsWith(elementName))));
            // Holds the matching elements, flattened so that each repeated occurrence becomes its
            // own entry.
            var populatedElements = new List<SBRElement>();
            foreach(var el in matchedElementsMap)
            {
                // A key match wins over a child match, so when both apply only the entry itself or
                // its occurrences are added and its children are not scanned.
                if(el.Key.EndsWith(elementNameWithPartOfNamespacePrefix))
                {
                    // is the element itself
                    if(el.Value.Occurrences == null)
                    {
                        populatedElements.Add(el.Value);
                    }
                    else // if the element has occurrences, then we should use the occurrences instead because if the element is a matched element then the non-occurrence element is not instantiated itself, it is a parent for many instantiated occurrences
                    {
                        // Example: an entry with three occurrences adds those three elements and
                        // not the parent entry.
                        populatedElements.AddRange(el.Value.Occurrences);
                    }
                }
                else
                {
                    // is a child element
                    foreach(var childElement in el.Value.ChildElements)
                    {
                        // Child names are tested without the "}" prefix, so this is a plain suffix
                        // match on the child's name.
                        if(childElement.Name.EndsWith(elementName))
                        {
                            // is the element itself
                            if(childElement.Occurrences == null)
                            {
                                // A child without occurrences is added as it stands.
                                populatedElements.Add(childElement);
                            }
                            else // if the element has occurrences, then we should use the occurrences instead because if the element is a matched element then the non-occurrence element is not instantiated itself, it is a parent for many instantiated occurrences
                            {
                                // A repeated child contributes each of its occurrences, as at the
                                // top level.
                                populatedElements.AddRange(childElement.Occurrences);
                            }
                        }
                    }
                }
            }
            // The same element can appear more than once if it is reached through more than one
            // matching parent entry.
            return populatedElements;
        }

		/// <summary>
		/// Checks that each of the payment type codes DFRW and DNOABN appears in at most one
		/// ITPAYGWithholdingDetails tuple, adding at most one error per code.
		/// </summary>
		protected virtual void ValidCountOccurrenceForExplicitTuples(List<ProcessMessageDocument> errors, IDictionary<string, SBRElement> populatedReportElementsMap)
		{
		
        #region Pay as You Go Withholding payment type code DFRW occurs more than once.
        // Collects each ITPAYGWithholdingDetails tuple, with repeated tuples already expanded into
        // separate occurrences.
        var elements = FindElementsByName(populatedReportElementsMap, "ITPAYGWithholdingDetails");
        // Counts tuples, not codes: a tuple whose children carry DFRW twice counts once because of
        // Any. Example: tuples coded DFRW, DFRW and DNOABN give a count of 2, which is more than
        // 1, so the error is raised.
        bool anomaly = elements.Count(el => el.ChildElements != null && el.ChildElements.Any(ce => ce.Name == "IncomeTax.PayAsYouGoWithholding.PaymentType.Code" && ce.Value == "DFRW")) > 1;
        if (anomaly)
        {
            // The location points at the payment type code of the last tuple that has any payment
            // type code, which need not be one of the DFRW tuples.
            var error = new ProcessMessageDocument
            {
            	Code = "CMN.PRIBEZA.GEN.428211",
                Severity = ProcessMessageSeverity.Error,
                Description = "Pay As You Go Withholding Payment type code \"DFRW\" is only required once",
                Location = DeriveSbrElementLocation(elements.Last(el => el.ChildElements != null && el.ChildElements.Any(ce => ce.Name == "IncomeTax.PayAsYouGoWithholding.PaymentType.Code")).ChildElements.First(ce => ce.Name == "IncomeTax.PayAsYouGoWithholding.PaymentType.Code"), false),
                Parameters = new ProcessMessageParameters
                {
                    new ProcessMessageParameter{ Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.428211"}
                }
            };
            // Appends to the caller's list, so a breach of this rule still lets the DNOABN check
            // below run.
            errors.Add(error);
        }
        #endregion Pay as You Go Withholding payment type code DFRW occurs more than once.

        #region Pay as You Go Withholding payment type code DNOABN occurs more than once.
        // The lookup runs again with the same map and name, so it returns the same tuples as
        // above.
        elements = FindElementsByName(populatedReportElementsMap, "ITPAYGWithholdingDetails");
        // Same count as for DFRW: two or more tuples coded DNOABN trigger the error, while a
        // single one passes.
        anomaly = elements.Count(el => el.ChildElements != null && el.ChildElements.Any(ce => ce.Name == "IncomeTax.PayAsYouGoWithholding.PaymentType.Code" && ce.Value == "DNOABN")) > 1;
        if (anomaly)
        {
            // Located in the same way as the DFRW error, at the last tuple that carries a payment
            // type code.
            var error = new ProcessMessageDocument
            {
            	Code = "CMN.PRIBEZA.GEN.428212",
                Severity = ProcessMessageSeverity.Error,
                Description = "Pay As You Go Withholding Payment type code \"DNOABN\" is only required once",
                Location = DeriveSbrElementLocation(elements.Last(el => el.ChildElements != null && el.ChildElements.Any(ce => ce.Name == "IncomeTax.PayAsYouGoWithholding.PaymentType.Code")).ChildElements.First(ce => ce.Name == "IncomeTax.PayAsYouGoWithholding.PaymentType.Code"), false),
                Parameters = new ProcessMessageParameters
                {
                    new ProcessMessageParameter{ Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.428212"}
                }
            };
            // Both errors can be added in one call when both codes are repeated.
            errors.Add(error);
        }
        #endregion Pay as You Go Withholding payment type code DNOABN occurs more than once.


		}

        
        /// <summary>
        /// Requires each intermediary declaration name tuple to carry the usage code
        /// "DeclarationSignatory", and adds one error for each tuple that fails.
        /// </summary>
        protected virtual void ValidateINTDeclaration_PersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2021 report)
        {
            var checkedContextIdentifiers = new HashSet<string>();
            if (tupleCollection != null)
            {
                // Each tuple is checked on its own, so several failing tuples give several errors.
                foreach (var tupleElement in tupleCollection)
                {
                    // Make sure that we only validate elements from instantiated context.
                    if ((tupleElement.ChildElements == null || tupleElement.ChildElements.Count == 0) || contexts == null || !contexts.Contains(tupleElement.ChildElements[0].Context)) continue;

                    // Keys are namespace-qualified names; a child that is absent or marked nil
                    // leaves its local value null.
                    var populatedChildElementsMap = tupleElement.PopulatedChildElementsMap;
                    var hasFoundElement = true;
                    SBRElement usageCodeNode = null;
                    string usageCode = null;

                    SBRElement fullNameTextNode = null;
                    string fullNameText = null;

                    // Only the usage code affects the rule below; the full name is read but not
                    // tested.
                    if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}PersonUnstructuredName.Usage.Code", out usageCodeNode)) { if (!usageCodeNode.IsNil) usageCode = usageCodeNode.Value; }
                    if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}PersonUnstructuredName.FullName.Text", out fullNameTextNode)) { if (!fullNameTextNode.IsNil) fullNameText = fullNameTextNode.Value; }

                    // A missing or nil usage code leaves usageCode null, which also differs from
                    // "DeclarationSignatory", so an absent code is reported as well as a wrong
                    // one.
                    if (hasFoundElement && usageCode != "DeclarationSignatory")
                    {
                        // When the usage code node is absent, the location is built from the
                        // tuple's path with the expected child name added to it.
                        var error = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.436279",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Declaration name must have a usage code of 'DeclarationSignatory'",
                            Location = usageCodeNode != null ? DeriveSbrElementLocation(usageCodeNode, false) : (DeriveSbrElementLocation(tupleElement, true) + "/tns:PersonUnstructuredName.Usage.Code"),
                            Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter{ Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.436279"}
                            }
                        };
                        // The value found, possibly null, is attached under CTR292 so the message
                        // can show what was supplied.
                        error.Parameters.Add(new ProcessMessageParameter { Name = "CTR292", Value = usageCode });
                        errors.Add(error);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the intermediary declaration's children and requires the statement type code
        /// "TrueAndCorrect" whenever the report has intermediary details.
        /// </summary>
        protected virtual void ValidateINTDeclarationCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2021 report)
        {
            var checkedContextIdentifiers = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {
                    // Make sure that we only validate elements from instantiated context.
                    if ((tupleElement.ChildElements == null || tupleElement.ChildElements.Count == 0) || contexts == null || !contexts.Contains(tupleElement.ChildElements[0].Context)) continue;

                    // Five children are read into nullable locals, but the rule below uses only
                    // the statement type code.
                    var populatedChildElementsMap = tupleElement.PopulatedChildElementsMap;
                    SBRElement statementTypeCodeNode = null;
                    string statementTypeCode = null;

                    SBRElement statementAcceptedIndicatorNode = null;
                    bool? statementAcceptedIndicator = null;

                    SBRElement statementTextNode = null;
                    string statementText = null;

                    SBRElement signatureDateNode = null;
                    DateTime? signatureDate = null;

                    SBRElement signatoryIdentifierTextNode = null;
                    string signatoryIdentifierText = null;

                    if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}Declaration.StatementType.Code", out statementTypeCodeNode)) { if (!statementTypeCodeNode.IsNil) statementTypeCode = statementTypeCodeNode.Value; }
                    // A nil or absent indicator stays null rather than false.
                    if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}Declaration.StatementAccepted.Indicator", out statementAcceptedIndicatorNode)) { if (!statementAcceptedIndicatorNode.IsNil) statementAcceptedIndicator = ToBoolean(statementAcceptedIndicatorNode.Value); }
                    if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}Declaration.Statement.Text", out statementTextNode)) { if (!statementTextNode.IsNil) statementText = statementTextNode.Value; }
                    // DateTime.Parse throws a FormatException for text it cannot read as a date,
                    // and that exception leaves this method instead of being added as an error.
                    if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}Declaration.Signature.Date", out signatureDateNode)) { if (!signatureDateNode.IsNil) signatureDate = DateTime.Parse(signatureDateNode.Value); }
                    if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}Declaration.SignatoryIdentifier.Text", out signatoryIdentifierTextNode)) { if (!signatoryIdentifierTextNode.IsNil) signatoryIdentifierText = signatoryIdentifierTextNode.Value; }

                    // If IntermediaryDetails is reported, then StatementTypeCode must be reported as 'TrueAndCorrect'.
                    if (report.INTExists && statementTypeCode != "TrueAndCorrect")
                    {
                        // Raised only when report.INTExists is true; then any value other than
                        // "TrueAndCorrect", including an absent or nil code (null), is an error,
                        // while without intermediary details nothing is checked.
                        var error = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.438061",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Declaration statement type code is required.",
                            Location = statementTypeCodeNode != null ? DeriveSbrElementLocation(statementTypeCodeNode, false) : (DeriveSbrElementLocation(tupleElement, true) + "/tns:Declaration.StatementType.Code"),
                            Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter{ Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.438061"}
                            },
                            LongDescription = "If an Intermediary is present, Intermediary declaration statement type code must be supplied and must be \"TrueAndCorrect\"."
                        };
                        // The reported value goes under CTR261, and it is null when the code was
                        // missing.
                        error.Parameters.Add(new ProcessMessageParameter { Name = "CTR261", Value = statementTypeCode});
                        errors.Add(error);
                    }
                }
            }
        }

        /// <summary>
        /// Requires each intermediary telephone tuple to have usage code "03" and a service line
        /// code of "01" or "02".
        /// </summary>
        protected virtual void ValidateINTElectronicContactTelephoneCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2021 report)
        {
            var checkedContextIdentifiers = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {
                    // Make sure that we only validate elements from instantiated context.
                    if ((tupleElement.ChildElements == null || tupleElement.ChildElements.Count == 0) || contexts == null || !contexts.Contains(tupleElement.ChildElements[0].Context)) continue;

                    // Area code and minimal number are read as well, but the rule uses only the
                    // usage and service line codes.
                    var populatedChildElementsMap = tupleElement.PopulatedChildElementsMap;
                    var hasFoundElement = true;
                    SBRElement usageCodeNode = null;
                    string usageCode = null;

                    SBRElement serviceLineCodeNode = null;
                    string serviceLineCode = null;

                    SBRElement areaCodeNode = null;
                    string areaCode = null;

                    SBRElement minimalNumberNode = null;
                    string minimalNumber = null;

                    if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.Usage.Code", out usageCodeNode)) { if (!usageCodeNode.IsNil) usageCode = usageCodeNode.Value; }
                    if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.ServiceLine.Code", out serviceLineCodeNode)) { if (!serviceLineCodeNode.IsNil) serviceLineCode = serviceLineCodeNode.Value; }
                    if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.Area.Code", out areaCodeNode)) { if (!areaCodeNode.IsNil) areaCode = areaCodeNode.Value; }
                    if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.Minimal.Number", out minimalNumberNode)) { if (!minimalNumberNode.IsNil) minimalNumber = minimalNumberNode.Value; }

                    // Either condition alone raises the error. Examples: usage "03" with service
                    // line "02" passes; usage "03" with "03" fails the anchored pattern; usage
                    // "01" fails whatever the service line is.
                    if (hasFoundElement && (usageCode != "03" || !IsMatch(serviceLineCode, "^(01|02)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase)))
                    {
                        // The location targets the usage code node even when only the service line
                        // code is wrong.
                        var error = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.500131",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Telephone must include usage code '03' and service line code '01' or '02'.",
                            Location = usageCodeNode != null ? DeriveSbrElementLocation(usageCodeNode, false) : (DeriveSbrElementLocation(tupleElement, true) + "/tns:ElectronicContact.Telephone.Usage.Code"),
                            Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter{ Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.500131"}
                            }
                        };
                        // Both values are attached, under CTR276 and CTR274, so the message shows
                        // which of the two broke the rule.
                        error.Parameters.Add(new ProcessMessageParameter { Name = "CTR276", Value = usageCode });
                        error.Parameters.Add(new ProcessMessageParameter { Name = "CTR274", Value = serviceLineCode });
                        errors.Add(error);
                    }
                }
            }
        }



        /// <summary>
        /// Requires the intermediary contact name tuple to carry the usage code "Contact".
        /// </summary>
        protected virtual void ValidateINTPersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2021 report)
        {
            var checkedContextIdentifiers = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {
                    // Make sure that we only validate elements from instantiated context.
                    if ((tupleElement.ChildElements == null || tupleElement.ChildElements.Count == 0) || contexts == null || !contexts.Contains(tupleElement.ChildElements[0].Context)) continue;

                    // Only the usage code is tested; the full name text is read but not used in
                    // the rule.
                    var populatedChildElementsMap = tupleElement.PopulatedChildElementsMap;
                    var hasFoundElement = true;
                    SBRElement usageCodeNode = null;
                    string usageCode = null;

                    SBRElement fullNameTextNode = null;
                    string fullNameText = null;

                    if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}PersonUnstructuredName.Usage.Code", out usageCodeNode)) { if (!usageCodeNode.IsNil) usageCode = usageCodeNode.Value; }
                    if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}PersonUnstructuredName.FullName.Text", out fullNameTextNode)) { if (!fullNameTextNode.IsNil) fullNameText = fullNameTextNode.Value; }

                    // As with the declaration name, a missing or nil usage code is null and so
                    // counts as a breach.
                    if (hasFoundElement && usageCode != "Contact")
                    {
                        // Besides the short description, this error carries a LongDescription with
                        // wording for the end user.
                        var error = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.438080",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Intermediary contact name must have a Usage code of 'Contact'",
                            Location = usageCodeNode != null ? DeriveSbrElementLocation(usageCodeNode, false) : (DeriveSbrElementLocation(tupleElement, true) + "/tns:PersonUnstructuredName.Usage.Code"),
                            Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter{ Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.438080"}
                            },
                            LongDescription="The unstructured person name for the Intermediary contact must include a Usage Code of 'Contact'. Please contact your software vendor in order to rectify this error."
                        };
                        // The value supplied, possibly null, is reported under CTR278.
                        error.Parameters.Add(new ProcessMessageParameter { Name = "CTR278", Value = usageCode });
                        errors.Add(error);
                    }
                }
            }
        }

        /// <summary>
        /// Checks the reporting party's organisation name tuples and requires a present name type
        /// code to be "MN".
        /// </summary>
        protected virtual void ValidateRPOrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2021 report)
        {
            var checkedContextIdentifiers = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {
                    // Make sure that we only validate elements from instantiated context.
                    if ((tupleElement.ChildElements == null || tupleElement.ChildElements.Count == 0) || contexts == null || !contexts.Contains(tupleElement.ChildElements[0].Context)) continue;

                    // Three children are read; the currency code and the name text do not take
                    // part in the rule.
                    var populatedChildElementsMap = tupleElement.PopulatedChildElementsMap;
                    SBRElement organisationalNameTypeCodeNode = null;
                    string organisationalNameTypeCode = null;

                    SBRElement codeNode = null;
                    string code = null;

                    SBRElement organisationalNameTextNode = null;
                    string organisationalNameText = null;

                    if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}OrganisationNameDetails.OrganisationalNameType.Code", out organisationalNameTypeCodeNode)) { if (!organisationalNameTypeCodeNode.IsNil) organisationalNameTypeCode = organisationalNameTypeCodeNode.Value; }
                    if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}OrganisationNameDetails.Currency.Code", out codeNode)) { if (!codeNode.IsNil) code = codeNode.Value; }
                    if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}OrganisationNameDetails.OrganisationalName.Text", out organisationalNameTextNode)) { if (!organisationalNameTextNode.IsNil) organisationalNameText = organisationalNameTextNode.Value; }

                    // Unlike the usage-code rules above, a missing, nil, empty or whitespace code
                    // passes; only a present, different value is an error. Example: "MTR" fails,
                    // "MN" passes and null passes.
                    if (!string.IsNullOrWhiteSpace(organisationalNameTypeCode) && organisationalNameTypeCode != "MN")
                    {
                        // The location falls back to the tuple path only in theory, since this
                        // branch needs a non-null code and so a node that was found.
                        var error = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.410049",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Organisation Name Type Code must be 'MN'",
                            Location = organisationalNameTypeCodeNode != null ? DeriveSbrElementLocation(organisationalNameTypeCodeNode, false) : (DeriveSbrElementLocation(tupleElement, true) + "/tns:OrganisationNameDetails.OrganisationalNameType.Code"),
                            Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter{ Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.410049"}
                            }
                        };
                        // No value parameter is attached here, so only the rule identifier goes
                        // with the error.
                        errors.Add(error);
                    }
                }
            }
        }

    }
}
