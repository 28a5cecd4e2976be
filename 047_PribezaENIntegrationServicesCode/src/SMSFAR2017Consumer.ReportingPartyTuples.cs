using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentInterfaces;
using DataContracts;
using Au.Gov.Sbr.Xbrl;
using Au.Gov.Sbr.Xbrl.Metadata;

namespace Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR
{
	public partial class SMSFAR2017Consumer
	{
		#region OrganisationNameDetailsCollection Validation
		/// <summary>
		/// Each tuple is validated on its own, and errors are appended to the shared list in rule
		/// order: currency present, name type present, then currency code C or P. A tuple with a
		/// blank currency and a blank name type gets two errors.
		/// </summary>
		protected virtual void ValidateRPOrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2017 report)
		{
			/* **vr
SMSFAR399:
Rule Name: Validate current OrganisationNameDetails Currency for a Trust Interest on a partner
Rule Identifier(s): VR.PRIBEZA.GEN.410140, VR.PRIBEZA.GEN.410147, VR.PRIBEZA.GEN.430850
Rule Description: Organisation Name Currency Code should be 'C' or Organisation Name Type 'NAM' | 
	Name Type Code must be present if Name of the Interposed Entity is present. | 
	Orgnaisation name Currency code must be 'C' or 'P'
Message Parameters: 
SMSFAR295:
Rule Name: Validate previous OrganisationNameDetails Currency for a Trust Interest on a partner
Rule Identifier(s): VR.PRIBEZA.GEN.410140, VR.PRIBEZA.GEN.410147, VR.PRIBEZA.GEN.430850
Rule Description: Organisation Name Currency Code should be 'C' or Organisation Name Type 'NAM' | 
	Name Type Code must be present if Name of the Interposed Entity is present. | 
	Orgnaisation name Currency code must be 'C' or 'P'
Message Parameters: 
* **/

			#region COLLECTION_VALIDATION

			var collectionXpaths = new HashSet<string>();

			// A null collection means there is nothing to validate and no error is raised, not
			// even for required fields.
			if (tupleCollection != null)
			{
				#region RuleImplementation(s)
				
				// Errors come out in the collection's enumeration order, one tuple at a time, and
				// each tuple's errors stay together in rule order.
				foreach (var tuple in tupleCollection)
				{
					// Only tuples whose first child belongs to one of the given contexts are
					// checked. Tuples with no children, or a null contexts argument, are skipped
					// without an error. Only the first child's context is checked, not the others.
					if
						(
							tuple.ChildElements != null &&
							tuple.ChildElements.Count > 0 &&
							contexts != null &&
							contexts.Contains(tuple.ChildElements[0].Context)
						)
					{
							// This map holds only populated children. TryGetValue failing and an
							// element flagged IsNil both leave the string null, so the rules
							// cannot tell absent from nil.
							var propertiesMap = tuple.PopulatedChildElementsMap;
							// It is declared without a value. Every rule builds a new document
							// before setting its fields and adding it, so no document object is
							// ever shared between two entries in errors.
							ProcessMessageDocument error;

							var allElementsFound = true;
							SBRElement OrganisationNameDetailsCurrencyElement = null;
							string OrganisationNameDetailsCurrency = null;
							SBRElement OrganisationNameDetailsOrganisationalNameTypeElement = null;
							string OrganisationNameDetailsOrganisationalNameType = null;
							SBRElement OrganisationNameDetailsOrganisationalNameElement = null;
							string OrganisationNameDetailsOrganisationalName = null;
							// The && makes sure IsNil is only read after TryGetValue has
							// succeeded, so a missing key never touches the out variable. A found
							// element that is nil still leaves the string null, and the blank
							// checks below treat that the same as missing.
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}OrganisationNameDetails.Currency.Code", out OrganisationNameDetailsCurrencyElement) && !(OrganisationNameDetailsCurrencyElement.IsNil))
							{
								OrganisationNameDetailsCurrency = OrganisationNameDetailsCurrencyElement.Value;
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}OrganisationNameDetails.OrganisationalNameType.Code", out OrganisationNameDetailsOrganisationalNameTypeElement) && !(OrganisationNameDetailsOrganisationalNameTypeElement.IsNil))
							{
								OrganisationNameDetailsOrganisationalNameType = OrganisationNameDetailsOrganisationalNameTypeElement.Value;
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}OrganisationNameDetails.OrganisationalName.Text", out OrganisationNameDetailsOrganisationalNameElement) && !(OrganisationNameDetailsOrganisationalNameElement.IsNil))
							{
								OrganisationNameDetailsOrganisationalName = OrganisationNameDetailsOrganisationalNameElement.Value;
							}
							
							#region RuleImplementation
							// allElementsFound is set true and never changed, so this check only
							// depends on the currency being null, empty or whitespace. The Element
							// variable is also null when the element was present but nil, and the
							// location below then falls back to a path under the tuple.
							if (allElementsFound && string.IsNullOrWhiteSpace(OrganisationNameDetailsCurrency))
							{
								// Do not remove this comment block. It is for ValidationTestGenerator
								/* MetaData
{"ResolveItems":[{"Version":"SMSFAR2017v1.0","Set":"Organisations","ErrorCode":"CMN.PRIBEZA.GEN.410140","SuccessCode":null,"ResourceValue":null,"ErrorMessage":"Organisation Name Currency Code must be present","Description":"Organisation Name Currency Code must be present","ItemId":"PS.SMSF.REP057","ItemName":"OrganisationNameDetails"},{"Version":"SMSFAR2017v2.0","Set":"Organisations","ErrorCode":"CMN.PRIBEZA.GEN.410140","SuccessCode":null,"ResourceValue":null,"ErrorMessage":"Organisation Name Currency Code must be present\u0009(Parameter SMSFAR#SMSFAR306)","Description":"Organisation Name Currency Code must be present","ItemId":"PS.SMSF.REP057","ItemName":"OrganisationNameDetails"}]}
								*/
								error = new ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.410140", Severity = ProcessMessageSeverity.Error, Description = "Organisation Name Currency Code must be present" };
								// When the element is absent or nil, the location is the tuple's
								// path with the expected element name appended. That way the error
								// still names the field that is missing.
								error.Location = OrganisationNameDetailsCurrencyElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.Currency.Code" : DeriveSbrElementLocation(OrganisationNameDetailsCurrencyElement, false);
								// RuleIdentifier is always the first parameter of each error. The
								// field values follow it in the order of the Add calls.
								error.Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410140" } };
								// The value passed is the raw value, which may be null or
								// whitespace, because this error only fires when it is blank.
								error.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR319", Value = OrganisationNameDetailsCurrency });
								// Errors are only ever appended. Nothing is removed or merged, so
								// two tuples with the same fault give two entries, and errors
								// added by earlier calls stay where they are.
								errors.Add(error);
							}
							// This rule reads only the name type. It fires whenever the name type
							// is null, empty or whitespace, whatever the organisational name
							// holds, and it does not depend on the currency checks around it.
							if (allElementsFound && string.IsNullOrWhiteSpace(OrganisationNameDetailsOrganisationalNameType))
							{
								// Do not remove this comment block. It is for ValidationTestGenerator
								/* MetaData
{"ResolveItems":[{"Version":"SMSFAR2017v1.0","Set":"Organisations","ErrorCode":"CMN.PRIBEZA.GEN.410147","SuccessCode":null,"ResourceValue":null,"ErrorMessage":"Name Type Code must be present if Name of the Interposed Entity is present.","Description":"Name Type Code must be present if Name of the Interposed Entity is present.","ItemId":"PS.SMSF.REP057","ItemName":"OrganisationNameDetails"},{"Version":"SMSFAR2017v2.0","Set":"Organisations","ErrorCode":"CMN.PRIBEZA.GEN.410147","SuccessCode":null,"ResourceValue":null,"ErrorMessage":"Name Type Code must be present if Name of the Interposed Entity is present.\u0009(Parameter SMSFAR#SMSFAR249)","Description":"Name Type Code must be present if Name of the Interposed Entity is present.","ItemId":"PS.SMSF.REP057","ItemName":"OrganisationNameDetails"}]}
								*/
								error = new ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.410147", Severity = ProcessMessageSeverity.Error, Description = "Name Type Code must be present if Name of the Interposed Entity is present." };
								// This uses the same fallback as the currency. When there is no
								// name type element, the location is the tuple path plus the
								// expected element name.
								error.Location = OrganisationNameDetailsOrganisationalNameTypeElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.OrganisationalNameType.Code" : DeriveSbrElementLocation(OrganisationNameDetailsOrganisationalNameTypeElement, false);
								error.Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410147" } };
								// The raw value is passed, so the parameter is null when the name
								// type was absent or nil, and whitespace when it was blank.
								error.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR234", Value = OrganisationNameDetailsOrganisationalNameType });
								errors.Add(error);
							}
							
							// Only runs when a currency is present, so a blank value raises 410140
							// above and never this error as well. IgnoreCase means "c" and "p" are
							// accepted here, unlike the exact-match checks on person names.
							if (!string.IsNullOrWhiteSpace(OrganisationNameDetailsCurrency) &&
								!IsMatch(OrganisationNameDetailsCurrency, "^(C|P)$", RegexOptions.IgnoreCase) )
							{
								// Do not remove this comment block. It is for ValidationTestGenerator
								/* MetaData
{"ResolveItems":[{"Version":"SMSFAR2017v1.0","Set":"Organisations","ErrorCode":"CMN.PRIBEZA.GEN.430850","SuccessCode":null,"ResourceValue":null,"ErrorMessage":"Orgnaisation name Currency code must be 'C' or 'P'","Description":"Organisation Name Details Currency Code must be 'C' for current organisation name or 'P' for previous organisation name","ItemId":"PS.SMSF.REP057","ItemName":"OrganisationNameDetails"},{"Version":"SMSFAR2017v2.0","Set":"Organisations","ErrorCode":"CMN.PRIBEZA.GEN.428201","SuccessCode":null,"ResourceValue":null,"ErrorMessage":"Orgnaisation name Currency code must be 'C' or 'P'\u0009(Parameter SMSFAR#SMSFAR306)","Description":"Organisation Name Details Currency Code must be 'C' for current organisation name or 'P' for previous organisation name","ItemId":"PS.SMSF.REP057","ItemName":"OrganisationNameDetails"}]}
								*/
								error = new ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.430850", Severity = ProcessMessageSeverity.Error, Description = "Orgnaisation name Currency code must be 'C' or 'P'", LongDescription = "Organisation Name Details Currency Code must be 'C' for current organisation name or 'P' for previous organisation name" };
								// This uses the same location as 410140, so both currency errors
								// point at the same place. Only one of them can fire for a tuple,
								// because this rule needs a non-blank currency.
								error.Location = OrganisationNameDetailsCurrencyElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.Currency.Code" : DeriveSbrElementLocation(OrganisationNameDetailsCurrencyElement, false);
								error.Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.430850" } };
								// The parameter carries the rejected value as it was supplied, for
								// example "X".
								error.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR319", Value = OrganisationNameDetailsCurrency });
								errors.Add(error);
							}
							#endregion RuleImplementation
					}
				}
				#endregion RuleImplementation(s)
			}

