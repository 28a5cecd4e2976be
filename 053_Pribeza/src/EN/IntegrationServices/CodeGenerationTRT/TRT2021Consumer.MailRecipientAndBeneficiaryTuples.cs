/*
 * Checks name, telephone and address tuples of a TRT2021 report against fixed code-value rules and
 * appends a DataContracts.ProcessMessageDocument for every tuple that breaks its rule. Each method
 * that raises messages follows one path. It walks the tuples and skips any whose first child's
 * context is not among the supplied contexts. It then pulls child values out of the tuple's
 * populated-child map by namespace-qualified key, evaluates one boolean test, and on failure
 * builds an error with a location and parameters. The only shared state is the errors list passed
 * in, which these methods append to and never remove from, so the order of calls decides only the
 * order of the messages.
 */
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
    public partial class TRT2021Consumer
    {   
        
        
        /// <summary>
        /// This validates each mail-recipient person name tuple in the given contexts. It appends
        /// one CMN.PRIBEZA.GEN.430310 error per failing tuple to errors, and adds nothing when
        /// tupleCollection is null or empty.
        /// </summary>
        protected virtual void ValidateRPMailRecipient_PersonNameDetailsCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, TRT2021 report) {
			System.Collections.Generic.HashSet<String> contextReferences = new System.Collections.Generic.HashSet<String>();
			if (tupleCollection != null)
            { 			
				foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement item in tupleCollection)
				{
                    // A tuple is checked only when it has at least one child and that first
                    // child's context appears in contexts; the contexts of the other children are
                    // never compared. The Count test must stay ahead of the [0] index so that
                    // short-circuiting avoids an out-of-range access. A null contexts makes every
                    // tuple skip, so the method then reports nothing. Contains here is the LINQ
                    // extension, so it compares using the context type's default equality.
                    if ((item.ChildElements == null) || (item.ChildElements.Count == 0) || (contexts == null) || !contexts.Contains(item.ChildElements[0].Context))
                    {
                        continue;
                    }

                    // Keys in this map are element names written as "{namespace}LocalName". A
                    // lookup whose key differs in namespace or spelling behaves exactly like an
                    // absent element and leaves the value null.
                    IDictionary<String, SBRElement> itemPopulatedChildElementsMap = item.PopulatedChildElementsMap;
                    // Seeding with true means the & below yields exactly the test result; true
                    // here marks the tuple as failing, not as valid.
                    bool? condition = true;

                    // Each child is held twice. The element is non-null whenever its key is
                    // present, even if the element is nil. Its string value stays null for both
                    // absent and nil elements. The test compares only values, while the message
                    // location uses only the element.
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement personnametypecode = null;
                    String personnametypecode_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement currencycode = null;
                    String currencycode_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement usagecode = null;
                    String usagecode_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement title = null;
                    String title_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement namesuffix = null;
                    String namesuffix_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement familyname = null;
                    String familyname_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement givenname = null;
                    String givenname_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement othergivenname = null;
                    String othergivenname_value = null;

                    // When the key is missing, TryGetValue sets the out element to null, so the
                    // element variable itself records absence without a separate flag.
                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.PersonNameType.Code", out personnametypecode))
                    {
                        // A nil element keeps its value null, so it fails every code comparison
                        // just as a missing one does.
                        if (!personnametypecode.IsNil)
                            personnametypecode_value = personnametypecode.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.Currency.Code", out currencycode))
                    {
                        if (!currencycode.IsNil)
                            currencycode_value = currencycode.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.Usage.Code", out usagecode))
                    {
                        if (!usagecode.IsNil)
                            usagecode_value = usagecode.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.Title.Text", out title))
                    {
                        if (!title.IsNil)
                            title_value = title.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.NameSuffix.Text", out namesuffix))
                    {
                        if (!namesuffix.IsNil)
                            namesuffix_value = namesuffix.Value;
                    }

                    // The family-name element, not its value, decides the message location below,
                    // so a nil family name still points the location at the element itself.
                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.FamilyName.Text", out familyname))
                    {
                        if (!familyname.IsNil)
                            familyname_value = familyname.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.GivenName.Text", out givenname))
                    {
                        if (!givenname.IsNil)
                            givenname_value = givenname.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.OtherGivenName.Text", out othergivenname))
                    {
                        if (!othergivenname.IsNil)
                            othergivenname_value = othergivenname.Value;
                    }
					
                    // The tuple fails unless type "LGL", currency "C" and usage "MailRecipient"
                    // all hold together. Traced: LGL, C, MailRecipient gives (true && true) ==
                    // false → false, and the usage part gives false, so condition is false and
                    // nothing is added. LGL, C, Contact makes the usage part true and raises the
                    // error. String.Equals here is ordinal and case-sensitive, so "lgl" fails, and
                    // a null value never equals a code.
                    condition = condition & ((((String.Equals(personnametypecode_value, "LGL") == true) && (String.Equals(currencycode_value, "C") == true)) == false) || (String.Equals(usagecode_value, "MailRecipient") == false));
					
                    // Both operands of the lifted & are non-null, so condition holds a real value
                    // here and the cast reads it directly.
                    if (condition != null && (bool)condition)
                    {
                        // The Code and the RuleIdentifier carry different identifiers. Location
                        // comes from the family-name element when it exists. Otherwise it comes
                        // from the tuple's own location, with the element's tns-qualified name
                        // appended, so it names the family-name slot even when the element is
                        // missing.
                        DataContracts.ProcessMessageDocument result = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.430310",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Individual name Type code, Currency code and Usage code must be present and correct",
                            LongDescription = "The name of the person to whom notices should be sent must have the Name Type code 'LGL' (legal), Currency Code 'C' (current) and Usage code 'MailRecipient'. Please contact your software vendor in order to rectify this error.",
                            Location = familyname == null? DeriveSbrElementLocation(item, true) + "/tns:PersonNameDetails.FamilyName.Text": DeriveSbrElementLocation(familyname, false),
                            Parameters = new DataContracts.ProcessMessageParameters
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    // RuleIdentifier is always the first parameter, so the field
                                    // values appended below follow it in the list.
                                    Name="RuleIdentifier",
                                    Value="VR.PRIBEZA.TRT.432433"
                                }
                            }
                        };

                        // Values go in as read: an absent or nil code still produces its
                        // parameter, with a null Value, rather than being left out.
                        result.Parameters.Add(new DataContracts.ProcessMessageParameter{ Name = "TRT329", Value = personnametypecode_value });
                        result.Parameters.Add(new DataContracts.ProcessMessageParameter{ Name = "TRT369", Value = currencycode_value });
                        result.Parameters.Add(new DataContracts.ProcessMessageParameter{ Name = "TRT331", Value = usagecode_value });

                        // One message is added per failing tuple, so three failing tuples give
                        // three messages with the same Code, told apart only by Location and
                        // values.
                        errors.Add(result);
                    }
                }   

            }
        }

        
        
        /// <summary>
        /// This validates each mail-recipient organisation name tuple. It appends one
        /// CMN.PRIBEZA.GEN.430304 error for every tuple whose type and currency are not MN and C.
        /// </summary>
        protected virtual void ValidateRPMailRecipient_OrganisationNameDetailsCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, TRT2021 report) {
			System.Collections.Generic.HashSet<String> contextReferences = new System.Collections.Generic.HashSet<String>();
			if (tupleCollection != null)
            { 			
				foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement item in tupleCollection)
				{
                    // Uses the same skip rule as the person-name check: no children, a null
                    // contexts, or a first-child context outside contexts means the tuple passes
                    // without a message.
                    if ((item.ChildElements == null) || (item.ChildElements.Count == 0) || (contexts == null) || !contexts.Contains(item.ChildElements[0].Context))
                    {
                        continue;
                    }

                    IDictionary<String, SBRElement> itemPopulatedChildElementsMap = item.PopulatedChildElementsMap;
                    bool? condition = true;

                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement organisationalnametypecode = null;
                    String organisationalnametypecode_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement currencycode = null;
                    String currencycode_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement organisationalname = null;
                    String organisationalname_value = null;

                    // The type code is one of the two values the test compares; a nil or missing
                    // element leaves it null, which counts as not "MN".
                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.OrganisationalNameType.Code", out organisationalnametypecode))
                    {
                        if (!organisationalnametypecode.IsNil)
                            organisationalnametypecode_value = organisationalnametypecode.Value;
                    }

                    // This key is prefixed OrganisationNameDetails rather than PersonNameDetails;
                    // with the person key the lookup would never match, the currency would stay
                    // null and every tuple would fail.
                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.Currency.Code", out currencycode))
                    {
                        if (!currencycode.IsNil)
                            currencycode_value = currencycode.Value;
                    }

                    // Only the element is used below, to place the message; the test itself looks
                    // at the two codes.
                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.OrganisationalName.Text", out organisationalname))
                    {
                        if (!organisationalname.IsNil)
                            organisationalname_value = organisationalname.Value;
                    }
					
                    // By De Morgan this is true unless the type is exactly "MN" and the currency
                    // exactly "C". Traced: MN and C give false || false = false, so no message. MN
                    // and P give false || true = true, so a message is raised. A missing type is
                    // null, which is not "MN", so it fails as well. Unlike the person rule, no
                    // usage code takes part.
                    condition = condition & ((String.Equals(organisationalnametypecode_value, "MN") == false) || (String.Equals(currencycode_value, "C") == false));
					
                    if (condition != null && (bool)condition)
                    {
                        // Location targets the organisational-name element when present, and
                        // otherwise its would-be path under the tuple.
                        DataContracts.ProcessMessageDocument result = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.430304",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Organisation Name Type code must be 'MN' and Currency Code must be 'C'",
                            LongDescription = "The name of the non-individual partner to whom notices should be sent must have the Name Type code 'MN' (main) and Currency Code 'C' (current). Please contact your software vendor in order to rectify this error.",
                            Location = organisationalname == null? DeriveSbrElementLocation(item, true) + "/tns:OrganisationNameDetails.OrganisationalName.Text": DeriveSbrElementLocation(organisationalname, false),
                            Parameters = new DataContracts.ProcessMessageParameters
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name="RuleIdentifier",
                                    Value="VR.PRIBEZA.TRT.432432"
                                }
                            }
                        };

                        // Both codes are reported even when null, so a missing code appears as a
                        // parameter with a null Value.
                        result.Parameters.Add(new DataContracts.ProcessMessageParameter{ Name = "TRT330", Value = organisationalnametypecode_value });
                        result.Parameters.Add(new DataContracts.ProcessMessageParameter{ Name = "TRT370", Value = currencycode_value });

                        errors.Add(result);
                    }
                }   

            }
        }

        
        
        /// <summary>
        /// This checks each mail-recipient telephone tuple. It raises CMN.PRIBEZA.GEN.500131 when the
        /// usage is not '03' or the service line is not 01 or 02.
        /// </summary>
        protected virtual void ValidateRPMailRecipient_ElectronicContactTelephoneCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, TRT2021 report) {
			System.Collections.Generic.HashSet<String> contextReferences = new System.Collections.Generic.HashSet<String>();
			if (tupleCollection != null)
            { 			
				foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement item in tupleCollection)
				{
                    // Tuples outside the supplied contexts, or without children, are passed over
                    // before any value is read.
                    if ((item.ChildElements == null) || (item.ChildElements.Count == 0) || (contexts == null) || !contexts.Contains(item.ChildElements[0].Context))
                    {
                        continue;
                    }

                    IDictionary<String, SBRElement> itemPopulatedChildElementsMap = item.PopulatedChildElementsMap;
                    bool? condition = true;

                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement usagecode = null;
                    String usagecode_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement servicelinecode = null;
                    String servicelinecode_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement areacode = null;
                    String areacode_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement minimalnumber = null;
                    String minimalnumber_value = null;

                    // Usage is compared as a string, so the leading zero matters: a value of "3"
                    // does not equal "03".
                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.Usage.Code", out usagecode))
                    {
                        if (!usagecode.IsNil)
                            usagecode_value = usagecode.Value;
                    }

                    // The service line is the only value here tested through IsMatch against a
                    // pattern; the other value uses plain string equality.
                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.ServiceLine.Code", out servicelinecode))
                    {
                        if (!servicelinecode.IsNil)
                            servicelinecode_value = servicelinecode.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.Area.Code", out areacode))
                    {
                        if (!areacode.IsNil)
                            areacode_value = areacode.Value;
                    }

                    // The minimal number is fetched so the message can point at it; it does not
                    // enter the test.
                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.Minimal.Number", out minimalnumber))
                    {
                        if (!minimalnumber.IsNil)
                            minimalnumber_value = minimalnumber.Value;
                    }
					
                    // The tuple fails when the usage is not exactly "03" or the service line does
                    // not match ^(01|02)$. Traced: 03 with 02 gives false || false, so no message.
                    // 03 with "2" fails the anchored pattern, because the whole value must be 01
                    // or 02. Usage "3" fails the ordinal comparison. IgnoreCase changes nothing
                    // for these digit-only alternatives.
                    condition = condition & ((String.Equals(usagecode_value, "03") == false) || ((IsMatch(servicelinecode_value, "^(01|02)$", RegexOptions.IgnoreCase)) == false));
					
                    if (condition != null && (bool)condition)
                    {
                        // No LongDescription is set on this message, unlike the name and address
                        // messages, and its RuleIdentifier carries the same GEN.500131 number as
                        // its Code.
                        DataContracts.ProcessMessageDocument result = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.500131",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Telephone must include usage code '03' and service line code '01' or '02'.",
                            Location = minimalnumber == null? DeriveSbrElementLocation(item, true) + "/tns:ElectronicContact.Telephone.Minimal.Number": DeriveSbrElementLocation(minimalnumber, false),
                            Parameters = new DataContracts.ProcessMessageParameters
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name="RuleIdentifier",
                                    Value="VR.PRIBEZA.GEN.500131"
                                }
                            }
                        };

                        // Usage and service line are reported as parameters; area code and number
                        // are not.
                        result.Parameters.Add(new DataContracts.ProcessMessageParameter{ Name = "TRT333", Value = usagecode_value });
                        result.Parameters.Add(new DataContracts.ProcessMessageParameter{ Name = "TRT371", Value = servicelinecode_value });

                        errors.Add(result);
                    }
                }   

            }
        }

        
        
        protected virtual void ValidateRPOrganisationNameDetailsCollection2(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, TRT2021 report) {
			System.Collections.Generic.HashSet<String> contextReferences = new System.Collections.Generic.HashSet<String>();
			if (tupleCollection != null)
            { 			
				foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement item in tupleCollection)
				{
                    if ((item.ChildElements == null) || (item.ChildElements.Count == 0) || (contexts == null) || !contexts.Contains(item.ChildElements[0].Context))
                    {
                        continue;
                    }

                    IDictionary<String, SBRElement> itemPopulatedChildElementsMap = item.PopulatedChildElementsMap;

                }   

            }
        }

        
        
        /// <summary>
        /// This checks each business address tuple. Only the combination usage 'BUS' with currency
        /// 'P' is reported, as CMN.PRIBEZA.GEN.430306.
        /// </summary>
        protected virtual void ValidateRPAddressDetailsCollection2(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, TRT2021 report) {
			System.Collections.Generic.HashSet<String> contextReferences = new System.Collections.Generic.HashSet<String>();
			if (tupleCollection != null)
            { 			
				foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement item in tupleCollection)
				{
                    if ((item.ChildElements == null) || (item.ChildElements.Count == 0) || (contexts == null) || !contexts.Contains(item.ChildElements[0].Context))
                    {
                        continue;
                    }

                    IDictionary<String, SBRElement> itemPopulatedChildElementsMap = item.PopulatedChildElementsMap;
                    bool? condition = true;

                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement usage_code = null;
                    String usage_code_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement currency_code = null;
                    String currency_code_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement overseasaddressindicator = null;
                    // The overseas indicator is a nullable Boolean, converted through ToBoolean
                    // only when the element is not nil, so it stays null for absent or nil
                    // elements.
                    Boolean? overseasaddressindicator_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement line1_text = null;
                    String line1_text_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement line2_text = null;
                    String line2_text_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement line3_text = null;
                    String line3_text_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement line4_text = null;
                    String line4_text_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement locality_name = null;
                    String locality_name_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement postcode_text = null;
                    String postcode_text_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement stateorterritory_code = null;
                    String stateorterritory_code_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement country_text = null;
                    String country_text_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement country_code = null;
                    String country_code_value = null;

                    // Usage and currency are the only two values the test below compares.
                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Usage.Code", out usage_code))
                    {
                        if (!usage_code.IsNil)
                            usage_code_value = usage_code.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Currency.Code", out currency_code))
                    {
                        if (!currency_code.IsNil)
                            currency_code_value = currency_code.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.OverseasAddress.Indicator", out overseasaddressindicator))
                    {
                        if (!overseasaddressindicator.IsNil)
                            overseasaddressindicator_value = ToBoolean(overseasaddressindicator.Value);
                    }

                    // The Line1 element is kept because the message location points at it.
                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line1.Text", out line1_text))
                    {
                        if (!line1_text.IsNil)
                            line1_text_value = line1_text.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line2.Text", out line2_text))
                    {
                        if (!line2_text.IsNil)
                            line2_text_value = line2_text.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line3.Text", out line3_text))
                    {
                        if (!line3_text.IsNil)
                            line3_text_value = line3_text.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line4.Text", out line4_text))
                    {
                        if (!line4_text.IsNil)
                            line4_text_value = line4_text.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.LocalityName.Text", out locality_name))
                    {
                        if (!locality_name.IsNil)
                            locality_name_value = locality_name.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Postcode.Text", out postcode_text))
                    {
                        if (!postcode_text.IsNil)
                            postcode_text_value = postcode_text.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.StateOrTerritory.Code", out stateorterritory_code))
                    {
                        if (!stateorterritory_code.IsNil)
                            stateorterritory_code_value = stateorterritory_code.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.CountryName.Text", out country_text))
                    {
                        if (!country_text.IsNil)
                            country_text_value = country_text.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Country.Code", out country_code))
                    {
                        if (!country_code.IsNil)
                            country_code_value = country_code.Value;
                    }
					
                    // Unlike the other tests in this class, this one fails on a positive match:
                    // only usage exactly "BUS" together with currency exactly "P" raises the
                    // message. Traced: BUS and C give true && false = false, so no message. BUS
                    // and P give true. RES and P give false. BUS with no currency compares null
                    // with "P", which is false, so a missing code passes here although it fails in
                    // the name checks.
                    condition = condition & ((String.Equals(usage_code_value, "BUS") == true) && (String.Equals(currency_code_value, "P") == true));
					
                    if (condition != null && (bool)condition)
                    {
                        // Location points at the Line1 element, or at its would-be path under the
                        // tuple when that element is absent.
                        DataContracts.ProcessMessageDocument result = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.430306",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Business address Currency code must be 'C'",
                            LongDescription = "The Business address of main business must have Currency Code 'C' (current). Please contact your software vendor in order to rectify this error.",
                            Location = line1_text == null? DeriveSbrElementLocation(item, true) + "/tns:AddressDetails.Line1.Text": DeriveSbrElementLocation(line1_text, false),
                            Parameters = new DataContracts.ProcessMessageParameters
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name="RuleIdentifier",
                                    Value="VR.PRIBEZA.GEN.430306"
                                }
                            }
                        };

                        // Only RuleIdentifier is attached and no code value is added as a
                        // parameter, so the message alone does not show which currency was given.
                        errors.Add(result);
                    }
                }   

            }
        }

        
        
        /// <summary>
        /// This checks each organisation name in the statement of distribution. A failing tuple
        /// adds CMN.PRIBEZA.GEN.430303 with rule VR.PRIBEZA.TRT.432422.
        /// </summary>
        protected virtual void ValidateRPStatementOfDistributionToBeneficiary_OrganisationNameDetailsCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, TRT2021 report) {
			System.Collections.Generic.HashSet<String> contextReferences = new System.Collections.Generic.HashSet<String>();
			if (tupleCollection != null)
            { 			
				foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement item in tupleCollection)
				{
                    // The same context and child filter applies here as in the mail-recipient
                    // checks.
                    if ((item.ChildElements == null) || (item.ChildElements.Count == 0) || (contexts == null) || !contexts.Contains(item.ChildElements[0].Context))
                    {
                        continue;
                    }

                    IDictionary<String, SBRElement> itemPopulatedChildElementsMap = item.PopulatedChildElementsMap;
                    bool? condition = true;

                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement organisationalnametypecode = null;
                    String organisationalnametypecode_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement currencycode = null;
                    String currencycode_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement organisationalname = null;
                    String organisationalname_value = null;

                    // Uses the same keys as the mail-recipient organisation check; the two methods
                    // differ only in which tuple collection they receive and what message they
                    // raise.
                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.OrganisationalNameType.Code", out organisationalnametypecode))
                    {
                        if (!organisationalnametypecode.IsNil)
                            organisationalnametypecode_value = organisationalnametypecode.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.Currency.Code", out currencycode))
                    {
                        if (!currencycode.IsNil)
                            currencycode_value = currencycode.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.OrganisationalName.Text", out organisationalname))
                    {
                        if (!organisationalname.IsNil)
                            organisationalname_value = organisationalname.Value;
                    }
					
                    // The test is the same as in the mail-recipient organisation rule: anything
                    // other than type "MN" with currency "C" fails. So ("MN", "C") passes, while
                    // ("MN", null) and ("mn", "C") both fail.
                    condition = condition & ((String.Equals(organisationalnametypecode_value, "MN") == false) || (String.Equals(currencycode_value, "C") == false));
					
                    if (condition != null && (bool)condition)
                    {
                        // Only the Code, the LongDescription wording, the RuleIdentifier and the
                        // parameter names set this message apart from the mail-recipient
                        // organisation one. The two tests are separate copies, so changing one
                        // leaves the other as it is.
                        DataContracts.ProcessMessageDocument result = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.430303",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Organisation Name Type code must be 'MN' and Currency Code must be 'C'",
                            LongDescription = "Each non-individual name within the Statement of Distribution must have the Name Type code 'MN' (main) and Currency Code 'C' (current). Please contact your software vendor in order to rectify this error.",
                            Location = organisationalname == null? DeriveSbrElementLocation(item, true) + "/tns:OrganisationNameDetails.OrganisationalName.Text": DeriveSbrElementLocation(organisationalname, false),
                            Parameters = new DataContracts.ProcessMessageParameters
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name="RuleIdentifier",
                                    Value="VR.PRIBEZA.TRT.432422"
                                }
                            }
                        };

                        // The type and currency codes are reported as read, null when absent or
                        // nil.
                        result.Parameters.Add(new DataContracts.ProcessMessageParameter{ Name = "TRT380", Value = organisationalnametypecode_value });
                        result.Parameters.Add(new DataContracts.ProcessMessageParameter{ Name = "TRT381", Value = currencycode_value });

                        errors.Add(result);
                    }
                }   

            }
        }

        
        
        /// <summary>
        /// This checks each person name in the statement of distribution. A failing tuple adds
        /// CMN.PRIBEZA.GEN.430311; the usage required here is 'Contact', not 'MailRecipient'.
        /// </summary>
        protected virtual void ValidateRPStatementOfDistributionToBeneficiary_PersonNameDetailsCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, TRT2021 report) {
			System.Collections.Generic.HashSet<String> contextReferences = new System.Collections.Generic.HashSet<String>();
			if (tupleCollection != null)
            { 			
				foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement item in tupleCollection)
				{
                    if ((item.ChildElements == null) || (item.ChildElements.Count == 0) || (contexts == null) || !contexts.Contains(item.ChildElements[0].Context))
                    {
                        continue;
                    }

                    // Here condition is declared after the values are read and assigned the test
                    // directly instead of being seeded with true, which gives the same result.
                    IDictionary<String, SBRElement> itemPopulatedChildElementsMap = item.PopulatedChildElementsMap;

                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement personnametypecode = null;
                    String personnametypecode_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement currencycode = null;
                    String currencycode_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement usagecode = null;
                    String usagecode_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement title = null;
                    String title_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement namesuffix = null;
                    String namesuffix_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement familyname = null;
                    String familyname_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement givenname = null;
                    String givenname_value = null;
                    Au.Gov.Sbr.Xbrl.Metadata.SBRElement othergivenname = null;
                    String othergivenname_value = null;

                    // The person-name keys match the mail-recipient person check exactly; only the
                    // required usage value differs.
                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.PersonNameType.Code", out personnametypecode))
                    {
                        if (!personnametypecode.IsNil)
                            personnametypecode_value = personnametypecode.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.Currency.Code", out currencycode))
                    {
                        if (!currencycode.IsNil)
                            currencycode_value = currencycode.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.Usage.Code", out usagecode))
                    {
                        if (!usagecode.IsNil)
                            usagecode_value = usagecode.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.Title.Text", out title))
                    {
                        if (!title.IsNil)
                            title_value = title.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.NameSuffix.Text", out namesuffix))
                    {
                        if (!namesuffix.IsNil)
                            namesuffix_value = namesuffix.Value;
                    }

                    // As in the mail-recipient check, the family-name element, not its value,
                    // decides where the message is located.
                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.FamilyName.Text", out familyname))
                    {
                        if (!familyname.IsNil)
                            familyname_value = familyname.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.GivenName.Text", out givenname))
                    {
                        if (!givenname.IsNil)
                            givenname_value = givenname.Value;
                    }

                    if (itemPopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.OtherGivenName.Text", out othergivenname))
                    {
                        if (!othergivenname.IsNil)
                            othergivenname_value = othergivenname.Value;
                    }

                    // This has the same shape as the mail-recipient person rule. Traced: LGL, C,
                    // Contact → false, so no message. LGL, C, MailRecipient makes the usage part
                    // true, so a message is raised. A nil currency leaves null, so the LGL-and-C
                    // part is false and the message is raised whatever the usage.
                    bool? condition = ((((String.Equals(personnametypecode_value, "LGL") == true) && (String.Equals(currencycode_value, "C") == true)) == false) || (String.Equals(usagecode_value, "Contact") == false));
					
                    if (condition != null && (bool)condition)
                    {
                        // Location uses the family-name element or its would-be path under the
                        // tuple, and the RuleIdentifier differs from the Code in the same way as
                        // in the other name checks.
                        DataContracts.ProcessMessageDocument result = new DataContracts.ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.430311",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Individual name Type code, Currency code and Usage code must be present and correct",
                            LongDescription = "The Individual name of each person in each Statement of Distribution must have the Name Type code 'LGL' (legal), Currency Code 'C' (current) and Usage code 'Contact'. Please contact your software vendor in order to rectify this error.",
                            Location = familyname == null? DeriveSbrElementLocation(item, true) + "/tns:PersonNameDetails.FamilyName.Text": DeriveSbrElementLocation(familyname, false),
                            Parameters = new DataContracts.ProcessMessageParameters
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name="RuleIdentifier",
                                    Value="VR.PRIBEZA.TRT.432424"
                                }
                            }
                        };

                        // Parameters are added in the order type, currency, usage, so their names
                        // run TRT375, TRT377, TRT376 rather than in numeric order; reading them by
                        // position yields that order.
                        result.Parameters.Add(new DataContracts.ProcessMessageParameter{ Name = "TRT375", Value = personnametypecode_value });
                        result.Parameters.Add(new DataContracts.ProcessMessageParameter{ Name = "TRT377", Value = currencycode_value });
                        result.Parameters.Add(new DataContracts.ProcessMessageParameter{ Name = "TRT376", Value = usagecode_value });

                        // Each failing beneficiary person tuple adds its own message to the same
                        // errors list the other checks append to.
                        errors.Add(result);
                    }
                }   

            }
        }
    }
}
