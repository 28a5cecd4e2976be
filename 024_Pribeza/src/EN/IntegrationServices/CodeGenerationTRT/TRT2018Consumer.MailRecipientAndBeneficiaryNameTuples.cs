/*
 * Validates name, telephone and address tuples of a TRT2018 report and appends
 * ProcessMessageDocument errors to a list the caller supplies. Each method takes a tuple
 * collection and a set of contexts. It keeps only tuples whose first child sits in one of those
 * contexts, reads selected child values from the tuple's populated-children map, and compares code
 * values with fixed string literals. A failing tuple yields one error with a code, descriptions, a
 * location pointing at a representative child element, and parameters holding a rule identifier
 * and usually the offending values. The methods share no state beyond the errors list passed in,
 * so calling them in a different order only changes the order of entries in that list.
 */
#pragma warning disable
namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Serialization;
	using System.Text.RegularExpressions;
	using DocumentInterfaces;
	using DataContracts;
	using Au.Gov.Sbr.Xbrl.Metadata;


	public partial class TRT2018Consumer
	{
		/// <summary>
		/// Checks each mail-recipient person name tuple in the given contexts. It adds error
		/// CMN.PRIBEZA.GEN.430310 when the name type, currency or usage code is not 'LGL', 'C' and
		/// 'MailRecipient'.
		/// </summary>
		protected virtual void ValidateRPMailRecipient_PersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2018 report)
		{
			var historicCheckResult = new HashSet<string>(); 
			// A null tuple collection means nothing is checked and no error is added for this
			// rule.
			if(tupleCollection != null)
			{
				// A tuple is considered only if it has at least one child, and the context of its
				// first child alone decides whether it belongs to the requested contexts. If
				// contexts is null, every tuple is rejected. For example, a tuple whose first
				// child is in context A passes when contexts holds A, even if later children sit
				// in other contexts.
				foreach (var tupleElement in tupleCollection.Where(t => t.ChildElements != null && t.ChildElements.Count > 0 && contexts != null && contexts.Contains(t.ChildElements[0].Context)))
				{
					// Children are looked up by namespace-qualified element name in the form
					// "{namespace}Element.Name". A name that is not in the map leaves the matching
					// value null.
					var populatedElements = tupleElement.PopulatedChildElementsMap;
					// allElementsPopulated is set to true and never changed in this method, so the
					// rule test below depends only on the three code values.
					var allElementsPopulated = true;

				
					// Each read follows one pattern. TryGetValue fills the element variable, and
					// only a non-nil element copies its Value into the string. A missing element
					// and a nil element both give a null string, but only a missing one leaves the
					// element variable null, and that null is what the location logic tests.
					SBRElement PersonNameDetails_PersonNameType_CodeCheck = null; string PersonNameDetails_PersonNameType_Code = null;  if((PersonNameDetails_PersonNameType_CodeCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.PersonNameType.Code", out PersonNameDetails_PersonNameType_CodeCheck)) { if(!PersonNameDetails_PersonNameType_CodeCheck.IsNil)  { PersonNameDetails_PersonNameType_Code = PersonNameDetails_PersonNameType_CodeCheck.Value; } }
				SBRElement PersonNameDetails_Currency_CodeCheck = null; string PersonNameDetails_Currency_Code = null;  if((PersonNameDetails_Currency_CodeCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.Currency.Code", out PersonNameDetails_Currency_CodeCheck)) { if(!PersonNameDetails_Currency_CodeCheck.IsNil)  { PersonNameDetails_Currency_Code = PersonNameDetails_Currency_CodeCheck.Value; } }
				SBRElement PersonNameDetails_Usage_CodeCheck = null; string PersonNameDetails_Usage_Code = null;  if((PersonNameDetails_Usage_CodeCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.Usage.Code", out PersonNameDetails_Usage_CodeCheck)) { if(!PersonNameDetails_Usage_CodeCheck.IsNil)  { PersonNameDetails_Usage_Code = PersonNameDetails_Usage_CodeCheck.Value; } }
				// Title, suffix and given names are read but take no part in the rule.
				SBRElement PersonNameDetails_Title_TextCheck = null; string PersonNameDetails_Title_Text = null;  if((PersonNameDetails_Title_TextCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.Title.Text", out PersonNameDetails_Title_TextCheck)) { if(!PersonNameDetails_Title_TextCheck.IsNil)  { PersonNameDetails_Title_Text = PersonNameDetails_Title_TextCheck.Value; } }
				SBRElement PersonNameDetails_NameSuffix_TextCheck = null; string PersonNameDetails_NameSuffix_Text = null;  if((PersonNameDetails_NameSuffix_TextCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.NameSuffix.Text", out PersonNameDetails_NameSuffix_TextCheck)) { if(!PersonNameDetails_NameSuffix_TextCheck.IsNil)  { PersonNameDetails_NameSuffix_Text = PersonNameDetails_NameSuffix_TextCheck.Value; } }
				// The family name element is not checked by the rule; when present it becomes the
				// error location, otherwise the location is built from the tuple path.
				SBRElement PersonNameDetails_FamilyName_TextCheck = null; string PersonNameDetails_FamilyName_Text = null;  if((PersonNameDetails_FamilyName_TextCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.FamilyName.Text", out PersonNameDetails_FamilyName_TextCheck)) { if(!PersonNameDetails_FamilyName_TextCheck.IsNil)  { PersonNameDetails_FamilyName_Text = PersonNameDetails_FamilyName_TextCheck.Value; } }
				SBRElement PersonNameDetails_GivenName_TextCheck = null; string PersonNameDetails_GivenName_Text = null;  if((PersonNameDetails_GivenName_TextCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.GivenName.Text", out PersonNameDetails_GivenName_TextCheck)) { if(!PersonNameDetails_GivenName_TextCheck.IsNil)  { PersonNameDetails_GivenName_Text = PersonNameDetails_GivenName_TextCheck.Value; } }
				SBRElement PersonNameDetails_OtherGivenName_TextCheck = null; string PersonNameDetails_OtherGivenName_Text = null;  if((PersonNameDetails_OtherGivenName_TextCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.OtherGivenName.Text", out PersonNameDetails_OtherGivenName_TextCheck)) { if(!PersonNameDetails_OtherGivenName_TextCheck.IsNil)  { PersonNameDetails_OtherGivenName_Text = PersonNameDetails_OtherGivenName_TextCheck.Value; } }

					// The rule fails when any of the three codes differs from 'LGL', 'C' or
					// 'MailRecipient' under exact, case-sensitive string comparison. A missing or
					// nil code is null and so also fails, which enforces presence as well as
					// value. For example, codes LGL, C and Contact raise the error because the
					// usage code differs, and lgl, C and MailRecipient fail on case.
					if (allElementsPopulated 
															&& PersonNameDetails_PersonNameType_Code != "LGL" || PersonNameDetails_Currency_Code != "C" || PersonNameDetails_Usage_Code != "MailRecipient"
															)
					{
						// When the family name child is absent, the location is the tuple's
						// derived path with "/tns:PersonNameDetails.FamilyName.Text" appended, so
						// the message still points at where that element would sit. Otherwise it
						// is the element's own derived location. The RuleIdentifier parameter
						// carries a rule code distinct from the message Code.
						var error = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.430310", Severity = ProcessMessageSeverity.Error, Description = "Individual name Type code, Currency code and Usage code must be present and correct", LongDescription = "The name of the person to whom notices should be sent must have the Name Type code 'LGL' (legal), Currency Code 'C' (current) and Usage code 'MailRecipient'. Please contact your software vendor in order to rectify this error.", Location = PersonNameDetails_FamilyName_TextCheck == null ? DeriveSbrElementLocation(tupleElement, true) + @"/tns:PersonNameDetails.FamilyName.Text" : DeriveSbrElementLocation(PersonNameDetails_FamilyName_TextCheck, false), Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432433"} }};

						// The supplied codes are attached as TRT-numbered parameters so the
						// message shows what was actually sent; a missing or nil code is passed as
						// a null value.
						error.Parameters.Add(new ProcessMessageParameter { Name = "TRT329", Value = PersonNameDetails_PersonNameType_Code });
					error.Parameters.Add(new ProcessMessageParameter { Name = "TRT369", Value = PersonNameDetails_Currency_Code });
					error.Parameters.Add(new ProcessMessageParameter { Name = "TRT331", Value = PersonNameDetails_Usage_Code });

						// One error is added per failing tuple, so two bad tuples in the same
						// context give two entries. Entries already in the list from earlier
						// tuples or other methods are kept.
						errors.Add(error);
					}
				}
			}
		}

		/// <summary>
		/// Checks each mail-recipient organisation name tuple in the given contexts. It adds error
		/// CMN.PRIBEZA.GEN.430304 when the name type is not 'MN' or the currency is not 'C'.
		/// </summary>
		protected virtual void ValidateRPMailRecipient_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2018 report)
		{
			var historicCheckResult = new HashSet<string>(); 
			// A null tuple collection skips the whole check, as in the person-name method.
			if(tupleCollection != null)
			{
				// Same context filter as the person-name check: the first child's context decides
				// membership, and null contexts reject everything.
				foreach (var tupleElement in tupleCollection.Where(t => t.ChildElements != null && t.ChildElements.Count > 0 && contexts != null && contexts.Contains(t.ChildElements[0].Context)))
				{
					var populatedElements = tupleElement.PopulatedChildElementsMap;
					var allElementsPopulated = true;

				
					// The name type and currency codes feed the rule. The organisation name text
					// is read only so that its element can place the error.
					SBRElement OrganisationNameDetails_OrganisationalNameType_CodeCheck = null; string OrganisationNameDetails_OrganisationalNameType_Code = null;  if((OrganisationNameDetails_OrganisationalNameType_CodeCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.OrganisationalNameType.Code", out OrganisationNameDetails_OrganisationalNameType_CodeCheck)) { if(!OrganisationNameDetails_OrganisationalNameType_CodeCheck.IsNil)  { OrganisationNameDetails_OrganisationalNameType_Code = OrganisationNameDetails_OrganisationalNameType_CodeCheck.Value; } }
				SBRElement OrganisationNameDetails_Currency_CodeCheck = null; string OrganisationNameDetails_Currency_Code = null;  if((OrganisationNameDetails_Currency_CodeCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.Currency.Code", out OrganisationNameDetails_Currency_CodeCheck)) { if(!OrganisationNameDetails_Currency_CodeCheck.IsNil)  { OrganisationNameDetails_Currency_Code = OrganisationNameDetails_Currency_CodeCheck.Value; } }
				SBRElement OrganisationNameDetails_OrganisationalName_TextCheck = null; string OrganisationNameDetails_OrganisationalName_Text = null;  if((OrganisationNameDetails_OrganisationalName_TextCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.OrganisationalName.Text", out OrganisationNameDetails_OrganisationalName_TextCheck)) { if(!OrganisationNameDetails_OrganisationalName_TextCheck.IsNil)  { OrganisationNameDetails_OrganisationalName_Text = OrganisationNameDetails_OrganisationalName_TextCheck.Value; } }

					// An error is raised when the name type is not exactly 'MN' or the currency is
					// not exactly 'C'. Absent or nil codes are null and fail. For example, MN with
					// currency P fails, and MN with C passes.
					if (allElementsPopulated 
															&& OrganisationNameDetails_OrganisationalNameType_Code != "MN" || OrganisationNameDetails_Currency_Code != "C"
															)
					{
						// The location falls back to the tuple path plus
						// "/tns:OrganisationNameDetails.OrganisationalName.Text" when the
						// organisation name element is missing. A nil but present element still
						// gives its own location.
						var error = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.430304", Severity = ProcessMessageSeverity.Error, Description = "Organisation Name Type code must be 'MN' and Currency Code must be 'C'", LongDescription = "The name of the non-individual partner to whom notices should be sent must have the Name Type code 'MN' (main) and Currency Code 'C' (current). Please contact your software vendor in order to rectify this error.", Location = OrganisationNameDetails_OrganisationalName_TextCheck == null ? DeriveSbrElementLocation(tupleElement, true) + @"/tns:OrganisationNameDetails.OrganisationalName.Text" : DeriveSbrElementLocation(OrganisationNameDetails_OrganisationalName_TextCheck, false), Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432432"} }};

						// TRT330 and TRT370 echo the name type and currency codes as supplied,
						// null when absent.
						error.Parameters.Add(new ProcessMessageParameter { Name = "TRT330", Value = OrganisationNameDetails_OrganisationalNameType_Code });
					error.Parameters.Add(new ProcessMessageParameter { Name = "TRT370", Value = OrganisationNameDetails_Currency_Code });

						// One entry per failing organisation name tuple.
						errors.Add(error);
					}
				}
			}
		}

		/// <summary>
		/// Checks each mail-recipient telephone tuple. It adds error CMN.PRIBEZA.GEN.500131 unless the
		/// usage code is '03' and the service line code is '01' or '02'.
		/// </summary>
		protected virtual void ValidateRPMailRecipient_ElectronicContactTelephoneCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2018 report)
		{
			var historicCheckResult = new HashSet<string>(); 
			// A null tuple collection means no telephone tuple is checked.
			if(tupleCollection != null)
			{
				// Tuples are filtered by the context of their first child, the same way as in the
				// name checks.
				foreach (var tupleElement in tupleCollection.Where(t => t.ChildElements != null && t.ChildElements.Count > 0 && contexts != null && contexts.Contains(t.ChildElements[0].Context)))
				{
					var populatedElements = tupleElement.PopulatedChildElementsMap;
					var allElementsPopulated = true;

				
					// The usage and service line codes drive the rule. The area code and number
					// are also read; only the number element is used further, for the location.
					SBRElement ElectronicContact_Telephone_Usage_CodeCheck = null; string ElectronicContact_Telephone_Usage_Code = null;  if((ElectronicContact_Telephone_Usage_CodeCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.Usage.Code", out ElectronicContact_Telephone_Usage_CodeCheck)) { if(!ElectronicContact_Telephone_Usage_CodeCheck.IsNil)  { ElectronicContact_Telephone_Usage_Code = ElectronicContact_Telephone_Usage_CodeCheck.Value; } }
				SBRElement ElectronicContact_Telephone_ServiceLine_CodeCheck = null; string ElectronicContact_Telephone_ServiceLine_Code = null;  if((ElectronicContact_Telephone_ServiceLine_CodeCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.ServiceLine.Code", out ElectronicContact_Telephone_ServiceLine_CodeCheck)) { if(!ElectronicContact_Telephone_ServiceLine_CodeCheck.IsNil)  { ElectronicContact_Telephone_ServiceLine_Code = ElectronicContact_Telephone_ServiceLine_CodeCheck.Value; } }
				SBRElement ElectronicContact_Telephone_Area_CodeCheck = null; string ElectronicContact_Telephone_Area_Code = null;  if((ElectronicContact_Telephone_Area_CodeCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.Area.Code", out ElectronicContact_Telephone_Area_CodeCheck)) { if(!ElectronicContact_Telephone_Area_CodeCheck.IsNil)  { ElectronicContact_Telephone_Area_Code = ElectronicContact_Telephone_Area_CodeCheck.Value; } }
				SBRElement ElectronicContact_Telephone_Minimal_NumberCheck = null; string ElectronicContact_Telephone_Minimal_Number = null;  if((ElectronicContact_Telephone_Minimal_NumberCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.Minimal.Number", out ElectronicContact_Telephone_Minimal_NumberCheck)) { if(!ElectronicContact_Telephone_Minimal_NumberCheck.IsNil)  { ElectronicContact_Telephone_Minimal_Number = ElectronicContact_Telephone_Minimal_NumberCheck.Value; } }

					if (allElementsPopulated 
															&& ElectronicContact_Telephone_Usage_Code != "03" || !IsMatch(ElectronicContact_Telephone_ServiceLine_Code, @"^(01|02)$", RegexOptions.IgnoreCase)
															)
					{
						// No LongDescription is set for this message. The location points at the
						// minimal number element, or at where it would sit in the tuple when it is
						// missing.
						var error = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.500131", Severity = ProcessMessageSeverity.Error, Description = "Telephone must include usage code '03' and service line code '01' or '02'.", Location = ElectronicContact_Telephone_Minimal_NumberCheck == null ? DeriveSbrElementLocation(tupleElement, true) + @"/tns:ElectronicContact.Telephone.Minimal.Number" : DeriveSbrElementLocation(ElectronicContact_Telephone_Minimal_NumberCheck, false), Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.500131"} }};

						// TRT333 and TRT371 carry the raw usage and service line values, including
						// nulls for absent elements.
						error.Parameters.Add(new ProcessMessageParameter { Name = "TRT333", Value = ElectronicContact_Telephone_Usage_Code });
					error.Parameters.Add(new ProcessMessageParameter { Name = "TRT371", Value = ElectronicContact_Telephone_ServiceLine_Code });

						// Added once per failing telephone tuple.
						errors.Add(error);
					}
				}
			}
		}

		protected virtual void ValidateRPOrganisationNameDetailsCollection2(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2018 report)
		{
			var historicCheckResult = new HashSet<string>(); 
			if(tupleCollection != null)
			{
				foreach (var tupleElement in tupleCollection.Where(t => t.ChildElements != null && t.ChildElements.Count > 0 && contexts != null && contexts.Contains(t.ChildElements[0].Context)))
				{
					var populatedElements = tupleElement.PopulatedChildElementsMap;
					var allElementsPopulated = true;

				

				}
			}
		}

		protected virtual void ValidateRPAddressDetailsCollection2(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2018 report)
		{
			var historicCheckResult = new HashSet<string>(); 
			// A null tuple collection skips the business address check.
			if(tupleCollection != null)
			{
				// Only address tuples whose first child is in one of the given contexts are
				// checked.
				foreach (var tupleElement in tupleCollection.Where(t => t.ChildElements != null && t.ChildElements.Count > 0 && contexts != null && contexts.Contains(t.ChildElements[0].Context)))
				{
					var populatedElements = tupleElement.PopulatedChildElementsMap;
					var allElementsPopulated = true;

				
					// Every address field is read, but only the usage and currency codes take part
					// in the rule, and Line1 is used for the location.
					SBRElement AddressDetails_Usage_CodeCheck = null; string AddressDetails_Usage_Code = null;  if((AddressDetails_Usage_CodeCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Usage.Code", out AddressDetails_Usage_CodeCheck)) { if(!AddressDetails_Usage_CodeCheck.IsNil)  { AddressDetails_Usage_Code = AddressDetails_Usage_CodeCheck.Value; } }
				SBRElement AddressDetails_Currency_CodeCheck = null; string AddressDetails_Currency_Code = null;  if((AddressDetails_Currency_CodeCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Currency.Code", out AddressDetails_Currency_CodeCheck)) { if(!AddressDetails_Currency_CodeCheck.IsNil)  { AddressDetails_Currency_Code = AddressDetails_Currency_CodeCheck.Value; } }
				// The overseas indicator is converted through ToBoolean into a nullable bool. It
				// stays null when the element is missing or nil, and it does not affect the rule.
				SBRElement AddressDetails_OverseasAddress_IndicatorCheck = null; bool? AddressDetails_OverseasAddress_Indicator_ = null; if((AddressDetails_OverseasAddress_IndicatorCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.OverseasAddress.Indicator", out AddressDetails_OverseasAddress_IndicatorCheck)) { if(!AddressDetails_OverseasAddress_IndicatorCheck.IsNil)  { AddressDetails_OverseasAddress_Indicator_ = ToBoolean(AddressDetails_OverseasAddress_IndicatorCheck.Value); }  }
				SBRElement AddressDetails_Line1_TextCheck = null; string AddressDetails_Line1_Text = null;  if((AddressDetails_Line1_TextCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line1.Text", out AddressDetails_Line1_TextCheck)) { if(!AddressDetails_Line1_TextCheck.IsNil)  { AddressDetails_Line1_Text = AddressDetails_Line1_TextCheck.Value; } }
				SBRElement AddressDetails_Line2_TextCheck = null; string AddressDetails_Line2_Text = null;  if((AddressDetails_Line2_TextCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line2.Text", out AddressDetails_Line2_TextCheck)) { if(!AddressDetails_Line2_TextCheck.IsNil)  { AddressDetails_Line2_Text = AddressDetails_Line2_TextCheck.Value; } }
				SBRElement AddressDetails_Line3_TextCheck = null; string AddressDetails_Line3_Text = null;  if((AddressDetails_Line3_TextCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line3.Text", out AddressDetails_Line3_TextCheck)) { if(!AddressDetails_Line3_TextCheck.IsNil)  { AddressDetails_Line3_Text = AddressDetails_Line3_TextCheck.Value; } }
				SBRElement AddressDetails_Line4_TextCheck = null; string AddressDetails_Line4_Text = null;  if((AddressDetails_Line4_TextCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line4.Text", out AddressDetails_Line4_TextCheck)) { if(!AddressDetails_Line4_TextCheck.IsNil)  { AddressDetails_Line4_Text = AddressDetails_Line4_TextCheck.Value; } }
				SBRElement AddressDetails_LocalityName_TextCheck = null; string AddressDetails_LocalityName_Text = null;  if((AddressDetails_LocalityName_TextCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.LocalityName.Text", out AddressDetails_LocalityName_TextCheck)) { if(!AddressDetails_LocalityName_TextCheck.IsNil)  { AddressDetails_LocalityName_Text = AddressDetails_LocalityName_TextCheck.Value; } }
				SBRElement AddressDetails_Postcode_TextCheck = null; string AddressDetails_Postcode_Text = null;  if((AddressDetails_Postcode_TextCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Postcode.Text", out AddressDetails_Postcode_TextCheck)) { if(!AddressDetails_Postcode_TextCheck.IsNil)  { AddressDetails_Postcode_Text = AddressDetails_Postcode_TextCheck.Value; } }
				SBRElement AddressDetails_StateOrTerritory_CodeCheck = null; string AddressDetails_StateOrTerritory_Code = null;  if((AddressDetails_StateOrTerritory_CodeCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.StateOrTerritory.Code", out AddressDetails_StateOrTerritory_CodeCheck)) { if(!AddressDetails_StateOrTerritory_CodeCheck.IsNil)  { AddressDetails_StateOrTerritory_Code = AddressDetails_StateOrTerritory_CodeCheck.Value; } }
				SBRElement AddressDetails_CountryName_TextCheck = null; string AddressDetails_CountryName_Text = null;  if((AddressDetails_CountryName_TextCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.CountryName.Text", out AddressDetails_CountryName_TextCheck)) { if(!AddressDetails_CountryName_TextCheck.IsNil)  { AddressDetails_CountryName_Text = AddressDetails_CountryName_TextCheck.Value; } }
				SBRElement AddressDetails_Country_CodeCheck = null; string AddressDetails_Country_Code = null;  if((AddressDetails_Country_CodeCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Country.Code", out AddressDetails_Country_CodeCheck)) { if(!AddressDetails_Country_CodeCheck.IsNil)  { AddressDetails_Country_Code = AddressDetails_Country_CodeCheck.Value; } }

					// Unlike the other checks, this one names the bad case. An error is raised
					// only when usage is exactly 'BUS' and currency is exactly 'P'. Any other pair
					// passes, including one with a missing code. For example, BUS with C passes,
					// BUS with P fails, and bus with P passes because the comparison is
					// case-sensitive.
					if (allElementsPopulated 
															&& AddressDetails_Usage_Code == "BUS" && AddressDetails_Currency_Code == "P"
															)
					{
						// This error carries only the RuleIdentifier parameter, with no code
						// values echoed. Its location is the Line1 element, or where Line1 would
						// sit in the tuple.
						var error = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.430306", Severity = ProcessMessageSeverity.Error, Description = "Business address Currency code must be 'C'", LongDescription = "The Business address of main business must have Currency Code 'C' (current). Please contact your software vendor in order to rectify this error.", Location = AddressDetails_Line1_TextCheck == null ? DeriveSbrElementLocation(tupleElement, true) + @"/tns:AddressDetails.Line1.Text" : DeriveSbrElementLocation(AddressDetails_Line1_TextCheck, false), Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.430306"} }};

						

						// One entry per address tuple that pairs 'BUS' with 'P'.
						errors.Add(error);
					}
				}
			}
		}

		/// <summary>
		/// Checks each organisation name in the statement of distribution. It adds error
		/// CMN.PRIBEZA.GEN.430303 when the name type is not 'MN' or the currency is not 'C'.
		/// </summary>
		protected virtual void ValidateRPStatementOfDistributionToBeneficiary_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2018 report)
		{
			var historicCheckResult = new HashSet<string>(); 
			// A null tuple collection skips this statement-of-distribution check.
			if(tupleCollection != null)
			{
				// The first child's context decides whether a distribution name tuple is checked.
				foreach (var tupleElement in tupleCollection.Where(t => t.ChildElements != null && t.ChildElements.Count > 0 && contexts != null && contexts.Contains(t.ChildElements[0].Context)))
				{
					var populatedElements = tupleElement.PopulatedChildElementsMap;
					var allElementsPopulated = true;

				
					// The reads match the mail-recipient organisation check. Only the message
					// codes, texts and parameter names differ.
					SBRElement OrganisationNameDetails_OrganisationalNameType_CodeCheck = null; string OrganisationNameDetails_OrganisationalNameType_Code = null;  if((OrganisationNameDetails_OrganisationalNameType_CodeCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.OrganisationalNameType.Code", out OrganisationNameDetails_OrganisationalNameType_CodeCheck)) { if(!OrganisationNameDetails_OrganisationalNameType_CodeCheck.IsNil)  { OrganisationNameDetails_OrganisationalNameType_Code = OrganisationNameDetails_OrganisationalNameType_CodeCheck.Value; } }
				SBRElement OrganisationNameDetails_Currency_CodeCheck = null; string OrganisationNameDetails_Currency_Code = null;  if((OrganisationNameDetails_Currency_CodeCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.Currency.Code", out OrganisationNameDetails_Currency_CodeCheck)) { if(!OrganisationNameDetails_Currency_CodeCheck.IsNil)  { OrganisationNameDetails_Currency_Code = OrganisationNameDetails_Currency_CodeCheck.Value; } }
				SBRElement OrganisationNameDetails_OrganisationalName_TextCheck = null; string OrganisationNameDetails_OrganisationalName_Text = null;  if((OrganisationNameDetails_OrganisationalName_TextCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.OrganisationalName.Text", out OrganisationNameDetails_OrganisationalName_TextCheck)) { if(!OrganisationNameDetails_OrganisationalName_TextCheck.IsNil)  { OrganisationNameDetails_OrganisationalName_Text = OrganisationNameDetails_OrganisationalName_TextCheck.Value; } }

					// Same test as the mail-recipient organisation check: name type must be
					// exactly 'MN' and currency exactly 'C', and null fails either test. For
					// example, a tuple with no currency element raises the error even with type
					// MN.
					if (allElementsPopulated 
															&& OrganisationNameDetails_OrganisationalNameType_Code != "MN" || OrganisationNameDetails_Currency_Code != "C"
															)
					{
						// The location uses the organisation name element, or the tuple path with
						// its element name appended when that element is missing.
						var error = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.430303", Severity = ProcessMessageSeverity.Error, Description = "Organisation Name Type code must be 'MN' and Currency Code must be 'C'", LongDescription = "Each non-individual name within the Statement of Distribution must have the Name Type code 'MN' (main) and Currency Code 'C' (current). Please contact your software vendor in order to rectify this error.", Location = OrganisationNameDetails_OrganisationalName_TextCheck == null ? DeriveSbrElementLocation(tupleElement, true) + @"/tns:OrganisationNameDetails.OrganisationalName.Text" : DeriveSbrElementLocation(OrganisationNameDetails_OrganisationalName_TextCheck, false), Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432422"} }};

						// TRT380 and TRT381 echo the name type and currency codes.
						error.Parameters.Add(new ProcessMessageParameter { Name = "TRT380", Value = OrganisationNameDetails_OrganisationalNameType_Code });
					error.Parameters.Add(new ProcessMessageParameter { Name = "TRT381", Value = OrganisationNameDetails_Currency_Code });

						// One entry per failing distribution organisation name.
						errors.Add(error);
					}
				}
			}
		}

		/// <summary>
		/// Checks each person name in the statement of distribution. It adds error
		/// CMN.PRIBEZA.GEN.430311 unless the codes are 'LGL', 'C' and 'Contact'.
		/// </summary>
		protected virtual void ValidateRPStatementOfDistributionToBeneficiary_PersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2018 report)
		{
			var historicCheckResult = new HashSet<string>(); 
			// A null tuple collection skips this person-name check.
			if(tupleCollection != null)
			{
				// The context filter matches the other methods: first child only, and nothing
				// passes when contexts is null.
				foreach (var tupleElement in tupleCollection.Where(t => t.ChildElements != null && t.ChildElements.Count > 0 && contexts != null && contexts.Contains(t.ChildElements[0].Context)))
				{
					// This method has no allElementsPopulated flag; the test below uses the code
					// values directly.
					var populatedElements = tupleElement.PopulatedChildElementsMap;

				
					// The reads match the mail-recipient person check, so a missing or nil code
					// ends up null.
					SBRElement PersonNameDetails_PersonNameType_CodeCheck = null; string PersonNameDetails_PersonNameType_Code = null;  if((PersonNameDetails_PersonNameType_CodeCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.PersonNameType.Code", out PersonNameDetails_PersonNameType_CodeCheck)) { if(!PersonNameDetails_PersonNameType_CodeCheck.IsNil)  { PersonNameDetails_PersonNameType_Code = PersonNameDetails_PersonNameType_CodeCheck.Value; } }
				SBRElement PersonNameDetails_Currency_CodeCheck = null; string PersonNameDetails_Currency_Code = null;  if((PersonNameDetails_Currency_CodeCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.Currency.Code", out PersonNameDetails_Currency_CodeCheck)) { if(!PersonNameDetails_Currency_CodeCheck.IsNil)  { PersonNameDetails_Currency_Code = PersonNameDetails_Currency_CodeCheck.Value; } }
				SBRElement PersonNameDetails_Usage_CodeCheck = null; string PersonNameDetails_Usage_Code = null;  if((PersonNameDetails_Usage_CodeCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.Usage.Code", out PersonNameDetails_Usage_CodeCheck)) { if(!PersonNameDetails_Usage_CodeCheck.IsNil)  { PersonNameDetails_Usage_Code = PersonNameDetails_Usage_CodeCheck.Value; } }
				SBRElement PersonNameDetails_Title_TextCheck = null; string PersonNameDetails_Title_Text = null;  if((PersonNameDetails_Title_TextCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.Title.Text", out PersonNameDetails_Title_TextCheck)) { if(!PersonNameDetails_Title_TextCheck.IsNil)  { PersonNameDetails_Title_Text = PersonNameDetails_Title_TextCheck.Value; } }
				SBRElement PersonNameDetails_NameSuffix_TextCheck = null; string PersonNameDetails_NameSuffix_Text = null;  if((PersonNameDetails_NameSuffix_TextCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.NameSuffix.Text", out PersonNameDetails_NameSuffix_TextCheck)) { if(!PersonNameDetails_NameSuffix_TextCheck.IsNil)  { PersonNameDetails_NameSuffix_Text = PersonNameDetails_NameSuffix_TextCheck.Value; } }
				// The family name is read only to locate the error.
				SBRElement PersonNameDetails_FamilyName_TextCheck = null; string PersonNameDetails_FamilyName_Text = null;  if((PersonNameDetails_FamilyName_TextCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.FamilyName.Text", out PersonNameDetails_FamilyName_TextCheck)) { if(!PersonNameDetails_FamilyName_TextCheck.IsNil)  { PersonNameDetails_FamilyName_Text = PersonNameDetails_FamilyName_TextCheck.Value; } }
				SBRElement PersonNameDetails_GivenName_TextCheck = null; string PersonNameDetails_GivenName_Text = null;  if((PersonNameDetails_GivenName_TextCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.GivenName.Text", out PersonNameDetails_GivenName_TextCheck)) { if(!PersonNameDetails_GivenName_TextCheck.IsNil)  { PersonNameDetails_GivenName_Text = PersonNameDetails_GivenName_TextCheck.Value; } }
				SBRElement PersonNameDetails_OtherGivenName_TextCheck = null; string PersonNameDetails_OtherGivenName_Text = null;  if((PersonNameDetails_OtherGivenName_TextCheck != null) || populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonNameDetails.OtherGivenName.Text", out PersonNameDetails_OtherGivenName_TextCheck)) { if(!PersonNameDetails_OtherGivenName_TextCheck.IsNil)  { PersonNameDetails_OtherGivenName_Text = PersonNameDetails_OtherGivenName_TextCheck.Value; } }

					// The required usage code here is 'Contact' rather than 'MailRecipient', and
					// any mismatch or missing code raises the error. For example, LGL, C and
					// MailRecipient fail here, though they pass the mail-recipient check.
					if (PersonNameDetails_PersonNameType_Code != "LGL" || PersonNameDetails_Currency_Code != "C" || PersonNameDetails_Usage_Code != "Contact"
															)
					{
						// The location is the family name element, or the tuple path plus
						// "/tns:PersonNameDetails.FamilyName.Text" when it is missing.
						var error = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.430311", Severity = ProcessMessageSeverity.Error, Description = "Individual name Type code, Currency code and Usage code must be present and correct", LongDescription = "The Individual name of each person in each Statement of Distribution must have the Name Type code 'LGL' (legal), Currency Code 'C' (current) and Usage code 'Contact'. Please contact your software vendor in order to rectify this error.", Location = PersonNameDetails_FamilyName_TextCheck == null ? DeriveSbrElementLocation(tupleElement, true) + @"/tns:PersonNameDetails.FamilyName.Text" : DeriveSbrElementLocation(PersonNameDetails_FamilyName_TextCheck, false), Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432424"} }};

						// TRT375, TRT377 and TRT376 echo the type, currency and usage codes in
						// that order, so the parameter numbers do not follow the order of the
						// values.
						error.Parameters.Add(new ProcessMessageParameter { Name = "TRT375", Value = PersonNameDetails_PersonNameType_Code });
					error.Parameters.Add(new ProcessMessageParameter { Name = "TRT377", Value = PersonNameDetails_Currency_Code });
					error.Parameters.Add(new ProcessMessageParameter { Name = "TRT376", Value = PersonNameDetails_Usage_Code });

						// One entry per failing distribution person name tuple.
						errors.Add(error);
					}
				}
			}
		}
	}
}
#pragma warning restore
