/*
 * Checks the tuples of an IEE2018 report against fixed code rules and collects a message for each
 * failed rule. Every method takes the shared errors list, a sequence of tuple container elements,
 * the contexts in scope and the report. It keeps only containers whose first child sits in one of
 * those contexts, then reads named child facts from the container's populated child map into
 * strings, with absent or nil facts left null. Each failed rule appends one Error-severity
 * ProcessMessageDocument carrying a code, description, location path and a RuleIdentifier
 * parameter. The methods share no state beyond the caller's errors list, which they only add to,
 * so messages build up across calls in tuple order and then rule order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text.RegularExpressions;
using Au.Gov.Sbr.Xbrl.Metadata;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIEE
{
	///<summary>
	/// This class represents the processor for processing message data.  Details of the
	/// design discoverd during code generation can be manually added throughout this file.
	/// Contents of this file not created by code generation can be safely modified.  Please 
	/// extend/sub-class this class if sub-classing for the purposes of extending 
	/// functionalty with this piece of code does not suit your needs.
	///</summary>
	public partial class IEE2018Consumer 
	{

		/// <summary>
		/// Applies the same tuple and context filter as the other validators and fetches each
		/// container's child map, but adds nothing to errors for any input.
		/// </summary>
		protected virtual void ValidateINTDeclaration_PersonUnstructuredNameCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
		{
			HashSet<string> listedRelationships = new HashSet<string>();
			// A null tuple sequence produces no messages rather than an exception; an empty one
			// simply skips the loop.
			if (tupleCollection != null) {
				foreach (SBRElement containerElement in tupleCollection) {
					// Only the first child's context decides whether a tuple is checked: a tuple
					// whose first child lies outside contexts is skipped even if later children
					// match. Containers with no children are skipped before ChildElements[0] is
					// read, so that index cannot throw. A null contexts argument skips every
					// tuple. Contains is the LINQ form, so a match follows SBRContext equality or
					// the collection's own Contains.
					if (containerElement.ChildElements != null && containerElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(containerElement.ChildElements[0].Context)) {
						// The map is keyed by qualified name, the namespace in braces followed by
						// the local element name, which is the form every lookup below uses.
						IDictionary<string, SBRElement> childElementsMap = containerElement.PopulatedChildElementsMap;
					}
				}
			}
		}

		/// <summary>
		/// Filters tuples and fetches their child maps like the others, but raises no rule, so
		/// errors is left as it was.
		/// </summary>
		protected virtual void ValidateINTDeclarationCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
		{
			HashSet<string> listedRelationships = new HashSet<string>();
			if (tupleCollection != null) {
				foreach (SBRElement containerElement in tupleCollection) {
					if (containerElement.ChildElements != null && containerElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(containerElement.ChildElements[0].Context)) {
						IDictionary<string, SBRElement> childElementsMap = containerElement.PopulatedChildElementsMap;
					}
				}
			}
		}

		/// <summary>
		/// Checks each in-scope unstructured person name tuple and raises CMN.PRIBEZA.IEE.410263
		/// when a usage code is given but is not Contact. The full name text is read but no rule
		/// here tests it.
		/// </summary>
		protected virtual void ValidateINTPersonUnstructuredNameCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
		{
			HashSet<string> listedRelationships = new HashSet<string>();
			if (tupleCollection != null) {
				foreach (SBRElement containerElement in tupleCollection) {
					if (containerElement.ChildElements != null && containerElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(containerElement.ChildElements[0].Context)) {
						IDictionary<string, SBRElement> childElementsMap = containerElement.PopulatedChildElementsMap;
						DataContracts.ProcessMessageDocument targetMessage;
						SBRElement container_childERUsageCode;
						// Each value string starts as null so that a missing or nil fact stays
						// null, which the blank checks below treat as "not supplied".
						string container_childERUsageCodeCode = null;
						SBRElement container_childERFullNameText;
						string container_childERFullNameTextText = null;
						// A fact counts only when it is present in the map and not marked nil; a
						// nil element leaves the string null even though the element exists.
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonUnstructuredName.Usage.Code", out container_childERUsageCode) == true && container_childERUsageCode.IsNil == false)
						{
							container_childERUsageCodeCode = container_childERUsageCode.Value;
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonUnstructuredName.FullName.Text", out container_childERFullNameText) == true && container_childERFullNameText.IsNil == false)
						{
							container_childERFullNameTextText = container_childERFullNameText.Value;
						}
						// A null, empty or whitespace code yields false and raises nothing, so
						// this rule only polices codes that were supplied. A supplied code is
						// compared to Contact with ordinal, case-sensitive string equality:
						// "Contact" passes, while "contact" or "Business" raises 410263.
						if (!string.IsNullOrWhiteSpace(container_childERUsageCodeCode) ? ( container_childERUsageCodeCode != "Contact" ) : false)
						{
							// Message codes are fixed strings; callers that match on Code depend
							// on them staying exactly as written.
							targetMessage = new DataContracts.ProcessMessageDocument()
								{
									Code         = "CMN.PRIBEZA.IEE.410263",
									Severity = DataContracts.ProcessMessageSeverity.Error,

									Description = "Contact name must have a Usage code of 'Contact'",
									LongDescription = "The unstructured person name for the contact must include a usage Code of 'Contact'. Please contact your software vendor in order to rectify this error",
								};
								// When the child element was not found, the location is the
								// container's path with the child's local name appended; otherwise
								// it is the child element's own path. The boolean passed to
								// DeriveSbrElementLocation differs between the two branches.
								targetMessage.Location =  container_childERUsageCode == null ? DeriveSbrElementLocation(containerElement, true) + "/tns:PersonUnstructuredName.Usage.Code" : DeriveSbrElementLocation(container_childERUsageCode, false);
								// The rule identifier uses the VR prefix with the same number as
								// the CMN message code, and it is placed first in the parameter
								// list.
								targetMessage.Parameters = new DataContracts.ProcessMessageParameters() {
									new DataContracts.ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410263" },
								};
								// The submitted code is echoed back under the IEE185 parameter
								// name, so a failing "Business" value shows up in the message as
								// Business.
								targetMessage.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IEE185", Value = container_childERUsageCodeCode});
								// Messages are appended in place; nothing is cleared or
								// deduplicated, so the same tuple checked twice yields two
								// messages.
								errors.Add(targetMessage);
						}
					}
				}
			}
		}

		/// <summary>
		/// Filters telephone tuples in scope and fetches their child maps, but raises no rule.
		/// </summary>
		protected virtual void ValidateINTElectronicContactTelephoneCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
		{
			HashSet<string> listedRelationships = new HashSet<string>();
			if (tupleCollection != null) {
				foreach (SBRElement containerElement in tupleCollection) {
					if (containerElement.ChildElements != null && containerElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(containerElement.ChildElements[0].Context)) {
						IDictionary<string, SBRElement> childElementsMap = containerElement.PopulatedChildElementsMap;
					}
				}
			}
		}

		/// <summary>
		/// Reads the organisation name type code, currency code and name text of each in-scope
		/// tuple; only the type code is tested. Unlike the trustee or partner version further down,
		/// the message carries no parameter echoing the submitted value.
		/// </summary>
		protected virtual void ValidateRPOrganisationNameDetailsCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
		{
			HashSet<string> listedRelationships = new HashSet<string>();
			if (tupleCollection != null) {
				foreach (SBRElement containerElement in tupleCollection) {
					if (containerElement.ChildElements != null && containerElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(containerElement.ChildElements[0].Context)) {
						IDictionary<string, SBRElement> childElementsMap = containerElement.PopulatedChildElementsMap;
						DataContracts.ProcessMessageDocument targetMessage;
						SBRElement container_childEROrganisationNameTypeCode;
						string container_childEROrganisationNameTypeCodeCode = null;
						SBRElement container_childERCurrencyCode;
						string container_childERCurrencyCodeCode = null;
						SBRElement container_childEROrganisationalNameText;
						string container_childEROrganisationalNameTextText = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}OrganisationNameDetails.OrganisationalNameType.Code", out container_childEROrganisationNameTypeCode) == true && container_childEROrganisationNameTypeCode.IsNil == false)
						{
							container_childEROrganisationNameTypeCodeCode = container_childEROrganisationNameTypeCode.Value;
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}OrganisationNameDetails.Currency.Code", out container_childERCurrencyCode) == true && container_childERCurrencyCode.IsNil == false)
						{
							container_childERCurrencyCodeCode = container_childERCurrencyCode.Value;
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}OrganisationNameDetails.OrganisationalName.Text", out container_childEROrganisationalNameText) == true && container_childEROrganisationalNameText.IsNil == false)
						{
							container_childEROrganisationalNameTextText = container_childEROrganisationalNameText.Value;
						}
						// A blank or missing type code passes; any supplied value other than
						// exactly MN, compared case-sensitively, raises CMN.PRIBEZA.GEN.410049.
						if (!string.IsNullOrWhiteSpace(container_childEROrganisationNameTypeCodeCode) ? ( container_childEROrganisationNameTypeCodeCode != "MN" ) : false)
						{
							targetMessage = new DataContracts.ProcessMessageDocument()
								{
									Code         = "CMN.PRIBEZA.GEN.410049",
									Severity = DataContracts.ProcessMessageSeverity.Error,

									Description = "Organisation Name Type Code must be 'MN'",
								};
								// The element-based branch is used when the type code element was
								// found in the map, giving its own path rather than a path built
								// from the container.
								targetMessage.Location =  container_childEROrganisationNameTypeCode == null ? DeriveSbrElementLocation(containerElement, true) + "/tns:OrganisationNameDetails.OrganisationalNameType.Code" : DeriveSbrElementLocation(container_childEROrganisationNameTypeCode, false);
								targetMessage.Parameters = new DataContracts.ProcessMessageParameters() {
									new DataContracts.ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410049" },
								};
								// One message is added per failing tuple, so three tuples with
								// type code TRD give three messages.
								errors.Add(targetMessage);
						}
					}
				}
			}
		}

		/// <summary>
		/// Reads thirteen address facts per in-scope tuple and runs three rules in order: usage
		/// code present (410174), currency code C or P (428202), and usage code equal to POS
		/// (410106). The rules are independent, so one tuple can raise several messages. A missing
		/// usage code raises only 410174, because the POS rule skips blank codes.
		/// </summary>
		protected virtual void ValidateRPAddressDetailsCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
		{
			HashSet<string> listedRelationships = new HashSet<string>();
			if (tupleCollection != null) {
				foreach (SBRElement containerElement in tupleCollection) {
					if (containerElement.ChildElements != null && containerElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(containerElement.ChildElements[0].Context)) {
						IDictionary<string, SBRElement> childElementsMap = containerElement.PopulatedChildElementsMap;
						DataContracts.ProcessMessageDocument targetMessage;
						SBRElement container_childERUsageCode;
						string container_childERUsageCodeCode = null;
						SBRElement container_childERCurrencyCode;
						string container_childERCurrencyCodeCode = null;
						SBRElement container_childEROverseasAddressIndicator;
						bool? container_childEROverseasAddressIndicatorIndicator;
						SBRElement container_childERLine1Text;
						string container_childERLine1TextText = null;
						SBRElement container_childERLine2Text;
						string container_childERLine2TextText = null;
						SBRElement container_childERLine3Text;
						string container_childERLine3TextText = null;
						SBRElement container_childERLine4Text;
						string container_childERLine4TextText = null;
						SBRElement container_childERLocalityNameText;
						string container_childERLocalityNameTextText = null;
						SBRElement container_childERPostcodeText;
						string container_childERPostcodeTextText = null;
						SBRElement container_childERStateOrTerritoryCode;
						string container_childERStateOrTerritoryCodeCode = null;
						SBRElement container_childERCountryNameText;
						string container_childERCountryNameTextText = null;
						SBRElement container_childERCountryCode;
						string container_childERCountryCodeCode = null;
						// Text and code facts are copied as raw strings; no trimming or case
						// folding happens here, so the comparisons below see the value exactly as
						// submitted.
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Usage.Code", out container_childERUsageCode) == true && container_childERUsageCode.IsNil == false)
						{
							container_childERUsageCodeCode = container_childERUsageCode.Value;
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Currency.Code", out container_childERCurrencyCode) == true && container_childERCurrencyCode.IsNil == false)
						{
							container_childERCurrencyCodeCode = container_childERCurrencyCode.Value;
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.OverseasAddress.Indicator", out container_childEROverseasAddressIndicator) == true && container_childEROverseasAddressIndicator.IsNil == false)
						{
							// The overseas indicator is the only fact converted, through
							// ToBoolean, into a nullable bool; no rule in this method reads it.
							container_childEROverseasAddressIndicatorIndicator = ToBoolean(container_childEROverseasAddressIndicator.Value);
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Line1.Text", out container_childERLine1Text) == true && container_childERLine1Text.IsNil == false)
						{
							container_childERLine1TextText = container_childERLine1Text.Value;
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Line2.Text", out container_childERLine2Text) == true && container_childERLine2Text.IsNil == false)
						{
							container_childERLine2TextText = container_childERLine2Text.Value;
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Line3.Text", out container_childERLine3Text) == true && container_childERLine3Text.IsNil == false)
						{
							container_childERLine3TextText = container_childERLine3Text.Value;
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Line4.Text", out container_childERLine4Text) == true && container_childERLine4Text.IsNil == false)
						{
							container_childERLine4TextText = container_childERLine4Text.Value;
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.LocalityName.Text", out container_childERLocalityNameText) == true && container_childERLocalityNameText.IsNil == false)
						{
							container_childERLocalityNameTextText = container_childERLocalityNameText.Value;
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Postcode.Text", out container_childERPostcodeText) == true && container_childERPostcodeText.IsNil == false)
						{
							container_childERPostcodeTextText = container_childERPostcodeText.Value;
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.StateOrTerritory.Code", out container_childERStateOrTerritoryCode) == true && container_childERStateOrTerritoryCode.IsNil == false)
						{
							container_childERStateOrTerritoryCodeCode = container_childERStateOrTerritoryCode.Value;
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.CountryName.Text", out container_childERCountryNameText) == true && container_childERCountryNameText.IsNil == false)
						{
							container_childERCountryNameTextText = container_childERCountryNameText.Value;
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Country.Code", out container_childERCountryCode) == true && container_childERCountryCode.IsNil == false)
						{
							container_childERCountryCodeCode = container_childERCountryCode.Value;
						}
						// Fires when the usage code is missing, nil, empty or only whitespace, so
						// an element holding "  " is treated the same as an absent one.
						if (string.IsNullOrWhiteSpace(container_childERUsageCodeCode))
						{
							targetMessage = new DataContracts.ProcessMessageDocument()
								{
									Code         = "CMN.PRIBEZA.GEN.410174",
									Severity = DataContracts.ProcessMessageSeverity.Error,

									Description = "Address Usage Code must be present",
								};
								targetMessage.Location =  container_childERUsageCode == null ? DeriveSbrElementLocation(containerElement, true) + "/tns:AddressDetails.Usage.Code" : DeriveSbrElementLocation(container_childERUsageCode, false);
								targetMessage.Parameters = new DataContracts.ProcessMessageParameters() {
									new DataContracts.ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410174" },
								};
								errors.Add(targetMessage);
						}
						// Currency is checked only when supplied. The anchored pattern with
						// IgnoreCase accepts exactly one letter C or P in either case: "c" and "P"
						// pass, while "CP", "X" or "C1" raise 428202.
						if (!string.IsNullOrWhiteSpace(container_childERCurrencyCodeCode) ? !IsMatch(container_childERCurrencyCodeCode, "^(C|P)$", RegexOptions.IgnoreCase) : false)
						{
							targetMessage = new DataContracts.ProcessMessageDocument()
								{
									Code         = "CMN.PRIBEZA.GEN.428202",
									Severity = DataContracts.ProcessMessageSeverity.Error,

									Description = "Address currency code must be \"C\" or \"P\"",
								};
								targetMessage.Location =  container_childERCurrencyCode == null ? DeriveSbrElementLocation(containerElement, true) + "/tns:AddressDetails.Currency.Code" : DeriveSbrElementLocation(container_childERCurrencyCode, false);
								targetMessage.Parameters = new DataContracts.ProcessMessageParameters() {
									new DataContracts.ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.428202" },
								};
								errors.Add(targetMessage);
						}
						// Unlike the currency check, this comparison is ordinal and
						// case-sensitive: "POS" passes, but "pos" or "BUS" raises 410106. A blank
						// usage code is skipped here because 410174 already reports it.
						if (!string.IsNullOrWhiteSpace(container_childERUsageCodeCode) ? ( container_childERUsageCodeCode != "POS" ) : false)
						{
							targetMessage = new DataContracts.ProcessMessageDocument()
								{
									Code         = "CMN.PRIBEZA.IEE.410106",
									Severity = DataContracts.ProcessMessageSeverity.Error,

									Description = "Address Usage Code must be \"POS\"",
									Location = DeriveSbrElementLocation(containerElement, false) + "/tns:AddressDetails.Usage.Code",
								};
								// The location for this rule is always built from the container's
								// path plus the usage code's local name, with false as the flag,
								// whether or not the element itself was found.
								targetMessage.Parameters = new DataContracts.ProcessMessageParameters() {
									new DataContracts.ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410106" },
								};
								errors.Add(targetMessage);
						}
					}
				}
			}
		}

		/// <summary>
		/// Filters tuples and fetches child maps like the others but raises no rule and leaves
		/// errors unchanged.
		/// </summary>
		protected virtual void ValidateRPOrganisationNameDetailsCollection1(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
		{
			HashSet<string> listedRelationships = new HashSet<string>();
			if (tupleCollection != null) {
				foreach (SBRElement containerElement in tupleCollection) {
					if (containerElement.ChildElements != null && containerElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(containerElement.ChildElements[0].Context)) {
						IDictionary<string, SBRElement> childElementsMap = containerElement.PopulatedChildElementsMap;
					}
				}
			}
		}

		/// <summary>
		/// Same filter-only pass as the method above, with no rules applied.
		/// </summary>
		protected virtual void ValidateRPAddressDetailsCollection1(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
		{
			HashSet<string> listedRelationships = new HashSet<string>();
			if (tupleCollection != null) {
				foreach (SBRElement containerElement in tupleCollection) {
					if (containerElement.ChildElements != null && containerElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(containerElement.ChildElements[0].Context)) {
						IDictionary<string, SBRElement> childElementsMap = containerElement.PopulatedChildElementsMap;
					}
				}
			}
		}

		/// <summary>
		/// Runs two checks on each in-scope trustee or partner organisation name: name type code
		/// must be MN (410049) and currency code must be C (410142). Both skip blank values and
		/// each echoes the failing value as a parameter.
		/// </summary>
		protected virtual void ValidateRPTrusteeOrPartner_OrganisationNameDetailsCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
		{
			HashSet<string> listedRelationships = new HashSet<string>();
			if (tupleCollection != null) {
				foreach (SBRElement containerElement in tupleCollection) {
					if (containerElement.ChildElements != null && containerElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(containerElement.ChildElements[0].Context)) {
						IDictionary<string, SBRElement> childElementsMap = containerElement.PopulatedChildElementsMap;
						DataContracts.ProcessMessageDocument targetMessage;
						SBRElement container_childEROrganisationNameTypeCode;
						string container_childEROrganisationNameTypeCodeCode = null;
						SBRElement container_childERCurrencyCode;
						string container_childERCurrencyCodeCode = null;
						SBRElement container_childEROrganisationalNameText;
						string container_childEROrganisationalNameTextText = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}OrganisationNameDetails.OrganisationalNameType.Code", out container_childEROrganisationNameTypeCode) == true && container_childEROrganisationNameTypeCode.IsNil == false)
						{
							container_childEROrganisationNameTypeCodeCode = container_childEROrganisationNameTypeCode.Value;
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}OrganisationNameDetails.Currency.Code", out container_childERCurrencyCode) == true && container_childERCurrencyCode.IsNil == false)
						{
							container_childERCurrencyCodeCode = container_childERCurrencyCode.Value;
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}OrganisationNameDetails.OrganisationalName.Text", out container_childEROrganisationalNameText) == true && container_childEROrganisationalNameText.IsNil == false)
						{
							container_childEROrganisationalNameTextText = container_childEROrganisationalNameText.Value;
						}
						// Same MN test as the reporting party version, with ordinal comparison, so
						// "mn" fails.
						if (!string.IsNullOrWhiteSpace(container_childEROrganisationNameTypeCodeCode) ? ( container_childEROrganisationNameTypeCodeCode != "MN" ) : false)
						{
							targetMessage = new DataContracts.ProcessMessageDocument()
								{
									Code         = "CMN.PRIBEZA.GEN.410049",
									Severity = DataContracts.ProcessMessageSeverity.Error,

									Description = "Organisation Name Type Code must be 'MN'",
								};
								targetMessage.Location =  container_childEROrganisationNameTypeCode == null ? DeriveSbrElementLocation(containerElement, true) + "/tns:OrganisationNameDetails.OrganisationalNameType.Code" : DeriveSbrElementLocation(container_childEROrganisationNameTypeCode, false);
								targetMessage.Parameters = new DataContracts.ProcessMessageParameters() {
									new DataContracts.ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410049" },
								};
								// Adds the submitted type code under IEE167 after the rule
								// identifier.
								targetMessage.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IEE167", Value = container_childEROrganisationNameTypeCodeCode});
								errors.Add(targetMessage);
						}
						// A supplied currency code must be exactly C; "P" or "c" raises 410142
						// with the value echoed under IEE166, while a missing or nil currency code
						// passes.
						if (!string.IsNullOrWhiteSpace(container_childERCurrencyCodeCode) ? ( container_childERCurrencyCodeCode != "C" ) : false)
						{
							targetMessage = new DataContracts.ProcessMessageDocument()
								{
									Code         = "CMN.PRIBEZA.IEE.410142",
									Severity = DataContracts.ProcessMessageSeverity.Error,

									Description = "Trustee or partner name Currency Code must be 'C'",
								};
								targetMessage.Location =  container_childERCurrencyCode == null ? DeriveSbrElementLocation(containerElement, true) + "/tns:OrganisationNameDetails.Currency.Code" : DeriveSbrElementLocation(container_childERCurrencyCode, false);
								targetMessage.Parameters = new DataContracts.ProcessMessageParameters() {
									new DataContracts.ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410142" },
								};
								targetMessage.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IEE166", Value = container_childERCurrencyCodeCode});
								errors.Add(targetMessage);
						}
					}
				}
			}
		}

		/// <summary>
		/// Checks each in-scope trustee or partner person name with three independent rules, each
		/// skipped when its code is blank: type code LGL (410145), currency code C (410164) and
		/// usage code Identifier (410239). A tuple with type TRD, currency P and usage Contact
		/// therefore adds three messages, in that order. The title, suffix and name parts are read
		/// but not tested.
		/// </summary>
		protected virtual void ValidateRPTrusteeOrPartner_PersonNameDetailsCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
		{
			HashSet<string> listedRelationships = new HashSet<string>();
			if (tupleCollection != null) {
				foreach (SBRElement containerElement in tupleCollection) {
					if (containerElement.ChildElements != null && containerElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(containerElement.ChildElements[0].Context)) {
						IDictionary<string, SBRElement> childElementsMap = containerElement.PopulatedChildElementsMap;
						DataContracts.ProcessMessageDocument targetMessage;
						SBRElement container_childERPersonNameTypeCode;
						string container_childERPersonNameTypeCodeCode = null;
						SBRElement container_childERCurrencyCode;
						string container_childERCurrencyCodeCode = null;
						SBRElement container_childERUsageCode;
						string container_childERUsageCodeCode = null;
						SBRElement container_childERTitleText;
						string container_childERTitleTextText = null;
						SBRElement container_childERNameSuffixText;
						string container_childERNameSuffixTextText = null;
						SBRElement container_childERFamilyNameText;
						string container_childERFamilyNameTextText = null;
						SBRElement container_childERGivenNameText;
						string container_childERGivenNameTextText = null;
						SBRElement container_childEROtherGivenNameText;
						string container_childEROtherGivenNameTextText = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.PersonNameType.Code", out container_childERPersonNameTypeCode) == true && container_childERPersonNameTypeCode.IsNil == false)
						{
							container_childERPersonNameTypeCodeCode = container_childERPersonNameTypeCode.Value;
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.Currency.Code", out container_childERCurrencyCode) == true && container_childERCurrencyCode.IsNil == false)
						{
							container_childERCurrencyCodeCode = container_childERCurrencyCode.Value;
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.Usage.Code", out container_childERUsageCode) == true && container_childERUsageCode.IsNil == false)
						{
							container_childERUsageCodeCode = container_childERUsageCode.Value;
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.Title.Text", out container_childERTitleText) == true && container_childERTitleText.IsNil == false)
						{
							container_childERTitleTextText = container_childERTitleText.Value;
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.NameSuffix.Text", out container_childERNameSuffixText) == true && container_childERNameSuffixText.IsNil == false)
						{
							container_childERNameSuffixTextText = container_childERNameSuffixText.Value;
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.FamilyName.Text", out container_childERFamilyNameText) == true && container_childERFamilyNameText.IsNil == false)
						{
							container_childERFamilyNameTextText = container_childERFamilyNameText.Value;
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.GivenName.Text", out container_childERGivenNameText) == true && container_childERGivenNameText.IsNil == false)
						{
							container_childERGivenNameTextText = container_childERGivenNameText.Value;
						}
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.OtherGivenName.Text", out container_childEROtherGivenNameText) == true && container_childEROtherGivenNameText.IsNil == false)
						{
							container_childEROtherGivenNameTextText = container_childEROtherGivenNameText.Value;
						}
						// Ordinal comparison against LGL; "lgl" or "TRD" raises 410145 and the
						// value goes out under IEE158.
						if (!string.IsNullOrWhiteSpace(container_childERPersonNameTypeCodeCode) ? ( container_childERPersonNameTypeCodeCode != "LGL" ) : false)
						{
							targetMessage = new DataContracts.ProcessMessageDocument()
								{
									Code         = "CMN.PRIBEZA.IEE.410145",
									Severity = DataContracts.ProcessMessageSeverity.Error,

									Description = "Person Name Type Code must be \"LGL\"",
								};
								targetMessage.Location =  container_childERPersonNameTypeCode == null ? DeriveSbrElementLocation(containerElement, true) + "/tns:PersonNameDetails.PersonNameType.Code" : DeriveSbrElementLocation(container_childERPersonNameTypeCode, false);
								targetMessage.Parameters = new DataContracts.ProcessMessageParameters() {
									new DataContracts.ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410145" },
								};
								targetMessage.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IEE158", Value = container_childERPersonNameTypeCodeCode});
								errors.Add(targetMessage);
						}
						// A supplied currency code other than exactly C raises 410164, with the
						// submitted value under IEE176.
						if (!string.IsNullOrWhiteSpace(container_childERCurrencyCodeCode) ? ( container_childERCurrencyCodeCode != "C" ) : false)
						{
							targetMessage = new DataContracts.ProcessMessageDocument()
								{
									Code         = "CMN.PRIBEZA.IEE.410164",
									Severity = DataContracts.ProcessMessageSeverity.Error,

									Description = "Declaration name currency code must be \"C\"",
								};
								targetMessage.Location =  container_childERCurrencyCode == null ? DeriveSbrElementLocation(containerElement, true) + "/tns:PersonNameDetails.Currency.Code" : DeriveSbrElementLocation(container_childERCurrencyCode, false);
								targetMessage.Parameters = new DataContracts.ProcessMessageParameters() {
									new DataContracts.ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410164" },
								};
								targetMessage.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IEE176", Value = container_childERCurrencyCodeCode});
								errors.Add(targetMessage);
						}
						// The usage code must match Identifier exactly, including case, so
						// "identifier" fails; the value is echoed under IEE168.
						if (!string.IsNullOrWhiteSpace(container_childERUsageCodeCode) ? ( container_childERUsageCodeCode != "Identifier" ) : false)
						{
							targetMessage = new DataContracts.ProcessMessageDocument()
								{
									Code         = "CMN.PRIBEZA.IEE.410239",
									Severity = DataContracts.ProcessMessageSeverity.Error,

									Description = "Person name - Usage Code must be 'Identifier'",
								};
								targetMessage.Location =  container_childERUsageCode == null ? DeriveSbrElementLocation(containerElement, true) + "/tns:PersonNameDetails.Usage.Code" : DeriveSbrElementLocation(container_childERUsageCode, false);
								targetMessage.Parameters = new DataContracts.ProcessMessageParameters() {
									new DataContracts.ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410239" },
								};
								targetMessage.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IEE168", Value = container_childERUsageCodeCode});
								// Appended last, so when all three rules fail the usage message
								// follows the type and currency messages in errors.
								errors.Add(targetMessage);
						}
					}
				}
			}
		}
	}
}