			#endregion COLLECTION_VALIDATION
		}

		#endregion

		
		#region AddressDetailsCollection Validation
		/// <summary>
		/// Of all the fields read, only the currency code is checked. It is reported either as
		/// missing (410148) or as not C/P (428202), never both for the same tuple.
		/// </summary>
		protected virtual void ValidateRPAddressDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2017 report)
		{
			/* **vr
SMSFAR502:
Rule Name: Validate current address for a member
Rule Identifier(s): VR.PRIBEZA.GEN.410148, VR.PRIBEZA.GEN.428202
Message Parameters: 
SMSFAR507:
Rule Name: Validate previous address for a member
Rule Identifier(s): VR.PRIBEZA.GEN.410148, VR.PRIBEZA.GEN.428202
Message Parameters:
SMSFAR2153:
Rule Name: Validate address for a Trust Interest on a partner
Rule Identifier(s): VR.PRIBEZA.GEN.410148, VR.PRIBEZA.GEN.428202
Message Parameters:
* **/

			#region COLLECTION_VALIDATION

			var collectionXpaths = new HashSet<string>();

			// As in the other validators, a null collection raises nothing, not even the required
			// currency check.
			if (tupleCollection != null)
			{
				#region RuleImplementation(s)
				
				foreach (var tuple in tupleCollection)
				{
					// Only the first child's context decides whether the whole tuple is checked. A
					// null contexts argument skips every tuple.
					if
						(
							tuple.ChildElements != null &&
							tuple.ChildElements.Count > 0 &&
							contexts != null &&
							contexts.Contains(tuple.ChildElements[0].Context)
						)
					{
							// The rules here read only the currency. A tuple with every address
							// field filled in but no currency still fails 410148.
							var propertiesMap = tuple.PopulatedChildElementsMap;
							ProcessMessageDocument error;

							// This is never set to false here either, so the guard on 410148 comes
							// down to the currency being blank.
							var allElementsFound = true;
							SBRElement AddressDetailsCurrencyElement = null;
							string AddressDetailsCurrency = null;
							SBRElement AddressDetailsOverseasAddressIndicatorElement = null;
							bool? AddressDetailsOverseasAddressIndicator ;
							SBRElement AddressDetailsUsageCodeElement = null;
							string AddressDetailsUsageCode = null;
							SBRElement AddressDetailsLine1Element = null;
							string AddressDetailsLine1 = null;
							SBRElement AddressDetailsLine2Element = null;
							string AddressDetailsLine2 = null;
							SBRElement AddressDetailsLine3Element = null;
							string AddressDetailsLine3 = null;
							SBRElement AddressDetailsLine4Element = null;
							string AddressDetailsLine4 = null;
							SBRElement AddressDetailsLocalityNameElement = null;
							string AddressDetailsLocalityName = null;
							SBRElement AddressDetailsPostcodeElement = null;
							string AddressDetailsPostcode = null;
							SBRElement AddressDetailsStateOrTerritoryCodeElement = null;
							string AddressDetailsStateOrTerritoryCode = null;
							SBRElement AddressDetailsCountryNameElement = null;
							string AddressDetailsCountryName = null;
							SBRElement AddressDetailsCountryCodeElement = null;
							string AddressDetailsCountryCode = null;
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.Currency.Code", out AddressDetailsCurrencyElement) && !(AddressDetailsCurrencyElement.IsNil))
							{
								AddressDetailsCurrency = AddressDetailsCurrencyElement.Value;
							}
							// Assignment is conditional, and the local is never read afterwards.
							// That is why it needs no initializer.
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.OverseasAddress.Indicator", out AddressDetailsOverseasAddressIndicatorElement) && !(AddressDetailsOverseasAddressIndicatorElement.IsNil))
							{
								// ToBoolean's result is stored but never read. A malformed
								// indicator still goes through ToBoolean before any rule runs.
								AddressDetailsOverseasAddressIndicator = ToBoolean(AddressDetailsOverseasAddressIndicatorElement.Value);
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.Usage.Code", out AddressDetailsUsageCodeElement) && !(AddressDetailsUsageCodeElement.IsNil))
							{
								AddressDetailsUsageCode = AddressDetailsUsageCodeElement.Value;
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.Line1.Text", out AddressDetailsLine1Element) && !(AddressDetailsLine1Element.IsNil))
							{
								AddressDetailsLine1 = AddressDetailsLine1Element.Value;
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.Line2.Text", out AddressDetailsLine2Element) && !(AddressDetailsLine2Element.IsNil))
							{
								AddressDetailsLine2 = AddressDetailsLine2Element.Value;
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.Line3.Text", out AddressDetailsLine3Element) && !(AddressDetailsLine3Element.IsNil))
							{
								AddressDetailsLine3 = AddressDetailsLine3Element.Value;
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.Line4.Text", out AddressDetailsLine4Element) && !(AddressDetailsLine4Element.IsNil))
							{
								AddressDetailsLine4 = AddressDetailsLine4Element.Value;
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.LocalityName.Text", out AddressDetailsLocalityNameElement) && !(AddressDetailsLocalityNameElement.IsNil))
							{
								AddressDetailsLocalityName = AddressDetailsLocalityNameElement.Value;
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.Postcode.Text", out AddressDetailsPostcodeElement) && !(AddressDetailsPostcodeElement.IsNil))
							{
								AddressDetailsPostcode = AddressDetailsPostcodeElement.Value;
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.StateOrTerritory.Code", out AddressDetailsStateOrTerritoryCodeElement) && !(AddressDetailsStateOrTerritoryCodeElement.IsNil))
							{
								AddressDetailsStateOrTerritoryCode = AddressDetailsStateOrTerritoryCodeElement.Value;
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.CountryName.Text", out AddressDetailsCountryNameElement) && !(AddressDetailsCountryNameElement.IsNil))
							{
								AddressDetailsCountryName = AddressDetailsCountryNameElement.Value;
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.Country.Code", out AddressDetailsCountryCodeElement) && !(AddressDetailsCountryCodeElement.IsNil))
							{
								AddressDetailsCountryCode = AddressDetailsCountryCodeElement.Value;
							}
							
							#region RuleImplementation
							// Blank means null, empty or whitespace only. A currency of "  "
							// therefore raises 410148 and never 428202.
							if (allElementsFound && string.IsNullOrWhiteSpace(AddressDetailsCurrency))
							{
								// Do not remove this comment block. It is for ValidationTestGenerator
								/* MetaData
{"ResolveItems":[{"Version":"SMSFAR2017v1.0","Set":"Organisations","ErrorCode":"CMN.PRIBEZA.GEN.410148","SuccessCode":null,"ResourceValue":null,"ErrorMessage":"Address Currency Code must be present if an Address is present.","Description":"Address Currency Code must be present if an Address is present.","ItemId":"PS.SMSF.REP076","ItemName":"AddressDetails"},{"Version":"SMSFAR2017v2.0","Set":"Organisations","ErrorCode":"CMN.PRIBEZA.GEN.410148","SuccessCode":null,"ResourceValue":null,"ErrorMessage":"Address Currency Code must be present if an Address is present.\u0009(Parameter SMSFAR#SMSFAR282)","Description":"Address Currency Code must be present if an Address is present.","ItemId":"PS.SMSF.REP076","ItemName":"AddressDetails"}]}
								*/
								error = new ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.410148", Severity = ProcessMessageSeverity.Error, Description = "Address Currency Code must be present if an Address is present." };
								// When the currency element was not found, the location falls back
								// to the tuple path plus the element name, so the error still
								// names the field.
								error.Location = AddressDetailsCurrencyElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Currency.Code" : DeriveSbrElementLocation(AddressDetailsCurrencyElement, false);
								error.Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410148" } };
								// The raw value is passed, so it is null when the currency was
								// absent or nil.
								error.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR282", Value = AddressDetailsCurrency });
								errors.Add(error);
							}
							
							// Only runs when a currency is present, so a blank value is reported
							// once, by 410148. The match ignores case, so "p" passes.
							if (!string.IsNullOrWhiteSpace(AddressDetailsCurrency) &&
								!IsMatch(AddressDetailsCurrency, "^(C|P)$", RegexOptions.IgnoreCase) )
							{
								// Do not remove this comment block. It is for ValidationTestGenerator
								/* MetaData
{"ResolveItems":[{"Version":"SMSFAR2017v1.0","Set":"Organisations","ErrorCode":"CMN.PRIBEZA.GEN.428202","SuccessCode":null,"ResourceValue":null,"ErrorMessage":"Address currency code must be \"C\" or \"P\"","Description":"Address currency code must be \"C\" or \"P\"","ItemId":"PS.SMSF.REP076","ItemName":"AddressDetails"},{"Version":"SMSFAR2017v2.0","Set":"Organisations","ErrorCode":"CMN.PRIBEZA.GEN.428202","SuccessCode":null,"ResourceValue":null,"ErrorMessage":"Address currency code must be \"C\" or \"P\"\u0009(Parameter SMSFAR#SMSFAR282)","Description":"Address currency code must be \"C\" or \"P\"","ItemId":"PS.SMSF.REP076","ItemName":"AddressDetails"}]}
								*/
								error = new ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.428202", Severity = ProcessMessageSeverity.Error, Description = "Address currency code must be \"C\" or \"P\"" };
								error.Location = AddressDetailsCurrencyElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Currency.Code" : DeriveSbrElementLocation(AddressDetailsCurrencyElement, false);
								error.Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.428202" } };
								error.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR282", Value = AddressDetailsCurrency });
								errors.Add(error);
							}
							#endregion RuleImplementation
					}
				}
				#endregion RuleImplementation(s)
			}

			#endregion COLLECTION_VALIDATION
		}

		#endregion

		
		#region MemberInformation_PersonNameDetailsCollection Validation
		/// <summary>
		/// A single tuple can collect up to three errors. A blank currency raises 410183 and also
		/// 436297, since null is not "C".
		/// </summary>
		protected virtual void ValidateRPMemberInformation_PersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2017 report)
		{
			/* **vr
SMSFAR193:
Rule Name: Validate previous PersonNameDetails Currency for a member
Rule Identifier(s): VR.PRIBEZA.GEN.410183, VR.PRIBEZA.GEN.410216, VR.PRIBEZA.SMSFAR.436297
Message Parameters: 
SMSFAR185:
Rule Name: Validate current PersonNameDetails Currency for a member
Rule Identifier(s): VR.PRIBEZA.GEN.410183, VR.PRIBEZA.GEN.410216, VR.PRIBEZA.SMSFAR.436297
Message Parameters: 
* **/

			#region COLLECTION_VALIDATION

			var collectionXpaths = new HashSet<string>();

			// A null collection raises none of the three member name errors.
			if (tupleCollection != null)
			{
				#region RuleImplementation(s)
				
				foreach (var tuple in tupleCollection)
				{
					// This is the same first-child context filter as in the other validators.
					// Tuples in any other context are not checked at all.
					if
						(
							tuple.ChildElements != null &&
							tuple.ChildElements.Count > 0 &&
							contexts != null &&
							contexts.Contains(tuple.ChildElements[0].Context)
						)
					{
							// Of the name parts, only the family name element is used, and only to
							// locate 436297.
							var propertiesMap = tuple.PopulatedChildElementsMap;
							ProcessMessageDocument error;

							var allElementsFound = true;
							SBRElement MemberInformation_PersonNameDetailsCurrencyElement = null;
							string MemberInformation_PersonNameDetailsCurrency = null;
							SBRElement MemberInformation_PersonNameDetailsPersonNameTypeElement = null;
							string MemberInformation_PersonNameDetailsPersonNameType = null;
							SBRElement MemberInformation_PersonNameDetailsUsageCodeElement = null;
							string MemberInformation_PersonNameDetailsUsageCode = null;
							SBRElement MemberInformation_PersonNameDetailsTitleElement = null;
							string MemberInformation_PersonNameDetailsTitle = null;
							SBRElement MemberInformation_PersonNameDetailsNameSuffixElement = null;
							string MemberInformation_PersonNameDetailsNameSuffix = null;
							SBRElement MemberInformation_PersonNameDetailsFamilyNameElement = null;
							string MemberInformation_PersonNameDetailsFamilyName = null;
							SBRElement MemberInformation_PersonNameDetailsGivenNameElement = null;
							string MemberInformation_PersonNameDetailsGivenName = null;
							SBRElement MemberInformation_PersonNameDetailsOtherGivenNameElement = null;
							string MemberInformation_PersonNameDetailsOtherGivenName = null;
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Currency.Code", out MemberInformation_PersonNameDetailsCurrencyElement) && !(MemberInformation_PersonNameDetailsCurrencyElement.IsNil))
							{
								MemberInformation_PersonNameDetailsCurrency = MemberInformation_PersonNameDetailsCurrencyElement.Value;
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.PersonNameType.Code", out MemberInformation_PersonNameDetailsPersonNameTypeElement) && !(MemberInformation_PersonNameDetailsPersonNameTypeElement.IsNil))
							{
								MemberInformation_PersonNameDetailsPersonNameType = MemberInformation_PersonNameDetailsPersonNameTypeElement.Value;
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Usage.Code", out MemberInformation_PersonNameDetailsUsageCodeElement) && !(MemberInformation_PersonNameDetailsUsageCodeElement.IsNil))
							{
								MemberInformation_PersonNameDetailsUsageCode = MemberInformation_PersonNameDetailsUsageCodeElement.Value;
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Title.Text", out MemberInformation_PersonNameDetailsTitleElement) && !(MemberInformation_PersonNameDetailsTitleElement.IsNil))
							{
								MemberInformation_PersonNameDetailsTitle = MemberInformation_PersonNameDetailsTitleElement.Value;
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.NameSuffix.Text", out MemberInformation_PersonNameDetailsNameSuffixElement) && !(MemberInformation_PersonNameDetailsNameSuffixElement.IsNil))
							{
								MemberInformation_PersonNameDetailsNameSuffix = MemberInformation_PersonNameDetailsNameSuffixElement.Value;
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.FamilyName.Text", out MemberInformation_PersonNameDetailsFamilyNameElement) && !(MemberInformation_PersonNameDetailsFamilyNameElement.IsNil))
							{
								MemberInformation_PersonNameDetailsFamilyName = MemberInformation_PersonNameDetailsFamilyNameElement.Value;
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.GivenName.Text", out MemberInformation_PersonNameDetailsGivenNameElement) && !(MemberInformation_PersonNameDetailsGivenNameElement.IsNil))
							{
								MemberInformation_PersonNameDetailsGivenName = MemberInformation_PersonNameDetailsGivenNameElement.Value;
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.OtherGivenName.Text", out MemberInformation_PersonNameDetailsOtherGivenNameElement) && !(MemberInformation_PersonNameDetailsOtherGivenNameElement.IsNil))
							{
								MemberInformation_PersonNameDetailsOtherGivenName = MemberInformation_PersonNameDetailsOtherGivenNameElement.Value;
							}
							
							#region RuleImplementation
							// Whitespace-only counts as blank here. The name type check that
							// follows is evaluated whether or not this one fires.
							if (allElementsFound && string.IsNullOrWhiteSpace(MemberInformation_PersonNameDetailsCurrency))
							{
								// Do not remove this comment block. It is for ValidationTestGenerator
								/* MetaData
{"ResolveItems":[{"Version":"SMSFAR2017v1.0","Set":"Members","ErrorCode":"CMN.PRIBEZA.GEN.410183","SuccessCode":null,"ResourceValue":null,"ErrorMessage":"Person Name Currency Code must be present","Description":"Person Name Currency Code must be present","ItemId":"PS.SMSF.REP103","ItemName":"PersonNameDetails"},{"Version":"SMSFAR2017v2.0","Set":"Members","ErrorCode":"CMN.PRIBEZA.GEN.410183","SuccessCode":null,"ResourceValue":null,"ErrorMessage":"Person Name Currency Code must be present\u0009(Parameter SMSFAR#SMSFAR259)","Description":"Person Name Currency Code must be present","ItemId":"PS.SMSF.REP103","ItemName":"PersonNameDetails"}]}
								*/
								error = new ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.410183", Severity = ProcessMessageSeverity.Error, Description = "Person Name Currency Code must be present" };
								// When the currency element was not found, the location falls back
								// to the tuple path plus the element name.
								error.Location = MemberInformation_PersonNameDetailsCurrencyElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.Currency.Code" : DeriveSbrElementLocation(MemberInformation_PersonNameDetailsCurrencyElement, false);
								error.Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410183" } };
								error.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR259", Value = MemberInformation_PersonNameDetailsCurrency });
								errors.Add(error);
							}
							// This check is independent of the currency check above. A tuple
							// missing both codes gets 410183, then 410216, then 436297, in that
							// order.
							if (allElementsFound && string.IsNullOrWhiteSpace(MemberInformation_PersonNameDetailsPersonNameType))
							{
								// Do not remove this comment block. It is for ValidationTestGenerator
								/* MetaData
{"ResolveItems":[{"Version":"SMSFAR2017v1.0","Set":"Members","ErrorCode":"CMN.PRIBEZA.GEN.410216","SuccessCode":null,"ResourceValue":null,"ErrorMessage":"Person NameType code must be present","Description":"Person NameType code must be present","ItemId":"PS.SMSF.REP103","ItemName":"PersonNameDetails"},{"Version":"SMSFAR2017v2.0","Set":"Members","ErrorCode":"CMN.PRIBEZA.GEN.410216","SuccessCode":null,"ResourceValue":null,"ErrorMessage":"Person NameType code must be present\u0009(Parameter SMSFAR#SMSFAR251)","Description":"Person NameType code must be present","ItemId":"PS.SMSF.REP103","ItemName":"PersonNameDetails"}]}
								*/
								error = new ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.410216", Severity = ProcessMessageSeverity.Error, Description = "Person NameType code must be present" };
								error.Location = MemberInformation_PersonNameDetailsPersonNameTypeElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.PersonNameType.Code" : DeriveSbrElementLocation(MemberInformation_PersonNameDetailsPersonNameTypeElement, false);
								error.Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410216" } };
								error.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR251", Value = MemberInformation_PersonNameDetailsPersonNameType });
								errors.Add(error);
							}
							// Case-sensitive comparisons with ||, so one wrong or missing code
							// among the three raises the error. A missing code is null, and null
							// never equals the literal, so an absent Currency or NameType produces
							// this error in addition to 410183 or 410216. Example: NameType "lgl",
							// Currency "C", Usage "Identifier" still fails, because the match is
							// exact.
							if (allElementsFound &&
								(
									                    MemberInformation_PersonNameDetailsPersonNameType != "LGL"  // Legal
									                 || MemberInformation_PersonNameDetailsCurrency != "C"  // Current
									                 || MemberInformation_PersonNameDetailsUsageCode != "Identifier"  // Identifier
									              )
								)
								// Do not remove this comment block. It is for ValidationTestGenerator
								/* MetaData
{"ResolveItems":[{"Version":"SMSFAR2017v1.0","Set":"Members","ErrorCode":"CMN.PRIBEZA.SMSFAR.436297","SuccessCode":null,"ResourceValue":null,"ErrorMessage":"Member name Type code, Currency code and Usage code must be present and correct","Description":"Each member name must have the Name Type code 'LGL' (legal) , Currency Code 'C' (current) and Usage code 'Identifier'. Please contact your software vendor in order to rectify this error","ItemId":"PS.SMSF.REP103","ItemName":"PersonNameDetails"},{"Version":"SMSFAR2017v2.0","Set":"Members","ErrorCode":"CMN.PRIBEZA.SMSFAR.436297","SuccessCode":null,"ResourceValue":null,"ErrorMessage":"Member name Type code, Currency code and Usage code must be present and correct\u0009(Parameter SMSFAR#SMSFAR251 Parameter SMSFAR#SMSFAR259 Parameter SMSFAR#SMSFAR255)","Description":"Each member name must have the Name Type code 'LGL' (legal) , Currency Code 'C' (current) and Usage code 'Identifier'. Please contact your software vendor in order to rectify this error","ItemId":"PS.SMSF.REP103","ItemName":"PersonNameDetails"}]}
								*/
							{
								// Unlike the two presence errors, this one carries a
								// LongDescription as well as the short Description.
								error = new ProcessMessageDocument { Code = "CMN.PRIBEZA.SMSFAR.436297", Severity = ProcessMessageSeverity.Error, Description = "Member name Type code, Currency code and Usage code must be present and correct", LongDescription = "Each member name must have the Name Type code 'LGL' (legal) , Currency Code 'C' (current) and Usage code 'Identifier'. Please contact your software vendor in order to rectify this error" };
								// The error points at FamilyName.Text even though the three codes
								// are what get checked. When the tuple has no family name, the
								// path is built from the tuple plus the element name instead.
								error.Location = MemberInformation_PersonNameDetailsFamilyNameElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.FamilyName.Text" : DeriveSbrElementLocation(MemberInformation_PersonNameDetailsFamilyNameElement, false);
								error.Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.SMSFAR.436297" } };
								// The three values follow in a fixed order: NameType, Currency,
								// Usage. Each is raw, and each is null when its element was absent
								// or nil. For example, NameType "LGL", Currency "P" and Usage
								// "Identifier" give one error whose parameters show "P" among two
								// correct values.
								error.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR251", Value = MemberInformation_PersonNameDetailsPersonNameType });
								error.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR259", Value = MemberInformation_PersonNameDetailsCurrency });
								error.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR255", Value = MemberInformation_PersonNameDetailsUsageCode });
								errors.Add(error);
							}
							#endregion RuleImplementation
					}
				}
				#endregion RuleImplementation(s)
			}

			#endregion COLLECTION_VALIDATION
		}

		#endregion

		
		#region Declaration_PersonUnstructuredNameCollection Validation
		/// <summary>
		/// Both rules run on every tuple. A missing usage code therefore yields 000243 and 436279
		/// together.
		/// </summary>
		protected virtual void ValidateRPDeclaration_PersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2017 report)
		{
			/* **vr
SMSFAR66:
Rule Name: Validate the declaration unstructured name
Rule Identifier(s): VR.PRIBEZA.GEN.000243, VR.PRIBEZA.GEN.436279
Message Parameters:
* **/

			#region COLLECTION_VALIDATION

			var collectionXpaths = new HashSet<string>();

			// A null collection raises neither declaration name error.
			if (tupleCollection != null)
			{
				#region RuleImplementation(s)
				
				foreach (var tuple in tupleCollection)
				{
					// This is the same first-child context filter, so a tuple whose first child is
					// in another context is passed over.
					if
						(
							tuple.ChildElements != null &&
							tuple.ChildElements.Count > 0 &&
							contexts != null &&
							contexts.Contains(tuple.ChildElements[0].Context)
						)
					{
							var propertiesMap = tuple.PopulatedChildElementsMap;
							ProcessMessageDocument error;

							// This is never changed, so both rules below depend only on the two
							// values read.
							var allElementsFound = true;
							SBRElement Declaration_PersonUnstructuredNameUsageCodeElement = null;
							string Declaration_PersonUnstructuredNameUsageCode = null;
							SBRElement Declaration_PersonUnstructuredNameFullNameElement = null;
							string Declaration_PersonUnstructuredNameFullName = null;
							// Both rules below use this value. A usage code that is found but nil
							// leaves the string null, and then it fails both rules.
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonUnstructuredName.Usage.Code", out Declaration_PersonUnstructuredNameUsageCodeElement) && !(Declaration_PersonUnstructuredNameUsageCodeElement.IsNil))
							{
								Declaration_PersonUnstructuredNameUsageCode = Declaration_PersonUnstructuredNameUsageCodeElement.Value;
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonUnstructuredName.FullName.Text", out Declaration_PersonUnstructuredNameFullNameElement) && !(Declaration_PersonUnstructuredNameFullNameElement.IsNil))
							{
								Declaration_PersonUnstructuredNameFullName = Declaration_PersonUnstructuredNameFullNameElement.Value;
							}
							
							#region RuleImplementation
							// One error covers a missing usage code, a missing full name, or both.
							// Its location points at the usage code element even when only the
							// name is missing.
							if (allElementsFound &&
								(
									string.IsNullOrWhiteSpace(Declaration_PersonUnstructuredNameUsageCode) ||
									string.IsNullOrWhiteSpace(Declaration_PersonUnstructuredNameFullName)
								))
								// Do not remove this comment block. It is for ValidationTestGenerator
								/* MetaData
{"ResolveItems":[{"Version":"SMSFAR2017v1.0","Set":"DeclarationStatement","ErrorCode":"CMN.PRIBEZA.GEN.000243","SuccessCode":null,"ResourceValue":null,"ErrorMessage":"Both person unstructured name usage code and name must be provided","Description":"Both person unstructured name usage code and name must be provided","ItemId":"PS.SMSF.REP110","ItemName":"PersonUnstructuredName"},{"Version":"SMSFAR2017v2.0","Set":"DeclarationStatement","ErrorCode":"CMN.PRIBEZA.GEN.000243","SuccessCode":null,"ResourceValue":null,"ErrorMessage":"Both person unstructured name usage code and name must be provided\u0009(Parameter SMSFAR#SMSFAR277 Parameter SMSFAR#SMSFAR278)","Description":"Both person unstructured name usage code and name must be provided","ItemId":"PS.SMSF.REP110","ItemName":"PersonUnstructuredName"}]}
								*/
							{
								error = new ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.000243", Severity = ProcessMessageSeverity.Error, Description = "Both person unstructured name usage code and name must be provided" };
								error.Location = Declaration_PersonUnstructuredNameUsageCodeElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonUnstructuredName.Usage.Code" : DeriveSbrElementLocation(Declaration_PersonUnstructuredNameUsageCodeElement, false);
								error.Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.000243" } };
								// Both raw values are sent even when only one is missing, so one
								// parameter can hold a valid value while the other is null.
								error.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR277", Value = Declaration_PersonUnstructuredNameUsageCode });
								error.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR278", Value = Declaration_PersonUnstructuredNameFullName });
								errors.Add(error);
							}
							// Exact, case-sensitive match. A missing usage code is null, which
							// also fails here, so that one tuple gets both 000243 and this error.
							if (allElementsFound &&
								(
									Declaration_PersonUnstructuredNameUsageCode != "DeclarationSignatory"  // Declaration signatory
									)
								)
								// Do not remove this comment block. It is for ValidationTestGenerator
								/* MetaData
{"ResolveItems":[{"Version":"SMSFAR2017v1.0","Set":"DeclarationStatement","ErrorCode":"CMN.PRIBEZA.GEN.436279","SuccessCode":null,"ResourceValue":null,"ErrorMessage":"Declaration name must have a usage code of 'DeclarationSignatory'","Description":"Declaration name must have a usage code of 'DeclarationSignatory'","ItemId":"PS.SMSF.REP110","ItemName":"PersonUnstructuredName"},{"Version":"SMSFAR2017v2.0","Set":"DeclarationStatement","ErrorCode":"CMN.PRIBEZA.GEN.436279","SuccessCode":null,"ResourceValue":null,"ErrorMessage":"Declaration name must have a usage code of 'DeclarationSignatory'\u0009(Parameter SMSFAR#SMSFAR277)","Description":"Declaration name must have a usage code of 'DeclarationSignatory'","ItemId":"PS.SMSF.REP110","ItemName":"PersonUnstructuredName"}]}
								*/
							{
								// Unlike 000243's neighbour rules elsewhere, this error has no
								// LongDescription.
								error = new ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.436279", Severity = ProcessMessageSeverity.Error, Description = "Declaration name must have a usage code of 'DeclarationSignatory'" };
								// This is the same location as 000243. When the usage code is
								// missing, both errors point at the same path.
								error.Location = Declaration_PersonUnstructuredNameUsageCodeElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonUnstructuredName.Usage.Code" : DeriveSbrElementLocation(Declaration_PersonUnstructuredNameUsageCodeElement, false);
								error.Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.436279" } };
								// The raw usage code is passed back as written. For example,
								// "declarationsignatory" is rejected and returned exactly like
								// that.
								error.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR277", Value = Declaration_PersonUnstructuredNameUsageCode });
								errors.Add(error);
							}
							#endregion RuleImplementation
					}
				}
				#endregion RuleImplementation(s)
			}

			#endregion COLLECTION_VALIDATION
		}

		#endregion

		
		#region DeclarationCollection Validation
		/// <summary>
		/// Only the statement type code is validated. The other declaration fields are read but
		/// never checked.
		/// </summary>
		protected virtual void ValidateRPDeclarationCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2017 report)
		{
			/* **vr
SMSFAR58:
Rule Name: Validate the declaration statement acceptance
Rule Identifier(s):
Message Parameters:
SMSFAR60:
Rule Name: Validate the declaration statement
Rule Identifier(s):
Message Parameters:
SMSFAR61:
Rule Name: Validate the declaration signatory identifier
Rule Identifier(s):
Message Parameters:
SMSFAR67:
Rule Name: Validate the declaration signature date
Rule Identifier(s):
Message Parameters:
SMSFAR64:
Rule Name: Validate the declaration statement type code
Rule Identifier(s): VR.PRIBEZA.GEN.438062
Message Parameters:
* **/

			#region COLLECTION_VALIDATION

			var collectionXpaths = new HashSet<string>();

			// The rule below runs only once per tuple. When the collection is null or empty,
			// 438062 is never raised, even if report.INTExists is false and no declaration was
			// supplied at all.
			if (tupleCollection != null)
			{
				#region RuleImplementation(s)
				
				// Each tuple is checked on its own. With no intermediary, several declaration
				// tuples each raise their own 438062.
				foreach (var tuple in tupleCollection)
				{
					// This is the same first-child context filter. A declaration tuple in another
					// context is not checked, so it cannot raise 438062.
					if
						(
							tuple.ChildElements != null &&
							tuple.ChildElements.Count > 0 &&
							contexts != null &&
							contexts.Contains(tuple.ChildElements[0].Context)
						)
					{
							var propertiesMap = tuple.PopulatedChildElementsMap;
							ProcessMessageDocument error;

							// This validator has no allElementsFound flag, unlike the other
							// collection validators in this file. Its single rule is guarded only
							// by report.INTExists and the code value.
							SBRElement Declaration_StatementTypeCodeElement = null;
							string Declaration_StatementTypeCode = null;
							SBRElement Declaration_StatementAcceptedIndicatorElement = null;
							bool? Declaration_StatementAccepted;
							SBRElement Declaration_SignatoryIdentifierTextElement = null;
							string Declaration_SignatoryIdentifier = null;
							SBRElement Declaration_StatementTextElement = null;
							string Declaration_Statement = null;
							SBRElement Declaration_SignatureDateElement = null;
							DateTime Declaration_SignatureDate ;
							
							// Only this value feeds the rule. A whitespace-only code is not
							// treated as missing, but it still fails the exact comparison below,
							// and so does " TrueAndCorrect" with a leading space.
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}Declaration.StatementType.Code", out Declaration_StatementTypeCodeElement) && !(Declaration_StatementTypeCodeElement.IsNil))
							{
								Declaration_StatementTypeCode = Declaration_StatementTypeCodeElement.Value;
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}Declaration.StatementAccepted.Indicator", out Declaration_StatementAcceptedIndicatorElement) && !(Declaration_StatementAcceptedIndicatorElement.IsNil))
							{
								// The indicator is converted but no rule in this method reads it.
								Declaration_StatementAccepted = ToBoolean(Declaration_StatementAcceptedIndicatorElement.Value);
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}Declaration.SignatoryIdentifier.Text", out Declaration_SignatoryIdentifierTextElement) && !(Declaration_SignatoryIdentifierTextElement.IsNil))
							{
								Declaration_SignatoryIdentifier = Declaration_SignatoryIdentifierTextElement.Value;
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}Declaration.Statement.Text", out Declaration_StatementTextElement) && !(Declaration_StatementTextElement.IsNil))
							{
								Declaration_Statement = Declaration_StatementTextElement.Value;
							}
							if (propertiesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}Declaration.Signature.Date", out Declaration_SignatureDateElement) && !(Declaration_SignatureDateElement.IsNil))
							{
								// Parsed with DateTime.Parse and the current culture, so a value
								// that cannot be read as a date throws here and ends validation of
								// every remaining tuple, not just this one. The parsed date is
								// never read by any rule below.
								Declaration_SignatureDate = DateTime.Parse(Declaration_SignatureDateElement.Value);
							}
							
							#region RuleImplementation
							// Reads report.INTExists, so whether this rule can fire depends on the
							// whole report and not only this tuple. The comparison is exact and
							// case-sensitive, so a missing code (null) or "trueandcorrect" both
							// fail while no intermediary is present.
							if (
							!report.INTExists &&
							Declaration_StatementTypeCode != "TrueAndCorrect"
							)
							{
								// Do not remove this comment block. It is for ValidationTestGenerator
								/* MetaData
{"ResolveItems":[{"Version":"SMSFAR2017v1.0","Set":"DeclarationStatement","ErrorCode":"CMN.PRIBEZA.GEN.438062","SuccessCode":null,"ResourceValue":null,"ErrorMessage":"Declaration statement type code is required.","Description":"If an Intermediary is not present, Reporting Party Declaration Statement Type Code must be supplied and must be \"TrueAndCorrect\".","ItemId":"PS.SMSF.REP117","ItemName":"Declaration"},{"Version":"SMSFAR2017v2.0","Set":"DeclarationStatement","ErrorCode":"CMN.PRIBEZA.GEN.438062","SuccessCode":null,"ResourceValue":null,"ErrorMessage":"Declaration statement type code is required.\u0009(Parameter SMSFAR#SMSFAR267)","Description":"If an Intermediary is not present, Reporting Party Declaration Statement Type Code must be supplied and must be \"TrueAndCorrect\".","ItemId":"PS.SMSF.REP117","ItemName":"Declaration"}]}
								*/
								error = new ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438062", Severity = ProcessMessageSeverity.Error, Description = "Declaration statement type code is required.", LongDescription = "If an Intermediary is not present, Reporting Party Declaration Statement Type Code must be supplied and must be \"TrueAndCorrect\"." };
								// When the statement type element was not found, the location
								// falls back to the tuple path plus the element name.
								error.Location = Declaration_StatementTypeCodeElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:Declaration.StatementType.Code" : DeriveSbrElementLocation(Declaration_StatementTypeCodeElement, false);
								error.Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438062" } };
								// The raw value is passed, so it is null when the code was absent
								// or nil.
								error.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR267", Value = Declaration_StatementTypeCode });
								errors.Add(error);
							}
							#endregion RuleImplementation
					}
				}
				#endregion RuleImplementation(s)
			}

			#endregion COLLECTION_VALIDATION
		}

		#endregion

		
	}
}
