/*
 * Validates the tuple collections of a report and appends error messages to a list the caller
 * passes in. Each method walks one tuple collection and skips any tuple whose first child's
 * context is not among the given contexts. It reads the tuple's populated children by
 * namespace-qualified name and converts non-nil values to string, bool, decimal or DateTime before
 * testing rule conditions on them. A failing rule adds one ProcessMessageDocument whose Location
 * points at the offending element, or at the path a missing element would take under the tuple,
 * along with a RuleIdentifier parameter and sometimes parameters that echo the tested values. The
 * errors list is the only state the methods share, and only the declaration check reads the
 * report, for its INTExists flag.
 */
using Au.Gov.Sbr.Xbrl.Metadata;

using DataContracts;
using DocumentInterfaces;
using System.Security.Cryptography;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
    public partial class TRT2021Consumer
    {
        /// <summary>
        /// Checks each beneficiary address tuple that passes the context filter. The usage code
        /// must be RES or BUS (VR.PRIBEZA.TRT.432599) and the currency code C or P (VR.PRIBEZA.TRT.432795).
        /// One tuple can add up to two messages. Errors are only appended; existing entries are
        /// never removed or reordered.
        /// </summary>
        protected virtual void ValidateRPStatementOfDistributionToBeneficiary_AddressDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2021 report)
        {
            HashSet<string> tupleHighestOrderElementNamespaceAndNames = new HashSet<string>();

            // A null collection leaves nothing to check, so the method returns with errors
            // unchanged.
            if (tupleCollection != null)
            {
                // A null entry in the collection would throw a NullReferenceException on the next
                // line, where its ChildElements is read.
                foreach (SBRElement tuple in tupleCollection)
                {
                    // Only the first child's context decides whether the tuple is checked. The ||
                    // tests run left to right, so the null and Count tests stop ChildElements[0]
                    // from being read on an empty list. With contexts null, every tuple is skipped
                    // and nothing is reported. Contains on an IEnumerable is the LINQ extension,
                    // which compares SBRContext values with the default equality comparer.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        // skip context check
                        continue;
                    }

                    // Keys in this map are the namespace in braces followed by the local element
                    // name, so each lookup below must spell its key exactly. An element absent
                    // from the map leaves its Element variable null. A nil element found in the
                    // map sets the Element variable but leaves the value null. The Location
                    // expressions in the rules depend on that difference.
                    IDictionary<string, SBRElement> childElements = tuple.PopulatedChildElementsMap;
                    // This flag is set to true and never changed in this method, so in the
                    // usage-code rule the outcome rests on the regex test alone.
                    bool checkElementPresent = true;
                    SBRElement addressDetailsUsageCodeElement = null;
                    // Each field pairs the element, which is kept for building Location, with its
                    // converted value. Both are declared inside the loop and start null, so
                    // nothing carries over from the previous tuple.
                    string addressDetailsUsageCode = null;
                    SBRElement addressDetailsCurrencyCodeElement = null;
                    string addressDetailsCurrencyCode = null;
                    SBRElement addressDetailsOverseasAddressIndicatorElement = null;
                    bool? addressDetailsOverseasIndicatorAddress = null;
                    SBRElement addressDetailsLine1TextElement = null;
                    string addressDetailsLine1Text = null;
                    SBRElement addressDetailsLine2TextElement = null;
                    string addressDetailsLine2Text = null;
                    SBRElement addressDetailsLine3TextElement = null;
                    string addressDetailsLine3Text = null;
                    SBRElement addressDetailsLine4TextElement = null;
                    string addressDetailsLine4Text = null;
                    SBRElement addressDetailsLocalityNameTextElement = null;
                    string addressDetailsLocalityNameText = null;
                    SBRElement addressDetailsPostcodeTextElement = null;
                    string addressDetailsPostcodeText = null;
                    SBRElement addressDetailsStateOrTerritoryCodeElement = null;
                    string addressDetailsStateOrTerritoryCode = null;
                    SBRElement addressDetailsCountryNameTextElement = null;
                    string addressDetailsCountryNameText = null;
                    SBRElement addressDetailsCountryCodeElement = null;
                    string addressDetailsCountryCode = null;

                    // Extract all fields in tuple
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Usage.Code", out addressDetailsUsageCodeElement))
                    {
                        // A nil usage element keeps the value null but leaves the element set, so
                        // a failing message points at that element rather than at the derived
                        // tuple path.
                        if (!addressDetailsUsageCodeElement.IsNil)
                            addressDetailsUsageCode = addressDetailsUsageCodeElement.Value;
                    }
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Currency.Code", out addressDetailsCurrencyCodeElement))
                    {
                        if (!addressDetailsCurrencyCodeElement.IsNil)
                            addressDetailsCurrencyCode = addressDetailsCurrencyCodeElement.Value;
                    }
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.OverseasAddress.Indicator", out addressDetailsOverseasAddressIndicatorElement))
                    {
                        // ToBoolean is a helper of this class. The nullable flag stays null when
                        // the element is absent or nil.
                        if (!addressDetailsOverseasAddressIndicatorElement.IsNil)
                            addressDetailsOverseasIndicatorAddress = ToBoolean(addressDetailsOverseasAddressIndicatorElement.Value);
                    }
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line1.Text", out addressDetailsLine1TextElement))
                    {
                        if (!addressDetailsLine1TextElement.IsNil)
                            addressDetailsLine1Text = addressDetailsLine1TextElement.Value;
                    }
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line2.Text", out addressDetailsLine2TextElement))
                    {
                        if (!addressDetailsLine2TextElement.IsNil)
                            addressDetailsLine2Text = addressDetailsLine2TextElement.Value;
                    }
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line3.Text", out addressDetailsLine3TextElement))
                    {
                        if (!addressDetailsLine3TextElement.IsNil)
                            addressDetailsLine3Text = addressDetailsLine3TextElement.Value;
                    }
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line4.Text", out addressDetailsLine4TextElement))
                    {
                        if (!addressDetailsLine4TextElement.IsNil)
                            addressDetailsLine4Text = addressDetailsLine4TextElement.Value;
                    }
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.LocalityName.Text", out addressDetailsLocalityNameTextElement))
                    {
                        if (!addressDetailsLocalityNameTextElement.IsNil)
                            addressDetailsLocalityNameText = addressDetailsLocalityNameTextElement.Value;
                    }
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Postcode.Text", out addressDetailsPostcodeTextElement))
                    {
                        if (!addressDetailsPostcodeTextElement.IsNil)
                            addressDetailsPostcodeText = addressDetailsPostcodeTextElement.Value;
                    }
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.StateOrTerritory.Code", out addressDetailsStateOrTerritoryCodeElement))
                    {
                        if (!addressDetailsStateOrTerritoryCodeElement.IsNil)
                            addressDetailsStateOrTerritoryCode = addressDetailsStateOrTerritoryCodeElement.Value;
                    }
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.CountryName.Text", out addressDetailsCountryNameTextElement))
                    {
                        if (!addressDetailsCountryNameTextElement.IsNil)
                            addressDetailsCountryNameText = addressDetailsCountryNameTextElement.Value;
                    }
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Country.Code", out addressDetailsCountryCodeElement))
                    {
                        if (!addressDetailsCountryCodeElement.IsNil)
                            addressDetailsCountryCode = addressDetailsCountryCodeElement.Value;
                    }
            
                    // Rules:
                    // VR.PRIBEZA.TRT.432599
                    if (checkElementPresent
                        && IsMatch(addressDetailsUsageCode, "^(RES|BUS)$", RegexOptions.IgnoreCase) == false)
                    {
                        // With the anchored pattern and IgnoreCase, "RES", "res" and "Bus" pass,
                        // while "RESI" or " RES" with a leading space fail. When the usage element
                        // is missing, Location is the tuple's derived path with
                        // "/tns:AddressDetails.Usage.Code" appended, which names where the element
                        // should have been.
                        errors.Add(
                            new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.TRT.432599",
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Address usage code must be 'RES' or 'BUS' .",
                                Location = addressDetailsUsageCodeElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Usage.Code" : DeriveSbrElementLocation(addressDetailsUsageCodeElement),
                                LongDescription = "An address must have a Usage code 'RES' (residential) or 'BUS' (business) for beneficiary. Please contact your software vendor in order to rectify this error.",
                                Parameters = new ProcessMessageParameters
                                {
                                     new ProcessMessageParameter
                                     {
                                         // The Code uses the CMN prefix and this parameter uses
                                         // the VR prefix with the same number 432599. The pair
                                         // lets a reader of the message trace it back to the rule.
                                         Name ="RuleIdentifier",
                                         Value = "VR.PRIBEZA.TRT.432599"
                                     }
                                }
                            }
                        );
                    }
                    // VR.PRIBEZA.TRT.432795
                    if (IsMatch(addressDetailsCurrencyCode,"^(C|P)$", RegexOptions.IgnoreCase)==false)
                    {
                        // The message code is the shared CMN.PRIBEZA.GEN.428202, while the
                        // RuleIdentifier parameter carries VR.PRIBEZA.TRT.432795, so anything matching
                        // on errors must use the one it expects. The pattern accepts exactly one
                        // letter, C or P, in either case. "CP" and an empty string fail the
                        // anchors.
                        errors.Add(
                            new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.428202",
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Address currency code must be \"C\" or \"P\"",
                                Location = addressDetailsCurrencyCodeElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Currency.Code" : DeriveSbrElementLocation(addressDetailsCurrencyCodeElement),
                                Parameters = new ProcessMessageParameters
                                {
                                     new ProcessMessageParameter
                                     {
                                         Name ="RuleIdentifier",
                                         Value = "VR.PRIBEZA.TRT.432795"
                                     }
                                }
                            }
                        );
                    }
                }
            }

        }
        /// <summary>
        /// Applies the same tuple and context filter as the address check and fetches each tuple's
        /// child map, but has no rule tests. No message is added to errors, whatever the tuples
        /// hold.
        /// </summary>
        protected virtual void ValidateRPStatementOfDistributionToBeneficiary_AddressDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2021 report)
        {
            HashSet<string> tupleHighestOrderElementNamespaceAndNames = new HashSet<string>();

            if (tupleCollection != null)
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    // Same filter as the other methods: a tuple is skipped if it has no children,
                    // if contexts is null, or if its first child's context is outside contexts.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        // skip context check
                        continue;
                    }

                    IDictionary<string, SBRElement> childElements = tuple.PopulatedChildElementsMap;
                }
            }

        }
        /// <summary>
        /// Requires each declaration name tuple in the filtered contexts to carry the usage code
        /// DeclarationSignatory. One error is appended for each tuple that does not.
        /// </summary>
        protected virtual void ValidateRPDeclaration_PersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2021 report)
        {
            HashSet<string> tupleHighestOrderElementNamespaceAndNames = new HashSet<string>();

            if (tupleCollection != null)
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    // Same context filter as above, so a declaration name whose first child sits
                    // in another context is never tested.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        // skip context check
                        continue;
                    }

                    // The lookups below use the same namespace-in-braces key form as the address
                    // check.
                    IDictionary<string, SBRElement> childElements = tuple.PopulatedChildElementsMap;
                    // As in the address check, this flag stays true, so only the string comparison
                    // decides the rule.
                    bool checkElementPresent = true;
                    SBRElement personUnstructuredNameUsageCodeElement = null;
                    string personUnstructuredNameUsageCode = null;
                    SBRElement personUnstructuredNameFullNameTextElement = null;
                    string personUnstructuredNameFullNameText = null;

                    // Extract all fields in tuple
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonUnstructuredName.Usage.Code", out personUnstructuredNameUsageCodeElement))
                    {
                        // A nil usage code leaves the value null, and the rule below treats that
                        // the same as a wrong code.
                        if (!personUnstructuredNameUsageCodeElement.IsNil)
                            personUnstructuredNameUsageCode = personUnstructuredNameUsageCodeElement.Value;
                    }
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonUnstructuredName.FullName.Text", out personUnstructuredNameFullNameTextElement))
                    {
                        if (!personUnstructuredNameFullNameTextElement.IsNil)
                            personUnstructuredNameFullNameText = personUnstructuredNameFullNameTextElement.Value;
                    }
            
                    // Rules:
                    // VR.PRIBEZA.GEN.436279
                    if (checkElementPresent
                        && personUnstructuredNameUsageCode!="DeclarationSignatory")
                    {
                        // The != operator on strings compares ordinally and case-sensitively. A
                        // null, absent or nil usage code raises this error, and so does
                        // "declarationSignatory" with a lower-case d. Only the exact text passes.
                        errors.Add(
                            new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.436279",
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Declaration name must have a usage code of 'DeclarationSignatory'",
                                Location = personUnstructuredNameUsageCodeElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonUnstructuredName.Usage.Code" : DeriveSbrElementLocation(personUnstructuredNameUsageCodeElement),
                                Parameters = new ProcessMessageParameters
                                {
                                     new ProcessMessageParameter
                                     {
                                         Name ="RuleIdentifier",
                                         Value = "VR.PRIBEZA.GEN.436279"
                                     }
                                }
                            }
                        );
                            // errors[errors.Count - 1] is the message added just above, so this
                            // Add must stay directly after it. The TRT388 parameter echoes the raw
                            // usage code, which is null when the element was absent or nil.
                            errors[errors.Count - 1].Parameters.Add(
                                new ProcessMessageParameter { Name = "TRT388", Value = personUnstructuredNameUsageCode }
                            );
                    }
                }
            }

        }
        /// <summary>
        /// Checks reporting-party declaration tuples. Its one rule applies only when the report's
        /// INTExists is false, and it then requires the statement type code TrueAndCorrect.
        /// </summary>
        protected virtual void ValidateRPDeclarationCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2021 report)
        {
            HashSet<string> tupleHighestOrderElementNamespaceAndNames = new HashSet<string>();

            if (tupleCollection != null)
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    // Tuples outside the given contexts are skipped before any value is parsed, so
                    // a bad date in such a tuple never reaches DateTime.Parse.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        // skip context check
                        continue;
                    }

                    IDictionary<string, SBRElement> childElements = tuple.PopulatedChildElementsMap;
                    SBRElement declarationStatementTypeCodeElement = null;
                    string declarationStatementTypeCode = null;
                    SBRElement declarationStatementAcceptedIndicatorElement = null;
                    bool? declarationStatementAcceptedIndicator = null;
                    SBRElement declarationStatementTextElement = null;
                    string declarationStatementText = null;
                    SBRElement declarationSignatureDateElement = null;
                    DateTime? declarationSignatureDate = null;
                    SBRElement declarationSignatoryIdentifierTextElement = null;
                    string declarationSignatoryIdentifierText = null;

                    // Extract all fields in tuple
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.StatementType.Code", out declarationStatementTypeCodeElement))
                    {
                        if (!declarationStatementTypeCodeElement.IsNil)
                            declarationStatementTypeCode = declarationStatementTypeCodeElement.Value;
                    }
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.StatementAccepted.Indicator", out declarationStatementAcceptedIndicatorElement))
                    {
                        // The accepted indicator stays null when the element is absent or nil, and
                        // otherwise takes the result of ToBoolean.
                        if (!declarationStatementAcceptedIndicatorElement.IsNil)
                            declarationStatementAcceptedIndicator = ToBoolean(declarationStatementAcceptedIndicatorElement.Value);
                    }
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.Statement.Text", out declarationStatementTextElement))
                    {
                        if (!declarationStatementTextElement.IsNil)
                            declarationStatementText = declarationStatementTextElement.Value;
                    }
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.Signature.Date", out declarationSignatureDateElement))
                    {
                        // DateTime.Parse reads the text using the current culture and throws
                        // FormatException on text it cannot parse. That exception leaves this
                        // method before the rule runs for this tuple, so later tuples go
                        // unchecked.
                        if (!declarationSignatureDateElement.IsNil)
                            declarationSignatureDate = DateTime.Parse(declarationSignatureDateElement.Value);
                    }
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.SignatoryIdentifier.Text", out declarationSignatoryIdentifierTextElement))
                    {
                        if (!declarationSignatoryIdentifierTextElement.IsNil)
                            declarationSignatoryIdentifierText = declarationSignatoryIdentifierTextElement.Value;
                    }
            
                    // Rules:
                    // VR.PRIBEZA.GEN.438062
                    if (report.INTExists == false
                        && declarationStatementTypeCode!="TrueAndCorrect")
                    {
                        // With INTExists false, any value other than the exact, case-sensitive
                        // "TrueAndCorrect" fails, including a missing or nil code. With INTExists
                        // true, the condition is false and the tuple passes whatever its code
                        // holds.
                        errors.Add(
                            new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.438062",
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Declaration statement type code is required.",
                                Location = declarationStatementTypeCodeElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:Declaration.StatementType.Code" : DeriveSbrElementLocation(declarationStatementTypeCodeElement),
                                LongDescription = "If an Intermediary is not present, Reporting Party Declaration Statement Type Code must be supplied and must be \"TrueAndCorrect\".",
                                Parameters = new ProcessMessageParameters
                                {
                                     new ProcessMessageParameter
                                     {
                                         Name ="RuleIdentifier",
                                         Value = "VR.PRIBEZA.GEN.438062"
                                     }
                                }
                            }
                        );
                            // Appends the raw statement type code as TRT383 to the message added
                            // just above. The index is correct only while no other Add comes in
                            // between.
                            errors[errors.Count - 1].Parameters.Add(
                                new ProcessMessageParameter { Name = "TRT383", Value = declarationStatementTypeCode }
                            );
                    }
                }
            }

        }
        /// <summary>
        /// Checks death benefit lump sum tuples. At least one of the taxed or untaxed amounts must
        /// be present, the death benefit indicator must be true and the beneficiary type code must
        /// be "O". Otherwise one error is appended, with the four tested values as parameters.
        /// </summary>
        protected virtual void ValidateRPJAUSSuperannuationLumpSumWithholdingPaymentDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2021 report)
        {
            HashSet<string> tupleHighestOrderElementNamespaceAndNames = new HashSet<string>();

            if (tupleCollection != null)
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    // Same context filter. Amounts in skipped tuples are never parsed.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        // skip context check
                        continue;
                    }

                    IDictionary<string, SBRElement> childElements = tuple.PopulatedChildElementsMap;
                    // Always true here, so the rule condition after it alone decides whether the
                    // error is raised.
                    bool checkElementPresent = true;
                    SBRElement superannuationBenefitDeathBenefitLumpSumPaymentTaxedElementAmountElement = null;
                    decimal? superannuationBenefitDeathBenefitLumpSumPaymentTaxedElementAmount = null;
                    SBRElement superannuationBenefitDeathBenefitLumpSumPaymentUntaxedElementAmountElement = null;
                    decimal? superannuationBenefitDeathBenefitLumpSumPaymentUntaxedElementAmount = null;
                    SBRElement insuranceBenefitsDeathBenefitIndicatorElement = null;
                    bool? insuranceBenefitsDeathBenefitIndicator = null;
                    SBRElement insuranceBenefitsBeneficiaryTypeCodeElement = null;
                    string insuranceBenefitsBeneficiaryTypeCode = null;

                    // Extract all fields in tuple
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}SuperannuationBenefit.DeathBenefitLumpSumPaymentTaxedElement.Amount", out superannuationBenefitDeathBenefitLumpSumPaymentTaxedElementAmountElement))
                    {
                        // decimal.Parse uses the current culture. It throws FormatException on
                        // text it cannot read and OverflowException on a value beyond the decimal
                        // range, and either exception leaves this method.
                        if (!superannuationBenefitDeathBenefitLumpSumPaymentTaxedElementAmountElement.IsNil)
                            superannuationBenefitDeathBenefitLumpSumPaymentTaxedElementAmount = decimal.Parse(superannuationBenefitDeathBenefitLumpSumPaymentTaxedElementAmountElement.Value);
                    }
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}SuperannuationBenefit.DeathBenefitLumpSumPaymentUntaxedElement.Amount", out superannuationBenefitDeathBenefitLumpSumPaymentUntaxedElementAmountElement))
                    {
                        // The untaxed amount is parsed the same way. Because the rule accepts
                        // either amount, a tuple needs just one of the two to be non-nil.
                        if (!superannuationBenefitDeathBenefitLumpSumPaymentUntaxedElementAmountElement.IsNil)
                            superannuationBenefitDeathBenefitLumpSumPaymentUntaxedElementAmount = decimal.Parse(superannuationBenefitDeathBenefitLumpSumPaymentUntaxedElementAmountElement.Value);
                    }
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}InsuranceBenefits.DeathBenefit.Indicator", out insuranceBenefitsDeathBenefitIndicatorElement))
                    {
                        if (!insuranceBenefitsDeathBenefitIndicatorElement.IsNil)
                            insuranceBenefitsDeathBenefitIndicator = ToBoolean(insuranceBenefitsDeathBenefitIndicatorElement.Value);
                    }
                    // The beneficiary type code is kept as raw text, and the rule compares it
                    // exactly.
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}InsuranceBenefits.BeneficiaryType.Code", out insuranceBenefitsBeneficiaryTypeCodeElement))
                    {
                        if (!insuranceBenefitsBeneficiaryTypeCodeElement.IsNil)
                            insuranceBenefitsBeneficiaryTypeCode = insuranceBenefitsBeneficiaryTypeCodeElement.Value;
                    }
            
                    // Rules:
                    // VR.PRIBEZA.TRT.432384
                    if (checkElementPresent
                        && ((superannuationBenefitDeathBenefitLumpSumPaymentTaxedElementAmount == null && superannuationBenefitDeathBenefitLumpSumPaymentUntaxedElementAmount == null)
                        || insuranceBenefitsDeathBenefitIndicator!=true
                        || insuranceBenefitsBeneficiaryTypeCode!="O"))
                    {
                        // Worked case: taxed 1500, untaxed absent, indicator true and type "O"
                        // give (false && true) || false || false, so no error is raised. With a
                        // lower-case "o" as the type, the ordinal != makes the third term true and
                        // the error fires. An absent or nil indicator is null, and null != true is
                        // true, so that fires too. Location always names the untaxed amount, even
                        // when only the taxed amount was supplied.
                        errors.Add(
                            new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.TRT.432384",
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Death benefit superannuation lump sum must be complete",
                                Location = superannuationBenefitDeathBenefitLumpSumPaymentUntaxedElementAmountElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:SuperannuationBenefit.DeathBenefitLumpSumPaymentUntaxedElement.Amount" : DeriveSbrElementLocation(superannuationBenefitDeathBenefitLumpSumPaymentUntaxedElementAmountElement),
                                LongDescription = "The 'Death benefit superannuation lump sum where the beneficiary is a non-dependant' must include a 'Taxed element' amount or 'Untaxed element' amount (or both), plus Beneficiary type code 'O', plus Death benefit indicator set to 'TRUE'",
                                Parameters = new ProcessMessageParameters
                                {
                                     new ProcessMessageParameter
                                     {
                                         // Same CMN and VR prefix pairing as the other rules, here
                                         // for 432384.
                                         Name ="RuleIdentifier",
                                         Value = "VR.PRIBEZA.TRT.432384"
                                     }
                                }
                            }
                        );
                            // The four parameters follow in the order TRT100, TRT101, TRT408,
                            // TRT410, and each attaches to the message added just above. The
                            // nullable amounts and flag go through GetValueOrEmpty.
                            errors[errors.Count - 1].Parameters.Add(
                                new ProcessMessageParameter { Name = "TRT100", Value = GetValueOrEmpty(superannuationBenefitDeathBenefitLumpSumPaymentTaxedElementAmount) }
                            );
                            errors[errors.Count - 1].Parameters.Add(
                                new ProcessMessageParameter { Name = "TRT101", Value = GetValueOrEmpty(superannuationBenefitDeathBenefitLumpSumPaymentUntaxedElementAmount) }
                            );
                            errors[errors.Count - 1].Parameters.Add(
                                new ProcessMessageParameter { Name = "TRT408", Value = GetValueOrEmpty(insuranceBenefitsDeathBenefitIndicator) }
                            );
                            // The type code is passed without conversion and may be null when the
                            // element was absent or nil.
                            errors[errors.Count - 1].Parameters.Add(
                                new ProcessMessageParameter { Name = "TRT410", Value = insuranceBenefitsBeneficiaryTypeCode }
                            );
                    }
                }
            }

        }
        /// <summary>
        /// Checks death benefit employment termination payment tuples with two independent rules.
        /// One tuple can add up to two errors, in the order the rules appear.
        /// </summary>
        protected virtual void ValidateRPJAUSEmploymentTerminationPaymentDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2021 report)
        {
            HashSet<string> tupleHighestOrderElementNamespaceAndNames = new HashSet<string>();

            if (tupleCollection != null)
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    // Same context filter as the other methods.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        // skip context check
                        continue;
                    }

                    IDictionary<string, SBRElement> childElements = tuple.PopulatedChildElementsMap;
                    // Always true, so the first rule is decided only by its three presence tests.
                    bool checkElementPresent = true;
                    SBRElement superannuationBenefitDeathBenefitEmploymentTerminationPaymentTaxableComponentAmountElement = null;
                    decimal? superannuationBenefitDeathBenefitEmploymentTerminationPaymentTaxableComponentAmount = null;
                    SBRElement insuranceBenefitsBeneficiaryTypeCodeElement = null;
                    string insuranceBenefitsBeneficiaryTypeCode = null;
                    SBRElement insuranceBenefitsDeathBenefitIndicatorElement = null;
                    bool? insuranceBenefitsDeathBenefitIndicator = null;

                    // Extract all fields in tuple
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}SuperannuationBenefit.DeathBenefitEmploymentTerminationPaymentTaxableComponent.Amount", out superannuationBenefitDeathBenefitEmploymentTerminationPaymentTaxableComponentAmountElement))
                    {
                        // Same culture-dependent decimal.Parse as above. An unreadable amount
                        // throws out of the method.
                        if (!superannuationBenefitDeathBenefitEmploymentTerminationPaymentTaxableComponentAmountElement.IsNil)
                            superannuationBenefitDeathBenefitEmploymentTerminationPaymentTaxableComponentAmount = decimal.Parse(superannuationBenefitDeathBenefitEmploymentTerminationPaymentTaxableComponentAmountElement.Value);
                    }
                    // This code feeds both rules below: a null test in the first and a pattern
                    // test in the second.
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}InsuranceBenefits.BeneficiaryType.Code", out insuranceBenefitsBeneficiaryTypeCodeElement))
                    {
                        if (!insuranceBenefitsBeneficiaryTypeCodeElement.IsNil)
                            insuranceBenefitsBeneficiaryTypeCode = insuranceBenefitsBeneficiaryTypeCodeElement.Value;
                    }
                    if (childElements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}InsuranceBenefits.DeathBenefit.Indicator", out insuranceBenefitsDeathBenefitIndicatorElement))
                    {
                        // The flag stays null when absent or nil, and the first rule then fails
                        // because null != true.
                        if (!insuranceBenefitsDeathBenefitIndicatorElement.IsNil)
                            insuranceBenefitsDeathBenefitIndicator = ToBoolean(insuranceBenefitsDeathBenefitIndicatorElement.Value);
                    }
            
                    // Rules:
                    // VR.PRIBEZA.TRT.432420
                    if (checkElementPresent
                        && (superannuationBenefitDeathBenefitEmploymentTerminationPaymentTaxableComponentAmount == null || insuranceBenefitsBeneficiaryTypeCode==null || insuranceBenefitsDeathBenefitIndicator!=true))
                    {
                        // Fires when the taxable amount is absent or nil, when the type code is
                        // null, or when the indicator is anything but true. Only null counts as a
                        // missing type code here. A type code holding a single space passes this
                        // test, and the next rule skips blank codes, so such a code raises neither
                        // error.
                        errors.Add(
                            new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.TRT.432420",
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Amount, type code and indicator must be present for a death benefit ETP",
                                Location = superannuationBenefitDeathBenefitEmploymentTerminationPaymentTaxableComponentAmountElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:SuperannuationBenefit.DeathBenefitEmploymentTerminationPaymentTaxableComponent.Amount" : DeriveSbrElementLocation(superannuationBenefitDeathBenefitEmploymentTerminationPaymentTaxableComponentAmountElement),
                                LongDescription = "For each Death benefit employment termination payment, an amount, a type code - indicating 'd' - dependant or 'o' -non-dependant, and a death benefit indicator set to 'yes' (true), must all be present.",
                                Parameters = new ProcessMessageParameters
                                {
                                     new ProcessMessageParameter
                                     {
                                         // Same CMN and VR prefix pairing, here for 432420.
                                         Name ="RuleIdentifier",
                                         Value = "VR.PRIBEZA.TRT.432420"
                                     }
                                }
                            }
                        );
                    }
                    // VR.PRIBEZA.TRT.432597
                    if (!string.IsNullOrWhiteSpace(insuranceBenefitsBeneficiaryTypeCode) && IsMatch(insuranceBenefitsBeneficiaryTypeCode,"^(D|O)$", RegexOptions.IgnoreCase)==false)
                    {
                        // Runs only for a type code with some non-whitespace text. The anchored
                        // pattern with IgnoreCase accepts only a single D or O, so "d" passes and
                        // "DO" fails. Location names the amount element, or the tuple path for it,
                        // not the type code element.
                        errors.Add(
                            new DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.TRT.432597",
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "ETP payments can only be made to beneficiary type code \"D\" or \"O\"",
                                Location = superannuationBenefitDeathBenefitEmploymentTerminationPaymentTaxableComponentAmountElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:SuperannuationBenefit.DeathBenefitEmploymentTerminationPaymentTaxableComponent.Amount" : DeriveSbrElementLocation(superannuationBenefitDeathBenefitEmploymentTerminationPaymentTaxableComponentAmountElement),
                                Parameters = new ProcessMessageParameters
                                {
                                     new ProcessMessageParameter
                                     {
                                         // Rule identifier 432597. If the first rule also failed
                                         // for this tuple, this message follows that one in
                                         // errors.
                                         Name ="RuleIdentifier",
                                         Value = "VR.PRIBEZA.TRT.432597"
                                     }
                                }
                            }
                        );
                    }
                }
            }

        }
        /// <summary>
        /// Same filter and map lookup as the other method ending in 1. No rules follow, so it adds
        /// nothing to errors.
        /// </summary>
        protected virtual void ValidateRPJAUSEmploymentTerminationPaymentDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2021 report)
        {
            HashSet<string> tupleHighestOrderElementNamespaceAndNames = new HashSet<string>();

            if (tupleCollection != null)
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    // Tuples whose first child lies outside contexts are skipped, as in every
                    // method here.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        // skip context check
                        continue;
                    }

                    IDictionary<string, SBRElement> childElements = tuple.PopulatedChildElementsMap;
                }
            }

        }

        /// <summary>
        /// Static, so every consumer object shares one instance. A Regex instance can be used for
        /// matching from several threads. The pattern \s* matches runs of whitespace and also the
        /// empty string, so Replace with an empty replacement removes all whitespace, while IsMatch
        /// succeeds on any input.
        /// </summary>
        static System.Text.RegularExpressions.Regex StripWhitespace = new System.Text.RegularExpressions.Regex(@"\s*");
    }
}
