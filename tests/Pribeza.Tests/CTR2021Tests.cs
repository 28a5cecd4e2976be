using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationCGLS;
using Pribeza.EN.IntegrationServices.CodeGenerationCTR;
using Pribeza.EN.IntegrationServices.CodeGenerationRDTIS;
using Pribeza.EN.IntegrationServices.CodeGenerationRPTTAXPOS;
using SBRClient;
using SBRLodge_Service;
using SBRLibrary;
using Xunit;

namespace Pribeza.Tests
{
    public class CTR2021Tests
    {
        const string Rp = "ReportPartyTypeDimension=ReportingParty";

        /// <summary>
        /// The company return with no losses deducted, R&amp;D write-back and the tax rates of this
        /// year (RP) and the year before (RP.Y0Minus1).
        /// </summary>
        static CTR2021 Consumed(string rateThisYear, string rateLastYear, out List<ValidationError> messages)
        {
            Instance instance = CTR2018Tests.Ctr(lossesDeducted: null)
                .Context("Y0M1", Rp, "RelativePeriodDurationDimension=Y0Minus1")
                .Fact("RP", "TaxConcession.ResearchAndDevelopment.WriteBackOfAccountingExpenditure.Amount", "100")
                .Fact("RP", "TaxRate.Designation.Rate", rateThisYear)
                .Fact("Y0M1", "TaxRate.Designation.Rate", rateLastYear);
            return (CTR2021)Service.Consume("CTR", 2021, instance, out messages);
        }

        [Fact]
        public void TheStartShowsTheCrossFormFindingsOfTheReturnAndItsSchedules()
        {
            string ctr = CTR2018Tests.Ctr(lossesDeducted: null).Save();

            RequestFile broken = Program.ValidateLodgement(new[] { "2021", "CTR=" + ctr,
                "LS=" + FITR2018Tests.LossesInstance("12345678901", "Head Co", "80000", "30000").Save(),
                "PSS=" + FITR2018Tests.PayersInstance("111111111").Save() });
            RequestFile kept = Program.ValidateLodgement(new[] { "2021", "CTR=" + ctr, "PSS=" + FITR2018Tests.PayersInstance("123456782").Save() });

            Assert.Equal("CTR", broken.FormType);
            Assert.Equal("Error", broken.Response.MaximumSeverityCode);
            // The payment summary's own rule on the second payer's TFN, then the cross-form checks:
            // a losses schedule with a head company, and that payer's TFN against the return's.
            Assert.Equal(new[] { "CMN.PRIBEZA.PSS.000034", "CMN.PRIBEZA.CTR.428034", "CMN.PRIBEZA.PSS.000036" }, broken.Response.MessageList.Select(m => m.MessageEventItemShortDescription.Split(' ')[0]));
            // That payer P2 is the schedule's third context.
            Assert.EndsWith("Location: /xbrli:xbrl/xbrli:context[3]/xbrli:entity/xbrli:identifier", broken.Response.MessageList[2].MessageEventItemDetailedDescription);
            Assert.Empty(kept.Response.MessageList);
        }

        [Fact]
        public void TheReturnsLossesAndInternationalDealingsNeedTheirSchedules()
        {
            List<ValidationError> broken = Service.CrossFormFindings(2021, ("CTR", CTR2018Tests.LossesAndDealings()), ("PSS", FITR2018Tests.PayersInstance("123456782")));

            // Outside a consolidated group, tax losses of 150000 carried forward need a losses
            // schedule; each 'yes' an international dealings schedule.
            Assert.Equal(new[] { "CMN.PRIBEZA.CTR.428099", "CMN.PRIBEZA.CTR.428352" }, broken.Select(e => e.ErrorCode));
            Assert.Equal("150000", broken[0].Parameters["CTR175"]);
            Assert.Equal(new[] { "True", "True", "True" }, new[] { "CTR194", "CTR195", "CTR196" }.Select(p => broken[1].Parameters[p]));
        }

        [Fact]
        public void TheServiceConsumesTheTaxRatesAndValidatesTheirRange()
        {
            List<ValidationError> messages;
            CTR2021 report = Consumed("0.3", "0.5", out messages);

            Assert.Equal(0.3m, report.CTR410);
            Assert.Equal(0.5m, report.CTR409);
            ValidationError finding = Assert.Single(messages);
            Assert.Equal("CMN.PRIBEZA.CTR.500203", finding.ErrorCode);
            Assert.Equal("Error", finding.SeverityCode);
            Assert.Equal("0.5", finding.Parameters["CTR409"]);
            Consumed("0.45", "0.0001", out messages);
            Assert.Empty(messages);
        }

