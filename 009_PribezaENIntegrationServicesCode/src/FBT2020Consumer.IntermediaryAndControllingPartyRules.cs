/*
 * Checks an FBT report's intermediary and controlling-party tuples against a set of business
 * rules, and appends a ProcessMessageDocument to the caller's errors list for each rule a tuple
 * breaks. Each Validate method walks its tuple collection and skips tuples that have no children
 * or whose first child's context is not among the supplied contexts. It then looks up the
 * populated, non-nil child values it needs in the tuple's PopulatedChildElementsMap, keyed by
 * namespace-qualified element name. Rules are tested in a fixed order, so one tuple can add
 * several errors in that order. Every method is void, and its only output is what it appends to
 * the errors list it was given.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Au.Gov.Sbr.Xbrl.Metadata;
    using DocumentInterfaces;
	using Pribeza.EN.IntegrationServices;
	using DataContracts;
    
    
    public partial class FBT2020Consumer
    {
        
        /// <summary>
        /// Applies rule VR.PRIBEZA.GEN.438061 to each intermediary declaration tuple: when the
        /// report says an intermediary exists, the statement type code must be exactly
        /// TrueAndCorrect. The report argument is read only for its INTExists flag, and the other
        /// declaration children are read without taking part in any rule here.
        /// </summary>
        protected virtual void ValidateINTDeclarationCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2018 report)
        {            
            HashSet<string> labelledElements = new HashSet<string>();
            // A null collection adds no errors, and an empty one adds none either, because the
            // loop body never runs.
            if((tupleCollection != null))
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    // The null and count tests come first, so ChildElements[0] is read only from a
                    // non-empty list. A null contexts argument makes every tuple skip silently.
                    // Only the first child's context is compared, so the contexts of later
                    // children are not tested.
                    if (((((tuple.ChildElements == null) 
                                    || (tuple.ChildElements.Count == 0))
                                    || (contexts == null)) 
                                    || !contexts.Contains(tuple.ChildElements[0].Context)))
                    {
                        // Moves on to the next tuple, so one unusable tuple does not stop the
                        // others from being checked.
                        continue;
                    }
                    // Keys are the full {namespace}Name form used in the lookups below, so a child
                    // with another namespace or spelling is treated as absent.
                    IDictionary<string, SBRElement> populatedChildElements = tuple.PopulatedChildElementsMap;
                    // TryGetValue sets each ...Elem variable before the IsNil test, so it holds
                    // the element even when that element is nil. The error location below relies
                    // on this to point at a present-but-nil element rather than at the tuple.
                    SBRElement statementTypeCodeTypedElem = null;
                    // Stays null when the element is missing or nil, and the rule below treats
                    // both cases the same as a wrong code.
                    string statementTypeCodeTyped = null;
                    SBRElement statementAcceptedIndicatorTypedElem = null;
                    SBRElement signatureDateTypedElem = null;
                    SBRElement signatoryIdentifierTextTypedElem = null;
                    
                    // Populated Child Element(s) Declaration.StatementType.Code
                    if ((populatedChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Declaration.StatementType.Code", out statementTypeCodeTypedElem) 
								&& !statementTypeCodeTypedElem.IsNil))
                    {
                        statementTypeCodeTyped = statementTypeCodeTypedElem.Value;
                    }
                    // END Populated Child Element(s) Declaration.StatementType.Code
                    
                    // Populated Child Element(s) Declaration.StatementAccepted.Indicator
                    if ((populatedChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Declaration.StatementAccepted.Indicator", out statementAcceptedIndicatorTypedElem) 
								&& !statementAcceptedIndicatorTypedElem.IsNil))
                    {
                        ToBoolean(statementAcceptedIndicatorTypedElem.Value);
                    }
                    // END Populated Child Element(s) Declaration.StatementAccepted.Indicator
                    
                    // Populated Child Element(s) Declaration.Signature.Date
                    if ((populatedChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Declaration.Signature.Date", out signatureDateTypedElem) 
								&& !signatureDateTypedElem.IsNil))
                    {
                        // DateTime.Parse throws FormatException on text it cannot parse. That
                        // exception leaves this method, so the remaining tuples are not checked
                        // and no rule error is added for that tuple.
                        DateTime.Parse(signatureDateTypedElem.Value);
                    }
                    // END Populated Child Element(s) Declaration.Signature.Date
                    
                    // Populated Child Element(s) Declaration.SignatoryIdentifier.Text
                    if ((populatedChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Declaration.SignatoryIdentifier.Text", out signatoryIdentifierTextTypedElem) 
								&& !signatoryIdentifierTextTypedElem.IsNil))
                    {
                        string signatoryIdentifierText = signatoryIdentifierTextTypedElem.Value;
                    }
                    // END Populated Child Element(s) Declaration.SignatoryIdentifier.Text
                    if ((report.INTExists && (statementTypeCodeTyped != "TrueAndCorrect")))
                    {
                        ProcessMessageDocument error = new ProcessMessageDocument();
                        error.Code = "CMN.PRIBEZA.GEN.438061";
                        // If the code element is absent, the location is built from the tuple and
                        // the expected child path is appended, so the message names where the code
                        // should be. If the element is present, even when nil, its own location is
                        // used.
                        error.Location = ((statementTypeCodeTypedElem == null) 
                                        ? (DeriveSbrElementLocation(tuple, true) + @"/tns:Declaration.StatementType.Code") 
                                        : DeriveSbrElementLocation(statementTypeCodeTypedElem, false));
                        error.Severity = ProcessMessageSeverity.Error;
                        error.Description = "Declaration statement type code is required.";
                        error.LongDescription = "If an Intermediary is present, Intermediary declaration statement type code must be supplied and must be \"TrueAndCorrect\".";
                        // The rule identifier is always the first parameter. The FBT187 parameter
                        // that follows carries the supplied code, which is null when the element
                        // is missing or nil.
                        error.Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438061"}
                        };
                        error.Parameters.Add(new ProcessMessageParameter 
                                    {Name = "FBT187", Value = statementTypeCodeTyped});
                        // This method only appends to errors, so entries added by earlier
                        // validators stay in the list.
                        errors.Add(error);
                    }
                }
            }
        }

        /// <summary>
        /// Applies three rules to each intermediary contact-name tuple. FBT.000454 (when a name is
        /// given) and FBT.000455 (when a usage code is given) both require usage code Contact, and
        /// GEN.000243 requires both the name and the usage code. One bad or missing usage code can
        /// therefore produce two errors for the same tuple.
        /// </summary>
        protected virtual void ValidateINTPersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2018 report)
        {            
            HashSet<string> labelledElements = new HashSet<string>();
            if((tupleCollection != null))
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    // Same skip rule as the declaration check: no children, null contexts, or a
                    // first-child context not in contexts.
                    if (((((tuple.ChildElements == null) 
                                    || (tuple.ChildElements.Count == 0))
                                    || (contexts == null)) 
                                    || !contexts.Contains(tuple.ChildElements[0].Context)))
                    {
                        continue;
                    }
                    IDictionary<string, SBRElement> populatedChildElements = tuple.PopulatedChildElementsMap;
                    SBRElement fullNameTextTypedElem = null;
                    string fullNameTextTyped = null;
                    SBRElement usageCodeTypedElem = null;
                    string usageCodeTyped = null;
                    // Set to true and not changed in this method, so the GEN.000243 test below
                    // turns only on whether the two values are blank.
                    bool isInfoMissing = true;
                    
                    // Populated Child Element(s) PersonUnstructuredName.FullName.Text
                    if ((populatedChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonUnstructuredName.FullName.Text", out fullNameTextTypedElem) 
								&& !fullNameTextTypedElem.IsNil))
                    {
                        fullNameTextTyped = fullNameTextTypedElem.Value;
                    }
                    // END Populated Child Element(s) PersonUnstructuredName.FullName.Text
                    
                    // Populated Child Element(s) PersonUnstructuredName.Usage.Code
                    if ((populatedChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonUnstructuredName.Usage.Code", out usageCodeTypedElem) 
								&& !usageCodeTypedElem.IsNil))
                    {
                        usageCodeTyped = usageCodeTypedElem.Value;
                    }
                    // END Populated Child Element(s) PersonUnstructuredName.Usage.Code
                    if ((!string.IsNullOrWhiteSpace(fullNameTextTyped) 
                                && (usageCodeTyped != "Contact")))
                    {
                        ProcessMessageDocument error = new ProcessMessageDocument();
                        error.Code = "CMN.PRIBEZA.FBT.000454";
                        error.Location = ((usageCodeTypedElem == null) 
                                        ? (DeriveSbrElementLocation(tuple, true) + @"/tns:PersonUnstructuredName.Usage.Code") 
                                        : DeriveSbrElementLocation(usageCodeTypedElem, false));
                        error.Severity = ProcessMessageSeverity.Error;
                        error.Description = "Agent Contact Person Unstructured Name usage code must be \"Contact\"";
                        error.Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.FBT.000454"}
                        };
                        error.Parameters.Add(new ProcessMessageParameter 
                                    {Name = "FBT129", Value = fullNameTextTyped});
                        error.Parameters.Add(new ProcessMessageParameter 
                                    {Name = "FBT172", Value = usageCodeTyped});
                        errors.Add(error);
                    }
                    // Runs only when a non-blank usage code is present but is not exactly Contact,
                    // so a missing code is left to GEN.000243. Example: a name with usage code
                    // "contact" raises both FBT.000454 above and this error, because both
                    // comparisons are case-sensitive.
                    if ((!string.IsNullOrWhiteSpace(usageCodeTyped) 
                                && (usageCodeTyped != "Contact")))
                    {
                        ProcessMessageDocument error = new ProcessMessageDocument();
                        error.Code = "CMN.PRIBEZA.FBT.000455";
                        error.Location = ((usageCodeTypedElem == null) 
                                        ? (DeriveSbrElementLocation(tuple, true) + @"/tns:PersonUnstructuredName.Usage.Code") 
                                        : DeriveSbrElementLocation(usageCodeTypedElem, false));
                        error.Severity = ProcessMessageSeverity.Error;
                        error.Description = "Agent Contact Person Unstructured Name usage code is invalid. It must be \"Contact\"";
                        error.Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.FBT.000455"}
                        };
                        error.Parameters.Add(new ProcessMessageParameter 
                                    {Name = "FBT172", Value = usageCodeTyped});
                        errors.Add(error);
                    }
                    // Because isInfoMissing is true, this reduces to "usage code or name is
                    // blank". Example: when both are missing, only this error is raised, since
                    // each of the two checks above needs a non-blank value.
                    if ((isInfoMissing 
                                && (string.IsNullOrWhiteSpace(usageCodeTyped) 
                                || string.IsNullOrWhiteSpace(fullNameTextTyped))))
                    {
                        ProcessMessageDocument error = new ProcessMessageDocument();
                        error.Code = "CMN.PRIBEZA.GEN.000243";
                        // The location points at the usage code even when the name is the missing
                        // part.
                        error.Location = ((usageCodeTypedElem == null) 
                                        ? (DeriveSbrElementLocation(tuple, true) + @"/tns:PersonUnstructuredName.Usage.Code") 
                                        : DeriveSbrElementLocation(usageCodeTypedElem, false));
                        error.Severity = ProcessMessageSeverity.Error;
                        error.Description = "Both person unstructured name usage code and name must be provided";
                        error.Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.000243"}
                        };
                        error.Parameters.Add(new ProcessMessageParameter 
                                    {Name = "FBT172", Value = usageCodeTyped});
                        error.Parameters.Add(new ProcessMessageParameter 
                                    {Name = "FBT129", Value = fullNameTextTyped});
                        errors.Add(error);
                    }
                }
            }
        }

        /// <summary>
        /// Applies rule GEN.432016 to each intermediary telephone tuple: the number must be
        /// present, the usage code exactly 03 and the service line code 01 or 02. At most one error
        /// is added per tuple, however many parts are wrong. The area code is read, but no rule
        /// here tests it.
        /// </summary>
        protected virtual void ValidateINTElectronicContactTelephoneCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2018 report)
        {            
            HashSet<string> labelledElements = new HashSet<string>();
            if((tupleCollection != null))
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    // Same skip rule as the other collection checks in this class.
                    if (((((tuple.ChildElements == null) 
                                    || (tuple.ChildElements.Count == 0))
                                    || (contexts == null)) 
                                    || !contexts.Contains(tuple.ChildElements[0].Context)))
                    {
                        continue;
                    }
                    IDictionary<string, SBRElement> populatedChildElements = tuple.PopulatedChildElementsMap;
                    // Set to true and left unchanged, so the rule below depends only on the three
                    // telephone values.
                    bool isInfoMissing = true;
                    SBRElement telephoneMinimalNumberTypedElem = null;
                    string telephoneMinimalNumberTyped = null;
                    SBRElement telephoneUsageCodeTypedElem = null;
                    string telephoneUsageCodeTyped = null;
                    SBRElement telephoneServiceLineCodeTypedElem = null;
                    string telephoneServiceLineCodeTyped = null;
                    SBRElement telephoneAreaCodeTypedElem = null;
                    
                    // Populated Child Element(s) ElectronicContact.Telephone.Minimal.Number
                    if ((populatedChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.Minimal.Number", out telephoneMinimalNumberTypedElem) 
								&& !telephoneMinimalNumberTypedElem.IsNil))
                    {
                        telephoneMinimalNumberTyped = telephoneMinimalNumberTypedElem.Value;
                    }
                    // END Populated Child Element(s) ElectronicContact.Telephone.Minimal.Number
                    
                    // Populated Child Element(s) ElectronicContact.Telephone.Usage.Code
                    if ((populatedChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.Usage.Code", out telephoneUsageCodeTypedElem) 
								&& !telephoneUsageCodeTypedElem.IsNil))
                    {
                        telephoneUsageCodeTyped = telephoneUsageCodeTypedElem.Value;
                    }
                    // END Populated Child Element(s) ElectronicContact.Telephone.Usage.Code
                    
                    // Populated Child Element(s) ElectronicContact.Telephone.ServiceLine.Code
                    if ((populatedChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.ServiceLine.Code", out telephoneServiceLineCodeTypedElem) 
								&& !telephoneServiceLineCodeTypedElem.IsNil))
                    {
                        telephoneServiceLineCodeTyped = telephoneServiceLineCodeTypedElem.Value;
                    }
                    // END Populated Child Element(s) ElectronicContact.Telephone.ServiceLine.Code
                    
                    // Populated Child Element(s) ElectronicContact.Telephone.Area.Code
                    if ((populatedChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.Area.Code", out telephoneAreaCodeTypedElem) 
								&& !telephoneAreaCodeTypedElem.IsNil))
                    {
                        string telephoneAreaCodeTyped = telephoneAreaCodeTypedElem.Value;
                    }
                    // END Populated Child Element(s) ElectronicContact.Telephone.Area.Code
                    if ((isInfoMissing 
                                && ((telephoneMinimalNumberTyped == null) 
                                || ((telephoneUsageCodeTyped != "03") 
                                || !IsMatch(telephoneServiceLineCodeTyped, @"^(01|02)$", RegexOptions.IgnoreCase)))))
                    {
                        ProcessMessageDocument error = new ProcessMessageDocument();
                        error.Code = "CMN.PRIBEZA.GEN.432016";
                        // The location targets the number element, or its expected path under the
                        // tuple when it is absent, even when the failing part is the usage or
                        // service line code.
                        error.Location = ((telephoneMinimalNumberTypedElem == null) 
                                        ? (DeriveSbrElementLocation(tuple, true) + @"/tns:ElectronicContact.Telephone.Minimal.Number") 
                                        : DeriveSbrElementLocation(telephoneMinimalNumberTypedElem, false));
                        error.Severity = ProcessMessageSeverity.Error;
                        error.Description = "Telephone must include number, usage code \'03\' and service line code \'01\' or \'02\'.";
                        error.LongDescription = "A telephone must include the number, a usage code of \'03\' - contact, and a service line code of \'01\' - Mobile or \'02\' - Landline or fixed line. An two digit area code should be provided for a landline.";
                        error.Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.432016"}
                        };
                        // FBT128, FBT131 and FBT132 carry the raw number, usage code and service
                        // line code in that order, with null for any missing or nil element.
                        error.Parameters.Add(new ProcessMessageParameter 
                                    {Name = "FBT128", Value = telephoneMinimalNumberTyped});
                        error.Parameters.Add(new ProcessMessageParameter 
                                    {Name = "FBT131", Value = telephoneUsageCodeTyped});
                        error.Parameters.Add(new ProcessMessageParameter 
                                    {Name = "FBT132", Value = telephoneServiceLineCodeTyped});
                        errors.Add(error);
                    }
                }
            }
        }

        /// <summary>
        /// Applies two rules to each controlling-party person-name tuple. FBT.000452 checks the
        /// usage code, and GEN.000462 requires person name type code LGL whenever a family name is
        /// given. Currency, title, suffix and given-name children are read, but none of them takes
        /// part in a rule here.
        /// </summary>
        protected virtual void ValidateRPControllingParty_PersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2018 report)
        {            
            HashSet<string> labelledElements = new HashSet<string>();
            if((tupleCollection != null))
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    // Same skip rule as the other collection checks: tuples that fail it add no
                    // errors.
                    if (((((tuple.ChildElements == null) 
                                    || (tuple.ChildElements.Count == 0))
                                    || (contexts == null)) 
                                    || !contexts.Contains(tuple.ChildElements[0].Context)))
                    {
                        continue;
                    }
                    IDictionary<string, SBRElement> populatedChildElements = tuple.PopulatedChildElementsMap;
                    // Set to true and not changed here, so the FBT.000452 test depends only on the
                    // usage code.
                    bool isInfoMissing = true;
                    SBRElement usageCodeTypedElem = null;
                    string usageCodeTyped = null;
                    SBRElement familyNameTextTypedElem = null;
                    string familyNameTextTyped = null;
                    SBRElement personNameTypeCodeTypedElem = null;
                    string personNameTypeCodeTyped = null;
                    SBRElement currencyCodeTypedElem = null;
                    string currencyCodeTyped = null;
                    SBRElement titleTextTypedElem = null;
                    SBRElement nameSuffixTextTypedElem = null;
                    SBRElement givenNameTextTypedElem = null;
                    SBRElement otherGivenNameTextTypedElem = null;
                    
                    // Populated Child Element(s) PersonNameDetails.Usage.Code
                    if ((populatedChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Usage.Code", out usageCodeTypedElem) 
								&& !usageCodeTypedElem.IsNil))
                    {
                        usageCodeTyped = usageCodeTypedElem.Value;
                    }
                    // END Populated Child Element(s) PersonNameDetails.Usage.Code
                    
                    // Populated Child Element(s) PersonNameDetails.FamilyName.Text
                    if ((populatedChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.FamilyName.Text", out familyNameTextTypedElem) 
								&& !familyNameTextTypedElem.IsNil))
                    {
                        familyNameTextTyped = familyNameTextTypedElem.Value;
                    }
                    // END Populated Child Element(s) PersonNameDetails.FamilyName.Text
                    
                    // Populated Child Element(s) PersonNameDetails.PersonNameType.Code
                    if ((populatedChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.PersonNameType.Code", out personNameTypeCodeTypedElem) 
								&& !personNameTypeCodeTypedElem.IsNil))
                    {
                        personNameTypeCodeTyped = personNameTypeCodeTypedElem.Value;
                    }
                    // END Populated Child Element(s) PersonNameDetails.PersonNameType.Code
                    
                    // Populated Child Element(s) PersonNameDetails.Currency.Code
                    if ((populatedChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Currency.Code", out currencyCodeTypedElem) 
								&& !currencyCodeTypedElem.IsNil))
                    {
                        currencyCodeTyped = currencyCodeTypedElem.Value;
                    }
                    // END Populated Child Element(s) PersonNameDetails.Currency.Code
                    
                    // Populated Child Element(s) PersonNameDetails.Title.Text
                    if ((populatedChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Title.Text", out titleTextTypedElem) 
								&& !titleTextTypedElem.IsNil))
                    {
                        string titleTextTyped = titleTextTypedElem.Value;
                    }
                    // END Populated Child Element(s) PersonNameDetails.Title.Text
                    
                    // Populated Child Element(s) PersonNameDetails.NameSuffix.Text
                    if ((populatedChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.NameSuffix.Text", out nameSuffixTextTypedElem) 
								&& !nameSuffixTextTypedElem.IsNil))
                    {
                        string nameSuffixTextTyped = nameSuffixTextTypedElem.Value;
                    }
                    // END Populated Child Element(s) PersonNameDetails.NameSuffix.Text
                    
                    // Populated Child Element(s) PersonNameDetails.GivenName.Text
                    if ((populatedChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.GivenName.Text", out givenNameTextTypedElem) 
								&& !givenNameTextTypedElem.IsNil))
                    {
                        string givenNameTextTyped = givenNameTextTypedElem.Value;
                    }
                    // END Populated Child Element(s) PersonNameDetails.GivenName.Text
                    
                    // Populated Child Element(s) PersonNameDetails.OtherGivenName.Text
                    if ((populatedChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.OtherGivenName.Text", out otherGivenNameTextTypedElem) 
								&& !otherGivenNameTextTypedElem.IsNil))
                    {
                        string otherGivenNameTextTyped = otherGivenNameTextTypedElem.Value;
                    }
                    // END Populated Child Element(s) PersonNameDetails.OtherGivenName.Text
                    if ((isInfoMissing 
                                && !IsMatch(usageCodeTyped, "^(Identifier|Contact)$", RegexOptions.IgnoreCase)))
                    {
                        // This error carries only the rule identifier parameter, not the offending
                        // usage code.
                        ProcessMessageDocument error = new ProcessMessageDocument();
                        error.Code = "CMN.PRIBEZA.FBT.000452";
                        error.Location = ((usageCodeTypedElem == null) 
                                        ? (DeriveSbrElementLocation(tuple, true) + @"/tns:PersonNameDetails.Usage.Code") 
                                        : DeriveSbrElementLocation(usageCodeTypedElem, false));
                        error.Severity = ProcessMessageSeverity.Error;
                        error.Description = "Person Name Usage code is invalid. It must be either \"Identifier\" or \"Contact\".";
                        error.Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.FBT.000452"}
                        };
                        errors.Add(error);
                    }
                    // Checked independently of the usage rule, so one tuple can add both errors.
                    // The comparison with LGL is ordinal, so "lgl" fails. When there is no
                    // non-blank family name, the type code is not checked at all.
                    if ((!string.IsNullOrWhiteSpace(familyNameTextTyped) 
                                && (personNameTypeCodeTyped != "LGL")))
                    {
                        ProcessMessageDocument error1 = new ProcessMessageDocument();
                        error1.Code = "CMN.PRIBEZA.GEN.000462";
                        // Points at the name type code, or at its expected path under the tuple
                        // when it is absent, even though the family name is what triggers the
                        // rule.
                        error1.Location = ((personNameTypeCodeTypedElem == null) 
                                        ? (DeriveSbrElementLocation(tuple, true) + @"/tns:PersonNameDetails.PersonNameType.Code") 
                                        : DeriveSbrElementLocation(personNameTypeCodeTypedElem, false));
                        error1.Severity = ProcessMessageSeverity.Error;
                        error1.Description = "Person Name Type Code must be \"LGL\"";
                        error1.Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.000462"}
                        };
                        errors.Add(error1);
                    }
                }
            }
        }

        /// <summary>
        /// Applies three rules to each controlling-party organisation-name tuple, in this order:
        /// name type code MN or MTR when a name is present (GEN.000465), currency code present
        /// (GEN.410140) and name type code present (GEN.410147).
        /// </summary>
        protected virtual void ValidateRPControllingParty_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2018 report)
        {            
            HashSet<string> labelledElements = new HashSet<string>();
            if((tupleCollection != null))
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    // Same skip rule as the other collection checks in this class.
                    if (((((tuple.ChildElements == null) 
                                    || (tuple.ChildElements.Count == 0))
                                    || (contexts == null)) 
                                    || !contexts.Contains(tuple.ChildElements[0].Context)))
                    {
                        continue;
                    }
                    IDictionary<string, SBRElement> populatedChildElements = tuple.PopulatedChildElementsMap;
                    SBRElement organisationalNameTextTypedElem = null;
                    string organisationalNameTextTyped = null;
                    SBRElement organisationalNameTypeCodeTypedElem = null;
                    string organisationalNameTypeCodeTyped = null;
                    // Set to true and not changed, so the currency and name-type presence rules
                    // depend only on blank or missing values.
                    bool isInfoMissing = true;
                    SBRElement currencyCodeTypedElem = null;
                    string currencyCodeTyped = null;
                    
                    // Populated Child Element(s) OrganisationNameDetails.OrganisationalName.Text
                    if ((populatedChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.OrganisationalName.Text", out organisationalNameTextTypedElem) 
								&& !organisationalNameTextTypedElem.IsNil))
                    {
                        organisationalNameTextTyped = organisationalNameTextTypedElem.Value;
                    }
                    // END Populated Child Element(s) OrganisationNameDetails.OrganisationalName.Text
                    
                    // Populated Child Element(s) OrganisationNameDetails.OrganisationalNameType.Code
                    if ((populatedChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.OrganisationalNameType.Code", out organisationalNameTypeCodeTypedElem) 
								&& !organisationalNameTypeCodeTypedElem.IsNil))
                    {
                        organisationalNameTypeCodeTyped = organisationalNameTypeCodeTypedElem.Value;
                    }
                    // END Populated Child Element(s) OrganisationNameDetails.OrganisationalNameType.Code
                    
                    // Populated Child Element(s) OrganisationNameDetails.Currency.Code
                    if ((populatedChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.Currency.Code", out currencyCodeTypedElem) 
								&& !currencyCodeTypedElem.IsNil))
                    {
                        currencyCodeTyped = currencyCodeTypedElem.Value;
                    }
                    // END Populated Child Element(s) OrganisationNameDetails.Currency.Code
                    if ((!string.IsNullOrWhiteSpace(organisationalNameTextTyped) 
                                && !IsMatch(organisationalNameTypeCodeTyped, "^(MN|MTR)$", RegexOptions.IgnoreCase)))
                    {
                        ProcessMessageDocument error = new ProcessMessageDocument();
                        error.Code = "CMN.PRIBEZA.GEN.000465";
                        error.Location = ((organisationalNameTypeCodeTypedElem == null) 
                                        ? (DeriveSbrElementLocation(tuple, true) + @"/tns:OrganisationNameDetails.OrganisationalNameType.Code") 
                                        : DeriveSbrElementLocation(organisationalNameTypeCodeTypedElem, false));
                        error.Severity = ProcessMessageSeverity.Error;
                        error.Description = "Organisation name type code must be \"MN\" or \"MTR\"";
                        error.Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.000465"}
                        };
                        errors.Add(error);
                    }
                    // Raised for every tuple that gets this far with a blank or missing currency
                    // code, whether or not a name is present.
                    if ((isInfoMissing 
                                && string.IsNullOrWhiteSpace(currencyCodeTyped)))
                    {
                        ProcessMessageDocument error1 = new ProcessMessageDocument();
                        error1.Code = "CMN.PRIBEZA.GEN.410140";
                        error1.Location = ((currencyCodeTypedElem == null) 
                                        ? (DeriveSbrElementLocation(tuple, true) + @"/tns:OrganisationNameDetails.Currency.Code") 
                                        : DeriveSbrElementLocation(currencyCodeTypedElem, false));
                        error1.Severity = ProcessMessageSeverity.Error;
                        error1.Description = "Organisation Name Currency Code must be present";
                        error1.Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410140"}
                        };
                        errors.Add(error1);
                    }
                    // This test does not look at the name text, so a tuple with neither a name nor
                    // a type code still gets this error. Example: with a name present and the type
                    // code missing, this error is raised. GEN.000465 is raised too if the missing
                    // code also fails the pattern test above.
                    if ((isInfoMissing 
                                && string.IsNullOrWhiteSpace(organisationalNameTypeCodeTyped)))
                    {
                        ProcessMessageDocument error2 = new ProcessMessageDocument();
                        error2.Code = "CMN.PRIBEZA.GEN.410147";
                        error2.Location = ((organisationalNameTypeCodeTypedElem == null) 
                                        ? (DeriveSbrElementLocation(tuple, true) + @"/tns:OrganisationNameDetails.OrganisationalNameType.Code") 
                                        : DeriveSbrElementLocation(organisationalNameTypeCodeTypedElem, false));
                        error2.Severity = ProcessMessageSeverity.Error;
                        error2.Description = "Name Type Code must be present if Name of the Interposed Entity is present.";
                        error2.Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410147"}
                        };
                        errors.Add(error2);
                    }
                }
            }
        }

        /// <summary>
        /// Filters tuples the same way as the methods above and reads each tuple's
        /// populated-children map, but applies no rule, so it never adds anything to errors.
        /// </summary>
        protected virtual void ValidateRPControllingParty_PersonNameDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2018 report)
        {            
            // No writable child elements or reference child elements error rules apply
            new HashSet<string>();
            if((tupleCollection != null))
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    if (((((tuple.ChildElements == null) 
                                    || (tuple.ChildElements.Count == 0))
                                    || (contexts == null)) 
                                    || !contexts.Contains(tuple.ChildElements[0].Context)))
                    {
                        continue;
                    }
                    IDictionary<string, SBRElement> populatedChildElements = tuple.PopulatedChildElementsMap;
                }
            }
        }

        /// <summary>
        /// Same shape as the person-name variant above, for organisation-name tuples: only the
        /// null, empty and context checks run, and errors is left unchanged.
        /// </summary>
        protected virtual void ValidateRPControllingParty_OrganisationNameDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2018 report)
        {            
            // No writable child elements or reference child elements error rules apply
            new HashSet<string>();
            if((tupleCollection != null))
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    if (((((tuple.ChildElements == null) 
                                    || (tuple.ChildElements.Count == 0))
                                    || (contexts == null)) 
                                    || !contexts.Contains(tuple.ChildElements[0].Context)))
                    {
                        continue;
                    }
                    IDictionary<string, SBRElement> populatedChildElements = tuple.PopulatedChildElementsMap;
                }
            }
        }
    }
}
