/*
 * Checks the person name, organisation name, address, telephone and email tuples of an FBT2011
 * report against field rules, and adds one error document to the caller's list for each rule a
 * tuple breaks. All five methods take the same path: they skip the call when the tuple collection
 * is null, and skip any tuple whose first child's context is not in the supplied contexts. For
 * each remaining tuple they read the child values they need from its populated-children map by
 * namespaced element name, then run their rules in a fixed order. No state is kept between calls
 * or tuples, and the only shared output is the errors list, which grows in the order the rules
 * fire. Each error pairs a CMN code with a RuleIdentifier parameter holding the VR code of the
 * same number.
 */
#pragma warning disable 1591

namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Security.Cryptography.X509Certificates;
	using System.Text.RegularExpressions;
		using DataContracts;
	using DocumentInterfaces;
	using Au.Gov.Sbr.Xbrl.Metadata;
    
	/// <summary>
	/// Provides a common base for consuming messages for specific Xbrl reports
	/// </summary>
	public partial class FBT2011Consumer  
	{
	#region Methods

	#region SBR Element Validation Methods

	/// <summary>
	/// Adds person-name errors for each tuple in context. One tuple can add up to four errors,
	/// because the rules are separate ifs and none returns early. For example, a tuple with family
	/// name "Smith" and no name type code gets both 000462 and 410216.
	/// </summary>
	protected virtual void ValidateRPPersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2011 report)
		{
			if (tupleCollection != null)
				{
					ProcessMessageDocument error;
					// error is only a scratch reference. Each rule builds a new document before
					// adding it, so no two list entries share an instance.
					foreach (SBRElement sbrElement in tupleCollection)
						{
							// Only the first child's context decides whether a tuple is checked. A
							// tuple with a null or empty child list, or whose first context is not
							// in contexts, adds no errors. A null contexts skips every tuple.
							// Contains here uses the default equality of SBRContext.
							if (sbrElement.ChildElements != null && sbrElement.ChildElements.Count > 0 &&
									contexts != null && contexts.Contains(sbrElement.ChildElements[0].Context))
								{
									// Keys are element names in {namespace}LocalName form, so a
									// lookup finds the element only when both the namespace and
									// the local name match exactly.
									var sbrElementMap = sbrElement.PopulatedChildElementsMap;
									// Set to true and not changed later in the method, so every
									// rule guarded by it runs for each checked tuple.
									bool isBusinessUser = true;
									
									SBRElement usageCodeElement = null;
									string usageCode = null;
									
									SBRElement familyNameElement = null;
									string familyName = null;
									
									SBRElement nameTypeCodeElement = null;
									string nameTypeCode = null;
									
									SBRElement currencyCodeElement = null;
									string currencyCode = null;
									
									
									SBRElement titleElement = null;
									
									SBRElement nameSuffixElement = null;
									
									
									SBRElement givenNameElement = null;
									
									SBRElement otherGivenNameElement = null;
									
									
									// When the element exists but is nil, TryGetValue still
									// returns the element, so usageCodeElement is non-null while
									// usageCode stays null, and an error location can still point
									// at the nil element. When the element is absent, both stay
									// null.
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Usage.Code", out usageCodeElement) && !usageCodeElement.IsNil)
										{
											usageCode = usageCodeElement.Value;
										}
									
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.FamilyName.Text", out familyNameElement) && !familyNameElement.IsNil)
										{
											familyName = familyNameElement.Value;
										}
									
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.PersonNameType.Code", out nameTypeCodeElement) && !nameTypeCodeElement.IsNil)
										{
											nameTypeCode = nameTypeCodeElement.Value;
										}
									
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Currency.Code", out currencyCodeElement) && !currencyCodeElement.IsNil)
										{
											currencyCode = currencyCodeElement.Value;
										}
									
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Title.Text", out titleElement) && !titleElement.IsNil)
										{
											_ = titleElement.Value;
										}
									
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.NameSuffix.Text", out nameSuffixElement) && !nameSuffixElement.IsNil)
										{
											_ = nameSuffixElement.Value;
										}
									
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.GivenName.Text", out givenNameElement) && !givenNameElement.IsNil)
										{
											_ = givenNameElement.Value;
										}
									
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.OtherGivenName.Text", out otherGivenNameElement) && !otherGivenNameElement.IsNil)
										{
											_ = otherGivenNameElement.Value;
										}
									
									
									// The usage check uses IgnoreCase, so "contact" passes as well
									// as "Contact". The location comes from usageCodeElement, which is
									// still null when the usage element is absent.
									if (isBusinessUser
											&& !IsMatch(usageCode, "^(Identifier|Contact)$", RegexOptions.IgnoreCase))
										{
											// The location is derived from the element the rule
											// concerns, passing whatever reference the lookup
											// left, which may be null.
											error = new ProcessMessageDocument()
												{
													Code = "CMN.PRIBEZA.FBT.000452",
													Severity = ProcessMessageSeverity.Error,
													Description = @"Person Name Usage code is invalid. It must be either ""Identifier"" or ""Contact"".",
													Location = DeriveSbrElementLocation(usageCodeElement)
												};
											error.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name ="RuleIdentifier", Value = "VR.PRIBEZA.FBT.000452" }};
											errors.Add(error);
										}
									
									// The comparison with "LGL" is ordinal and case-sensitive,
									// unlike the regex rules, so "lgl" fails here. A blank or
									// whitespace-only family name skips this rule. A missing type
									// code with a family name present fails it, because null
									// differs from "LGL".
									if (!String.IsNullOrWhiteSpace(familyName) && nameTypeCode != "LGL")
										{
											error = new ProcessMessageDocument()
												{
													Code = "CMN.PRIBEZA.GEN.000462",
													Severity = ProcessMessageSeverity.Error,
													Description = @"Person Name Type Code must be ""LGL""",
													Location = DeriveSbrElementLocation(nameTypeCodeElement)
												};
											error.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name ="RuleIdentifier", Value = "VR.PRIBEZA.GEN.000462" }};
											errors.Add(error);
										}
									
									// Only presence is tested here. A whitespace-only currency
									// code counts as missing, and any non-blank value passes this
									// method.
									if (isBusinessUser
											&& String.IsNullOrWhiteSpace(currencyCode))
										{
											error = new ProcessMessageDocument()
												{
													Code = "CMN.PRIBEZA.GEN.410183",
													Severity = ProcessMessageSeverity.Error,
													Description = @"Person Name Currency Code must be present",
													Location = DeriveSbrElementLocation(currencyCodeElement)
												};
											error.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name ="RuleIdentifier", Value = "VR.PRIBEZA.GEN.410183" }};
											errors.Add(error);
										}
									
									// Runs independently of rule 000462, so a missing type code
									// next to a non-blank family name gives both errors, each
									// pointing at nameTypeCodeElement.
									if (isBusinessUser 
											&& String.IsNullOrWhiteSpace(nameTypeCode))
										{
											error = new ProcessMessageDocument()
												{
													Code = "CMN.PRIBEZA.GEN.410216",
													Severity = ProcessMessageSeverity.Error,
													Description = @"Person NameType code must be present",
													Location = DeriveSbrElementLocation(nameTypeCodeElement)
												};
											error.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name ="RuleIdentifier", Value = "VR.PRIBEZA.GEN.410216" }};
											errors.Add(error);
										}
									
								}
						}
				}
		}

		/// <summary>
		/// Adds organisation-name errors for each tuple in context, using the same context filter
		/// and map lookups as the person-name method. Four rules apply, and none stops the others.
		/// </summary>
		protected virtual void ValidateRPOrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2011 report)
		{
			if (tupleCollection != null)
				{
					ProcessMessageDocument error;
					foreach (SBRElement sbrElement in tupleCollection)
						{
							if (sbrElement.ChildElements != null && sbrElement.ChildElements.Count > 0 &&
									contexts != null && contexts.Contains(sbrElement.ChildElements[0].Context))
								{
									var sbrElementMap = sbrElement.PopulatedChildElementsMap;
									
									SBRElement organisationalNameElement = null;
									string organisationalName = null;
									
									SBRElement nameTypeCodeElement = null;
									string nameTypeCode = null;
									
									bool isBusinessUser = true;
									
									SBRElement currencyCodeElement = null;
									string currencyCode = null;
									
									
									// A nil or absent name leaves organisationalName null, and the
									// name-type rule below then does not run, since it needs a
									// non-blank name.
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.OrganisationalName.Text", out organisationalNameElement) && !organisationalNameElement.IsNil)
										{
											organisationalName = organisationalNameElement.Value;
										}
									
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.OrganisationalNameType.Code", out nameTypeCodeElement) && !nameTypeCodeElement.IsNil)
										{
											nameTypeCode = nameTypeCodeElement.Value;
										}
									
									
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.Currency.Code", out currencyCodeElement) && !currencyCodeElement.IsNil)
										{
											currencyCode = currencyCodeElement.Value;
										}
									
									
									// The name-type rule applies only when a non-blank name is
									// present. The pattern is anchored and uses IgnoreCase, so
									// "mtr" passes, while "MTRX" or "MN " fail because the whole
									// value must be one of the two codes.
									if (!String.IsNullOrWhiteSpace(organisationalName)
											&& !IsMatch(nameTypeCode, "^(MN|MTR)$", RegexOptions.IgnoreCase))
										{
											error = new ProcessMessageDocument()
												{
													Code = "CMN.PRIBEZA.GEN.000465",
													Severity = ProcessMessageSeverity.Error,
													Description = @"Organisation name type code must be ""MN"" or ""MTR""",
													Location = DeriveSbrElementLocation(nameTypeCodeElement)
												};
											error.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name ="RuleIdentifier", Value = "VR.PRIBEZA.GEN.000465" }};
											errors.Add(error);
										}
									
									// A blank currency code triggers this error alone, because
									// rule 430850 needs a non-blank code. Traced: currency ""
									// gives 410140 only, currency "X" gives 430850 only, and "c"
									// gives neither.
									if (isBusinessUser
											&& String.IsNullOrWhiteSpace(currencyCode))
										{
											error = new ProcessMessageDocument()
												{
													Code = "CMN.PRIBEZA.GEN.410140",
													Severity = ProcessMessageSeverity.Error,
													Description = @"Organisation Name Currency Code must be present",
													Location = DeriveSbrElementLocation(currencyCodeElement)
												};
											error.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name ="RuleIdentifier", Value = "VR.PRIBEZA.GEN.410140" }};
											errors.Add(error);
										}
									
									// Guarded only by isBusinessUser and not by the name, so a
									// blank type code is reported here even when the organisation
									// name is also blank.
									if (isBusinessUser
											&& String.IsNullOrWhiteSpace(nameTypeCode))
										{
											error = new ProcessMessageDocument()
												{
													Code = "CMN.PRIBEZA.GEN.410147",
													Severity = ProcessMessageSeverity.Error,
													Description = @"Name Type Code must be present if Name of the Interposed Entity is present.",
													Location = DeriveSbrElementLocation(nameTypeCodeElement)
												};
											error.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name ="RuleIdentifier", Value = "VR.PRIBEZA.GEN.410147" }};
											errors.Add(error);
										}
									
									// The value must be exactly one letter, C or P, in either
									// case. "CP" or "c " fail the anchored pattern.
									if (!String.IsNullOrWhiteSpace(currencyCode)
											&& !IsMatch(currencyCode, "^(C|P)$", RegexOptions.IgnoreCase))
										{
											error = new ProcessMessageDocument()
												{
													Code = "CMN.PRIBEZA.GEN.430850",
													Severity = ProcessMessageSeverity.Error,
													Description = @"Orgnaisation name Currency code must be 'C' or 'P'",
													LongDescription = @"Organisation Name Details Currency Code must be 'C' for current organisation name or 'P' for previous organisation name",
													Location = DeriveSbrElementLocation(currencyCodeElement)
												};
											error.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name ="RuleIdentifier", Value = "VR.PRIBEZA.GEN.430850" }};
											errors.Add(error);
										}
									
								}
						}
				}
		}

		protected virtual void ValidateRPAddressDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2011 report)
		{
			if (tupleCollection != null)
				{
					ProcessMessageDocument error;
					foreach (SBRElement sbrElement in tupleCollection)
						{
							if (sbrElement.ChildElements != null && sbrElement.ChildElements.Count > 0 &&
									contexts != null && contexts.Contains(sbrElement.ChildElements[0].Context))
								{
									var sbrElementMap = sbrElement.PopulatedChildElementsMap;
									
									SBRElement line1Element = null;
									string line1 = null;
									
									SBRElement usageCodeElement = null;
									string usageCode = null;
									
									bool isBusinessUser = true;
									
									SBRElement currencyCodeElement = null;
									string currencyCode = null;
									
									SBRElement overseasAddressIndicatorElement = null;
									bool overseasAddressIndicator = false;
									
									
									SBRElement line2Element = null;
									
									SBRElement line3Element = null;
									
									SBRElement line4Element = null;
									
									SBRElement localityNameElement = null;
									
									SBRElement postcodeElement = null;
									
									SBRElement stateOrTerritoryElement = null;
									
									
									SBRElement countryNameElement = null;
									
									SBRElement countryCodeElement = null;
									
															
									
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Line1.Text", out line1Element) && !line1Element.IsNil)
										{
											line1 = line1Element.Value;
										}
									
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Usage.Code", out usageCodeElement) && !usageCodeElement.IsNil)
										{
											usageCode = usageCodeElement.Value;
										}
									
															
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Currency.Code", out currencyCodeElement) && !currencyCodeElement.IsNil)
										{
											currencyCode = currencyCodeElement.Value;
										}
									
															// The indicator keeps its default of false when the
															// element is absent or nil. Only a present, non-nil
															// element is passed through ToBoolean.
															if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.OverseasAddress.Indicator", out overseasAddressIndicatorElement) && !overseasAddressIndicatorElement.IsNil)
										{
											overseasAddressIndicator = ToBoolean(overseasAddressIndicatorElement.Value);
										}
									
									
															
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Line2.Text", out line2Element) && !line2Element.IsNil)
										{
											_ = line2Element.Value;
										}
									
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Line3.Text", out line3Element) && !line3Element.IsNil)
										{
											_ = line3Element.Value;
										}
									
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Line4.Text", out line4Element) && !line4Element.IsNil)
										{
											_ = line4Element.Value;
										}
									
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.LocalityName.Text", out localityNameElement) && !localityNameElement.IsNil)
										{
											_ = localityNameElement.Value;
										}
									
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Postcode.Text", out postcodeElement) && !postcodeElement.IsNil)
										{
											_ = postcodeElement.Value;
										}
									
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.StateOrTerritory.Code", out stateOrTerritoryElement) && !stateOrTerritoryElement.IsNil)
										{
											_ = stateOrTerritoryElement.Value;
										}
									
															
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.CountryName.Text", out countryNameElement) && !countryNameElement.IsNil)
										{
											_ = countryNameElement.Value;
										}
									
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Country.Code", out countryCodeElement) && !countryCodeElement.IsNil)
										{
											_ = countryCodeElement.Value;
										}
									
																		
									if (!String.IsNullOrWhiteSpace(line1)
											&& !IsMatch(usageCode, "^(POS|BUS)$", RegexOptions.IgnoreCase))
										{
											error = new ProcessMessageDocument()
												{
													Code = "CMN.PRIBEZA.GEN.000467",
													Severity = ProcessMessageSeverity.Error,
													Description = @"Address usage code must be ""POS"" or ""BUS""",
													Location = DeriveSbrElementLocation(usageCodeElement)
												};
											error.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name ="RuleIdentifier", Value = "VR.PRIBEZA.GEN.000467" }};
											errors.Add(error);
										}
									
									// Blank and invalid currency codes are handled by separate
									// rules that cannot both fire. A blank code gives 410148, and
									// a non-blank value other than C or P gives 428202.
									if (isBusinessUser
											&& String.IsNullOrWhiteSpace(currencyCode))
										{
											error = new ProcessMessageDocument()
												{
													Code = "CMN.PRIBEZA.GEN.410148",
													Severity = ProcessMessageSeverity.Error,
													Description = @"Address Currency Code must be present if an Address is present.",
													Location = DeriveSbrElementLocation(currencyCodeElement)
												};
											error.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name ="RuleIdentifier", Value = "VR.PRIBEZA.GEN.410148" }};
											errors.Add(error);
										}
									
									// Case is ignored, so "p" passes, and the anchors reject
									// longer values such as "PC".
									if (!String.IsNullOrWhiteSpace(currencyCode)
											&& !IsMatch(currencyCode, "^(C|P)$", RegexOptions.IgnoreCase))
										{
											error = new ProcessMessageDocument()
												{
													Code = "CMN.PRIBEZA.GEN.428202",
													Severity = ProcessMessageSeverity.Error,
													Description = @"Address currency code must be ""C"" or ""P""",
													Location = DeriveSbrElementLocation(currencyCodeElement)
												};
											error.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name ="RuleIdentifier", Value = "VR.PRIBEZA.GEN.428202" }};
											errors.Add(error);
										}
									
									
									
								}
						}
				}
		}

		/// <summary>
		/// Adds at most one telephone error per tuple in context, because all three conditions are
		/// folded into a single rule.
		/// </summary>
		protected virtual void ValidateRPElectronicContactTelephoneCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2011 report)
		{
			if (tupleCollection != null)
				{
					ProcessMessageDocument error;
					foreach (SBRElement sbrElement in tupleCollection)
						{
							if (sbrElement.ChildElements != null && sbrElement.ChildElements.Count > 0 &&
									contexts != null && contexts.Contains(sbrElement.ChildElements[0].Context))
								{
									var sbrElementMap = sbrElement.PopulatedChildElementsMap;
									bool isBusinessUser = true;
									
									SBRElement telephoneNumberElement = null;
									string telephoneNumber = null;
									
									SBRElement usageCodeElement = null;
									string usageCode = null;
									
									SBRElement serviceLineCodeElement = null;
									string serviceLineCode = null;
									
									SBRElement areaCodeElement = null;
									
									
									
									// An absent or nil number leaves telephoneNumber null, which
									// is what the rule below tests. It is a null test, not the
									// whitespace test the email rule uses, so an empty-string
									// number passes that part.
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.Minimal.Number", out telephoneNumberElement) && !telephoneNumberElement.IsNil)
										{
											telephoneNumber = telephoneNumberElement.Value;
										}
									
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.Usage.Code", out usageCodeElement) && !usageCodeElement.IsNil)
										{
											usageCode = usageCodeElement.Value;
										}
									
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.ServiceLine.Code", out serviceLineCodeElement) && !serviceLineCodeElement.IsNil)
										{
											serviceLineCode = serviceLineCodeElement.Value;
										}
									
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.Area.Code", out areaCodeElement) && !areaCodeElement.IsNil)
										{
											_ = areaCodeElement.Value;
										}
									
																		
									// The usage test is an exact ordinal comparison, so "3" or "
									// 03" fail and only "03" passes. The service line must be 01
									// or 02. Traced: number present, usage "03" and service line
									// "02" adds nothing; change the usage to "04" and one error is
									// added carrying all three raw values.
									if (isBusinessUser && (telephoneNumber == null || usageCode != "03" || !IsMatch(serviceLineCode, "^(01|02)$", RegexOptions.IgnoreCase)))
										{
											error = new ProcessMessageDocument()
												{
													Code = "CMN.PRIBEZA.GEN.432016",
													Severity = ProcessMessageSeverity.Error,
													Description = @"Telephone must include number, usage code '03' and service line code '01' or '02'.",
													LongDescription = @"A telephone must include the number, a usage code of '03' - contact, and a service line code of '01' - Mobile or '02' - Landline or fixed line. An two digit area code should be provided for a landline.",
													Location = DeriveSbrElementLocation(telephoneNumberElement)
												};
											error.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name ="RuleIdentifier", Value = "VR.PRIBEZA.GEN.432016" }};
											// The FBT-numbered parameters carry the raw values
											// read above, which are null for absent or nil
											// elements, so the message records what was submitted
											// for each field.
											error.Parameters.Add(new ProcessMessageParameter() { Name = "FBT61", Value = telephoneNumber });
											error.Parameters.Add(new ProcessMessageParameter() { Name = "FBT134", Value = usageCode });
											error.Parameters.Add(new ProcessMessageParameter() { Name = "FBT135", Value = serviceLineCode });
											errors.Add(error);
										}
								}
						}
				}
		}

		/// <summary>
		/// Adds at most one email error per tuple in context, folding the presence of the address
		/// and the usage code into one rule.
		/// </summary>
		protected virtual void ValidateRPElectronicContactElectronicMailCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2011 report)
		{
			if (tupleCollection != null)
				{
					ProcessMessageDocument error;
					foreach (SBRElement sbrElement in tupleCollection)
						{
							if (sbrElement.ChildElements != null && sbrElement.ChildElements.Count > 0 &&
									contexts != null && contexts.Contains(sbrElement.ChildElements[0].Context))
								{
									var sbrElementMap = sbrElement.PopulatedChildElementsMap;
									bool isBusinessUser = true;
									
									SBRElement emailAddressElement = null;
									string emailAddress = null;
									
									SBRElement usageCodeElement = null;
									string usageCode = null;
									
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.ElectronicMail.Address.Text", out emailAddressElement) && !emailAddressElement.IsNil)
										{
											emailAddress = emailAddressElement.Value;
										}
									
									if (sbrElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.ElectronicMail.Usage.Code", out usageCodeElement) && !usageCodeElement.IsNil)
										{
											usageCode = usageCodeElement.Value;
										}
									
									// A whitespace-only address counts as missing, and usage must
									// equal "03" exactly under ordinal comparison. Traced: an
									// address with usage "03" passes. With usage absent, usageCode
									// is null, which differs from "03", so the error fires and its
									// location comes from usageCodeElement, which is then null.
									if (isBusinessUser && (String.IsNullOrWhiteSpace(emailAddress) || usageCode != "03"))
										{
											error = new ProcessMessageDocument()
												{
													Code = "CMN.PRIBEZA.GEN.436276",
													Severity = ProcessMessageSeverity.Error,
													Description = @"Email address must include an address and a usage code '03'",
													Location = DeriveSbrElementLocation(usageCodeElement)
												};
											error.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name ="RuleIdentifier", Value = "VR.PRIBEZA.GEN.436276" }};
											// As in the telephone rule, the raw address and usage
											// code are attached as numbered parameters, so the
											// error keeps the submitted values even when either is
											// null.
											error.Parameters.Add(new ProcessMessageParameter() { Name = "FBT62", Value = emailAddress });
											error.Parameters.Add(new ProcessMessageParameter() { Name = "FBT133", Value = usageCode });
											errors.Add(error);
										}
									
								}
						}
				}
		}

	#endregion

	#endregion
	}
}
#pragma warning restore 1591
