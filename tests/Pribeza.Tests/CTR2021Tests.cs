using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationCGLS;
using Pribeza.EN.IntegrationServices.CodeGenerationCTR;
using Pribeza.EN.IntegrationServices.CodeGenerationRDTIS;
using SBRClient;
using SBRLodge_Service;
using Xunit;

namespace Pribeza.Tests
{
    public class CTR2021Tests
    {
        const string Rp = "ReportPartyTypeDimension=ReportingParty";

        static string Save(Instance instance, string name)
        {
            string file = Path.Combine(Path.GetTempPath(), name);
            instance.Xml.Save(file);
            return file;
        }

        /// <summary>
        /// The company return with no losses deducted, R&amp;D write-back and the tax rates of this
        /// year (RP) and the year before (RP.Y0Minus1).
        /// </summary>
        static CTR2021 Consumed(string rateThisYear, string rateLastYear, out List<ProcessMessageDocument> messages)
        {
            Instance instance = CTR2018Tests.Ctr(lossesDeducted: null)
                .Context("Y0M1", Rp, "RelativePeriodDurationDimension=Y0Minus1")
                .Fact("RP", "TaxConcession.ResearchAndDevelopment.WriteBackOfAccountingExpenditure.Amount", "100")
                .Fact("RP", "TaxRate.Designation.Rate", rateThisYear)
                .Fact("Y0M1", "TaxRate.Designation.Rate", rateLastYear);
            return (CTR2021)CTR2018Tests.ConsumeAsTheService("2021", instance.Document(), out messages);
        }

        [Fact]
        public void TheStartShowsTheCrossFormFindingsOfTheReturnAndItsSchedules()
        {
            string ctr = Save(CTR2018Tests.Ctr(lossesDeducted: null), "company.ctr.xml");

            RequestFile broken = Program.ValidateLodgement(new[] { "2021", "CTR=" + ctr,
                "LS=" + Save(FITR2018Tests.LossesInstance("12345678901", "Head Co", "80000", "30000"), "company.ls.xml"),
                "PSS=" + Save(FITR2018Tests.PayersInstance("111111111"), "company.pss.xml") });
            RequestFile kept = Program.ValidateLodgement(new[] { "2021", "CTR=" + ctr, "PSS=" + Save(FITR2018Tests.PayersInstance("123456782"), "company.pss.xml") });

            Assert.Equal("CTR", broken.FormType);
            Assert.Equal("Error", broken.Response.MaximumSeverityCode);
            // The payment summary's own rule on the second payer's TFN, then the cross-form checks:
            // a losses schedule with a head company, and that payer's TFN against the return's.
            Assert.Equal(new[] { "CMN.PRIBEZA.PSS.000034", "CMN.PRIBEZA.CTR.428034", "CMN.PRIBEZA.PSS.000036" }, broken.Response.MessageList.Select(m => m.MessageEventItemShortDescription.Split(' ')[0]));
            Assert.Empty(kept.Response.MessageList);
        }

        [Fact]
        public void TheServiceConsumesTheTaxRatesAndValidatesTheirRange()
        {
            List<ProcessMessageDocument> messages;
            CTR2021 report = Consumed("0.3", "0.5", out messages);

            Assert.Equal(0.3m, report.CTR410);
            Assert.Equal(0.5m, report.CTR409);
            ProcessMessageDocument finding = Assert.Single(messages);
            Assert.Equal("CMN.PRIBEZA.CTR.500203", finding.Code);
            Assert.Equal(ProcessMessageSeverity.Error, finding.Severity);
            Assert.Equal("0.5", finding.Parameters.Single(p => p.Name == "CTR409").Value);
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
            Assert.Equal(new[] { "CMN.PRIBEZA.CTR.428354" }, CTR2018Tests.ParentRules("CTR202102", report, ("PSS", FITR2018Tests.Payers("123456782"))).Select(e => e.Code));
            Assert.Empty(CTR2018Tests.ParentRules("CTR202102", report, ("PSS", FITR2018Tests.Payers("123456782")), ("RDTIS", matching)));
            Assert.Equal(new[] { "CMN.PRIBEZA.CTR.428355" }, CTR2018Tests.ParentRules("CTR202102", report, ("PSS", FITR2018Tests.Payers("123456782")), ("RDTIS", other)).Select(e => e.Code));
            Assert.Empty(CTR2020Tests.CrossForm("CTR202102", report, "RDTIS", matching));
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.402009" }, CTR2020Tests.CrossForm("CTR202102", report, "RDTIS", other).Select(e => e.Code));
        }

        [Fact]
        public void TheConsolidatedLossesScheduleMustAgreeWithTheReturn()
        {
            List<ProcessMessageDocument> errors;
            CTR2021 report = Consumed(null, null, out _);
            CGLS2017 other = new CGLS2017Consumer().Consume(CGLS2017Tests.Cgls("300", "200", null).Document(), false, out errors);

            Assert.Empty(CTR2020Tests.CrossForm("CTR202102", report, "CGLS", other));
            other.CGLS3 = "99999999999";
            other.CGLS34 = 2400m;
            Assert.Equal(new[] { "CMN.PRIBEZA.CTR.428187", "CMN.PRIBEZA.GEN.402010" }, CTR2020Tests.CrossForm("CTR202102", report, "CGLS", other).Select(e => e.Code));
        }
    }
}
