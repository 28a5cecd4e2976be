/*
 * Checks the address, mail-recipient person-name and mail-recipient organisation-name tuples of a
 * PTR2017 XBRL report against business rules, adding a warning ProcessMessageDocument to the
 * caller's errors list for each broken rule. A tuple is considered only if its first child's
 * context is among the supplied contexts. Each known field is then looked up by its
 * namespace-qualified name in PopulatedChildElementsMap, and a nil or absent field leaves its
 * value null. The rules use presence checks, case-insensitive regex matches or exact string
 * comparisons, and each failing rule adds its own message, so one field can raise several
 * warnings.
 */
#pragma warning disable 0108 // new keyword hiding

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DataContracts;
using DocumentInterfaces;
using Au.Gov.Sbr.Xbrl.Metadata;

namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
    public partial class PTR2017Consumer
    {
        /// <summary>
        /// This method performs the Business Rule Validation for the form 'PTR2017' and the tuple collection 'RPAddressDetails'.
        /// </summary>
        /// <param name="errors">The list of the errors to be populated in case of validation failure.</param>
        /// <param name="tupleCollection">The tuple collection to be validated.</param>
        /// <param name="contexts">The XBRL contexts.</param>
        /// <param name="report">The XBRL report.</param>
        protected virtual void ValidateRPAddressDetailsCollection(
            List<ProcessMessageDocument> errors,
            IEnumerable<SBRElement> tupleCollection,
            IEnumerable<SBRContext> contexts,
            PTR2017 report)
        {
            var formsProcessed = new HashSet<string>();
            // A null collection means no tuples of this kind were supplied, and the method returns
            // without adding anything to errors.
            if (tupleCollection != null)
            {
                // Each tuple is checked on its own and every broken rule appends one message. A
                // single tuple can therefore add several warnings, and messages appear in tuple
                // order, then in rule order.
                foreach (var tupleElement in tupleCollection)
                {
                    /////
                    //// Business Filter
                    ///
                    if (true)
                    {
                        // A tuple is validated only when it has at least one child and its first
                        // child's context is among the supplied contexts. Only that first child is
                        // tested, so the whole tuple is kept or skipped on its basis. Tuples with
                        // no children, and any call with contexts null, produce no messages at all
                        // rather than a missing-data warning.
                        if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                        {
                            // Children are keyed by their namespace-qualified name, written as
                            // {namespace-URI}LocalName. Only populated children are in this map,
                            // so a field left out of the tuple simply fails the lookups below.
                            var children = tupleElement.PopulatedChildElementsMap;
                            // Nothing in this method sets validatableForm to false, so the rules
                            // gated on it depend only on the field values read below.
                            var validatableForm = true;

                            // Each field is tracked as a pair: the element found in the map and
                            // its text value. After the reads, a null element means the field was
                            // absent, while a non-null element with a null value means it was
                            // present but marked nil. The Location of each message relies on this
                            // difference.
                            SBRElement addressDetailsCurrencyCodeSbrElement = null;
                            string addressDetailsCurrencyCodeElementValue = null;
                            SBRElement addressDetailsUsageCodeSbrElement = null;
                            string addressDetailsUsageCodeElementValue = null;
                            SBRElement addressDetailsOverseasAddressIndicatorSbrElement = null;
                            // The indicator is held as a bool rather than a string. An absent or
                            // nil element and an explicit false therefore both end up as false and
                            // cannot be told apart later.
                            bool addressDetailsOverseasAddressIndicatorElementValue = default(bool);
                            SBRElement addressDetailsLine1TextSbrElement = null;
                            string addressDetailsLine1TextElementValue = null;
                            SBRElement addressDetailsLine2TextSbrElement = null;
                            string addressDetailsLine2TextElementValue = null;
                            SBRElement addressDetailsLine3TextSbrElement = null;
                            string addressDetailsLine3TextElementValue = null;
                            SBRElement addressDetailsLine4TextSbrElement = null;
                            string addressDetailsLine4TextElementValue = null;
                            SBRElement addressDetailsLocalityNameTextSbrElement = null;
                            string addressDetailsLocalityNameTextElementValue = null;
                            SBRElement addressDetailsPostcodeTextSbrElement = null;
                            string addressDetailsPostcodeTextElementValue = null;
                            SBRElement addressDetailsStateOrTerritoryCodeSbrElement = null;
                            string addressDetailsStateOrTerritoryCodeElementValue = null;
                            SBRElement addressDetailsCountryNameTextSbrElement = null;
                            string addressDetailsCountryNameTextElementValue = null;
                            SBRElement addressDetailsCountryCodeSbrElement = null;
                            string addressDetailsCountryCodeElementValue = null;



                            // TryGetValue assigns the out element even when that element is nil,
                            // so the element is kept for locating messages, but the IsNil test
                            // keeps its value null. Example: a nil Currency.Code leaves the value
                            // null, so rule 410148 fires and points at that nil element rather
                            // than at the tuple.
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.Currency.Code", out addressDetailsCurrencyCodeSbrElement)
                                && !addressDetailsCurrencyCodeSbrElement.IsNil )
                            {
                                // A present, non-nil element yields whatever text Value returns.
                                // The IsNullOrWhiteSpace checks below treat empty or
                                // whitespace-only text the same as a missing field.
                                addressDetailsCurrencyCodeElementValue = addressDetailsCurrencyCodeSbrElement.Value;
                            }
                            // Usage.Code is keyed under the pyde.02.01 namespace, while most
                            // sibling fields use pyde.02.00. The key must match the instance's
                            // element name exactly, or the lookup misses and the usage value stays
                            // null.
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.01.data}AddressDetails.Usage.Code", out addressDetailsUsageCodeSbrElement)
                                && !addressDetailsUsageCodeSbrElement.IsNil )
                            {
                                addressDetailsUsageCodeElementValue = addressDetailsUsageCodeSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.OverseasAddress.Indicator", out addressDetailsOverseasAddressIndicatorSbrElement)
                                && !addressDetailsOverseasAddressIndicatorSbrElement.IsNil )
                            {
                                // Only a present, non-nil element reaches the class's ToBoolean
                                // helper; otherwise the value keeps its default of false.
                                addressDetailsOverseasAddressIndicatorElementValue = ToBoolean(addressDetailsOverseasAddressIndicatorSbrElement.Value);
                            }
                            // The Line1 element read here later anchors the Location of rule
                            // 430307, whether or not its text is present.
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.Line1.Text", out addressDetailsLine1TextSbrElement)
                                && !addressDetailsLine1TextSbrElement.IsNil )
                            {
                                addressDetailsLine1TextElementValue = addressDetailsLine1TextSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.Line2.Text", out addressDetailsLine2TextSbrElement)
                                && !addressDetailsLine2TextSbrElement.IsNil )
                            {
                                addressDetailsLine2TextElementValue = addressDetailsLine2TextSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.Line3.Text", out addressDetailsLine3TextSbrElement)
                                && !addressDetailsLine3TextSbrElement.IsNil )
                            {
                                addressDetailsLine3TextElementValue = addressDetailsLine3TextSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.Line4.Text", out addressDetailsLine4TextSbrElement)
                                && !addressDetailsLine4TextSbrElement.IsNil )
                            {
                                addressDetailsLine4TextElementValue = addressDetailsLine4TextSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.LocalityName.Text", out addressDetailsLocalityNameTextSbrElement)
                                && !addressDetailsLocalityNameTextSbrElement.IsNil )
                            {
                                addressDetailsLocalityNameTextElementValue = addressDetailsLocalityNameTextSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.Postcode.Text", out addressDetailsPostcodeTextSbrElement)
                                && !addressDetailsPostcodeTextSbrElement.IsNil )
                            {
                                addressDetailsPostcodeTextElementValue = addressDetailsPostcodeTextSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.StateOrTerritory.Code", out addressDetailsStateOrTerritoryCodeSbrElement)
                                && !addressDetailsStateOrTerritoryCodeSbrElement.IsNil )
                            {
                                addressDetailsStateOrTerritoryCodeElementValue = addressDetailsStateOrTerritoryCodeSbrElement.Value;
                            }
                            // Country name and country code are keyed under the pyde.02.08
                            // namespace, unlike the pyde.02.00 and pyde.02.01 keys above.
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.08.data}AddressDetails.CountryName.Text", out addressDetailsCountryNameTextSbrElement)
                                && !addressDetailsCountryNameTextSbrElement.IsNil )
                            {
                                addressDetailsCountryNameTextElementValue = addressDetailsCountryNameTextSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.08.data}AddressDetails.Country.Code", out addressDetailsCountryCodeSbrElement)
                                && !addressDetailsCountryCodeSbrElement.IsNil )
                            {
                                addressDetailsCountryCodeElementValue = addressDetailsCountryCodeSbrElement.Value;
                            }



                            

                            /////
                            //// General Validation
                            ///
                           
                            if(
                              validatableForm
                              && string.IsNullOrWhiteSpace(addressDetailsCurrencyCodeElementValue)
                              )
                            {
                                // Fires when the currency code is absent, nil, empty or whitespace
                                // only. Location uses the currency element if the map held one,
                                // for example a nil or blank element. Otherwise it takes the
                                // tuple's location and appends
                                // /pyde.02.00:AddressDetails.Currency.Code, so the message still
                                // names the missing field.
                                errors.Add(new ProcessMessageDocument
                                {
                                    Code = "CMN.PRIBEZA.GEN.410148",
                                    Location = addressDetailsCurrencyCodeSbrElement != null ? DeriveSbrElementLocation(addressDetailsCurrencyCodeSbrElement, false) : DeriveSbrElementLocation(tupleElement, true) + "/pyde.02.00:AddressDetails.Currency.Code",
                                    Severity = ProcessMessageSeverity.Warning,
                                    Description = "Address Currency Code must be present if an Address is present.",
                                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410148" } }
                                });  
                            }            
                            // This check requires a non-blank value, so a missing currency code
                            // raises 410148 above but never 428202. The anchored pattern must
                            // match the whole value and ignores case: 'C' and 'p' pass, while 'X'
                            // or 'CP' fail.
                            if(
                              !string.IsNullOrWhiteSpace(addressDetailsCurrencyCodeElementValue)
                              && !(IsMatch(addressDetailsCurrencyCodeElementValue, "^(C|P)$", RegexOptions.IgnoreCase))
                              )
                            {
                                errors.Add(new ProcessMessageDocument
                                {
                                    Code = "CMN.PRIBEZA.GEN.428202",
                                    Location = addressDetailsCurrencyCodeSbrElement != null ? DeriveSbrElementLocation(addressDetailsCurrencyCodeSbrElement, false) : DeriveSbrElementLocation(tupleElement, true) + "/pyde.02.00:AddressDetails.Currency.Code",
                                    Severity = ProcessMessageSeverity.Warning,
                                    Description = "Address currency code must be \"C\" or \"P\"",
                                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.428202" } }
                                });  
                            }            
                            // Because && binds tighter than ||, this reads as (validatableForm and
                            // usage not POS/BUS) or (currency not C/P), so a bad currency code
                            // alone raises 430307. Both patterns ignore case. Example: usage 'bus'
                            // with currency 'c' passes. Usage 'POS' with currency 'X' fails here
                            // and also fails 428202, giving two warnings for one field.
                            if(
                              validatableForm
                              && !(IsMatch(addressDetailsUsageCodeElementValue, "^(POS|BUS)$", RegexOptions.IgnoreCase))
                              || (!(IsMatch(addressDetailsCurrencyCodeElementValue, "^(C|P)$", RegexOptions.IgnoreCase)))
                              )
                            {
                                // The message is located at the Line1 element, or at the tuple
                                // plus /pyde.02.00:AddressDetails.Line1.Text when Line1 is absent,
                                // even though the rule tests the usage and currency codes.
                                errors.Add(new ProcessMessageDocument
                                {
                                    Code = "CMN.PRIBEZA.GEN.430307",
                                    Location = addressDetailsLine1TextSbrElement != null ? DeriveSbrElementLocation(addressDetailsLine1TextSbrElement, false) : DeriveSbrElementLocation(tupleElement, true) + "/pyde.02.00:AddressDetails.Line1.Text",
                                    Severity = ProcessMessageSeverity.Warning,
                                    Description = "Address usage code must be 'POS' or 'BUS' and Currency Code must be 'C' or 'P'",
                                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.430307" } }
                                    ,LongDescription = "An address must have a Usage code 'POS' (postal) or 'BUS' (business) and a Currency Code 'C' (current) or 'P' (previous). Please contact your software vendor in order to rectify this error."
                                });  
                            }                                 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method performs the Business Rule Validation for the form 'PTR2017' and the tuple collection 'RPAddressDetails'.
        /// </summary>
        /// <param name="errors">The list of the errors to be populated in case of validation failure.</param>
        /// <param name="tupleCollection">The tuple collection to be validated.</param>
        /// <param name="contexts">The XBRL contexts.</param>
        /// <param name="report">The XBRL report.</param>
        protected virtual void ValidateRPAddressDetailsCollection1(
            List<ProcessMessageDocument> errors,
            IEnumerable<SBRElement> tupleCollection,
            IEnumerable<SBRContext> contexts,
            PTR2017 report)
        {
            var formsProcessed = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {
                    /////
                    //// Business Filter
                    ///

                    if (true)
                    {
                        if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                        {
                            var children = tupleElement.PopulatedChildElementsMap;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method performs the Business Rule Validation for the form 'PTR2017' and the tuple collection 'RPMailRecipient_PersonNameDetails'.
        /// </summary>
        /// <param name="errors">The list of the errors to be populated in case of validation failure.</param>
        /// <param name="tupleCollection">The tuple collection to be validated.</param>
        /// <param name="contexts">The XBRL contexts.</param>
        /// <param name="report">The XBRL report.</param>
        protected virtual void ValidateRPMailRecipient_PersonNameDetailsCollection(
            List<ProcessMessageDocument> errors,
            IEnumerable<SBRElement> tupleCollection,
            IEnumerable<SBRContext> contexts,
            PTR2017 report)
        {
            var formsProcessed = new HashSet<string>();
            // With no tuples, nothing is validated and errors is left unchanged.
            if (tupleCollection != null)
            {
                // This variable is declared once for the loop but reassigned to a new
                // ProcessMessageDocument for every failing rule, so no message object is shared
                // between entries in errors.
                ProcessMessageDocument processMessage;
                foreach (var tupleElement in tupleCollection)
                {
                    /////
                    //// Business Filter
                    ///
                    if (true)
                    {
                        // This is the same filter as in the address validator: the first child's
                        // context must be in contexts, otherwise the tuple is skipped without a
                        // message.
                        if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                        {
                            var children = tupleElement.PopulatedChildElementsMap;
                            // validatableForm is not changed anywhere in this method, so it is
                            // true for every rule below.
                            var validatableForm = true;

                            // As in the address validator, the element variable records whether
                            // the field exists and the value variable records whether it has
                            // non-nil text.
                            SBRElement personNameDetailsPersonNameTypeCodeSbrElement = null;
                            string personNameDetailsPersonNameTypeCodeElementValue = null;
                            SBRElement personNameDetailsCurrencyCodeSbrElement = null;
                            string personNameDetailsCurrencyCodeElementValue = null;
                            SBRElement personNameDetailsUsageCodeSbrElement = null;
                            string personNameDetailsUsageCodeElementValue = null;
                            SBRElement personNameDetailsTitleTextSbrElement = null;
                            string personNameDetailsTitleTextElementValue = null;
                            SBRElement personNameDetailsNameSuffixTextSbrElement = null;
                            string personNameDetailsNameSuffixTextElementValue = null;
                            SBRElement personNameDetailsFamilyNameTextSbrElement = null;
                            string personNameDetailsFamilyNameTextElementValue = null;
                            SBRElement personNameDetailsGivenNameTextSbrElement = null;
                            string personNameDetailsGivenNameTextElementValue = null;
                            SBRElement personNameDetailsOtherGivenNameTextSbrElement = null;
                            string personNameDetailsOtherGivenNameTextElementValue = null;



                            // A nil element is kept in the element variable but leaves the value
                            // null, which both 410216 and 430310 then treat as missing.
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}PersonNameDetails.PersonNameType.Code", out personNameDetailsPersonNameTypeCodeSbrElement)
                                && !personNameDetailsPersonNameTypeCodeSbrElement.IsNil )
                            {
                                personNameDetailsPersonNameTypeCodeElementValue = personNameDetailsPersonNameTypeCodeSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}PersonNameDetails.Currency.Code", out personNameDetailsCurrencyCodeSbrElement)
                                && !personNameDetailsCurrencyCodeSbrElement.IsNil )
                            {
                                personNameDetailsCurrencyCodeElementValue = personNameDetailsCurrencyCodeSbrElement.Value;
                            }
                            // Usage.Code for person names is keyed under pyde.02.05, not
                            // pyde.02.00 like the other name fields. The key must match exactly,
                            // or the usage value stays null and rule 430310 fires.
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.05.data}PersonNameDetails.Usage.Code", out personNameDetailsUsageCodeSbrElement)
                                && !personNameDetailsUsageCodeSbrElement.IsNil )
                            {
                                personNameDetailsUsageCodeElementValue = personNameDetailsUsageCodeSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}PersonNameDetails.Title.Text", out personNameDetailsTitleTextSbrElement)
                                && !personNameDetailsTitleTextSbrElement.IsNil )
                            {
                                personNameDetailsTitleTextElementValue = personNameDetailsTitleTextSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}PersonNameDetails.NameSuffix.Text", out personNameDetailsNameSuffixTextSbrElement)
                                && !personNameDetailsNameSuffixTextSbrElement.IsNil )
                            {
                                personNameDetailsNameSuffixTextElementValue = personNameDetailsNameSuffixTextSbrElement.Value;
                            }
                            // The family name element anchors the Location of rule 430310 below.
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}PersonNameDetails.FamilyName.Text", out personNameDetailsFamilyNameTextSbrElement)
                                && !personNameDetailsFamilyNameTextSbrElement.IsNil )
                            {
                                personNameDetailsFamilyNameTextElementValue = personNameDetailsFamilyNameTextSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}PersonNameDetails.GivenName.Text", out personNameDetailsGivenNameTextSbrElement)
                                && !personNameDetailsGivenNameTextSbrElement.IsNil )
                            {
                                personNameDetailsGivenNameTextElementValue = personNameDetailsGivenNameTextSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}PersonNameDetails.OtherGivenName.Text", out personNameDetailsOtherGivenNameTextSbrElement)
                                && !personNameDetailsOtherGivenNameTextSbrElement.IsNil )
                            {
                                personNameDetailsOtherGivenNameTextElementValue = personNameDetailsOtherGivenNameTextSbrElement.Value;
                            }



                            

                            /////
                            //// General Validation
                            ///
                           
                            if(
                              validatableForm
                              && string.IsNullOrWhiteSpace(personNameDetailsPersonNameTypeCodeElementValue)
                              )
                            {
                                // Fires when the name type code is absent, nil, empty or
                                // whitespace. Location points at the element if the map held one,
                                // else at the tuple plus the qualified field name.
                                processMessage = new ProcessMessageDocument
                                {
                                    Code = "CMN.PRIBEZA.GEN.410216",
                                    Location = personNameDetailsPersonNameTypeCodeSbrElement != null ? DeriveSbrElementLocation(personNameDetailsPersonNameTypeCodeSbrElement, false) : DeriveSbrElementLocation(tupleElement, true) + "/pyde.02.00:PersonNameDetails.PersonNameType.Code",
                                    Severity = ProcessMessageSeverity.Warning,
                                    Description = "Person NameType code must be present",
                                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410216" } }
                                };
                                // The field value is appended after the RuleIdentifier parameter.
                                // When the element is absent or nil, this parameter carries a null
                                // value.
                                processMessage.Parameters.Add(new ProcessMessageParameter { Name = "PTR231", Value = personNameDetailsPersonNameTypeCodeElementValue });
                                errors.Add(processMessage);
                            }            
                            // These are exact, case-sensitive string comparisons, unlike the regex
                            // rules in the address validator, and any one mismatch fires the rule.
                            // Example: 'LGL', 'C' and 'MailRecipient' pass, while 'lgl' or a
                            // missing usage code fails. A missing type code therefore raises both
                            // 410216 and 430310.
                            if(
                              validatableForm
                              && (personNameDetailsPersonNameTypeCodeElementValue != @"LGL"
                              || personNameDetailsCurrencyCodeElementValue != @"C"
                              || personNameDetailsUsageCodeElementValue != @"MailRecipient")
                              )
                            {
                                // The message is located at the family name element, or at the
                                // tuple plus the family name field path when that element is
                                // absent, even though the rule tests the three code fields.
                                processMessage = new ProcessMessageDocument
                                {
                                    Code = "CMN.PRIBEZA.GEN.430310",
                                    Location = personNameDetailsFamilyNameTextSbrElement != null ? DeriveSbrElementLocation(personNameDetailsFamilyNameTextSbrElement, false) : DeriveSbrElementLocation(tupleElement, true) + "/pyde.02.00:PersonNameDetails.FamilyName.Text",
                                    Severity = ProcessMessageSeverity.Warning,
                                    Description = "Individual name Type code, Currency code and Usage code must be present and correct",
                                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.PTR.430310" } }
                                    ,LongDescription = "The name of the person to whom notices should be sent must have the Name Type code 'LGL' (legal), Currency Code 'C' (current) and Usage code 'MailRecipient'. Please contact your software vendor in order to rectify this error."
                                };
                                // The three tested values are attached after RuleIdentifier in the
                                // order PTR231, PTR233, PTR232, and any of them may be null.
                                processMessage.Parameters.Add(new ProcessMessageParameter { Name = "PTR231", Value = personNameDetailsPersonNameTypeCodeElementValue });
                                processMessage.Parameters.Add(new ProcessMessageParameter { Name = "PTR233", Value = personNameDetailsCurrencyCodeElementValue });
                                processMessage.Parameters.Add(new ProcessMessageParameter { Name = "PTR232", Value = personNameDetailsUsageCodeElementValue });
                                errors.Add(processMessage);
                            }                                 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method performs the Business Rule Validation for the form 'PTR2017' and the tuple collection 'RPMailRecipient_OrganisationNameDetails'.
        /// </summary>
        /// <param name="errors">The list of the errors to be populated in case of validation failure.</param>
        /// <param name="tupleCollection">The tuple collection to be validated.</param>
        /// <param name="contexts">The XBRL contexts.</param>
        /// <param name="report">The XBRL report.</param>
        protected virtual void ValidateRPMailRecipient_OrganisationNameDetailsCollection(
            List<ProcessMessageDocument> errors,
            IEnumerable<SBRElement> tupleCollection,
            IEnumerable<SBRContext> contexts,
            PTR2017 report)
        {
            var formsProcessed = new HashSet<string>();
            // A null collection adds no messages.
            if (tupleCollection != null)
            {
                // This variable is reassigned for each failing rule; each rule below builds and
                // adds its own message before the next rule runs.
                ProcessMessageDocument processMessage;
                foreach (var tupleElement in tupleCollection)
                {
                    /////
                    //// Business Filter
                    ///
                    if (true)
                    {
                        // Tuples are validated only when their first child's context appears in
                        // contexts. Tuples with no children, and any call with contexts null, are
                        // passed over silently.
                        if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                        {
                            var children = tupleElement.PopulatedChildElementsMap;
                            // validatableForm is never set to false here, so all four rules below
                            // depend only on the field values.
                            var validatableForm = true;

                            // Three fields are read. The element variables stay null when a field
                            // is absent, and the value variables stay null when it is absent or
                            // nil.
                            SBRElement organisationNameDetailsCurrencyCodeSbrElement = null;
                            string organisationNameDetailsCurrencyCodeElementValue = null;
                            SBRElement organisationNameDetailsOrganisationalNameTypeCodeSbrElement = null;
                            string organisationNameDetailsOrganisationalNameTypeCodeElementValue = null;
                            SBRElement organisationNameDetailsOrganisationalNameTextSbrElement = null;
                            string organisationNameDetailsOrganisationalNameTextElementValue = null;



                            // All three organisation name keys share the pyde.02.00 namespace. A
                            // nil element is kept for Location, but its value stays null.
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}OrganisationNameDetails.Currency.Code", out organisationNameDetailsCurrencyCodeSbrElement)
                                && !organisationNameDetailsCurrencyCodeSbrElement.IsNil )
                            {
                                organisationNameDetailsCurrencyCodeElementValue = organisationNameDetailsCurrencyCodeSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}OrganisationNameDetails.OrganisationalNameType.Code", out organisationNameDetailsOrganisationalNameTypeCodeSbrElement)
                                && !organisationNameDetailsOrganisationalNameTypeCodeSbrElement.IsNil )
                            {
                                organisationNameDetailsOrganisationalNameTypeCodeElementValue = organisationNameDetailsOrganisationalNameTypeCodeSbrElement.Value;
                            }
                            // The organisation name text element anchors the Location of rule
                            // 430304 below.
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}OrganisationNameDetails.OrganisationalName.Text", out organisationNameDetailsOrganisationalNameTextSbrElement)
                                && !organisationNameDetailsOrganisationalNameTextSbrElement.IsNil )
                            {
                                organisationNameDetailsOrganisationalNameTextElementValue = organisationNameDetailsOrganisationalNameTextSbrElement.Value;
                            }



                            

                            /////
                            //// General Validation
                            ///
                           
                            if(
                              validatableForm
                              && string.IsNullOrWhiteSpace(organisationNameDetailsCurrencyCodeElementValue)
                              )
                            {
                                // Fires when the currency code is absent, nil, empty or
                                // whitespace. Such a value also fails 430304 below, which compares
                                // it exactly with 'C'.
                                processMessage = new ProcessMessageDocument
                                {
                                    Code = "CMN.PRIBEZA.GEN.410140",
                                    Location = organisationNameDetailsCurrencyCodeSbrElement != null ? DeriveSbrElementLocation(organisationNameDetailsCurrencyCodeSbrElement, false) : DeriveSbrElementLocation(tupleElement, true) + "/pyde.02.00:OrganisationNameDetails.Currency.Code",
                                    Severity = ProcessMessageSeverity.Warning,
                                    Description = "Organisation Name Currency Code must be present",
                                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410140" } }
                                };
                                // PTR280 carries the currency value, which is null here when the
                                // element is absent or nil.
                                processMessage.Parameters.Add(new ProcessMessageParameter { Name = "PTR280", Value = organisationNameDetailsCurrencyCodeElementValue });
                                errors.Add(processMessage);
                            }            
                            // This check is independent of the currency check above, so a tuple
                            // missing both codes receives both 410140 and 410147.
                            if(
                              validatableForm
                              && string.IsNullOrWhiteSpace(organisationNameDetailsOrganisationalNameTypeCodeElementValue)
                              )
                            {
                                // Location points at the type code element when the map held one,
                                // otherwise at the tuple plus the OrganisationalNameType.Code
                                // field path.
                                processMessage = new ProcessMessageDocument
                                {
                                    Code = "CMN.PRIBEZA.GEN.410147",
                                    Location = organisationNameDetailsOrganisationalNameTypeCodeSbrElement != null ? DeriveSbrElementLocation(organisationNameDetailsOrganisationalNameTypeCodeSbrElement, false) : DeriveSbrElementLocation(tupleElement, true) + "/pyde.02.00:OrganisationNameDetails.OrganisationalNameType.Code",
                                    Severity = ProcessMessageSeverity.Warning,
                                    Description = "Name Type Code must be present if Name of the Interposed Entity is present.",
                                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410147" } }
                                };
                                // PTR234 carries the type code value, which is null when the
                                // element is absent or nil.
                                processMessage.Parameters.Add(new ProcessMessageParameter { Name = "PTR234", Value = organisationNameDetailsOrganisationalNameTypeCodeElementValue });
                                errors.Add(processMessage);
                            }            
                            // Only non-blank values are pattern-checked, so a blank currency is
                            // reported by 410140 alone, not here. Matching ignores case: 'c'
                            // passes this rule but still fails the exact 'C' comparison in 430304.
                            if(
                              !string.IsNullOrWhiteSpace(organisationNameDetailsCurrencyCodeElementValue)
                              && !(IsMatch(organisationNameDetailsCurrencyCodeElementValue, "^(C|P)$", RegexOptions.IgnoreCase))
                              )
                            {
                                processMessage = new ProcessMessageDocument
                                {
                                    Code = "CMN.PRIBEZA.GEN.430850",
                                    Location = organisationNameDetailsCurrencyCodeSbrElement != null ? DeriveSbrElementLocation(organisationNameDetailsCurrencyCodeSbrElement, false) : DeriveSbrElementLocation(tupleElement, true) + "/pyde.02.00:OrganisationNameDetails.Currency.Code",
                                    Severity = ProcessMessageSeverity.Warning,
                                    Description = "Orgnaisation name Currency code must be 'C' or 'P'",
                                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.430850" } }
                                    ,LongDescription = "Organisation Name Details Currency Code must be 'C' for current organisation name or 'P' for previous organisation name"
                                };
                                // This is the same PTR280 parameter as in rule 410140, here always
                                // holding the non-blank value that failed the pattern.
                                processMessage.Parameters.Add(new ProcessMessageParameter { Name = "PTR280", Value = organisationNameDetailsCurrencyCodeElementValue });
                                errors.Add(processMessage);
                            }            
                            // These are exact, case-sensitive comparisons, and either mismatch
                            // fires the rule. Examples: 'MN' with 'C' passes. 'MN' with 'P' passes
                            // 430850 but fails here. 'mn' with 'C' fails here, as does any missing
                            // code.
                            if(
                              validatableForm
                              && (organisationNameDetailsOrganisationalNameTypeCodeElementValue != @"MN"
                              || organisationNameDetailsCurrencyCodeElementValue != @"C")
                              )
                            {
                                // The message is located at the organisation name text element, or
                                // at the tuple plus that field's path when it is absent, even
                                // though the rule tests the type and currency codes.
                                processMessage = new ProcessMessageDocument
                                {
                                    Code = "CMN.PRIBEZA.GEN.430304",
                                    Location = organisationNameDetailsOrganisationalNameTextSbrElement != null ? DeriveSbrElementLocation(organisationNameDetailsOrganisationalNameTextSbrElement, false) : DeriveSbrElementLocation(tupleElement, true) + "/pyde.02.00:OrganisationNameDetails.OrganisationalName.Text",
                                    Severity = ProcessMessageSeverity.Warning,
                                    Description = "Organisation Name Type code must be 'MN' and Currency Code must be 'C'",
                                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.PTR.430304" } }
                                    ,LongDescription = "The name of the non-individual partner to whom notices should be sent must have the Name Type code 'MN' (main) and Currency Code 'C' (current). Please contact your software vendor in order to rectify this error."
                                };
                                // Both tested values are attached after RuleIdentifier, type code
                                // first and then currency, and either may be null.
                                processMessage.Parameters.Add(new ProcessMessageParameter { Name = "PTR234", Value = organisationNameDetailsOrganisationalNameTypeCodeElementValue });
                                processMessage.Parameters.Add(new ProcessMessageParameter { Name = "PTR280", Value = organisationNameDetailsCurrencyCodeElementValue });
                                errors.Add(processMessage);
                            }                                 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method performs the Business Rule Validation for the form 'PTR2017' and the tuple collection 'RPOrganisationNameDetails'.
        /// </summary>
        /// <param name="errors">The list of the errors to be populated in case of validation failure.</param>
        /// <param name="tupleCollection">The tuple collection to be validated.</param>
        /// <param name="contexts">The XBRL contexts.</param>
        /// <param name="report">The XBRL report.</param>
        protected virtual void ValidateRPOrganisationNameDetailsCollection2(
            List<ProcessMessageDocument> errors,
            IEnumerable<SBRElement> tupleCollection,
            IEnumerable<SBRContext> contexts,
            PTR2017 report)
        {
            var formsProcessed = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {
                    /////
                    //// Business Filter
                    ///

                    if (true)
                    {
                        if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                        {
                            var children = tupleElement.PopulatedChildElementsMap;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method performs the Business Rule Validation for the form 'PTR2017' and the tuple collection 'RPAddressDetails'.
        /// </summary>
        /// <param name="errors">The list of the errors to be populated in case of validation failure.</param>
        /// <param name="tupleCollection">The tuple collection to be validated.</param>
        /// <param name="contexts">The XBRL contexts.</param>
        /// <param name="report">The XBRL report.</param>
        protected virtual void ValidateRPAddressDetailsCollection2(
            List<ProcessMessageDocument> errors,
            IEnumerable<SBRElement> tupleCollection,
            IEnumerable<SBRContext> contexts,
            PTR2017 report)
        {
            var formsProcessed = new HashSet<string>();
            // A null collection adds no messages.
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {
                    /////
                    //// Business Filter
                    ///

                    if (true)
                    {
                        // This is the same first-child context filter as in the other validators
                        // in this file.
                        if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                        {
                            var children = tupleElement.PopulatedChildElementsMap;
                            // validatableForm is never set to false here, so the single rule below
                            // depends only on the usage and currency values.
                            var validatableForm = true;

                            // The same address fields are read with the same keys and the same nil
                            // handling as in ValidateRPAddressDetailsCollection.
                            SBRElement addressDetailsCurrencyCodeSbrElement = null;
                            string addressDetailsCurrencyCodeElementValue = null;
                            SBRElement addressDetailsUsageCodeSbrElement = null;
                            string addressDetailsUsageCodeElementValue = null;
                            SBRElement addressDetailsOverseasAddressIndicatorSbrElement = null;
                            bool addressDetailsOverseasAddressIndicatorElementValue = default(bool);
                            SBRElement addressDetailsLine1TextSbrElement = null;
                            string addressDetailsLine1TextElementValue = null;
                            SBRElement addressDetailsLine2TextSbrElement = null;
                            string addressDetailsLine2TextElementValue = null;
                            SBRElement addressDetailsLine3TextSbrElement = null;
                            string addressDetailsLine3TextElementValue = null;
                            SBRElement addressDetailsLine4TextSbrElement = null;
                            string addressDetailsLine4TextElementValue = null;
                            SBRElement addressDetailsLocalityNameTextSbrElement = null;
                            string addressDetailsLocalityNameTextElementValue = null;
                            SBRElement addressDetailsPostcodeTextSbrElement = null;
                            string addressDetailsPostcodeTextElementValue = null;
                            SBRElement addressDetailsStateOrTerritoryCodeSbrElement = null;
                            string addressDetailsStateOrTerritoryCodeElementValue = null;
                            SBRElement addressDetailsCountryNameTextSbrElement = null;
                            string addressDetailsCountryNameTextElementValue = null;
                            SBRElement addressDetailsCountryCodeSbrElement = null;
                            string addressDetailsCountryCodeElementValue = null;



                            // A nil or absent currency element leaves the value null. Null never
                            // equals 'P', so such a tuple cannot raise 430306.
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.Currency.Code", out addressDetailsCurrencyCodeSbrElement)
                                && !addressDetailsCurrencyCodeSbrElement.IsNil )
                            {
                                addressDetailsCurrencyCodeElementValue = addressDetailsCurrencyCodeSbrElement.Value;
                            }
                            // Usage.Code uses the pyde.02.01 key here too. If the key missed,
                            // usage would stay null and the rule below could never fire.
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.01.data}AddressDetails.Usage.Code", out addressDetailsUsageCodeSbrElement)
                                && !addressDetailsUsageCodeSbrElement.IsNil )
                            {
                                addressDetailsUsageCodeElementValue = addressDetailsUsageCodeSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.OverseasAddress.Indicator", out addressDetailsOverseasAddressIndicatorSbrElement)
                                && !addressDetailsOverseasAddressIndicatorSbrElement.IsNil )
                            {
                                addressDetailsOverseasAddressIndicatorElementValue = ToBoolean(addressDetailsOverseasAddressIndicatorSbrElement.Value);
                            }
                            // The Line1 element anchors the Location of the 430306 message below.
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.Line1.Text", out addressDetailsLine1TextSbrElement)
                                && !addressDetailsLine1TextSbrElement.IsNil )
                            {
                                addressDetailsLine1TextElementValue = addressDetailsLine1TextSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.Line2.Text", out addressDetailsLine2TextSbrElement)
                                && !addressDetailsLine2TextSbrElement.IsNil )
                            {
                                addressDetailsLine2TextElementValue = addressDetailsLine2TextSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.Line3.Text", out addressDetailsLine3TextSbrElement)
                                && !addressDetailsLine3TextSbrElement.IsNil )
                            {
                                addressDetailsLine3TextElementValue = addressDetailsLine3TextSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.Line4.Text", out addressDetailsLine4TextSbrElement)
                                && !addressDetailsLine4TextSbrElement.IsNil )
                            {
                                addressDetailsLine4TextElementValue = addressDetailsLine4TextSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.LocalityName.Text", out addressDetailsLocalityNameTextSbrElement)
                                && !addressDetailsLocalityNameTextSbrElement.IsNil )
                            {
                                addressDetailsLocalityNameTextElementValue = addressDetailsLocalityNameTextSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.Postcode.Text", out addressDetailsPostcodeTextSbrElement)
                                && !addressDetailsPostcodeTextSbrElement.IsNil )
                            {
                                addressDetailsPostcodeTextElementValue = addressDetailsPostcodeTextSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}AddressDetails.StateOrTerritory.Code", out addressDetailsStateOrTerritoryCodeSbrElement)
                                && !addressDetailsStateOrTerritoryCodeSbrElement.IsNil )
                            {
                                addressDetailsStateOrTerritoryCodeElementValue = addressDetailsStateOrTerritoryCodeSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.08.data}AddressDetails.CountryName.Text", out addressDetailsCountryNameTextSbrElement)
                                && !addressDetailsCountryNameTextSbrElement.IsNil )
                            {
                                addressDetailsCountryNameTextElementValue = addressDetailsCountryNameTextSbrElement.Value;
                            }
                            if (children.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.08.data}AddressDetails.Country.Code", out addressDetailsCountryCodeSbrElement)
                                && !addressDetailsCountryCodeSbrElement.IsNil )
                            {
                                addressDetailsCountryCodeElementValue = addressDetailsCountryCodeSbrElement.Value;
                            }



                            

                            /////
                            //// General Validation
                            ///
                           
                            if(
                              validatableForm
                              && (addressDetailsUsageCodeElementValue == @"BUS"
                              && addressDetailsCurrencyCodeElementValue == @"P")
                              )
                            {
                                // Fires only for exactly 'BUS' together with exactly 'P'. The
                                // comparisons are case-sensitive, so 'bus' with 'P', or 'BUS' with
                                // 'p', raises nothing here, even though the regex checks in
                                // ValidateRPAddressDetailsCollection use IgnoreCase. Location is
                                // the Line1 element, or the tuple plus the Line1 field path when
                                // Line1 is absent.
                                errors.Add(new ProcessMessageDocument
                                {
                                    Code = "CMN.PRIBEZA.GEN.430306",
                                    Location = addressDetailsLine1TextSbrElement != null ? DeriveSbrElementLocation(addressDetailsLine1TextSbrElement, false) : DeriveSbrElementLocation(tupleElement, true) + "/pyde.02.00:AddressDetails.Line1.Text",
                                    Severity = ProcessMessageSeverity.Warning,
                                    Description = "Business address Currency code must be 'C'",
                                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.430306" } }
                                    ,LongDescription = "The Business address of main business must have Currency Code 'C' (current). Please contact your software vendor in order to rectify this error."
                                });  
                            }                                 
                        }
                    }
                }
            }
        }
    }
}

#pragma warning restore 0108 // new keyword hiding
