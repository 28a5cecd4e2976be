/*
 * Maps a CTR 2018 SBR document into a CTR2018 object and, in validation mode, collects rule
 * messages. Consume works through the parties in turn: FindContexts picks the INT, RP, RP.Instant
 * and RP.JFOREIGN contexts, and the first context of each supplies identity and period. FactMap
 * and FactValue read the plain facts of those contexts, which ToInt, ToDecimal or ToBoolean then
 * convert. Tuple fields go through TupleOccurrences and FilterByCodes, then FirstOf, which records
 * the matching tuples' count and first and last positions, and finally ChildValue. The validators
 * run last because they receive the filled report.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    public partial class CTR2018Consumer
    {
        /// <summary>
        /// Element keys have the form "{namespace}name"; this prefix turns a bare name into a key
        /// for FactValue, TupleOccurrences and ChildValue, while FilterByCodes compares bare child
        /// names.
        /// </summary>
        private const string CtrNamespace = "{http://www.sbr.gov.au/pribeza/ctr}";

        /// <summary>
        /// Builds a CTR2018 from the document: the INT, RP, RP.Instant and RP.JFOREIGN contexts (first
        /// matching context of each), the facts and tuple values whose element names the project's
        /// rules show, and in validation mode every tuple rule with the contexts of its party.
        /// </summary>
        public CTR2018 Consume(SBRDocument sbrDocument, bool validationMode, out List<DataContracts.ProcessMessageDocument> errors)
        {
            CTR2018 report = new CTR2018();
            // errors is assigned before any work, so callers always get a list, empty outside
            // validation mode.
            errors = new List<DataContracts.ProcessMessageDocument>();

            // The occurrence indexes below are 1-based positions in this array, in the order in
            // which ContextsMap yields its values.
            SBRContext[] contextArray = sbrDocument.ContextsMap.Values.ToArray();
            // With the empty map in place of a null one, the validators always receive a map and
            // every tuple lookup finds nothing.
            IDictionary<string, SBRElement> populatedReportElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

            if (validationMode)
            {
                // This runs before any mapping, so its messages come first in errors.
                ValidateUnsupportedRules(sbrDocument, populatedReportElementsMap, contextArray, errors);
            }

            #region Processing of context INT
            // Only duration contexts whose segment holds exactly this one dimension qualify.
            List<SBRContext> sbrINTContexts = FindContexts(contextArray, SBRPeriod_PeriodType.Duration, "ReportPartyTypeDimension=Intermediary");
            if (sbrINTContexts.Count > 0)
            {
                // Identity and period come from the first match; the count and indexes describe
                // the whole list, so matches at zero-based array positions 1 and 4 give INTCount
                // 2, INTOccurrenceIndex 2 and INTLastOccurrenceIndex 5.
                SBRContext sbrINTContext = sbrINTContexts[0];
                report.INTId = sbrINTContext.Id;
                report.INTIdentifier = sbrINTContext.EntityIdentifier;
                report.INTIdentifierScheme = sbrINTContext.EntityScheme;
                report.INTCount = sbrINTContexts.Count;
                report.INTExists = true;
                report.INTOccurrenceIndex = Array.IndexOf(contextArray, sbrINTContext) + 1;
                report.INTLastOccurrenceIndex = Array.IndexOf(contextArray, sbrINTContexts.Last()) + 1;
                // INTIdentifierABN is filled only for this exact scheme string; with any other
                // scheme it stays null.
                if (report.INTIdentifierScheme == "http://www.pribeza.gov.au/abn") report.INTIdentifierABN = report.INTIdentifier;
                // The cast relies on FindContexts having kept only Duration contexts.
                report.INTStartDate = ((SBRDurationPeriod)sbrINTContext.Period).DurationStartAsDateObject;
                report.INTEndDate = ((SBRDurationPeriod)sbrINTContext.Period).DurationEndAsDateObject;
            }

            // The top-level Declaration list is reused for the RP declaration and both declaration
            // validators, each time filtered by a different party's contexts.
            IList<SBRElement> declarations = TupleOccurrences(populatedReportElementsMap, "Declaration");
            // FirstOf fills the four DeclarationCollection_TrueAndCorrect_INT fields and returns
            // the first match as the INT declaration; with no match it returns null and those
            // fields keep their defaults.
            SBRElement tuple = FirstOf(FilterByCodes(declarations, sbrINTContexts, "Declaration.StatementType.Code=TrueAndCorrect"), ref report.DeclarationCollection_TrueAndCorrect_INTExists, ref report.DeclarationCollection_TrueAndCorrect_INTCount, ref report.DeclarationCollection_TrueAndCorrect_INTOccurrenceIndex, ref report.DeclarationCollection_TrueAndCorrect_INTLastOccurrenceIndex);
            // Signatory names are searched only among this declaration's children; with no INT
            // declaration the list is null and FilterByCodes turns it into an empty list.
            IList<SBRElement> intDeclarationNames = tuple == null ? null : TupleOccurrences(tuple.PopulatedChildElementsMap, "PersonUnstructuredName");
            //CTR261
            report.CTR261 = ChildValue(tuple, "Declaration.StatementType.Code");
            // The variable tuple is reused, and each FirstOf result replaces the previous one, so
            // every ChildValue must stay right after the FirstOf it belongs to.
            tuple = FirstOf(FilterByCodes(intDeclarationNames, sbrINTContexts, "PersonUnstructuredName.Usage.Code=DeclarationSignatory"), ref report.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTExists, ref report.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTCount, ref report.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTOccurrenceIndex, ref report.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTLastOccurrenceIndex);
            //CTR292
            report.CTR292 = ChildValue(tuple, "PersonUnstructuredName.Usage.Code");

            // The telephone list serves both parties; the INT and RP fields differ only by the
            // contexts passed to FilterByCodes.
            IList<SBRElement> telephones = TupleOccurrences(populatedReportElementsMap, "ElectronicContactTelephone");
            // CTR276 and CTR274 are read from this same tuple: its usage code and its service line
            // code.
            tuple = FirstOf(FilterByCodes(telephones, sbrINTContexts, "ElectronicContact.Telephone.Usage.Code=03"), ref report.ElectronicContactTelephoneCollection_03_INTExists, ref report.ElectronicContactTelephoneCollection_03_INTCount, ref report.ElectronicContactTelephoneCollection_03_INTOccurrenceIndex, ref report.ElectronicContactTelephoneCollection_03_INTLastOccurrenceIndex);
            //CTR276
            report.CTR276 = ChildValue(tuple, "ElectronicContact.Telephone.Usage.Code");
            //CTR274
            report.CTR274 = ChildValue(tuple, "ElectronicContact.Telephone.ServiceLine.Code");

            // These are the top-level PersonUnstructuredName tuples, separate from the
            // declaration's own names read above.
            IList<SBRElement> personUnstructuredNames = TupleOccurrences(populatedReportElementsMap, "PersonUnstructuredName");
            tuple = FirstOf(FilterByCodes(personUnstructuredNames, sbrINTContexts, "PersonUnstructuredName.Usage.Code=Contact"), ref report.PersonUnstructuredNameCollection_Contact_INTExists, ref report.PersonUnstructuredNameCollection_Contact_INTCount, ref report.PersonUnstructuredNameCollection_Contact_INTOccurrenceIndex, ref report.PersonUnstructuredNameCollection_Contact_INTLastOccurrenceIndex);
            //CTR278
            report.CTR278 = ChildValue(tuple, "PersonUnstructuredName.Usage.Code");
            #endregion

            #region Processing of context RP
            // Because exactly one dimension is required, RP.JFOREIGN contexts, which carry a
            // second dimension, are never in this list.
            List<SBRContext> sbrRPContexts = FindContexts(contextArray, SBRPeriod_PeriodType.Duration, "ReportPartyTypeDimension=ReportingParty");
            if (sbrRPContexts.Count > 0)
            {
                SBRContext sbrRPContext = sbrRPContexts[0];
                report.RPId = sbrRPContext.Id;
                report.RPIdentifier = sbrRPContext.EntityIdentifier;
                report.RPIdentifierScheme = sbrRPContext.EntityScheme;
                report.RPCount = sbrRPContexts.Count;
                report.RPExists = true;
                report.RPOccurrenceIndex = Array.IndexOf(contextArray, sbrRPContext) + 1;
                report.RPLastOccurrenceIndex = Array.IndexOf(contextArray, sbrRPContexts.Last()) + 1;
                // Only this exact scheme string fills RPIdentifierTFN; any other scheme leaves it
                // null.
                if (report.RPIdentifierScheme == "http://www.pribeza.gov.au/tfn") report.RPIdentifierTFN = report.RPIdentifier;
                report.RPStartDate = ((SBRDurationPeriod)sbrRPContext.Period).DurationStartAsDateObject;
                report.RPEndDate = ((SBRDurationPeriod)sbrRPContext.Period).DurationEndAsDateObject;

                // Facts are mapped only when an RP context exists; otherwise every CTR field in
                // this block keeps its default.
                Dictionary<string, IList<SBRElement>> factMapRP = FactMap(sbrDocument, sbrRPContexts);
                //CTR2
                report.CTR2 = ToInt(FactValue(factMapRP, "Report.TargetFinancial.Year"));
                //CTR298
                report.CTR298 = ToBoolean(FactValue(factMapRP, "Report.Amendment.Indicator"));
                //CTR11
                report.CTR11 = FactValue(factMapRP, "Identifiers.AustralianBusinessNumber.Identifier");
                //CTR53
                report.CTR53 = FactValue(factMapRP, "OrganisationDetails.TaxConsolidationStatus.Code");
                //CTR370
                report.CTR370 = ToBoolean(FactValue(factMapRP, "OrganisationDetails.SignificantGlobalEntityStatus.Indicator"));
                //CTR55
                report.CTR55 = ToInt(FactValue(factMapRP, "Elections.InterposedEntityElectionStatus.Year"));
                //CTR56
                report.CTR56 = FactValue(factMapRP, "Elections.InterposedEntityElectionOrRevocation.Code");
                //CTR57
                report.CTR57 = ToDecimal(FactValue(factMapRP, "Remuneration.PaymentToForeignResidentGross.Amount"));
                //CTR58
                report.CTR58 = ToDecimal(FactValue(factMapRP, "Remuneration.ABNNotQuotedPaymentGross.Amount"));
                //CTR91
                report.CTR91 = ToDecimal(FactValue(factMapRP, "Income.CapitalGainsNet.Amount"));
                //CTR97
                report.CTR97 = ToDecimal(FactValue(factMapRP, "TaxConcession.ResearchAndDevelopment.WriteBackOfAccountingExpenditure.Amount"));
                //CTR98
                report.CTR98 = ToDecimal(FactValue(factMapRP, "Expense.FlowOnDividendDeduction.Amount"));
                //CTR113
                report.CTR113 = ToDecimal(FactValue(factMapRP, "TaxConcession.OffshoreBankingUnitAdjustment.Amount"));
                //CTR117
                report.CTR117 = ToDecimal(FactValue(factMapRP, "IncomeTax.Deduction.TaxLossesDeducted.Amount"));
                //CTR175
                report.CTR175 = ToDecimal(FactValue(factMapRP, "Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount"));
                //CTR328
                report.CTR328 = ToDecimal(FactValue(factMapRP, "TaxConcession.ResearchAndDevelopment.TaxOffsetNonRefundable.Amount"));
                //CTR210
                report.CTR210 = ToDecimal(FactValue(factMapRP, "TaxConcession.ResearchAndDevelopment.TaxOffsetRefundable.Amount"));
                //CTR319
                report.CTR319 = ToBoolean(FactValue(factMapRP, "RegulatoryDisclosures.ReportableTaxPosition.Indicator"));
                //CTR194
                report.CTR194 = ToBoolean(FactValue(factMapRP, "InternationalDealings.RelatedPartiesTransactionsExcessAggregateValue.Indicator"));
                //CTR196
                report.CTR196 = ToBoolean(FactValue(factMapRP, "Liabilities.ThinCapitalisation.ProvisionsApplied.Indicator"));
                //CTR321
                report.CTR321 = ToDecimal(FactValue(factMapRP, "IncomeTax.ResearchAndDevelopmentRecoupment.Amount"));
            }

            // organisationNames is filtered twice, with currency C and with currency P, and each
            // result records its own Exists, Count and index fields.
            IList<SBRElement> organisationNames = TupleOccurrences(populatedReportElementsMap, "OrganisationNameDetails");
            // CTR228, CTR285 and CTR9 all come from this one MN and C tuple.
            tuple = FirstOf(FilterByCodes(organisationNames, sbrRPContexts, "OrganisationNameDetails.OrganisationalNameType.Code=MN", "OrganisationNameDetails.Currency.Code=C"), ref report.OrganisationNameDetailsCollection_MN_C_RPExists, ref report.OrganisationNameDetailsCollection_MN_C_RPCount, ref report.OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex, ref report.OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex);
            //CTR228
            report.CTR228 = ChildValue(tuple, "OrganisationNameDetails.OrganisationalNameType.Code");
            //CTR285
            report.CTR285 = ChildValue(tuple, "OrganisationNameDetails.Currency.Code");
            //CTR9
            report.CTR9 = ChildValue(tuple, "OrganisationNameDetails.OrganisationalName.Text");
            // The P filter runs separately, so CTR12 comes from the first tuple carrying MN and P
            // in an RP context.
            tuple = FirstOf(FilterByCodes(organisationNames, sbrRPContexts, "OrganisationNameDetails.OrganisationalNameType.Code=MN", "OrganisationNameDetails.Currency.Code=P"), ref report.OrganisationNameDetailsCollection_MN_P_RPExists, ref report.OrganisationNameDetailsCollection_MN_P_RPCount, ref report.OrganisationNameDetailsCollection_MN_P_RPOccurrenceIndex, ref report.OrganisationNameDetailsCollection_MN_P_RPLastOccurrenceIndex);
            //CTR12
            report.CTR12 = ChildValue(tuple, "OrganisationNameDetails.OrganisationalName.Text");

            IList<SBRElement> addresses = TupleOccurrences(populatedReportElementsMap, "AddressDetails");
            // Only the tuple with POS usage and currency C is mapped; the unfiltered addresses
            // list also goes to three validators below.
            tuple = FirstOf(FilterByCodes(addresses, sbrRPContexts, "AddressDetails.Usage.Code=POS", "AddressDetails.Currency.Code=C"), ref report.AddressDetailsCollection_POS_C_RPExists, ref report.AddressDetailsCollection_POS_C_RPCount, ref report.AddressDetailsCollection_POS_C_RPOccurrenceIndex, ref report.AddressDetailsCollection_POS_C_RPLastOccurrenceIndex);
            //CTR15
            report.CTR15 = ChildValue(tuple, "AddressDetails.Line1.Text");

            IList<SBRElement> ultimateHoldingCompanies = TupleOccurrences(populatedReportElementsMap, "UltimateHoldingCompany");
            // Only the first UltimateHoldingCompany occurrence is searched for
            // OrganisationNameDetails children; with no such tuple the list is null and CTR287
            // stays null.
            IList<SBRElement> ultimateHoldingCompanyNames = ultimateHoldingCompanies == null ? null : TupleOccurrences(ultimateHoldingCompanies[0].PopulatedChildElementsMap, "OrganisationNameDetails");
            tuple = FirstOf(FilterByCodes(ultimateHoldingCompanyNames, sbrRPContexts, "OrganisationNameDetails.OrganisationalNameType.Code=MN", "OrganisationNameDetails.Currency.Code=C"), ref report.UltimateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPExists, ref report.UltimateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPCount, ref report.UltimateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex, ref report.UltimateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex);
            //CTR287
            report.CTR287 = ChildValue(tuple, "OrganisationNameDetails.Currency.Code");
            IList<SBRElement> immediateHoldingCompanies = TupleOccurrences(populatedReportElementsMap, "ImmediateHoldingCompany");
            // ImmediateHoldingCompany works the same way and feeds CTR288.
            IList<SBRElement> immediateHoldingCompanyNames = immediateHoldingCompanies == null ? null : TupleOccurrences(immediateHoldingCompanies[0].PopulatedChildElementsMap, "OrganisationNameDetails");
            tuple = FirstOf(FilterByCodes(immediateHoldingCompanyNames, sbrRPContexts, "OrganisationNameDetails.OrganisationalNameType.Code=MN", "OrganisationNameDetails.Currency.Code=C"), ref report.ImmediateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPExists, ref report.ImmediateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPCount, ref report.ImmediateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex, ref report.ImmediateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex);
            //CTR288
            report.CTR288 = ChildValue(tuple, "OrganisationNameDetails.Currency.Code");

            IList<SBRElement> withholdings = TupleOccurrences(populatedReportElementsMap, "ITPAYGWithholdingDetails");
            // Withholding tuples are split by payment type, DFRW for CTR207 and DNOABN for CTR208,
            // and each split records its own collection fields.
            tuple = FirstOf(FilterByCodes(withholdings, sbrRPContexts, "IncomeTax.PayAsYouGoWithholding.PaymentType.Code=DFRW"), ref report.ItpaygWithholdingDetailsCollection_DFRW_RPExists, ref report.ItpaygWithholdingDetailsCollection_DFRW_RPCount, ref report.ItpaygWithholdingDetailsCollection_DFRW_RPOccurrenceIndex, ref report.ItpaygWithholdingDetailsCollection_DFRW_RPLastOccurrenceIndex);
            //CTR207
            report.CTR207 = ToDecimal(ChildValue(tuple, "IncomeTax.PayAsYouGoWithholding.TaxWithheld.Amount"));
            tuple = FirstOf(FilterByCodes(withholdings, sbrRPContexts, "IncomeTax.PayAsYouGoWithholding.PaymentType.Code=DNOABN"), ref report.ItpaygWithholdingDetailsCollection_DNOABN_RPExists, ref report.ItpaygWithholdingDetailsCollection_DNOABN_RPCount, ref report.ItpaygWithholdingDetailsCollection_DNOABN_RPOccurrenceIndex, ref report.ItpaygWithholdingDetailsCollection_DNOABN_RPLastOccurrenceIndex);
            //CTR208
            report.CTR208 = ToDecimal(ChildValue(tuple, "IncomeTax.PayAsYouGoWithholding.TaxWithheld.Amount"));

            // The RP declaration comes from the same top-level list used for INT, now filtered by
            // RP contexts.
            tuple = FirstOf(FilterByCodes(declarations, sbrRPContexts, "Declaration.StatementType.Code=TrueAndCorrect"), ref report.DeclarationCollection_TrueAndCorrect_RPExists, ref report.DeclarationCollection_TrueAndCorrect_RPCount, ref report.DeclarationCollection_TrueAndCorrect_RPOccurrenceIndex, ref report.DeclarationCollection_TrueAndCorrect_RPLastOccurrenceIndex);
            //CTR262
            report.CTR262 = ChildValue(tuple, "Declaration.StatementType.Code");

            IList<SBRElement> personNames = TupleOccurrences(populatedReportElementsMap, "PersonNameDetails");
            // A single tuple must carry both the LGL name type and the DeclarationSignatory usage
            // in an RP context, and it feeds both CTR280 and CTR279.
            tuple = FirstOf(FilterByCodes(personNames, sbrRPContexts, "PersonNameDetails.PersonNameType.Code=LGL", "PersonNameDetails.Usage.Code=DeclarationSignatory"), ref report.PersonNameDetailsCollection_LGL_DeclarationSignatory_RPExists, ref report.PersonNameDetailsCollection_LGL_DeclarationSignatory_RPCount, ref report.PersonNameDetailsCollection_LGL_DeclarationSignatory_RPOccurrenceIndex, ref report.PersonNameDetailsCollection_LGL_DeclarationSignatory_RPLastOccurrenceIndex);
            //CTR280
            report.CTR280 = ChildValue(tuple, "PersonNameDetails.PersonNameType.Code");
            //CTR279
            report.CTR279 = ChildValue(tuple, "PersonNameDetails.Usage.Code");

            // This reuses the telephone list read in the INT section; CTR275 and CTR230 come from
            // the same RP tuple.
            tuple = FirstOf(FilterByCodes(telephones, sbrRPContexts, "ElectronicContact.Telephone.Usage.Code=03"), ref report.ElectronicContactTelephoneCollection_03_RPExists, ref report.ElectronicContactTelephoneCollection_03_RPCount, ref report.ElectronicContactTelephoneCollection_03_RPOccurrenceIndex, ref report.ElectronicContactTelephoneCollection_03_RPLastOccurrenceIndex);
            //CTR275
            report.CTR275 = ChildValue(tuple, "ElectronicContact.Telephone.Usage.Code");
            //CTR230
            report.CTR230 = ChildValue(tuple, "ElectronicContact.Telephone.ServiceLine.Code");
            #endregion

            #region Processing of context RP.Instant
            // The member is the same as for RP but the period type is Instant, so these contexts
            // and their facts are kept apart from the duration ones.
            List<SBRContext> sbrRPInstantContexts = FindContexts(contextArray, SBRPeriod_PeriodType.Instant, "ReportPartyTypeDimension=ReportingParty");
            if (sbrRPInstantContexts.Count > 0)
            {
                SBRContext sbrRPInstantContext = sbrRPInstantContexts[0];
                report.RPInstantId = sbrRPInstantContext.Id;
                report.RPInstantIdentifier = sbrRPInstantContext.EntityIdentifier;
                report.RPInstantIdentifierScheme = sbrRPInstantContext.EntityScheme;
                report.RPInstantCount = sbrRPInstantContexts.Count;
                report.RPInstantExists = true;
                report.RPInstantOccurrenceIndex = Array.IndexOf(contextArray, sbrRPInstantContext) + 1;
                report.RPInstantLastOccurrenceIndex = Array.IndexOf(contextArray, sbrRPInstantContexts.Last()) + 1;
                if (report.RPInstantIdentifierScheme == "http://www.pribeza.gov.au/tfn") report.RPInstantIdentifierTFN = report.RPInstantIdentifier;
                // The cast relies on FindContexts having kept only Instant contexts.
                report.RPInstantInstantDate = ((SBRInstantPeriod)sbrRPInstantContext.Period).InstantAsDateObject;

                // A separate fact map keeps instant facts such as CTR176 apart from the duration
                // facts above.
                Dictionary<string, IList<SBRElement>> factMapRPInstant = FactMap(sbrDocument, sbrRPInstantContexts);
                //CTR176
                report.CTR176 = ToDecimal(FactValue(factMapRPInstant, "Capital.Losses.CarriedForward.Net.Amount"));
            }
            #endregion

            #region Processing of context RP.JFOREIGN
            // Both members are required, and the segment must hold exactly these two dimensions.
            List<SBRContext> sbrRPJFOREIGNContexts = FindContexts(contextArray, SBRPeriod_PeriodType.Duration, "ReportPartyTypeDimension=ReportingParty", "InternationalJurisdictionDimension=Foreign");
            if (sbrRPJFOREIGNContexts.Count > 0)
            {
                SBRContext sbrRPJFOREIGNContext = sbrRPJFOREIGNContexts[0];
                report.RPJFOREIGNId = sbrRPJFOREIGNContext.Id;
                report.RPJFOREIGNIdentifier = sbrRPJFOREIGNContext.EntityIdentifier;
                report.RPJFOREIGNIdentifierScheme = sbrRPJFOREIGNContext.EntityScheme;
                report.RPJFOREIGNCount = sbrRPJFOREIGNContexts.Count;
                report.RPJFOREIGNExists = true;
                report.RPJFOREIGNOccurrenceIndex = Array.IndexOf(contextArray, sbrRPJFOREIGNContext) + 1;
                report.RPJFOREIGNLastOccurrenceIndex = Array.IndexOf(contextArray, sbrRPJFOREIGNContexts.Last()) + 1;
                if (report.RPJFOREIGNIdentifierScheme == "http://www.pribeza.gov.au/tfn") report.RPJFOREIGNIdentifierTFN = report.RPJFOREIGNIdentifier;
                report.RPJFOREIGNStartDate = ((SBRDurationPeriod)sbrRPJFOREIGNContext.Period).DurationStartAsDateObject;
                report.RPJFOREIGNEndDate = ((SBRDurationPeriod)sbrRPJFOREIGNContext.Period).DurationEndAsDateObject;

                // Only facts in these foreign jurisdiction contexts feed CTR81, CTR366 and CTR195.
                Dictionary<string, IList<SBRElement>> factMapRPJFOREIGN = FactMap(sbrDocument, sbrRPJFOREIGNContexts);
                //CTR81
                report.CTR81 = ToDecimal(FactValue(factMapRPJFOREIGN, "Expense.Operating.Interest.Amount"));
                //CTR366
                report.CTR366 = ToDecimal(FactValue(factMapRPJFOREIGN, "Expense.Royalties.Amount"));
                //CTR195
                report.CTR195 = ToBoolean(FactValue(factMapRPJFOREIGN, "Income.InternationalDealings.AttributedForeignIncomeForeignTrustorControlledForeignCompanyorTransferorTrust.Indicator"));
            }
            #endregion

            // Each validator gets its collection, its party's contexts and the filled report, and
            // all of them append to errors in this order.
            if (validationMode)
            {
                ValidateINTDeclarationCollection(errors, declarations, sbrINTContexts, report);
                ValidateINTDeclaration_PersonUnstructuredNameCollection(errors, intDeclarationNames, sbrINTContexts, report);
                ValidateINTElectronicContactTelephoneCollection(errors, telephones, sbrINTContexts, report);
                ValidateINTPersonUnstructuredNameCollection(errors, personUnstructuredNames, sbrINTContexts, report);
                ValidateRPOrganisationNameDetailsCollection(errors, organisationNames, sbrRPContexts, report);
                ValidateRPOrganisationNameDetailsCollection1(errors, organisationNames, sbrRPContexts, report);
                ValidateRPAddressDetailsCollection(errors, addresses, sbrRPContexts, report);
                ValidateRPAddressDetailsCollection1(errors, addresses, sbrRPContexts, report);
                ValidateRPAddressDetailsCollection2(errors, addresses, sbrRPContexts, report);
                ValidateRPUltimateHoldingCompany_OrganisationNameDetailsCollection(errors, ultimateHoldingCompanyNames, sbrRPContexts, report);
                ValidateRPImmediateHoldingCompany_OrganisationNameDetailsCollection(errors, immediateHoldingCompanyNames, sbrRPContexts, report);
                ValidateRPItpaygWithholdingDetailsCollection(errors, withholdings, sbrRPContexts, report);
                ValidateRPItpaygWithholdingDetailsCollection1(errors, withholdings, sbrRPContexts, report);
                ValidateRPDeclarationCollection(errors, declarations, sbrRPContexts, report);
                ValidateRPPersonNameDetailsCollection(errors, personNames, sbrRPContexts, report);
                ValidateRPElectronicContactTelephoneCollection(errors, telephones, sbrRPContexts, report);
                // This check receives the whole top-level element map rather than one collection.
                ValidCountOccurrenceForExplicitTuples(errors, populatedReportElementsMap);
            }

            // The report is returned in both modes; findings are reported only through errors.
            return report;
        }

        /// <summary>
        /// The contexts of the period type whose segment holds exactly the given explicit members
        /// ("Dimension=Member"), in document order.
        /// </summary>
        private static List<SBRContext> FindContexts(SBRContext[] contextArray, SBRPeriod_PeriodType periodType, params string[] explicitMembers)
        {
            // A context qualifies when its period type matches, its segment has exactly as many
            // dimensions as members given, and each "Dimension=Member" pair is met by an explicit
            // dimension whose name ends in "}Dimension" and whose domain ends in "}Member". Typed
            // dimensions never meet a pair but still count toward the total. Results keep the
            // order of contextArray.
            return contextArray.Where(c => c.Period != null && c.Period.PeriodType == periodType && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == explicitMembers.Length
                && explicitMembers.All(m => c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                    && dd.Dimension.EndsWith("}" + m.Split('=')[0]) && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}" + m.Split('=')[1])))).ToList();
        }

        /// <summary>
        /// The facts outside tuples of the given contexts by "{namespace}name", in document order.
        /// </summary>
        private static Dictionary<string, IList<SBRElement>> FactMap(SBRDocument sbrDocument, IEnumerable<SBRContext> contexts)
        {
            // Each key maps to every plain fact of that name found in the given contexts.
            var factMap = new Dictionary<string, IList<SBRElement>>();
            foreach (SBRContext context in contexts)
            {
                IList<SBRElement> elements = sbrDocument.ElementsByContextId[context.Id];
                // A context whose element list is null adds nothing.
                if (elements == null) continue;
                // Tuple children are skipped, so a same-named element inside a tuple never becomes
                // a plain fact value.
                foreach (SBRElement elem in elements.Where(e => e != null && !e.IsInTuple))
                {
                    // The key has the same "{namespace}name" form that FactValue builds from
                    // CtrNamespace.
                    string key = "{" + elem.Namespace + "}" + elem.Name;
                    if (!factMap.ContainsKey(key)) factMap.Add(key, new List<SBRElement>());
                    // Lists grow in context order, so when a name is reported in two contexts the
                    // fact from the earlier context comes first.
                    factMap[key].Add(elem);
                }
            }

            return factMap;
        }

        /// <summary>
        /// The value of the first fact of that name, or null when it is absent or nil.
        /// </summary>
        private static string FactValue(Dictionary<string, IList<SBRElement>> factMap, string elementName)
        {
            IList<SBRElement> elements;
            // Only the first fact counts: if it is nil the result is null, even when a later fact
            // of the same name has a value.
            return factMap.TryGetValue(CtrNamespace + elementName, out elements) && !elements[0].IsNil ? elements[0].Value : null;
        }

        /// <summary>
        /// The occurrences of a tuple under the document or a parent tuple, or null when there are none.
        /// </summary>
        private static IList<SBRElement> TupleOccurrences(IDictionary<string, SBRElement> parentMap, string tupleName)
        {
            SBRElement element;
            // A null map or a missing key yields null; otherwise the found element's Occurrences
            // list is returned.
            return parentMap != null && parentMap.TryGetValue(CtrNamespace + tupleName, out element) ? element.Occurrences : null;
        }

        /// <summary>
        /// The tuples that hold every "Child=Value" code with the code's fact in one of the contexts.
        /// </summary>
        private static List<SBRElement> FilterByCodes(IEnumerable<SBRElement> tuples, IEnumerable<SBRContext> contexts, params string[] codes)
        {
            // A null collection gives an empty list, and FirstOf then returns null without
            // recording anything.
            if (tuples == null)
            {
                return new List<SBRElement>();
            }

            // For every code, a tuple needs a child with that bare name, exactly that value and a
            // context in the list. With MN and C, for example, a tuple holding MN and Currency P
            // is dropped. The codes may be met in different listed contexts.
            return tuples.Where(ce => ce.ChildElements != null && codes.All(code => ce.ChildElements.Any(te => te.Name == code.Split('=')[0] && te.Value == code.Split('=')[1] && contexts.Contains(te.Context)))).ToList();
        }

        /// <summary>
        /// Records the collection's count and 1-based first and last occurrence, and returns its
        /// first tuple (null, with nothing recorded, when the collection is empty).
        /// </summary>
        private static SBRElement FirstOf(List<SBRElement> tuples, ref bool exists, ref int count, ref int occurrenceIndex, ref int lastOccurrenceIndex)
        {
            // An empty list leaves the four ref fields untouched, so they keep what the report
            // already held, which for a new report are the defaults.
            if (tuples.Count == 0)
            {
                return null;
            }

            exists = true;
            count = tuples.Count;
            // The indexes are the tuples' own OccurrenceIndex values plus one: matches at
            // OccurrenceIndex 0 and 2 give 1 and 3 with a count of 2.
            occurrenceIndex = tuples[0].OccurrenceIndex + 1;
            lastOccurrenceIndex = tuples.Last().OccurrenceIndex + 1;
            return tuples[0];
        }

        /// <summary>
        /// The value of a tuple's child, or null when the tuple or the child is absent or the child is nil.
        /// </summary>
        private static string ChildValue(SBRElement tuple, string elementName)
        {
            SBRElement element;
            // A nil child gives null just as a missing one does.
            return tuple != null && tuple.PopulatedChildElementsMap.TryGetValue(CtrNamespace + elementName, out element) && !element.IsNil ? element.Value : null;
        }

        private static int? ToInt(string value)
        {
            // Surrounding whitespace is trimmed, so "2018 " gives 2018; text that is not an
            // integer throws FormatException, and a value outside the int range throws
            // OverflowException.
            return value == null ? (int?)null : int.Parse(value.Trim(), CultureInfo.InvariantCulture);
        }

        private static decimal? ToDecimal(string value)
        {
            // NumberStyles.Float accepts a sign, a decimal point and an exponent but no thousands
            // separators: "1.5E3" gives 1500, while "1,000" throws FormatException.
            return value == null ? (decimal?)null : decimal.Parse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
