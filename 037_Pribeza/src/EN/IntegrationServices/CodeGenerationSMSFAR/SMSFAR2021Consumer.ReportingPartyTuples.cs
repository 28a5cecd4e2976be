/*
 * Applies value rules to repeated groups (tuples) of elements in a parsed SMSFAR 2021 SBR
 * instance, and adds one ProcessMessageDocument to the caller's errors list for each tuple that
 * breaks a rule. Each method takes the same path. It returns at once on a null collection and
 * keeps only tuples whose first child element lies in one of the supplied contexts. It reads named
 * children from the tuple's PopulatedChildElementsMap, turns an absent or nil child into a null
 * value, and then compares those values with fixed codes. The errors list is the only state the
 * methods share, and they only append to it, so messages build up in the order the methods and
 * tuples are visited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;
using DocumentInterfaces;

namespace Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR
{
    public partial class SMSFAR2021Consumer
    {
        /// <summary>
        /// Filters the organisation name tuples by context and builds each kept tuple's child
        /// lookup, using the same guard as the rule-checking methods further down; nothing is added
        /// to errors here.
        /// </summary>
        protected virtual void ValidateRPOrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, 
            IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2021 report)
        {
            var populatedAlwaysIdentifier = new HashSet<string>();
            // A null collection counts as no tuples, so the method returns without touching
            // errors.
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {

                    // A tuple is kept only if it has at least one child and that first child's
                    // context is one of contexts; the first child stands in for the context of the
                    // whole tuple. The && chain short-circuits, so ChildElements[0] is never read
                    // when the list is null or empty. A null contexts skips every tuple. Contains
                    // is the LINQ membership test, so it uses the default equality of SBRContext.
                    if (!(tupleElement.ChildElements != null && tupleElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context)))
                    {
                        // A skipped tuple produces no message, even if its values would break a
                        // rule.
                        continue;
                    }

                    // Create a dictionary lookup of the tuple childelements for faster searching
                    var tupleChildElements = tupleElement.PopulatedChildElementsMap;
                }
            }
        }

        /// <summary>
        /// Applies the same null check and context filter to the address tuples and builds each
        /// kept tuple's child lookup; no rule is tested and errors is not written.
        /// </summary>
        protected virtual void ValidateRPAddressDetailsCollection(List<ProcessMessageDocument> errors, 
            IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2021 report)
        {
            var populatedAlwaysIdentifier = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {

                    // Same guard as in the organisation name method: a tuple is kept only when it
                    // has a first child in one of contexts, and a null contexts skips them all.
                    if (!(tupleElement.ChildElements != null && tupleElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context)))
                    {
                        continue;
                    }

                    // Create a dictionary lookup of the tuple childelements for faster searching
                    var tupleChildElements = tupleElement.PopulatedChildElementsMap;
                }
            }
        }

        /// <summary>
        /// Checks that each member name tuple carries name type LGL, currency C and usage
        /// Identifier, and adds error 436297 for each tuple where any of the three differs.
        /// </summary>
        protected virtual void ValidateRPMemberInformation_PersonNameDetailsCollection(List<ProcessMessageDocument> errors, 
            IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2021 report)
        {
            var populatedAlwaysIdentifier = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {

                    if (!(tupleElement.ChildElements != null && tupleElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context)))
                    {
                        continue;
                    }

                    // Create a dictionary lookup of the tuple childelements for faster searching
                    var tupleChildElements = tupleElement.PopulatedChildElementsMap;
                    // Confirm the required elements exist for the tuple
                    var hasAllRequiredElements = true;

                    // Each element variable is paired with a string that stays null unless the
                    // child is present and not nil; the element itself decides the error location
                    // further down.
                    SBRElement smsfar268;
                    string name_type_code = null;
                    SBRElement smsfar272;
                    string name_currency_code = null;
                    SBRElement smsfar253;
                    string name_usage_code = null;
                    SBRElement smsfar229;
                    string name_title = null;
                    SBRElement smsfar235;
                    string name_suffix = null;
                    SBRElement smsfar217;
                    string name_familyName = null;
                    SBRElement smsfar221;
                    string name_givenName = null;
                    SBRElement smsfar225;
                    string name_otherGivenName = null;

                    // Children are looked up by namespace plus element name. A missing key and a
                    // nil value both leave the string null, so the rule treats an absent code and
                    // an explicitly nil code in the same way.
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "PersonNameDetails.PersonNameType.Code",
                      out smsfar268))
                    {
                        // IsNil is tested before Value is read, so a nil element's text never
                        // reaches the comparison.
                        if (!smsfar268.IsNil)
                            name_type_code = smsfar268.Value;
                    }
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "PersonNameDetails.Currency.Code",
                      out smsfar272))
                    {
                        if (!smsfar272.IsNil)
                            name_currency_code = smsfar272.Value;
                    }
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "PersonNameDetails.Usage.Code",
                      out smsfar253))
                    {
                        if (!smsfar253.IsNil)
                            name_usage_code = smsfar253.Value;
                    }
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "PersonNameDetails.Title.Text",
                      out smsfar229))
                    {
                        if (!smsfar229.IsNil)
                            name_title = smsfar229.Value;
                    }
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "PersonNameDetails.NameSuffix.Text",
                      out smsfar235))
                    {
                        if (!smsfar235.IsNil)
                            name_suffix = smsfar235.Value;
                    }
                    // The family name element is fetched as well because its presence chooses
                    // where the error is reported.
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "PersonNameDetails.FamilyName.Text",
                      out smsfar217))
                    {
                        if (!smsfar217.IsNil)
                            name_familyName = smsfar217.Value;
                    }
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "PersonNameDetails.GivenName.Text",
                      out smsfar221))
                    {
                        if (!smsfar221.IsNil)
                            name_givenName = smsfar221.Value;
                    }
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "PersonNameDetails.OtherGivenName.Text",
                      out smsfar225))
                    {
                        if (!smsfar225.IsNil)
                            name_otherGivenName = smsfar225.Value;
                    }
                    // The string != operator compares ordinally and treats case as significant,
                    // and null never equals a literal, so a missing, nil or differently cased code
                    // fails the rule. Example: LGL, C, Contact makes the usage test true (Contact
                    // is not Identifier) and one error is added. LGL, C, Identifier makes all
                    // three tests false and adds nothing. With hasAllRequiredElements left true,
                    // the outcome depends only on the three codes.
                    if (hasAllRequiredElements && ((name_type_code != "LGL" || name_currency_code != "C" || name_usage_code != "Identifier")))
                    {
                        // The location uses the family name element when it exists. Otherwise it
                        // takes the tuple's location and appends the family name path, so the
                        // message still points inside the right tuple.
                        var errorDocument = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.SMSFAR.436297",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Member name Type code, Currency code and Usage code must be present and correct",
                            LongDescription = "Each member name must have the Name Type code 'LGL' (legal) , Currency Code 'C' (current) and Usage code 'Identifier'. Please contact your software vendor in order to rectify this error",
                            Location = (smsfar217 != null ? DeriveSbrElementLocation(smsfar217, false) : DeriveSbrElementLocation(tupleElement,true) + "/tns:PersonNameDetails.FamilyName.Text"),
                            Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter
                                {
                                    // RuleIdentifier is always the first parameter, and the
                                    // checked values are appended after the initializer.
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.SMSFAR.436297"
                                },
                            }
                        };

                            // The received codes are echoed as parameters, null when the child was
                            // absent or nil, so the message shows which of the three failed.
                            errorDocument.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR251", Value = name_type_code});
                            errorDocument.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR259", Value = name_currency_code });
                            errorDocument.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR255", Value = name_usage_code });
                            
                        
                        // One message is added per failing tuple, so three bad member names give
                        // three entries, in the order the tuples were enumerated.
                        errors.Add(errorDocument);
                    }
                }
            }
        }

        /// <summary>
        /// Checks that each declaration name tuple has usage code DeclarationSignatory, and adds
        /// error 436279 for each tuple that does not.
        /// </summary>
        protected virtual void ValidateRPDeclaration_PersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, 
            IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2021 report)
        {
            var populatedAlwaysIdentifier = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {

                    if (!(tupleElement.ChildElements != null && tupleElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context)))
                    {
                        continue;
                    }

                    // Create a dictionary lookup of the tuple childelements for faster searching
                    var tupleChildElements = tupleElement.PopulatedChildElementsMap;
                    // Confirm the required elements exist for the tuple
                    var hasAllRequiredElements = true;

                    // Both the usage code and the full name are read, but only the usage code
                    // decides the rule.
                    SBRElement smsfar277;
                    string pun_Usage_Code = null;
                    SBRElement smsfar208;
                    string pun_Full_Name = null;

                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "PersonUnstructuredName.Usage.Code",
                      out smsfar277))
                    {
                        if (!smsfar277.IsNil)
                            pun_Usage_Code = smsfar277.Value;
                    }
                    // A present, non-nil full name is kept as text; an absent or nil one leaves
                    // the string null.
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "PersonUnstructuredName.FullName.Text",
                      out smsfar208))
                    {
                        if (!smsfar208.IsNil)
                            pun_Full_Name = smsfar208.Value;
                    }
                    // The comparison is exact and case-sensitive. Example: usage Contact, or no
                    // usage child at all (null), adds an error, while DeclarationSignatory passes.
                    if (hasAllRequiredElements && ((pun_Usage_Code != "DeclarationSignatory")))
                    {
                        // This message has no LongDescription. The location falls back to the
                        // tuple path plus the usage code element name when that child is missing.
                        var errorDocument = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.436279",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Declaration name must have a usage code of 'DeclarationSignatory'",
                            Location = (smsfar277 != null ? DeriveSbrElementLocation(smsfar277, false) : DeriveSbrElementLocation(tupleElement,true) + "/tns:PersonUnstructuredName.Usage.Code"),
                            Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.GEN.436279"
                                },
                            }
                        };

                            // The received usage code is echoed, null when absent or nil, after
                            // the RuleIdentifier parameter.
                            errorDocument.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR277", Value = pun_Usage_Code}); 
                        
                        errors.Add(errorDocument);
                    }
                }
            }
        }

        /// <summary>
        /// Checks the declaration tuples. When the report has no INT part, each tuple's statement
        /// type must be exactly TrueAndCorrect, and error 438062 is added for every tuple where it
        /// is not.
        /// </summary>
        protected virtual void ValidateRPDeclarationCollection(List<ProcessMessageDocument> errors, 
            IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2021 report)
        {
            var populatedAlwaysIdentifier = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {

                    if (!(tupleElement.ChildElements != null && tupleElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context)))
                    {
                        continue;
                    }

                    // Create a dictionary lookup of the tuple childelements for faster searching
                    var tupleChildElements = tupleElement.PopulatedChildElementsMap;

                    SBRElement smsfar267;
                    string declaration_Statement_Type_Code = null;
                    SBRElement smsfar266;
                    // The indicator and the date use nullable types, so absent or nil children
                    // stay null instead of taking false or DateTime.MinValue.
                    bool? declaration_Statement_Accepted_Ind = null;
                    SBRElement smsfar138;
                    string declaration_Statement = null;
                    SBRElement smsfar26;
                    DateTime? declaration_Signature_Date = null;
                    SBRElement smsfar224;
                    string declaration_Signatory_Identifier_Text = null;

                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "Declaration.StatementType.Code",
                      out smsfar267))
                    {
                        if (!smsfar267.IsNil)
                            declaration_Statement_Type_Code = smsfar267.Value;
                    }
                    // ToBoolean turns the indicator text into a bool, and only non-nil elements
                    // reach it.
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "Declaration.StatementAccepted.Indicator",
                      out smsfar266))
                    {
                        if (!smsfar266.IsNil)
                            declaration_Statement_Accepted_Ind = ToBoolean(smsfar266.Value);
                    }
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "Declaration.Statement.Text",
                      out smsfar138))
                    {
                        if (!smsfar138.IsNil)
                            declaration_Statement = smsfar138.Value;
                    }
                    // DateTime.Parse reads the signature date using the current culture. Text it
                    // cannot parse throws FormatException, which leaves this method at that tuple,
                    // so later tuples in the same collection are not checked in that call.
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "Declaration.Signature.Date",
                      out smsfar26))
                    {
                        if (!smsfar26.IsNil)
                            declaration_Signature_Date = DateTime.Parse(smsfar26.Value);
                    }
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "Declaration.SignatoryIdentifier.Text",
                      out smsfar224))
                    {
                        if (!smsfar224.IsNil)
                            declaration_Signatory_Identifier_Text = smsfar224.Value;
                    }
                    // report.INTExists is a report-wide flag tested for every tuple. When it is
                    // true, no tuple is checked. When it is false, a missing, nil or differently
                    // spelled statement type is an error. Example: INTExists false with code
                    // TrueAndCorrect passes. INTExists false with no code compares null with the
                    // literal and adds one error. INTExists true with no code adds nothing.
                    if (!report.INTExists && declaration_Statement_Type_Code != "TrueAndCorrect")
                    {
                        // The location prefers the statement type element and otherwise appends
                        // its element name to the tuple's location, so a missing code is still
                        // reported inside its tuple.
                        var errorDocument = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.438062",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Declaration statement type code is required.",
                            LongDescription = "If an Intermediary is not present, Reporting Party Declaration Statement Type Code must be supplied and must be \"TrueAndCorrect\".",
                            Location = (smsfar267 != null ? DeriveSbrElementLocation(smsfar267, false) : DeriveSbrElementLocation(tupleElement,true) + "/tns:Declaration.StatementType.Code"),
                            Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.GEN.438062"
                                },
                            }
                        };

                            // The received statement type is echoed, null when absent or nil.
                            errorDocument.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR267", Value = declaration_Statement_Type_Code});
                            
                        
                        // Each failing declaration tuple adds its own message.
                        errors.Add(errorDocument);
                    }
                }
            }
        }

        /// <summary>
        /// Works like the member name check above, but the required usage code is Contact instead
        /// of Identifier, and the error code is 436296.
        /// </summary>
        protected virtual void ValidateRPTrusteeOrDirector_PersonNameDetailsCollection(List<ProcessMessageDocument> errors, 
            IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2021 report)
        {
            var populatedAlwaysIdentifier = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {

                    if (!(tupleElement.ChildElements != null && tupleElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context)))
                    {
                        continue;
                    }

                    // Create a dictionary lookup of the tuple childelements for faster searching
                    var tupleChildElements = tupleElement.PopulatedChildElementsMap;
                    // Confirm the required elements exist for the tuple
                    var hasAllRequiredElements = true;

                    // The variable layout matches the member name method: each code string stays
                    // null unless its child is present and not nil.
                    SBRElement smsfar269;
                    string name_type_code = null;
                    SBRElement smsfar273;
                    string name_currency_code = null;
                    SBRElement smsfar254;
                    string name_usage_code = null;
                    SBRElement smsfar230;
                    string name_title = null;
                    SBRElement smsfar236;
                    string name_suffix = null;
                    SBRElement smsfar218;
                    string name_familyName = null;
                    SBRElement smsfar222;
                    string name_givenName = null;
                    SBRElement smsfar226;
                    string name_otherGivenName = null;

                    // The element names are the same ones the member name method looks up. Only
                    // the tuple collection passed in differs, so the caller decides which names
                    // are validated here.
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "PersonNameDetails.PersonNameType.Code",
                      out smsfar269))
                    {
                        if (!smsfar269.IsNil)
                            name_type_code = smsfar269.Value;
                    }
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "PersonNameDetails.Currency.Code",
                      out smsfar273))
                    {
                        if (!smsfar273.IsNil)
                            name_currency_code = smsfar273.Value;
                    }
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "PersonNameDetails.Usage.Code",
                      out smsfar254))
                    {
                        if (!smsfar254.IsNil)
                            name_usage_code = smsfar254.Value;
                    }
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "PersonNameDetails.Title.Text",
                      out smsfar230))
                    {
                        if (!smsfar230.IsNil)
                            name_title = smsfar230.Value;
                    }
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "PersonNameDetails.NameSuffix.Text",
                      out smsfar236))
                    {
                        if (!smsfar236.IsNil)
                            name_suffix = smsfar236.Value;
                    }
                    // The family name element is looked up mainly to place the error location.
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "PersonNameDetails.FamilyName.Text",
                      out smsfar218))
                    {
                        if (!smsfar218.IsNil)
                            name_familyName = smsfar218.Value;
                    }
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "PersonNameDetails.GivenName.Text",
                      out smsfar222))
                    {
                        if (!smsfar222.IsNil)
                            name_givenName = smsfar222.Value;
                    }
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "PersonNameDetails.OtherGivenName.Text",
                      out smsfar226))
                    {
                        if (!smsfar226.IsNil)
                            name_otherGivenName = smsfar226.Value;
                    }
                    // All three codes must match exactly. Example: LGL, C, Identifier fails here
                    // because usage must be Contact, which adds one error. LGL, C, Contact passes.
                    // Any null code fails.
                    if (hasAllRequiredElements && ((name_type_code != "LGL" || name_currency_code != "C" || name_usage_code != "Contact")))
                    {
                        // The location falls back to the tuple path with the family name element
                        // appended when no family name child exists.
                        var errorDocument = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.SMSFAR.436296",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Individual name Type code, Currency code and Usage code must be present and correct",
                            LongDescription = "Each person name must have the Name Type code 'LGL' (legal) , Currency Code 'C' (current) and Usage code 'Contact'. Please contact your software vendor in order to rectify this error",
                            Location = (smsfar218 != null ? DeriveSbrElementLocation(smsfar218, false) : DeriveSbrElementLocation(tupleElement,true) + "/tns:PersonNameDetails.FamilyName.Text"),
                            Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.SMSFAR.436296"
                                },
                            }
                        };

                            // The three received codes are echoed so the message shows every value
                            // that was compared.
                            errorDocument.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR252", Value = name_type_code});
                            errorDocument.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR260", Value = name_currency_code});
                            errorDocument.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR256", Value = name_usage_code});
                            
                        
                        // One message is added per failing trustee or director name tuple, in
                        // enumeration order.
                        errors.Add(errorDocument);
                    }
                }
            }
        }

        /// <summary>
        /// Checks each telephone tuple for usage code 03 and a service line code of 01 or 02, and
        /// adds error 500131 for each tuple that fails either test.
        /// </summary>
        protected virtual void ValidateRPTrusteeOrDirector_ElectronicContactTelephoneCollection(List<ProcessMessageDocument> errors, 
            IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2021 report)
        {
            var populatedAlwaysIdentifier = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {

                    if (!(tupleElement.ChildElements != null && tupleElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context)))
                    {
                        continue;
                    }

                    // Create a dictionary lookup of the tuple childelements for faster searching
                    var tupleChildElements = tupleElement.PopulatedChildElementsMap;
                    // Confirm the required elements exist for the tuple
                    var hasAllRequiredElements = true;

                    // Four telephone children are read, but only the usage code and the service
                    // line code decide the rule.
                    SBRElement smsfar263;
                    string trustee_or_Director_Telephone_Usage_Code = null;
                    SBRElement smsfar266;
                    string trustee_or_Director_Telephone_Service_Line_Code = null;
                    SBRElement smsfar271;
                    string trustee_or_Director_Telephone_Area_Code = null;
                    SBRElement smsfar218;
                    string trustee_or_Director_Telephone_Minimal_Number = null;

                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "ElectronicContact.Telephone.Usage.Code",
                      out smsfar263))
                    {
                        if (!smsfar263.IsNil)
                            trustee_or_Director_Telephone_Usage_Code = smsfar263.Value;
                    }
                    // The service line code is kept as text so that it can be tested against the
                    // pattern below.
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "ElectronicContact.Telephone.ServiceLine.Code",
                      out smsfar266))
                    {
                        if (!smsfar266.IsNil)
                            trustee_or_Director_Telephone_Service_Line_Code = smsfar266.Value;
                    }
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "ElectronicContact.Telephone.Area.Code",
                      out smsfar271))
                    {
                        if (!smsfar271.IsNil)
                            trustee_or_Director_Telephone_Area_Code = smsfar271.Value;
                    }
                    // The minimal number element is looked up mainly because it chooses the error
                    // location.
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "ElectronicContact.Telephone.Minimal.Number",
                      out smsfar218))
                    {
                        if (!smsfar218.IsNil)
                            trustee_or_Director_Telephone_Minimal_Number = smsfar218.Value;
                    }
                    if (hasAllRequiredElements && ((trustee_or_Director_Telephone_Usage_Code != "03") || !IsMatch(trustee_or_Director_Telephone_Service_Line_Code, "^(01|02)$", RegexOptions.IgnoreCase)))
                    {
                        // The location points at the number element if it exists; otherwise it is
                        // the tuple's location with the number element name appended.
                        var errorDocument = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.500131",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Telephone must include usage code '03' and service line code '01' or '02'.",
                            Location = (smsfar218 != null ? DeriveSbrElementLocation(smsfar218, false) : DeriveSbrElementLocation(tupleElement,true) + "/tns:ElectronicContact.Telephone.Minimal.Number"),
                            Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.GEN.500131"
                                },
                            }
                        };

                            // The usage code and the service line code are echoed, null when
                            // absent or nil, so both compared values appear in the message.
                            errorDocument.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR262", Value = trustee_or_Director_Telephone_Usage_Code});
                            errorDocument.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR265", Value = trustee_or_Director_Telephone_Service_Line_Code});
                            
                        
                        // One message is added per failing telephone tuple, even when both tests
                        // fail.
                        errors.Add(errorDocument);
                    }
                }
            }
        }

        /// <summary>
        /// Checks each email tuple for a non-blank address and usage code 03, and adds error 500140
        /// for each tuple that fails either test.
        /// </summary>
        protected virtual void ValidateRPTrusteeOrDirector_ElectronicContactElectronicMailCollection(List<ProcessMessageDocument> errors, 
            IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2021 report)
        {
            var populatedAlwaysIdentifier = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {

                    if (!(tupleElement.ChildElements != null && tupleElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context)))
                    {
                        continue;
                    }

                    // Create a dictionary lookup of the tuple childelements for faster searching
                    var tupleChildElements = tupleElement.PopulatedChildElementsMap;
                    // Confirm the required elements exist for the tuple
                    var hasAllRequiredElements = true;

                    // Both strings stay null unless their child is present and not nil.
                    SBRElement smsfar173;
                    string trustee_or_Director_Email_Address = null;
                    SBRElement smsfar284;
                    string trustee_or_Director_Electronic_Mail_Usage_Code = null;

                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "ElectronicContact.ElectronicMail.Address.Text",
                      out smsfar173))
                    {
                        if (!smsfar173.IsNil)
                            trustee_or_Director_Email_Address = smsfar173.Value;
                    }
                    if (tupleChildElements.TryGetValue(SMSFAR2021Namespace + "ElectronicContact.ElectronicMail.Usage.Code",
                      out smsfar284))
                    {
                        if (!smsfar284.IsNil)
                            trustee_or_Director_Electronic_Mail_Usage_Code = smsfar284.Value;
                    }
                    // IsNullOrWhiteSpace treats a null, empty or all-space address as missing. The
                    // usage code must equal 03 exactly. Example: an address made only of spaces
                    // with usage 03 adds an error. A non-blank address with usage 02 adds an
                    // error. A non-blank address with usage 03 passes.
                    if (hasAllRequiredElements && (String.IsNullOrWhiteSpace(trustee_or_Director_Email_Address) || trustee_or_Director_Electronic_Mail_Usage_Code != "03"))
                    {
                        // The location is tied to the usage code element, and falls back to the
                        // tuple path plus that element name when the child is missing.
                        var errorDocument = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.500140",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Email address must include an address and a usage code '03'.",
                            Location = (smsfar284 != null ? DeriveSbrElementLocation(smsfar284, false) : DeriveSbrElementLocation(tupleElement,true) + "/tns:ElectronicContact.ElectronicMail.Usage.Code"),
                            Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.GEN.500140"
                                },
                            }
                        };

                            // The address and usage code are echoed as received, which may include
                            // null when a child was absent or nil.
                            errorDocument.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR173", Value = trustee_or_Director_Email_Address});
                            errorDocument.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR284", Value = trustee_or_Director_Electronic_Mail_Usage_Code});
                            
                        
                        // Messages from this method join those already in errors from earlier
                        // calls; nothing in the list is cleared or replaced.
                        errors.Add(errorDocument);
                    }
                }
            }
        }
    }
}
