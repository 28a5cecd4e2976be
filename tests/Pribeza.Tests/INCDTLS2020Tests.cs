/*
 * Runs the INCDTLS 2020 validator, obtained through Service.Validator by its assembly name, on
 * income lists built here. Each test checks one rule's code on both sides of its boundary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationINCDTLS;
using Xunit;

namespace Pribeza.Tests
{
    /// <summary>
    /// No file holds an INCDTLS consumer, so the validator is tested on reports built here.
    /// </summary>
    public class INCDTLS2020Tests
    {
        static List<ProcessMessageDocument> Validate(INCDTLS2020 report)
        {
            // The names CSharpValidation builds for INCDTLS 2020.
            var validator = Service.Validator<INCDTLS2020Validator>("Pribeza.CD.Inbound.INCDTLS2020Validator");
            return validator.ValidateReport(report);
        }

        /// <summary>
        /// An income with only INCDTLS140 set; null leaves it out.
        /// </summary>
        static INCDTLS2020.Rp_Income Etp(decimal? taxable)
        {
            return new INCDTLS2020.Rp_Income { INCDTLS140 = taxable };
        }

        [Fact]
        public void ValidatorRejectsAZeroEtpTaxableComponent()
        {
            // The zero and positive amounts go through separate calls, so each result list belongs
            // to a single report.
            List<ProcessMessageDocument> zero = Validate(new INCDTLS2020 { Rp_IncomeCollection = new List<INCDTLS2020.Rp_Income> { Etp(0m) } });
            List<ProcessMessageDocument> positive = Validate(new INCDTLS2020 { Rp_IncomeCollection = new List<INCDTLS2020.Rp_Income> { Etp(1000m) } });

            // Assert.Single with a predicate requires exactly one 000412 finding for the one zero
            // component.
            ProcessMessageDocument finding = Assert.Single(zero, e => e.Code == "CMN.PRIBEZA.INCDTLS.000412");
            Assert.Equal(ProcessMessageSeverity.Error, finding.Severity);
            Assert.DoesNotContain(positive, e => e.Code == "CMN.PRIBEZA.INCDTLS.000412");
        }

        [Fact]
        public void MissingArrearsPaymentsAreReportedOnlyBelowFifteenLumpSumsInArrears()
        {
            // A foreign employment income with a lump sum E amount but no arrears payments.
            var withoutPayments = new INCDTLS2020.Rp_Income { Rp_Income_OrganisationNameDetails_ForeignEmploymentCollectionExists = true, INCDTLS177 = 500m };
            var report = new INCDTLS2020 { Rp_IncomeCollection = new List<INCDTLS2020.Rp_Income> { withoutPayments } };

            ProcessMessageDocument finding = Assert.Single(Validate(report), e => e.Code == "CMN.PRIBEZA.INCDTLS.000362");
            // The parameter whose name starts with "Total Number" carries a count of 0 for this
            // report.
            Assert.Equal("0", finding.Parameters.Single(p => p.Name.StartsWith("Total Number")).Value);

            // Fifteen superannuation incomes with arrears payments reach the cap and silence it.
            report.Rp_IncomeCollection.AddRange(Enumerable.Range(0, 15).Select(i => new INCDTLS2020.Rp_Income
            {
                Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuation_SISLumpSumArrearsPaymentCollection = new List<INCDTLS2020.Rp_Income.Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuation_SISLumpSumArrearsPayment>()
            }));
            // The fifteen collections are empty lists, so the test expects each collection's
            // presence, not its entries, to count toward the cap. The foreign employment income
            // still has no payments.
            Assert.DoesNotContain(Validate(report), e => e.Code == "CMN.PRIBEZA.INCDTLS.000362");
        }
    }
}
