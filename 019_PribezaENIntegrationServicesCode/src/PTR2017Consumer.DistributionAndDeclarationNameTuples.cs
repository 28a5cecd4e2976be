/*
 * Validates the tuples of a PTR2017 report's statement of distribution (person names, addresses,
 * organisation names) and its declaration signatory names, appending one ProcessMessageDocument
 * per failed rule to the caller's error list. Each method walks its tuple collection and skips
 * tuples that have no children or whose first child's context is not among the supplied contexts.
 * For the rest it reads selected children from PopulatedChildElementsMap by namespace-qualified
 * key, treating absent or nil children as null values, then runs checks that do not stop at the
 * first failure. A single tuple can therefore add several errors. Each error's Location points at
 * the relevant child when it exists, or otherwise at the tuple path plus the expected child name.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DataContracts;
using Au.Gov.Sbr.Xbrl.Metadata;

namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
    public partial class PTR2017Consumer
    {
        /// <summary>
        /// Validation rules for each tuple for RPStatementOfDistribution.PersonNameDetailsCollection
        /// </summary>
        /// <param name="errors">List of existing errors</param>
        /// <param name="tupleCollection">Valid tuples for RPStatementOfDistribution.PersonNameDetailsCollection</param>
        /// <param name="contexts">List of contexts in the XBRL document</param>
        /// <param name="report">XBRL report being validated</param>
        protected virtual void ValidateRPStatementOfDistribution_PersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2017 report)
        {
            var populatedElementsInReport = new HashSet<string>();

            // A null collection means there is nothing to check, and no error is raised for the
            // absence of tuples.
            if (tupleCollection != null)
            {
				// Declared once per call and reassigned for each failed rule; each assignment
				// builds a new document, so earlier errors already added to the list are
				// unaffected.
				ProcessMessageDocument processMessageDocument;
                foreach (var element in tupleCollection)
                {
                    // The checks run left to right and stop early, so ChildElements[0] is read
                    // only when the list is non-empty. A null contexts argument skips every tuple.
                    // A tuple whose first child belongs to a context outside contexts is skipped
                    // silently, so no person-name rule is reported for it.
                    if ( element.ChildElements != null && element.ChildElements.Count > 0 && contexts != null && contexts.Contains(element.ChildElements[0].Context))
                    {
                        // Lookups below go through this map, keyed by "{namespace URI}LocalName".
                        // A child stored under a different namespace version from the key used
                        // here is treated as absent.
                        var populatedChildElementsMap = element.PopulatedChildElementsMap;

                        // Nothing in this loop body sets this to false, so each rule below fires
                        // purely on its own condition.
                        bool elementIsValid = true;

                        // Each child gets a pair of variables: the SBRElement, used for error
                        // locations, and its string value, used by the rules. Both start as null,
                        // and they stay null when the child is missing.
                        SBRElement personNameDetailsPersonNameTypeCode = null;
                        string personNameDetailsPersonNameTypeCodeValue = null;
                        SBRElement personNameDetailsCurrencyCode = null;
                        string personNameDetailsCurrencyCodeValue = null;
                        SBRElement personNameDetailsUsageCode = null;
                        string personNameDetailsUsageCodeValue = null;
                        SBRElement personNameDetailsTitleText = null;
                        string personNameDetailsTitleTextValue = null;
                        SBRElement personNameDetailsNameSuffixText = null;
                        string personNameDetailsNameSuffixTextValue = null;
                        SBRElement personNameDetailsFamilyNameText = null;
                        string personNameDetailsFamilyNameTextValue = null;
                        SBRElement personNameDetailsGivenNameText = null;
                        string personNameDetailsGivenNameTextValue = null;
                        SBRElement personNameDetailsOtherGivenNameText = null;
                        string personNameDetailsOtherGivenNameTextValue = null;

                        // TryGetValue assigns the element even when it is nil, but the value is
                        // copied only for non-nil children. A nil child therefore gives a null
                        // value while the element itself is still used as the error location.
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}PersonNameDetails.PersonNameType.Code", out personNameDetailsPersonNameTypeCode) && !personNameDetailsPersonNameTypeCode.IsNil)
                        {
                            personNameDetailsPersonNameTypeCodeValue = personNameDetailsPersonNameTypeCode.Value;
                        }
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}PersonNameDetails.Currency.Code", out personNameDetailsCurrencyCode) && !personNameDetailsCurrencyCode.IsNil)
                        {
                            personNameDetailsCurrencyCodeValue = personNameDetailsCurrencyCode.Value;
                        }
                        // The usage code is looked up under the pyde.02.05 namespace, unlike the
                        // other person-name children, which use pyde.02.00.
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.05.data}PersonNameDetails.Usage.Code", out personNameDetailsUsageCode) && !personNameDetailsUsageCode.IsNil)
                        {
                            personNameDetailsUsageCodeValue = personNameDetailsUsageCode.Value;
                        }
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}PersonNameDetails.Title.Text", out personNameDetailsTitleText) && !personNameDetailsTitleText.IsNil)
                        {
                            personNameDetailsTitleTextValue = personNameDetailsTitleText.Value;
                        }
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}PersonNameDetails.NameSuffix.Text", out personNameDetailsNameSuffixText) && !personNameDetailsNameSuffixText.IsNil)
                        {
                            personNameDetailsNameSuffixTextValue = personNameDetailsNameSuffixText.Value;
                        }
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}PersonNameDetails.FamilyName.Text", out personNameDetailsFamilyNameText) && !personNameDetailsFamilyNameText.IsNil)
                        {
                            personNameDetailsFamilyNameTextValue = personNameDetailsFamilyNameText.Value;
                        }
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}PersonNameDetails.GivenName.Text", out personNameDetailsGivenNameText) && !personNameDetailsGivenNameText.IsNil)
                        {
                            personNameDetailsGivenNameTextValue = personNameDetailsGivenNameText.Value;
                        }
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}PersonNameDetails.OtherGivenName.Text", out personNameDetailsOtherGivenNameText) && !personNameDetailsOtherGivenNameText.IsNil)
                        {
                            personNameDetailsOtherGivenNameTextValue = personNameDetailsOtherGivenNameText.Value;
                        }
                        
                        // IsNullOrWhiteSpace treats a missing child, a nil child, "" and "   "
                        // alike, so any of them raises 410216.
                        if (elementIsValid && String.IsNullOrWhiteSpace(personNameDetailsPersonNameTypeCodeValue))
                        {
							// If the name type child exists but is blank or nil, Location uses
							// that child. If it is absent, Location is the tuple's own location
							// with "/pyde.02.00:PersonNameDetails.PersonNameType.Code" appended.
							processMessageDocument = new ProcessMessageDocument
							{
								Code = "CMN.PRIBEZA.GEN.410216",
								Severity = ProcessMessageSeverity.Error,
								Description = "Person NameType code must be present",
								Location = personNameDetailsPersonNameTypeCode != null ? DeriveSbrElementLocation(personNameDetailsPersonNameTypeCode, false) : (DeriveSbrElementLocation(element, true) + "/pyde.02.00:PersonNameDetails.PersonNameType.Code"),
								Parameters = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter{ Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410216"},
								}
							};
							
							// The reported PTR235 value is whatever was read, which may be null or
							// whitespace here.
							processMessageDocument.Parameters.Add(new ProcessMessageParameter { Name = "PTR235", Value = personNameDetailsPersonNameTypeCodeValue });
							
                            // Adding to the caller's list instead of returning lets every tuple
                            // and every rule contribute its errors in one pass.
                            errors.Add(processMessageDocument);
                        }

						// String != is ordinal and case-sensitive, and null differs from any
						// literal. For example, Type "LGL", Currency "C", Usage "contact" fires
						// this rule. A missing name type fires both 410216 and this rule, because
						// null != "LGL".
						if (elementIsValid && (
							personNameDetailsPersonNameTypeCodeValue != "LGL" ||
							personNameDetailsCurrencyCodeValue != "C" ||
							personNameDetailsUsageCodeValue != "Contact"))
						{
							// Location is anchored on the family name child, not on any of the
							// three codes being tested. When the family name is absent, the tuple
							// path plus the FamilyName.Text suffix is used.
							processMessageDocument = new ProcessMessageDocument
							{
								Code = "CMN.PRIBEZA.GEN.430311",
								Severity = ProcessMessageSeverity.Error,
								Description = "Individual name Type code, Currency code and Usage code must be present and correct",
								LongDescription = "The Individual name of each person in each Statement of Distribution must have the Name Type code 'LGL' (legal), Currency Code 'C' (current) and Usage code 'Contact'. Please contact your software vendor in order to rectify this error.",
								Location = personNameDetailsFamilyNameText != null ? DeriveSbrElementLocation(personNameDetailsFamilyNameText, false) : (DeriveSbrElementLocation(element, true) + "/pyde.02.00:PersonNameDetails.FamilyName.Text"),
								Parameters = new ProcessMessageParameters
								{
									new ProcessMessageParameter{ Name = "RuleIdentifier", Value = "VR.PRIBEZA.PTR.430311"},
								}
                                
							};
											
							// All three code values are attached as parameters so the message
							// shows exactly what was received, including nulls.
							processMessageDocument.Parameters.Add(new ProcessMessageParameter { Name = "PTR235", Value = personNameDetailsPersonNameTypeCodeValue });
							processMessageDocument.Parameters.Add(new ProcessMessageParameter { Name = "PTR267", Value = personNameDetailsCurrencyCodeValue });
							processMessageDocument.Parameters.Add(new ProcessMessageParameter { Name = "PTR310", Value = personNameDetailsUsageCodeValue });
                            errors.Add(processMessageDocument);
                        }

                    }
                }
			}

        }
        /// <summary>
        /// Validation rules for each tuple for RPStatementOfDistribution.AddressDetailsCollection
        /// </summary>
        /// <param name="errors">List of existing errors</param>
        /// <param name="tupleCollection">Valid tuples for RPStatementOfDistribution.AddressDetailsCollection</param>
        /// <param name="contexts">List of contexts in the XBRL document</param>
        /// <param name="report">XBRL report being validated</param>
        protected virtual void ValidateRPStatementOfDistribution_AddressDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2017 report)
        {
            var populatedElementsInReport = new HashSet<string>();

            if (tupleCollection != null)
            {
				ProcessMessageDocument processMessageDocument;
                foreach (var element in tupleCollection)
                {
                    // Same guard as the person-name method: an empty or null child list, null
                    // contexts, or a first child in an unlisted context all cause the tuple to be
                    // skipped.
                    if ( element.ChildElements != null && element.ChildElements.Count > 0 && contexts != null && contexts.Contains(element.ChildElements[0].Context))
                    {
                        var populatedChildElementsMap = element.PopulatedChildElementsMap;

                        bool elementIsValid = true;

                        // Each variable pair holds the element (for locating errors) and its
                        // value. The overseas indicator is kept as a nullable bool instead of a
                        // string.
                        SBRElement addressDetailsCurrencyCode = null;
                        string addressDetailsCurrencyCodeValue = null;
                        SBRElement addressDetailsUsageCode = null;
                        string addressDetailsUsageCodeValue = null;
                        SBRElement addressDetailsOverseasAddressIndicator = null;
                        bool? addressDetailsOverseasAddressIndicatorValue = null;
                        SBRElement addressDetailsLine1Text = null;
                        string addressDetailsLine1TextValue = null;
                        SBRElement addressDetailsLine2Text = null;
                        string addressDetailsLine2TextValue = null;
                        SBRElement addressDetailsLine3Text = null;
                        string addressDetailsLine3TextValue = null;
                        SBRElement addressDetailsLine4Text = null;
                        string addressDetailsLine4TextValue = null;
                        SBRElement addressDetailsLocalityNameText = null;
                        string addressDetailsLocalityNameTextValue = null;
                        SBRElement addressDetailsPostcodeText = null;
                        string addressDetailsPostcodeTextValue = null;
                        SBRElement addressDetailsStateOrTerritoryCode = null;
                        string addressDetailsStateOrTerritoryCodeValue = null;
                        SBRElement addressDetailsCountryName1Text = null;
                        string addressDetailsCountryName1TextValue = null;
                        SBRElement addressDetailsCountryCode = null;
                        string addressDetailsCountryCodeValue = null;

                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.Currency.Code", out addressDetailsCurrencyCode) && !addressDetailsCurrencyCode.IsNil)
                        {
                            addressDetailsCurrencyCodeValue = addressDetailsCurrencyCode.Value;
                        }
                        // The usage code comes from the pyde.02.01 namespace, while the country
                        // name and country code below come from pyde.02.08. Children under other
                        // versions would not be found.
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.01.data}AddressDetails.Usage.Code", out addressDetailsUsageCode) && !addressDetailsUsageCode.IsNil)
                        {
                            addressDetailsUsageCodeValue = addressDetailsUsageCode.Value;
                        }
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.OverseasAddress.Indicator", out addressDetailsOverseasAddressIndicator) && !addressDetailsOverseasAddressIndicator.IsNil)
                        {
                            // The indicator's text is converted through ToBoolean; it stays null
                            // when the child is absent or nil.
                            addressDetailsOverseasAddressIndicatorValue = ToBoolean(addressDetailsOverseasAddressIndicator.Value);
                        }
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.Line1.Text", out addressDetailsLine1Text) && !addressDetailsLine1Text.IsNil)
                        {
                            addressDetailsLine1TextValue = addressDetailsLine1Text.Value;
                        }
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.Line2.Text", out addressDetailsLine2Text) && !addressDetailsLine2Text.IsNil)
                        {
                            addressDetailsLine2TextValue = addressDetailsLine2Text.Value;
                        }
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.Line3.Text", out addressDetailsLine3Text) && !addressDetailsLine3Text.IsNil)
                        {
                            addressDetailsLine3TextValue = addressDetailsLine3Text.Value;
                        }
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.Line4.Text", out addressDetailsLine4Text) && !addressDetailsLine4Text.IsNil)
                        {
                            addressDetailsLine4TextValue = addressDetailsLine4Text.Value;
                        }
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.LocalityName.Text", out addressDetailsLocalityNameText) && !addressDetailsLocalityNameText.IsNil)
                        {
                            addressDetailsLocalityNameTextValue = addressDetailsLocalityNameText.Value;
                        }
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.Postcode.Text", out addressDetailsPostcodeText) && !addressDetailsPostcodeText.IsNil)
                        {
                            addressDetailsPostcodeTextValue = addressDetailsPostcodeText.Value;
                        }
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.StateOrTerritory.Code", out addressDetailsStateOrTerritoryCode) && !addressDetailsStateOrTerritoryCode.IsNil)
                        {
                            addressDetailsStateOrTerritoryCodeValue = addressDetailsStateOrTerritoryCode.Value;
                        }
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.08.data}AddressDetails.CountryName.Text", out addressDetailsCountryName1Text) && !addressDetailsCountryName1Text.IsNil)
                        {
                            addressDetailsCountryName1TextValue = addressDetailsCountryName1Text.Value;
                        }
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.08.data}AddressDetails.Country.Code", out addressDetailsCountryCode) && !addressDetailsCountryCode.IsNil)
                        {
                            addressDetailsCountryCodeValue = addressDetailsCountryCode.Value;
                        }
                        
                        // A blank, nil or missing currency code raises 410148. That also makes the
                        // 431052 check below fail, since null differs from "C".
                        if (elementIsValid && String.IsNullOrWhiteSpace(addressDetailsCurrencyCodeValue))
                        {
							// No parameters beyond the rule identifier are added here, unlike the
							// person-name rules.
							processMessageDocument = new ProcessMessageDocument
							{
								Code = "CMN.PRIBEZA.GEN.410148",
								Severity = ProcessMessageSeverity.Error,
								Description = "Address Currency Code must be present if an Address is present.",
								Location = addressDetailsCurrencyCode != null ? DeriveSbrElementLocation(addressDetailsCurrencyCode, false) : (DeriveSbrElementLocation(element, true) + "/pyde.02.00:AddressDetails.Currency.Code"),
								Parameters = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter{ Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410148"},
								}
                                
							};
                            errors.Add(processMessageDocument);
                        }

						// This rule applies only when a currency code is present, so it never
						// fires together with 410148. The pattern with IgnoreCase accepts "C",
						// "c", "P" or "p". For example, "X" fires it.
						if (elementIsValid && !String.IsNullOrWhiteSpace(addressDetailsCurrencyCodeValue) && !IsMatch(addressDetailsCurrencyCodeValue, @"^(C|P)$", RegexOptions.IgnoreCase))
						{
							processMessageDocument = new ProcessMessageDocument
							{
								Code = "CMN.PRIBEZA.GEN.428202",
								Severity = ProcessMessageSeverity.Error,
								Description = "Address currency code must be \"C\" or \"P\"",
								Location = addressDetailsCurrencyCode != null ? DeriveSbrElementLocation(addressDetailsCurrencyCode, false) : (DeriveSbrElementLocation(element, true) + "/pyde.02.00:AddressDetails.Currency.Code"),
								Parameters = new ProcessMessageParameters
								{
									new ProcessMessageParameter{ Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.428202"},
								}
                                
							};
							errors.Add(processMessageDocument);
						}

						// The currency code is compared with "C" by ordinal equality, so "c"
						// passes 428202 but still fires this rule. "P" also fires it. The usage
						// code must match BUS or RES, ignoring case.
						if (elementIsValid && (
							!IsMatch(addressDetailsUsageCodeValue, @"^(BUS|RES)$", RegexOptions.IgnoreCase) ||
							addressDetailsCurrencyCodeValue != "C"))
						{
							processMessageDocument = new ProcessMessageDocument
							{
								Code = "CMN.PRIBEZA.PTR.431052",
								Severity = ProcessMessageSeverity.Error,
								Description = "Address usage code must be 'BUS' OR 'RES' and Currency Code must be 'C'",
								Location = addressDetailsLine1Text != null ? DeriveSbrElementLocation(addressDetailsLine1Text, false) : (DeriveSbrElementLocation(element, true) + "/pyde.02.00:AddressDetails.Line1.Text"),
								Parameters = new ProcessMessageParameters
								{
									new ProcessMessageParameter{ Name = "RuleIdentifier", Value = "VR.PRIBEZA.PTR.431052"},
								}
                                
							};
							errors.Add(processMessageDocument);
						}

                    }
                }
			}

        }
        /// <summary>
        /// Validation rules for each tuple for RPStatementOfDistribution.OrganisationNameDetailsCollection
        /// </summary>
        /// <param name="errors">List of existing errors</param>
        /// <param name="tupleCollection">Valid tuples for RPStatementOfDistribution.OrganisationNameDetailsCollection</param>
        /// <param name="contexts">List of contexts in the XBRL document</param>
        /// <param name="report">XBRL report being validated</param>
        protected virtual void ValidateRPStatementOfDistribution_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2017 report)
        {
            var populatedElementsInReport = new HashSet<string>();

            if (tupleCollection != null)
            {
				ProcessMessageDocument processMessageDocument;
                foreach (var element in tupleCollection)
                {
                    // Same per-tuple guard as the other collections: only tuples with children
                    // whose first child's context is listed are validated.
                    if ( element.ChildElements != null && element.ChildElements.Count > 0 && contexts != null && contexts.Contains(element.ChildElements[0].Context))
                    {
                        var populatedChildElementsMap = element.PopulatedChildElementsMap;

                        bool elementIsValid = true;

                        SBRElement organisationNameDetailsCurrencyCode = null;
                        string organisationNameDetailsCurrencyCodeValue = null;
                        SBRElement organisationalNameTypeCode = null;
                        string organisationalNameTypeCodeValue = null;
                        SBRElement organisationalNameText = null;
                        string organisationalNameTextValue = null;

                        // All three organisation-name children are read from the pyde.02.00
                        // namespace. Absent or nil children leave their values null.
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}OrganisationNameDetails.Currency.Code", out organisationNameDetailsCurrencyCode) && !organisationNameDetailsCurrencyCode.IsNil)
                        {
                            organisationNameDetailsCurrencyCodeValue = organisationNameDetailsCurrencyCode.Value;
                        }
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}OrganisationNameDetails.OrganisationalNameType.Code", out organisationalNameTypeCode) && !organisationalNameTypeCode.IsNil)
                        {
                            organisationalNameTypeCodeValue = organisationalNameTypeCode.Value;
                        }
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}OrganisationNameDetails.OrganisationalName.Text", out organisationalNameText) && !organisationalNameText.IsNil)
                        {
                            organisationalNameTextValue = organisationalNameText.Value;
                        }
                        
                        // A blank or missing currency code raises 410140. It also guarantees that
                        // 430303 fires below, because null is not equal to "C".
                        if (elementIsValid && String.IsNullOrWhiteSpace(organisationNameDetailsCurrencyCodeValue))
                        {
							processMessageDocument = new ProcessMessageDocument
							{
								Code = "CMN.PRIBEZA.GEN.410140",
								Severity = ProcessMessageSeverity.Error,
								Description = "Organisation Name Currency Code must be present",
								Location = organisationNameDetailsCurrencyCode != null ? DeriveSbrElementLocation(organisationNameDetailsCurrencyCode, false) : (DeriveSbrElementLocation(element, true) + "/pyde.02.00:OrganisationNameDetails.Currency.Code"),
								Parameters = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter{ Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410140"},
								}
							};
							
							// PTR269 carries the raw currency value, which is null or whitespace
							// when this rule fires.
							processMessageDocument.Parameters.Add(new ProcessMessageParameter { Name = "PTR269", Value = organisationNameDetailsCurrencyCodeValue });
							
                            errors.Add(processMessageDocument);
                        }

                        // This check runs regardless of whether the organisational name text is
                        // present, so a blank name type always raises 410147.
                        if (elementIsValid && String.IsNullOrWhiteSpace(organisationalNameTypeCodeValue))
                        {
							processMessageDocument = new ProcessMessageDocument
							{
								Code = "CMN.PRIBEZA.GEN.410147",
								Severity = ProcessMessageSeverity.Error,
								Description = "Name Type Code must be present if Name of the Interposed Entity is present.",
								Location = organisationalNameTypeCode != null ? DeriveSbrElementLocation(organisationalNameTypeCode, false) : (DeriveSbrElementLocation(element, true) + "/pyde.02.00:OrganisationNameDetails.OrganisationalNameType.Code"),
								Parameters = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter{ Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410147"},
								}
							};
							
							processMessageDocument.Parameters.Add(new ProcessMessageParameter { Name = "PTR236", Value = organisationalNameTypeCodeValue });
							
                            errors.Add(processMessageDocument);
                        }

						// This rule only fires for a present currency code, so it never overlaps
						// with 410140. "P" passes here but still fails 430303, which requires
						// exactly "C".
						if (elementIsValid && !String.IsNullOrWhiteSpace(organisationNameDetailsCurrencyCodeValue) && !IsMatch(organisationNameDetailsCurrencyCodeValue, @"^(C|P)$", RegexOptions.IgnoreCase))
						{
							processMessageDocument = new ProcessMessageDocument
							{
								Code = "CMN.PRIBEZA.GEN.430850",
								Severity = ProcessMessageSeverity.Error,
								Description = "Orgnaisation name Currency code must be 'C' or 'P'",
								LongDescription = "Organisation Name Details Currency Code must be 'C' for current organisation name or 'P' for previous organisation name",
								Location = organisationNameDetailsCurrencyCode != null ? DeriveSbrElementLocation(organisationNameDetailsCurrencyCode, false) : (DeriveSbrElementLocation(element, true) + "/pyde.02.00:OrganisationNameDetails.Currency.Code"),
								Parameters = new ProcessMessageParameters
								{
									new ProcessMessageParameter{ Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.430850"},
								}
                                
							};
							
							processMessageDocument.Parameters.Add(new ProcessMessageParameter { Name = "PTR269", Value = organisationNameDetailsCurrencyCodeValue });
							errors.Add(processMessageDocument);
						}

						// Both comparisons are ordinal and case-sensitive. For example, type "mn"
						// with currency "C", or type "MN" with currency "P", fires this rule. A
						// missing type fires both 410147 and this rule.
						if (elementIsValid && (
							organisationalNameTypeCodeValue != "MN" ||
							organisationNameDetailsCurrencyCodeValue != "C"))
						{
							// Location is anchored on the organisational name text, or on the
							// tuple path plus OrganisationalName.Text when that text is absent.
							processMessageDocument = new ProcessMessageDocument
							{
								Code = "CMN.PRIBEZA.GEN.430303",
								Severity = ProcessMessageSeverity.Error,
								Description = "Organisation Name Type code must be 'MN' and Currency Code must be 'C'",
								LongDescription = "Each non-individual name within the Statement of Distribution must have the Name Type code 'MN' (main) and Currency Code 'C' (current). Please contact your software vendor in order to rectify this error.",
								Location = organisationalNameText != null ? DeriveSbrElementLocation(organisationalNameText, false) : (DeriveSbrElementLocation(element, true) + "/pyde.02.00:OrganisationNameDetails.OrganisationalName.Text"),
								Parameters = new ProcessMessageParameters
								{
									new ProcessMessageParameter{ Name = "RuleIdentifier", Value = "VR.PRIBEZA.PTR.430303"},
								}
                                
							};
											
							// Both code values are attached so the message shows the received type
							// and currency, even when either is null.
							processMessageDocument.Parameters.Add(new ProcessMessageParameter { Name = "PTR236", Value = organisationalNameTypeCodeValue });
							processMessageDocument.Parameters.Add(new ProcessMessageParameter { Name = "PTR269", Value = organisationNameDetailsCurrencyCodeValue });
                            errors.Add(processMessageDocument);
                        }

                    }
                }
			}

        }
        /// <summary>
        /// Validation rules for each tuple for RPStatementOfDistribution.AddressDetailsCollection1
        /// </summary>
        /// <param name="errors">List of existing errors</param>
        /// <param name="tupleCollection">Valid tuples for RPStatementOfDistribution.AddressDetailsCollection1</param>
        /// <param name="contexts">List of contexts in the XBRL document</param>
        /// <param name="report">XBRL report being validated</param>
        protected virtual void ValidateRPStatementOfDistribution_AddressDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2017 report)
        {
            var populatedElementsInReport = new HashSet<string>();

            if (tupleCollection != null)
            {
                foreach (var element in tupleCollection)
                {
                    if ( element.ChildElements != null && element.ChildElements.Count > 0 && contexts != null && contexts.Contains(element.ChildElements[0].Context))
                    {
                        var populatedChildElementsMap = element.PopulatedChildElementsMap;

                        bool elementIsValid = true;

                        
                    }
                }
			}

        }
        /// <summary>
        /// Validation rules for each tuple for RPDeclaration.PersonUnstructuredNameCollection
        /// </summary>
        /// <param name="errors">List of existing errors</param>
        /// <param name="tupleCollection">Valid tuples for RPDeclaration.PersonUnstructuredNameCollection</param>
        /// <param name="contexts">List of contexts in the XBRL document</param>
        /// <param name="report">XBRL report being validated</param>
        protected virtual void ValidateRPDeclaration_PersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2017 report)
        {
            var populatedElementsInReport = new HashSet<string>();

            if (tupleCollection != null)
            {
				ProcessMessageDocument processMessageDocument;
                foreach (var element in tupleCollection)
                {
                    // Same context and child-count guard as the distribution methods; declaration
                    // tuples failing it produce no errors.
                    if ( element.ChildElements != null && element.ChildElements.Count > 0 && contexts != null && contexts.Contains(element.ChildElements[0].Context))
                    {
                        var populatedChildElementsMap = element.PopulatedChildElementsMap;

                        bool elementIsValid = true;

                        SBRElement personUnstructuredNameUsageCode = null;
                        string personUnstructuredNameUsageCodeValue = null;
                        SBRElement personUnstructuredNameFullNameText = null;
                        string personUnstructuredNameFullNameTextValue = null;

                        // The usage code comes from pyde.02.05 and the full name from pyde.02.00.
                        // Nil children leave their values null.
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.05.data}PersonUnstructuredName.Usage.Code", out personUnstructuredNameUsageCode) && !personUnstructuredNameUsageCode.IsNil)
                        {
                            personUnstructuredNameUsageCodeValue = personUnstructuredNameUsageCode.Value;
                        }
                        if (populatedChildElementsMap.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}PersonUnstructuredName.FullName.Text", out personUnstructuredNameFullNameText) && !personUnstructuredNameFullNameText.IsNil)
                        {
                            personUnstructuredNameFullNameTextValue = personUnstructuredNameFullNameText.Value;
                        }
                        
                        // Because elementIsValid stays true, this fires when either the usage code
                        // or the full name is blank, nil or missing. For example, usage
                        // "DeclarationSignatory" with no full name fires it.
                        if (elementIsValid && String.IsNullOrWhiteSpace(personUnstructuredNameUsageCodeValue) || String.IsNullOrWhiteSpace(personUnstructuredNameFullNameTextValue))
                        {
							// Location always prefers the usage code child, even when the blank
							// field is the full name. When usage code is absent, the tuple path
							// plus the pyde.02.05 usage suffix is used.
							processMessageDocument = new ProcessMessageDocument
							{
								Code = "CMN.PRIBEZA.GEN.000243",
								Severity = ProcessMessageSeverity.Error,
								Description = "Both person unstructured name usage code and name must be provided",
								Location = personUnstructuredNameUsageCode != null ? DeriveSbrElementLocation(personUnstructuredNameUsageCode, false) : (DeriveSbrElementLocation(element, true) + "/pyde.02.05:PersonUnstructuredName.Usage.Code"),
								Parameters = new ProcessMessageParameters
								{
                                    new ProcessMessageParameter{ Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.000243"},
								}
							};
							
							// Both values are attached, so the message shows which of the two was
							// blank.
							processMessageDocument.Parameters.Add(new ProcessMessageParameter { Name = "PTR260", Value = personUnstructuredNameUsageCodeValue });
							processMessageDocument.Parameters.Add(new ProcessMessageParameter { Name = "PTR264", Value = personUnstructuredNameFullNameTextValue });
							
                            errors.Add(processMessageDocument);
                        }

						// An ordinal exact match is required: "declarationsignatory" or a missing
						// usage code fires this rule. A missing usage code therefore also fires
						// 000243 above.
						if (elementIsValid && personUnstructuredNameUsageCodeValue != "DeclarationSignatory")
						{
							processMessageDocument = new ProcessMessageDocument
							{
								Code = "CMN.PRIBEZA.GEN.436279",
								Severity = ProcessMessageSeverity.Error,
								Description = "Declaration name must have a usage code of 'DeclarationSignatory'",
								Location = personUnstructuredNameUsageCode != null ? DeriveSbrElementLocation(personUnstructuredNameUsageCode, false) : (DeriveSbrElementLocation(element, true) + "/pyde.02.05:PersonUnstructuredName.Usage.Code"),
								Parameters = new ProcessMessageParameters
								{
									new ProcessMessageParameter{ Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.436279"},
								}
                                
							};
											
							// Only the usage code is attached as a parameter here; the full name
							// plays no part in this rule.
							processMessageDocument.Parameters.Add(new ProcessMessageParameter { Name = "PTR260", Value = personUnstructuredNameUsageCodeValue });
                            errors.Add(processMessageDocument);
                        }

                    }
                }
			}

        }
    }
}
