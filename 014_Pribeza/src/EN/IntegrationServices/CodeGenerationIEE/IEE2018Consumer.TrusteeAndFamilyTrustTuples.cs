/*
 * Checks the tuples of an IEE2018 report against field-level business rules and appends one
 * ProcessMessageDocument to the caller's errors list for each rule a tuple fails. Every method
 * takes the same four arguments. Each visits only tuples whose first child element's context is
 * among the supplied contexts, and reads fields from the tuple's PopulatedChildElementsMap by
 * fully qualified element name. A nil element counts as absent: its element reference is kept for
 * locating the message, but its value stays null. Each failure records a rule code, Error
 * severity, a location, a RuleIdentifier parameter and a parameter carrying the offending value.
 * The two period-details methods filter tuples the same way but apply no rules.
 */
#pragma warning disable 1591

namespace Pribeza.EN.IntegrationServices.CodeGenerationIEE
{
    using System.Linq;
    using System.Collections.Generic;
    using System;
    using Au.Gov.Sbr.Xbrl.Metadata;
    
	using System.Collections;

    using System.ComponentModel;


	using DocumentInterfaces;
	using DataContracts;
	     
    

	/// <summary>
	/// Bussiness rule consumer    /// </summary>
	public partial class IEE2018Consumer
	{
		/// <summary>
		/// Applies two address rules to each trustee or partner address tuple. A usage code must be
		/// present. A currency code, when present, must be C or P. The errors list must not be
		/// null, since failures are added to it directly. A null tupleCollection or a null contexts
		/// means no tuple is checked and nothing is added. Messages accumulate, so entries already
		/// in the list are left in place.
		/// </summary>
		protected virtual void ValidateRPTrusteeOrPartner_AddressDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
			{   string errorMessage;
			    errorMessage = "";
				// Holds the message just built, so the steps that add the value parameter and
				// append to errors read the same for every rule.
				ProcessMessageDocument error;
				var allSpecifiedStatuses = new HashSet<string>();
			// A null collection is treated as nothing to validate rather than as an error. Inside,
			// a tuple is visited only when it has at least one child and its first child's context
			// is in contexts. The Count test keeps ChildElements[0] from throwing on an empty
			// list. Only the first child's context is compared, so the other children's contexts
			// are not checked.
			if (tupleCollection != null) 
			{
				
				// CMN.PRIBEZA.GEN.410174: At least one Usage Code element value must reported for each specific address.
                foreach(SBRElement tuple in tupleCollection.Where
                (tuple => null != tuple.ChildElements 
                && tuple.ChildElements.Count > 0 
                && contexts != null
                && contexts.Contains(tuple.ChildElements[0].Context)))
                { 
					// Keys take the form {namespace}LocalName and must match exactly. A key
					// spelled any other way is not found, and the field is then treated as absent.
					var tupleDictionary = tuple.PopulatedChildElementsMap;
					// These variables are declared inside the loop and reset to null for every
					// tuple, so one tuple's values never carry over into the checks of the next.
					SBRElement usageCode_ContainerValueElement = null;
					string usageCode_ContainerValue = null;
					SBRElement currencyCode_ContainerValueElement = null;
					string currencyCode_ContainerValue = null; // CMN.PRIBEZA.GEN.428202: Currency Code in address must be “C” or “P”
					SBRElement overseasAddressIndicator_ContainerValueElement = null;
					SBRElement line1_ContainerValueElement = null;
					SBRElement line2_ContainerValueElement = null;
					SBRElement line3_ContainerValueElement = null;
					SBRElement line4_ContainerValueElement = null;
					SBRElement localityName_ContainerValueElement = null;
					SBRElement postCode_ContainerValueElement = null;
					SBRElement stateOrTerritoryCode_ContainerValueElement = null;
					SBRElement countryName_ContainerValueElement = null;
					SBRElement countryCode_ContainerValueElement = null;
					
					#region  Data retrieval
                    
					// When the usage code key is missing, the element variable is null. That null
					// later selects the tuple-relative message location.
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Usage.Code", out usageCode_ContainerValueElement))
                    {
                        // A nil element keeps its reference but leaves the value null. The
                        // presence rule below then still fails, and the message points at the nil
                        // element itself rather than at the tuple.
                        if (!usageCode_ContainerValueElement.IsNil)
                        { 
                            usageCode_ContainerValue = usageCode_ContainerValueElement.Value;
                        }
                    }
					// Currency code is read the same way. A missing or nil code leaves the value
					// null, which the C-or-P rule below lets pass.
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Currency.Code", out currencyCode_ContainerValueElement))
                    {
                        if (!currencyCode_ContainerValueElement.IsNil)
                        { 
                            currencyCode_ContainerValue = currencyCode_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.OverseasAddress.Indicator", out overseasAddressIndicator_ContainerValueElement))
                    {
                        if (!overseasAddressIndicator_ContainerValueElement.IsNil)
                        { 
                            ToBoolean(overseasAddressIndicator_ContainerValueElement.Value);
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Line1.Text", out line1_ContainerValueElement))
                    {
                        if (!line1_ContainerValueElement.IsNil)
                        { 
                            string line1_ContainerValue = line1_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Line2.Text", out line2_ContainerValueElement))
                    {
                        if (!line2_ContainerValueElement.IsNil)
                        { 
                            string line2_ContainerValue = line2_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Line3.Text", out line3_ContainerValueElement))
                    {
                        if (!line3_ContainerValueElement.IsNil)
                        { 
                            string line3_ContainerValue = line3_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Line4.Text", out line4_ContainerValueElement))
                    {
                        if (!line4_ContainerValueElement.IsNil)
                        { 
                            string line4_ContainerValue = line4_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.LocalityName.Text", out localityName_ContainerValueElement))
                    {
                        if (!localityName_ContainerValueElement.IsNil)
                        { 
                            string localityName_ContainerValue = localityName_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Postcode.Text", out postCode_ContainerValueElement))
                    {
                        if (!postCode_ContainerValueElement.IsNil)
                        { 
                            string postCode_ContainerValue = postCode_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.StateOrTerritory.Code", out stateOrTerritoryCode_ContainerValueElement))
                    {
                        if (!stateOrTerritoryCode_ContainerValueElement.IsNil)
                        { 
                            string stateOrTerritoryCode_ContainerValue = stateOrTerritoryCode_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.CountryName.Text", out countryName_ContainerValueElement))
                    {
                        if (!countryName_ContainerValueElement.IsNil)
                        { 
                            string countryName_ContainerValue = countryName_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Country.Code", out countryCode_ContainerValueElement))
                    {
                        if (!countryCode_ContainerValueElement.IsNil)
                        { 
                            string countryCode_ContainerValue = countryCode_ContainerValueElement.Value;
                        }
                    }
                    #endregion
					

					#region validation arguments
					// all arguments
					if (String.IsNullOrWhiteSpace (usageCode_ContainerValue)
						)
                    {
						// Raised when the usage code is missing, nil, empty or only whitespace.
						// For example, a value of three spaces is reported, and that raw value is
						// still passed on as the IEE106 parameter.
						errorMessage = "Address Usage Code must be present";
						var error_nc1 = new ProcessMessageDocument{ Code = "CMN.PRIBEZA.GEN.410174", Severity = ProcessMessageSeverity.Error, Description= errorMessage};
						// A found element, nil or not, is located directly. A missing one is
						// located by appending its tns-prefixed name to the tuple's own location,
						// so the message still names the place where the field belongs.
						error_nc1.Location = usageCode_ContainerValueElement == null
                        ? DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Usage.Code"
                        : DeriveSbrElementLocation(usageCode_ContainerValueElement, false);
						// The parameter list starts with the rule identifier. It uses the VR
						// prefix where the message code uses CMN, and the numeric part is the
						// same.
						error_nc1.Parameters = new ProcessMessageParameters{ new ProcessMessageParameter{Name = "RuleIdentifier",Value = "VR.PRIBEZA.GEN.410174"}};
						error = error_nc1;
												// IEE106 carries the reported usage code, which is
												// null when the element was missing or nil.
												error.Parameters.Add(new ProcessMessageParameter{ Name = "IEE106", Value = usageCode_ContainerValue });
																		// Messages are appended in the order the tuples are
																		// enumerated and, within one tuple, in the order the
																		// rules appear.
																		errors.Add(error);
                    }
					// An absent or blank currency code passes. Otherwise the value is tested
					// against the pattern ^(C|P)$, which is anchored at both ends and given
					// IgnoreCase, so c and P pass while CP fails.
					if (!(String.IsNullOrWhiteSpace (currencyCode_ContainerValue)
						) && !IsMatch (currencyCode_ContainerValue,"^(C|P)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase)
						)
                    {
						errorMessage = "Address currency code must be \"C\" or \"P\"";
						var error_nc2 = new ProcessMessageDocument{ Code = "CMN.PRIBEZA.GEN.428202", Severity = ProcessMessageSeverity.Error, Description= errorMessage};
						// Same location choice as the usage code rule: the element itself when it
						// was found, otherwise a path built under the tuple.
						error_nc2.Location = currencyCode_ContainerValueElement == null
                        ? DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Currency.Code"
                        : DeriveSbrElementLocation(currencyCode_ContainerValueElement, false);
						error_nc2.Parameters = new ProcessMessageParameters{ new ProcessMessageParameter{Name = "RuleIdentifier",Value = "VR.PRIBEZA.GEN.428202"}};
						error = error_nc2;
												// IEE130 carries the rejected currency code. It is
												// never null here, because blank values never reach
												// this branch.
												error.Parameters.Add(new ProcessMessageParameter{ Name = "IEE130", Value = currencyCode_ContainerValue });
																		errors.Add(error);
                    }
			
					#endregion
					
                }
			}
			
		}
		
		
		/// <summary>
		/// Visits period-details tuples with the same null checks and context filter as the other
		/// methods. It reads no fields and applies no rules, so it never adds to errors.
		/// </summary>
		protected virtual void ValidateRPPeriodDetailsCollection2(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
			{   string errorMessage;
			    errorMessage = "";
				var allSpecifiedStatuses = new HashSet<string>();
			if (tupleCollection != null) 
			{
				
                
				
                foreach(SBRElement tuple in tupleCollection.Where
                (tuple => null != tuple.ChildElements 
                && tuple.ChildElements.Count > 0 
                && contexts != null
                && contexts.Contains(tuple.ChildElements[0].Context)))
                { 
					var tupleDictionary = tuple.PopulatedChildElementsMap;
					
					#region  Data retrieval
                    #endregion
					

					#region validation arguments
					
					#endregion
					
                }
			}
			
		}
		
		
		/// <summary>
		/// Checks family trust organisation name tuples against two rules. A present name type code
		/// must equal MN exactly. The currency code must be C, and there is no allowance for a
		/// missing code.
		/// </summary>
		protected virtual void ValidateRPFamilyTrust_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
			{   string errorMessage;
			    errorMessage = "";
				ProcessMessageDocument error;
				var allSpecifiedStatuses = new HashSet<string>();
			if (tupleCollection != null) 
			{
				
				// CMN.PRIBEZA.GEN.410049:Primary Family trust name – id organisation name type code must be “MN”
                foreach(SBRElement tuple in tupleCollection.Where
                (tuple => null != tuple.ChildElements 
                && tuple.ChildElements.Count > 0 
                && contexts != null
                && contexts.Contains(tuple.ChildElements[0].Context)))
                { 
					var tupleDictionary = tuple.PopulatedChildElementsMap;
					SBRElement organisationNameTypeCode_ContainerValueElement = null;
					string organisationNameTypeCode_ContainerValue = null;
					SBRElement currencyCode_ContainerValueElement = null;
					string currencyCode_ContainerValue = null; // CMN.PRIBEZA.IEE.410143
					SBRElement organisationalName_ContainerValueElement = null;
					
					#region  Data retrieval
                    
					// A missing or nil name type code leaves the value null, which the MN rule
					// below skips.
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}OrganisationNameDetails.OrganisationalNameType.Code", out organisationNameTypeCode_ContainerValueElement))
                    {
                        if (!organisationNameTypeCode_ContainerValueElement.IsNil)
                        { 
                            organisationNameTypeCode_ContainerValue = organisationNameTypeCode_ContainerValueElement.Value;
                        }
                    }
					// A missing or nil currency code also leaves the value null. Unlike the type
					// code, the C rule below treats that null as a failure.
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}OrganisationNameDetails.Currency.Code", out currencyCode_ContainerValueElement))
                    {
                        if (!currencyCode_ContainerValueElement.IsNil)
                        { 
                            currencyCode_ContainerValue = currencyCode_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}OrganisationNameDetails.OrganisationalName.Text", out organisationalName_ContainerValueElement))
                    {
                        if (!organisationalName_ContainerValueElement.IsNil)
                        { 
                            string organisationalName_ContainerValue = organisationalName_ContainerValueElement.Value;
                        }
                    }
                    #endregion
					

					#region validation arguments
					// all arguments
					if (!(String.IsNullOrWhiteSpace (organisationNameTypeCode_ContainerValue)
						) && organisationNameTypeCode_ContainerValue != "MN"
						)
                    {
						// The comparison with MN is ordinal and case-sensitive. For example, mn
						// fails and MN followed by a space fails, while an absent or blank code
						// raises nothing.
						errorMessage = "Organisation Name Type Code must be 'MN'";
						var error_nc3 = new ProcessMessageDocument{ Code = "CMN.PRIBEZA.GEN.410049", Severity = ProcessMessageSeverity.Error, Description= errorMessage};
						// A missing type code element never reaches this branch, so in practice
						// the location comes from the element itself.
						error_nc3.Location = organisationNameTypeCode_ContainerValueElement == null
                        ? DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.OrganisationalNameType.Code"
                        : DeriveSbrElementLocation(organisationNameTypeCode_ContainerValueElement, false);
						error_nc3.Parameters = new ProcessMessageParameters{ new ProcessMessageParameter{Name = "RuleIdentifier",Value = "VR.PRIBEZA.GEN.410049"}};
						error = error_nc3;
												// IEE119 carries the rejected type code exactly as
												// reported.
												error.Parameters.Add(new ProcessMessageParameter{ Name = "IEE119", Value = organisationNameTypeCode_ContainerValue });
																		errors.Add(error);
                    }
					// No presence guard applies here. A missing element, a nil element, an empty
					// string and lower-case c all differ from C and produce this message.
					if (currencyCode_ContainerValue != "C"
						)
                    {
						errorMessage = "Family trust name Currency Code must be 'C'";
						var error_nc4 = new ProcessMessageDocument{ Code = "CMN.PRIBEZA.IEE.410143", Severity = ProcessMessageSeverity.Error, Description= errorMessage};
						// When the currency element was not reported at all, the location is the
						// tuple's path with the currency element name appended.
						error_nc4.Location = currencyCode_ContainerValueElement == null
                        ? DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.Currency.Code"
                        : DeriveSbrElementLocation(currencyCode_ContainerValueElement, false);
						error_nc4.Parameters = new ProcessMessageParameters{ new ProcessMessageParameter{Name = "RuleIdentifier",Value = "VR.PRIBEZA.IEE.410143"}};
						error = error_nc4;
												// IEE170 may be null here, because a missing or nil
												// currency code also fails this rule.
												error.Parameters.Add(new ProcessMessageParameter{ Name = "IEE170", Value = currencyCode_ContainerValue });
																		errors.Add(error);
                    }
			
					#endregion
					
                }
			}
			
		}
		
		
		/// <summary>
		/// Applies the same two rules as the trustee or partner address check, this time to family
		/// trust address tuples. The value parameter names differ: IEE107 for the usage code and
		/// IEE153 for the currency code. These names let a consumer of the messages tell which
		/// address group a failure came from.
		/// </summary>
		protected virtual void ValidateRPFamilyTrust_AddressDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
			{   string errorMessage;
			    errorMessage = "";
				ProcessMessageDocument error;
				var allSpecifiedStatuses = new HashSet<string>();
			// As in the other collection checks, a null collection or a null contexts means no
			// tuple is examined and errors is left unchanged.
			if (tupleCollection != null) 
			{
				
				// CMN.PRIBEZA.GEN.410174: At least one Usage Code element value shall be reported for each specific address.
                foreach(SBRElement tuple in tupleCollection.Where
                (tuple => null != tuple.ChildElements 
                && tuple.ChildElements.Count > 0 
                && contexts != null
                && contexts.Contains(tuple.ChildElements[0].Context)))
                { 
					// Each field's variables are declared inside the loop, so a value read from
					// one address tuple never influences the checks on the next.
					var tupleDictionary = tuple.PopulatedChildElementsMap;
					SBRElement usageCode_ContainerValueElement = null;
					string usageCode_ContainerValue = null;
					SBRElement currencyCode_ContainerValueElement = null;
					string currencyCode_ContainerValue = null; // CMN.PRIBEZA.GEN.428202: Currency Code in address must be “C” or “P”
					SBRElement overseasAddressIndicator_ContainerValueElement = null;
					SBRElement line1_ContainerValueElement = null;
					SBRElement line2_ContainerValueElement = null;
					SBRElement line3_ContainerValueElement = null;
					SBRElement line4_ContainerValueElement = null;
					SBRElement localityName_ContainerValueElement = null;
					SBRElement postCode_ContainerValueElement = null;
					SBRElement stateOrTerritoryCode_ContainerValueElement = null;
					SBRElement countryName_ContainerValueElement = null;
					SBRElement countryCode_ContainerValueElement = null;
					
					#region  Data retrieval
                    
					// A missing usage code key leaves the element null, which later selects the
					// tuple-relative location for the presence message.
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Usage.Code", out usageCode_ContainerValueElement))
                    {
                        // A nil usage code keeps its element but no value, so it is reported as
                        // absent yet located at the nil element.
                        if (!usageCode_ContainerValueElement.IsNil)
                        { 
                            usageCode_ContainerValue = usageCode_ContainerValueElement.Value;
                        }
                    }
					// A missing or nil currency code leaves the value null, and the C-or-P rule
					// below lets that pass.
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Currency.Code", out currencyCode_ContainerValueElement))
                    {
                        if (!currencyCode_ContainerValueElement.IsNil)
                        { 
                            currencyCode_ContainerValue = currencyCode_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.OverseasAddress.Indicator", out overseasAddressIndicator_ContainerValueElement))
                    {
                        if (!overseasAddressIndicator_ContainerValueElement.IsNil)
                        { 
                            ToBoolean(overseasAddressIndicator_ContainerValueElement.Value);
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Line1.Text", out line1_ContainerValueElement))
                    {
                        if (!line1_ContainerValueElement.IsNil)
                        { 
                            string line1_ContainerValue = line1_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Line2.Text", out line2_ContainerValueElement))
                    {
                        if (!line2_ContainerValueElement.IsNil)
                        { 
                            string line2_ContainerValue = line2_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Line3.Text", out line3_ContainerValueElement))
                    {
                        if (!line3_ContainerValueElement.IsNil)
                        { 
                            string line3_ContainerValue = line3_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Line4.Text", out line4_ContainerValueElement))
                    {
                        if (!line4_ContainerValueElement.IsNil)
                        { 
                            string line4_ContainerValue = line4_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.LocalityName.Text", out localityName_ContainerValueElement))
                    {
                        if (!localityName_ContainerValueElement.IsNil)
                        { 
                            string localityName_ContainerValue = localityName_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Postcode.Text", out postCode_ContainerValueElement))
                    {
                        if (!postCode_ContainerValueElement.IsNil)
                        { 
                            string postCode_ContainerValue = postCode_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.StateOrTerritory.Code", out stateOrTerritoryCode_ContainerValueElement))
                    {
                        if (!stateOrTerritoryCode_ContainerValueElement.IsNil)
                        { 
                            string stateOrTerritoryCode_ContainerValue = stateOrTerritoryCode_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.CountryName.Text", out countryName_ContainerValueElement))
                    {
                        if (!countryName_ContainerValueElement.IsNil)
                        { 
                            string countryName_ContainerValue = countryName_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Country.Code", out countryCode_ContainerValueElement))
                    {
                        if (!countryCode_ContainerValueElement.IsNil)
                        { 
                            string countryCode_ContainerValue = countryCode_ContainerValueElement.Value;
                        }
                    }
                    #endregion
					

					#region validation arguments
					// all arguments
					if (String.IsNullOrWhiteSpace (usageCode_ContainerValue)
						)
                    {
						// Raised for a missing, nil, empty or whitespace-only usage code. Every
						// family trust address tuple without a usable usage code therefore
						// produces exactly one such message.
						errorMessage = "Address Usage Code must be present";
						var error_nc5 = new ProcessMessageDocument{ Code = "CMN.PRIBEZA.GEN.410174", Severity = ProcessMessageSeverity.Error, Description= errorMessage};
						// Same fallback as elsewhere: the element's own location when it exists,
						// otherwise the tuple's location plus the element's tns-prefixed name.
						error_nc5.Location = usageCode_ContainerValueElement == null
                        ? DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Usage.Code"
                        : DeriveSbrElementLocation(usageCode_ContainerValueElement, false);
						error_nc5.Parameters = new ProcessMessageParameters{ new ProcessMessageParameter{Name = "RuleIdentifier",Value = "VR.PRIBEZA.GEN.410174"}};
						error = error_nc5;
												// IEE107 carries the usage code as read, which may
												// be null or whitespace.
												error.Parameters.Add(new ProcessMessageParameter{ Name = "IEE107", Value = usageCode_ContainerValue });
																		errors.Add(error);
                    }
					// Blank or absent currency codes pass. Otherwise the anchored pattern with
					// IgnoreCase accepts only a single C or P in either case, so p passes and CP
					// fails.
					if (!(String.IsNullOrWhiteSpace (currencyCode_ContainerValue)
						) && !IsMatch (currencyCode_ContainerValue,"^(C|P)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase)
						)
                    {
						errorMessage = "Address currency code must be \"C\" or \"P\"";
						var error_nc6 = new ProcessMessageDocument{ Code = "CMN.PRIBEZA.GEN.428202", Severity = ProcessMessageSeverity.Error, Description= errorMessage};
						// Because blank codes are excluded above, the element was found whenever
						// this runs, so the location comes from the element itself.
						error_nc6.Location = currencyCode_ContainerValueElement == null
                        ? DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Currency.Code"
                        : DeriveSbrElementLocation(currencyCode_ContainerValueElement, false);
						error_nc6.Parameters = new ProcessMessageParameters{ new ProcessMessageParameter{Name = "RuleIdentifier",Value = "VR.PRIBEZA.GEN.428202"}};
						error = error_nc6;
												// IEE153 carries the rejected currency code.
												error.Parameters.Add(new ProcessMessageParameter{ Name = "IEE153", Value = currencyCode_ContainerValue });
																		errors.Add(error);
                    }
			
					#endregion
					
                }
			}
			
		}
		
		
		/// <summary>
		/// Filters family trust period-details tuples in the same way as
		/// ValidateRPPeriodDetailsCollection2, but reads no fields and applies no rules, so it
		/// never adds to errors.
		/// </summary>
		protected virtual void ValidateRPFamilyTrust_PeriodDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
			{   string errorMessage;
			    errorMessage = "";
				var allSpecifiedStatuses = new HashSet<string>();
			if (tupleCollection != null) 
			{
				
                
				
                foreach(SBRElement tuple in tupleCollection.Where
                (tuple => null != tuple.ChildElements 
                && tuple.ChildElements.Count > 0 
                && contexts != null
                && contexts.Contains(tuple.ChildElements[0].Context)))
                { 
					var tupleDictionary = tuple.PopulatedChildElementsMap;
					
					#region  Data retrieval
                    #endregion
					

					#region validation arguments
					
					#endregion
					
                }
			}
			
		}
		
		
		/// <summary>
		/// Checks specified individual name tuples against three rules. Each rule applies only when
		/// its code is present and not blank: the name type code must be LGL, the currency code C,
		/// and the usage code Identifier. All three are compared exactly and case-sensitively.
		/// </summary>
		protected virtual void ValidateRPSpecifiedIndividual_PersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
			{   string errorMessage;
			    errorMessage = "";
				ProcessMessageDocument error;
				var allSpecifiedStatuses = new HashSet<string>();
			// A null collection, or a null contexts in the filter below, leaves errors unchanged.
			if (tupleCollection != null) 
			{
				
				
				// CMN.PRIBEZA.IEE.410145: Person name type code must be “LGL”
				// CMN.PRIBEZA.IEE.410164: Person name currency must be “C”
				// CMN.PRIBEZA.IEE.410239: Person name usage code must be “Identifier”
                foreach(SBRElement tuple in tupleCollection.Where
                (tuple => null != tuple.ChildElements 
                && tuple.ChildElements.Count > 0 
                && contexts != null
                && contexts.Contains(tuple.ChildElements[0].Context)))
                { 
					// The name type, currency and usage codes each keep both an element and a
					// value. The name part elements are looked up but take part in no rule.
					var tupleDictionary = tuple.PopulatedChildElementsMap;
					SBRElement personNameTypeCode_ContainerValueElement = null;
					string personNameTypeCode_ContainerValue = null;
					SBRElement currencyCode_ContainerValueElement = null;
					string currencyCode_ContainerValue = null;
					SBRElement usageCode_ContainerValueElement = null;
					string usageCode_ContainerValue = null;
					SBRElement title_ContainerValueElement = null;
					SBRElement nameSuffix_ContainerValueElement = null;
					SBRElement familyName_ContainerValueElement = null;
					SBRElement givenName_ContainerValueElement = null;
					SBRElement otherGivenName_ContainerValueElement = null;
					
					#region  Data retrieval
                    
					// A missing or nil name type code leaves the value null, so the LGL rule below
					// skips this tuple.
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.PersonNameType.Code", out personNameTypeCode_ContainerValueElement))
                    {
                        if (!personNameTypeCode_ContainerValueElement.IsNil)
                        { 
                            personNameTypeCode_ContainerValue = personNameTypeCode_ContainerValueElement.Value;
                        }
                    }
					// A missing or nil currency code leaves the value null and raises nothing
					// here, unlike the family trust name currency rule, which rejects a missing
					// code.
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.Currency.Code", out currencyCode_ContainerValueElement))
                    {
                        if (!currencyCode_ContainerValueElement.IsNil)
                        { 
                            currencyCode_ContainerValue = currencyCode_ContainerValueElement.Value;
                        }
                    }
					// A missing or nil usage code is skipped in the same way.
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.Usage.Code", out usageCode_ContainerValueElement))
                    {
                        if (!usageCode_ContainerValueElement.IsNil)
                        { 
                            usageCode_ContainerValue = usageCode_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.Title.Text", out title_ContainerValueElement))
                    {
                        if (!title_ContainerValueElement.IsNil)
                        { 
                            string title_ContainerValue = title_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.NameSuffix.Text", out nameSuffix_ContainerValueElement))
                    {
                        if (!nameSuffix_ContainerValueElement.IsNil)
                        { 
                            string nameSuffix_ContainerValue = nameSuffix_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.FamilyName.Text", out familyName_ContainerValueElement))
                    {
                        if (!familyName_ContainerValueElement.IsNil)
                        { 
                            string familyName_ContainerValue = familyName_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.GivenName.Text", out givenName_ContainerValueElement))
                    {
                        if (!givenName_ContainerValueElement.IsNil)
                        { 
                            string givenName_ContainerValue = givenName_ContainerValueElement.Value;
                        }
                    }
					if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.OtherGivenName.Text", out otherGivenName_ContainerValueElement))
                    {
                        if (!otherGivenName_ContainerValueElement.IsNil)
                        { 
                            string otherGivenName_ContainerValue = otherGivenName_ContainerValueElement.Value;
                        }
                    }
                    #endregion
					

					#region validation arguments
					// all arguments
					if (!(String.IsNullOrWhiteSpace (personNameTypeCode_ContainerValue)
						) && personNameTypeCode_ContainerValue != "LGL"
						)
                    {
						// For example, LGL passes, while lgl and LGL with a trailing space both
						// fail. An absent code raises nothing.
						errorMessage = "Person Name Type Code must be \"LGL\"";
						var error_nc7 = new ProcessMessageDocument{ Code = "CMN.PRIBEZA.IEE.410145", Severity = ProcessMessageSeverity.Error, Description= errorMessage};
						// Reaching this branch means the element was found with a non-blank value,
						// so the location comes from the element itself.
						error_nc7.Location = personNameTypeCode_ContainerValueElement == null
                        ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.PersonNameType.Code"
                        : DeriveSbrElementLocation(personNameTypeCode_ContainerValueElement, false);
						error_nc7.Parameters = new ProcessMessageParameters{ new ProcessMessageParameter{Name = "RuleIdentifier",Value = "VR.PRIBEZA.IEE.410145"}};
						error = error_nc7;
												// IEE171 carries the rejected name type code.
												error.Parameters.Add(new ProcessMessageParameter{ Name = "IEE171", Value = personNameTypeCode_ContainerValue });
																		errors.Add(error);
                    }
					if (!(String.IsNullOrWhiteSpace (currencyCode_ContainerValue)
						) && currencyCode_ContainerValue != "C"
						)
                    {
						// C passes. P or lower-case c raise this message, with the reported value
						// in IEE177.
						errorMessage = "Declaration name currency code must be \"C\"";
						var error_nc8 = new ProcessMessageDocument{ Code = "CMN.PRIBEZA.IEE.410164", Severity = ProcessMessageSeverity.Error, Description= errorMessage};
						// As above, the element exists whenever this rule fails, so the
						// tuple-based path is only a fallback.
						error_nc8.Location = currencyCode_ContainerValueElement == null
                        ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.Currency.Code"
                        : DeriveSbrElementLocation(currencyCode_ContainerValueElement, false);
						error_nc8.Parameters = new ProcessMessageParameters{ new ProcessMessageParameter{Name = "RuleIdentifier",Value = "VR.PRIBEZA.IEE.410164"}};
						error = error_nc8;
												error.Parameters.Add(new ProcessMessageParameter{ Name = "IEE177", Value = currencyCode_ContainerValue });
																		errors.Add(error);
                    }
					if (!(String.IsNullOrWhiteSpace (usageCode_ContainerValue)
						) && usageCode_ContainerValue != "Identifier"
						)
                    {
						// Identifier must match in full and in case. For example, identifier and
						// Identifiers are both rejected.
						errorMessage = "Person name - Usage Code must be 'Identifier'";
						var error_nc9 = new ProcessMessageDocument{ Code = "CMN.PRIBEZA.IEE.410239", Severity = ProcessMessageSeverity.Error, Description= errorMessage};
						// The location follows the same rule as the other checks: the element if
						// found, otherwise the tuple path plus the usage code element name.
						error_nc9.Location = usageCode_ContainerValueElement == null
                        ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.Usage.Code"
                        : DeriveSbrElementLocation(usageCode_ContainerValueElement, false);
						error_nc9.Parameters = new ProcessMessageParameters{ new ProcessMessageParameter{Name = "RuleIdentifier",Value = "VR.PRIBEZA.IEE.410240"}};
						error = error_nc9;
												// IEE172 carries the rejected usage code as
												// reported.
												error.Parameters.Add(new ProcessMessageParameter{ Name = "IEE172", Value = usageCode_ContainerValue });
																		errors.Add(error);
                    }
			
					#endregion
					
                }
			}
			
		}
		
		
	}
}
#pragma warning restore 1591
