/*
 * Checks person-name, organisation-name, address, telephone and email tuples from an SBR XBRL
 * instance and records rule failures as error messages. Every method takes the same shared errors
 * list, a tuple collection, the contexts to accept and the FBT2018 report. Each one walks the
 * tuples, keeps only those whose first child element's context is among the accepted contexts, and
 * reads child values by namespace-qualified key. For each broken rule it appends a
 * ProcessMessageDocument with a message code, Error severity, a location and a RuleIdentifier
 * parameter. Messages are only appended, so one list passed through several methods collects every
 * failure in call order.
 */
#pragma warning disable 1591

using System.Linq;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT {
    
    
    public partial class FBT2020Consumer {
	
    	/// <summary>
    	/// Applies three rules to each accepted person-name tuple: the usage code must be
    	/// Identifier or Contact, a family name requires the name type LGL, and the name type must
    	/// be present. Only the usage, family name and name type values take part in the checks.
    	/// </summary>
    	protected virtual void ValidateRPPersonNameDetailsCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FBT2018 report) {
    		// A null collection adds no messages, and an empty one loops zero times.
    		if (tupleCollection != null) {
    		
    			// Each tuple is judged on its own, so two failing tuples in the collection give
    			// two sets of messages.
    			foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tuple in tupleCollection) {
    			
    				// Tuples with no child elements are skipped before ChildElements[0] is read.
    				// Only the first child's context is compared, through the System.Linq Contains
    				// extension on the contexts sequence, so a tuple is accepted or rejected as a
    				// whole. A null contexts argument rejects every tuple.
    				if (tuple.ChildElements != null && tuple.ChildElements.Count > 0
    					&& contexts != null && contexts.Contains(tuple.ChildElements[0].Context)) {
    				
    					// Keys take the form {namespace}LocalName, so a lookup succeeds only when
    					// both the namespace and the element name match exactly.
    					System.Collections.Generic.IDictionary<string,Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childMap = tuple.PopulatedChildElementsMap;
    					bool doValidation = true;
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement usageElement;
    					string usageCode = null;
    					// A value is taken only when the element exists and is not nil, so a
    					// missing element and an xsi:nil element both leave the string null.
    					// TryGetValue sets usageElement to null when the key is absent. That null
    					// is what later switches the message location to the tuple-based fallback
    					// path.
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Usage.Code", out usageElement)
    						&& !usageElement.IsNil) {
    						usageCode = usageElement.Value;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement nameElement;
    					string name = null;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.FamilyName.Text", out nameElement)
    						&& !nameElement.IsNil) {
    						name = nameElement.Value;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement personNameTypeElement;
    					string personNameType = null;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.PersonNameType.Code", out personNameTypeElement)
    						&& !personNameTypeElement.IsNil) {
    						personNameType = personNameTypeElement.Value;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement currencyElement;
    					string currency;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Currency.Code", out currencyElement)
    						&& !currencyElement.IsNil) {
    						currency = currencyElement.Value;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement titleElement;
    					string title;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Title.Text", out titleElement)
    						&& !titleElement.IsNil) {
    						title = titleElement.Value;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement nameSuffixElement;
    					string nameSuffix;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.NameSuffix.Text", out nameSuffixElement)
    						&& !nameSuffixElement.IsNil) {
    						nameSuffix = nameSuffixElement.Value;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement givenNameElement;
    					string givenName;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.GivenName.Text", out givenNameElement)
    						&& !givenNameElement.IsNil) {
    						givenName = givenNameElement.Value;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement otherGivenNameElement;
    					string otherGivenName;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.OtherGivenName.Text", out otherGivenNameElement)
    						&& !otherGivenNameElement.IsNil) {
    						otherGivenName = otherGivenNameElement.Value;
    					}
    					
    					// The match ignores case, so "contact" or "IDENTIFIER" pass, while
    					// "Contacts" fails because of the ^ and $ anchors. When the element is
    					// absent, usageCode is null and that null is what IsMatch receives.
    					if (doValidation && !IsMatch(usageCode, "^(Identifier|Contact)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase)) {
    						// If the element exists but is nil, usageElement is not null, so the
    						// location points at that nil element rather than at the tuple path.
    						errors.Add(new DataContracts.ProcessMessageDocument() {
    							Code = "CMN.PRIBEZA.FBT.000452",
    							Severity = DataContracts.ProcessMessageSeverity.Error,
    							Description = "Person Name Usage code is invalid. It must be either \"Identifier\" or \"Contact\".",
    							Location = usageElement == null
    								? (DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.Usage.Code")
    								: DeriveSbrElementLocation(usageElement, false),
    							Parameters = new DataContracts.ProcessMessageParameters() {
    								new DataContracts.ProcessMessageParameter(){Name="RuleIdentifier", Value="VR.PRIBEZA.FBT.000452"}
    							}
    						});
    					}
    					
    					// Unlike the usage check, this comparison is an exact, case-sensitive
    					// string equality. So "lgl" triggers the message. A family name made only
    					// of whitespace counts as no name and skips the rule.
    					if (!string.IsNullOrWhiteSpace(name) && personNameType != "LGL") {
    						errors.Add(new DataContracts.ProcessMessageDocument() {
    							Code = "CMN.PRIBEZA.GEN.000462",
    							Severity = DataContracts.ProcessMessageSeverity.Error,
    							Description = "Person Name Type Code must be \"LGL\"",
    							Location = personNameTypeElement == null
    								? (DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.PersonNameType.Code")
    								: DeriveSbrElementLocation(personNameTypeElement, false),
    							Parameters = new DataContracts.ProcessMessageParameters() {
    								new DataContracts.ProcessMessageParameter(){Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.000462"}
    							}
    						});
    					}
    					
    					// This rule does not depend on a family name. A tuple with a family name
    					// but no name type therefore gets both 000462 and 410216, pointing at the
    					// same location. Whitespace-only values count as missing.
    					if (doValidation && string.IsNullOrWhiteSpace(personNameType)) {
    						errors.Add(new DataContracts.ProcessMessageDocument() {
    							Code = "CMN.PRIBEZA.GEN.410216",
    							Severity = DataContracts.ProcessMessageSeverity.Error,
    							Description = "Person NameType code must be present",
    							Location = personNameTypeElement == null
    								? (DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.PersonNameType.Code")
    								: DeriveSbrElementLocation(personNameTypeElement, false),
    							Parameters = new DataContracts.ProcessMessageParameters() {
    								new DataContracts.ProcessMessageParameter(){Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.410216"}
    							}
    						});
    					}
    				}
    			}
    		}
    	}
	
    	/// <summary>
    	/// Applies three rules to each accepted organisation-name tuple: a present name needs name
    	/// type MN or MTR, the currency code must be present, and the name type must be present.
    	/// The last two checks run whether or not a name was supplied.
    	/// </summary>
    	protected virtual void ValidateRPOrganisationNameDetailsCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FBT2018 report) {
    		if (tupleCollection != null) {
    		
    			foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tuple in tupleCollection) {
    			
    				if (tuple.ChildElements != null && tuple.ChildElements.Count > 0
    					&& contexts != null && contexts.Contains(tuple.ChildElements[0].Context)) {
    				
    					System.Collections.Generic.IDictionary<string,Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childMap = tuple.PopulatedChildElementsMap;
    					bool doValidation = true;
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement nameElement;
    					string name = null;
    					// The same value-reading pattern is used throughout: a nil or absent
    					// element yields null, and the element variable stays null only when the
    					// key is absent.
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.OrganisationalName.Text", out nameElement)
    						&& !nameElement.IsNil) {
    						name = nameElement.Value;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement organisationalNameTypeElement;
    					string organisationalNameType = null;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.OrganisationalNameType.Code", out organisationalNameTypeElement)
    						&& !organisationalNameTypeElement.IsNil) {
    						organisationalNameType = organisationalNameTypeElement.Value;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement currencyElement;
    					string currency = null;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.Currency.Code", out currencyElement)
    						&& !currencyElement.IsNil) {
    						currency = currencyElement.Value;
    					}
    					
    					// The match ignores case and is anchored, so "mtr" passes and "MTRX"
    					// fails. When the name is present but the type element is absent or nil,
    					// this message and 410147 are both added.
    					if (!string.IsNullOrWhiteSpace(name) && !IsMatch(organisationalNameType, "^(MN|MTR)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase)) {
    						errors.Add(new DataContracts.ProcessMessageDocument() {
    							Code = "CMN.PRIBEZA.GEN.000465",
    							Severity = DataContracts.ProcessMessageSeverity.Error,
    							Description = "Organisation name type code must be \"MN\" or \"MTR\"",
    							Location = organisationalNameTypeElement == null
    								? (DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.OrganisationalNameType.Code")
    								: DeriveSbrElementLocation(organisationalNameTypeElement, false),
    							Parameters = new DataContracts.ProcessMessageParameters() {
    								new DataContracts.ProcessMessageParameter(){Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.000465"}
    							}
    						});
    					}
    					
    					// The currency code is only required to be non-blank here. Its value is
    					// not checked against any list in this method.
    					if (doValidation && string.IsNullOrWhiteSpace(currency)) {
    						errors.Add(new DataContracts.ProcessMessageDocument() {
    							Code = "CMN.PRIBEZA.GEN.410140",
    							Severity = DataContracts.ProcessMessageSeverity.Error,
    							Description = "Organisation Name Currency Code must be present",
    							Location = currencyElement == null
    								? (DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.Currency.Code")
    								: DeriveSbrElementLocation(currencyElement, false),
    							Parameters = new DataContracts.ProcessMessageParameters() {
    								new DataContracts.ProcessMessageParameter(){Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.410140"}
    							}
    						});
    					}
    					
    					// This check ignores the name, so a tuple with only a currency code still
    					// needs a name type. For example, a tuple holding just a currency of "C"
    					// adds 410147 with the tuple-based location.
    					if (doValidation && string.IsNullOrWhiteSpace(organisationalNameType)) {
    						errors.Add(new DataContracts.ProcessMessageDocument() {
    							Code = "CMN.PRIBEZA.GEN.410147",
    							Severity = DataContracts.ProcessMessageSeverity.Error,
    							Description = "Name Type Code must be present if Name of the Interposed Entity is present.",
    							Location = organisationalNameTypeElement == null
    								? (DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.OrganisationalNameType.Code")
    								: DeriveSbrElementLocation(organisationalNameTypeElement, false),
    							Parameters = new DataContracts.ProcessMessageParameters() {
    								new DataContracts.ProcessMessageParameter(){Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.410147"}
    							}
    						});
    					}
    				}
    			}
    		}
    	}
	
    	/// <summary>
    	/// Applies two rules to each accepted address tuple. A non-blank first address line needs
    	/// usage POS or BUS, and a non-blank currency must be C or P. Several other address parts
    	/// are read into locals, but neither rule reads them.
    	/// </summary>
    	protected virtual void ValidateRPAddressDetailsCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FBT2018 report) {
    		if (tupleCollection != null) {
    		
    			foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tuple in tupleCollection) {
    			
    				if (tuple.ChildElements != null && tuple.ChildElements.Count > 0
    					&& contexts != null && contexts.Contains(tuple.ChildElements[0].Context)) {
    				
    					System.Collections.Generic.IDictionary<string,Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childMap = tuple.PopulatedChildElementsMap;
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement line1Element;
    					string line1 = null;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Line1.Text", out line1Element)
    						&& !line1Element.IsNil) {
    						line1 = line1Element.Value;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement addressUsageElement;
    					string addressUsage = null;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Usage.Code", out addressUsageElement)
    						&& !addressUsageElement.IsNil) {
    						addressUsage = addressUsageElement.Value;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement currencyElement;
    					string currency = null;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Currency.Code", out currencyElement)
    						&& !currencyElement.IsNil) {
    						currency = currencyElement.Value;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement overseasAddressElement;
    					bool overseasAddress = false;
    					// ToBoolean returns a nullable result, and a null is turned into false. So
    					// an indicator that is absent, nil or not understood by ToBoolean all read
    					// as not overseas.
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.OverseasAddress.Indicator", out overseasAddressElement)
    						&& !overseasAddressElement.IsNil) {
    						overseasAddress = ToBoolean(overseasAddressElement.Value) ?? false;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement line2Element;
    					string line2 = null;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Line2.Text", out line2Element)
    						&& !line2Element.IsNil) {
    						line2 = line2Element.Value;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement line3Element;
    					string line3 = null;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Line3.Text", out line3Element)
    						&& !line3Element.IsNil) {
    						line3 = line3Element.Value;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement line4Element;
    					string line4 = null;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Line4.Text", out line4Element)
    						&& !line4Element.IsNil) {
    						line4 = line4Element.Value;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement localityElement;
    					string locality = null;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.LocalityName.Text", out localityElement)
    						&& !localityElement.IsNil) {
    						locality = localityElement.Value;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement postcodeElement;
    					string postcode = null;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Postcode.Text", out postcodeElement)
    						&& !postcodeElement.IsNil) {
    						postcode = postcodeElement.Value;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement stateElement;
    					string state = null;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.StateOrTerritory.Code", out stateElement)
    						&& !stateElement.IsNil) {
    						state = stateElement.Value;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement countryElement;
    					string country = null;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.CountryName.Text", out countryElement)
    						&& !countryElement.IsNil) {
    						country = countryElement.Value;
    					}
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement countryCodeElement;
    					string countryCode = null;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Country.Code", out countryCodeElement)
    						&& !countryCodeElement.IsNil) {
    						countryCode = countryCodeElement.Value;
    					}
    					
    					if (!string.IsNullOrWhiteSpace(line1) && !IsMatch(addressUsage, "^(POS|BUS)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase)) {
    						errors.Add(new DataContracts.ProcessMessageDocument() {
    							Code = "CMN.PRIBEZA.GEN.000467",
    							Severity = DataContracts.ProcessMessageSeverity.Error,
    							Description = "Address usage code must be \"POS\" or \"BUS\"",
    							Location = addressUsageElement == null
    								? (DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Usage.Code")
    								: DeriveSbrElementLocation(addressUsageElement, false),
    							Parameters = new DataContracts.ProcessMessageParameters() {
    								new DataContracts.ProcessMessageParameter(){Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.000467"}
    							}
    						});
    					}
    					
    					// A blank or absent currency adds nothing here. Only a supplied value
    					// outside C/P fails: for example "c" passes because case is ignored, and
    					// "CP" fails because of the anchors.
    					if (!string.IsNullOrWhiteSpace(currency) && !IsMatch(currency, "^(C|P)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase)) {
    						errors.Add(new DataContracts.ProcessMessageDocument() {
    							Code = "CMN.PRIBEZA.GEN.428202",
    							Severity = DataContracts.ProcessMessageSeverity.Error,
    							Description = "Address currency code must be \"C\" or \"P\"",
    							Location = currencyElement == null
    								? (DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Currency.Code")
    								: DeriveSbrElementLocation(currencyElement, false),
    							Parameters = new DataContracts.ProcessMessageParameters() {
    								new DataContracts.ProcessMessageParameter(){Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.428202"}
    							}
    						});
    					}
    				}
    			}
    		}
    	}
	
    	/// <summary>
    	/// Uses the same tuple and context filter as the methods above and builds the child map,
    	/// but adds no message for any tuple, whatever the tuple contains.
    	/// </summary>
    	protected virtual void ValidateRPPersonNameDetailsCollection1(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FBT2018 report) {
    		if (tupleCollection != null) {
    		
    			foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tuple in tupleCollection) {
    			
    				if (tuple.ChildElements != null && tuple.ChildElements.Count > 0
    					&& contexts != null && contexts.Contains(tuple.ChildElements[0].Context)) {
    				
    					System.Collections.Generic.IDictionary<string,Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childMap = tuple.PopulatedChildElementsMap;
    				}
    			}
    		}
    	}
	
    	/// <summary>
    	/// Uses the same filter and child-map step as the other variants and appends nothing to
    	/// errors for any tuple.
    	/// </summary>
    	protected virtual void ValidateRPOrganisationNameDetailsCollection1(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FBT2018 report) {
    		if (tupleCollection != null) {
    		
    			foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tuple in tupleCollection) {
    			
    				if (tuple.ChildElements != null && tuple.ChildElements.Count > 0
    					&& contexts != null && contexts.Contains(tuple.ChildElements[0].Context)) {
    				
    					System.Collections.Generic.IDictionary<string,Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childMap = tuple.PopulatedChildElementsMap;
    				}
    			}
    		}
    	}
	
    	/// <summary>
    	/// Walks and filters the address tuples in the same way as
    	/// ValidateRPAddressDetailsCollection. No address rule is applied, so the errors list is
    	/// left unchanged.
    	/// </summary>
    	protected virtual void ValidateRPAddressDetailsCollection1(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FBT2018 report) {
    		if (tupleCollection != null) {
    		
    			foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tuple in tupleCollection) {
    			
    				if (tuple.ChildElements != null && tuple.ChildElements.Count > 0
    					&& contexts != null && contexts.Contains(tuple.ChildElements[0].Context)) {
    				
    					System.Collections.Generic.IDictionary<string,Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childMap = tuple.PopulatedChildElementsMap;
    				}
    			}
    		}
    	}
	
    	/// <summary>
    	/// Same shape as the other organisation-name variant: tuples are filtered by context and
    	/// mapped, and no message is ever added.
    	/// </summary>
    	protected virtual void ValidateRPOrganisationNameDetailsCollection2(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FBT2018 report) {
    		if (tupleCollection != null) {
    		
    			foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tuple in tupleCollection) {
    			
    				if (tuple.ChildElements != null && tuple.ChildElements.Count > 0
    					&& contexts != null && contexts.Contains(tuple.ChildElements[0].Context)) {
    				
    					System.Collections.Generic.IDictionary<string,Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childMap = tuple.PopulatedChildElementsMap;
    				}
    			}
    		}
    	}
	
    	/// <summary>
    	/// Iterates the accepted address tuples and retrieves their child maps without adding any
    	/// entry to errors.
    	/// </summary>
    	protected virtual void ValidateRPAddressDetailsCollection2(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FBT2018 report) {
    		if (tupleCollection != null) {
    		
    			foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tuple in tupleCollection) {
    			
    				if (tuple.ChildElements != null && tuple.ChildElements.Count > 0
    					&& contexts != null && contexts.Contains(tuple.ChildElements[0].Context)) {
    				
    					System.Collections.Generic.IDictionary<string,Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childMap = tuple.PopulatedChildElementsMap;
    					}
    			}
    		}
    	}
	
    	/// <summary>
    	/// Filters the person-name tuples by the first child's context and builds the map, but
    	/// applies none of the person-name rules and adds no messages.
    	/// </summary>
    	protected virtual void ValidateRPPersonNameDetailsCollection2(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FBT2018 report) {
    		if (tupleCollection != null) {
    		
    			foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tuple in tupleCollection) {
    			
    				if (tuple.ChildElements != null && tuple.ChildElements.Count > 0
    					&& contexts != null && contexts.Contains(tuple.ChildElements[0].Context)) {
    				
    					System.Collections.Generic.IDictionary<string,Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childMap = tuple.PopulatedChildElementsMap;
    				}
    			}
    		}
    	}
	
    	/// <summary>
    	/// Checks each accepted telephone tuple against a single combined rule covering number,
    	/// usage and service line. The area code is read but no condition here uses it.
    	/// </summary>
    	protected virtual void ValidateRPElectronicContactTelephoneCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FBT2018 report) {
    		if (tupleCollection != null) {
    		
    			foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tuple in tupleCollection) {
    			
    				if (tuple.ChildElements != null && tuple.ChildElements.Count > 0
    					&& contexts != null && contexts.Contains(tuple.ChildElements[0].Context)) {
    				
    					System.Collections.Generic.IDictionary<string,Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childMap = tuple.PopulatedChildElementsMap;
    					bool doValidation = true;
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement minimalNumberElement;
    					string minimalNumber = null;
    					// The number is kept as the raw string, so an empty but non-nil value is
    					// not null and still counts as present in the check below.
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.Minimal.Number", out minimalNumberElement)
    						&& !minimalNumberElement.IsNil) {
    						minimalNumber = minimalNumberElement.Value;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement usageElement;
    					string usage = null;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.Usage.Code", out usageElement)
    						&& !usageElement.IsNil) {
    						usage = usageElement.Value;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement serviceLineElement;
    					string serviceLine = null;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.ServiceLine.Code", out serviceLineElement)
    						&& !serviceLineElement.IsNil) {
    						serviceLine = serviceLineElement.Value;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement areaCodeElement;
    					string areaCode = null;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.Area.Code", out areaCodeElement)
    						&& !areaCodeElement.IsNil) {
    						areaCode = areaCodeElement.Value;
    					}
    					
    					// Any one failing part triggers the single 432016 message. The usage
    					// comparison is exact and case-sensitive, while the service line match
    					// ignores case. For example, number present, usage "03" and service line
    					// "03" fails only on the service line and adds one message. The location
    					// always points at the number element, or at the tuple path when that
    					// element is absent.
    					if (doValidation && (minimalNumber == null
    						|| usage != "03"
    						|| !IsMatch(serviceLine, "^(01|02)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))) {
    						errors.Add(new DataContracts.ProcessMessageDocument() {
    							Code = "CMN.PRIBEZA.GEN.432016",
    							Severity = DataContracts.ProcessMessageSeverity.Error,
    							Description = "Telephone must include number, usage code '03' and service line code '01' or '02'.",
    							LongDescription = "A telephone must include the number, a usage code of '03' - contact, and a service line code of '01' - Mobile or '02' - Landline or fixed line. An two digit area code should be provided for a landline.",
    							Location = minimalNumberElement == null
    								? (DeriveSbrElementLocation(tuple, true) + "/tns:ElectronicContact.Telephone.Minimal.Number")
    								: DeriveSbrElementLocation(minimalNumberElement, false),
    							Parameters = new DataContracts.ProcessMessageParameters() {
    								new DataContracts.ProcessMessageParameter(){Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.432016"}
    							}
    						});
    						// errors[errors.Count - 1] is the message added just above, so these
    						// extra parameters must stay directly after that Add. Values that were
    						// absent or nil are stored as null.
    						errors[errors.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter(){Name="FBT61", Value=minimalNumber});
    						errors[errors.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter(){Name="FBT134", Value=usage});
    						errors[errors.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter(){Name="FBT135", Value=serviceLine});
    					}
    				}
    			}
    		}
    	}
	
    	/// <summary>
    	/// Checks each accepted email tuple: the address must be non-blank and the usage code must
    	/// be exactly "03". Both conditions are reported through one message code.
    	/// </summary>
    	protected virtual void ValidateRPElectronicContactElectronicMailCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FBT2018 report) {
    		if (tupleCollection != null) {
    		
    			foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tuple in tupleCollection) {
    			
    				if (tuple.ChildElements != null && tuple.ChildElements.Count > 0
    					&& contexts != null && contexts.Contains(tuple.ChildElements[0].Context)) {
    				
    					System.Collections.Generic.IDictionary<string,Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childMap = tuple.PopulatedChildElementsMap;
    					bool doValidation = true;
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement electronicMailAddressElement;
    					string electronicMailAddress = null;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.ElectronicMail.Address.Text", out electronicMailAddressElement)
    						&& !electronicMailAddressElement.IsNil) {
    						electronicMailAddress = electronicMailAddressElement.Value;
    					}
    					
    					Au.Gov.Sbr.Xbrl.Metadata.SBRElement usageElement;
    					string usage = null;
    					if (childMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.ElectronicMail.Usage.Code", out usageElement)
    						&& !usageElement.IsNil) {
    						usage = usageElement.Value;
    					}
    					
    					// An absent, nil or whitespace-only address fails, and so does any usage
    					// other than exactly "03", case included. The message location follows the
    					// usage element even when only the address is missing.
    					if (doValidation && (string.IsNullOrWhiteSpace(electronicMailAddress) || usage != "03")) {
    						errors.Add(new DataContracts.ProcessMessageDocument() {
    							Code = "CMN.PRIBEZA.GEN.436276",
    							Severity = DataContracts.ProcessMessageSeverity.Error,
    							Description = "Email address must include an address and a usage code '03'",
    							Location = usageElement == null
    								? (DeriveSbrElementLocation(tuple, true) + "/tns:ElectronicContact.ElectronicMail.Usage.Code")
    								: DeriveSbrElementLocation(usageElement, false),
    							Parameters = new DataContracts.ProcessMessageParameters() {
    								new DataContracts.ProcessMessageParameter(){Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.436276"}
    							}
    						});
    						// These parameters attach to the message added just above, so nothing
    						// may be appended to errors between the two steps. A missing address
    						// or usage is recorded as a null value.
    						errors[errors.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter(){Name="FBT62", Value=electronicMailAddress});
    						errors[errors.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter(){Name="FBT133", Value=usage});
    					}
    				}
    			}
    		}
    	}
    }
}

#pragma warning restore 1591
