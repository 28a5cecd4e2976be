/*
 * Adds to the partial consumer class three validators for auditor tuples: person name, telephone
 * and address. Each one walks a tuple collection and reads child values by qualified element name
 * from PopulatedChildElementsMap. It then appends ProcessMessageDocument errors to the list the
 * caller passes in. All three skip a null collection, and they skip any tuple with no children or
 * whose first child's context is not among the supplied contexts. A found element gives its own
 * location to an error; a missing element gives the tuple's location with a tns element path
 * appended.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using Au.Gov.Sbr.Xbrl.Metadata;

using System.Security.Cryptography;

using DataContracts;
using DocumentInterfaces;
namespace Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR
{
    public partial class SMSFAR2017Consumer
    {
    	
	/// <summary>
	/// Shared by every instance because it is static. The pattern \s* matches zero or more
	/// whitespace characters, so it also matches an empty span at each position, and Replace with
	/// an empty string would strip every whitespace character from the input.
	/// </summary>
	private static System.Text.RegularExpressions.Regex StripWhitespace = new System.Text.RegularExpressions.Regex("\\s*");
	
	/// <summary>
	/// Checks each in-scope person-name tuple against three rules, so one tuple can add up to three
	/// errors. Rule 436294 repeats the blank checks of the first two rules, so a blank currency
	/// code alone adds both 410183 and 436294.
	/// </summary>
	protected virtual void ValidateAuditorPersonNameDetailsCollection(System.Collections.Generic.List< DataContracts.ProcessMessageDocument > errors, System.Collections.Generic.IEnumerable< Au.Gov.Sbr.Xbrl.Metadata.SBRElement > tupleCollection, System.Collections.Generic.IEnumerable< Au.Gov.Sbr.Xbrl.Metadata.SBRContext > contexts, SMSFAR2017 report)
	{
		// Discard RESTful Params
		System.Collections.Generic.HashSet< string > discardedValues = new System.Collections.Generic.HashSet< string >();
		
		// A null collection adds no errors and the method returns without touching the list.
		if (tupleCollection != null)
		{
			foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tuple in tupleCollection)
			{
				// The conditions short-circuit left to right, so ChildElements is checked for null
				// and emptiness before index 0 is read. The first child's context stands for the
				// whole tuple, and a tuple outside the given contexts is skipped without any
				// error.
				if ((tuple.ChildElements != null) && (tuple.ChildElements.Count != 0) && (contexts != null) && (contexts.Contains(tuple.ChildElements[ 0 ].Context)))
				{
					// Get the values of each element contained in the tuple
					System.Collections.Generic.IDictionary< System.String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement > e = tuple.PopulatedChildElementsMap;
					// Set to true unconditionally here, so in every rule below the guard reduces
					// to the value checks alone.
					bool tupleExists = true;
					
		
		
		
		// PersonNameDetails.Currency.Code
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element1;
		// A value stays null both when the element is absent and when it is present but nil.
		// TryGetValue leaves element1 null only in the absent case, and that null later chooses
		// the tuple-based error location.
		string PersonNameDetailsCurrencyCode = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Currency.Code", out element1))
		{
			// A nil element still counts as found, so an error for it is located at the element
			// itself even though its value is null.
			if (element1.IsNil == false) {
			 PersonNameDetailsCurrencyCode = element1.Value;
			}
		}
		
		// PersonNameDetails.PersonNameType.Code
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element2;
		string PersonNameDetailsPersonNameTypeCode = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.PersonNameType.Code", out element2))
		{
			if (element2.IsNil == false) {
			 PersonNameDetailsPersonNameTypeCode = element2.Value;
			}
		}
		
		// PersonNameDetails.Usage.Code
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element3;
		string PersonNameDetailsUsageCode = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Usage.Code", out element3))
		{
			if (element3.IsNil == false) {
			 PersonNameDetailsUsageCode = element3.Value;
			}
		}
		
		// PersonNameDetails.Title.Text
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element4;
		string PersonNameDetailsTitleText = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Title.Text", out element4))
		{
			if (element4.IsNil == false) {
			 PersonNameDetailsTitleText = element4.Value;
			}
		}
		
		// PersonNameDetails.NameSuffix.Text
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element5;
		string PersonNameDetailsNameSuffixText = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.NameSuffix.Text", out element5))
		{
			if (element5.IsNil == false) {
			 PersonNameDetailsNameSuffixText = element5.Value;
			}
		}
		
		// PersonNameDetails.FamilyName.Text
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element6;
		// Not tested by any rule in this method; its element only decides where the 436294 error
		// is reported.
		string PersonNameDetailsFamilyNameText = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.FamilyName.Text", out element6))
		{
			if (element6.IsNil == false) {
			 PersonNameDetailsFamilyNameText = element6.Value;
			}
		}
		
		// PersonNameDetails.GivenName.Text
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element7;
		string PersonNameDetailsGivenNameText = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.GivenName.Text", out element7))
		{
			if (element7.IsNil == false) {
			 PersonNameDetailsGivenNameText = element7.Value;
			}
		}
		
		// PersonNameDetails.OtherGivenName.Text
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element8;
		string PersonNameDetailsOtherGivenNameText = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.OtherGivenName.Text", out element8))
		{
			if (element8.IsNil == false) {
			 PersonNameDetailsOtherGivenNameText = element8.Value;
			}
		}
		
		
		
		 // CMN.PRIBEZA.GEN.410183.v01-00 == PersonNameDetailsCurrencyCode must always contain a value, ignore nillable
		 if (	
		       (tupleExists)
		       && (string.IsNullOrWhiteSpace(PersonNameDetailsCurrencyCode))  )
		 {
		 	// IsNullOrWhiteSpace treats null, empty and spaces-only alike, so a currency code of "
		 	// " is reported as missing. When element1 is null, the location is built from the
		 	// tuple path with the element name added.
		 	errors.Add(new ProcessMessageDocument{
		 		Code = "CMN.PRIBEZA.GEN.410183",
		 		Severity = ProcessMessageSeverity.Error,
		 		Description = "Person Name Currency Code must be present",
		 		Location = (element1 == null)
		 		? (DeriveSbrElementLocation(tuple,true) + "/tns:PersonNameDetails.Currency.Code")
		 		: DeriveSbrElementLocation(element1,false),
		 		Parameters = new ProcessMessageParameters
		 		{
		 			new ProcessMessageParameter
		 			{
		 				// The first parameter always names the rule; the second carries the raw
		 				// value, which is null or whitespace whenever this error fires.
		 				Name = "RuleIdentifier",
		 				Value = "VR.PRIBEZA.GEN.410183"
		 			},
		 			new ProcessMessageParameter
		 			{
		 				Name = "SMSFAR257",
		 				Value = PersonNameDetailsCurrencyCode
		 			}
		 		}
		 	});
		 }

		 // CMN.PRIBEZA.GEN.410216.v01-00 == PersonNameDetailsPersonNameTypeCode must always contain a value, ignore nillable
		 if ( 
			 (tupleExists)
		       && (string.IsNullOrWhiteSpace(PersonNameDetailsPersonNameTypeCode))  )
		 {
		 	// Works the same way as the currency check above, but for the name type code, reported
		 	// under parameter SMSFAR249.
		 	errors.Add(new ProcessMessageDocument{
		 		Code = "CMN.PRIBEZA.GEN.410216",
		 		Severity = ProcessMessageSeverity.Error,
		 		Description = "Person NameType code must be present",
		 		Location = (element2 == null)
		 		? (DeriveSbrElementLocation(tuple,true) + "/tns:PersonNameDetails.PersonNameType.Code")
		 		: DeriveSbrElementLocation(element2,false),
		 		Parameters = new ProcessMessageParameters
		 		{
		 			new ProcessMessageParameter
		 			{
		 				Name = "RuleIdentifier",
		 				Value = "VR.PRIBEZA.GEN.410216"
		 			},
		 			new ProcessMessageParameter
		 			{
		 				Name = "SMSFAR249",
		 				Value = PersonNameDetailsPersonNameTypeCode
		 			}
		 		}
		 	});
		 }
 
		 // CMN.PRIBEZA.SMSFAR.436294.v01-00 == SMSFAR_PersonAsIndividual
		 if (
			 (tupleExists)
		       && (   (string.IsNullOrWhiteSpace(PersonNameDetailsPersonNameTypeCode)) || (PersonNameDetailsPersonNameTypeCode != "LGL" )  
			|| (string.IsNullOrWhiteSpace(PersonNameDetailsCurrencyCode)) || (PersonNameDetailsCurrencyCode !=  "C" ) 
			|| (string.IsNullOrWhiteSpace(PersonNameDetailsUsageCode)) || (PersonNameDetailsUsageCode !=  "Contact" )
		       )   )
		 {
		 	// Fires unless the type is exactly "LGL", the currency is exactly "C" and the usage is
		 	// exactly "Contact". String != is ordinal and case-sensitive, so Type "LGL", Currency
		 	// "C", Usage "contact" still adds this error. The error is always placed at the family
		 	// name element, or at the tuple path when that element is absent.
		 	errors.Add(new ProcessMessageDocument{
		 		Code = "CMN.PRIBEZA.SMSFAR.436294",
		 		Severity = ProcessMessageSeverity.Error,
		 		Description = "Individual name Type code, Currency code and Usage code must be present and correct",
		 		LongDescription = "Each person name must have the Name Type code 'LGL' (legal) , Currency Code 'C' (current) and Usage code 'Contact'. Please contact your software vendor in order to rectify this error",
		 		Location = (element6 == null)
		 		? (DeriveSbrElementLocation(tuple,true) + "/tns:PersonNameDetails.FamilyName.Text")
		 		: DeriveSbrElementLocation(element6,false),
		 		Parameters = new ProcessMessageParameters
		 		{
		 			new ProcessMessageParameter
		 			{
		 				// All three tested values travel with the error, so the receiver can see
		 				// which one failed.
		 				Name = "RuleIdentifier",
		 				Value = "VR.PRIBEZA.SMSFAR.436294"
		 			},
		 			new ProcessMessageParameter
		 			{
		 				Name = "SMSFAR249",
		 				Value = PersonNameDetailsPersonNameTypeCode
		 			},
		 			new ProcessMessageParameter
		 			{
		 				Name = "SMSFAR257",
		 				Value = PersonNameDetailsCurrencyCode
		 			},   
		 			new ProcessMessageParameter
		 			{
		 				Name = "SMSFAR253",
		 				Value = PersonNameDetailsUsageCode
		 			},         			
                    		}
		 	});
		 }
				}
			}
		}
		
	}
	
	/// <summary>
	/// Applies one combined rule, 432016, to each in-scope telephone tuple. However many parts
	/// fail, a tuple adds at most one error. The area code is read but no condition below tests it.
	/// </summary>
	protected virtual void ValidateAuditorElectronicContactTelephoneCollection(System.Collections.Generic.List< DataContracts.ProcessMessageDocument > errors, System.Collections.Generic.IEnumerable< Au.Gov.Sbr.Xbrl.Metadata.SBRElement > tupleCollection, System.Collections.Generic.IEnumerable< Au.Gov.Sbr.Xbrl.Metadata.SBRContext > contexts, SMSFAR2017 report)
	{
		// Discard RESTful Params
		System.Collections.Generic.HashSet< string > discardedValues = new System.Collections.Generic.HashSet< string >();
		
		// A null collection adds no errors.
		if (tupleCollection != null)
		{
			foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tuple in tupleCollection)
			{
				// Scope and emptiness filter, with the same short-circuit order as the person-name
				// method.
				if ((tuple.ChildElements != null) && (tuple.ChildElements.Count != 0) && (contexts != null) && (contexts.Contains(tuple.ChildElements[ 0 ].Context)))
				{
					// Get the values of each element contained in the tuple
					System.Collections.Generic.IDictionary< System.String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement > e = tuple.PopulatedChildElementsMap;
					// Always true at this point, so only the value conditions decide the rule.
					bool tupleExists = true;
		
		
		
		// ElectronicContact.Telephone.Minimal.Number
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element1;
		// The number check below uses == null rather than a blank test, so an empty-string number
		// found in the map passes that part of the rule.
		string ElectronicContactTelephoneMinimalNumber = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.Minimal.Number", out element1))
		{
			if (element1.IsNil == false) {
			 ElectronicContactTelephoneMinimalNumber = element1.Value;
			}
		}
		
		// ElectronicContact.Telephone.Usage.Code
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element2;
		string ElectronicContactTelephoneUsageCode = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.Usage.Code", out element2))
		{
			if (element2.IsNil == false) {
			 ElectronicContactTelephoneUsageCode = element2.Value;
			}
		}
		
		// ElectronicContact.Telephone.ServiceLine.Code
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element3;
		string ElectronicContactTelephoneServiceLineCode = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.ServiceLine.Code", out element3))
		{
			if (element3.IsNil == false) {
			 ElectronicContactTelephoneServiceLineCode = element3.Value;
			}
		}
		
		// ElectronicContact.Telephone.Area.Code
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element4;
		string ElectronicContactTelephoneAreaCode = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.Area.Code", out element4))
		{
			if (element4.IsNil == false) {
			 ElectronicContactTelephoneAreaCode = element4.Value;
			}
		}
		
		
		
		
		// CMN.PRIBEZA.GEN.432016.v01-00 == SMSFAR_PhoneUsageCriteria
		if (
			(tupleExists) 
		      && ( ( ElectronicContactTelephoneMinimalNumber == null )
			||  (ElectronicContactTelephoneUsageCode !=  "03" ) || (!IsMatch(ElectronicContactTelephoneServiceLineCode, "^(01|02)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
		        )  )
		{
		 	// Fires if the number is null, or the usage code is not exactly "03", or the service
		 	// line does not fully match 01 or 02. Because the pattern is anchored with ^ and $,
		 	// "2" or "012" fail it, while number "12345678", usage "03", service "02" passes. A
		 	// null usage code is unequal to "03", so it always fires.
		 	errors.Add(new ProcessMessageDocument{
		 		Code = "CMN.PRIBEZA.GEN.432016",
		 		Severity = ProcessMessageSeverity.Error,
		 		Description = "Telephone must include number, usage code '03' and service line code '01' or '02'.",
		 		LongDescription = "A telephone must include the number, a usage code of '03' - contact, and a service line code of '01' - Mobile or '02' - Landline or fixed line. An two digit area code should be provided for a landline.",
		 		Location = (element1 == null)
		 		? (DeriveSbrElementLocation(tuple,true) + "/tns:ElectronicContact.Telephone.Minimal.Number")
		 		: DeriveSbrElementLocation(element1,false),
		 		Parameters = new ProcessMessageParameters
		 		{
		 			new ProcessMessageParameter
		 			{
		 				// Number, usage code and service line all go out as parameters, but the
		 				// location always points at the number element.
		 				Name = "RuleIdentifier",
		 				Value = "VR.PRIBEZA.GEN.432016"
		 			},
		 			new ProcessMessageParameter
		 			{
		 				Name = "SMSFAR18",
		 				Value = ElectronicContactTelephoneMinimalNumber
		 			},
		 			new ProcessMessageParameter
		 			{
		 				Name = "SMSFAR261",
		 				Value = ElectronicContactTelephoneUsageCode
		 			},
		 			new ProcessMessageParameter
		 			{
		 				Name = "SMSFAR264",
		 				Value = ElectronicContactTelephoneServiceLineCode
		 			}		 			
                    		}
		 	});
		 }
				}
			}
		}
		
	}
	
	/// <summary>
	/// Checks each in-scope address tuple for its currency code. The two rules are mutually
	/// exclusive, because one needs a blank code and the other a non-blank one, so a tuple adds at
	/// most one error. Other address parts are read but tested by neither rule.
	/// </summary>
	protected virtual void ValidateAuditorAddressDetailsCollection(System.Collections.Generic.List< DataContracts.ProcessMessageDocument > errors, System.Collections.Generic.IEnumerable< Au.Gov.Sbr.Xbrl.Metadata.SBRElement > tupleCollection, System.Collections.Generic.IEnumerable< Au.Gov.Sbr.Xbrl.Metadata.SBRContext > contexts, SMSFAR2017 report)
	{
		// Discard RESTful Params
		System.Collections.Generic.HashSet< string > discardedValues = new System.Collections.Generic.HashSet< string >();
		
		// A null collection adds no errors.
		if (tupleCollection != null)
		{
			foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tuple in tupleCollection)
			{
				// Same filter as the other methods: a tuple needs at least one child, and that
				// first child's context must be in the supplied contexts.
				if ((tuple.ChildElements != null) && (tuple.ChildElements.Count != 0) && (contexts != null) && (contexts.Contains(tuple.ChildElements[ 0 ].Context)))
				{
					// Get the values of each element contained in the tuple
					System.Collections.Generic.IDictionary< System.String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement > e = tuple.PopulatedChildElementsMap;
					// Always true here, leaving only the currency-code checks to decide each rule.
					bool tupleExists = true;
		
		
		
		// AddressDetails.Currency.Code
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element1;
		// element1 is shared by both rules below, for their value and for their location.
		string AddressDetailsCurrencyCode = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.Currency.Code", out element1))
		{
			if (element1.IsNil == false) {
			 AddressDetailsCurrencyCode = element1.Value;
			}
		}
		
		// AddressDetails.OverseasAddress.Indicator
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element2;
		// Stays null when the element is absent or nil; ToBoolean is called only for a non-nil
		// element.
		bool? AddressDetailsOverseasAddressIndicator = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.OverseasAddress.Indicator", out element2))
		{
			if (element2.IsNil == false) {
			 // The converted indicator is not used by either rule in this method.
			 AddressDetailsOverseasAddressIndicator = ToBoolean(element2.Value);
			}
		}
		
		// AddressDetails.Usage.Code
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element3;
		string AddressDetailsUsageCode = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.Usage.Code", out element3))
		{
			if (element3.IsNil == false) {
			 AddressDetailsUsageCode = element3.Value;
			}
		}
		
		// AddressDetails.Line1.Text
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element4;
		string AddressDetailsLine1Text = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.Line1.Text", out element4))
		{
			if (element4.IsNil == false) {
			 AddressDetailsLine1Text = element4.Value;
			}
		}
		
		// AddressDetails.Line2.Text
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element5;
		string AddressDetailsLine2Text = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.Line2.Text", out element5))
		{
			if (element5.IsNil == false) {
			 AddressDetailsLine2Text = element5.Value;
			}
		}
		
		// AddressDetails.Line3.Text
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element6;
		string AddressDetailsLine3Text = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.Line3.Text", out element6))
		{
			if (element6.IsNil == false) {
			 AddressDetailsLine3Text = element6.Value;
			}
		}
		
		// AddressDetails.Line4.Text
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element7;
		string AddressDetailsLine4Text = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.Line4.Text", out element7))
		{
			if (element7.IsNil == false) {
			 AddressDetailsLine4Text = element7.Value;
			}
		}
		
		// AddressDetails.LocalityName.Text
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element8;
		string AddressDetailsLocalityNameText = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.LocalityName.Text", out element8))
		{
			if (element8.IsNil == false) {
			 AddressDetailsLocalityNameText = element8.Value;
			}
		}
		
		// AddressDetails.Postcode.Text
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element9;
		string AddressDetailsPostcodeText = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.Postcode.Text", out element9))
		{
			if (element9.IsNil == false) {
			 AddressDetailsPostcodeText = element9.Value;
			}
		}
		
		// AddressDetails.StateOrTerritory.Code
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element10;
		string AddressDetailsStateOrTerritoryCode = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.StateOrTerritory.Code", out element10))
		{
			if (element10.IsNil == false) {
			 AddressDetailsStateOrTerritoryCode = element10.Value;
			}
		}
		
		// AddressDetails.CountryName.Text
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element11;
		string AddressDetailsCountryNameText = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.CountryName.Text", out element11))
		{
			if (element11.IsNil == false) {
			 AddressDetailsCountryNameText = element11.Value;
			}
		}
		
		// AddressDetails.Country.Code
		Au.Gov.Sbr.Xbrl.Metadata.SBRElement element12;
		string AddressDetailsCountryCode = null;
		if (e.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}AddressDetails.Country.Code", out element12))
		{
			if (element12.IsNil == false) {
			 AddressDetailsCountryCode = element12.Value;
			}
		}
		
		
		
		 // CMN.PRIBEZA.GEN.410148.v01-00 == If an address exists an address Currency Code must be present
		 if ( 
			 (tupleExists)
		       && (string.IsNullOrWhiteSpace(AddressDetailsCurrencyCode))  )
		 {
		 	// Fires for a null, empty or spaces-only currency code, and is located at the element
		 	// if it was found, otherwise at the tuple path plus the element name.
		 	errors.Add(new ProcessMessageDocument{
		 		Code = "CMN.PRIBEZA.GEN.410148",
		 		Severity = ProcessMessageSeverity.Error,
		 		Description = "Address Currency Code must be present if an Address is present.",
		 		Location = (element1 == null)
		 		? (DeriveSbrElementLocation(tuple,true) + "/tns:AddressDetails.Currency.Code")
		 		: DeriveSbrElementLocation(element1,false),
		 		Parameters = new ProcessMessageParameters
		 		{
		 			new ProcessMessageParameter
		 			{
		 				// The parameter carries the blank or null value that triggered the error.
		 				Name = "RuleIdentifier",
		 				Value = "VR.PRIBEZA.GEN.410148"
		 			},
		 			new ProcessMessageParameter
		 			{
		 				Name = "SMSFAR285",
		 				Value = AddressDetailsCurrencyCode
		 			}
		 		}
		 	});
		 }

		 // CMN.PRIBEZA.GEN.428202.v01-00 == Address currency code must be C or P
		 if ( 
			 (tupleExists)
		       && ((!string.IsNullOrWhiteSpace(AddressDetailsCurrencyCode)) && (!IsMatch(AddressDetailsCurrencyCode, "^(C|P)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase)))   )
		 {
		 	// The match ignores case, so "c" or "p" pass, but the anchors reject "CP". Leading or
		 	// trailing spaces are not trimmed, so " C" is not blank and still fails the pattern,
		 	// adding this error.
		 	errors.Add(new ProcessMessageDocument{
		 		Code = "CMN.PRIBEZA.GEN.428202",
		 		Severity = ProcessMessageSeverity.Error,
		 		Description = "Address currency code must be \"C\" or \"P\"",
		 		Location = (element1 == null)
		 		? (DeriveSbrElementLocation(tuple,true) + "/tns:AddressDetails.Currency.Code")
		 		: DeriveSbrElementLocation(element1,false),
		 		Parameters = new ProcessMessageParameters
		 		{
		 			new ProcessMessageParameter
		 			{
		 				// The value is reported as given, with any case or spacing unchanged.
		 				Name = "RuleIdentifier",
		 				Value = "VR.PRIBEZA.GEN.428202"
		 			},
		 			new ProcessMessageParameter
		 			{
		 				Name = "SMSFAR285",
		 				Value = AddressDetailsCurrencyCode
		 			}
		 		}
		 	});
		 }
				}
			}
		}
		
	}
	
 
    	
    }

 
    
}
