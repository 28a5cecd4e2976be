/*
 * Validates the repeating tuples of a TRT2020 report: the mail recipient's person name,
 * organisation name and telephone, the address tuples, and the person and organisation names in
 * the statements of distribution. Each failure is added as a ProcessMessageDocument to the
 * caller's errors list. Every method follows the same path. It returns quietly on a null tuple
 * collection, keeps only tuples whose first child's context is among the given contexts, and reads
 * the wanted children by qualified name into local strings. It then compares the codes with fixed
 * literals and adds at most one error per failing tuple. The methods share no state except the
 * errors list, so their results do not depend on the order they are called in, and each is virtual
 * so a subclass can override one check alone.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    using System.Linq;
    using Au.Gov.Sbr.Xbrl;
    using Au.Gov.Sbr.Xbrl.Metadata;
    using DataContracts;
    using Decimal = System.Decimal;

	public partial class TRT2020Consumer
	{
        /// <summary>
        /// Checks each person-name tuple of the mail recipient. Name Type must be "LGL", Currency
        /// "C" and Usage "MailRecipient", and each failing tuple adds one CMN.PRIBEZA.GEN.430310
        /// entry. The errors list is only appended to, so entries added by earlier validators stay
        /// in place. A null tupleCollection or a null contexts argument produces no entries at all,
        /// so this method does not require the tuple to exist; it only judges tuples that are
        /// there.
        /// </summary>
        protected virtual void ValidateRPMailRecipient_PersonNameDetailsCollection(
            List<ProcessMessageDocument> errors,
            IEnumerable<SBRElement> tupleCollection,
            IEnumerable<SBRContext> contexts,
            TRT2020 report)
        {
            var contextRefs = new HashSet<String>();

            if (tupleCollection != null) 
            {
                // Tuples are handled one at a time and independently, so two bad person names give
                // two separate entries, each pointing at its own tuple.
                foreach (var currentTuple in tupleCollection) 
                {
                    // Only the first child's context decides whether a tuple belongs to the
                    // contexts being validated; the contexts of the other children are not looked
                    // at. A tuple with a null or empty child list fails this test and is skipped
                    // without any error.
                    if (currentTuple.ChildElements != null && currentTuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(currentTuple.ChildElements[0].Context))
                    {
                        // The lookups below use keys in "{namespace}LocalName" form and need an
                        // exact match. A key spelled even slightly differently never matches, so
                        // its value stays null and the code test then fails.
                        var children = currentTuple.PopulatedChildElementsMap;
                        var hasMissingChild = true;

                        // Each child gets a pair of locals: the element, kept so the error can
                        // point at it, and its string value. Both start as null, so a child that
                        // is not found leaves both null.
                        SBRElement personNameDetails_PersonNameType_CodeElement = null;
                        string personNameDetails_PersonNameType_Code = null;
                        SBRElement personNameDetails_Currency_CodeElement = null;
                        string personNameDetails_Currency_Code = null;
                        SBRElement personNameDetails_Usage_CodeElement = null;
                        string personNameDetails_Usage_Code = null;
                        SBRElement personNameDetails_Title_TextElement = null;
                        string personNameDetails_Title_Text = null;
                        SBRElement personNameDetails_NameSuffix_TextElement = null;
                        string personNameDetails_NameSuffix_Text = null;
                        SBRElement personNameDetails_FamilyName_TextElement = null;
                        string personNameDetails_FamilyName_Text = null;
                        SBRElement personNameDetails_GivenName_TextElement = null;
                        string personNameDetails_GivenName_Text = null;
                        SBRElement personNameDetails_OtherGivenName_TextElement = null;
                        string personNameDetails_OtherGivenName_Text = null;

                        // A child that is nil is treated exactly like a missing one: its value
                        // stays null. A null code then fails every equality test in the rule
                        // below, so an absent or nil Name Type, Currency or Usage code always
                        // raises CMN.PRIBEZA.GEN.430310.
                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.PersonNameType.Code", out personNameDetails_PersonNameType_CodeElement) && !personNameDetails_PersonNameType_CodeElement.IsNil)
                        {
                            personNameDetails_PersonNameType_Code = personNameDetails_PersonNameType_CodeElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.Currency.Code", out personNameDetails_Currency_CodeElement) && !personNameDetails_Currency_CodeElement.IsNil)
                        {
                            personNameDetails_Currency_Code = personNameDetails_Currency_CodeElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.Usage.Code", out personNameDetails_Usage_CodeElement) && !personNameDetails_Usage_CodeElement.IsNil)
                        {
                            personNameDetails_Usage_Code = personNameDetails_Usage_CodeElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.Title.Text", out personNameDetails_Title_TextElement) && !personNameDetails_Title_TextElement.IsNil)
                        {
                            personNameDetails_Title_Text = personNameDetails_Title_TextElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.NameSuffix.Text", out personNameDetails_NameSuffix_TextElement) && !personNameDetails_NameSuffix_TextElement.IsNil)
                        {
                            personNameDetails_NameSuffix_Text = personNameDetails_NameSuffix_TextElement.Value;
                        }

                        // Only the element reference from this lookup matters to the rule below:
                        // it decides where the error is located, while the family name text itself
                        // is not tested.
                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.FamilyName.Text", out personNameDetails_FamilyName_TextElement) && !personNameDetails_FamilyName_TextElement.IsNil)
                        {
                            personNameDetails_FamilyName_Text = personNameDetails_FamilyName_TextElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.GivenName.Text", out personNameDetails_GivenName_TextElement) && !personNameDetails_GivenName_TextElement.IsNil)
                        {
                            personNameDetails_GivenName_Text = personNameDetails_GivenName_TextElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.OtherGivenName.Text", out personNameDetails_OtherGivenName_TextElement) && !personNameDetails_OtherGivenName_TextElement.IsNil)
                        {
                            personNameDetails_OtherGivenName_Text = personNameDetails_OtherGivenName_TextElement.Value;
                        }


                        // String != in C# is an ordinal, case-sensitive comparison, so "lgl", "
                        // LGL" or "MailRecipient " each fail as surely as a wrong code. Example: a
                        // tuple with "LGL", "C" and "Contact" makes the third test true and adds
                        // one entry whose TRT331 parameter is "Contact". With "LGL", "C" and
                        // "MailRecipient" all three tests are false and nothing is added.
                        if (hasMissingChild && (
							personNameDetails_PersonNameType_Code != "LGL" 
							|| personNameDetails_Currency_Code != "C" 
							|| personNameDetails_Usage_Code != "MailRecipient"
						)) 
						{
							//CMN.PRIBEZA.GEN.430310	Individual name Type code, Currency code and Usage code must be present and correct	It is mandatory that the Name Type code is 'LGL' (legal), Currency Code is 'C' (current) and the usage code is set to 'MailRecipient'. It is expected that all software packages should be able to mandate completion of this field.
							var errMessage = "Individual name Type code, Currency code and Usage code must be present and correct";
							// When the family name element exists, the message points at it.
							// Otherwise the tuple's derived location gets
							// "/tns:PersonNameDetails.FamilyName.Text" appended, so the message
							// still names the place where the family name belongs.
							errors.Add(new ProcessMessageDocument()
								{
									Code = "CMN.PRIBEZA.GEN.430310",
									Severity = ProcessMessageSeverity.Error,
									Description = errMessage,
									Location = personNameDetails_FamilyName_TextElement == null ? DeriveSbrElementLocation(currentTuple, true) + "/tns:PersonNameDetails.FamilyName.Text"
										 : DeriveSbrElementLocation(personNameDetails_FamilyName_TextElement),
									Parameters = new ProcessMessageParameters()
									{
										new ProcessMessageParameter(){ Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432433" },
									},
									LongDescription = "The name of the person to whom notices should be sent must have the Name Type code 'LGL' (legal), Currency Code 'C' (current) and Usage code 'MailRecipient'." +
                                    				  " Please contact your software vendor in order to rectify this error."
								}.With(d => 
									{
										// The With callback runs on the finished document, so
										// these values come after RuleIdentifier in Parameters. A
										// code that was absent or nil is passed on as a parameter
										// with a null Value, not left out, so the entry always
										// carries these three parameters.
										d.Parameters.Add( new ProcessMessageParameter(){ Name = "TRT329", Value = personNameDetails_PersonNameType_Code});
										d.Parameters.Add( new ProcessMessageParameter(){ Name = "TRT369", Value = personNameDetails_Currency_Code});
										d.Parameters.Add( new ProcessMessageParameter(){ Name = "TRT331", Value = personNameDetails_Usage_Code});
									})
							);
						}

                    }
                }
            }
        }
        /// <summary>
        /// Checks each organisation-name tuple of the mail recipient. It requires Name Type "MN"
        /// and Currency "C", and adds one CMN.PRIBEZA.GEN.430304 entry per failing tuple.
        /// </summary>
        protected virtual void ValidateRPMailRecipient_OrganisationNameDetailsCollection(
            List<ProcessMessageDocument> errors,
            IEnumerable<SBRElement> tupleCollection,
            IEnumerable<SBRContext> contexts,
            TRT2020 report)
        {
            // The mail recipient's organisation names are filtered and read the same way as its
            // person names; only the keys, the literals and the reported codes differ.
            var contextRefs = new HashSet<String>();

            if (tupleCollection != null) 
            {
                foreach (var currentTuple in tupleCollection) 
                {
                    // As in the person-name check, a tuple whose first child is in another
                    // context, or that has no children, is passed over without a message.
                    if (currentTuple.ChildElements != null && currentTuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(currentTuple.ChildElements[0].Context))
                    {
                        var children = currentTuple.PopulatedChildElementsMap;
                        var hasMissingChild = true;

                        SBRElement organisationNameDetails_OrganisationalNameType_CodeElement = null;
                        string organisationNameDetails_OrganisationalNameType_Code = null;
                        SBRElement organisationNameDetails_Currency_CodeElement = null;
                        string organisationNameDetails_Currency_Code = null;
                        SBRElement organisationNameDetails_OrganisationalName_TextElement = null;
                        string organisationNameDetails_OrganisationalName_Text = null;

                        // Name Type and Currency are the only values the rule below compares. The
                        // organisation name element is read for its location.
                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.OrganisationalNameType.Code", out organisationNameDetails_OrganisationalNameType_CodeElement) && !organisationNameDetails_OrganisationalNameType_CodeElement.IsNil)
                        {
                            organisationNameDetails_OrganisationalNameType_Code = organisationNameDetails_OrganisationalNameType_CodeElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.Currency.Code", out organisationNameDetails_Currency_CodeElement) && !organisationNameDetails_Currency_CodeElement.IsNil)
                        {
                            organisationNameDetails_Currency_Code = organisationNameDetails_Currency_CodeElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.OrganisationalName.Text", out organisationNameDetails_OrganisationalName_TextElement) && !organisationNameDetails_OrganisationalName_TextElement.IsNil)
                        {
                            organisationNameDetails_OrganisationalName_Text = organisationNameDetails_OrganisationalName_TextElement.Value;
                        }


                        // Example: "MN" with "P" makes the second test true and adds an entry with
                        // TRT370 = "P". "mn" with "C" also fails, because the comparison is
                        // case-sensitive. A tuple with no Name Type child at all fails through its
                        // null value. An empty organisation name passes this rule, since its text
                        // is not tested.
                        if (hasMissingChild && (
							organisationNameDetails_OrganisationalNameType_Code != "MN" 
							|| organisationNameDetails_Currency_Code != "C" 
						)) 
						{
							//CMN.PRIBEZA.GEN.430304	Organisation Name Type code must be 'MN' and Currency Code must be 'C'	The organisation Name Type code must be 'MN' and the Currency Code must be 'C'
							var errMessage = "Organisation Name Type code must be 'MN' and Currency Code must be 'C'";
							// The location points at the organisation name text element. If that
							// child is missing, the location is built from the tuple's own
							// location plus the element's expected path, so it always names a
							// concrete spot.
							errors.Add(new ProcessMessageDocument()
								{
									Code = "CMN.PRIBEZA.GEN.430304",
									Severity = ProcessMessageSeverity.Error,
									Description = errMessage,
									Location = organisationNameDetails_OrganisationalName_TextElement == null ? DeriveSbrElementLocation(currentTuple, true) + "/tns:OrganisationNameDetails.OrganisationalName.Text"
										 : DeriveSbrElementLocation(organisationNameDetails_OrganisationalName_TextElement),
									Parameters = new ProcessMessageParameters()
									{
										new ProcessMessageParameter(){ Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432432" },
									},
									LongDescription = "The name of the non-individual partner to whom notices should be sent must have the Name Type code 'MN' (main) and Currency Code 'C' (current)." +
                                    				  " Please contact your software vendor in order to rectify this error."
								}.With(d => 
									{
										// Only the two tested codes are reported, under TRT330 and
										// TRT370, after the RuleIdentifier parameter. Null values
										// are passed on as they are.
										d.Parameters.Add( new ProcessMessageParameter(){ Name = "TRT330", Value = organisationNameDetails_OrganisationalNameType_Code});
										d.Parameters.Add( new ProcessMessageParameter(){ Name = "TRT370", Value = organisationNameDetails_Currency_Code});
                                        

									})
							);
						}

                    }
                }
            }
        }
        /// <summary>
        /// Checks each telephone tuple of the mail recipient. Usage must be exactly "03" and the
        /// service line must be "01" or "02". Each failing tuple adds one CMN.PRIBEZA.GEN.500131
        /// entry, located at the minimal number.
        /// </summary>
        protected virtual void ValidateRPMailRecipient_ElectronicContactTelephoneCollection(
            List<ProcessMessageDocument> errors,
            IEnumerable<SBRElement> tupleCollection,
            IEnumerable<SBRContext> contexts,
            TRT2020 report)
        {
            var contextRefs = new HashSet<String>();

            if (tupleCollection != null) 
            {
                foreach (var currentTuple in tupleCollection) 
                {
                    if (currentTuple.ChildElements != null && currentTuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(currentTuple.ChildElements[0].Context))
                    {
                        var children = currentTuple.PopulatedChildElementsMap;
                        var hasMissingChild = true;

                        SBRElement electronicContact_Telephone_Usage_CodeElement = null;
                        string electronicContact_Telephone_Usage_Code = null;
                        SBRElement electronicContact_Telephone_ServiceLine_CodeElement = null;
                        string electronicContact_Telephone_ServiceLine_Code = null;
                        SBRElement electronicContact_Telephone_Area_CodeElement = null;
                        string electronicContact_Telephone_Area_Code = null;
                        SBRElement electronicContact_Telephone_Minimal_NumberElement = null;
                        string electronicContact_Telephone_Minimal_Number = null;

                        // The four telephone children are read the same way as the name children:
                        // a child that is nil or missing leaves its value null.
                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.Usage.Code", out electronicContact_Telephone_Usage_CodeElement) && !electronicContact_Telephone_Usage_CodeElement.IsNil)
                        {
                            electronicContact_Telephone_Usage_Code = electronicContact_Telephone_Usage_CodeElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.ServiceLine.Code", out electronicContact_Telephone_ServiceLine_CodeElement) && !electronicContact_Telephone_ServiceLine_CodeElement.IsNil)
                        {
                            electronicContact_Telephone_ServiceLine_Code = electronicContact_Telephone_ServiceLine_CodeElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.Area.Code", out electronicContact_Telephone_Area_CodeElement) && !electronicContact_Telephone_Area_CodeElement.IsNil)
                        {
                            electronicContact_Telephone_Area_Code = electronicContact_Telephone_Area_CodeElement.Value;
                        }

                        // The minimal number element is read so the error can point at the number
                        // itself. The number's digits are not part of the test.
                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.Minimal.Number", out electronicContact_Telephone_Minimal_NumberElement) && !electronicContact_Telephone_Minimal_NumberElement.IsNil)
                        {
                            electronicContact_Telephone_Minimal_Number = electronicContact_Telephone_Minimal_NumberElement.Value;
                        }


                        // The usage test is an exact string comparison, while the service line
                        // goes through the anchored pattern ^(01|02)$. The anchors reject values
                        // such as "010" or " 01". IgnoreCase cannot widen what is accepted,
                        // because the pattern holds only digits. Example: "03" with "02" passes.
                        // "03" with "04" fails and reports TRT371 = "04". "3" with "01" fails,
                        // because "3" is not the string "03".
                        if (hasMissingChild && (
							electronicContact_Telephone_Usage_Code != "03" 
							|| !IsMatch(electronicContact_Telephone_ServiceLine_Code, @"^(01|02)$", RegexOptions.IgnoreCase)
						)) 
						{
							//CMN.PRIBEZA.GEN.500131	Telephone code must be present	The Telephone code must be '03'.
							var errMessage = "Telephone must include usage code '03' and service line code '01' or '02'.";
							// When there is no minimal number element, the location falls back to
							// the tuple's derived location with
							// "/tns:ElectronicContact.Telephone.Minimal.Number" appended.
							errors.Add(new ProcessMessageDocument()
								{
									Code = "CMN.PRIBEZA.GEN.500131",
									Severity = ProcessMessageSeverity.Error,
									Description = errMessage,
									Location = electronicContact_Telephone_Minimal_NumberElement == null ? DeriveSbrElementLocation(currentTuple, true) + "/tns:ElectronicContact.Telephone.Minimal.Number"
										 : DeriveSbrElementLocation(electronicContact_Telephone_Minimal_NumberElement),
									Parameters = new ProcessMessageParameters()
									{
										new ProcessMessageParameter(){ Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.500131" },
									}
								}.With(d => 
									{
										// Usage and service line are reported under TRT333 and
										// TRT371, the same two values the test above examined.
										d.Parameters.Add( new ProcessMessageParameter(){ Name = "TRT333", Value = electronicContact_Telephone_Usage_Code}); 
										d.Parameters.Add( new ProcessMessageParameter(){ Name = "TRT371", Value = electronicContact_Telephone_ServiceLine_Code});  
                                        

									})
							);
						}

                    }
                }
            }
        }
        protected virtual void ValidateRPOrganisationNameDetailsCollection2(
            List<ProcessMessageDocument> errors,
            IEnumerable<SBRElement> tupleCollection,
            IEnumerable<SBRContext> contexts,
            TRT2020 report)
        {
            var contextRefs = new HashSet<String>();

            if (tupleCollection != null) 
            {
                foreach (var currentTuple in tupleCollection) 
                {
                    if (currentTuple.ChildElements != null && currentTuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(currentTuple.ChildElements[0].Context))
                    {
                        var children = currentTuple.PopulatedChildElementsMap;
                    }
                }
            }
        }
        /// <summary>
        /// Checks each address tuple. A business address, one whose Usage is "BUS", must not carry
        /// Currency "P". Each tuple with that exact pair adds one CMN.PRIBEZA.GEN.430306 entry.
        /// </summary>
        protected virtual void ValidateRPAddressDetailsCollection2(
            List<ProcessMessageDocument> errors,
            IEnumerable<SBRElement> tupleCollection,
            IEnumerable<SBRContext> contexts,
            TRT2020 report)
        {
            var contextRefs = new HashSet<String>();

            if (tupleCollection != null) 
            {
                foreach (var currentTuple in tupleCollection) 
                {
                    if (currentTuple.ChildElements != null && currentTuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(currentTuple.ChildElements[0].Context))
                    {
                        var children = currentTuple.PopulatedChildElementsMap;
                        var hasMissingChild = true;

                        SBRElement addressDetails_Usage_CodeElement = null;
                        string addressDetails_Usage_Code = null;
                        SBRElement addressDetails_Currency_CodeElement = null;
                        string addressDetails_Currency_Code = null;
                        SBRElement addressDetails_OverseasAddress_IndicatorElement = null;
                        // The overseas indicator is held as a nullable bool, so an absent or nil
                        // indicator stays null and is never read as false.
                        bool? addressDetails_OverseasAddress_Indicator = null;
                        SBRElement addressDetails_Line1_TextElement = null;
                        string addressDetails_Line1_Text = null;
                        SBRElement addressDetails_Line2_TextElement = null;
                        string addressDetails_Line2_Text = null;
                        SBRElement addressDetails_Line3_TextElement = null;
                        string addressDetails_Line3_Text = null;
                        SBRElement addressDetails_Line4_TextElement = null;
                        string addressDetails_Line4_Text = null;
                        SBRElement addressDetails_LocalityName_TextElement = null;
                        string addressDetails_LocalityName_Text = null;
                        SBRElement addressDetails_Postcode_TextElement = null;
                        string addressDetails_Postcode_Text = null;
                        SBRElement addressDetails_StateOrTerritory_CodeElement = null;
                        string addressDetails_StateOrTerritory_Code = null;
                        SBRElement addressDetails_CountryName_TextElement = null;
                        string addressDetails_CountryName_Text = null;
                        SBRElement addressDetails_Country_CodeElement = null;
                        string addressDetails_Country_Code = null;

                        // All eleven address children are looked up by the same pattern. Only
                        // Usage and Currency feed the rule below, and Line1 feeds the location.
                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Usage.Code", out addressDetails_Usage_CodeElement) && !addressDetails_Usage_CodeElement.IsNil)
                        {
                            addressDetails_Usage_Code = addressDetails_Usage_CodeElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Currency.Code", out addressDetails_Currency_CodeElement) && !addressDetails_Currency_CodeElement.IsNil)
                        {
                            addressDetails_Currency_Code = addressDetails_Currency_CodeElement.Value;
                        }

                        // The indicator's text goes through ToBoolean only when the element exists
                        // and is not nil, so the conversion never sees a nil element.
                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.OverseasAddress.Indicator", out addressDetails_OverseasAddress_IndicatorElement) && !addressDetails_OverseasAddress_IndicatorElement.IsNil)
                        {
                            addressDetails_OverseasAddress_Indicator = ToBoolean(addressDetails_OverseasAddress_IndicatorElement.Value);
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line1.Text", out addressDetails_Line1_TextElement) && !addressDetails_Line1_TextElement.IsNil)
                        {
                            addressDetails_Line1_Text = addressDetails_Line1_TextElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line2.Text", out addressDetails_Line2_TextElement) && !addressDetails_Line2_TextElement.IsNil)
                        {
                            addressDetails_Line2_Text = addressDetails_Line2_TextElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line3.Text", out addressDetails_Line3_TextElement) && !addressDetails_Line3_TextElement.IsNil)
                        {
                            addressDetails_Line3_Text = addressDetails_Line3_TextElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line4.Text", out addressDetails_Line4_TextElement) && !addressDetails_Line4_TextElement.IsNil)
                        {
                            addressDetails_Line4_Text = addressDetails_Line4_TextElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.LocalityName.Text", out addressDetails_LocalityName_TextElement) && !addressDetails_LocalityName_TextElement.IsNil)
                        {
                            addressDetails_LocalityName_Text = addressDetails_LocalityName_TextElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Postcode.Text", out addressDetails_Postcode_TextElement) && !addressDetails_Postcode_TextElement.IsNil)
                        {
                            addressDetails_Postcode_Text = addressDetails_Postcode_TextElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.StateOrTerritory.Code", out addressDetails_StateOrTerritory_CodeElement) && !addressDetails_StateOrTerritory_CodeElement.IsNil)
                        {
                            addressDetails_StateOrTerritory_Code = addressDetails_StateOrTerritory_CodeElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.CountryName.Text", out addressDetails_CountryName_TextElement) && !addressDetails_CountryName_TextElement.IsNil)
                        {
                            addressDetails_CountryName_Text = addressDetails_CountryName_TextElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Country.Code", out addressDetails_Country_CodeElement) && !addressDetails_Country_CodeElement.IsNil)
                        {
                            addressDetails_Country_Code = addressDetails_Country_CodeElement.Value;
                        }


                        // Unlike the name rules, this test looks for one known bad pair instead of
                        // demanding the right values. "BUS" with "P" adds an entry. "BUS" with "C"
                        // passes, and so does "BUS" with a missing or nil currency, because null
                        // is not equal to "P". A "POS" address with "P" also passes. Both
                        // comparisons are ordinal, so "bus" with "P" is not caught either.
                        if (hasMissingChild && (
							addressDetails_Usage_Code == "BUS"
							&& addressDetails_Currency_Code == "P" 
						)) 
						{
							//CMN.PRIBEZA.GEN.430306	Business address Currency code must be 'C'	The currency code of the Business address must be 'C'
							var errMessage = "Business address Currency code must be 'C'";
							// This entry carries only the RuleIdentifier parameter, since there is
							// no With callback adding the code values. Its location is the first
							// address line, or the tuple's path with
							// "/tns:AddressDetails.Line1.Text" appended when that line is absent.
							errors.Add(new ProcessMessageDocument()
								{
									Code = "CMN.PRIBEZA.GEN.430306",
									Severity = ProcessMessageSeverity.Error,
									Description = errMessage,
									Location = addressDetails_Line1_TextElement == null ? DeriveSbrElementLocation(currentTuple, true) + "/tns:AddressDetails.Line1.Text"
												 : DeriveSbrElementLocation(addressDetails_Line1_TextElement),
									Parameters = new ProcessMessageParameters()
									{
										new ProcessMessageParameter(){ Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.430306" },
									},
									LongDescription = "The Business address of main business must have Currency Code 'C' (current)." +
                                    				  " Please contact your software vendor in order to rectify this error."
								});
						}

                    }
                }
            }
        }
        /// <summary>
        /// Checks each organisation-name tuple in the statements of distribution to beneficiaries.
        /// It uses the same "MN"/"C" rule as the mail recipient, but reports code
        /// CMN.PRIBEZA.GEN.430303 with the TRT380 and TRT381 values.
        /// </summary>
        protected virtual void ValidateRPStatementOfDistributionToBeneficiary_OrganisationNameDetailsCollection(
            List<ProcessMessageDocument> errors,
            IEnumerable<SBRElement> tupleCollection,
            IEnumerable<SBRContext> contexts,
            TRT2020 report)
        {
            var contextRefs = new HashSet<String>();

            if (tupleCollection != null) 
            {
                foreach (var currentTuple in tupleCollection) 
                {
                    // Each distribution statement's organisation tuples are filtered by the first
                    // child's context, like the mail recipient's, so a statement in another
                    // context is ignored entirely.
                    if (currentTuple.ChildElements != null && currentTuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(currentTuple.ChildElements[0].Context))
                    {
                        var children = currentTuple.PopulatedChildElementsMap;
                        var hasMissingChild = true;

                        SBRElement organisationNameDetails_OrganisationalNameType_CodeElement = null;
                        string organisationNameDetails_OrganisationalNameType_Code = null;
                        SBRElement organisationNameDetails_Currency_CodeElement = null;
                        string organisationNameDetails_Currency_Code = null;
                        SBRElement organisationNameDetails_OrganisationalName_TextElement = null;
                        string organisationNameDetails_OrganisationalName_Text = null;

                        // The three lookups match those in the mail recipient's organisation
                        // check, so a tuple that passes one check passes the other. Only the
                        // message code, rule identifier and parameter names differ.
                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.OrganisationalNameType.Code", out organisationNameDetails_OrganisationalNameType_CodeElement) && !organisationNameDetails_OrganisationalNameType_CodeElement.IsNil)
                        {
                            organisationNameDetails_OrganisationalNameType_Code = organisationNameDetails_OrganisationalNameType_CodeElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.Currency.Code", out organisationNameDetails_Currency_CodeElement) && !organisationNameDetails_Currency_CodeElement.IsNil)
                        {
                            organisationNameDetails_Currency_Code = organisationNameDetails_Currency_CodeElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.OrganisationalName.Text", out organisationNameDetails_OrganisationalName_TextElement) && !organisationNameDetails_OrganisationalName_TextElement.IsNil)
                        {
                            organisationNameDetails_OrganisationalName_Text = organisationNameDetails_OrganisationalName_TextElement.Value;
                        }


                        // Example: "MN" with "C" passes. "MN" with a nil Currency child fails,
                        // because the nil value was kept as null, and the entry reports TRT381
                        // with a null value.
                        if (hasMissingChild && (
							organisationNameDetails_OrganisationalNameType_Code != "MN" 
							|| organisationNameDetails_Currency_Code != "C" 
						)) 
						{
							//CMN.PRIBEZA.GEN.430303	Organisation Name Type code must be 'MN' and Currency Code must be 'C'	The organisation Name Type code must be 'MN' and the Currency Code must be 'C'
							var errMessage = "Organisation Name Type code must be 'MN' and Currency Code must be 'C'";
							// The location logic matches the other organisation check: it uses the
							// name text element if present, otherwise the tuple's path with that
							// element's name appended.
							errors.Add(new ProcessMessageDocument()
								{
									Code = "CMN.PRIBEZA.GEN.430303",
									Severity = ProcessMessageSeverity.Error,
									Description = errMessage,
									Location = organisationNameDetails_OrganisationalName_TextElement == null ? DeriveSbrElementLocation(currentTuple, true) + "/tns:OrganisationNameDetails.OrganisationalName.Text"
												 : DeriveSbrElementLocation(organisationNameDetails_OrganisationalName_TextElement),
									Parameters = new ProcessMessageParameters()
									{
										new ProcessMessageParameter(){ Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432422" },
									},
									LongDescription = "Each non-individual name within the Statement of Distribution must have the Name Type code 'MN' (main) and Currency Code 'C' (current)." +
                                    				  " Please contact your software vendor in order to rectify this error."
								}.With(d => 
									{
										// The same two codes are reported, under TRT380 and
										// TRT381, so messages from this check can be told apart
										// from the mail recipient's TRT330 and TRT370.
										d.Parameters.Add( new ProcessMessageParameter(){ Name = "TRT380", Value = organisationNameDetails_OrganisationalNameType_Code}); 
										d.Parameters.Add( new ProcessMessageParameter(){ Name = "TRT381", Value = organisationNameDetails_Currency_Code});  

									})
							);
						}

                    }
                }
            }
        }
        /// <summary>
        /// Checks each person-name tuple inside the statements of distribution against Name Type
        /// "LGL", Currency "C" and Usage "Contact". Each failing tuple adds one
        /// CMN.PRIBEZA.GEN.430311 entry with rule identifier VR.PRIBEZA.TRT.432424.
        /// </summary>
        protected virtual void ValidateRPStatementOfDistributionToBeneficiary_PersonNameDetailsCollection(
            List<ProcessMessageDocument> errors,
            IEnumerable<SBRElement> tupleCollection,
            IEnumerable<SBRContext> contexts,
            TRT2020 report)
        {
            var contextRefs = new HashSet<String>();

            if (tupleCollection != null) 
            {
                foreach (var currentTuple in tupleCollection) 
                {
                    if (currentTuple.ChildElements != null && currentTuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(currentTuple.ChildElements[0].Context))
                    {
                        // Children are read from the populated-child map by exact qualified name,
                        // as in the mail recipient's person check, so a nil or missing code
                        // becomes null and fails the equality tests below.
                        var children = currentTuple.PopulatedChildElementsMap;

                        SBRElement personNameDetails_PersonNameType_CodeElement = null;
                        string personNameDetails_PersonNameType_Code = null;
                        SBRElement personNameDetails_Currency_CodeElement = null;
                        string personNameDetails_Currency_Code = null;
                        SBRElement personNameDetails_Usage_CodeElement = null;
                        string personNameDetails_Usage_Code = null;
                        SBRElement personNameDetails_Title_TextElement = null;
                        string personNameDetails_Title_Text = null;
                        SBRElement personNameDetails_NameSuffix_TextElement = null;
                        string personNameDetails_NameSuffix_Text = null;
                        SBRElement personNameDetails_FamilyName_TextElement = null;
                        string personNameDetails_FamilyName_Text = null;
                        SBRElement personNameDetails_GivenName_TextElement = null;
                        string personNameDetails_GivenName_Text = null;
                        SBRElement personNameDetails_OtherGivenName_TextElement = null;
                        string personNameDetails_OtherGivenName_Text = null;

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.PersonNameType.Code", out personNameDetails_PersonNameType_CodeElement) && !personNameDetails_PersonNameType_CodeElement.IsNil)
                        {
                            personNameDetails_PersonNameType_Code = personNameDetails_PersonNameType_CodeElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.Currency.Code", out personNameDetails_Currency_CodeElement) && !personNameDetails_Currency_CodeElement.IsNil)
                        {
                            personNameDetails_Currency_Code = personNameDetails_Currency_CodeElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.Usage.Code", out personNameDetails_Usage_CodeElement) && !personNameDetails_Usage_CodeElement.IsNil)
                        {
                            personNameDetails_Usage_Code = personNameDetails_Usage_CodeElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.Title.Text", out personNameDetails_Title_TextElement) && !personNameDetails_Title_TextElement.IsNil)
                        {
                            personNameDetails_Title_Text = personNameDetails_Title_TextElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.NameSuffix.Text", out personNameDetails_NameSuffix_TextElement) && !personNameDetails_NameSuffix_TextElement.IsNil)
                        {
                            personNameDetails_NameSuffix_Text = personNameDetails_NameSuffix_TextElement.Value;
                        }

                        // The family name element is again kept mainly to place the error. Its
                        // text does not take part in the test.
                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.FamilyName.Text", out personNameDetails_FamilyName_TextElement) && !personNameDetails_FamilyName_TextElement.IsNil)
                        {
                            personNameDetails_FamilyName_Text = personNameDetails_FamilyName_TextElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.GivenName.Text", out personNameDetails_GivenName_TextElement) && !personNameDetails_GivenName_TextElement.IsNil)
                        {
                            personNameDetails_GivenName_Text = personNameDetails_GivenName_TextElement.Value;
                        }

                        if (children.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.OtherGivenName.Text", out personNameDetails_OtherGivenName_TextElement) && !personNameDetails_OtherGivenName_TextElement.IsNil)
                        {
                            personNameDetails_OtherGivenName_Text = personNameDetails_OtherGivenName_TextElement.Value;
                        }


                        // The required Usage here is "Contact", where the mail recipient's person
                        // check requires "MailRecipient", so a tuple can never pass both checks.
                        // Example: "LGL", "C", "MailRecipient" fails here and reports TRT376 =
                        // "MailRecipient". "LGL", "c", "Contact" fails on the case-sensitive
                        // currency test.
                        if (
							personNameDetails_PersonNameType_Code != "LGL" 
							|| personNameDetails_Currency_Code != "C" 
							|| personNameDetails_Usage_Code != "Contact"
						) 
						{
							//CMN.PRIBEZA.GEN.430311	Individual name Type code, Currency code and Usage code must be present and correct	It is mandatory that the Name Type code is 'LGL' (legal), Currency Code is 'C' (current) and the usage code is set to 'Contact'. It is expected that all software packages should be able to mandate completion of this field.
							var errMessage = "Individual name Type code, Currency code and Usage code must be present and correct";
							// One entry is added per failing tuple, so a statement listing several
							// badly coded people yields one message for each of them.
							errors.Add(new ProcessMessageDocument()
								{
									Code = "CMN.PRIBEZA.GEN.430311",
									Severity = ProcessMessageSeverity.Error,
									Description = errMessage,
									Location = personNameDetails_FamilyName_TextElement == null ? DeriveSbrElementLocation(currentTuple, true) + "/tns:PersonNameDetails.FamilyName.Text"
												 : DeriveSbrElementLocation(personNameDetails_FamilyName_TextElement),
									Parameters = new ProcessMessageParameters()
									{
										new ProcessMessageParameter(){ Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432424" },
									},
									LongDescription = "The Individual name of each person in each Statement of Distribution must have the Name Type code 'LGL' (legal), Currency Code 'C' (current) and Usage code 'Contact'." +
                                    				  " Please contact your software vendor in order to rectify this error."
								}.With(d => 
									{
										// The parameters are appended in the order TRT375, TRT377,
										// TRT376, which is name type, currency and then usage. A
										// consumer that reads them by position sees that order,
										// while reading by name is unaffected.
										d.Parameters.Add( new ProcessMessageParameter(){ Name = "TRT375", Value = personNameDetails_PersonNameType_Code});
										d.Parameters.Add( new ProcessMessageParameter(){ Name = "TRT377", Value = personNameDetails_Currency_Code});
										d.Parameters.Add( new ProcessMessageParameter(){ Name = "TRT376", Value = personNameDetails_Usage_Code});
									})
							);
						}

                    }
                }
            }
        }
	}
}
