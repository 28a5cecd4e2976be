/*
 * Runs the INCDTLS 2021 validator on ETP income lists built by Etps. It probes the caps on ETP
 * summaries by country, the cap on government benefits per type, and the warning for low ETP tax
 * withheld.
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
    public class INCDTLS2021Tests
    {
        static List<ProcessMessageDocument> Validate(INCDTLS2021 report)
        {
            // The names CSharpValidation builds for INCDTLS 2021.
            var validator = Service.Validator<INCDTLS2021Validator>("Pribeza.CD.Inbound.INCDTLS2021Validator");
            return validator.ValidateReport(report);
        }

        /// <summary>
        /// Each income is a separate ETP summary with a 1-based OccurrenceIndex, the given country
        /// code and INCDTLS140 of 1000.
        /// </summary>
        static INCDTLS2021 Etps(int count, string country)
        {
            return new INCDTLS2021
            {
                Rp_IncomeCollection = Enumerable.Range(0, count).Select(i => new INCDTLS2021.Rp_Income
                {
                    OccurrenceIndex = i + 1,
                    Rp_Income_OrganisationNameDetails_EmploymentTerminationPaymentCollectionExists = true,
                    INCDTLS136 = country,
                    INCDTLS140 = 1000m
                }).ToList()
            };
        }

        [Fact]
        public void AustralianAndForeignEtpSummariesHaveTheirOwnCap()
        {
            Assert.Contains(Validate(Etps(26, "au")), e => e.Code == "CMN.PRIBEZA.INCDTLS.000308");
            // "hm" falls under the same cap as "au", so 26 summaries with it also raise 000308.
            Assert.Contains(Validate(Etps(26, "hm")), e => e.Code == "CMN.PRIBEZA.INCDTLS.000308");
            // 26 summaries from "us" meet the separate foreign cap instead: 000309 rather than
            // 000308.
            List<ProcessMessageDocument> foreign = Validate(Etps(26, "us"));
            Assert.DoesNotContain(foreign, e => e.Code == "CMN.PRIBEZA.INCDTLS.000308");
            Assert.Contains(foreign, e => e.Code == "CMN.PRIBEZA.INCDTLS.000309");
            // 25 summaries stay within the cap, so 26 is the first count that breaks it.
            Assert.DoesNotContain(Validate(Etps(25, "au")), e => e.Code == "CMN.PRIBEZA.INCDTLS.000308");
        }

        [Fact]
        public void LowEtpTaxWithheldIsAWarningUnderItsOwnCode()
        {
            INCDTLS2021 report = Etps(1, "au");
            INCDTLS2021.Rp_Income income = report.Rp_IncomeCollection[0];
            income.INCDTLS138 = "N";
            income.INCDTLS308 = "P1";
            income.INCDTLS140 = 250000m;
            income.INCDTLS139 = 70000m;

            // The finding is picked out by the rule id among its parameters, and its code is then
            // checked to carry the same W00311.
            ProcessMessageDocument warning = Assert.Single(Validate(report), e => e.Parameters.Any(p => p.Value == "VR.PRIBEZA.INCDTLS.W00311"));
            Assert.Equal("CMN.PRIBEZA.INCDTLS.W00311", warning.Code);
            Assert.Equal(ProcessMessageSeverity.Warning, warning.Severity);

            // 70000 is 28% of the 250000 taxable component and warns, while 80000 is 32% and does
            // not, so the threshold lies between them.
            income.INCDTLS139 = 80000m;
            Assert.DoesNotContain(Validate(report), e => e.Code == "CMN.PRIBEZA.INCDTLS.W00311");
        }

        /// <summary>
        /// A benefit without its payment type counts under no type: eleven allowances exceed the
        /// cap of ten, ten do not.
        /// </summary>
        [Fact]
        public void GovernmentBenefitsAreCappedPerPaymentType()
        {
            INCDTLS2021 report = Etps(1, "au");
            report.Rp_IncomeCollection[0].Rp_Income_GovernmentBenefitCollection = Enumerable.Range(0, 11)
                .Select(i => new INCDTLS2021.Rp_Income.Rp_Income_GovernmentBenefit { INCDTLS126 = "Allowance" })
                .Concat(new[] { new INCDTLS2021.Rp_Income.Rp_Income_GovernmentBenefit() }).ToList();

            Assert.Contains(Validate(report), e => e.Code == "CMN.PRIBEZA.INCDTLS.000023");
            // Removing one allowance leaves ten of that type plus the untyped benefit, eleven in
            // all. The finding then goes away, so the count is per type and not over the whole
            // list.
            report.Rp_IncomeCollection[0].Rp_Income_GovernmentBenefitCollection.RemoveAt(0);
            Assert.DoesNotContain(Validate(report), e => e.Code == "CMN.PRIBEZA.INCDTLS.000023");
        }
    }
}
