/*
 * Enforces hand-written CTR validation rules: occurrence limits on repeated tuples, plus
 * usage-code and statement-code checks on intermediary declaration tuples. FindElementsByName
 * searches the populated element map for every instance of a named tuple, including tuples nested
 * one level inside another element. ValidCountOccurrenceForExplicitTuples runs each count rule
 * independently on that result, so one report can produce several errors. The two collection
 * validators walk a supplied set of tuple instances, keep only those in the given contexts, and
 * compare one code value per tuple against the required literal. All methods report problems by
 * appending ProcessMessageDocument entries to the caller's errors list; none of them throws a rule
 * failure or stops early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Au.Gov.Sbr.Xbrl;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    public partial class CTR2017Consumer
    {
        /// <summary>
        /// Finds all elements in the report element maps equal to the input name.
        /// </summary>
        private static List<SBRElement> FindElementsByName(IDictionary<string, SBRElement> populatedReportElementsMap, string elementName)
        {
            // SBRElement.Name includes both namespace and element name; populatedReportElementsMap keys include both namespace and element name
            // worst-case run times: O(n) search, vs. constructing a random-access map of namespace -> element name to element containing each element name could be 2O(n+1), still O(n) but faster in practice
            string elementNameWithPartOfNamespacePrefix = "}" + elementName;
            // An entry qualifies if its own key ends with the name, or if any of its direct
            // children has a matching name; deeper descendants are not searched.
            var foundElements = populatedReportElementsMap
                .Where(em => em.Key.EndsWith(elementNameWithPartOfNamespacePrefix) || 
                            (em.Value.ChildElements != null && em.Value.ChildElements.Any(ce => ce.Name.EndsWith(elementName))));

            // The result is flattened: repeated tuples are returned as separate elements rather
            // than as one container.
            var sbrElements = new List<SBRElement>();
            foreach (var element in foundElements)
            {
                // When the entry's key matches, its own children are not scanned, even if some of
                // them also carry the name.
                if (element.Key.EndsWith(elementNameWithPartOfNamespacePrefix))
                {
                    // A null Occurrences list means a single instance, so the element itself is
                    // added. Otherwise each occurrence is added, e.g. one "{ns}AddressDetails"
                    // entry with three occurrences contributes three elements.
                    if (element.Value.Occurrences == null)
                    {
                        sbrElements.Add(element.Value);
                    }
                    else
                    {
                        sbrElements.AddRange(element.Value.Occurrences);
                    }
                }
                else
                {
                    // The entry was selected through its children, so only the children whose
                    // names match are collected, each expanded through its own Occurrences in the
                    // same way.
                    foreach (var ce in element.Value.ChildElements)
                    {
                        if (ce.Name.EndsWith(elementName))
                        {
                            if (ce.Occurrences == null)
                            {
                                sbrElements.Add(ce);
                            }
                            else
                            {
                                sbrElements.AddRange(ce.Occurrences);
                            }
                        }
                    }
                }
            }

            // Returns an empty list when nothing matches, so the Count checks in the caller simply
            // yield zero.
            return sbrElements;

        }
        /// <summary>
        /// Validates that counting occurrences when instance creation finishes for explicit tuples... Users may not see all the data they entered each time
        /// they added tuple data.
        /// </summary>
        /// <remarks>
        /// Since these do not have expressions in the reference artefacts, the checks in this method have been added manually.
        /// </remarks>
        /// <param name="errors">The list of errors being built up</param>
        /// <param name="populatedReportElementsMap">The map of populated elements</param>
        protected virtual void ValidCountOccurrenceForExplicitTuples(List<ProcessMessageDocument> errors, IDictionary<string, SBRElement> populatedReportElementsMap)
        {
            //VR.PRIBEZA.CTR.428193
            var tuples = FindElementsByName(populatedReportElementsMap, "AddressDetails");
            // Counts AddressDetails tuples whose exact child "AddressDetails.Usage.Code" equals
            // "BUS", skipping tuples with no children. For example, the codes BUS, BUS and POS
            // give a count of 2, which exceeds 1 and raises the error.
            if (tuples.Count(AddressDetails => AddressDetails.ChildElements != null && AddressDetails.ChildElements.Any(ce => ce.Name == "AddressDetails.Usage.Code" && ce.Value == "BUS")) > 1)
            {
                // The location is taken from the usage code child of the last tuple in the list,
                // whichever code that tuple carries. First requires that tuple to have such a
                // child.
                var error = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428193",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "More than one business address has been provided",
                    Location = DeriveSbrElementLocation(tuples.Last().ChildElements.First(ce => ce.Name == "AddressDetails.Usage.Code"), false),
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value= "VR.PRIBEZA.CTR.428193"} }
                };
                // Appending does not stop the checks; every later rule still runs against a fresh
                // search.
                errors.Add(error);
            }
            //VR.PRIBEZA.CTR.428268
            tuples = FindElementsByName(populatedReportElementsMap, "OrganisationNameDetails");
            // Only tuples of type "MN" count towards the limit, so a fifth MN name fails while
            // extra names of other types do not.
            if (tuples.Count(OrganisationNameDetails => OrganisationNameDetails.ChildElements != null && OrganisationNameDetails.ChildElements.Any(ce => ce.Name == "OrganisationNameDetails.OrganisationalNameType.Code" && ce.Value == "MN")) > 4)
            {
                // As with the address rule, the location points at the type code of the last tuple
                // found.
                var error = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428268",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Number of Organisation Name Details supplied cannot exceed 4",
                    Location = DeriveSbrElementLocation(tuples.Last().ChildElements.First(ce => ce.Name == "OrganisationNameDetails.OrganisationalNameType.Code"), false),
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428268" } }
                };
                // The error is recorded and checking continues with the postal address rule.
                errors.Add(error);
            }
            //VR.PRIBEZA.GEN.428204
            tuples = FindElementsByName(populatedReportElementsMap, "AddressDetails");
            // Same search as the business address rule, but with the POS code and a limit of two,
            // so three postal addresses produce the error.
            if (tuples.Count(AddressDetails => AddressDetails.ChildElements != null && AddressDetails.ChildElements.Any(ce => ce.Name == "AddressDetails.Usage.Code" && ce.Value == "POS")) > 2)
            {
                // The message location again comes from the last AddressDetails tuple's usage code
                // child.
                var error = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.428204",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Number of Postal Addresses cannot exceed 2",
                    Location = DeriveSbrElementLocation(tuples.Last().ChildElements.First(ce => ce.Name == "AddressDetails.Usage.Code"), false),
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.428204" } }
                };
                // Recorded independently of the BUS rule, so a report can fail both address limits
                // at once.
                errors.Add(error);
            }
            //VR.PRIBEZA.GEN.428211
            tuples = FindElementsByName(populatedReportElementsMap, "ITPAYGWithholdingDetails");
            // Counts withholding tuples carrying payment type "DFRW". Two such tuples fail, while
            // one DFRW tuple plus any number with other codes passes.
            if (tuples.Count(ITPAYGWithholdingDetails => ITPAYGWithholdingDetails.ChildElements != null && ITPAYGWithholdingDetails.ChildElements.Any(ce => ce.Name == "IncomeTax.PayAsYouGoWithholding.PaymentType.Code" && ce.Value == "DFRW")) > 1)
            {
                // Unlike the rules above, the location search uses Last with a predicate: it picks
                // the last tuple that actually has a payment type child, then takes that child.
                var error = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.428211",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Pay As You Go Withholding Payment type code \"DFRW\" is only required once",
                    Location = DeriveSbrElementLocation(tuples.Last(el => el.ChildElements != null && el.ChildElements.Any(ce => ce.Name == "IncomeTax.PayAsYouGoWithholding.PaymentType.Code")).ChildElements.First(ce => ce.Name == "IncomeTax.PayAsYouGoWithholding.PaymentType.Code"), false),
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.428211" } }
                };
                // The DNOABN rule below repeats this check with its own code.
                errors.Add(error);
            }
            //VR.PRIBEZA.GEN.428212
            tuples = FindElementsByName(populatedReportElementsMap, "ITPAYGWithholdingDetails");
            // Same structure as the DFRW rule, counting "DNOABN" instead; each code is limited
            // separately.
            if (tuples.Count(ITPAYGWithholdingDetails => ITPAYGWithholdingDetails.ChildElements != null && ITPAYGWithholdingDetails.ChildElements.Any(ce => ce.Name == "IncomeTax.PayAsYouGoWithholding.PaymentType.Code" && ce.Value == "DNOABN")) > 1)
            {
                // Location is found the same way as for DFRW: the last tuple that has a payment
                // type code child.
                var error = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.428212",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Pay As You Go Withholding Payment type code \"DNOABN\" is only required once",
                    Location = DeriveSbrElementLocation(tuples.Last(el => el.ChildElements != null && el.ChildElements.Any(ce => ce.Name == "IncomeTax.PayAsYouGoWithholding.PaymentType.Code")).ChildElements.First(ce => ce.Name == "IncomeTax.PayAsYouGoWithholding.PaymentType.Code"), false),
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.428212" } }
                };
                // Recorded without affecting the organisation name rules that follow.
                errors.Add(error);
            }
            //VR.PRIBEZA.GEN.428217
            tuples = FindElementsByName(populatedReportElementsMap, "OrganisationNameDetails");
            // This rule counts on the currency code rather than the name type code: more than
            // three current ("C") organisation names fail. It does not interact with the MN limit
            // checked earlier.
            if (tuples.Count(OrganisationNameDetails => OrganisationNameDetails.ChildElements != null && OrganisationNameDetails.ChildElements.Any(ce => ce.Name == "OrganisationNameDetails.Currency.Code" && ce.Value == "C")) > 3)
            {
                // The location is the currency code child of the last OrganisationNameDetails
                // tuple.
                var error = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.428217",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Number of Current Organisation Names supplied cannot exceed 3",
                    Location = DeriveSbrElementLocation(tuples.Last().ChildElements.First(ce => ce.Name == "OrganisationNameDetails.Currency.Code"), false),
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.428217" } }
                };
                // The previous-name limit below reuses the same search with a different code.
                errors.Add(error);
            }
            //VR.PRIBEZA.GEN.428218
            tuples = FindElementsByName(populatedReportElementsMap, "OrganisationNameDetails");
            // Previous ("P") organisation names are limited to one, so two P tuples fail even if
            // the current names are within their limit.
            if (tuples.Count(OrganisationNameDetails => OrganisationNameDetails.ChildElements != null && OrganisationNameDetails.ChildElements.Any(ce => ce.Name == "OrganisationNameDetails.Currency.Code" && ce.Value == "P")) > 1)
            {
                // The location is taken the same way as in the current-name rule.
                var error = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.428218",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Number of Previous Organisation Name details supplied cannot exceed 1",
                    Location = DeriveSbrElementLocation(tuples.Last().ChildElements.First(ce => ce.Name == "OrganisationNameDetails.Currency.Code"), false),
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.428218" } }
                };
                // This is the last organisation name check.
                errors.Add(error);
            }
            //VR.PRIBEZA.GEN.428224
            tuples = FindElementsByName(populatedReportElementsMap, "PersonNameDetails");
            // Counts PersonNameDetails tuples with currency code "C"; more than one fails. The
            // message text refers to an address but the test is on person name tuples.
            if (tuples.Count(PersonNameDetails => PersonNameDetails.ChildElements != null && PersonNameDetails.ChildElements.Any(ce => ce.Name == "PersonNameDetails.Currency.Code" && ce.Value == "C")) > 1)
            {
                // The location is the currency code child of the last person name tuple found.
                var error = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.428224",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Can only have one current address present",
                    Location = DeriveSbrElementLocation(tuples.Last().ChildElements.First(ce => ce.Name == "PersonNameDetails.Currency.Code"), false),
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.428224" } }
                };
                // After this rule the method returns, leaving every collected error in the
                // caller's list.
                errors.Add(error);
            }
        }

        /// <summary>
        /// Validate INTDeclaration_PersonUnstructuredNameCollection
        /// </summary>
        /// <remarks>
        /// VR.PRIBEZA.GEN.436279 If present, INTDeclaration.PersonUnstructuredName.Usage.Code must have the value "DeclarationSignatory"
        /// </remarks>
        /// <param name="errors">The list of errors being built up</param>
        /// <param name="tupleCollection">A collection of tuple instances</param>
        /// <param name="contexts">The applicable contexts</param>
        /// <param name="report">The report being validated</param>
        protected virtual void ValidateINTDeclaration_PersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2017 report)
        {
            // Declared but not read anywhere in the method.
            var errorCodes = new System.Collections.Generic.HashSet<string>();

            // A null collection produces no errors, and so does an empty one.
            if (tupleCollection != null)
            {
                foreach (var tupleInstance in tupleCollection)
                {
                    // A tuple is checked only if it has children and its first child's context is
                    // one of the supplied contexts. A null contexts argument therefore skips every
                    // tuple.
                    if (tupleInstance.ChildElements != null && tupleInstance.ChildElements.Any() && contexts != null && contexts.Contains(tupleInstance.ChildElements[0].Context))
                    {
                        // Lookups below use fully namespaced keys, unlike the bare names compared
                        // in the count rules.
                        var childElementWithName = tupleInstance.PopulatedChildElementsMap;
                        // This flag is never changed, so the rule condition depends only on the
                        // usage code.
                        var isImplicit = true;

                        SBRElement intUsageCodeElement = null;
                        string strintUsageCode = null;
                        SBRElement intFullNameTextElement = null;
                        
                            
                        // A nil or absent usage code leaves strintUsageCode null, which later
                        // fails the equality test and raises the error.
                        if (childElementWithName.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}PersonUnstructuredName.Usage.Code", out intUsageCodeElement) && intUsageCodeElement.IsNil == false)
                        {
                            strintUsageCode = intUsageCodeElement.Value;
                        }
                        // The full name value is read into a block-local variable and is not used
                        // by the rule.
                        if (childElementWithName.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}PersonUnstructuredName.FullName.Text", out intFullNameTextElement) && intFullNameTextElement.IsNil == false)
                        {
                            var intFullNameText = intFullNameTextElement.Value;
                        }

                        // Comparison is exact and case-sensitive: "declarationsignatory" or a
                        // missing code both fail.
                        if (isImplicit && strintUsageCode != "DeclarationSignatory")
                        {
                            // TryGetValue sets the out variable to null when the key is absent. In
                            // that case the location is built from the tuple path plus the
                            // expected child name; a present but nil element supplies its own
                            // location.
                            var error = new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.436279",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Declaration name must have a usage code of 'DeclarationSignatory'",
                                Location = intUsageCodeElement == null ? DeriveSbrElementLocation(tupleInstance, true) + "/tns:PersonUnstructuredName.Usage.Code" : DeriveSbrElementLocation(intUsageCodeElement, false),
                                Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value= "VR.PRIBEZA.GEN.436279"} }

                            };
                            // CTR292 carries the offending code, which is null when the code was
                            // missing or nil.
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "CTR292", Value=strintUsageCode});
                            // One error is added per failing tuple, so two bad declarations give
                            // two entries.
                            errors.Add(error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validate INTDeclarationCollection
        /// </summary>
        /// <remarks>
        /// VR.PRIBEZA.GEN.438061 Where Intermediary Details are present, Intermediary declaration statement type code must supplied and must be "TrueAndCorrect". Code list -> The value must be true and complete (TrueAndCorrect = True and complete if signed)
        /// </remarks>
        /// <param name="errors">The list of errors being built up</param>
        /// <param name="tupleCollection">A collection of tuple instances</param>
        /// <param name="contexts">The applicable contexts</param>
        /// <param name="report">The report being validated</param>
        protected virtual void ValidateINTDeclarationCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2017 report)
        {
            // Declared but not read anywhere in the method.
            var errorCodes = new System.Collections.Generic.HashSet<string>();

            // With no tuple collection supplied, nothing is validated.
            if (tupleCollection != null)
            {
                foreach (var tupleInstance in tupleCollection)
                {
                    // Same context filter as the person name validator: only tuples whose first
                    // child is in one of the given contexts are checked.
                    if (tupleInstance.ChildElements != null && tupleInstance.ChildElements.Any() && contexts != null && contexts.Contains(tupleInstance.ChildElements[0].Context))
                    {
                        // Keys in this map are namespace-qualified element names, as the lookups
                        // below show.
                        var childElementWithName = tupleInstance.PopulatedChildElementsMap;
                        

                        SBRElement intStatementTypeCodeElement = null;
                        // Stays null unless a non-nil statement type code is found, which makes
                        // the rule fail when an intermediary exists.
                        string intStatementTypeCode = null;
                        SBRElement intStatementAcceptedIndicatorElement = null;
                        SBRElement intStatementTextElement = null;
                        SBRElement intSignatureDateElement = null;
                        SBRElement intObjectIdentifierTextElement = null;

                        if (childElementWithName.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}Declaration.StatementType.Code", out intStatementTypeCodeElement) && intStatementTypeCodeElement.IsNil == false)
                        {
                            intStatementTypeCode = intStatementTypeCodeElement.Value;
                        }
                        // The accepted indicator is converted into a block-local variable and not
                        // used by the rule.
                        if (childElementWithName.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}Declaration.StatementAccepted.Indicator", out intStatementAcceptedIndicatorElement) && intStatementAcceptedIndicatorElement.IsNil == false)
                        {
                            var intStatementAcceptedIndicator = ToBoolean(intStatementAcceptedIndicatorElement.Value);
                        }
                        // The statement text is read but plays no part in the check.
                        if (childElementWithName.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}Declaration.Statement.Text", out intStatementTextElement) && intStatementTextElement.IsNil == false)
                        {
                            var intStatementText = intStatementTextElement.Value;
                        }
                        // DateTime.Parse throws a FormatException if the signature date string
                        // cannot be parsed, which would interrupt validation before the rule below
                        // runs.
                        if (childElementWithName.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}Declaration.Signature.Date", out intSignatureDateElement) && intSignatureDateElement.IsNil == false)
                        {
                            var intSignatureDate = DateTime.Parse(intSignatureDateElement.Value);
                        }
                        // The signatory identifier is read but does not affect the result.
                        if (childElementWithName.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}Declaration.SignatoryIdentifier.Text", out intObjectIdentifierTextElement) && intObjectIdentifierTextElement.IsNil == false)
                        {
                            var intObjectIdentifierText = intObjectIdentifierTextElement.Value;
                        }


                        // The rule applies only when the report flags an intermediary. Without
                        // one, any code, or none at all, passes; with one, only the exact
                        // "TrueAndCorrect" passes.
                        if (report.INTExists && intStatementTypeCode != "TrueAndCorrect")
                        {

                            // The message has a short and a long description. The long one
                            // restates the condition for the person reading it.
                            var error = new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.438061",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Declaration statement type code is required.",
                                LongDescription = "If an Intermediary is present, Intermediary declaration statement type code must be supplied and must be \"TrueAndCorrect\".",

                                Location = intStatementTypeCodeElement == null ? DeriveSbrElementLocation(tupleInstance, true) + "/tns:Declaration.StatementType.Code" : DeriveSbrElementLocation(intStatementTypeCodeElement, false),
                                Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value= "VR.PRIBEZA.GEN.438061"} }
                            };
                            // CTR261 reports the code actually supplied, or null when the element
                            // was absent or nil.
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "CTR261", Value = intStatementTypeCode });
                            // Added once per failing tuple within the applicable contexts.
                            errors.Add(error);
                        }
                    }
                }
            }
        }
    }
}