        [Fact]
        public void TheResearchScheduleIsCheckedAgainstTheReturn()
        {
            CTR2021 report = Consumed(null, null, out _);
            DateTime start = report.RPStartDate.Value, end = report.RPEndDate.Value;
            var matching = new RDTIS2020 { RPIdentifierTFN = "123456782", RPStartDate = start, RPEndDate = end, RPOccurrenceIndex = 1, RDTIS2 = "IR12345", RDTIS3 = 100m };
            var other = new RDTIS2020 { RPIdentifierTFN = "999999999", RPStartDate = start, RPEndDate = end, RPOccurrenceIndex = 1, RDTIS2 = "IR12345", RDTIS3 = 50m };

            // R&D labels on the return need the schedule, and must equal its labels.
            Assert.Equal(new[] { "CMN.PRIBEZA.CTR.428354" }, Service.ParentRules("CTR202102", report, ("PSS", FITR2018Tests.Payers("123456782"))).Select(e => e.Code));
            Assert.Empty(Service.ParentRules("CTR202102", report, ("PSS", FITR2018Tests.Payers("123456782")), ("RDTIS", matching)));
            Assert.Equal(new[] { "CMN.PRIBEZA.CTR.428355" }, Service.ParentRules("CTR202102", report, ("PSS", FITR2018Tests.Payers("123456782")), ("RDTIS", other)).Select(e => e.Code));
            Assert.Empty(Service.CrossForm("CTR202102", report, "RDTIS", matching));
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.402009" }, Service.CrossForm("CTR202102", report, "RDTIS", other).Select(e => e.Code));

            // A return identified by ABN has no TFN to match the research schedule's, nor the
            // reportable tax positions schedule's.
            report.RPIdentifierTFN = null;
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.402009" }, Service.CrossForm("CTR202102", report, "RDTIS", matching).Select(e => e.Code));
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.402009" }, Service.ParentRules("CTR202102", report, ("PSS", FITR2018Tests.Payers("123456782")), ("RDTIS", matching),
                ("RPTTAXPOS", new RPTTAXPOS2019 { RPIdentifierTFN = "123456782" })).Select(e => e.Code));
        }

        [Fact]
        public void TheConsolidatedLossesScheduleMustAgreeWithTheReturn()
        {
            List<ProcessMessageDocument> errors;
            CTR2021 report = Consumed(null, null, out _);
            CGLS2017 other = new CGLS2017Consumer().Consume(CGLS2017Tests.Cgls("300", "200", null).Document(), false, out errors);

            Assert.Empty(Service.CrossForm("CTR202102", report, "CGLS", other));
            other.CGLS3 = "99999999999";
            other.CGLS34 = 2400m;
            Assert.Equal(new[] { "CMN.PRIBEZA.CTR.428187", "CMN.PRIBEZA.GEN.402010" }, Service.CrossForm("CTR202102", report, "CGLS", other).Select(e => e.Code));

            // Lodged: the return carries forward the schedule's total of 500; then, without a
            // payment summary for its payments and identified by ABN, it has no TFN to match the
            // schedule's and carries forward 400.
            Assert.Empty(Service.CrossFormFindings(2021, ("CTR", CTR2018Tests.Ctr(lossesDeducted: null, lossesCarriedForward: "500")), ("CGLS", CGLS2017Tests.Cgls("300", "200", "500")),
                ("PSS", FITR2018Tests.PayersInstance("123456782"))));
            Assert.Equal(new[] { "CMN.PRIBEZA.CTR.428040", "CMN.PRIBEZA.CTR.428101", "CMN.PRIBEZA.GEN.402009", "CMN.PRIBEZA.CGLS.404011" }, Service.CrossFormFindings(2021,
                ("CTR", CTR2018Tests.IdentifiedByAbn(CTR2018Tests.Ctr(lossesDeducted: null, lossesCarriedForward: "400"))), ("CGLS", CGLS2017Tests.Cgls("300", "200", "500"))).Select(e => e.ErrorCode));
        }
    }
}
