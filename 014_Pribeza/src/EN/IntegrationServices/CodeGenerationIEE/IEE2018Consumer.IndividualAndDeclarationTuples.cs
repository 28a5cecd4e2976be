using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;
using DocumentInterfaces;
using DataContracts;
using System.Text.RegularExpressions;
using Au.Gov.Sbr.Xbrl.Metadata;


namespace Pribeza.EN.IntegrationServices.CodeGenerationIEE
{
    public partial class IEE2018Consumer
    {
        private static Regex StripWhitespace = new Regex(@"\s*");

        /// <summary>
        /// Checks each address tuple of the specified individual. Usage code must be present and
        /// equal "RES", and any currency code must be "C" or "P" in either case. Other address
        /// parts are read but no rule here tests them.
        /// </summary>
        protected virtual void ValidateRPSpecifiedIndividual_AddressDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
        {
            var errorsBySignature = new HashSet<string>();
            // A null tuple collection adds no errors. An empty one does the same.
            if (tupleCollection != null)
            {
                
                foreach (var tuple in tupleCollection)
                {
                    // A tuple is checked only if it has children and its first child's context is
                    // one of the given contexts. If contexts is null, every tuple is skipped. A
                    // tuple whose first child sits in another context is skipped whole, even when
                    // later children would match.
                    if (tuple.ChildElements.NullSafeCount() > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        // Keys take the form "{namespace}LocalName". An element missing from this
                        // map leaves its SBRElement variable null, and that null later sends each
                        // error location to the tuple path plus the element name.
                        IDictionary<string, SBRElement> childElements = tuple.PopulatedChildElementsMap;
                                    
                        SBRElement AddressDetailsUsageCode_17B0EC = null;
                        string AddressDetailsUsageCode = null;
                        SBRElement AddressDetailsCurrencyCode_17B0EC = null;
                        string AddressDetailsCurrencyCode = null;
                        SBRElement AddressDetailsOverseasAddressIndicator_17B0EC = null;
                        SBRElement AddressDetailsLine1Text_17B0EC = null;
                        SBRElement AddressDetailsLine2Text_17B0EC = null;
                        SBRElement AddressDetailsLine3Text_17B0EC = null;
                        SBRElement AddressDetailsLine4Text_17B0EC = null;
                        SBRElement AddressDetailsLocalityNameText_17B0EC = null;
                        SBRElement AddressDetailsPostcodeText_17B0EC = null;
                        SBRElement AddressDetailsStateOrTerritoryCode_17B0EC = null;
                        SBRElement AddressDetailsCountryNameText_17B0EC = null;
                        SBRElement AddressDetailsCountryCode_17B0EC = null;
        
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Usage.Code", out AddressDetailsUsageCode_17B0EC))
                        {
                            // A nil element leaves the string null, so every rule below treats a
                            // nil value the same as a missing one.
                            if (!AddressDetailsUsageCode_17B0EC.IsNil)
                            {
                                AddressDetailsUsageCode = AddressDetailsUsageCode_17B0EC.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Currency.Code", out AddressDetailsCurrencyCode_17B0EC))
                        {
                            if (!AddressDetailsCurrencyCode_17B0EC.IsNil)
                            {
                                AddressDetailsCurrencyCode = AddressDetailsCurrencyCode_17B0EC.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.OverseasAddress.Indicator", out AddressDetailsOverseasAddressIndicator_17B0EC))
                        {
                            if (!AddressDetailsOverseasAddressIndicator_17B0EC.IsNil)
                            {
                                ToBoolean(AddressDetailsOverseasAddressIndicator_17B0EC.Value);
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Line1.Text", out AddressDetailsLine1Text_17B0EC))
                        {
                            if (!AddressDetailsLine1Text_17B0EC.IsNil)
                            {
                                _ = AddressDetailsLine1Text_17B0EC.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Line2.Text", out AddressDetailsLine2Text_17B0EC))
                        {
                            if (!AddressDetailsLine2Text_17B0EC.IsNil)
                            {
                                _ = AddressDetailsLine2Text_17B0EC.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Line3.Text", out AddressDetailsLine3Text_17B0EC))
                        {
                            if (!AddressDetailsLine3Text_17B0EC.IsNil)
                            {
                                _ = AddressDetailsLine3Text_17B0EC.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Line4.Text", out AddressDetailsLine4Text_17B0EC))
                        {
                            if (!AddressDetailsLine4Text_17B0EC.IsNil)
                            {
                                _ = AddressDetailsLine4Text_17B0EC.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.LocalityName.Text", out AddressDetailsLocalityNameText_17B0EC))
                        {
                            if (!AddressDetailsLocalityNameText_17B0EC.IsNil)
                            {
                                _ = AddressDetailsLocalityNameText_17B0EC.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Postcode.Text", out AddressDetailsPostcodeText_17B0EC))
                        {
                            if (!AddressDetailsPostcodeText_17B0EC.IsNil)
                            {
                                _ = AddressDetailsPostcodeText_17B0EC.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.StateOrTerritory.Code", out AddressDetailsStateOrTerritoryCode_17B0EC))
                        {
                            if (!AddressDetailsStateOrTerritoryCode_17B0EC.IsNil)
                            {
                                _ = AddressDetailsStateOrTerritoryCode_17B0EC.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.CountryName.Text", out AddressDetailsCountryNameText_17B0EC))
                        {
                            if (!AddressDetailsCountryNameText_17B0EC.IsNil)
                            {
                                _ = AddressDetailsCountryNameText_17B0EC.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Country.Code", out AddressDetailsCountryCode_17B0EC))
                        {
                            if (!AddressDetailsCountryCode_17B0EC.IsNil)
                            {
                                _ = AddressDetailsCountryCode_17B0EC.Value;
                            }
                        }
                        
        
                        // Whitespace-only text counts as missing here. This rule and rule 410110
                        // below cannot both fire for one tuple, because 410110 needs a non-blank
                        // value.
                        if ((string.IsNullOrWhiteSpace(AddressDetailsUsageCode)))
                        {
                            // If the element is absent, the location is built from the tuple's
                            // path with the element name appended. Otherwise it points at the
                            // element itself.
                            var cd = new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.410174",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Address Usage Code must be present",
                                
                                Location = (AddressDetailsUsageCode_17B0EC == null ? DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Usage.Code" : DeriveSbrElementLocation(AddressDetailsUsageCode_17B0EC, false)),
                                
                                Parameters = new ProcessMessageParameters()
                                {
                                    new ProcessMessageParameter
                                    {
                                        // The rule identifier is always the first parameter. The
                                        // offending field's value is added after it.
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.GEN.410174",
                                    }
                                }
                            };
        
                            
                            // The reported value can be null, empty or whitespace, since that is
                            // the condition that raised this error.
                            cd.Parameters.Add(new ProcessMessageParameter
                            {
                                Name = "IEE108",
                                Value = AddressDetailsUsageCode
                            });
        
                            // Errors are appended in the order the rules run. One tuple can add up
                            // to two messages: one for usage code and one for currency.
                            errors.Add(cd);                        
                        }
        
                        // This match ignores case and is anchored at both ends. So "c" and "p"
                        // pass, while "CP" and " C" fail. A blank currency code is not checked at
                        // all.
                        if (!string.IsNullOrWhiteSpace(AddressDetailsCurrencyCode) && !(IsMatch(AddressDetailsCurrencyCode, "^(C|P)$", RegexOptions.IgnoreCase)))
                        {
                            var cd = new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.428202",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Address currency code must be \"C\" or \"P\"",
                                
                                Location = (AddressDetailsCurrencyCode_17B0EC == null ? DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Currency.Code" : DeriveSbrElementLocation(AddressDetailsCurrencyCode_17B0EC, false)),
                                
                                Parameters = new ProcessMessageParameters()
                                {
                                    new ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.GEN.428202",
                                    }
                                }
                            };
        
                            
                            cd.Parameters.Add(new ProcessMessageParameter
                            {
                                Name = "IEE152",
                                Value = AddressDetailsCurrencyCode
                            });
        
                            errors.Add(cd);                        
                        }
        
                        // This is an ordinal, case-sensitive comparison, so "res" or "RES " raises
                        // 410110, unlike the case-insensitive currency check above. A missing or
                        // blank usage code is left to rule 410174.
                        if (!string.IsNullOrWhiteSpace(AddressDetailsUsageCode) && AddressDetailsUsageCode != "RES")
                        {
                            var cd = new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.IEE.410110",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Specified Individual address usage code must be \"RES\"",
                                
                                Location = (AddressDetailsUsageCode_17B0EC == null ? DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Usage.Code" : DeriveSbrElementLocation(AddressDetailsUsageCode_17B0EC, false)),
                                
                                Parameters = new ProcessMessageParameters()
                                {
                                    new ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.IEE.410110",
                                    }
                                }
                            };
        
                            
                            cd.Parameters.Add(new ProcessMessageParameter
                            {
                                Name = "IEE108",
                                Value = AddressDetailsUsageCode
                            });
        
                            errors.Add(cd);                        
                        }
        
                    }
                }
                
            }
        }

        /// <summary>
        /// Applies the same context filter to each tuple and builds its child map, but adds no
        /// messages to errors.
        /// </summary>
        protected virtual void ValidateRPDeclarationOfTrusteeOrPartner_PersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
        {
            var errorsBySignature = new HashSet<string>();
            if (tupleCollection != null)
            {
                
                foreach (var tuple in tupleCollection)
                {
                    if (tuple.ChildElements.NullSafeCount() > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> childElements = tuple.PopulatedChildElementsMap;
                        
                    }
                }
                
            }
        }

        /// <summary>
        /// Applies the same context filter to each tuple and builds its child map, but adds no
        /// messages to errors.
        /// </summary>
        protected virtual void ValidateRPDeclarationOfTrusteeOrPartner_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
        {
            var errorsBySignature = new HashSet<string>();
            if (tupleCollection != null)
            {
                
                foreach (var tuple in tupleCollection)
                {
                    if (tuple.ChildElements.NullSafeCount() > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> childElements = tuple.PopulatedChildElementsMap;
                        
                    }
                }
                
            }
        }

        /// <summary>
        /// Applies the same context filter to each tuple and builds its child map, but adds no
        /// messages to errors.
        /// </summary>
        protected virtual void ValidateRPDeclarationOfTrusteeOrPartner_Declaration_PersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
        {
            var errorsBySignature = new HashSet<string>();
            if (tupleCollection != null)
            {
                
                foreach (var tuple in tupleCollection)
                {
                    if (tuple.ChildElements.NullSafeCount() > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> childElements = tuple.PopulatedChildElementsMap;
                                    
        
                    }
                }
                
            }
        }

        /// <summary>
        /// Checks each person-name tuple. Each of name type, currency and usage code is tested only
        /// when it is non-blank. A missing code raises nothing here.
        /// </summary>
        protected virtual void ValidateRPPersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
        {
            var errorsBySignature = new HashSet<string>();
            if (tupleCollection != null)
            {
                
                foreach (var tuple in tupleCollection)
                {
                    if (tuple.ChildElements.NullSafeCount() > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> childElements = tuple.PopulatedChildElementsMap;
                                    
                        SBRElement PersonNameDetailsPersonNameTypeCode_17B0EC = null;
                        string PersonNameDetailsPersonNameTypeCode = null;
                        SBRElement PersonNameDetailsCurrencyCode_17B0EC = null;
                        string PersonNameDetailsCurrencyCode = null;
                        SBRElement PersonNameDetailsUsageCode_17B0EC = null;
                        string PersonNameDetailsUsageCode = null;
                        SBRElement PersonNameDetailsTitleText_17B0EC = null;
                        SBRElement PersonNameDetailsNameSuffixText_17B0EC = null;
                        SBRElement PersonNameDetailsFamilyNameText_17B0EC = null;
                        SBRElement PersonNameDetailsGivenNameText_17B0EC = null;
                        SBRElement PersonNameDetailsOtherGivenNameText_17B0EC = null;
        
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.PersonNameType.Code", out PersonNameDetailsPersonNameTypeCode_17B0EC))
                        {
                            if (!PersonNameDetailsPersonNameTypeCode_17B0EC.IsNil)
                            {
                                PersonNameDetailsPersonNameTypeCode = PersonNameDetailsPersonNameTypeCode_17B0EC.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.Currency.Code", out PersonNameDetailsCurrencyCode_17B0EC))
                        {
                            if (!PersonNameDetailsCurrencyCode_17B0EC.IsNil)
                            {
                                PersonNameDetailsCurrencyCode = PersonNameDetailsCurrencyCode_17B0EC.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.Usage.Code", out PersonNameDetailsUsageCode_17B0EC))
                        {
                            if (!PersonNameDetailsUsageCode_17B0EC.IsNil)
                            {
                                PersonNameDetailsUsageCode = PersonNameDetailsUsageCode_17B0EC.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.Title.Text", out PersonNameDetailsTitleText_17B0EC))
                        {
                            if (!PersonNameDetailsTitleText_17B0EC.IsNil)
                            {
                                _ = PersonNameDetailsTitleText_17B0EC.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.NameSuffix.Text", out PersonNameDetailsNameSuffixText_17B0EC))
                        {
                            if (!PersonNameDetailsNameSuffixText_17B0EC.IsNil)
                            {
                                _ = PersonNameDetailsNameSuffixText_17B0EC.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.FamilyName.Text", out PersonNameDetailsFamilyNameText_17B0EC))
                        {
                            if (!PersonNameDetailsFamilyNameText_17B0EC.IsNil)
                            {
                                _ = PersonNameDetailsFamilyNameText_17B0EC.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.GivenName.Text", out PersonNameDetailsGivenNameText_17B0EC))
                        {
                            if (!PersonNameDetailsGivenNameText_17B0EC.IsNil)
                            {
                                _ = PersonNameDetailsGivenNameText_17B0EC.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.OtherGivenName.Text", out PersonNameDetailsOtherGivenNameText_17B0EC))
                        {
                            if (!PersonNameDetailsOtherGivenNameText_17B0EC.IsNil)
                            {
                                _ = PersonNameDetailsOtherGivenNameText_17B0EC.Value;
                            }
                        }
                        
        
                        // This is case-sensitive: "lgl" raises 410145. A blank or nil name type
                        // code passes.
                        if (!string.IsNullOrWhiteSpace(PersonNameDetailsPersonNameTypeCode) && PersonNameDetailsPersonNameTypeCode != "LGL")
                        {
                            var cd = new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.IEE.410145",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Person Name Type Code must be \"LGL\"",
                                
                                Location = (PersonNameDetailsPersonNameTypeCode_17B0EC == null ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.PersonNameType.Code" : DeriveSbrElementLocation(PersonNameDetailsPersonNameTypeCode_17B0EC, false)),
                                
                                Parameters = new ProcessMessageParameters()
                                {
                                    new ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.IEE.410145",
                                    }
                                }
                            };
        
                            
                            // The name type value is reported under IEE174, after the rule
                            // identifier.
                            cd.Parameters.Add(new ProcessMessageParameter
                            {
                                Name = "IEE174",
                                Value = PersonNameDetailsPersonNameTypeCode
                            });
        
                            errors.Add(cd);                        
                        }
        
                        // This is case-sensitive and admits only "C". A lower-case "c" that the
                        // address currency rule accepts is rejected here.
                        if (!string.IsNullOrWhiteSpace(PersonNameDetailsCurrencyCode) && PersonNameDetailsCurrencyCode != "C")
                        {
                            var cd = new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.IEE.410164",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Declaration name currency code must be \"C\"",
                                
                                Location = (PersonNameDetailsCurrencyCode_17B0EC == null ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.Currency.Code" : DeriveSbrElementLocation(PersonNameDetailsCurrencyCode_17B0EC, false)),
                                
                                Parameters = new ProcessMessageParameters()
                                {
                                    new ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.IEE.410164",
                                    }
                                }
                            };
        
                            
                            // The currency value is reported under IEE175, after the rule
                            // identifier.
                            cd.Parameters.Add(new ProcessMessageParameter
                            {
                                Name = "IEE175",
                                Value = PersonNameDetailsCurrencyCode
                            });
        
                            errors.Add(cd);                        
                        }
        
                        // This needs the exact text "DeclarationSignatory" with the same case and
                        // no surrounding spaces.
                        if (!string.IsNullOrWhiteSpace(PersonNameDetailsUsageCode) && PersonNameDetailsUsageCode != "DeclarationSignatory")
                        {
                            var cd = new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.IEE.410125",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Person name - Usage Code must be 'DeclarationSignatory'",
                                
                                Location = (PersonNameDetailsUsageCode_17B0EC == null ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.Usage.Code" : DeriveSbrElementLocation(PersonNameDetailsUsageCode_17B0EC, false)),
                                
                                Parameters = new ProcessMessageParameters()
                                {
                                    new ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.IEE.410241",
                                    }
                                }
                            };
        
                            
                            // The usage code value is reported under IEE157, after the rule
                            // identifier.
                            cd.Parameters.Add(new ProcessMessageParameter
                            {
                                Name = "IEE157",
                                Value = PersonNameDetailsUsageCode
                            });
        
                            errors.Add(cd);                        
                        }
        
                    }
                }
                
            }
        }

        /// <summary>
        /// Applies the same context filter to each tuple and builds its child map, but adds no
        /// messages to errors.
        /// </summary>
        protected virtual void ValidateRPDeclaration_PersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
        {
            var errorsBySignature = new HashSet<string>();
            if (tupleCollection != null)
            {
                
                foreach (var tuple in tupleCollection)
                {
                    if (tuple.ChildElements.NullSafeCount() > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> childElements = tuple.PopulatedChildElementsMap;
                                    
        
                    }
                }
                
            }
        }

        /// <summary>
        /// Applies the same context filter to each tuple and builds its child map, but adds no
        /// messages to errors.
        /// </summary>
        protected virtual void ValidateRPDeclarationCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
        {
            var errorsBySignature = new HashSet<string>();
            if (tupleCollection != null)
            {
                
                foreach (var tuple in tupleCollection)
                {
                    if (tuple.ChildElements.NullSafeCount() > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> childElements = tuple.PopulatedChildElementsMap;
                                    
                        
                    }
                }
                
            }
        }
    }

    internal static class SBRElementCollectionExtensions
    {
        /// <summary>
        /// The number of elements; a null collection counts as 0.
        /// </summary>
        public static int NullSafeCount(this ICollection<SBRElement> elements)
        {
            return elements == null ? 0 : elements.Count;
        }
    }
}
