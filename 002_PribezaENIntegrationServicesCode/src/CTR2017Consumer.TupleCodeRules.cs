#pragma warning disable 1591

namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using DataContracts;
    
    
    public partial class CTR2017Consumer
    {
        /// <summary>
        /// Validates telephone tuples. All four telephone child values are read, but the only rule
        /// applied here tests the usage code, so the other three never affect the outcome.
        /// </summary>
        protected virtual void ValidateINTElectronicContactTelephoneCollection(List<ProcessMessageDocument> errors, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, CTR2017 report)
        {
            var errorbag = new HashSet<string>();
            // A null tuple collection means there is nothing to check, and the method returns with
            // errors unchanged. An empty collection has the same effect.
            if(tupleCollection != null){
                foreach(var item in tupleCollection){
                    // A tuple is skipped when it has no children, when contexts is null, or when
                    // its first child's context is not in contexts. Only the first child decides,
                    // even if later children carry other contexts. Contains here is the LINQ
                    // extension, so it compares contexts with the default equality of SBRContext.
                    if(item.ChildElements != null && item.ChildElements.Count > 0 && contexts != null && contexts.Contains(item.ChildElements[0].Context)){
                        var childGroupDictionary = item.PopulatedChildElementsMap;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcElectronicContact_Telephone_Usage_Code = null;
                        string ElectronicContact_Telephone_Usage_Code = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcElectronicContact_Telephone_ServiceLine_Code = null;
                        string ElectronicContact_Telephone_ServiceLine_Code = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcElectronicContact_Telephone_Area_Code = null;
                        string ElectronicContact_Telephone_Area_Code = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcElectronicContact_Telephone_Minimal_Number = null;
                        string ElectronicContact_Telephone_Minimal_Number = null;
                        // TryGetValue leaves the element variable null when the key is absent.
                        // When the key is present but the element is nil, the variable holds the
                        // element while the string value stays null. The location logic further
                        // down relies on that difference.
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.Usage.Code", out xcElectronicContact_Telephone_Usage_Code) && !xcElectronicContact_Telephone_Usage_Code.IsNil){
                            ElectronicContact_Telephone_Usage_Code = xcElectronicContact_Telephone_Usage_Code.Value;
                        }
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.ServiceLine.Code", out xcElectronicContact_Telephone_ServiceLine_Code) && !xcElectronicContact_Telephone_ServiceLine_Code.IsNil){
                            ElectronicContact_Telephone_ServiceLine_Code = xcElectronicContact_Telephone_ServiceLine_Code.Value;
                        }
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.Area.Code", out xcElectronicContact_Telephone_Area_Code) && !xcElectronicContact_Telephone_Area_Code.IsNil){
                            ElectronicContact_Telephone_Area_Code = xcElectronicContact_Telephone_Area_Code.Value;
                        }
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.Minimal.Number", out xcElectronicContact_Telephone_Minimal_Number) && !xcElectronicContact_Telephone_Minimal_Number.IsNil){
                            ElectronicContact_Telephone_Minimal_Number = xcElectronicContact_Telephone_Minimal_Number.Value;
                        }
                        // CMN.PRIBEZA.GEN.000051: ElectronicContact_Telephone_Usage_Code must equal "03"
                        if(!string.IsNullOrWhiteSpace(ElectronicContact_Telephone_Usage_Code) &&  ElectronicContact_Telephone_Usage_Code != "03"){
                            // This branch is reached only when the usage code has text and is not
                            // exactly "03". The != test is an exact, case-sensitive string
                            // comparison, so "03" passes, while "3", "003" or "03 " each raise an
                            // error. Null, empty or whitespace-only codes skip the rule entirely.
                            ProcessMessageDocument error;
                            error = new DataContracts.ProcessMessageDocument
                            {
                              Code = @"CMN.PRIBEZA.GEN.000051",
                              Severity = DataContracts.ProcessMessageSeverity.Error,
                              Description = "Telephone Usage Code must be 03"
                            };
                            // When the child element exists, even as nil, the location is derived
                            // from that element itself. Otherwise it is the tuple's own location
                            // with the element's tns-prefixed name appended, so the message still
                            // points where the value belongs.
                            error.Location = 
                                xcElectronicContact_Telephone_Usage_Code != null
                                ? DeriveSbrElementLocation(xcElectronicContact_Telephone_Usage_Code, false)
                                : (DeriveSbrElementLocation(item, true) + "/tns:ElectronicContact.Telephone.Usage.Code");
                            // The error's Code uses the CMN prefix, while the RuleIdentifier
                            // parameter carries the same number with a VR prefix. Both strings
                            // must be kept in step when the rule changes.
                            error.Parameters =
                                new DataContracts.ProcessMessageParameters
                                {
                                    new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value=@"VR.PRIBEZA.GEN.000051"}
                                };
                            // The offending usage code is reported under the name CTR276. Because
                            // of the guard above, the value here always contains at least one
                            // non-whitespace character.
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "CTR276", Value = ElectronicContact_Telephone_Usage_Code});
                            // Errors are only appended to the list and never deduplicated. Two
                            // telephone tuples with bad usage codes therefore add two separate
                            // errors.
                            errors.Add(error);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Validates unstructured person-name tuples by requiring the usage code to be exactly
        /// "Contact". The full-name text is read as well, but no rule in this method tests it.
        /// </summary>
        protected virtual void ValidateINTPersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, CTR2017 report)
        {
            var errorbag = new HashSet<string>();
            if(tupleCollection != null){
                foreach(var item in tupleCollection){
                    if(item.ChildElements != null && item.ChildElements.Count > 0 && contexts != null && contexts.Contains(item.ChildElements[0].Context)){
                        var childGroupDictionary = item.PopulatedChildElementsMap;
                        // The flag is set to true and never changed in this method. The rule below
                        // is therefore decided by the usage-code comparison alone.
                        var preconditionMet = true;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcPersonUnstructuredName_Usage_Code = null;
                        string PersonUnstructuredName_Usage_Code = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcPersonUnstructuredName_FullName_Text = null;
                        string PersonUnstructuredName_FullName_Text = null;
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}PersonUnstructuredName.Usage.Code", out xcPersonUnstructuredName_Usage_Code) && !xcPersonUnstructuredName_Usage_Code.IsNil){
                            PersonUnstructuredName_Usage_Code = xcPersonUnstructuredName_Usage_Code.Value;
                        }
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}PersonUnstructuredName.FullName.Text", out xcPersonUnstructuredName_FullName_Text) && !xcPersonUnstructuredName_FullName_Text.IsNil){
                            PersonUnstructuredName_FullName_Text = xcPersonUnstructuredName_FullName_Text.Value;
                        }
                        // CMN.PRIBEZA.GEN.432391: PersonUnstructuredName_Usage_Code must be "Contact"
                        if(preconditionMet && PersonUnstructuredName_Usage_Code != "Contact"){
                            // Unlike the telephone rule, there is no blank-value guard here. An
                            // absent or nil usage code gives null, and null != "Contact", so it
                            // raises the error. The comparison is also case-sensitive, so
                            // "contact" or "CONTACT" fail as well.
                            ProcessMessageDocument error;
                            error = new DataContracts.ProcessMessageDocument
                            {
                              Code = @"CMN.PRIBEZA.GEN.432391",
                              Severity = DataContracts.ProcessMessageSeverity.Error,
                              Description = "Tax agent contact name must have a Usage code of 'Contact'",
                              LongDescription = "The unstructured person name for the tax agent or intermediary contact must include a Usage Code of 'Contact'. Please contact your software vendor in order to rectify this error."
                            };
                            // When the usage-code element is absent, the location falls back to
                            // the tuple path plus /tns:PersonUnstructuredName.Usage.Code. A nil
                            // element still yields its own location.
                            error.Location = 
                                xcPersonUnstructuredName_Usage_Code != null
                                ? DeriveSbrElementLocation(xcPersonUnstructuredName_Usage_Code, false)
                                : (DeriveSbrElementLocation(item, true) + "/tns:PersonUnstructuredName.Usage.Code");
                            error.Parameters =
                                new DataContracts.ProcessMessageParameters
                                {
                                    new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value=@"VR.PRIBEZA.GEN.432391"}
                                };
                            // The value reported under CTR278 is null when the usage code was
                            // absent or nil. Consumers of the message must allow for a parameter
                            // with no value.
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "CTR278", Value = PersonUnstructuredName_Usage_Code});
                            errors.Add(error);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Validates organisation-name tuples with two independent rules, one on the currency code
        /// and one on the name-type code. Either rule, both, or neither may add an error for the
        /// same tuple.
        /// </summary>
        protected virtual void ValidateRPOrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, CTR2017 report)
        {
            var errorbag = new HashSet<string>();
            if(tupleCollection != null){
                foreach(var item in tupleCollection){
                    if(item.ChildElements != null && item.ChildElements.Count > 0 && contexts != null && contexts.Contains(item.ChildElements[0].Context)){
                        var childGroupDictionary = item.PopulatedChildElementsMap;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcOrganisationNameDetails_OrganisationalName_Text = null;
                        string OrganisationNameDetails_OrganisationalName_Text = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcOrganisationNameDetails_Currency_Code = null;
                        string OrganisationNameDetails_Currency_Code = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcOrganisationNameDetails_OrganisationalNameType_Code = null;
                        string OrganisationNameDetails_OrganisationalNameType_Code = null;
                        // The organisation name text is read first because it gates the currency
                        // rule. When the name is blank, the currency code is not checked at all.
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}OrganisationNameDetails.OrganisationalName.Text", out xcOrganisationNameDetails_OrganisationalName_Text) && !xcOrganisationNameDetails_OrganisationalName_Text.IsNil){
                            OrganisationNameDetails_OrganisationalName_Text = xcOrganisationNameDetails_OrganisationalName_Text.Value;
                        }
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}OrganisationNameDetails.Currency.Code", out xcOrganisationNameDetails_Currency_Code) && !xcOrganisationNameDetails_Currency_Code.IsNil){
                            OrganisationNameDetails_Currency_Code = xcOrganisationNameDetails_Currency_Code.Value;
                        }
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}OrganisationNameDetails.OrganisationalNameType.Code", out xcOrganisationNameDetails_OrganisationalNameType_Code) && !xcOrganisationNameDetails_OrganisationalNameType_Code.IsNil){
                            OrganisationNameDetails_OrganisationalNameType_Code = xcOrganisationNameDetails_OrganisationalNameType_Code.Value;
                        }
                        // CMN.PRIBEZA.GEN.000466: OrganisationNameDetails_Currency_Code must match ^(C|P)$
                        if(!string.IsNullOrWhiteSpace(OrganisationNameDetails_OrganisationalName_Text) &&  !IsMatch(OrganisationNameDetails_Currency_Code, @"^(C|P)$", RegexOptions.IgnoreCase)){
                            // Reached when the organisation name has text and the currency code
                            // does not match ^(C|P)$. The pattern is anchored at both ends, so
                            // only the whole value C or P satisfies it, and
                            // RegexOptions.IgnoreCase is passed along with it. For example, "CP"
                            // or "C " fail the match and raise this error.
                            ProcessMessageDocument error;
                            error = new DataContracts.ProcessMessageDocument
                            {
                              Code = @"CMN.PRIBEZA.GEN.000466",
                              Severity = DataContracts.ProcessMessageSeverity.Error,
                              Description = "Organisation Name Currency Code must be \"C\" or \"P\""
                            };
                            // The location points at the currency-code element when one was found.
                            // Otherwise it is built from the tuple with
                            // /tns:OrganisationNameDetails.Currency.Code appended.
                            error.Location = 
                                xcOrganisationNameDetails_Currency_Code != null
                                ? DeriveSbrElementLocation(xcOrganisationNameDetails_Currency_Code, false)
                                : (DeriveSbrElementLocation(item, true) + "/tns:OrganisationNameDetails.Currency.Code");
                            error.Parameters =
                                new DataContracts.ProcessMessageParameters
                                {
                                    new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value=@"VR.PRIBEZA.GEN.000466"}
                                };
                            // This error carries only the rule identifier and does not report the
                            // offending currency value.
                            errors.Add(error);
                        }
                        // CMN.PRIBEZA.GEN.410049: OrganisationNameDetails_OrganisationalNameType_Code must equal "MN"
                        if(!string.IsNullOrWhiteSpace(OrganisationNameDetails_OrganisationalNameType_Code) &&  OrganisationNameDetails_OrganisationalNameType_Code != "MN"){
                            // Reached when the name-type code has text and is not exactly "MN".
                            // Absent, nil or whitespace-only codes are skipped. The comparison is
                            // case-sensitive, so "mn" raises the error.
                            ProcessMessageDocument error;
                            error = new DataContracts.ProcessMessageDocument
                            {
                              Code = @"CMN.PRIBEZA.GEN.410049",
                              Severity = DataContracts.ProcessMessageSeverity.Error,
                              Description = "Organisation Name Type Code must be 'MN'"
                            };
                            // The location uses the same element-or-tuple-path fallback as the
                            // other rules, here ending in
                            // OrganisationNameDetails.OrganisationalNameType.Code.
                            error.Location = 
                                xcOrganisationNameDetails_OrganisationalNameType_Code != null
                                ? DeriveSbrElementLocation(xcOrganisationNameDetails_OrganisationalNameType_Code, false)
                                : (DeriveSbrElementLocation(item, true) + "/tns:OrganisationNameDetails.OrganisationalNameType.Code");
                            error.Parameters =
                                new DataContracts.ProcessMessageParameters
                                {
                                    new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value=@"VR.PRIBEZA.GEN.410049"}
                                };
                            errors.Add(error);
                        }
                    }
                }
            }
        }
        
        protected virtual void ValidateRPAddressDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, CTR2017 report)
        {
            var errorbag = new HashSet<string>();
            if(tupleCollection != null){
                foreach(var item in tupleCollection){
                    if(item.ChildElements != null && item.ChildElements.Count > 0 && contexts != null && contexts.Contains(item.ChildElements[0].Context)){
                        var childGroupDictionary = item.PopulatedChildElementsMap;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcAddressDetails_Line1_Text = null;
                        string AddressDetails_Line1_Text = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcAddressDetails_Usage_Code = null;
                        string AddressDetails_Usage_Code = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcAddressDetails_Currency_Code = null;
                        string AddressDetails_Currency_Code = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcAddressDetails_OverseasAddress_Indicator = null;
                        // The overseas indicator is held as bool?. It stays null when the element
                        // is absent or nil and otherwise takes the result of ToBoolean on the
                        // element's text.
                        bool? AddressDetails_OverseasAddress_Indicator = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcAddressDetails_Line2_Text = null;
                        string AddressDetails_Line2_Text = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcAddressDetails_Line3_Text = null;
                        string AddressDetails_Line3_Text = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcAddressDetails_Line4_Text = null;
                        string AddressDetails_Line4_Text = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcAddressDetails_LocalityName_Text = null;
                        string AddressDetails_LocalityName_Text = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcAddressDetails_Postcode_Text = null;
                        string AddressDetails_Postcode_Text = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcAddressDetails_StateOrTerritory_Code = null;
                        string AddressDetails_StateOrTerritory_Code = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcAddressDetails_CountryName_Text = null;
                        string AddressDetails_CountryName_Text = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcAddressDetails_Country_Code = null;
                        string AddressDetails_Country_Code = null;
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.Line1.Text", out xcAddressDetails_Line1_Text) && !xcAddressDetails_Line1_Text.IsNil){
                            AddressDetails_Line1_Text = xcAddressDetails_Line1_Text.Value;
                        }
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.Usage.Code", out xcAddressDetails_Usage_Code) && !xcAddressDetails_Usage_Code.IsNil){
                            AddressDetails_Usage_Code = xcAddressDetails_Usage_Code.Value;
                        }
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.Currency.Code", out xcAddressDetails_Currency_Code) && !xcAddressDetails_Currency_Code.IsNil){
                            AddressDetails_Currency_Code = xcAddressDetails_Currency_Code.Value;
                        }
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.OverseasAddress.Indicator", out xcAddressDetails_OverseasAddress_Indicator) && !xcAddressDetails_OverseasAddress_Indicator.IsNil){
                            AddressDetails_OverseasAddress_Indicator = ToBoolean(xcAddressDetails_OverseasAddress_Indicator.Value);
                        }
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.Line2.Text", out xcAddressDetails_Line2_Text) && !xcAddressDetails_Line2_Text.IsNil){
                            AddressDetails_Line2_Text = xcAddressDetails_Line2_Text.Value;
                        }
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.Line3.Text", out xcAddressDetails_Line3_Text) && !xcAddressDetails_Line3_Text.IsNil){
                            AddressDetails_Line3_Text = xcAddressDetails_Line3_Text.Value;
                        }
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.Line4.Text", out xcAddressDetails_Line4_Text) && !xcAddressDetails_Line4_Text.IsNil){
                            AddressDetails_Line4_Text = xcAddressDetails_Line4_Text.Value;
                        }
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.LocalityName.Text", out xcAddressDetails_LocalityName_Text) && !xcAddressDetails_LocalityName_Text.IsNil){
                            AddressDetails_LocalityName_Text = xcAddressDetails_LocalityName_Text.Value;
                        }
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.Postcode.Text", out xcAddressDetails_Postcode_Text) && !xcAddressDetails_Postcode_Text.IsNil){
                            AddressDetails_Postcode_Text = xcAddressDetails_Postcode_Text.Value;
                        }
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.StateOrTerritory.Code", out xcAddressDetails_StateOrTerritory_Code) && !xcAddressDetails_StateOrTerritory_Code.IsNil){
                            AddressDetails_StateOrTerritory_Code = xcAddressDetails_StateOrTerritory_Code.Value;
                        }
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.CountryName.Text", out xcAddressDetails_CountryName_Text) && !xcAddressDetails_CountryName_Text.IsNil){
                            AddressDetails_CountryName_Text = xcAddressDetails_CountryName_Text.Value;
                        }
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}AddressDetails.Country.Code", out xcAddressDetails_Country_Code) && !xcAddressDetails_Country_Code.IsNil){
                            AddressDetails_Country_Code = xcAddressDetails_Country_Code.Value;
                        }
                        // CMN.PRIBEZA.GEN.000467: AddressDetails_Usage_Code must match ^(POS|BUS)$
                        if(!string.IsNullOrWhiteSpace(AddressDetails_Line1_Text) &&  !IsMatch(AddressDetails_Usage_Code, @"^(POS|BUS)$", RegexOptions.IgnoreCase)){
                            ProcessMessageDocument error;
                            error = new DataContracts.ProcessMessageDocument
                            {
                              Code = @"CMN.PRIBEZA.GEN.000467",
                              Severity = DataContracts.ProcessMessageSeverity.Error,
                              Description = "Address usage code must be \"POS\" or \"BUS\""
                            };
                            // A usage-code element that exists supplies its own location.
                            // Otherwise the tuple path with /tns:AddressDetails.Usage.Code
                            // appended is used.
                            error.Location = 
                                xcAddressDetails_Usage_Code != null
                                ? DeriveSbrElementLocation(xcAddressDetails_Usage_Code, false)
                                : (DeriveSbrElementLocation(item, true) + "/tns:AddressDetails.Usage.Code");
                            // Only the rule identifier is attached, and no CTR field value is
                            // reported. This matches the other pattern-based rules in this file.
                            error.Parameters =
                                new DataContracts.ProcessMessageParameters
                                {
                                    new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value=@"VR.PRIBEZA.GEN.000467"}
                                };
                            errors.Add(error);
                        }
                        // CMN.PRIBEZA.GEN.000468: AddressDetails_Currency_Code must match ^(C|P)$
                        if(!string.IsNullOrWhiteSpace(AddressDetails_Line1_Text) &&  !IsMatch(AddressDetails_Currency_Code, @"^(C|P)$", RegexOptions.IgnoreCase)){
                            // This rule is checked separately from the usage-code rule. A single
                            // address tuple can therefore add both errors, usage first and then
                            // currency, in that order.
                            ProcessMessageDocument error;
                            error = new DataContracts.ProcessMessageDocument
                            {
                              Code = @"CMN.PRIBEZA.GEN.000468",
                              Severity = DataContracts.ProcessMessageSeverity.Error,
                              Description = "Postal address currency code must be \"C\" or \"P\""
                            };
                            // The location follows the element when present, or else the tuple
                            // path ending in AddressDetails.Currency.Code.
                            error.Location = 
                                xcAddressDetails_Currency_Code != null
                                ? DeriveSbrElementLocation(xcAddressDetails_Currency_Code, false)
                                : (DeriveSbrElementLocation(item, true) + "/tns:AddressDetails.Currency.Code");
                            error.Parameters =
                                new DataContracts.ProcessMessageParameters
                                {
                                    new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value=@"VR.PRIBEZA.GEN.000468"}
                                };
                            errors.Add(error);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Applies the same null, child and context filter as the other validators and fetches the
        /// child map. It tests no rule, so it never adds to errors.
        /// </summary>
        protected virtual void ValidateRPOrganisationNameDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, CTR2017 report)
        {
            var errorbag = new HashSet<string>();
            if(tupleCollection != null){
                foreach(var item in tupleCollection){
                    if(item.ChildElements != null && item.ChildElements.Count > 0 && contexts != null && contexts.Contains(item.ChildElements[0].Context)){
                        var childGroupDictionary = item.PopulatedChildElementsMap;
                    }
                }
            }
        }
        
        /// <summary>
        /// Like the method above, this filters tuples and fetches their child map. No rule is
        /// tested, so errors is left unchanged.
        /// </summary>
        protected virtual void ValidateRPAddressDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, CTR2017 report)
        {
            var errorbag = new HashSet<string>();
            if(tupleCollection != null){
                foreach(var item in tupleCollection){
                    if(item.ChildElements != null && item.ChildElements.Count > 0 && contexts != null && contexts.Contains(item.ChildElements[0].Context)){
                        var childGroupDictionary = item.PopulatedChildElementsMap;
                    }
                }
            }
        }
        
        /// <summary>
        /// Follows the same filter-and-fetch steps as the two methods above. Nothing is compared,
        /// so no error is added.
        /// </summary>
        protected virtual void ValidateRPAddressDetailsCollection2(List<ProcessMessageDocument> errors, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, CTR2017 report)
        {
            var errorbag = new HashSet<string>();
            if(tupleCollection != null){
                foreach(var item in tupleCollection){
                    if(item.ChildElements != null && item.ChildElements.Count > 0 && contexts != null && contexts.Contains(item.ChildElements[0].Context)){
                        var childGroupDictionary = item.PopulatedChildElementsMap;
                    }
                }
            }
        }
        
        /// <summary>
        /// Validates ultimate-holding-company name tuples. A name is accepted only when its
        /// currency code is exactly "C".
        /// </summary>
        protected virtual void ValidateRPUltimateHoldingCompany_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, CTR2017 report)
        {
            var errorbag = new HashSet<string>();
            if(tupleCollection != null){
                foreach(var item in tupleCollection){
                    if(item.ChildElements != null && item.ChildElements.Count > 0 && contexts != null && contexts.Contains(item.ChildElements[0].Context)){
                        var childGroupDictionary = item.PopulatedChildElementsMap;
                        // Both flags are fixed at true in this method, so the currency-code
                        // comparison alone decides the rule.
                        var firstPreconditionMet = true;
                        var secondPreconditionMet = true;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcOrganisationNameDetails_Currency_Code = null;
                        string OrganisationNameDetails_Currency_Code = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcOrganisationNameDetails_OrganisationalNameType_Code = null;
                        string OrganisationNameDetails_OrganisationalNameType_Code = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcOrganisationNameDetails_OrganisationalName_Text = null;
                        string OrganisationNameDetails_OrganisationalName_Text = null;
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}OrganisationNameDetails.Currency.Code", out xcOrganisationNameDetails_Currency_Code) && !xcOrganisationNameDetails_Currency_Code.IsNil){
                            OrganisationNameDetails_Currency_Code = xcOrganisationNameDetails_Currency_Code.Value;
                        }
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}OrganisationNameDetails.OrganisationalNameType.Code", out xcOrganisationNameDetails_OrganisationalNameType_Code) && !xcOrganisationNameDetails_OrganisationalNameType_Code.IsNil){
                            OrganisationNameDetails_OrganisationalNameType_Code = xcOrganisationNameDetails_OrganisationalNameType_Code.Value;
                        }
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}OrganisationNameDetails.OrganisationalName.Text", out xcOrganisationNameDetails_OrganisationalName_Text) && !xcOrganisationNameDetails_OrganisationalName_Text.IsNil){
                            OrganisationNameDetails_OrganisationalName_Text = xcOrganisationNameDetails_OrganisationalName_Text.Value;
                        }
                        // CMN.PRIBEZA.CTR.428290: OrganisationNameDetails_Currency_Code must equal "C"
                        if(firstPreconditionMet && secondPreconditionMet && OrganisationNameDetails_Currency_Code != "C"){
                            // There is no blank-value guard, so an absent or nil currency code
                            // (null) raises the error, as do "P" and lowercase "c". For a tuple
                            // holding "P", the error's CTR287 parameter is "P".
                            ProcessMessageDocument error;
                            error = new DataContracts.ProcessMessageDocument
                            {
                              Code = @"CMN.PRIBEZA.CTR.428290",
                              Severity = DataContracts.ProcessMessageSeverity.Error,
                              Description = "Only current name to be provided for Immediated or Ultimate Holding Company"
                            };
                            // When the currency element is absent, the location is the tuple path
                            // with /tns:OrganisationNameDetails.Currency.Code appended.
                            error.Location = 
                                xcOrganisationNameDetails_Currency_Code != null
                                ? DeriveSbrElementLocation(xcOrganisationNameDetails_Currency_Code, false)
                                : (DeriveSbrElementLocation(item, true) + "/tns:OrganisationNameDetails.Currency.Code");
                            error.Parameters =
                                new DataContracts.ProcessMessageParameters
                                {
                                    new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value=@"VR.PRIBEZA.CTR.428290"}
                                };
                            // The offending currency value is reported as CTR287. It is null when
                            // the element was absent or nil.
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "CTR287", Value = OrganisationNameDetails_Currency_Code});
                            errors.Add(error);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Applies the same exact-"C" currency rule and the same CMN and VR codes as the
        /// ultimate-holding-company method. The only difference is that the value is reported under
        /// CTR288 instead of CTR287.
        /// </summary>
        protected virtual void ValidateRPImmediateHoldingCompany_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, CTR2017 report)
        {
            var errorbag = new HashSet<string>();
            if(tupleCollection != null){
                foreach(var item in tupleCollection){
                    if(item.ChildElements != null && item.ChildElements.Count > 0 && contexts != null && contexts.Contains(item.ChildElements[0].Context)){
                        var childGroupDictionary = item.PopulatedChildElementsMap;
                        // As in the ultimate-holding-company method, both flags stay true. Any
                        // currency value other than exactly "C", including an absent one, raises
                        // the error.
                        var firstPreconditionMet = true;
                        var secondPreconditionMet = true;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcOrganisationNameDetails_Currency_Code = null;
                        string OrganisationNameDetails_Currency_Code = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcOrganisationNameDetails_OrganisationalNameType_Code = null;
                        string OrganisationNameDetails_OrganisationalNameType_Code = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcOrganisationNameDetails_OrganisationalName_Text = null;
                        string OrganisationNameDetails_OrganisationalName_Text = null;
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}OrganisationNameDetails.Currency.Code", out xcOrganisationNameDetails_Currency_Code) && !xcOrganisationNameDetails_Currency_Code.IsNil){
                            OrganisationNameDetails_Currency_Code = xcOrganisationNameDetails_Currency_Code.Value;
                        }
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}OrganisationNameDetails.OrganisationalNameType.Code", out xcOrganisationNameDetails_OrganisationalNameType_Code) && !xcOrganisationNameDetails_OrganisationalNameType_Code.IsNil){
                            OrganisationNameDetails_OrganisationalNameType_Code = xcOrganisationNameDetails_OrganisationalNameType_Code.Value;
                        }
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}OrganisationNameDetails.OrganisationalName.Text", out xcOrganisationNameDetails_OrganisationalName_Text) && !xcOrganisationNameDetails_OrganisationalName_Text.IsNil){
                            OrganisationNameDetails_OrganisationalName_Text = xcOrganisationNameDetails_OrganisationalName_Text.Value;
                        }
                        // CMN.PRIBEZA.CTR.428290: OrganisationNameDetails_Currency_Code must equal "C"
                        if(firstPreconditionMet && secondPreconditionMet && OrganisationNameDetails_Currency_Code != "C"){
                            ProcessMessageDocument error;
                            error = new DataContracts.ProcessMessageDocument
                            {
                              Code = @"CMN.PRIBEZA.CTR.428290",
                              Severity = DataContracts.ProcessMessageSeverity.Error,
                              Description = "Only current name to be provided for Immediated or Ultimate Holding Company"
                            };
                            error.Location = 
                                xcOrganisationNameDetails_Currency_Code != null
                                ? DeriveSbrElementLocation(xcOrganisationNameDetails_Currency_Code, false)
                                : (DeriveSbrElementLocation(item, true) + "/tns:OrganisationNameDetails.Currency.Code");
                            error.Parameters =
                                new DataContracts.ProcessMessageParameters
                                {
                                    new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value=@"VR.PRIBEZA.CTR.428290"}
                                };
                            // The value is reported as CTR288 and may be null. That is the only
                            // field that separates this error from the one raised for the ultimate
                            // holding company.
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "CTR288", Value = OrganisationNameDetails_Currency_Code});
                            errors.Add(error);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Validates PAYG withholding tuples. It reads the payment-type code and the withheld
        /// amount, and only the code is tested.
        /// </summary>
        protected virtual void ValidateRPItpaygWithholdingDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, CTR2017 report)
        {
            var errorbag = new HashSet<string>();
            if(tupleCollection != null){
                foreach(var item in tupleCollection){
                    if(item.ChildElements != null && item.ChildElements.Count > 0 && contexts != null && contexts.Contains(item.ChildElements[0].Context)){
                        var childGroupDictionary = item.PopulatedChildElementsMap;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcIncomeTax_PayAsYouGoWithholding_PaymentType_Code = null;
                        string IncomeTax_PayAsYouGoWithholding_PaymentType_Code = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement xcIncomeTax_PayAsYouGoWithholding_TaxWithheld_Amount = null;
                        decimal? IncomeTax_PayAsYouGoWithholding_TaxWithheld_Amount = null;
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}IncomeTax.PayAsYouGoWithholding.PaymentType.Code", out xcIncomeTax_PayAsYouGoWithholding_PaymentType_Code) && !xcIncomeTax_PayAsYouGoWithholding_PaymentType_Code.IsNil){
                            IncomeTax_PayAsYouGoWithholding_PaymentType_Code = xcIncomeTax_PayAsYouGoWithholding_PaymentType_Code.Value;
                        }
                        if(childGroupDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}IncomeTax.PayAsYouGoWithholding.TaxWithheld.Amount", out xcIncomeTax_PayAsYouGoWithholding_TaxWithheld_Amount) && !xcIncomeTax_PayAsYouGoWithholding_TaxWithheld_Amount.IsNil){
                            // Decimal.Parse uses the current culture and throws on text it cannot
                            // read as a number. Such an exception leaves this method and stops the
                            // loop over later tuples, while errors already appended stay in the
                            // list.
                            IncomeTax_PayAsYouGoWithholding_TaxWithheld_Amount = System.Decimal.Parse(xcIncomeTax_PayAsYouGoWithholding_TaxWithheld_Amount.Value);
                        }
                        // CMN.PRIBEZA.CTR.428213: IncomeTax_PayAsYouGoWithholding_PaymentType_Code must match ^(DFRW|DNOABN)$
                        if(!string.IsNullOrWhiteSpace(IncomeTax_PayAsYouGoWithholding_PaymentType_Code) &&  !IsMatch(IncomeTax_PayAsYouGoWithholding_PaymentType_Code, @"^(DFRW|DNOABN)$", RegexOptions.IgnoreCase)){
                            // Reached when the payment-type code has text and does not match
                            // ^(DFRW|DNOABN)$ as a whole value, with IgnoreCase passed along.
                            // Blank codes skip the rule. For example, "DFR" or "DFRW1" raise this
                            // error.
                            ProcessMessageDocument error;
                            error = new DataContracts.ProcessMessageDocument
                            {
                              Code = @"CMN.PRIBEZA.CTR.428213",
                              Severity = DataContracts.ProcessMessageSeverity.Error,
                              Description = "PAYG Withholding Payment Type Code must be \"DFRW\" or \"DNOABN\""
                            };
                            // The location follows the payment-type element when present.
                            // Otherwise it is built from the tuple path with
                            // /tns:IncomeTax.PayAsYouGoWithholding.PaymentType.Code appended.
                            error.Location = 
                                xcIncomeTax_PayAsYouGoWithholding_PaymentType_Code != null
                                ? DeriveSbrElementLocation(xcIncomeTax_PayAsYouGoWithholding_PaymentType_Code, false)
                                : (DeriveSbrElementLocation(item, true) + "/tns:IncomeTax.PayAsYouGoWithholding.PaymentType.Code");
                            error.Parameters =
                                new DataContracts.ProcessMessageParameters
                                {
                                    new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value=@"VR.PRIBEZA.CTR.428213"}
                                };
                            // Only the rule identifier is attached, and the offending payment type
                            // is not reported as a parameter.
                            errors.Add(error);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs the shared tuple filter and fetches each child map, as the other validators do. It
        /// compares no value, so it leaves errors unchanged.
        /// </summary>
        protected virtual void ValidateRPItpaygWithholdingDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, CTR2017 report)
        {
            var errorbag = new HashSet<string>();
            if(tupleCollection != null){
                foreach(var item in tupleCollection){
                    if(item.ChildElements != null && item.ChildElements.Count > 0 && contexts != null && contexts.Contains(item.ChildElements[0].Context)){
                        var childGroupDictionary = item.PopulatedChildElementsMap;
                    }
                }
            }
        }
    }
}
#pragma warning restore 1591
