/*
 * Validates the repeating tuples of an SMSFAR2017 report that describe a trustee or director
 * (person name, telephone, email and organisation name) and the declaration signatory's
 * unstructured name, adding a ProcessMessageDocument to the caller's list for each rule a tuple
 * breaks. Each method follows the same path: it skips a null collection and keeps only tuples
 * whose first child element's context is among the supplied contexts. It then reads each child
 * value from the tuple's populated-child map into a string, which stays null when the child is
 * absent or nil, and evaluates its rules in a fixed order. Each error carries a code, severity,
 * description, location and a parameter list that opens with a RuleIdentifier, followed by the
 * values that were tested. The only collection the methods add to is the errors list they are
 * given, so rule order within a method sets the order of the messages.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Au.Gov.Sbr.Xbrl.Metadata;
    using DataContracts;
    using System.Collections;
    using System.Text.RegularExpressions;


    public partial class SMSFAR2017Consumer
    {
        /// <summary>
        /// Tuple RPTrusteeOrDirector.PersonNameDetailsCollection validators
        /// </summary>
		protected virtual void ValidateRPTrusteeOrDirector_PersonNameDetailsCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2017 report)
		{
		    HashSet<String> innerKeys = new HashSet<string>();
		    // A null collection means there are no such tuples, so the method returns without
		    // adding anything; an empty collection ends the same way through an empty loop.
		    if (tupleCollection != null)
		    {
		        // Each tuple is validated on its own and nothing carries over between iterations,
		        // so two identical tuples each produce their own errors.
		        foreach (SBRElement sbr in tupleCollection)
		        {
		            // A tuple is checked only when it has at least one child and its first child's
		            // context is in the supplied set. A tuple with no children, or a null contexts
		            // argument, is skipped without any report. The count test must come before the
		            // index so that ChildElements[0] is never read on an empty list.
		            if (sbr.ChildElements != null && sbr.ChildElements.Count > 0
		                && contexts != null && contexts.Contains(sbr.ChildElements[0].Context) /* Ensure records from the right report */)
		            {
		                // Lookups below use keys in the '{namespace}LocalName' form, so a child
		                // stored under any other namespace is treated as absent.
		                IDictionary<string, SBRElement> populatedKeypairs = sbr.PopulatedChildElementsMap;
                        // Every rule in this method except none is joined to this flag, and
                        // nothing here sets it to false, so all rules are evaluated for each
                        // accepted tuple.
                        Boolean testRule = true;
                        // Each field gets a pair of variables. The element is kept so an error can
                        // point at the exact node even when its value is nil, and the string is
                        // what the rules test. Both start as null, so an absent child reads as
                        // null in every rule.
                        SBRElement element_PersonNameDetails_Currency_Code = null;
                        string PersonNameDetails_Currency_Code = null;
                        SBRElement element_PersonNameDetails_PersonNameType_Code = null;
                        string PersonNameDetails_PersonNameType_Code = null;
                        SBRElement element_PersonNameDetails_Usage_Code = null;
                        string PersonNameDetails_Usage_Code = null;
                        SBRElement element_PersonNameDetails_Title_Text = null;
                        string PersonNameDetails_Title_Text = null;
                        SBRElement element_PersonNameDetails_NameSuffix_Text = null;
                        string PersonNameDetails_NameSuffix_Text = null;
                        SBRElement element_PersonNameDetails_FamilyName_Text = null;
                        string PersonNameDetails_FamilyName_Text = null;
                        SBRElement element_PersonNameDetails_GivenName_Text = null;
                        string PersonNameDetails_GivenName_Text = null;
                        SBRElement element_PersonNameDetails_OtherGivenName_Text = null;
                        string PersonNameDetails_OtherGivenName_Text = null;

                        // TryGetValue sets the element to null when the key is missing. That null
                        // later decides whether the error location comes from the element itself
                        // or from a path built on the tuple.
                        if (populatedKeypairs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Currency.Code", out element_PersonNameDetails_Currency_Code))
                        {
                            // A nil element leaves the string null, so the rules treat an
                            // explicitly nil value the same as a missing one, while the element
                            // reference is still kept for the location.
                            if (!element_PersonNameDetails_Currency_Code.IsNil)
                            {
                                //Single element
                                PersonNameDetails_Currency_Code = element_PersonNameDetails_Currency_Code.Value;
                            }
                        }
                        if (populatedKeypairs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.PersonNameType.Code", out element_PersonNameDetails_PersonNameType_Code))
                        {
                            if (!element_PersonNameDetails_PersonNameType_Code.IsNil)
                            {
                                //Single element
                                PersonNameDetails_PersonNameType_Code = element_PersonNameDetails_PersonNameType_Code.Value;
                            }
                        }
                        if (populatedKeypairs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Usage.Code", out element_PersonNameDetails_Usage_Code))
                        {
                            if (!element_PersonNameDetails_Usage_Code.IsNil)
                            {
                                //Single element
                                PersonNameDetails_Usage_Code = element_PersonNameDetails_Usage_Code.Value;
                            }
                        }
                        if (populatedKeypairs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Title.Text", out element_PersonNameDetails_Title_Text))
                        {
                            if (!element_PersonNameDetails_Title_Text.IsNil)
                            {
                                //Single element
                                PersonNameDetails_Title_Text = element_PersonNameDetails_Title_Text.Value;
                            }
                        }
                        if (populatedKeypairs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.NameSuffix.Text", out element_PersonNameDetails_NameSuffix_Text))
                        {
                            if (!element_PersonNameDetails_NameSuffix_Text.IsNil)
                            {
                                //Single element
                                PersonNameDetails_NameSuffix_Text = element_PersonNameDetails_NameSuffix_Text.Value;
                            }
                        }
                        if (populatedKeypairs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.FamilyName.Text", out element_PersonNameDetails_FamilyName_Text))
                        {
                            if (!element_PersonNameDetails_FamilyName_Text.IsNil)
                            {
                                //Single element
                                PersonNameDetails_FamilyName_Text = element_PersonNameDetails_FamilyName_Text.Value;
                            }
                        }
                        if (populatedKeypairs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.GivenName.Text", out element_PersonNameDetails_GivenName_Text))
                        {
                            if (!element_PersonNameDetails_GivenName_Text.IsNil)
                            {
                                //Single element
                                PersonNameDetails_GivenName_Text = element_PersonNameDetails_GivenName_Text.Value;
                            }
                        }
                        if (populatedKeypairs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.OtherGivenName.Text", out element_PersonNameDetails_OtherGivenName_Text))
                        {
                            if (!element_PersonNameDetails_OtherGivenName_Text.IsNil)
                            {
                                //Single element
                                PersonNameDetails_OtherGivenName_Text = element_PersonNameDetails_OtherGivenName_Text.Value;
                            }
                        }
                        // IsNullOrWhiteSpace also catches a present but blank value, so a currency
                        // code of '   ' is reported as missing here, just as a nil or absent one
                        // is.
                        if (testRule && (string.IsNullOrWhiteSpace(PersonNameDetails_Currency_Code)))
                        {
                            DataContracts.ProcessMessageDocument error = new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.410183",
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Person Name Currency Code must be present"
                            };
                            // When the child exists, even as nil, the error takes the child's own
                            // location. Otherwise the tuple's location gets the expected child's
                            // path appended, so the message still names where the value should
                            // have been.
                            if (element_PersonNameDetails_Currency_Code != null)
                            {
                                error.Location = DeriveSbrElementLocation(element_PersonNameDetails_Currency_Code);
                            }
                            else
                            {
                                error.Location =  DeriveSbrElementLocation(sbr, true) + "/tns:PersonNameDetails.Currency.Code";
                            }
                            // The parameter list always opens with the RuleIdentifier entry, whose
                            // value repeats the message code with 'VR' in place of 'CMN'. Field
                            // parameters are appended after it in a fixed order.
                            error.Parameters = new DataContracts.ProcessMessageParameters
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.GEN.410183"
                                }
                            };
                            // The value parameter is added even when the value is null, so a
                            // missing currency appears as a parameter with a null value rather
                            // than being left out.
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter
                            {
                                Name = "SMSFAR260",
                                Value = PersonNameDetails_Currency_Code
                            });
                            errors.Add(error);
                        }
                        // This check is independent of the one above, so a tuple missing both the
                        // currency and the name type code produces two errors, with the currency
                        // error first.
                        if (testRule && (string.IsNullOrWhiteSpace(PersonNameDetails_PersonNameType_Code)))
                        {
                            DataContracts.ProcessMessageDocument error = new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.410216",
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Person NameType code must be present"
                            };
                            if (element_PersonNameDetails_PersonNameType_Code != null)
                            {
                                error.Location = DeriveSbrElementLocation(element_PersonNameDetails_PersonNameType_Code);
                            }
                            else
                            {
                                error.Location =  DeriveSbrElementLocation(sbr, true) + "/tns:PersonNameDetails.PersonNameType.Code";
                            }
                            error.Parameters = new DataContracts.ProcessMessageParameters
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.GEN.410216"
                                }
                            };
                            // The parameter name here matches the one used for the name type code
                            // in the combined rule below, so both messages refer to the same field
                            // the same way.
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter
                            {
                                Name = "SMSFAR252",
                                Value = PersonNameDetails_PersonNameType_Code
                            });
                            errors.Add(error);
                        }
                        // The three codes are compared with C# string equality, which is ordinal
                        // and case-sensitive. Type 'LGL', currency 'C' and usage 'Contact' pass,
                        // but usage 'contact' or a missing currency fails. A missing currency
                        // therefore raises this error as well as 410183, so one absent field can
                        // yield two messages.
                        if (testRule && (PersonNameDetails_PersonNameType_Code != "LGL" || PersonNameDetails_Currency_Code != "C" || PersonNameDetails_Usage_Code != "Contact"))
                        {
                            DataContracts.ProcessMessageDocument error = new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.SMSFAR.436296",
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = @"Individual name Type code, Currency code and Usage code must be present and correct",
                                LongDescription = @"Each person name must have the Name Type code 'LGL' (legal) , Currency Code 'C' (current) and Usage code 'Contact'. Please contact your software vendor in order to rectify this error"
                            };
                            // This error is anchored at the family name element rather than at any
                            // of the three codes it tests. When the family name child is absent,
                            // it falls back to that child's path under the tuple.
                            if (element_PersonNameDetails_FamilyName_Text != null)
                            {
                                error.Location = DeriveSbrElementLocation(element_PersonNameDetails_FamilyName_Text);
                            }
                            else
                            {
                                error.Location =  DeriveSbrElementLocation(sbr, true) + "/tns:PersonNameDetails.FamilyName.Text";
                            }
                            error.Parameters = new DataContracts.ProcessMessageParameters
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.SMSFAR.436296"
                                }
                            };
                            // The three tested codes are reported in the order type, currency,
                            // usage, and each may be null when its child was missing or nil.
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter
                            {
                                Name = "SMSFAR252",
                                Value = PersonNameDetails_PersonNameType_Code
                            });
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter
                            {
                                Name = "SMSFAR260",
                                Value = PersonNameDetails_Currency_Code
                            });
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter
                            {
                                Name = "SMSFAR256",
                                Value = PersonNameDetails_Usage_Code
                            });
                            // Errors go to the shared list in the order the rules run, and
                            // processing continues with the next tuple, so no rule stops the loop.
                            errors.Add(error);
                        }
		            }
		        }
		    }
		}
        /// <summary>
        /// Tuple RPTrusteeOrDirector.ElectronicContactTelephoneCollection validators
        /// </summary>
		protected virtual void ValidateRPTrusteeOrDirector_ElectronicContactTelephoneCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2017 report)
		{
		    HashSet<String> innerKeys = new HashSet<string>();
		    if (tupleCollection != null)
		    {
		        foreach (SBRElement sbr in tupleCollection)
		        {
		            // This is the same filter as in the other tuple validators, so telephone
		            // entries whose first child belongs to a context outside the supplied set are
		            // not checked.
		            if (sbr.ChildElements != null && sbr.ChildElements.Count > 0
		                && contexts != null && contexts.Contains(sbr.ChildElements[0].Context) /* Ensure records from the right report */)
		            {
		                // The map holds only the children that are populated, so a telephone tuple
		                // that omits a child simply has no entry for that key.
		                IDictionary<string, SBRElement> populatedKeypairs = sbr.PopulatedChildElementsMap;
                        // The flag stays true, so the single telephone rule runs for every
                        // accepted tuple.
                        Boolean testRule = true;
                        SBRElement element_ElectronicContact_Telephone_Minimal_Number = null;
                        string ElectronicContact_Telephone_Minimal_Number = null;
                        SBRElement element_ElectronicContact_Telephone_Usage_Code = null;
                        string ElectronicContact_Telephone_Usage_Code = null;
                        SBRElement element_ElectronicContact_Telephone_ServiceLine_Code = null;
                        string ElectronicContact_Telephone_ServiceLine_Code = null;
                        SBRElement element_ElectronicContact_Telephone_Area_Code = null;
                        string ElectronicContact_Telephone_Area_Code = null;

                        // The rule below tests only that the number is not null, not its form, so
                        // any non-nil number value, even an empty string, satisfies that part.
                        if (populatedKeypairs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.Minimal.Number", out element_ElectronicContact_Telephone_Minimal_Number))
                        {
                            if (!element_ElectronicContact_Telephone_Minimal_Number.IsNil)
                            {
                                //Single element
                                ElectronicContact_Telephone_Minimal_Number = element_ElectronicContact_Telephone_Minimal_Number.Value;
                            }
                        }
                        if (populatedKeypairs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.Usage.Code", out element_ElectronicContact_Telephone_Usage_Code))
                        {
                            if (!element_ElectronicContact_Telephone_Usage_Code.IsNil)
                            {
                                //Single element
                                ElectronicContact_Telephone_Usage_Code = element_ElectronicContact_Telephone_Usage_Code.Value;
                            }
                        }
                        if (populatedKeypairs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.ServiceLine.Code", out element_ElectronicContact_Telephone_ServiceLine_Code))
                        {
                            if (!element_ElectronicContact_Telephone_ServiceLine_Code.IsNil)
                            {
                                //Single element
                                ElectronicContact_Telephone_ServiceLine_Code = element_ElectronicContact_Telephone_ServiceLine_Code.Value;
                            }
                        }
                        if (populatedKeypairs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.Area.Code", out element_ElectronicContact_Telephone_Area_Code))
                        {
                            if (!element_ElectronicContact_Telephone_Area_Code.IsNil)
                            {
                                //Single element
                                ElectronicContact_Telephone_Area_Code = element_ElectronicContact_Telephone_Area_Code.Value;
                            }
                        }
                        // Passes only when the number is non-null, the usage code is exactly '03'
                        // and the service line matches the anchored pattern for '01' or '02'. For
                        // example, number '12345678' with usage '03' and service line '02' passes.
                        // Service line '2' or '012' fails because the anchors require the whole
                        // value to match, and usage '3' fails the exact comparison. Any
                        // combination of failures still yields one combined error.
                        if (testRule && (ElectronicContact_Telephone_Minimal_Number == null || ElectronicContact_Telephone_Usage_Code != "03" || !IsMatch(ElectronicContact_Telephone_ServiceLine_Code, "^(01|02)$", RegexOptions.IgnoreCase)))
                        {
                            DataContracts.ProcessMessageDocument error = new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.432016",
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = @"Telephone must include number, usage code '03' and service line code '01' or '02'.",
                                LongDescription = @"A telephone must include the number, a usage code of '03' - contact, and a service line code of '01' - Mobile or '02' - Landline or fixed line. An two digit area code should be provided for a landline."
                            };
                            // The location prefers the number element, so an error caused only by
                            // a wrong usage or service line code still points at the number when
                            // it exists.
                            if (element_ElectronicContact_Telephone_Minimal_Number != null)
                            {
                                error.Location = DeriveSbrElementLocation(element_ElectronicContact_Telephone_Minimal_Number);
                            }
                            else
                            {
                                error.Location =  DeriveSbrElementLocation(sbr, true) + "/tns:ElectronicContact.Telephone.Minimal.Number";
                            }
                            // As in every rule here, the rule identifier goes first, followed by
                            // the tested values.
                            error.Parameters = new DataContracts.ProcessMessageParameters
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.GEN.432016"
                                }
                            };
                            // All three tested values are attached so the reader of the message
                            // can see which part of the combined condition failed.
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter
                            {
                                Name = "SMSFAR172",
                                Value = ElectronicContact_Telephone_Minimal_Number
                            });
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter
                            {
                                Name = "SMSFAR262",
                                Value = ElectronicContact_Telephone_Usage_Code
                            });
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter
                            {
                                Name = "SMSFAR265",
                                Value = ElectronicContact_Telephone_ServiceLine_Code
                            });
                            // At most one telephone error is added per tuple, since this is the
                            // method's only rule.
                            errors.Add(error);
                        }
		            }
		        }
		    }
		}
        /// <summary>
        /// Tuple RPTrusteeOrDirector.ElectronicContactElectronicMailCollection validators
        /// </summary>
		protected virtual void ValidateRPTrusteeOrDirector_ElectronicContactElectronicMailCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2017 report)
		{
		    HashSet<String> innerKeys = new HashSet<string>();
		    if (tupleCollection != null)
		    {
		        foreach (SBRElement sbr in tupleCollection)
		        {
		            // Tuples outside the supplied contexts are skipped, so only this report's
		            // email entries are validated.
		            if (sbr.ChildElements != null && sbr.ChildElements.Count > 0
		                && contexts != null && contexts.Contains(sbr.ChildElements[0].Context) /* Ensure records from the right report */)
		            {
		                // Email children are looked up in the tuple's own map, so values from one
		                // email tuple never affect the check on another.
		                IDictionary<string, SBRElement> populatedKeypairs = sbr.PopulatedChildElementsMap;
                        Boolean testRule = true;
                        SBRElement element_ElectronicContact_ElectronicMail_Address_Text = null;
                        string ElectronicContact_ElectronicMail_Address_Text = null;
                        SBRElement element_ElectronicContact_ElectronicMail_Usage_Code = null;
                        string ElectronicContact_ElectronicMail_Usage_Code = null;

                        // The address and the usage code are read independently. A tuple may have
                        // either, both or neither, and every case reaches the rule below.
                        if (populatedKeypairs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.ElectronicMail.Address.Text", out element_ElectronicContact_ElectronicMail_Address_Text))
                        {
                            if (!element_ElectronicContact_ElectronicMail_Address_Text.IsNil)
                            {
                                //Single element
                                ElectronicContact_ElectronicMail_Address_Text = element_ElectronicContact_ElectronicMail_Address_Text.Value;
                            }
                        }
                        if (populatedKeypairs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.ElectronicMail.Usage.Code", out element_ElectronicContact_ElectronicMail_Usage_Code))
                        {
                            if (!element_ElectronicContact_ElectronicMail_Usage_Code.IsNil)
                            {
                                //Single element
                                ElectronicContact_ElectronicMail_Usage_Code = element_ElectronicContact_ElectronicMail_Usage_Code.Value;
                            }
                        }
                        // Fails when the address is null, empty or whitespace, or when the usage
                        // code is anything other than exactly '03'. An address with usage '3' or '
                        // 03' fails, as does a correct usage with a blank address. Both faults
                        // together still give one error.
                        if (testRule && (string.IsNullOrWhiteSpace(ElectronicContact_ElectronicMail_Address_Text) || ElectronicContact_ElectronicMail_Usage_Code != "03"))
                        {
                            DataContracts.ProcessMessageDocument error = new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.436276",
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Email address must include an address and a usage code '03'"
                            };
                            // Unlike the telephone rule, the location favours the usage code
                            // element, falling back to the usage code path under the tuple when
                            // that child is absent.
                            if (element_ElectronicContact_ElectronicMail_Usage_Code != null)
                            {
                                error.Location = DeriveSbrElementLocation(element_ElectronicContact_ElectronicMail_Usage_Code);
                            }
                            else
                            {
                                error.Location =  DeriveSbrElementLocation(sbr, true) + "/tns:ElectronicContact.ElectronicMail.Usage.Code";
                            }
                            error.Parameters = new DataContracts.ProcessMessageParameters
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.GEN.436276"
                                }
                            };
                            // The address comes before the usage code in the parameters, and each
                            // is null when absent or nil.
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter
                            {
                                Name = "SMSFAR173",
                                Value = ElectronicContact_ElectronicMail_Address_Text
                            });
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter
                            {
                                Name = "SMSFAR284",
                                Value = ElectronicContact_ElectronicMail_Usage_Code
                            });
                            // One email error at most is added per tuple, and the loop moves on to
                            // the next tuple.
                            errors.Add(error);
                        }
		            }
		        }
		    }
		}
        /// <summary>
        /// Tuple RPTrusteeOrDirector.OrganisationNameDetailsCollection validators
        /// </summary>
		protected virtual void ValidateRPTrusteeOrDirector_OrganisationNameDetailsCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2017 report)
		{
		    HashSet<String> innerKeys = new HashSet<string>();
		    if (tupleCollection != null)
		    {
		        foreach (SBRElement sbr in tupleCollection)
		        {
		            // The same context filter applies, so organisation names from tuples outside
		            // the supplied contexts are ignored.
		            if (sbr.ChildElements != null && sbr.ChildElements.Count > 0
		                && contexts != null && contexts.Contains(sbr.ChildElements[0].Context) /* Ensure records from the right report */)
		            {
		                IDictionary<string, SBRElement> populatedKeypairs = sbr.PopulatedChildElementsMap;
                        Boolean testRule = true;
                        // Three children are read. The name text is not tested by any rule and is
                        // used only to anchor the last rule's location.
                        SBRElement element_OrganisationNameDetails_Currency_Code = null;
                        string OrganisationNameDetails_Currency_Code = null;
                        SBRElement element_OrganisationNameDetails_OrganisationalNameType_Code = null;
                        string OrganisationNameDetails_OrganisationalNameType_Code = null;
                        SBRElement element_OrganisationNameDetails_OrganisationalName_Text = null;
                        string OrganisationNameDetails_OrganisationalName_Text = null;

                        if (populatedKeypairs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}OrganisationNameDetails.Currency.Code", out element_OrganisationNameDetails_Currency_Code))
                        {
                            if (!element_OrganisationNameDetails_Currency_Code.IsNil)
                            {
                                //Single element
                                OrganisationNameDetails_Currency_Code = element_OrganisationNameDetails_Currency_Code.Value;
                            }
                        }
                        if (populatedKeypairs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}OrganisationNameDetails.OrganisationalNameType.Code", out element_OrganisationNameDetails_OrganisationalNameType_Code))
                        {
                            if (!element_OrganisationNameDetails_OrganisationalNameType_Code.IsNil)
                            {
                                //Single element
                                OrganisationNameDetails_OrganisationalNameType_Code = element_OrganisationNameDetails_OrganisationalNameType_Code.Value;
                            }
                        }
                        if (populatedKeypairs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}OrganisationNameDetails.OrganisationalName.Text", out element_OrganisationNameDetails_OrganisationalName_Text))
                        {
                            if (!element_OrganisationNameDetails_OrganisationalName_Text.IsNil)
                            {
                                //Single element
                                OrganisationNameDetails_OrganisationalName_Text = element_OrganisationNameDetails_OrganisationalName_Text.Value;
                            }
                        }
                        // Reports a blank or missing currency code. The format check further down
                        // skips blank values, so it never repeats this error.
                        if (testRule && (string.IsNullOrWhiteSpace(OrganisationNameDetails_Currency_Code)))
                        {
                            DataContracts.ProcessMessageDocument error = new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.410140",
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Organisation Name Currency Code must be present"
                            };
                            if (element_OrganisationNameDetails_Currency_Code != null)
                            {
                                error.Location = DeriveSbrElementLocation(element_OrganisationNameDetails_Currency_Code);
                            }
                            else
                            {
                                error.Location =  DeriveSbrElementLocation(sbr, true) + "/tns:OrganisationNameDetails.Currency.Code";
                            }
                            // The parameter list is rebuilt for each error, so messages from
                            // different rules never share parameter entries.
                            error.Parameters = new DataContracts.ProcessMessageParameters
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.GEN.410140"
                                }
                            };
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter
                            {
                                Name = "SMSFAR317",
                                Value = OrganisationNameDetails_Currency_Code
                            });
                            errors.Add(error);
                        }
                        // Only the name type code is tested here, and a blank or missing value
                        // raises the error.
                        if (testRule && (string.IsNullOrWhiteSpace(OrganisationNameDetails_OrganisationalNameType_Code)))
                        {
                            DataContracts.ProcessMessageDocument error = new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.410147",
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Name Type Code must be present if Name of the Interposed Entity is present."
                            };
                            if (element_OrganisationNameDetails_OrganisationalNameType_Code != null)
                            {
                                error.Location = DeriveSbrElementLocation(element_OrganisationNameDetails_OrganisationalNameType_Code);
                            }
                            else
                            {
                                error.Location =  DeriveSbrElementLocation(sbr, true) + "/tns:OrganisationNameDetails.OrganisationalNameType.Code";
                            }
                            error.Parameters = new DataContracts.ProcessMessageParameters
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.GEN.410147"
                                }
                            };
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter
                            {
                                Name = "SMSFAR236",
                                Value = OrganisationNameDetails_OrganisationalNameType_Code
                            });
                            errors.Add(error);
                        }
                        // This rule is not joined to the flag and runs only for a non-blank
                        // currency. The pattern is anchored and ignores case, so 'C', 'c', 'P' and
                        // 'p' pass while 'CP' or 'X' fail. A null currency skips this rule,
                        // because 410140 has already reported it.
                        if (!string.IsNullOrWhiteSpace(OrganisationNameDetails_Currency_Code) && !IsMatch(OrganisationNameDetails_Currency_Code, "^(C|P)$", RegexOptions.IgnoreCase))
                        {
                            DataContracts.ProcessMessageDocument error = new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.430850",
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Orgnaisation name Currency code must be 'C' or 'P'",
                                LongDescription = "Organisation Name Details Currency Code must be 'C' for current organisation name or 'P' for previous organisation name"
                            };
                            // The location rule is the same as in the currency presence check, so
                            // both currency messages point at the same node.
                            if (element_OrganisationNameDetails_Currency_Code != null)
                            {
                                error.Location = DeriveSbrElementLocation(element_OrganisationNameDetails_Currency_Code);
                            }
                            else
                            {
                                error.Location =  DeriveSbrElementLocation(sbr, true) + "/tns:OrganisationNameDetails.Currency.Code";
                            }
                            error.Parameters = new DataContracts.ProcessMessageParameters
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.GEN.430850"
                                }
                            };
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter
                            {
                                Name = "SMSFAR317",
                                Value = OrganisationNameDetails_Currency_Code
                            });
                            errors.Add(error);
                        }
                        // Uses exact, case-sensitive comparison, which makes it stricter than the
                        // pattern above. Currency 'c' or 'P' passes 430850 but fails here, because
                        // only 'C' is accepted. Worked case: type 'MN' with currency 'C' passes,
                        // while a null type and null currency fail both presence rules and this
                        // one, giving three errors for that tuple.
                        if (testRule && (OrganisationNameDetails_OrganisationalNameType_Code != "MN" || OrganisationNameDetails_Currency_Code != "C"))
                        {
                            DataContracts.ProcessMessageDocument error = new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.438006",
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = @"Organisation Name Type Code must be 'MN' and Organisation Name Currency Code must be 'C'."
                            };
                            // Anchored at the organisation name text rather than at the codes it
                            // tests, with the text's path under the tuple as the fallback when
                            // that child is absent.
                            if (element_OrganisationNameDetails_OrganisationalName_Text != null)
                            {
                                error.Location = DeriveSbrElementLocation(element_OrganisationNameDetails_OrganisationalName_Text);
                            }
                            else
                            {
                                error.Location =  DeriveSbrElementLocation(sbr, true) + "/tns:OrganisationNameDetails.OrganisationalName.Text";
                            }
                            error.Parameters = new DataContracts.ProcessMessageParameters
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.GEN.438006"
                                }
                            };
                            // The type code is listed before the currency code, in the same order
                            // as the condition.
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter
                            {
                                Name = "SMSFAR236",
                                Value = OrganisationNameDetails_OrganisationalNameType_Code
                            });
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter
                            {
                                Name = "SMSFAR317",
                                Value = OrganisationNameDetails_Currency_Code
                            });
                            // No more than three of this method's four rules can fire for one
                            // tuple, because 410140 needs a blank currency and 430850 needs a
                            // non-blank one.
                            errors.Add(error);
                        }
		            }
		        }
		    }
		}
        /// <summary>
        /// Tuple INTDeclaration.PersonUnstructuredNameCollection validators
        /// </summary>
		protected virtual void ValidateINTDeclaration_PersonUnstructuredNameCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2017 report)
		{
		    HashSet<String> innerKeys = new HashSet<string>();
		    if (tupleCollection != null)
		    {
		        foreach (SBRElement sbr in tupleCollection)
		        {
		            // Only signatory name tuples whose first child's context is in the supplied
		            // set are checked.
		            if (sbr.ChildElements != null && sbr.ChildElements.Count > 0
		                && contexts != null && contexts.Contains(sbr.ChildElements[0].Context) /* Ensure records from the right report */)
		            {
		                IDictionary<string, SBRElement> populatedKeypairs = sbr.PopulatedChildElementsMap;
                        Boolean testRule = true;
                        SBRElement element_PersonUnstructuredName_Usage_Code = null;
                        string PersonUnstructuredName_Usage_Code = null;
                        SBRElement element_PersonUnstructuredName_FullName_Text = null;
                        string PersonUnstructuredName_FullName_Text = null;

                        // The usage code and the full name are both read. Only their presence and
                        // the exact value of the usage code are checked.
                        if (populatedKeypairs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonUnstructuredName.Usage.Code", out element_PersonUnstructuredName_Usage_Code))
                        {
                            if (!element_PersonUnstructuredName_Usage_Code.IsNil)
                            {
                                //Single element
                                PersonUnstructuredName_Usage_Code = element_PersonUnstructuredName_Usage_Code.Value;
                            }
                        }
                        if (populatedKeypairs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonUnstructuredName.FullName.Text", out element_PersonUnstructuredName_FullName_Text))
                        {
                            if (!element_PersonUnstructuredName_FullName_Text.IsNil)
                            {
                                //Single element
                                PersonUnstructuredName_FullName_Text = element_PersonUnstructuredName_FullName_Text.Value;
                            }
                        }
                        // Fires when either value is null, empty or whitespace. A full name with
                        // no usage code, or a usage code with no full name, gives one error.
                        if (testRule && (string.IsNullOrWhiteSpace(PersonUnstructuredName_Usage_Code) || string.IsNullOrWhiteSpace(PersonUnstructuredName_FullName_Text)))
                        {
                            DataContracts.ProcessMessageDocument error = new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.000243",
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Both person unstructured name usage code and name must be provided"
                            };
                            // Points at the usage code element even when only the full name is at
                            // fault, and uses the usage code path under the tuple when that
                            // element is absent.
                            if (element_PersonUnstructuredName_Usage_Code != null)
                            {
                                error.Location = DeriveSbrElementLocation(element_PersonUnstructuredName_Usage_Code);
                            }
                            else
                            {
                                error.Location =  DeriveSbrElementLocation(sbr, true) + "/tns:PersonUnstructuredName.Usage.Code";
                            }
                            // The rule identifier leads the parameters, followed by the usage code
                            // and then the full name.
                            error.Parameters = new DataContracts.ProcessMessageParameters
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.GEN.000243"
                                }
                            };
                            // Both values are attached so the message shows which of the two was
                            // blank.
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter
                            {
                                Name = "SMSFAR279",
                                Value = PersonUnstructuredName_Usage_Code
                            });
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter
                            {
                                Name = "SMSFAR280",
                                Value = PersonUnstructuredName_FullName_Text
                            });
                            errors.Add(error);
                        }
                        // Exact, case-sensitive comparison, so 'declarationsignatory' fails. A
                        // missing usage code fails this rule too, so a tuple with no usage code
                        // gets both 000243 and 436279.
                        if (testRule && (PersonUnstructuredName_Usage_Code != "DeclarationSignatory"))
                        {
                            DataContracts.ProcessMessageDocument error = new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.436279",
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Declaration name must have a usage code of 'DeclarationSignatory'"
                            };
                            // Uses the same location choice as the presence rule above, so both
                            // errors raised for one tuple point at the same place.
                            if (element_PersonUnstructuredName_Usage_Code != null)
                            {
                                error.Location = DeriveSbrElementLocation(element_PersonUnstructuredName_Usage_Code);
                            }
                            else
                            {
                                error.Location =  DeriveSbrElementLocation(sbr, true) + "/tns:PersonUnstructuredName.Usage.Code";
                            }
                            error.Parameters = new DataContracts.ProcessMessageParameters
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.GEN.436279"
                                }
                            };
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter
                            {
                                Name = "SMSFAR279",
                                Value = PersonUnstructuredName_Usage_Code
                            });
                            // Errors are added in rule order, with the presence check first,
                            // before the loop moves to the next tuple.
                            errors.Add(error);
                        }
		            }
		        }
		    }
		}
	}
}
