/*
 * Checks tuple collections from an IEE2018 report against field rules and appends a
 * ProcessMessageDocument to the caller's errors list for each rule a tuple breaks. Every Validate
 * method follows the same path. It keeps only tuples whose first child element's context is in the
 * supplied contexts, then looks up child elements by namespaced name in the tuple's populated
 * child map. Values of elements that are not nil are copied into locals, and a rule is tested on
 * those locals. Errors accumulate in the shared list in the order tuples and rules are visited;
 * nothing is thrown. Some methods only filter tuples and build the child map, so they add no
 * errors.
 */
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
        /// <summary>
        /// The pattern \s* matches any run of whitespace, including a run of zero characters, so it
        /// matches at every position of any string.
        /// </summary>
        private static Regex StripWhitespace = new Regex(@"\s*");

        /// <summary>
        /// Checks each in-context address tuple for three rules: usage code present, currency code
        /// C or P when given, and usage code equal to RES when given. For one tuple the errors are
        /// appended in that order. The first and third rules cannot both fire, because one needs a
        /// blank usage code and the other a non-blank one.
        /// </summary>
        protected virtual void ValidateRPSpecifiedIndividual_AddressDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, IEE2018 report)
        {
            var errorsBySignature = new HashSet<string>();
            // A null collection adds no errors; an empty one just skips the loop.
            if (tupleCollection != null)
            {
                
                foreach (var tuple in tupleCollection)
                {
                    // The checks short-circuit in an order that matters. The child count is tested
                    // before ChildElements[0] is read, so a tuple with no children is skipped
                    // rather than indexed. Contexts is tested for null before Contains, so a null
                    // contexts list skips every tuple. Only the first child's context is compared,
                    // using the default equality of SBRContext.
                    if (tuple.ChildElements.NullSafeCount() > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        // Keys are the element's namespace in braces followed by its local name,
                        // which is why every lookup below spells out the full braced name.
                        IDictionary<string, SBRElement> childElements = tuple.PopulatedChildElementsMap;
                                    
                        // Each field has an element local and, where a rule reads it, a string
                        // local. The element stays null when the child is absent. The string stays
                        // null both when the child is absent and when it is present but nil.
                        SBRElement AddressDetailsUsageCodeElement = null;
                        string AddressDetailsUsageCode = null;
                        SBRElement AddressDetailsCurrencyCodeElement = null;
                        string AddressDetailsCurrencyCode = null;
                        SBRElement AddressDetailsOverseasAddressIndicator = null;
                        SBRElement AddressDetailsLine1Text = null;
                        SBRElement AddressDetailsLine2Text = null;
                        SBRElement AddressDetailsLine3Text = null;
                        SBRElement AddressDetailsLine4Text = null;
                        SBRElement AddressDetailsLocalityNameText = null;
                        SBRElement AddressDetailsPostcodeText = null;
                        SBRElement AddressDetailsStateOrTerritoryCode = null;
                        SBRElement AddressDetailsCountryNameText = null;
                        SBRElement AddressDetailsCountryCode = null;
        
                        // A nil usage element is found, so its element local is set, but its value
                        // is not copied. The usage string therefore stays null, and the
                        // missing-usage rule below still fires, reporting the element's own
                        // location.
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Usage.Code", out AddressDetailsUsageCodeElement))
                        {
                            if (!AddressDetailsUsageCodeElement.IsNil)
                            {
                                AddressDetailsUsageCode = AddressDetailsUsageCodeElement.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Currency.Code", out AddressDetailsCurrencyCodeElement))
                        {
                            if (!AddressDetailsCurrencyCodeElement.IsNil)
                            {
                                AddressDetailsCurrencyCode = AddressDetailsCurrencyCodeElement.Value;
                            }
                        }
                        // The indicator is converted with ToBoolean, but the result is not kept,
                        // and none of the rules below reads it.
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.OverseasAddress.Indicator", out AddressDetailsOverseasAddressIndicator))
                        {
                            if (!AddressDetailsOverseasAddressIndicator.IsNil)
                            {
                                ToBoolean(AddressDetailsOverseasAddressIndicator.Value);
                            }
                        }
                        // The address lines, locality, postcode, state, country name and country
                        // code are only looked up and read when not nil; no rule in this method
                        // tests them.
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Line1.Text", out AddressDetailsLine1Text))
                        {
                            if (!AddressDetailsLine1Text.IsNil)
                            {
                                _ = AddressDetailsLine1Text.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Line2.Text", out AddressDetailsLine2Text))
                        {
                            if (!AddressDetailsLine2Text.IsNil)
                            {
                                _ = AddressDetailsLine2Text.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Line3.Text", out AddressDetailsLine3Text))
                        {
                            if (!AddressDetailsLine3Text.IsNil)
                            {
                                _ = AddressDetailsLine3Text.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Line4.Text", out AddressDetailsLine4Text))
                        {
                            if (!AddressDetailsLine4Text.IsNil)
                            {
                                _ = AddressDetailsLine4Text.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.LocalityName.Text", out AddressDetailsLocalityNameText))
                        {
                            if (!AddressDetailsLocalityNameText.IsNil)
                            {
                                _ = AddressDetailsLocalityNameText.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Postcode.Text", out AddressDetailsPostcodeText))
                        {
                            if (!AddressDetailsPostcodeText.IsNil)
                            {
                                _ = AddressDetailsPostcodeText.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.StateOrTerritory.Code", out AddressDetailsStateOrTerritoryCode))
                        {
                            if (!AddressDetailsStateOrTerritoryCode.IsNil)
                            {
                                _ = AddressDetailsStateOrTerritoryCode.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.CountryName.Text", out AddressDetailsCountryNameText))
                        {
                            if (!AddressDetailsCountryNameText.IsNil)
                            {
                                _ = AddressDetailsCountryNameText.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Country.Code", out AddressDetailsCountryCode))
                        {
                            if (!AddressDetailsCountryCode.IsNil)
                            {
                                _ = AddressDetailsCountryCode.Value;
                            }
                        }
                        
        
                        // This rule fires for an absent element, a nil element or a value that is
                        // only whitespace. For example, a usage code of "   " raises this error
                        // and not the RES error below.
                        if ((string.IsNullOrWhiteSpace(AddressDetailsUsageCode)))
                        {
                            var cd = new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.410174",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Address Usage Code must be present",
                                
                                Location = (AddressDetailsUsageCodeElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Usage.Code" : DeriveSbrElementLocation(AddressDetailsUsageCodeElement, false)),
                                
                                Parameters = new ProcessMessageParameters()
                                {
                                    new ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.GEN.410174",
                                    }
                                }
                            };
        
                            
                            // The value parameter is added even here, so it carries the null or
                            // whitespace value that triggered the error.
                            cd.Parameters.Add(new ProcessMessageParameter
                            {
                                Name = "IEE108",
                                Value = AddressDetailsUsageCode
                            });
        
                            errors.Add(cd);                        
                        }
        
                        // A blank currency code is allowed, since the rule only applies when a
                        // value is present. The pattern accepts exactly one C or P, with
                        // IgnoreCase passed on to IsMatch.
                        if (!string.IsNullOrWhiteSpace(AddressDetailsCurrencyCode) && !(IsMatch(AddressDetailsCurrencyCode, "^(C|P)$", RegexOptions.IgnoreCase)))
                        {
                            var cd = new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.428202",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Address currency code must be \"C\" or \"P\"",
                                
                                Location = (AddressDetailsCurrencyCodeElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Currency.Code" : DeriveSbrElementLocation(AddressDetailsCurrencyCodeElement, false)),
                                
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
        
                        // The comparison is ordinal and exact, so "res" or "RES " with a trailing
                        // space is reported, while "RES" passes. A blank value is left to the
                        // missing-usage rule above.
                        if (!string.IsNullOrWhiteSpace(AddressDetailsUsageCode) && AddressDetailsUsageCode != "RES")
                        {
                            var cd = new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.IEE.410110",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Specified Individual address usage code must be \"RES\"",
                                
                                Location = (AddressDetailsUsageCodeElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Usage.Code" : DeriveSbrElementLocation(AddressDetailsUsageCodeElement, false)),
                                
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
        /// Applies the same tuple filter and builds each tuple's child map, but tests no rule, so
        /// errors is left unchanged.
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
        /// Same filter-and-map pass as the method above; no error is ever added to errors.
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
        /// Filters tuples by context and builds the child map only; this method adds no errors.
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
        /// Checks each in-context person name tuple for three exact-match rules, each applied only
        /// when its code is present and not blank. The name type must be LGL, the currency code
        /// must be C, and the usage code must be DeclarationSignatory. An absent or nil code raises
        /// nothing here. For one tuple, errors are appended in the order type, currency, usage.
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
                                    
                        // Only the three code fields get string locals, because only they feed
                        // rules. Title, suffix and name parts are looked up and read but not kept.
                        SBRElement PersonNameDetailsPersonNameTypeCodeElement = null;
                        string PersonNameDetailsPersonNameTypeCode = null;
                        SBRElement PersonNameDetailsCurrencyCodeElement = null;
                        string PersonNameDetailsCurrencyCode = null;
                        SBRElement PersonNameDetailsUsageCodeElement = null;
                        string PersonNameDetailsUsageCode = null;
                        SBRElement PersonNameDetailsTitleText = null;
                        SBRElement PersonNameDetailsNameSuffixText = null;
                        SBRElement PersonNameDetailsFamilyNameText = null;
                        SBRElement PersonNameDetailsGivenNameText = null;
                        SBRElement PersonNameDetailsOtherGivenNameText = null;
        
                        // A nil element leaves its code string null, so the matching rule below is
                        // skipped for that field.
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.PersonNameType.Code", out PersonNameDetailsPersonNameTypeCodeElement))
                        {
                            if (!PersonNameDetailsPersonNameTypeCodeElement.IsNil)
                            {
                                PersonNameDetailsPersonNameTypeCode = PersonNameDetailsPersonNameTypeCodeElement.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.Currency.Code", out PersonNameDetailsCurrencyCodeElement))
                        {
                            if (!PersonNameDetailsCurrencyCodeElement.IsNil)
                            {
                                PersonNameDetailsCurrencyCode = PersonNameDetailsCurrencyCodeElement.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.Usage.Code", out PersonNameDetailsUsageCodeElement))
                        {
                            if (!PersonNameDetailsUsageCodeElement.IsNil)
                            {
                                PersonNameDetailsUsageCode = PersonNameDetailsUsageCodeElement.Value;
                            }
                        }
                        // The title, suffix, family, given and other given name lookups have no
                        // effect on any rule outcome in this method.
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.Title.Text", out PersonNameDetailsTitleText))
                        {
                            if (!PersonNameDetailsTitleText.IsNil)
                            {
                                _ = PersonNameDetailsTitleText.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.NameSuffix.Text", out PersonNameDetailsNameSuffixText))
                        {
                            if (!PersonNameDetailsNameSuffixText.IsNil)
                            {
                                _ = PersonNameDetailsNameSuffixText.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.FamilyName.Text", out PersonNameDetailsFamilyNameText))
                        {
                            if (!PersonNameDetailsFamilyNameText.IsNil)
                            {
                                _ = PersonNameDetailsFamilyNameText.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.GivenName.Text", out PersonNameDetailsGivenNameText))
                        {
                            if (!PersonNameDetailsGivenNameText.IsNil)
                            {
                                _ = PersonNameDetailsGivenNameText.Value;
                            }
                        }
                        if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PersonNameDetails.OtherGivenName.Text", out PersonNameDetailsOtherGivenNameText))
                        {
                            if (!PersonNameDetailsOtherGivenNameText.IsNil)
                            {
                                _ = PersonNameDetailsOtherGivenNameText.Value;
                            }
                        }
                        
        
                        // The comparison is ordinal, so "lgl" is reported and "LGL" passes.
                        if (!string.IsNullOrWhiteSpace(PersonNameDetailsPersonNameTypeCode) && PersonNameDetailsPersonNameTypeCode != "LGL")
                        {
                            var cd = new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.IEE.410145",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Person Name Type Code must be \"LGL\"",
                                
                                Location = (PersonNameDetailsPersonNameTypeCodeElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.PersonNameType.Code" : DeriveSbrElementLocation(PersonNameDetailsPersonNameTypeCodeElement, false)),
                                
                                Parameters = new ProcessMessageParameters()
                                {
                                    new ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.IEE.410145",
                                    }
                                }
                            };
        
                            
                            cd.Parameters.Add(new ProcessMessageParameter
                            {
                                Name = "IEE174",
                                Value = PersonNameDetailsPersonNameTypeCode
                            });
        
                            errors.Add(cd);                        
                        }
        
                        // Unlike the address currency check, this is a plain exact comparison with
                        // no pattern. For example, "c" is reported here, and "P" is reported even
                        // though the address rule accepts it.
                        if (!string.IsNullOrWhiteSpace(PersonNameDetailsCurrencyCode) && PersonNameDetailsCurrencyCode != "C")
                        {
                            var cd = new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.IEE.410164",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Declaration name currency code must be \"C\"",
                                
                                Location = (PersonNameDetailsCurrencyCodeElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.Currency.Code" : DeriveSbrElementLocation(PersonNameDetailsCurrencyCodeElement, false)),
                                
                                Parameters = new ProcessMessageParameters()
                                {
                                    new ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.IEE.410164",
                                    }
                                }
                            };
        
                            
                            cd.Parameters.Add(new ProcessMessageParameter
                            {
                                Name = "IEE175",
                                Value = PersonNameDetailsCurrencyCode
                            });
        
                            errors.Add(cd);                        
                        }
        
                        // The required value is case-sensitive and must be the whole string
                        // "DeclarationSignatory".
                        if (!string.IsNullOrWhiteSpace(PersonNameDetailsUsageCode) && PersonNameDetailsUsageCode != "DeclarationSignatory")
                        {
                            var cd = new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.IEE.410125",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Person name - Usage Code must be 'DeclarationSignatory'",
                                
                                Location = (PersonNameDetailsUsageCodeElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.Usage.Code" : DeriveSbrElementLocation(PersonNameDetailsUsageCodeElement, false)),
                                
                                Parameters = new ProcessMessageParameters()
                                {
                                    new ProcessMessageParameter
                                    {
                                        // The rule identifier parameter is set independently of
                                        // the Code on this document, so the two are maintained
                                        // separately.
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.IEE.410241",
                                    }
                                }
                            };
        
                            
                            // The offending usage value is passed through so the message can show
                            // what was supplied.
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
        /// Runs the shared context filter and builds each tuple's child map; there is no rule, and
        /// errors is unchanged.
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
        /// Same filter-and-map pass with no rule, so calling it adds nothing to errors.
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

    /// <summary>
    /// Gives the context filters above a count that tolerates a null child list, so a guard can be
    /// written as one expression before indexing.
    /// </summary>
    internal static class SBRElementCollectionExtensions
    {
        /// <summary>
        /// The number of elements; a null collection counts as 0.
        /// </summary>
        public static int NullSafeCount(this ICollection<SBRElement> elements)
        {
            // Returns the collection's Count; for example, a null list yields 0, so a tuple check
            // of "> 0" fails without an exception.
            return elements == null ? 0 : elements.Count;
        }
    }
}
