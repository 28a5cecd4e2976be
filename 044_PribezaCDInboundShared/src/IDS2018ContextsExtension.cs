/*
 * Flattens the reporting-period fields of an IDS2018 object into one List<Context> in a fixed
 * order, so callers can walk every context the object declares without naming each property. A
 * single extension method builds a fresh list and passes it seventy-five start date, end date and
 * occurrence index triples, read from named properties, through a chain of AddContext calls. It
 * then appends one triple per element of three optional context collections. AddContext is an
 * extension on the list that is not defined here. The method relies on it recording each context
 * into the list it is invoked on, because that list, not the chain's result, is what gets
 * returned.
 */
using System.Collections.Generic;
using Pribeza.EN.IntegrationServices.CodeGenerationIDS;

namespace Pribeza.CD.Inbound.Shared
{
    /// <summary>
    /// Static holder for the GetContexts extension. It keeps no fields, so separate calls share no
    /// state and each call reads only the IDS2018 instance passed to it.
    /// </summary>
    public static class IDS2018ContextsExtension
    {
        /// <summary>
        /// Called as ids.GetContexts(). The receiver must not be null: the first chained call reads
        /// ids.RPStartDate, and a null receiver throws NullReferenceException there. A new list is
        /// built on every call, so two calls never share a list. Entries follow the order of the
        /// code: the fixed property groups first, then the trust exemption, restructuring event and
        /// branch operations internally recorded dealings collections.
        /// </summary>
        public static List<Context> GetContexts(this IDS2018 ids)
        {
            // Starts empty, so every entry in the result comes from the AddContext calls below, in
            // the order they run.
            var contexts = new List<Context>();

            // Each link passes one property group's StartDate, EndDate and OccurrenceIndex, in
            // that argument order. Each following link is called on whatever the previous
            // AddContext returned, and the chain's final result is dropped. To add a group, append
            // a link with its three properties in the same order. Inserting it mid-chain shifts
            // the position of every later context in the returned list. No null or range check is
            // made here, so any filtering of unset dates rests with AddContext.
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
                .AddContext(ids.RPOverseasIntangiblesStartDate, ids.RPOverseasIntangiblesEndDate, ids.RPOverseasIntangiblesOccurrenceIndex)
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
                .AddContext(ids.RPCrossBorderHybridStartDate, ids.RPCrossBorderHybridEndDate, ids.RPCrossBorderHybridOccurrenceIndex)
                .AddContext(ids.RPForeignHubsStartDate, ids.RPForeignHubsEndDate, ids.RPForeignHubsOccurrenceIndex)
                .AddContext(ids.RPHybridInstrumentsStartDate, ids.RPHybridInstrumentsEndDate, ids.RPHybridInstrumentsOccurrenceIndex);

            // The repeating context collections are optional. A null collection is skipped
            // entirely, and an empty one runs its loop zero times, so either case leaves the list
            // as the fixed chain built it. They are appended after the seventy-five fixed triples
            // in this order: trust exemption code, then restructuring event, then branch
            // operations internally recorded dealings.
            if (ids.RPTrustExemptionCodeContextCollection != null)
            {
                // Makes one AddContext call per element, in the collection's enumeration order.
                // For example, a collection of three elements adds three triples directly after
                // the fixed ones. Elements are read without a null check, so every element must be
                // non-null or reading StartDate throws.
                foreach (var contextCollection in ids.RPTrustExemptionCodeContextCollection)
                {
                    // Called on contexts directly rather than chained, so its return value goes
                    // unused. Each element supplies its own StartDate, EndDate and
                    // OccurrenceIndex.
                    contexts.AddContext(contextCollection.StartDate, contextCollection.EndDate, contextCollection.OccurrenceIndex);
                }
            }

            // Uses the same guard as the trust exemption block: null is skipped and empty adds
            // nothing. These elements always come after every trust exemption element.
            if (ids.RPRestructuringEventContextCollection != null)
            {
                // Example: with two trust exemption elements and one restructuring event element,
                // the restructuring triple lands after the seventy-five fixed triples and both
                // trust exemption triples.
                foreach (var contextCollection in ids.RPRestructuringEventContextCollection)
                {
                    // Passes the element's own three values. The element is dereferenced directly,
                    // so it must be non-null.
                    contexts.AddContext(contextCollection.StartDate, contextCollection.EndDate, contextCollection.OccurrenceIndex);
                }                
            }

            // This is the final optional collection, so whatever it contributes always sits at the
            // tail of the returned list.
            if (ids.RPBranchOperationsInternallyRecordedDealingsContextCollection != null)
            {
                // Enumerates in collection order. As in the loops above, a null element would
                // throw on the property read below.
                foreach (var contextCollection in ids.RPBranchOperationsInternallyRecordedDealingsContextCollection)
                {
                    // These are the last AddContext calls in the method. Nothing is added after
                    // this loop finishes.
                    contexts.AddContext(contextCollection.StartDate, contextCollection.EndDate, contextCollection.OccurrenceIndex);
                }
            }

            // Returns the list that the AddContext calls filled. The values returned by the chain
            // and by the loop calls are never used, so this list is the method's only output.
            return contexts;
        }
    }
}
