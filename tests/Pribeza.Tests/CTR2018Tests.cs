using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationCGLS;
using Pribeza.EN.IntegrationServices.CodeGenerationCTR;
using Pribeza.EN.IntegrationServices.CodeGenerationIEE;
using SBRLibrary;
using SBRLodge_Service;
using Xunit;

namespace Pribeza.Tests
{
    public class CTR2018Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/ctr";
        const string Rp = "ReportPartyTypeDimension=ReportingParty";

        /// <summary>
        /// A company return (the element names CTR 2018 and 2021 share): the reporting party's
        /// year, ABN, consolidation status (head company by default), losses deducted and carried
        /// forward and ABN-not-quoted payments, the net capital losses at the period's end, the
        /// company name and the two PAYG withholding tuples; the overseas interest when given.
        /// </summary>
        internal static Instance Ctr(string overseasInterest = null, string lossesDeducted = "150000", string lossesCarriedForward = null, string consolidationStatus = "1")
        {
            var instance = new Instance(Ns);
            if (overseasInterest != null)
            {
                instance.Context("RPJFOREIGN", Rp, "InternationalJurisdictionDimension=Foreign").Fact("RPJFOREIGN", "Expense.Operating.Interest.Amount", overseasInterest);
            }

            return instance
                .Context("RP", Rp)
                .PeriodContext("RPI", "2017-06-30", null, Rp)
                .Fact("RP", "Report.TargetFinancial.Year", "2017")
                .Fact("RP", "Identifiers.AustralianBusinessNumber.Identifier", "12345678901")
                .Fact("RP", "OrganisationDetails.TaxConsolidationStatus.Code", consolidationStatus)
                .Fact("RP", "IncomeTax.Deduction.TaxLossesDeducted.Amount", lossesDeducted)
                .Fact("RP", "Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount", lossesCarriedForward)
                .Fact("RP", "Remuneration.ABNNotQuotedPaymentGross.Amount", "700")
                .Fact("RPI", "Capital.Losses.CarriedForward.Net.Amount", "2500")
                .Tuple("OrganisationNameDetails", t => t
                    .Fact("RP", "OrganisationNameDetails.OrganisationalNameType.Code", "MN")
                    .Fact("RP", "OrganisationNameDetails.Currency.Code", "C")
                    .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Head Co"))
                .Tuple("ITPAYGWithholdingDetails", t => t
                    .Fact("RP", "IncomeTax.PayAsYouGoWithholding.PaymentType.Code", "DFRW")
                    .Fact("RP", "IncomeTax.PayAsYouGoWithholding.TaxWithheld.Amount", "100"))
                .Tuple("ITPAYGWithholdingDetails", t => t
                    .Fact("RP", "IncomeTax.PayAsYouGoWithholding.PaymentType.Code", "DNOABN")
                    .Fact("RP", "IncomeTax.PayAsYouGoWithholding.TaxWithheld.Amount", "300"));
        }

        /// <summary>
        /// A return outside a consolidated group with 150000 tax losses carried forward and a 'yes'
        /// to each of the three international dealings questions.
        /// </summary>
        internal static Instance LossesAndDealings()
        {
            return Ctr(lossesCarriedForward: "150000", consolidationStatus: null)
                .Context("RPJFOREIGN", Rp, "InternationalJurisdictionDimension=Foreign")
                .Fact("RP", "InternationalDealings.RelatedPartiesTransactionsExcessAggregateValue.Indicator", "true")
                .Fact("RPJFOREIGN", "Income.InternationalDealings.AttributedForeignIncomeForeignTrustorControlledForeignCompanyorTransferorTrust.Indicator", "true")
                .Fact("RP", "Liabilities.ThinCapitalisation.ProvisionsApplied.Indicator", "true");
        }

        /// <summary>
        /// The instance with its contexts identified by ABN instead of TFN.
        /// </summary>
        internal static Instance IdentifiedByAbn(Instance instance)
        {
            foreach (XElement identifier in instance.Xml.Descendants(Instance.Xbrli + "identifier"))
            {
                identifier.SetAttributeValue("scheme", "http://www.pribeza.gov.au/abn");
            }

            return instance;
        }

        [Fact]
        public void TheServiceConsumesTheCompanyReturnAndValidatesIt()
        {
            List<ValidationError> messages;
            var report = (CTR2018)Service.Consume("CTR", 2018, Ctr("40"), out messages);

            Assert.Empty(messages);
            Assert.Equal("123456782", report.RPIdentifierTFN);
            Assert.Equal(new DateTime(2016, 7, 1), report.RPStartDate);
            Assert.Equal(2017, report.CTR2);
            Assert.Equal("12345678901", report.CTR11);
            Assert.Equal("1", report.CTR53);
            Assert.Equal(150000m, report.CTR117);
            Assert.Equal(700m, report.CTR58);
            Assert.Equal(2500m, report.CTR176);
            Assert.Equal("RPJFOREIGN", report.RPJFOREIGNId);
            Assert.Equal(40m, report.CTR81);
            Assert.Equal("MN", report.CTR228);
            Assert.Equal("C", report.CTR285);
            Assert.Equal("Head Co", report.CTR9);
            Assert.Equal(100m, report.CTR207);
            Assert.Equal(300m, report.CTR208);
            Assert.Equal(2, report.ItpaygWithholdingDetailsCollection_DNOABN_RPOccurrenceIndex);
        }

        [Fact]
        public void InValidationModeTheConsumerRunsItsTupleRules()
        {
            Instance instance = Ctr().Tuple("ITPAYGWithholdingDetails", t => t
                .Fact("RP", "IncomeTax.PayAsYouGoWithholding.PaymentType.Code", "DFRW")
                .Fact("RP", "IncomeTax.PayAsYouGoWithholding.TaxWithheld.Amount", "5"));
            List<ProcessMessageDocument> errors;
            new CTR2018Consumer().Consume(instance.Document(), true, out errors);

            // No declaration of the reporting party (and no intermediary), and DFRW twice.
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.428211" }, errors.Select(e => e.Code));
            Assert.Equal("/xbrli:xbrl/tns:ITPAYGWithholdingDetails[3]/tns:IncomeTax.PayAsYouGoWithholding.PaymentType.Code", errors[0].Location);
        }

        [Fact]
        public void TheServiceRunsTheCrossFormChecksOfTheReturnAndItsSchedules()
        {
            List<ValidationError> broken = Service.CrossFormFindings(2018, ("CTR", Ctr()),
                ("LS", FITR2018Tests.LossesInstance("12345678901", "Head Co", "80000", "30000")), ("PSS", FITR2018Tests.PayersInstance("111111111")));
            List<ValidationError> kept = Service.CrossFormFindings(2018, ("CTR", Ctr(lossesCarriedForward: "500")),
                ("CGLS", CGLS2017Tests.Cgls("300", "200", "500")), ("PSS", FITR2018Tests.PayersInstance("123456782")));
            List<ValidationError> byAbn = Service.CrossFormFindings(2018, ("CTR", IdentifiedByAbn(Ctr(lossesCarriedForward: "400"))),
                ("CGLS", CGLS2017Tests.Cgls("300", "200", "500")));

            // A losses schedule with a head company, no consolidated losses schedule for losses
            // deducted over 100000, and the payment summary's second payer quoting another TFN.
            Assert.Equal(new[] { "CMN.PRIBEZA.CTR.428034", "CMN.PRIBEZA.CTR.428135", "CMN.PRIBEZA.PSS.000036" }, broken.Select(e => e.ErrorCode));
            // That payer P2 is the schedule's third context.
            Assert.Equal("/xbrli:xbrl/xbrli:context[3]/xbrli:entity/xbrli:identifier", Assert.Single(broken[2].LocationPaths));
            // The consolidated losses schedule carries forward the return's total of 500.
            Assert.Empty(kept);
            // Without a payment summary for its payments, a return identified by ABN has no TFN to
            // match the schedule's, and carries forward 400 against the schedule's 500.
            Assert.Equal(new[] { "CMN.PRIBEZA.CTR.428040", "CMN.PRIBEZA.CTR.428101", "CMN.PRIBEZA.GEN.402009", "CMN.PRIBEZA.CGLS.404011" }, byAbn.Select(e => e.ErrorCode));
        }

        [Fact]
        public void TheReturnsLossesAndInternationalDealingsNeedTheirSchedules()
        {
            List<ValidationError> broken = Service.CrossFormFindings(2018, ("CTR", LossesAndDealings()), ("PSS", FITR2018Tests.PayersInstance("123456782")));

            // Outside a consolidated group, tax losses of 150000 carried forward need a losses
            // schedule; each 'yes' an international dealings schedule.
            Assert.Equal(new[] { "CMN.PRIBEZA.CTR.428099", "CMN.PRIBEZA.CTR.428352" }, broken.Select(e => e.ErrorCode));
            Assert.Equal("150000", broken[0].Parameters["CTR175"]);
            Assert.Equal(new[] { "True", "True", "True" }, new[] { "CTR194", "CTR195", "CTR196" }.Select(p => broken[1].Parameters[p]));
        }

        [Fact]
        public void TheReturnsAmountsNeedTheirSchedules()
        {
            var report = (CTR2018)Service.Consume("CTR", 2018, Ctr("40"), out _);

            // ABN-not-quoted payments and tax withheld need a payment summary with the same sums,
            // overseas interest an international dealings schedule.
            List<ProcessMessageDocument> broken = Service.ParentRules("CTR201802", report, ("CGLS", null));
            Assert.Equal(new[] { "CMN.PRIBEZA.CTR.428040", "CMN.PRIBEZA.CTR.428101", "CMN.PRIBEZA.CTR.430014" }, broken.Select(e => e.Code));
            Assert.Equal("/xbrli:xbrl/tns:ITPAYGWithholdingDetails[2]/tns:IncomeTax.PayAsYouGoWithholding.TaxWithheld.Amount", broken[1].Location);
            Assert.Equal("/xbrli:xbrl/tns:Expense.Operating.Interest.Amount[@contextRef='RPJFOREIGN']", broken[2].Location);
            Assert.Empty(Service.ParentRules("CTR201802", report, ("CGLS", null), ("IDS", null), ("PSS", FITR2018Tests.Payers("123456782"))));
        }

        [Fact]
        public void TheConsolidatedLossesScheduleMustAgreeWithTheReturn()
        {
            List<ProcessMessageDocument> errors;
            var report = (CTR2018)Service.Consume("CTR", 2018, Ctr(), out _);
            CGLS2017 matching = new CGLS2017Consumer().Consume(CGLS2017Tests.Cgls("300", "200", null).Document(), false, out errors);
            CGLS2017 other = new CGLS2017Consumer().Consume(CGLS2017Tests.Cgls("300", "200", null).Document(), false, out errors);
            other.CGLS3 = "99999999999";
            other.CGLS34 = 2400m;

            Assert.Empty(Service.CrossForm("CTR201802", report, "CGLS", matching));
            Assert.Equal(new[] { "CMN.PRIBEZA.CTR.428187", "CMN.PRIBEZA.GEN.402010" }, Service.CrossForm("CTR201802", report, "CGLS", other).Select(e => e.Code));
        }

        [Fact]
        public void TheInterposedEntityElectionMustNotNameTheCompanyItself()
        {
            var report = (CTR2018)Service.Consume("CTR", 2018, Ctr(), out _);

            // An election without its election or revocation code is no revocation.
            Assert.Empty(Service.CrossForm("CTR201802", report, "IEE", new IEE2018 { IEE50 = "111111111", IEE82 = 2016 }));
            Assert.Equal(new[] { "CMN.PRIBEZA.CTR.428234" }, Service.CrossForm("CTR201802", report, "IEE", new IEE2018 { IEE50 = "123456782", IEE116 = "E" }).Select(e => e.Code));
        }
    }
}
