/*
 * Builds, for one IDS2020 report, a list of context entries from reporting-period fields that each
 * come as a start date, an end date and an occurrence index. GetContexts sends 75 fixed triples
 * through a single chain of AddContext calls, then one triple for each element of three optional
 * repeating collections. The list is created inside the call, so every call returns a new list and
 * nothing is kept between reports. Adding, removing or moving a line changes which triples are
 * passed and in what order they reach the list.
 */
using System.Collections.Generic;
using Pribeza.EN.IntegrationServices.CodeGenerationIDS;

namespace Pribeza.CD.Inbound.Shared
{
    /// <summary>
    /// The reporting-period contexts of an IDS2020 report, for the parent-versus-schedule date
    /// rules: the same contexts as the IDS2019 edition beside it (IDS 2020
    /// carries the same set), single contexts first, then the repeating collections.
    /// </summary>
    public static class IDS2020ContextsExtension
    {
        /// <summary>
        /// An extension method, called as report.GetContexts(); a null report throws
        /// NullReferenceException as soon as the first field is read.
        /// </summary>
        public static List<Context> GetContexts(this IDS2020 ids)
        {
            // The chain starts from this list and its final return value is discarded, so only
            // what the calls put into this list reaches the caller.
            var contexts = new List<Context>();

            // Begins with the RP and Quarterly triples and ends with TOFA. Each line passes the
            // StartDate, EndDate and OccurrenceIndex fields that share one prefix, as they are,
            // with no null or date check in this method; pairing one prefix's start with another
            // prefix's end would produce a wrong period without any error.
            contexts.AddContext(ids.RPStartDate, ids.RPEndDate, ids.RPOccurrenceIndex)
                .AddContext(ids.RPQuarterlyStartDate, ids.RPQuarterlyEndDate, ids.RPQuarterlyOccurrenceIndex)
                .AddContext(ids.RPAssetManagementStartDate, ids.RPAssetManagementEndDate, ids.RPAssetManagementOccurrenceIndex)
                .AddContext(ids.RPBranchOperationsStartDate, ids.RPBranchOperationsEndDate, ids.RPBranchOperationsOccurrenceIndex)
                .AddContext(ids.RPCapitalNonMonetaryPaymentStartDate, ids.RPCapitalNonMonetaryPaymentEndDate, ids.RPCapitalNonMonetaryPaymentOccurrenceIndex)
                .AddContext(ids.RPCapitalNoPaymentStartDate, ids.RPCapitalNoPaymentEndDate, ids.RPCapitalNoPaymentOccurrenceIndex)
                .AddContext(ids.RPDebtFactoringStartDate, ids.RPDebtFactoringEndDate, ids.RPDebtFactoringOccurrenceIndex)
                .AddContext(ids.RPDerivativesStartDate, ids.RPDerivativesEndDate, ids.RPDerivativesOccurrenceIndex)
                .AddContext(ids.RPInsuranceStartDate, ids.RPInsuranceEndDate, ids.RPInsuranceOccurrenceIndex)
                .AddContext(ids.RPLicenceFeesStartDate, ids.RPLicenceFeesEndDate, ids.RPLicenceFeesOccurrenceIndex)
                .AddContext(ids.RPLogisticsStartDate, ids.RPLogisticsEndDate, ids.RPLogisticsOccurrenceIndex)
                .AddContext(ids.RPManagementAndAdminStartDate, ids.RPManagementAndAdminEndDate, ids.RPManagementAndAdminOccurrenceIndex)
                .AddContext(ids.RPOtherFinancialDealingsStartDate, ids.RPOtherFinancialDealingsEndDate, ids.RPOtherFinancialDealingsOccurrenceIndex)
                .AddContext(ids.RPOtherGuaranteesStartDate, ids.RPOtherGuaranteesEndDate, ids.RPOtherGuaranteesOccurrenceIndex)
                .AddContext(ids.RPOtherInsuranceStartDate, ids.RPOtherInsuranceEndDate, ids.RPOtherInsuranceOccurrenceIndex)
                .AddContext(ids.RPOtherInterestStartDate, ids.RPOtherInterestEndDate, ids.RPOtherInterestOccurrenceIndex)
                .AddContext(ids.RPOtherNotReportedIntangibleNonRevenueStartDate, ids.RPOtherNotReportedIntangibleNonRevenueEndDate, ids.RPOtherNotReportedIntangibleNonRevenueOccurrenceIndex)
                .AddContext(ids.RPOtherNotReportedRevenueStartDate, ids.RPOtherNotReportedRevenueEndDate, ids.RPOtherNotReportedRevenueOccurrenceIndex)
                .AddContext(ids.RPOtherNotReportedTangibleNonRevenueStartDate, ids.RPOtherNotReportedTangibleNonRevenueEndDate, ids.RPOtherNotReportedTangibleNonRevenueOccurrenceIndex)
                .AddContext(ids.RPOtherReinsuranceStartDate, ids.RPOtherReinsuranceEndDate, ids.RPOtherReinsuranceOccurrenceIndex)
                .AddContext(ids.RPOtherServicesStartDate, ids.RPOtherServicesEndDate, ids.RPOtherServicesOccurrenceIndex)
                .AddContext(ids.RPRechargeAmountsStartDate, ids.RPRechargeAmountsEndDate, ids.RPRechargeAmountsOccurrenceIndex)
                .AddContext(ids.RPReinsuranceStartDate, ids.RPReinsuranceEndDate, ids.RPReinsuranceOccurrenceIndex)
                .AddContext(ids.RPRentLeaseStartDate, ids.RPRentLeaseEndDate, ids.RPRentLeaseOccurrenceIndex)
                .AddContext(ids.RPResearchAndDevelopmentStartDate, ids.RPResearchAndDevelopmentEndDate, ids.RPResearchAndDevelopmentOccurrenceIndex)
                .AddContext(ids.RPRevenueNonMonetaryPaymentStartDate, ids.RPRevenueNonMonetaryPaymentEndDate, ids.RPRevenueNonMonetaryPaymentOccurrenceIndex)
                .AddContext(ids.RPRevenueNoPaymentStartDate, ids.RPRevenueNoPaymentEndDate, ids.RPRevenueNoPaymentOccurrenceIndex)
                .AddContext(ids.RPRoyaltiesStartDate, ids.RPRoyaltiesEndDate, ids.RPRoyaltiesOccurrenceIndex)
                .AddContext(ids.RPSalesAndMarketingStartDate, ids.RPSalesAndMarketingEndDate, ids.RPSalesAndMarketingOccurrenceIndex)
                .AddContext(ids.RPSecuritisationStartDate, ids.RPSecuritisationEndDate, ids.RPSecuritisationOccurrenceIndex)
                .AddContext(ids.RPSoftwareAndITServicesStartDate, ids.RPSoftwareAndITServicesEndDate, ids.RPSoftwareAndITServicesOccurrenceIndex)
                .AddContext(ids.RPTangibleRevenueStartDate, ids.RPTangibleRevenueEndDate, ids.RPTangibleRevenueOccurrenceIndex)
                .AddContext(ids.RPTechnicalStartDate, ids.RPTechnicalEndDate, ids.RPTechnicalOccurrenceIndex)
                .AddContext(ids.RPTreasuryRelatedStartDate, ids.RPTreasuryRelatedEndDate, ids.RPTreasuryRelatedOccurrenceIndex)
                .AddContext(ids.RPOtherNotReportedAssignmentOfIntangibleNonRevenueStartDate, ids.RPOtherNotReportedAssignmentOfIntangibleNonRevenueEndDate, ids.RPOtherNotReportedAssignmentOfIntangibleNonRevenueOccurrenceIndex)
                .AddContext(ids.RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueStartDate, ids.RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueEndDate, ids.RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueOccurrenceIndex)
                .AddContext(ids.RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueStartDate, ids.RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueEndDate, ids.RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueOccurrenceIndex)
                .AddContext(ids.RPAdvisoryStartDate, ids.RPAdvisoryEndDate, ids.RPAdvisoryOccurrenceIndex)
                .AddContext(ids.RPBorrowingStartDate, ids.RPBorrowingEndDate, ids.RPBorrowingOccurrenceIndex)
                .AddContext(ids.RPDivision770StartDate, ids.RPDivision770EndDate, ids.RPDivision770OccurrenceIndex)
                .AddContext(ids.RPEligibleContractStartDate, ids.RPEligibleContractEndDate, ids.RPEligibleContractOccurrenceIndex)
                .AddContext(ids.RPGuaranteeTypeStartDate, ids.RPGuaranteeTypeEndDate, ids.RPGuaranteeTypeOccurrenceIndex)
                .AddContext(ids.RPGeneralDeductionStartDate, ids.RPGeneralDeductionEndDate, ids.RPGeneralDeductionOccurrenceIndex)
                .AddContext(ids.RPHedgingStartDate, ids.RPHedgingEndDate, ids.RPHedgingOccurrenceIndex)
                .AddContext(ids.RPInvestmentStartDate, ids.RPInvestmentEndDate, ids.RPInvestmentOccurrenceIndex)
                .AddContext(ids.RPLendingStartDate, ids.RPLendingEndDate, ids.RPLendingOccurrenceIndex)
                .AddContext(ids.RPOtherStartDate, ids.RPOtherEndDate, ids.RPOtherOccurrenceIndex)
                .AddContext(ids.RPTotalNetStartDate, ids.RPTotalNetEndDate, ids.RPTotalNetOccurrenceIndex)
                .AddContext(ids.RPTradingStartDate, ids.RPTradingEndDate, ids.RPTradingOccurrenceIndex)
                .AddContext(ids.RPLeasingStartDate, ids.RPLeasingEndDate, ids.RPLeasingOccurrenceIndex)
                .AddContext(ids.RPCFCLCStartDate, ids.RPCFCLCEndDate, ids.RPCFCLCOccurrenceIndex)
                .AddContext(ids.RPCFCSPStartDate, ids.RPCFCSPEndDate, ids.RPCFCSPOccurrenceIndex)
                .AddContext(ids.RPCFCUCStartDate, ids.RPCFCUCEndDate, ids.RPCFCUCOccurrenceIndex)
                .AddContext(ids.RPDTAStartDate, ids.RPDTAEndDate, ids.RPDTAOccurrenceIndex)
                .AddContext(ids.RPs128FStartDate, ids.RPs128FEndDate, ids.RPs128FOccurrenceIndex)
                .AddContext(ids.RPs128FAStartDate, ids.RPs128FAEndDate, ids.RPs128FAOccurrenceIndex)
                .AddContext(ids.RPAdvisoryRelatedPartyStartDate, ids.RPAdvisoryRelatedPartyEndDate, ids.RPAdvisoryRelatedPartyOccurrenceIndex)
                .AddContext(ids.RPBorrowingRelatedPartyStartDate, ids.RPBorrowingRelatedPartyEndDate, ids.RPBorrowingRelatedPartyOccurrenceIndex)
                .AddContext(ids.RPEligibleContractRelatedPartyStartDate, ids.RPEligibleContractRelatedPartyEndDate, ids.RPEligibleContractRelatedPartyOccurrenceIndex)
                .AddContext(ids.RPGuaranteeTypeRelatedPartyStartDate, ids.RPGuaranteeTypeRelatedPartyEndDate, ids.RPGuaranteeTypeRelatedPartyOccurrenceIndex)
                .AddContext(ids.RPHedgingRelatedPartyStartDate, ids.RPHedgingRelatedPartyEndDate, ids.RPHedgingRelatedPartyOccurrenceIndex)
                .AddContext(ids.RPInvestmentRelatedPartyStartDate, ids.RPInvestmentRelatedPartyEndDate, ids.RPInvestmentRelatedPartyOccurrenceIndex)
                .AddContext(ids.RPLendingRelatedPartyStartDate, ids.RPLendingRelatedPartyEndDate, ids.RPLendingRelatedPartyOccurrenceIndex)
                .AddContext(ids.RPOtherRelatedPartyStartDate, ids.RPOtherRelatedPartyEndDate, ids.RPOtherRelatedPartyOccurrenceIndex)
                .AddContext(ids.RPTotalNetRelatedPartyStartDate, ids.RPTotalNetRelatedPartyEndDate, ids.RPTotalNetRelatedPartyOccurrenceIndex)
                .AddContext(ids.RPTradingRelatedPartyStartDate, ids.RPTradingRelatedPartyEndDate, ids.RPTradingRelatedPartyOccurrenceIndex)
                .AddContext(ids.RPLeasingRelatedPartyStartDate, ids.RPLeasingRelatedPartyEndDate, ids.RPLeasingRelatedPartyOccurrenceIndex)
                .AddContext(ids.RPBranchOperationsInterestFreeStartDate, ids.RPBranchOperationsInterestFreeEndDate, ids.RPBranchOperationsInterestFreeOccurrenceIndex)
                .AddContext(ids.RPBranchOperationsInterestBearingStartDate, ids.RPBranchOperationsInterestBearingEndDate, ids.RPBranchOperationsInterestBearingOccurrenceIndex)
                .AddContext(ids.RPOtherFinancialDealingsInterestFreeStartDate, ids.RPOtherFinancialDealingsInterestFreeEndDate, ids.RPOtherFinancialDealingsInterestFreeOccurrenceIndex)
                .AddContext(ids.RPOtherFinancialDealingsInterestBearingStartDate, ids.RPOtherFinancialDealingsInterestBearingEndDate, ids.RPOtherFinancialDealingsInterestBearingOccurrenceIndex)
                .AddContext(ids.RPForeignHubsStartDate, ids.RPForeignHubsEndDate, ids.RPForeignHubsOccurrenceIndex)
                .AddContext(ids.RPHybridInstrumentsStartDate, ids.RPHybridInstrumentsEndDate, ids.RPHybridInstrumentsOccurrenceIndex)
                .AddContext(ids.RPCostPlusRemunerationStartDate, ids.RPCostPlusRemunerationEndDate, ids.RPCostPlusRemunerationOccurrenceIndex)
                .AddContext(ids.RPTOFAStartDate, ids.RPTOFAEndDate, ids.RPTOFAOccurrenceIndex);

            // Each repeating collection is optional: null skips its loop and an empty one adds
            // nothing. For example, two TrustExemptionCode entries, a null RestructuringEvent
            // collection and one BranchOperationsInternallyRecordedDealings entry make 75 + 2 + 0
            // + 1 = 78 AddContext calls.
            if (ids.RPTrustExemptionCodeContextCollection != null)
            {
                // Elements are taken in the collection's own enumeration order, which becomes
                // their order among the calls from this block.
                foreach (var contextCollection in ids.RPTrustExemptionCodeContextCollection)
                {
                    // Called on the list as a separate statement rather than chained, with the
                    // element's own three values; the return value is ignored.
                    contexts.AddContext(contextCollection.StartDate, contextCollection.EndDate, contextCollection.OccurrenceIndex);
                }
            }

            // Restructuring event entries come after every trust exemption entry, whatever their
            // dates or occurrence indexes: their position depends only on which block runs first.
            if (ids.RPRestructuringEventContextCollection != null)
            {
                // Tested separately from the first collection, so a null trust exemption
                // collection does not stop this one from being read.
                foreach (var contextCollection in ids.RPRestructuringEventContextCollection)
                {
                    // Nothing here filters or removes duplicates, so two elements with identical
                    // dates and index lead to two calls.
                    contexts.AddContext(contextCollection.StartDate, contextCollection.EndDate, contextCollection.OccurrenceIndex);
                }
            }

            // The last block, so its entries end the sequence of calls, after the chained triples
            // and both earlier collections.
            if (ids.RPBranchOperationsInternallyRecordedDealingsContextCollection != null)
            {
                // The element type of this collection must expose StartDate, EndDate and
                // OccurrenceIndex for this loop to compile, like the other two.
                foreach (var contextCollection in ids.RPBranchOperationsInternallyRecordedDealingsContextCollection)
                {
                    contexts.AddContext(contextCollection.StartDate, contextCollection.EndDate, contextCollection.OccurrenceIndex);
                }
            }

            // The caller receives this list itself; the report's fields were only read, so
            // changing the list leaves the report untouched.
            return contexts;
        }
    }
}
