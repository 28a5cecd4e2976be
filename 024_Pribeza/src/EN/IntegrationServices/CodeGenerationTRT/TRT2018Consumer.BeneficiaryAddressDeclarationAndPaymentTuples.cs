/*
 * Validates tuples in a TRT2018 report held as XBRL elements: beneficiary address details,
 * declaration signatory names, declarations, superannuation lump sum death benefit payments and
 * death benefit employment termination payments. Each protected virtual validator takes the
 * caller's error list, a collection of tuple elements, the contexts that count and the report. It
 * skips tuples whose first child's context is not in that set, then reads each remaining tuple's
 * populated children by namespace-qualified concept name into local values. It then adds a
 * ProcessMessageDocument for each rule those values break. Absent and nil children both leave the
 * local value null. Results go back only through the errors list; every method returns void.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Text.RegularExpressions;



using DataContracts;
using DocumentInterfaces;

using Au.Gov.Sbr.Xbrl.Metadata;

namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
    public partial class TRT2018Consumer
    {
        /// <summary>
        /// The pattern \s* matches any run of zero or more whitespace characters, so Regex.Replace
        /// with an empty replacement would delete every space, tab and line break. Being static, it
        /// is built once per type and shared by every instance and call.
        /// </summary>
        private static Regex StripWhitespace = new Regex("\\s*");

        /// <summary>
        /// Checks each beneficiary address tuple against two independent rules: the usage code must
        /// be RES or BUS, and the currency code must be C or P. Because both tests run for every
        /// accepted tuple, one tuple can add zero, one or two errors. Being protected virtual, a
        /// derived consumer can override these checks.
        /// </summary>
        protected virtual void ValidateRPStatementOfDistributionToBeneficiary_AddressDetailsCollection(System.Collections.Generic.List<global::DataContracts.ProcessMessageDocument> errors, IEnumerable<global::Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<global::Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, TRT2018 report)
        {
            HashSet<string> conceptHierarchyVisited = new HashSet<string>(); // track concept tuple nodes which have been examined
            // A null collection adds no errors, and an empty one just skips the loop.
            if (tupleCollection != null)
            {
                foreach (SBRElement tuple  in tupleCollection)
                {
                    // A tuple is checked only if it has children and its first child's context is
                    // in contexts; the count test guards the [0] index. A null contexts skips
                    // every tuple. Only the first child's context is compared, and the other
                    // children's contexts are not examined.
                    if (tuple.ChildElements != null 
                        && tuple.ChildElements.Count > 0 
                        && contexts != null && contexts.Contains(tuple.ChildElements[0].Context)
                       )
                    {
                        // Populated tuple elements have identifying names of format {namespace}localname => sbrElement
                        IDictionary<string, SBRElement> conceptMap = tuple.PopulatedChildElementsMap; 
                        bool concreteChildElementsVisited = true;
                        // Each concept gets a pair of locals: the element, kept so an error can
                        // point at it, and its value, which stays null when the child is absent or
                        // marked nil.
                        SBRElement elementAddressUsageCode = null;
                        string AddressUsageCode = null;
                        SBRElement elementAddressDetailsCurrencyCode = null;
                        string AddressDetailsCurrencyCode = null;
                        SBRElement elementAddressDetailsOverseasAddressIndicator = null;
                        bool? AddressDetailsOverseasAddressIndicator = null;
                        SBRElement elementAddressDetailsComplementaryAddressDetailsLine1Text = null;
                        string AddressDetailsComplementaryAddressDetailsLine1Text = null;
                        SBRElement elementAddressDetailsComplementaryAddressDetailsLine2Text = null;
                        string AddressDetailsComplementaryAddressDetailsLine2Text = null;
                        SBRElement elementAddressDetailsComplementaryAddressDetailsLine3Text = null;
                        string AddressDetailsComplementaryAddressDetailsLine3Text = null;
                        SBRElement elementAddressDetailsComplementaryAddressDetailsLine4Text = null;
                        string AddressDetailsComplementaryAddressDetailsLine4Text = null;
                        SBRElement elementAddressDetailsGeographicalAddressDetailsLocalityNameText = null;
                        string AddressDetailsGeographicalAddressDetailsLocalityNameText = null;
                        SBRElement elementAddressDetailsGeographicalAddressDetailsPostcodeText = null;
                        string AddressDetailsGeographicalAddressDetailsPostcodeText = null;
                        SBRElement elementAddressDetailsGeographicalAddressDetailsStateOrTerritoryCode = null;
                        string AddressDetailsGeographicalAddressDetailsStateOrTerritoryCode = null;
                        SBRElement elementAddressDetailsOverseasCountryNameText = null;
                        string AddressDetailsOverseasCountryNameText = null;
                        SBRElement elementAddressDetailsOverseasCountryCode = null;
                        string AddressDetailsOverseasCountryCode = null;
                        
                        // TryGetValue leaves the element null when the concept is absent, while a
                        // present but nil child keeps a non-null element with a null value. The
                        // Location expressions below rely on this difference to point either at
                        // the element itself or at a path built from the tuple.
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Usage.Code" , out elementAddressUsageCode)
                            && !elementAddressUsageCode.IsNil)
                        {
                            AddressUsageCode = elementAddressUsageCode.Value; 
                        }
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Currency.Code" , out elementAddressDetailsCurrencyCode)
                            && !elementAddressDetailsCurrencyCode.IsNil)
                        {
                            AddressDetailsCurrencyCode = elementAddressDetailsCurrencyCode.Value; 
                        }
                        // The indicator text goes through ToBoolean into a nullable bool, so null
                        // still means the indicator was not supplied.
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.OverseasAddress.Indicator" , out elementAddressDetailsOverseasAddressIndicator)
                            && !elementAddressDetailsOverseasAddressIndicator.IsNil)
                        {
                            AddressDetailsOverseasAddressIndicator = ToBoolean(elementAddressDetailsOverseasAddressIndicator.Value); 
                        }
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line1.Text" , out elementAddressDetailsComplementaryAddressDetailsLine1Text)
                            && !elementAddressDetailsComplementaryAddressDetailsLine1Text.IsNil)
                        {
                            AddressDetailsComplementaryAddressDetailsLine1Text = elementAddressDetailsComplementaryAddressDetailsLine1Text.Value; 
                        }
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line2.Text" , out elementAddressDetailsComplementaryAddressDetailsLine2Text)
                            && !elementAddressDetailsComplementaryAddressDetailsLine2Text.IsNil)
                        {
                            AddressDetailsComplementaryAddressDetailsLine2Text = elementAddressDetailsComplementaryAddressDetailsLine2Text.Value; 
                        }
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line3.Text" , out elementAddressDetailsComplementaryAddressDetailsLine3Text)
                            && !elementAddressDetailsComplementaryAddressDetailsLine3Text.IsNil)
                        {
                            AddressDetailsComplementaryAddressDetailsLine3Text = elementAddressDetailsComplementaryAddressDetailsLine3Text.Value; 
                        }
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line4.Text" , out elementAddressDetailsComplementaryAddressDetailsLine4Text)
                            && !elementAddressDetailsComplementaryAddressDetailsLine4Text.IsNil)
                        {
                            AddressDetailsComplementaryAddressDetailsLine4Text = elementAddressDetailsComplementaryAddressDetailsLine4Text.Value; 
                        }
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.LocalityName.Text" , out elementAddressDetailsGeographicalAddressDetailsLocalityNameText)
                            && !elementAddressDetailsGeographicalAddressDetailsLocalityNameText.IsNil)
                        {
                            AddressDetailsGeographicalAddressDetailsLocalityNameText = elementAddressDetailsGeographicalAddressDetailsLocalityNameText.Value; 
                        }
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Postcode.Text" , out elementAddressDetailsGeographicalAddressDetailsPostcodeText)
                            && !elementAddressDetailsGeographicalAddressDetailsPostcodeText.IsNil)
                        {
                            AddressDetailsGeographicalAddressDetailsPostcodeText = elementAddressDetailsGeographicalAddressDetailsPostcodeText.Value; 
                        }
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.StateOrTerritory.Code" , out elementAddressDetailsGeographicalAddressDetailsStateOrTerritoryCode)
                            && !elementAddressDetailsGeographicalAddressDetailsStateOrTerritoryCode.IsNil)
                        {
                            AddressDetailsGeographicalAddressDetailsStateOrTerritoryCode = elementAddressDetailsGeographicalAddressDetailsStateOrTerritoryCode.Value; 
                        }
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.CountryName.Text" , out elementAddressDetailsOverseasCountryNameText)
                            && !elementAddressDetailsOverseasCountryNameText.IsNil)
                        {
                            AddressDetailsOverseasCountryNameText = elementAddressDetailsOverseasCountryNameText.Value; 
                        }
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Country.Code" , out elementAddressDetailsOverseasCountryCode)
                            && !elementAddressDetailsOverseasCountryCode.IsNil)
                        {
                            AddressDetailsOverseasCountryCode = elementAddressDetailsOverseasCountryCode.Value; 
                        }
                        // Rule 432599 passes the pattern ^(RES|BUS)$ with RegexOptions.IgnoreCase.
                        // The pattern is anchored at both ends, so 'RES', 'bus' and 'Res' match,
                        // while 'RESI' or ' RES' with a leading space do not.
                        if (concreteChildElementsVisited && 
                            !IsMatch(AddressUsageCode, @"^(RES|BUS)$", RegexOptions.IgnoreCase))
                        {
                            global::DataContracts.ProcessMessageDocument error;
                            // If the usage code element was never supplied, Location is the
                            // tuple's derived path plus the concept's tns: name, so the message
                            // still names the missing field. Otherwise Location is the element's
                            // own path, which also covers a child that is present but nil.
                            error = new DataContracts.ProcessMessageDocument()
                            {
                                Code = "CMN.PRIBEZA.TRT.432599",
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Address usage code must be 'RES' or 'BUS' .",
                                LongDescription = @"An address must have a Usage code 'RES' (residential) or 'BUS' (business) for beneficiary. Please contact your software vendor in order to rectify this error.",
                                Location = elementAddressUsageCode == null? (DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Usage.Code") : DeriveSbrElementLocation(elementAddressUsageCode, false),
                                Parameters = new global::DataContracts.ProcessMessageParameters
                                {
                                    // The RuleIdentifier parameter carries the VR rule code, which
                                    // is separate from the message Code set above.
                                    new global::DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.TRT.432599",
                                    },
                                },
                            };
                            // The error is appended to the shared list rather than returned, so
                            // checking continues and the currency rule below can add its own error
                            // for the same tuple.
                            errors.Add(error);
                        }
                        // The currency rule runs for every accepted tuple, whatever the usage code
                        // result. The anchored pattern ^(C|P)$ with IgnoreCase accepts exactly one
                        // letter, so 'c' and 'P' pass while 'CP' or 'Current' fail.
                        if (!IsMatch(AddressDetailsCurrencyCode, @"^(C|P)$", RegexOptions.IgnoreCase))
                        {
                            global::DataContracts.ProcessMessageDocument error;
                            // This message has no LongDescription. Its location falls back to the
                            // tuple path plus the currency concept name when the currency element
                            // is absent.
                            error = new DataContracts.ProcessMessageDocument()
                            {
                                Code = "CMN.PRIBEZA.GEN.428202",
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Address currency code must be \"C\" or \"P\"",
                                Location = elementAddressDetailsCurrencyCode == null? (DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Currency.Code") : DeriveSbrElementLocation(elementAddressDetailsCurrencyCode, false),
                                Parameters = new global::DataContracts.ProcessMessageParameters
                                {
                                    new global::DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.TRT.432795",
                                    },
                                },
                            };
                            errors.Add(error);
                        }
                    }
                }
            }
        }
        #region ValidateRPStatementOfDistributionToBeneficiary_AddressDetailsCollection



        #endregion

        protected virtual void ValidateRPStatementOfDistributionToBeneficiary_AddressDetailsCollection1(System.Collections.Generic.List<global::DataContracts.ProcessMessageDocument> errors, IEnumerable<global::Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<global::Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, TRT2018 report)
        {
            HashSet<string> conceptHierarchyVisited = new HashSet<string>(); // track concept tuple nodes which have been examined
            // This method applies the same null guard on the tuple collection and the same
            // first-child context filter as the other validators in this class.
            if (tupleCollection != null)
            {
                foreach (SBRElement tuple  in tupleCollection)
                {
                    if (tuple.ChildElements != null 
                        && tuple.ChildElements.Count > 0 
                        && contexts != null && contexts.Contains(tuple.ChildElements[0].Context)
                       )
                    {
                        // Populated tuple elements have identifying names of format {namespace}localname => sbrElement
                        IDictionary<string, SBRElement> conceptMap = tuple.PopulatedChildElementsMap; 
                    }
                }
            }
        }
        #region ValidateRPStatementOfDistributionToBeneficiary_AddressDetailsCollection



        #endregion

        /// <summary>
        /// Checks each declaration signatory name tuple: its usage code must be exactly
        /// 'DeclarationSignatory'. Any tuple whose code differs, or whose code is missing or nil,
        /// adds error 436279 carrying the received code.
        /// </summary>
        protected virtual void ValidateRPDeclaration_PersonUnstructuredNameCollection(System.Collections.Generic.List<global::DataContracts.ProcessMessageDocument> errors, IEnumerable<global::Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<global::Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, TRT2018 report)
        {
            HashSet<string> conceptHierarchyVisited = new HashSet<string>(); // track concept tuple nodes which have been examined
            // A null tuple collection adds nothing. A null contexts lets the loop run but skips
            // every tuple at the context test.
            if (tupleCollection != null)
            {
                foreach (SBRElement tuple  in tupleCollection)
                {
                    if (tuple.ChildElements != null 
                        && tuple.ChildElements.Count > 0 
                        && contexts != null && contexts.Contains(tuple.ChildElements[0].Context)
                       )
                    {
                        // Populated tuple elements have identifying names of format {namespace}localname => sbrElement
                        IDictionary<string, SBRElement> conceptMap = tuple.PopulatedChildElementsMap; 
                        bool concreteChildElementsVisited = true;
                        // As in the address check, the element and its value are kept apart, so a
                        // nil child still has a location to report.
                        SBRElement elementDeclarationSignatoryUsageCode = null;
                        string DeclarationSignatoryUsageCode = null;
                        SBRElement elementDeclarationSignatoryNameFullNameText = null;
                        string DeclarationSignatoryNameFullNameText = null;
                        
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonUnstructuredName.Usage.Code" , out elementDeclarationSignatoryUsageCode)
                            && !elementDeclarationSignatoryUsageCode.IsNil)
                        {
                            DeclarationSignatoryUsageCode = elementDeclarationSignatoryUsageCode.Value; 
                        }
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonUnstructuredName.FullName.Text" , out elementDeclarationSignatoryNameFullNameText)
                            && !elementDeclarationSignatoryNameFullNameText.IsNil)
                        {
                            DeclarationSignatoryNameFullNameText = elementDeclarationSignatoryNameFullNameText.Value; 
                        }
                        // The != test is an ordinal, case-sensitive comparison.
                        // 'declarationsignatory' or a value with a trailing space fails, and so
                        // does a missing or nil usage code, because null never equals the literal.
                        if (concreteChildElementsVisited 
                                && DeclarationSignatoryUsageCode != "DeclarationSignatory")
                        {
                            global::DataContracts.ProcessMessageDocument error;
                            // This message has no LongDescription. Location targets the usage code
                            // element, or the tuple path plus its tns: name when that element is
                            // absent.
                            error = new global::DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.436279",
                                Severity = global::DataContracts.ProcessMessageSeverity.Error,
                                Description = "Declaration name must have a usage code of 'DeclarationSignatory'",
                                Location = elementDeclarationSignatoryUsageCode == null? (DeriveSbrElementLocation(tuple, true) + "/tns:PersonUnstructuredName.Usage.Code") : DeriveSbrElementLocation(elementDeclarationSignatoryUsageCode, false),
                                Parameters = new global::DataContracts.ProcessMessageParameters
                                {
                                    new global::DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.GEN.436279",
                                    },
                                },
                            };
                            if (error.Parameters == null)
                            {
                                error.Parameters = new global::DataContracts.ProcessMessageParameters();
                            }
                            // The received usage code is attached as parameter TRT388 so the
                            // message shows what was sent. That value is null when the child was
                            // absent or nil.
                            error.Parameters.Add(
                                new global::DataContracts.ProcessMessageParameter
                                {
                                    Name = @"TRT388",
                                    Value = DeclarationSignatoryUsageCode,
                                });
                            errors.Add(error);
                        }
                    }
                }
            }
        }
        #region ValidateRPDeclaration_PersonUnstructuredNameCollection



        #endregion

        /// <summary>
        /// Checks each declaration tuple: when report.INTExists is false, the statement type code
        /// must be exactly 'TrueAndCorrect'. When INTExists is true, no error is raised here,
        /// whatever the tuple holds. The other declaration values are read into locals before the
        /// rule runs.
        /// </summary>
        protected virtual void ValidateRPDeclarationCollection(System.Collections.Generic.List<global::DataContracts.ProcessMessageDocument> errors, IEnumerable<global::Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<global::Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, TRT2018 report)
        {
            HashSet<string> conceptHierarchyVisited = new HashSet<string>(); // track concept tuple nodes which have been examined
            if (tupleCollection != null)
            {
                foreach (SBRElement tuple  in tupleCollection)
                {
                    // The same context filter as the other validators applies: a tuple is examined
                    // only if its first child's context is in contexts.
                    if (tuple.ChildElements != null 
                        && tuple.ChildElements.Count > 0 
                        && contexts != null && contexts.Contains(tuple.ChildElements[0].Context)
                       )
                    {
                        // Populated tuple elements have identifying names of format {namespace}localname => sbrElement
                        IDictionary<string, SBRElement> conceptMap = tuple.PopulatedChildElementsMap; 
                        SBRElement elementStatementTypeCode = null;
                        string StatementTypeCode = null;
                        SBRElement elementStatementAcceptedIndicator = null;
                        bool? StatementAcceptedIndicator = null;
                        SBRElement elementStatementText = null;
                        string StatementText = null;
                        SBRElement elementStatementSignatureDate = null;
                        DateTime StatementSignatureDate;
                        SBRElement elementStatementSignatoryIdentifierText = null;
                        string StatementSignatoryIdentifierText = null;
                        
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.StatementType.Code" , out elementStatementTypeCode)
                            && !elementStatementTypeCode.IsNil)
                        {
                            StatementTypeCode = elementStatementTypeCode.Value; 
                        }
                        // The accepted indicator goes through ToBoolean into a nullable bool,
                        // leaving null when it is absent or nil.
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.StatementAccepted.Indicator" , out elementStatementAcceptedIndicator)
                            && !elementStatementAcceptedIndicator.IsNil)
                        {
                            StatementAcceptedIndicator = ToBoolean(elementStatementAcceptedIndicator.Value); 
                        }
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.Statement.Text" , out elementStatementText)
                            && !elementStatementText.IsNil)
                        {
                            StatementText = elementStatementText.Value; 
                        }
                        // DateTime.Parse reads the text using the current culture. A value it
                        // cannot read throws FormatException out of this method instead of adding
                        // an error, so the rule below is never reached for that tuple.
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.Signature.Date" , out elementStatementSignatureDate)
                            && !elementStatementSignatureDate.IsNil)
                        {
                            StatementSignatureDate = DateTime.Parse(elementStatementSignatureDate.Value); 
                        }
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.SignatoryIdentifier.Text" , out elementStatementSignatoryIdentifierText)
                            && !elementStatementSignatoryIdentifierText.IsNil)
                        {
                            StatementSignatoryIdentifierText = elementStatementSignatoryIdentifierText.Value; 
                        }
                        // Example: with INTExists false, a code of 'TrueAndCorrect' adds nothing.
                        // A code of 'trueandcorrect', or no code at all, adds error 438062,
                        // because != is an ordinal, case-sensitive test and a missing code stays
                        // null.
                        if (!report.INTExists 
                                && StatementTypeCode != "TrueAndCorrect")
                        {
                            global::DataContracts.ProcessMessageDocument error;
                            // The LongDescription spells out the rule in words. Location targets
                            // the statement type code element, or the tuple path plus that
                            // concept's tns: name when it is absent.
                            error = new global::DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.438062",
                                Severity = global::DataContracts.ProcessMessageSeverity.Error,
                                Description = "Declaration statement type code is required.",
                                LongDescription = @"If an Intermediary is not present, Reporting Party Declaration Statement Type Code must be supplied and must be ""TrueAndCorrect"".",
                                Location = elementStatementTypeCode == null? (DeriveSbrElementLocation(tuple, true) + "/tns:Declaration.StatementType.Code") : DeriveSbrElementLocation(elementStatementTypeCode, false),
                                Parameters = new global::DataContracts.ProcessMessageParameters
                                {
                                    new global::DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.GEN.438062",
                                    },
                                },
                            };
                            if (error.Parameters == null)
                            {
                                error.Parameters = new global::DataContracts.ProcessMessageParameters();
                            }
                            // TRT383 carries the statement type code as received, which is null
                            // when it is missing or nil.
                            error.Parameters.Add(
                                new global::DataContracts.ProcessMessageParameter
                                {
                                    Name = @"TRT383",
                                    Value = StatementTypeCode,
                                });
                            errors.Add(error);
                        }
                    }
                }
            }
        }
        #region ValidateRPDeclarationCollection



        #endregion

        /// <summary>
        /// Checks each superannuation lump sum tuple for a complete non-dependant death benefit: at
        /// least one of the taxed or untaxed amounts, a death benefit indicator of true, and a
        /// beneficiary type code of exactly 'O'. A tuple missing any of these parts adds error
        /// 432384 with all four inputs attached as parameters.
        /// </summary>
        protected virtual void ValidateRPJAUSSuperannuationLumpSumWithholdingPaymentDetailsCollection(global::System.Collections.Generic.List<global::DataContracts.ProcessMessageDocument> errors, IEnumerable<global::Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<global::Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, TRT2018 report)
        {
            HashSet<string> conceptHierarchyVisited = new HashSet<string>(); // track concept tuple nodes which have been examined
            // A null tuple collection adds nothing, and tuples with no children or with a
            // first-child context outside contexts are passed over.
            if (tupleCollection != null)
            {
                foreach (SBRElement tuple  in tupleCollection)
                {
                    if (tuple.ChildElements != null 
                        && tuple.ChildElements.Count > 0 
                        && contexts != null && contexts.Contains(tuple.ChildElements[0].Context)
                       )
                    {
                        // Populated tuple elements have identifying names of format {namespace}localname => sbrElement
                        IDictionary<string, SBRElement> conceptMap = tuple.PopulatedChildElementsMap; 
                        bool concreteChildElementsVisited = true;
                        // The two amounts are held as nullable decimals, so null means absent or
                        // nil, while a supplied zero stays 0.
                        SBRElement elementDeathBenefits_DeathBenefitLumpSumPaymentTaxed_SuperannuationBenefitAmount = null;
                        decimal? Diff_DeathBenefits_DeathBenefitLumpSumPaymentTaxed_SuperannuationBenefitAmount = null;
                        SBRElement elementDeathBenefits_DeathBenefitLumpSumPaymentUntaxed_SuperannuationBenefitAmount = null;
                        decimal? Diff_DeathBenefits_DeathBenefitLumpSumPaymentUntaxed_SuperannuationBenefitAmount = null;
                        SBRElement elementIndicator = null;
                        bool? Indicator = null;
                        SBRElement elementCode_Benefit = null;
                        string Code_Benefit = null;
                        
                        // decimal.Parse uses the current culture and throws FormatException or
                        // OverflowException on text it cannot read, which ends this method for all
                        // remaining tuples. A parsed value keeps its scale, so '1500.00' stays
                        // 1500.00.
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}SuperannuationBenefit.DeathBenefitLumpSumPaymentTaxedElement.Amount", out elementDeathBenefits_DeathBenefitLumpSumPaymentTaxed_SuperannuationBenefitAmount)
                            && !elementDeathBenefits_DeathBenefitLumpSumPaymentTaxed_SuperannuationBenefitAmount.IsNil)
                        {
                            Diff_DeathBenefits_DeathBenefitLumpSumPaymentTaxed_SuperannuationBenefitAmount = decimal.Parse(elementDeathBenefits_DeathBenefitLumpSumPaymentTaxed_SuperannuationBenefitAmount.Value);
                        }
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}SuperannuationBenefit.DeathBenefitLumpSumPaymentUntaxedElement.Amount", out elementDeathBenefits_DeathBenefitLumpSumPaymentUntaxed_SuperannuationBenefitAmount)
                            && !elementDeathBenefits_DeathBenefitLumpSumPaymentUntaxed_SuperannuationBenefitAmount.IsNil)
                        {
                            Diff_DeathBenefits_DeathBenefitLumpSumPaymentUntaxed_SuperannuationBenefitAmount = decimal.Parse(elementDeathBenefits_DeathBenefitLumpSumPaymentUntaxed_SuperannuationBenefitAmount.Value);
                        }
                        // The nullable result matters below: Indicator == true fails both for
                        // false and for an indicator that was not supplied.
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}InsuranceBenefits.DeathBenefit.Indicator" , out elementIndicator)
                            && !elementIndicator.IsNil)
                        {
                            Indicator = ToBoolean(elementIndicator.Value); 
                        }
                        // The beneficiary type code is kept exactly as sent. It is not trimmed or
                        // case-folded before the ordinal comparison with 'O'.
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}InsuranceBenefits.BeneficiaryType.Code" , out elementCode_Benefit)
                            && !elementCode_Benefit.IsNil)
                        {
                            Code_Benefit = elementCode_Benefit.Value; 
                        }
                        // Example: taxed 1500, untaxed absent, indicator true and code 'O' make
                        // the inner test true, so no error is added. A code of 'o' or 'D', an
                        // indicator of false, or both amounts absent make the test false and add
                        // the error, because the code comparison is ordinal and case-sensitive.
                        if (concreteChildElementsVisited 
                                && !((Diff_DeathBenefits_DeathBenefitLumpSumPaymentTaxed_SuperannuationBenefitAmount != null || Diff_DeathBenefits_DeathBenefitLumpSumPaymentUntaxed_SuperannuationBenefitAmount != null)
                                && Indicator == true && Code_Benefit == "O"))
                        {
                            global::DataContracts.ProcessMessageDocument error;
                            // Location always targets the untaxed amount element, or the tuple
                            // path plus that concept's tns: name when it is absent, whichever part
                            // of the rule failed.
                            error = new DataContracts.ProcessMessageDocument()
                            {
                                Code = "CMN.PRIBEZA.TRT.432384",
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = "Death benefit superannuation lump sum must be complete",
                                LongDescription = @"The 'Death benefit superannuation lump sum where the beneficiary is a non-dependant' must include a 'Taxed element' amount or 'Untaxed element' amount (or both), plus Beneficiary type code 'O', plus Death benefit indicator set to 'TRUE'",
                                Location = elementDeathBenefits_DeathBenefitLumpSumPaymentUntaxed_SuperannuationBenefitAmount == null? (DeriveSbrElementLocation(tuple, true) + "/tns:SuperannuationBenefit.DeathBenefitLumpSumPaymentUntaxedElement.Amount") : DeriveSbrElementLocation(elementDeathBenefits_DeathBenefitLumpSumPaymentUntaxed_SuperannuationBenefitAmount, false),
                                Parameters = new global::DataContracts.ProcessMessageParameters
                                {
                                    new global::DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.TRT.432384",
                                    },
                                },
                            };
                            if (error.Parameters == null)
                            {
                                error.Parameters = new global::DataContracts.ProcessMessageParameters();
                            }
                            // An absent amount is reported as '0' through GetValueOrDefault, so a
                            // parameter of 0 can mean either not supplied or a supplied zero.
                            // decimal.ToString uses the current culture, so 1500.00 becomes
                            // '1500.00' or '1500,00' depending on that culture.
                            error.Parameters.Add(
                                new global::DataContracts.ProcessMessageParameter
                                {
                                    Name = @"TRT100",
                                    Value = Diff_DeathBenefits_DeathBenefitLumpSumPaymentTaxed_SuperannuationBenefitAmount.GetValueOrDefault().ToString(),
                                });
                            error.Parameters.Add(
                                new global::DataContracts.ProcessMessageParameter
                                {
                                    Name = @"TRT101",
                                    Value = Diff_DeathBenefits_DeathBenefitLumpSumPaymentUntaxed_SuperannuationBenefitAmount.GetValueOrDefault().ToString(),
                                });
                            error.Parameters.Add(
                                new global::DataContracts.ProcessMessageParameter
                                {
                                    Name = @"TRT408",
                                    Value = GetValueOrEmpty(Indicator),
                                });
                            // The beneficiary type code is passed raw, so the parameter value is
                            // null when the code was absent or nil.
                            error.Parameters.Add(
                                new global::DataContracts.ProcessMessageParameter
                                {
                                    Name = @"TRT410",
                                    Value = Code_Benefit,
                                });
                            errors.Add(error);
                        }
                    }
                }
            }
        }
        #region ValidateRPJAUSSuperannuationLumpSumWithholdingPaymentDetailsCollection



        #endregion

        /// <summary>
        /// Checks each death benefit employment termination payment tuple with two independent
        /// rules. First, the taxable component amount, a beneficiary type code and a death benefit
        /// indicator of true must all be present. Second, any supplied type code must be D or O,
        /// ignoring case. One tuple can therefore add both errors.
        /// </summary>
        protected virtual void ValidateRPJAUSEmploymentTerminationPaymentDetailsCollection(System.Collections.Generic.List<global::DataContracts.ProcessMessageDocument> errors, IEnumerable<global::Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<global::Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, TRT2018 report)
        {
            HashSet<string> conceptHierarchyVisited = new HashSet<string>(); // track concept tuple nodes which have been examined
            // A null tuple collection adds nothing. Accepted tuples pass the same child-count and
            // first-child context filter used throughout this class.
            if (tupleCollection != null)
            {
                foreach (SBRElement tuple  in tupleCollection)
                {
                    if (tuple.ChildElements != null 
                        && tuple.ChildElements.Count > 0 
                        && contexts != null && contexts.Contains(tuple.ChildElements[0].Context)
                       )
                    {
                        // Populated tuple elements have identifying names of format {namespace}localname => sbrElement
                        IDictionary<string, SBRElement> conceptMap = tuple.PopulatedChildElementsMap; 
                        bool concreteChildElementsVisited = true;
                        SBRElement elementAmount = null;
                        decimal? Amount = null;
                        SBRElement elementCode = null;
                        string Code = null;
                        SBRElement elementIndicator = null;
                        bool? Indicator = null;
                        
                        // decimal.Parse throws on unreadable text under the current culture, which
                        // stops this method rather than recording an error for the tuple.
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}SuperannuationBenefit.DeathBenefitEmploymentTerminationPaymentTaxableComponent.Amount" , out elementAmount)
                            && !elementAmount.IsNil)
                        {
                            Amount = decimal.Parse(elementAmount.Value); 
                        }
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}InsuranceBenefits.BeneficiaryType.Code" , out elementCode)
                            && !elementCode.IsNil)
                        {
                            Code = elementCode.Value; 
                        }
                        // ToBoolean feeds a nullable bool, so the presence rule below treats both
                        // false and a missing indicator as not satisfied.
                        if (conceptMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}InsuranceBenefits.DeathBenefit.Indicator" , out elementIndicator)
                            && !elementIndicator.IsNil)
                        {
                            Indicator = ToBoolean(elementIndicator.Value); 
                        }
                        // This rule tests presence only, so any non-null Code passes here,
                        // including 'X', and the value check is left to the next rule. Example:
                        // amount 800, code 'D' and indicator true add nothing, while an indicator
                        // that is false or absent adds error 432420.
                        if (concreteChildElementsVisited 
                                && !(Amount != null && Code != null && Indicator == true))
                        {
                            global::DataContracts.ProcessMessageDocument error;
                            // The error carries the RuleIdentifier only. Location targets the
                            // taxable amount element, or the tuple path plus that concept's tns:
                            // name when the amount is absent.
                            error = new global::DataContracts.ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.TRT.432420",
                                Severity = global::DataContracts.ProcessMessageSeverity.Error,
                                Description = "Amount, type code and indicator must be present for a death benefit ETP",
                                LongDescription = "For each Death benefit employment termination payment, an amount, a type code - indicating 'd' - dependant or 'o' -non-dependant, and a death benefit indicator set to 'yes' (true), must all be present.",
                                Location = elementAmount == null? (DeriveSbrElementLocation(tuple, true) + "/tns:SuperannuationBenefit.DeathBenefitEmploymentTerminationPaymentTaxableComponent.Amount") : DeriveSbrElementLocation(elementAmount, false),
                                Parameters = new global::DataContracts.ProcessMessageParameters
                                {
                                    new global::DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.TRT.432420",
                                    },
                                },
                            };
                            // The error is appended and checking continues, so the type code rule
                            // below still runs for the same tuple.
                            errors.Add(error);
                        }
                        // The check is skipped for a null, empty or whitespace code, so a missing
                        // code yields only the presence error above. Otherwise ^(D|O)$ with
                        // IgnoreCase accepts 'd' or 'O' and rejects 'X' or 'DO'.
                        if (!String.IsNullOrWhiteSpace(Code) 
                                && !IsMatch(Code, @"^(D|O)$", RegexOptions.IgnoreCase))
                        {
                            global::DataContracts.ProcessMessageDocument error;
                            // Like the presence rule, this error is located at the taxable amount
                            // element, or at the tuple path plus that concept's name when the
                            // amount is absent.
                            error = new DataContracts.ProcessMessageDocument()
                            {
                                Code = "CMN.PRIBEZA.TRT.432597",
                                Severity = DataContracts.ProcessMessageSeverity.Error,
                                Description = @"ETP payments can only be made to beneficiary type code ""D"" or ""O""",
                                Location = elementAmount == null? (DeriveSbrElementLocation(tuple, true) + "/tns:SuperannuationBenefit.DeathBenefitEmploymentTerminationPaymentTaxableComponent.Amount") : DeriveSbrElementLocation(elementAmount, false),
                                Parameters = new global::DataContracts.ProcessMessageParameters
                                {
                                    new global::DataContracts.ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.TRT.432597",
                                    },
                                },
                            };
                            // Because the error goes into the shared list, the caller sees both
                            // rule results for a tuple in the order they were checked.
                            errors.Add(error);
                        }
                    }
                }
            }
        }
        #region ValidateRPJAUSEmploymentTerminationPaymentDetailsCollection



        #endregion

        protected virtual void ValidateRPJAUSEmploymentTerminationPaymentDetailsCollection1(System.Collections.Generic.List<global::DataContracts.ProcessMessageDocument> errors, IEnumerable<global::Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<global::Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, TRT2018 report)
        {
            HashSet<string> conceptHierarchyVisited = new HashSet<string>(); // track concept tuple nodes which have been examined
            // This method applies the same null guard on the tuple collection and the same
            // first-child context filter as the other validators in this class.
            if (tupleCollection != null)
            {
                foreach (SBRElement tuple  in tupleCollection)
                {
                    if (tuple.ChildElements != null 
                        && tuple.ChildElements.Count > 0 
                        && contexts != null && contexts.Contains(tuple.ChildElements[0].Context)
                       )
                    {
                        // Populated tuple elements have identifying names of format {namespace}localname => sbrElement
                        IDictionary<string, SBRElement> conceptMap = tuple.PopulatedChildElementsMap; 
                    }
                }
            }
        }
        #region ValidateRPJAUSEmploymentTerminationPaymentDetailsCollection



        #endregion
    }
}
