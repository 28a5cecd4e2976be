/*
 * Validation rules for a CTR 2018 report. They append error messages to a caller-supplied list for
 * intermediary declaration, contact name and telephone tuples, for reporting-party organisation
 * name and address tuples, and for repeated payment type codes in withholding tuples. The tuple
 * validators share one pattern: they skip tuples whose first child's context is not in the
 * supplied contexts, read child values by their fully qualified keys, treat nil elements as
 * absent, and add an error that points at the offending element or at the path where it should be.
 * The withholding check is different: it searches the whole populated element map through
 * FindElementsByName, which flattens repeated elements into one list. None of these methods reads
 * what another has written, so call order only changes the order of messages in the list.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using Au.Gov.Sbr.Xbrl.Metadata;
using System.Text.RegularExpressions;
using System.Collections;
using Pribeza.CD.Inbound.CTR201802;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
  public partial class CTR2018Consumer
  {
        

        #region Helper Methods

        /// <summary>
        /// Returns every element instance named elementName from the populated map, with repeated
        /// elements expanded into their separate occurrences. For example, a key
        /// "{ns}ITPAYGWithholdingDetails" whose element has three Occurrences yields three entries.
        /// The same key with Occurrences null yields the element itself. No match gives an empty
        /// list, not null.
        /// </summary>
        private static List<SBRElement> FindElementsByName(IDictionary<string, SBRElement> populatedReportElementsMap, string elementName)
        {
            // try to match the endings of keys that are in the form {namespace-part}elementname
            string elementNameWithPartOfNamespacePrefix = "}" + elementName;
            // An entry is kept if its own key matches, or if any of its child elements has a name
            // ending with elementName. The child test has no "}" anchor, so it is a plain suffix
            // match on the child's name.
            var result = (from em in populatedReportElementsMap
                          where (em.Key.EndsWith(elementNameWithPartOfNamespacePrefix) ||
                                 // if no match then look at the child element map and returns it's value
                                 (em.Value.ChildElements != null
                                  && em.Value.ChildElements.Any(ce => ce.Name.EndsWith(elementName))))
                          select em).ToList();

            // The result is a flat list, in the order the map enumerates its entries and then the
            // order of each element's occurrences or children.
            var elementDict = new List<SBRElement>();
            foreach (var r in result)
            {
                // handle the same as above...
                if (r.Key.EndsWith(elementNameWithPartOfNamespacePrefix))
                {
                    // An element with no Occurrences list is a single instance and is added as is.
                    // Otherwise the instances in Occurrences are what callers need, so the
                    // container itself is not added.
                    if (r.Value.Occurrences == null)
                    {
                        elementDict.Add(r.Value);
                    }
                    else
                    {
                        elementDict.AddRange(r.Value.Occurrences);
                    }
                }
                else
                {
                    // Reached only when the key did not match, so the entry was selected through
                    // its children. Each matching child is expanded the same way. When a key
                    // matches, its children are not searched at all.
                    foreach (var el in r.Value.ChildElements)
                    {
                        if (el.Name.EndsWith(elementName))
                        {
                            if (el.Occurrences == null)
                                elementDict.Add(el);
                            else
                                elementDict.AddRange(el.Occurrences);
                        }
                    }
                }
            }
            // Callers such as ValidCountOccurrenceForExplicitTuples call Count and Last on this
            // list. Last with a predicate throws if no element qualifies, but the error branch
            // that calls it runs only after at least two qualifying tuples were found.
            return elementDict;
        }

        #endregion

        #region Element/Multi Element Validation

        /// <summary>
        /// Raises at most one error per payment type code when more than one withholding tuple
        /// carries that code. For example, tuples with codes DFRW, DFRW and DNOABN give one 428211
        /// error and no 428212 error, because DNOABN occurs once.
        /// </summary>
        protected virtual void ValidCountOccurrenceForExplicitTuples(List<DataContracts.ProcessMessageDocument> errors, IDictionary<string, SBRElement> populatedReportElementsMap)
        {
            // The search returns each occurrence of the withholding tuple as its own element, so
            // the count below is per tuple, not per map key.
            var elements = FindElementsByName(populatedReportElementsMap, "ITPAYGWithholdingDetails");
            // A tuple counts when it has a payment type code child equal to "DFRW". The comparison
            // is ordinal and case-sensitive, so "dfrw" is not counted. A tuple with no children is
            // skipped, and only a count above one raises the error.
            if (elements.Count(p => p.ChildElements != null && p.ChildElements.Any(f => f.Name == "IncomeTax.PayAsYouGoWithholding.PaymentType.Code" && f.Value == "DFRW")) > 1)
            {
                // The error location is the payment type code of the last tuple in the search
                // result that holds one, not of a particular duplicate.
                errors.Add(new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.428211" /*CUSTOM*/,
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Pay As You Go Withholding Payment type code \"DFRW\" is only required once",
                    Location = DeriveSbrElementLocation(elements.Last(el => el.ChildElements != null && el.ChildElements.Any(p => p.Name == "IncomeTax.PayAsYouGoWithholding.PaymentType.Code")).ChildElements.First(p => p.Name == "IncomeTax.PayAsYouGoWithholding.PaymentType.Code"), false),
                    Parameters = new DataContracts.ProcessMessageParameters {
                        new DataContracts.ProcessMessageParameter {
                            // Each message carries the rule identifier as a named parameter next
                            // to its code, so consumers can read the rule without parsing the code
                            // string.
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.GEN.428211"
                        }
                    }
                });
            }

            // The list is built again from the same map before the second rule. Each rule's count
            // and location come from their own search result.
            elements = FindElementsByName(populatedReportElementsMap, "ITPAYGWithholdingDetails");
            // Same test as the DFRW rule, for "DNOABN". Both rules are independent, so a report
            // can receive both errors in one call.
            if (elements.Count(p => p.ChildElements != null && p.ChildElements.Any(f => f.Name == "IncomeTax.PayAsYouGoWithholding.PaymentType.Code" && f.Value == "DNOABN")) > 1)
            {
                errors.Add(new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.428212" /*CUSTOM*/,
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Pay As You Go Withholding Payment type code \"DNOABN\" is only required once",
                    Location = DeriveSbrElementLocation(elements.Last(el => el.ChildElements != null && el.ChildElements.Any(p => p.Name == "IncomeTax.PayAsYouGoWithholding.PaymentType.Code")).ChildElements.First(p => p.Name == "IncomeTax.PayAsYouGoWithholding.PaymentType.Code"), false),
                    Parameters = new DataContracts.ProcessMessageParameters {
                        new DataContracts.ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.GEN.428212"
                        }
                    }
                });
            }
        }


        #endregion


        #region Tuple Validation

        /// <summary>
        /// Requires every in-scope declaration name tuple to carry the usage code
        /// "DeclarationSignatory". A missing or nil usage code counts as a mismatch and also raises
        /// the error. The full name is read, but only the usage code decides the outcome.
        /// </summary>
        protected virtual void ValidateINTDeclaration_PersonUnstructuredNameCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, global::Pribeza.EN.IntegrationServices.CodeGenerationCTR.CTR2018 report)
        {
            var knowCombos = new HashSet<string>();
            // A null collection means there is nothing to check, and no error is added.
            if (tupleCollection != null)
            {
                foreach (var curElem in tupleCollection)
                {
                    // Only tuples that have children are checked. A tuple is in scope when its
                    // first child's context is among the supplied contexts. A null contexts
                    // argument therefore leaves every tuple unchecked.
                    if (curElem.ChildElements != null && curElem.ChildElements.Count != 0
                        && contexts != null && contexts.Contains(curElem.ChildElements[0].Context))
                    {
                        //Note: Variables for the values have been also setup for Composite switches. Feel free to use them.
                        var populatedMap = curElem.PopulatedChildElementsMap;
                        // This flag is set to true and never changed, so the rule's condition
                        // reduces to the usage code comparison.
                        bool relevantUsageCodeExists = true;
                        SBRElement el_PersonUnstructuredName_Usage_Code = null;
                        string v_PersonUnstructuredName_Usage_Code = null;
                        SBRElement el_PersonUnstructuredName_FullName_Text = null;
                        string v_PersonUnstructuredName_FullName_Text = null;
                        // Keys take the form "{namespace}ElementName". A present but nil element
                        // leaves the value null, yet the element variable is still set, and the
                        // error location depends on that.
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}PersonUnstructuredName.Usage.Code", out el_PersonUnstructuredName_Usage_Code)
                         && !el_PersonUnstructuredName_Usage_Code.IsNil)
                        {
                            v_PersonUnstructuredName_Usage_Code = el_PersonUnstructuredName_Usage_Code.Value;
                        }
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}PersonUnstructuredName.FullName.Text", out el_PersonUnstructuredName_FullName_Text) && !el_PersonUnstructuredName_FullName_Text.IsNil)
                        {
                            v_PersonUnstructuredName_FullName_Text = el_PersonUnstructuredName_FullName_Text.Value;
                        }
                        // The value stays null when the element is absent or nil. Null is not
                        // equal to "DeclarationSignatory", so a tuple without a usable usage code
                        // fails. For example, a usage code of "Contact" fails here too.
                        if ((relevantUsageCodeExists) && (v_PersonUnstructuredName_Usage_Code != "DeclarationSignatory"))
                        {
                            // If the usage code element was never found, the location is the
                            // tuple's path plus the expected child name. Otherwise it is the
                            // element's own location, which also covers a nil element that is
                            // present.
                            var error = new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.436279" /*CUSTOM*/,
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Declaration name must have a usage code of 'DeclarationSignatory'",
                                Location = el_PersonUnstructuredName_Usage_Code == null ? DeriveSbrElementLocation(curElem, true) + "/tns:PersonUnstructuredName.Usage.Code" : DeriveSbrElementLocation(el_PersonUnstructuredName_Usage_Code, false),
                                Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.GEN.436279"
                                    }
                                },
                            };
                            // The submitted value is attached under its field identifier. It is
                            // null when the code was missing or nil.
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter {
                                Name = "CTR292",
                                Value = v_PersonUnstructuredName_Usage_Code
                            });
                            errors.Add(error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the intermediary declaration tuples, but the rule applies only when the report
        /// says an intermediary exists. In that case the statement type code must be exactly
        /// "TrueAndCorrect". Five values are read, and only the statement type code and the report
        /// flag decide the result.
        /// </summary>
        protected virtual void ValidateINTDeclarationCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, global::Pribeza.EN.IntegrationServices.CodeGenerationCTR.CTR2018 report)
        {
            var knowCombos = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var curElem in tupleCollection)
                {
                    if (curElem.ChildElements != null && curElem.ChildElements.Count != 0
                        && contexts != null && contexts.Contains(curElem.ChildElements[0].Context))
                    {
                        //Note: Variables for the values have been also setup for Composite switches. Feel free to use them.
                        var populatedMap = curElem.PopulatedChildElementsMap;
                        SBRElement el_Declaration_StatementType_Code = null;
                        string v_Declaration_StatementType_Code = null;
                        SBRElement el_Declaration_StatementAccepted_Indicator = null;
                        bool v_Declaration_StatementAccepted_Indicator = false;
                        SBRElement el_Declaration_Statement_Text = null;
                        string v_Declaration_Statement_Text = null;
                        SBRElement el_Declaration_Signature_Date = null;
                        System.DateTime v_Declaration_Signature_Date = new DateTime();
                        SBRElement el_Declaration_SignatoryIdentifier_Text = null;
                        string v_Declaration_SignatoryIdentifier_Text = null;
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}Declaration.StatementType.Code", out el_Declaration_StatementType_Code)
                         && !el_Declaration_StatementType_Code.IsNil)
                        {
                            v_Declaration_StatementType_Code = el_Declaration_StatementType_Code.Value;
                        }
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}Declaration.StatementAccepted.Indicator", out el_Declaration_StatementAccepted_Indicator) && !el_Declaration_StatementAccepted_Indicator.IsNil)
                        {
                            // ToBoolean returns a nullable result. A value it cannot read becomes
                            // false rather than stopping the check.
                            v_Declaration_StatementAccepted_Indicator = ToBoolean(el_Declaration_StatementAccepted_Indicator.Value) ?? false;
                        }
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}Declaration.Statement.Text", out el_Declaration_Statement_Text)
                         && !el_Declaration_Statement_Text.IsNil)
                        {
                            v_Declaration_Statement_Text = el_Declaration_Statement_Text.Value;
                        }
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}Declaration.Signature.Date", out el_Declaration_Signature_Date) && !el_Declaration_Signature_Date.IsNil)
                        {
                            // DateTime.Parse uses the current culture and throws FormatException
                            // on text it cannot read. Such a date ends the whole method before the
                            // rule is checked for this or any later tuple.
                            v_Declaration_Signature_Date = System.DateTime.Parse(el_Declaration_Signature_Date.Value);
                        }
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}Declaration.SignatoryIdentifier.Text", out el_Declaration_SignatoryIdentifier_Text) && !el_Declaration_SignatoryIdentifier_Text.IsNil)
                        {
                            v_Declaration_SignatoryIdentifier_Text = el_Declaration_SignatoryIdentifier_Text.Value;
                        }
                        // With INTExists false, no error is raised whatever the code says. With it
                        // true, a missing, nil or different code, for example "Other", gives error
                        // 438061.
                        if (report.INTExists && (v_Declaration_StatementType_Code != "TrueAndCorrect"))
                        {
                            // As in the other validators, a missing element is located by
                            // appending its expected name to the tuple path, so the message still
                            // points where the value belongs.
                            var error = new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.438061" /*CUSTOM*/,
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Declaration statement type code is required.",
                                LongDescription = "If an Intermediary is present, Intermediary declaration statement type code must be supplied and must be \"TrueAndCorrect\".",
                                Location = el_Declaration_StatementType_Code == null ? DeriveSbrElementLocation(curElem, true) + "/tns:Declaration.StatementType.Code" : DeriveSbrElementLocation(el_Declaration_StatementType_Code, false),
                                Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.GEN.438061"
                                    }
                                },
                            };
                            // The submitted statement type code is attached for the message, and
                            // it is null when absent or nil.
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter {
                                Name = "CTR261",
                                Value = v_Declaration_StatementType_Code
                            });
                            errors.Add(error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Requires each in-scope telephone tuple to have usage code "03" and a service line code
        /// of "01" or "02". Either condition failing raises the same error. The area code and
        /// number are read, but they play no part in the rule.
        /// </summary>
        protected virtual void ValidateINTElectronicContactTelephoneCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, global::Pribeza.EN.IntegrationServices.CodeGenerationCTR.CTR2018 report)
        {
            var knowCombos = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var curElem in tupleCollection)
                {
                    if (curElem.ChildElements != null && curElem.ChildElements.Count != 0
                        && contexts != null && contexts.Contains(curElem.ChildElements[0].Context))
                    {
                        //Note: Variables for the values have been also setup for Composite switches. Feel free to use them.
                        var populatedMap = curElem.PopulatedChildElementsMap;
                        bool relevantUsageCodeExists = true;
                        SBRElement el_ElectronicContact_Telephone_Usage_Code = null;
                        string v_ElectronicContact_Telephone_Usage_Code = null;
                        SBRElement el_ElectronicContact_Telephone_ServiceLine_Code = null;
                        string v_ElectronicContact_Telephone_ServiceLine_Code = null;
                        SBRElement el_ElectronicContact_Telephone_Area_Code = null;
                        string v_ElectronicContact_Telephone_Area_Code = null;
                        SBRElement el_ElectronicContact_Telephone_Minimal_Number = null;
                        string v_ElectronicContact_Telephone_Minimal_Number = null;
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.Usage.Code", out el_ElectronicContact_Telephone_Usage_Code)
                         && !el_ElectronicContact_Telephone_Usage_Code.IsNil)
                        {
                            v_ElectronicContact_Telephone_Usage_Code = el_ElectronicContact_Telephone_Usage_Code.Value;
                        }
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.ServiceLine.Code", out el_ElectronicContact_Telephone_ServiceLine_Code)
                         && !el_ElectronicContact_Telephone_ServiceLine_Code.IsNil)
                        {
                            v_ElectronicContact_Telephone_ServiceLine_Code = el_ElectronicContact_Telephone_ServiceLine_Code.Value;
                        }
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.Area.Code", out el_ElectronicContact_Telephone_Area_Code) && !el_ElectronicContact_Telephone_Area_Code.IsNil)
                        {
                            v_ElectronicContact_Telephone_Area_Code = el_ElectronicContact_Telephone_Area_Code.Value;
                        }
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.Minimal.Number", out el_ElectronicContact_Telephone_Minimal_Number) && !el_ElectronicContact_Telephone_Minimal_Number.IsNil)
                        {
                            v_ElectronicContact_Telephone_Minimal_Number = el_ElectronicContact_Telephone_Minimal_Number.Value;
                        }
                        // The usage code comparison is exact, but the service line pattern ignores
                        // case and must match the whole value. For example, usage "03" with line
                        // "02" passes, usage "03" with line "03" fails, and usage "01" fails
                        // whatever the line.
                        if ((relevantUsageCodeExists) && ((v_ElectronicContact_Telephone_Usage_Code != "03") || !(IsMatch(v_ElectronicContact_Telephone_ServiceLine_Code, "^(01|02)$", RegexOptions.IgnoreCase))))
                        {
                            // The location always points at the usage code, even when only the
                            // service line code is wrong. Both values are sent as parameters so
                            // the cause can still be seen.
                            var error = new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.500131" /*CUSTOM*/,
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Telephone must include usage code '03' and service line code '01' or '02'.",
                                Location = el_ElectronicContact_Telephone_Usage_Code == null ? DeriveSbrElementLocation(curElem, true) + "/tns:ElectronicContact.Telephone.Usage.Code" : DeriveSbrElementLocation(el_ElectronicContact_Telephone_Usage_Code, false),
                                Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.GEN.500131"
                                    }
                                },
                            };
                            // Both submitted codes are attached under their field identifiers, in
                            // the order usage code then service line. Either can be null.
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter {
                                Name = "CTR276",
                                Value = v_ElectronicContact_Telephone_Usage_Code
                            });
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter {
                                Name = "CTR274",
                                Value = v_ElectronicContact_Telephone_ServiceLine_Code
                            });
                            errors.Add(error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Requires each in-scope intermediary contact name tuple to carry usage code "Contact". A
        /// missing or nil code fails as well, and the full name text does not affect the result.
        /// </summary>
        protected virtual void ValidateINTPersonUnstructuredNameCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, global::Pribeza.EN.IntegrationServices.CodeGenerationCTR.CTR2018 report)
        {
            var knowCombos = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var curElem in tupleCollection)
                {
                    if (curElem.ChildElements != null && curElem.ChildElements.Count != 0
                        && contexts != null && contexts.Contains(curElem.ChildElements[0].Context))
                    {
                        //Note: Variables for the values have been also setup for Composite switches. Feel free to use them.
                        var populatedMap = curElem.PopulatedChildElementsMap;
                        bool relevantUsageCodeExists = true;
                        SBRElement el_PersonUnstructuredName_Usage_Code = null;
                        string v_PersonUnstructuredName_Usage_Code = null;
                        SBRElement el_PersonUnstructuredName_FullName_Text = null;
                        string v_PersonUnstructuredName_FullName_Text = null;
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}PersonUnstructuredName.Usage.Code", out el_PersonUnstructuredName_Usage_Code)
                         && !el_PersonUnstructuredName_Usage_Code.IsNil)
                        {
                            v_PersonUnstructuredName_Usage_Code = el_PersonUnstructuredName_Usage_Code.Value;
                        }
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}PersonUnstructuredName.FullName.Text", out el_PersonUnstructuredName_FullName_Text) && !el_PersonUnstructuredName_FullName_Text.IsNil)
                        {
                            v_PersonUnstructuredName_FullName_Text = el_PersonUnstructuredName_FullName_Text.Value;
                        }
                        // For example, usage code "DeclarationSignatory" raises the error here,
                        // while exactly "Contact" passes. The comparison is case-sensitive.
                        if ((relevantUsageCodeExists) && (v_PersonUnstructuredName_Usage_Code != "Contact"))
                        {
                            var error = new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.438080" /*CUSTOM*/,
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Intermediary contact name must have a Usage code of 'Contact'",
                                LongDescription = "The unstructured person name for the Intermediary contact must include a Usage Code of 'Contact'. Please contact your software vendor in order to rectify this error.",
                                Location = el_PersonUnstructuredName_Usage_Code == null ? DeriveSbrElementLocation(curElem, true) + "/tns:PersonUnstructuredName.Usage.Code" : DeriveSbrElementLocation(el_PersonUnstructuredName_Usage_Code, false),
                                Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.GEN.432391"
                                    }
                                },
                            };
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter {
                                Name = "CTR278",
                                Value = v_PersonUnstructuredName_Usage_Code
                            });
                            errors.Add(error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the reporting party's organisation name type code, but only when one was
        /// supplied. A missing, nil, empty or whitespace-only code is accepted without an error.
        /// </summary>
        protected virtual void ValidateRPOrganisationNameDetailsCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, global::Pribeza.EN.IntegrationServices.CodeGenerationCTR.CTR2018 report)
        {
            var knowCombos = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var curElem in tupleCollection)
                {
                    if (curElem.ChildElements != null && curElem.ChildElements.Count != 0
                        && contexts != null && contexts.Contains(curElem.ChildElements[0].Context))
                    {
                        //Note: Variables for the values have been also setup for Composite switches. Feel free to use them.
                        var populatedMap = curElem.PopulatedChildElementsMap;
                        SBRElement el_OrganisationNameDetails_OrganisationalNameType_Code = null;
                        string v_OrganisationNameDetails_OrganisationalNameType_Code = null;
                        SBRElement el_OrganisationNameDetails_Currency_Code = null;
                        string v_OrganisationNameDetails_Currency_Code = null;
                        SBRElement el_OrganisationNameDetails_OrganisationalName_Text = null;
                        string v_OrganisationNameDetails_OrganisationalName_Text = null;
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}OrganisationNameDetails.OrganisationalNameType.Code", out el_OrganisationNameDetails_OrganisationalNameType_Code) && !el_OrganisationNameDetails_OrganisationalNameType_Code.IsNil)
                        {
                            v_OrganisationNameDetails_OrganisationalNameType_Code = el_OrganisationNameDetails_OrganisationalNameType_Code.Value;
                        }
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}OrganisationNameDetails.Currency.Code", out el_OrganisationNameDetails_Currency_Code) && !el_OrganisationNameDetails_Currency_Code.IsNil)
                        {
                            v_OrganisationNameDetails_Currency_Code = el_OrganisationNameDetails_Currency_Code.Value;
                        }
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}OrganisationNameDetails.OrganisationalName.Text", out el_OrganisationNameDetails_OrganisationalName_Text) && !el_OrganisationNameDetails_OrganisationalName_Text.IsNil)
                        {
                            v_OrganisationNameDetails_OrganisationalName_Text = el_OrganisationNameDetails_OrganisationalName_Text.Value;
                        }
                        // The code must be non-blank and differ from "MN" to fail. For example,
                        // "MTR" raises error 410049, and "MN" or no code at all passes.
                        if ((!string.IsNullOrWhiteSpace(v_OrganisationNameDetails_OrganisationalNameType_Code)) && (v_OrganisationNameDetails_OrganisationalNameType_Code != "MN"))
                        {
                            // A failing value can only come from an element found in the map, so
                            // in practice the location is that element's own. No value parameter
                            // is attached for this rule.
                            var error = new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.410049" /*CUSTOM*/,
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Organisation Name Type Code must be 'MN'",
                                Location = el_OrganisationNameDetails_OrganisationalNameType_Code == null ? DeriveSbrElementLocation(curElem, true) + "/tns:OrganisationNameDetails.OrganisationalNameType.Code" : DeriveSbrElementLocation(el_OrganisationNameDetails_OrganisationalNameType_Code, false),
                                Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.GEN.410049"
                                    }
                                },
                            };
                            errors.Add(error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks reporting-party address tuples. Twelve address values are read, but only the
        /// first line and the usage code decide the rule. The check is skipped for tuples whose
        /// first line is missing, nil or blank.
        /// </summary>
        protected virtual void ValidateRPAddressDetailsCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, global::Pribeza.EN.IntegrationServices.CodeGenerationCTR.CTR2018 report)
        {
            var knowCombos = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var curElem in tupleCollection)
                {
                    if (curElem.ChildElements != null && curElem.ChildElements.Count != 0
                        && contexts != null && contexts.Contains(curElem.ChildElements[0].Context))
                    {
                        //Note: Variables for the values have been also setup for Composite switches. Feel free to use them.
                        var populatedMap = curElem.PopulatedChildElementsMap;
                        SBRElement el_AddressDetails_Line1_Text = null;
                        string v_AddressDetails_Line1_Text = null;
                        SBRElement el_AddressDetails_Usage_Code = null;
                        string v_AddressDetails_Usage_Code = null;
                        SBRElement el_AddressDetails_OverseasAddress_Indicator = null;
                        bool v_AddressDetails_OverseasAddress_Indicator = false;
                        SBRElement el_AddressDetails_Currency_Code = null;
                        string v_AddressDetails_Currency_Code = null;
                        SBRElement el_AddressDetails_Line2_Text = null;
                        string v_AddressDetails_Line2_Text = null;
                        SBRElement el_AddressDetails_Line3_Text = null;
                        string v_AddressDetails_Line3_Text = null;
                        SBRElement el_AddressDetails_Line4_Text = null;
                        string v_AddressDetails_Line4_Text = null;
                        SBRElement el_AddressDetails_LocalityName_Text = null;
                        string v_AddressDetails_LocalityName_Text = null;
                        SBRElement el_AddressDetails_Postcode_Text = null;
                        string v_AddressDetails_Postcode_Text = null;
                        SBRElement el_AddressDetails_StateOrTerritory_Code = null;
                        string v_AddressDetails_StateOrTerritory_Code = null;
                        SBRElement el_AddressDetails_CountryName_Text = null;
                        string v_AddressDetails_CountryName_Text = null;
                        SBRElement el_AddressDetails_Country_Code = null;
                        string v_AddressDetails_Country_Code = null;
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.Line1.Text", out el_AddressDetails_Line1_Text) && !el_AddressDetails_Line1_Text.IsNil)
                        {
                            v_AddressDetails_Line1_Text = el_AddressDetails_Line1_Text.Value;
                        }
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.Usage.Code", out el_AddressDetails_Usage_Code) && !el_AddressDetails_Usage_Code.IsNil)
                        {
                            v_AddressDetails_Usage_Code = el_AddressDetails_Usage_Code.Value;
                        }
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.OverseasAddress.Indicator", out el_AddressDetails_OverseasAddress_Indicator) && !el_AddressDetails_OverseasAddress_Indicator.IsNil)
                        {
                            // An indicator that ToBoolean cannot read is taken as false, like a
                            // missing one.
                            v_AddressDetails_OverseasAddress_Indicator = ToBoolean(el_AddressDetails_OverseasAddress_Indicator.Value) ?? false;
                        }
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.Currency.Code", out el_AddressDetails_Currency_Code) && !el_AddressDetails_Currency_Code.IsNil)
                        {
                            v_AddressDetails_Currency_Code = el_AddressDetails_Currency_Code.Value;
                        }
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.Line2.Text", out el_AddressDetails_Line2_Text) && !el_AddressDetails_Line2_Text.IsNil)
                        {
                            v_AddressDetails_Line2_Text = el_AddressDetails_Line2_Text.Value;
                        }
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.Line3.Text", out el_AddressDetails_Line3_Text) && !el_AddressDetails_Line3_Text.IsNil)
                        {
                            v_AddressDetails_Line3_Text = el_AddressDetails_Line3_Text.Value;
                        }
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.Line4.Text", out el_AddressDetails_Line4_Text) && !el_AddressDetails_Line4_Text.IsNil)
                        {
                            v_AddressDetails_Line4_Text = el_AddressDetails_Line4_Text.Value;
                        }
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.LocalityName.Text", out el_AddressDetails_LocalityName_Text) && !el_AddressDetails_LocalityName_Text.IsNil)
                        {
                            v_AddressDetails_LocalityName_Text = el_AddressDetails_LocalityName_Text.Value;
                        }
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.Postcode.Text", out el_AddressDetails_Postcode_Text) && !el_AddressDetails_Postcode_Text.IsNil)
                        {
                            v_AddressDetails_Postcode_Text = el_AddressDetails_Postcode_Text.Value;
                        }
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.StateOrTerritory.Code", out el_AddressDetails_StateOrTerritory_Code) && !el_AddressDetails_StateOrTerritory_Code.IsNil)
                        {
                            v_AddressDetails_StateOrTerritory_Code = el_AddressDetails_StateOrTerritory_Code.Value;
                        }
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.CountryName.Text", out el_AddressDetails_CountryName_Text) && !el_AddressDetails_CountryName_Text.IsNil)
                        {
                            v_AddressDetails_CountryName_Text = el_AddressDetails_CountryName_Text.Value;
                        }
                        if (populatedMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.Country.Code", out el_AddressDetails_Country_Code) && !el_AddressDetails_Country_Code.IsNil)
                        {
                            v_AddressDetails_Country_Code = el_AddressDetails_Country_Code.Value;
                        }
                        // The usage code must match POS or BUS as the whole value, ignoring case.
                        // For example, first line "1 Main St" with usage "RES" fails, with "pos"
                        // passes, and with no usage code fails, pointing at the expected usage
                        // code path.
                        if ((!string.IsNullOrWhiteSpace(v_AddressDetails_Line1_Text)) && (!IsMatch(v_AddressDetails_Usage_Code, "^(POS|BUS)$", RegexOptions.IgnoreCase)))
                        {
                            // Only the rule identifier is attached. Unlike the contact validators,
                            // the submitted usage code is not sent as a parameter.
                            var error = new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.000467" /*CUSTOM*/,
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Address usage code must be \"POS\" or \"BUS\"",
                                Location = el_AddressDetails_Usage_Code == null ? DeriveSbrElementLocation(curElem, true) + "/tns:AddressDetails.Usage.Code" : DeriveSbrElementLocation(el_AddressDetails_Usage_Code, false),
                                Parameters = new DataContracts.ProcessMessageParameters {
                                    new DataContracts.ProcessMessageParameter {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.GEN.000467"
                                    }
                                },
                            };
                            errors.Add(error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same context filter as the other tuple validators. The body only reads each
        /// tuple's populated child map and adds no message, so calling it leaves errors unchanged.
        /// </summary>
        protected virtual void ValidateRPOrganisationNameDetailsCollection1(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, global::Pribeza.EN.IntegrationServices.CodeGenerationCTR.CTR2018 report)
        {
            var knowCombos = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var curElem in tupleCollection)
                {
                    // Tuples without children, or whose first child's context is not in contexts,
                    // are passed over. A null contexts or null collection means nothing is
                    // visited.
                    if (curElem.ChildElements != null && curElem.ChildElements.Count != 0
                        && contexts != null && contexts.Contains(curElem.ChildElements[0].Context))
                    {
                        var populatedMap = curElem.PopulatedChildElementsMap;
                    }
                }
            }
        }

        #endregion
  }
}
