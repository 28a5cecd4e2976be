/*
 * Checks the code values inside repeating tuples of a PTR2019 report and adds an error message to
 * the caller's list for each tuple that breaks a rule. Every method takes the same four arguments
 * and walks tupleCollection. Each keeps only tuples whose first child element belongs to one of
 * the given contexts, then reads named children out of that tuple's populated-element map. A child
 * that is absent or nil leaves its value null, so a missing code fails any rule that requires an
 * exact value. Each message carries a code, a severity, a description, an element location and
 * parameters naming the rule and the values that were read. None of the methods read the report
 * argument, and none keeps anything between calls beyond what it appends to errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;
using DocumentInterfaces;

namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
    public partial class PTR2019Consumer
    {
        /// <summary>
        /// Raises VR.PRIBEZA.PTR.430304 for each notice-recipient organisation name tuple whose name
        /// type code is not exactly "MN" or whose currency code is not exactly "C". Each failing
        /// tuple adds its own message, so two bad tuples give two entries in errors.
        /// </summary>
        protected virtual void ValidateRPMailRecipient_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2019 report)
        {
            // Local to this call and filled by nothing below, so it does not carry tuples or
            // contexts from one call to the next.
            var seenContexts = new HashSet<string>();
            // A null tupleCollection means there is nothing to check, so the method ends without
            // touching errors.
            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    // A tuple is judged only when it has at least one child and its first child's
                    // context is among the given contexts. Later children's contexts are not
                    // looked at. A null contexts argument skips every tuple, and so does an empty
                    // tuple. Contains on an IEnumerable uses default equality for SBRContext.
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        // Keys of this map are namespaced element names in "{namespace}LocalName"
                        // form. Each lookup below must spell the namespace and local name exactly,
                        // or it simply finds nothing and the value stays null.
                        var popChildElementMap = tuple.PopulatedChildElementsMap;
                        bool isMatch = true;
                        SBRElement organisationalNameTypeCode_Element = null;
                        string organisationalNameTypeCode_Val = null;
                        SBRElement currencyCode_Element = null;
                        string currencyCode_Val = null;
                        SBRElement organisationalName_Element = null;
                        string organisationalName_Val = null;
                        // TryGetValue sets the element even when it is nil, but the value is
                        // copied only for a non-nil element. A present nil type code therefore
                        // gives a non-null element with a null value.
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.OrganisationalNameType.Code", out organisationalNameTypeCode_Element) && !organisationalNameTypeCode_Element.IsNil)
                            organisationalNameTypeCode_Val = organisationalNameTypeCode_Element.Value;  // PTR234,MN,OrganisationNameDetails.OrganisationalNameType.Code
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.Currency.Code", out currencyCode_Element) && !currencyCode_Element.IsNil)
                            currencyCode_Val = currencyCode_Element.Value;  // PTR280,C,OrganisationNameDetails.Currency.Code
                        // The name text plays no part in the rule. Only its element is used, to
                        // choose the message location.
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.OrganisationalName.Text", out organisationalName_Element) && !organisationalName_Element.IsNil)
                            organisationalName_Val = organisationalName_Element.Value;
                        // The comparisons are ordinal and case-sensitive, and either failing code
                        // is enough. Example: type "MN" with the currency absent gives null !=
                        // "C", so an error is added. Type "mn" with currency "C" also fails,
                        // because "mn" != "MN". The result depends only on the two code values,
                        // since isMatch is always true here.
                        if (isMatch && (organisationalNameTypeCode_Val != "MN" || currencyCode_Val != "C"))

                        {
                            // errors must be non-null whenever a tuple fails, because Add is
                            // called on it directly. The location points at the name text element
                            // when one was found, even a nil one. Otherwise it is the tuple's
                            // derived path followed by the expected child name, so the message
                            // still names a place when the element is absent. The PTR234 and
                            // PTR280 parameters carry the values read, which may be null.
                            errors.Add(new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.430304",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Organisation Name Type code must be 'MN' and Currency Code must be 'C'",
                                LongDescription = "The name of the non-individual partner to whom notices should be sent must have the Name Type code 'MN' (main) and Currency Code 'C' (current). Please contact your software vendor in order to rectify this error.",  // ruleNumber: VR.PRIBEZA.PTR.430304
                                Location = organisationalName_Element == null ? DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.OrganisationalName.Text" : DeriveSbrElementLocation(organisationalName_Element, false),
                                Parameters = new ProcessMessageParameters
                                {
                                    new ProcessMessageParameter { Name="RuleIdentifier", Value="VR.PRIBEZA.PTR.430304" },
                                    new ProcessMessageParameter { Name = "PTR234", Value = organisationalNameTypeCode_Val },
                                    new ProcessMessageParameter { Name = "PTR280", Value = currencyCode_Val },
                                }
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same null, child-count and context filter as the other validators and takes
        /// each kept tuple's populated-child map. It adds nothing to errors.
        /// </summary>
        protected virtual void ValidateRPOrganisationNameDetailsCollection2(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2019 report)
        {
            var seenContexts = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    // Same gate as the other validators: the tuple must have a first child whose
                    // context is in contexts.
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        var popChildElementMap = tuple.PopulatedChildElementsMap;
                    }
                }
            }
        }

        /// <summary>
        /// Raises VR.PRIBEZA.GEN.430306 for an address tuple whose usage is "BUS" and whose currency is
        /// "P". Usage and currency values are read, while the line, locality, postcode, state and
        /// country values play no part in the rule.
        /// </summary>
        protected virtual void ValidateRPAddressDetailsCollection2(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2019 report)
        {
            // Per-call set, not shared with the other validators and not written to in this
            // method.
            var seenContexts = new HashSet<string>();
            if (tupleCollection != null)
            {
                // Tuples are taken in enumeration order, and each one that matches adds its own
                // message.
                foreach (var tuple in tupleCollection)
                {
                    // A tuple whose first child sits in a context outside contexts is skipped
                    // entirely, even if later children are in an allowed context.
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        // Nil elements are treated like absent ones for value purposes below. The
                        // element variable is still set when TryGetValue finds a nil entry.
                        var popChildElementMap = tuple.PopulatedChildElementsMap;
                        bool isMatch = true;
                        SBRElement UsageCode_Element = null;
                        string UsageCode_Val = null;
                        SBRElement CurrencyCode_Element = null;
                        string CurrencyCode_Val = null;
                        SBRElement OverseasAddressIndicator_Element = null;
                        SBRElement Line1_Element = null;
                        string Line1_Val = null;
                        SBRElement Line2_Element = null;
                        string Line2_Val = null;
                        SBRElement Line3_Element = null;
                        string Line3_Val = null;
                        SBRElement Line4_Element = null;
                        string Line4_Val = null;
                        SBRElement LocalityName_Element = null;
                        string LocalityName_Val = null;
                        SBRElement Postcode_Element = null;
                        string Postcode_Val = null;
                        SBRElement StateOrTerritory_Element = null;
                        string StateOrTerritory_Val = null;
                        SBRElement CountryName_Element = null;
                        string CountryName_Val = null;
                        SBRElement Country_Element = null;
                        string Country_Val = null;
                        // Usage and currency are the only two values that decide this rule.
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Usage.Code", out UsageCode_Element) && !UsageCode_Element.IsNil)
                            UsageCode_Val = UsageCode_Element.Value;
                        // An absent or nil currency leaves CurrencyCode_Val null. Null never
                        // equals "P", so such a tuple cannot raise this error.
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Currency.Code", out CurrencyCode_Element) && !CurrencyCode_Element.IsNil)
                            CurrencyCode_Val = CurrencyCode_Element.Value;
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.OverseasAddress.Indicator", out OverseasAddressIndicator_Element) && !OverseasAddressIndicator_Element.IsNil)
                            ToBoolean(OverseasAddressIndicator_Element.Value);
                        // Only Line1_Element is used afterwards, to place the message. The other
                        // address values are read without being compared.
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line1.Text", out Line1_Element) && !Line1_Element.IsNil)
                            Line1_Val = Line1_Element.Value;
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line2.Text", out Line2_Element) && !Line2_Element.IsNil)
                            Line2_Val = Line2_Element.Value;
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line3.Text", out Line3_Element) && !Line3_Element.IsNil)
                            Line3_Val = Line3_Element.Value;
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line4.Text", out Line4_Element) && !Line4_Element.IsNil)
                            Line4_Val = Line4_Element.Value;
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.LocalityName.Text", out LocalityName_Element) && !LocalityName_Element.IsNil)
                            LocalityName_Val = LocalityName_Element.Value;
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Postcode.Text", out Postcode_Element) && !Postcode_Element.IsNil)
                            Postcode_Val = Postcode_Element.Value;
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.StateOrTerritory.Code", out StateOrTerritory_Element) && !StateOrTerritory_Element.IsNil)
                            StateOrTerritory_Val = StateOrTerritory_Element.Value;
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.CountryName.Text", out CountryName_Element) && !CountryName_Element.IsNil)
                            CountryName_Val = CountryName_Element.Value;
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Country.Code", out Country_Element) && !Country_Element.IsNil)
                            Country_Val = Country_Element.Value;
                        // Unlike the other validators, this rule fires on a match rather than a
                        // mismatch, and both codes must match exactly. Examples: "BUS" with "P"
                        // raises the error. "BUS" with "C" does not. "RES" with "P" does not. A
                        // missing usage code does not, because null != "BUS".
                        if (isMatch && UsageCode_Val == "BUS" && CurrencyCode_Val == "P")

                        {
                            // The message points at the Line1 element when present. Otherwise it
                            // uses the tuple's path plus "/tns:AddressDetails.Line1.Text". Only
                            // the rule identifier is passed as a parameter, so the failing codes
                            // are not echoed back.
                            errors.Add(new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.430306",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Business address Currency code must be 'C'",
                                LongDescription = "The Business address of main business must have Currency Code 'C' (current). Please contact your software vendor in order to rectify this error.",  // ruleNumber: VR.PRIBEZA.GEN.430306
                                Location = Line1_Element == null ? DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Line1.Text" : DeriveSbrElementLocation(Line1_Element, false),
                                Parameters = new ProcessMessageParameters
                                {
                                    new ProcessMessageParameter { Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.430306" },
                                }
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raises VR.PRIBEZA.PTR.430311 for each statement-of-distribution person name tuple unless its
        /// name type is "LGL", its currency is "C" and its usage is "Contact". The given, family,
        /// other given, title and suffix values are read but do not affect the outcome.
        /// </summary>
        protected virtual void ValidateRPStatementOfDistribution_PersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2019 report)
        {
            // Per-call set, not written to in this method.
            var seenContexts = new HashSet<string>();
            // With no tuple collection, no name is checked and errors is left unchanged.
            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    // Only tuples whose first child belongs to one of the supplied contexts are
                    // validated.
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        // Each lookup below uses the same "{namespace}LocalName" key form.
                        var popChildElementMap = tuple.PopulatedChildElementsMap;
                        bool isMatch = true;
                        SBRElement PersonNameTypeCode_Element = null;
                        string PersonNameTypeCode_Val = null;
                        SBRElement CurrencyCode_Element = null;
                        string CurrencyCode_Val = null;
                        SBRElement UsageCode_Element = null;
                        string UsageCode_Val = null;
                        SBRElement Title_Element = null;
                        string Title_Val = null;
                        SBRElement NameSuffix_Element = null;
                        string NameSuffix_Val = null;
                        SBRElement FamilyName_Element = null;
                        string FamilyName_Val = null;
                        SBRElement GivenName_Element = null;
                        string GivenName_Val = null;
                        SBRElement OtherGivenName_Element = null;
                        string OtherGivenName_Val = null;
                        // The name type, currency and usage values are the three compared below.
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.PersonNameType.Code", out PersonNameTypeCode_Element) && !PersonNameTypeCode_Element.IsNil)
                            PersonNameTypeCode_Val = PersonNameTypeCode_Element.Value;  // PTR235,LGL,PersonNameDetails.PersonNameType.Code
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.Currency.Code", out CurrencyCode_Element) && !CurrencyCode_Element.IsNil)
                            CurrencyCode_Val = CurrencyCode_Element.Value;  // PTR267,C,PersonNameDetails.Currency.Code
                        // Usage is compared case-sensitively, so "contact" would not satisfy the
                        // rule.
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.Usage.Code", out UsageCode_Element) && !UsageCode_Element.IsNil)
                            UsageCode_Val = UsageCode_Element.Value;  // PTR310,Contact,PersonNameDetails.Usage.Code
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.Title.Text", out Title_Element) && !Title_Element.IsNil)
                            Title_Val = Title_Element.Value;
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.NameSuffix.Text", out NameSuffix_Element) && !NameSuffix_Element.IsNil)
                            NameSuffix_Val = NameSuffix_Element.Value;
                        // The family name element is needed for the message location, even though
                        // its text is not compared.
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.FamilyName.Text", out FamilyName_Element) && !FamilyName_Element.IsNil)
                            FamilyName_Val = FamilyName_Element.Value;
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.GivenName.Text", out GivenName_Element) && !GivenName_Element.IsNil)
                            GivenName_Val = GivenName_Element.Value;
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.OtherGivenName.Text", out OtherGivenName_Element) && !OtherGivenName_Element.IsNil)
                            OtherGivenName_Val = OtherGivenName_Element.Value;
                        // Any one of the three checks failing adds a single message for the tuple,
                        // not one per failing code. Example: "LGL", "C" with usage absent gives
                        // UsageCode_Val null, so null != "Contact" and the error is added with
                        // PTR310 null. "LGL", "C", "Contact" passes.
                        if (isMatch && (PersonNameTypeCode_Val != "LGL" || CurrencyCode_Val != "C" || UsageCode_Val != "Contact"))

                        {
                            // Location falls back to the tuple path plus
                            // "/tns:PersonNameDetails.FamilyName.Text" when no family name element
                            // exists. All three compared values go into the parameters as read, so
                            // missing ones appear as null.
                            errors.Add(new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.430311",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Individual name Type code, Currency code and Usage code must be present and correct",
                                LongDescription = "The Individual name of each person in each Statement of Distribution must have the Name Type code 'LGL' (legal), Currency Code 'C' (current) and Usage code 'Contact'. Please contact your software vendor in order to rectify this error.",  // ruleNumber: VR.PRIBEZA.PTR.430311
                                Location = FamilyName_Element == null ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.FamilyName.Text" : DeriveSbrElementLocation(FamilyName_Element, false),
                                Parameters = new ProcessMessageParameters
                                {
                                    new ProcessMessageParameter { Name="RuleIdentifier", Value="VR.PRIBEZA.PTR.430311" },
                                    new ProcessMessageParameter { Name = "PTR235", Value = PersonNameTypeCode_Val },
                                    new ProcessMessageParameter { Name = "PTR267", Value = CurrencyCode_Val },
                                    new ProcessMessageParameter { Name = "PTR310", Value = UsageCode_Val },
                                }
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raises CMN.PRIBEZA.PTR.431052 for each statement-of-distribution address tuple whose usage
        /// is not "BUS" or "RES", or whose currency is not "C".
        /// </summary>
        protected virtual void ValidateRPStatementOfDistribution_AddressDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2019 report)
        {
            // Per-call set, not written to in this method.
            var seenContexts = new HashSet<string>();
            // A null tuple collection yields no messages.
            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    // First-child context filter, identical to the sibling validators.
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        // Values below are taken only from non-nil entries of this map.
                        var popChildElementMap = tuple.PopulatedChildElementsMap;
                        bool isMatch = true;
                        SBRElement UsageCode_Element = null;
                        string UsageCode_Val = null;
                        SBRElement CurrencyCode_Element = null;
                        string CurrencyCode_Val = null;
                        SBRElement OverseasAddressIndicator_Element = null;
                        SBRElement Line1_Element = null;
                        string Line1_Val = null;
                        SBRElement Line2_Element = null;
                        string Line2_Val = null;
                        SBRElement Line3_Element = null;
                        string Line3_Val = null;
                        SBRElement Line4_Element = null;
                        string Line4_Val = null;
                        SBRElement LocalityName_Element = null;
                        string LocalityName_Val = null;
                        SBRElement Postcode_Element = null;
                        string Postcode_Val = null;
                        SBRElement StateOrTerritory_Element = null;
                        string StateOrTerritory_Val = null;
                        SBRElement CountryName_Element = null;
                        string CountryName_Val = null;
                        SBRElement Country_Element = null;
                        string Country_Val = null;
                        // Usage here is checked against a pattern rather than by exact equality.
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Usage.Code", out UsageCode_Element) && !UsageCode_Element.IsNil)
                            UsageCode_Val = UsageCode_Element.Value;
                        // Currency is compared exactly to "C" below, so an absent or nil currency
                        // fails the rule.
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Currency.Code", out CurrencyCode_Element) && !CurrencyCode_Element.IsNil)
                            CurrencyCode_Val = CurrencyCode_Element.Value;
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.OverseasAddress.Indicator", out OverseasAddressIndicator_Element) && !OverseasAddressIndicator_Element.IsNil)
                            ToBoolean(OverseasAddressIndicator_Element.Value);
                        // Line1_Element is kept for locating the message. The remaining address
                        // parts are read but not tested.
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line1.Text", out Line1_Element) && !Line1_Element.IsNil)
                            Line1_Val = Line1_Element.Value;
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line2.Text", out Line2_Element) && !Line2_Element.IsNil)
                            Line2_Val = Line2_Element.Value;
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line3.Text", out Line3_Element) && !Line3_Element.IsNil)
                            Line3_Val = Line3_Element.Value;
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line4.Text", out Line4_Element) && !Line4_Element.IsNil)
                            Line4_Val = Line4_Element.Value;
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.LocalityName.Text", out LocalityName_Element) && !LocalityName_Element.IsNil)
                            LocalityName_Val = LocalityName_Element.Value;
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Postcode.Text", out Postcode_Element) && !Postcode_Element.IsNil)
                            Postcode_Val = Postcode_Element.Value;
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.StateOrTerritory.Code", out StateOrTerritory_Element) && !StateOrTerritory_Element.IsNil)
                            StateOrTerritory_Val = StateOrTerritory_Element.Value;
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.CountryName.Text", out CountryName_Element) && !CountryName_Element.IsNil)
                            CountryName_Val = CountryName_Element.Value;
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Country.Code", out Country_Element) && !Country_Element.IsNil)
                            Country_Val = Country_Element.Value;
                        // The usage pattern is anchored at both ends, so the whole value must be
                        // one of the two alternatives, not merely contain one. The call passes
                        // RegexOptions.IgnoreCase, while currency is still compared with
                        // case-sensitive ==. Example: usage "BUS" with currency "C" passes. Usage
                        // "POB" with currency "C" adds the error. Usage "RES" with currency "P"
                        // adds it too.
                        if (isMatch && (!IsMatch(UsageCode_Val, "^(BUS|RES)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase) || CurrencyCode_Val != "C"))

                        {
                            // This message sets no LongDescription. Its location prefers the Line1
                            // element and falls back to the tuple path plus the Line1 element
                            // name. Its only parameter is the rule identifier.
                            errors.Add(new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.PTR.431052",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Address usage code must be 'BUS' OR 'RES' and Currency Code must be 'C'",
                                Location = Line1_Element == null ? DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Line1.Text" : DeriveSbrElementLocation(Line1_Element, false),
                                Parameters = new ProcessMessageParameters
                                {
                                    new ProcessMessageParameter { Name="RuleIdentifier", Value="VR.PRIBEZA.PTR.431052" },
                                }
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raises VR.PRIBEZA.PTR.430303 for each statement-of-distribution organisation name tuple
        /// unless its name type is exactly "MN" and its currency is exactly "C".
        /// </summary>
        protected virtual void ValidateRPStatementOfDistribution_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2019 report)
        {
            // Per-call set, not written to in this method.
            var seenContexts = new HashSet<string>();
            // Returns without adding errors when there are no tuples.
            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    // Tuples outside the supplied contexts, judged by their first child, are
                    // skipped.
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        // The map holds only populated children, so a child missing from the tuple
                        // gives a failed lookup and a null value.
                        var popChildElementMap = tuple.PopulatedChildElementsMap;
                        bool isMatch = true;
                        SBRElement organisationalNameTypeCode_Element = null;
                        string organisationalNameTypeCode_Val = null;
                        SBRElement currencyCode_Element = null;
                        string currencyCode_Val = null;
                        SBRElement organisationalName_Element = null;
                        string organisationalName_Val = null;
                        // These lookups use the same element names as the mail-recipient
                        // organisation name check. Only the rule and the parameter names PTR236
                        // and PTR269 differ.
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.OrganisationalNameType.Code", out organisationalNameTypeCode_Element) && !organisationalNameTypeCode_Element.IsNil)
                            organisationalNameTypeCode_Val = organisationalNameTypeCode_Element.Value;  // PTR236,MN,OrganisationNameDetails.OrganisationalNameType.Code
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.Currency.Code", out currencyCode_Element) && !currencyCode_Element.IsNil)
                            currencyCode_Val = currencyCode_Element.Value;  // PTR269,C,OrganisationNameDetails.Currency.Code
                        // Only the element is needed from this lookup, to place the message at the
                        // organisation name text.
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.OrganisationalName.Text", out organisationalName_Element) && !organisationalName_Element.IsNil)
                            organisationalName_Val = organisationalName_Element.Value;
                        // Exact, case-sensitive comparison. Example: "MN" with "C" passes. "MN"
                        // with currency missing fails, because null != "C". Type "TRD" with "C"
                        // fails, because "TRD" != "MN".
                        if (isMatch && (organisationalNameTypeCode_Val != "MN" || currencyCode_Val != "C"))

                        {
                            // When no name text element exists, the location is the tuple's path
                            // plus "/tns:OrganisationNameDetails.OrganisationalName.Text". The two
                            // code values read are passed back as PTR236 and PTR269, null when
                            // absent.
                            errors.Add(new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.430303",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Organisation Name Type code must be 'MN' and Currency Code must be 'C'",
                                LongDescription = "Each non-individual name within the Statement of Distribution must have the Name Type code 'MN' (main) and Currency Code 'C' (current). Please contact your software vendor in order to rectify this error.",  // ruleNumber: VR.PRIBEZA.PTR.430303
                                Location = organisationalName_Element == null ? DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.OrganisationalName.Text" : DeriveSbrElementLocation(organisationalName_Element, false),
                                Parameters = new ProcessMessageParameters
                                {
                                    new ProcessMessageParameter { Name="RuleIdentifier", Value="VR.PRIBEZA.PTR.430303" },
                                    new ProcessMessageParameter { Name = "PTR236", Value = organisationalNameTypeCode_Val },
                                    new ProcessMessageParameter { Name = "PTR269", Value = currencyCode_Val },
                                }
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the usual tuple and context filter and fetches each kept tuple's populated-child
        /// map, but adds no messages.
        /// </summary>
        protected virtual void ValidateRPStatementOfDistribution_AddressDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2019 report)
        {
            var seenContexts = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    // The gate matches the other validators: the tuple needs a first child whose
                    // context is in contexts.
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        var popChildElementMap = tuple.PopulatedChildElementsMap;
                    }
                }
            }
        }

        /// <summary>
        /// Raises VR.PRIBEZA.GEN.436279 for each declaration name tuple whose usage code is not exactly
        /// "DeclarationSignatory". The full name is read but plays no part in the rule.
        /// </summary>
        protected virtual void ValidateRPDeclaration_PersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2019 report)
        {
            // Per-call set, not written to in this method.
            var seenContexts = new HashSet<string>();
            // A null collection means there are no declaration names to check.
            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    // Each declaration name tuple is judged on its own, and only when its first
                    // child is in an allowed context.
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        // The map supplies the usage and full-name children by their namespaced
                        // keys.
                        var popChildElementMap = tuple.PopulatedChildElementsMap;
                        bool isMatch = true;
                        SBRElement UsageCode_Element = null;
                        string UsageCode_Val = null;
                        SBRElement FullName_Element = null;
                        string FullName_Val = null;
                        // A missing or nil usage code leaves UsageCode_Val null, which then fails
                        // the comparison below.
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonUnstructuredName.Usage.Code", out UsageCode_Element) && !UsageCode_Element.IsNil)
                            UsageCode_Val = UsageCode_Element.Value;  // PTR260,DeclarationSignatory,PersonUnstructuredName.Usage.Code
                        // The full name element and its value are not used after this lookup.
                        if (popChildElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonUnstructuredName.FullName.Text", out FullName_Element) && !FullName_Element.IsNil)
                            FullName_Val = FullName_Element.Value;
                        // A single case-sensitive comparison. Example: "DeclarationSignatory"
                        // passes. "declarationsignatory" fails, and so does an absent usage code,
                        // because null != "DeclarationSignatory".
                        if (isMatch && UsageCode_Val != "DeclarationSignatory")

                        {
                            // Unlike the other messages, this one is placed at the usage code
                            // element itself. It falls back to the tuple path plus
                            // "/tns:PersonUnstructuredName.Usage.Code" when no such element was
                            // found. The value read, possibly null, is returned as PTR260.
                            errors.Add(new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.436279",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Declaration name must have a usage code of 'DeclarationSignatory'",
                                Location = UsageCode_Element == null ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonUnstructuredName.Usage.Code" : DeriveSbrElementLocation(UsageCode_Element, false),
                                Parameters = new ProcessMessageParameters
                                {
                                    new ProcessMessageParameter { Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.436279" },
                                    new ProcessMessageParameter { Name = "PTR260", Value = UsageCode_Val },
                                }
                            });
                        }
                    }
                }
            }
        }
    }
}
