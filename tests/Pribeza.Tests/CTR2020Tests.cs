using System;
using System.Linq;
using Pribeza.EN.IntegrationServices.CodeGenerationCGNFT;
using Pribeza.EN.IntegrationServices.CodeGenerationCTR;
using SBRClient;
using SBRLodge_Service;
using Xunit;

namespace Pribeza.Tests
{
    public class CTR2020Tests
    {
        const string Rp = "ReportPartyTypeDimension=ReportingParty";

        /// <summary>
        /// A research schedule of the reporting party with the labels it must give, its period
        /// ending on the given date.
        /// </summary>
        static string Rdtis(string end)
        {
            return new Instance("http://www.sbr.gov.au/pribeza/rdtis").PeriodContext("RP", "2016-07-01", end, Rp)
                .PeriodContext("AUS", "2016-07-01", "2017-06-30", Rp, "ConcessionTypeDimension=Australian")
                .Fact("RP", "Report.Amendment.Indicator", "false")
                .Fact("RP", "Expense.ResearchAndDevelopment.AllocatedTotal.Amount", "100")
                .Fact("RP", "TaxConcession.ExemptEntityOwnership.Indicator", "true")
                .Fact("RP", "TaxConcession.ResearchAndDevelopment.TaxOffsetNotionalNonRefundable.Amount", "100")
                .Fact("RP", "TaxConcession.ResearchAndDevelopment.TaxOffsetNonRefundable.Amount", "38")
                .Fact("AUS", "Expense.ResearchAndDevelopment.ContractedExpenditureResearchServiceProvider.Amount", "100").Save();
        }

        static string[] Codes(RequestFile reqFile)
        {
            return reqFile.Response.MessageList.Select(m => m.MessageEventItemShortDescription.Split(' ')[0]).ToArray();
        }

        [Fact]
        public void TheStartShowsTheCrossFormFindingsOfTheReturnAndItsSchedules()
        {
            string ctr = CTR2018Tests.Ctr().Save();

            RequestFile broken = Program.ValidateLodgement(new[] { "2020", "CTR=" + ctr,
                "PSS=" + FITR2018Tests.PayersInstance("111111111").Save(), "RDTIS=" + Rdtis("2017-06-29") });
            RequestFile kept = Program.ValidateLodgement(new[] { "2020", "CTR=" + ctr,
                "PSS=" + FITR2018Tests.PayersInstance("123456782").Save(), "RDTIS=" + Rdtis("2017-06-30") });

            // The payment summary's own rule on the second payer's TFN, then the cross-form checks:
            // that payer's TFN against the return's, and the research schedule's period end.
            Assert.Equal(new[] { "CMN.PRIBEZA.PSS.000034", "CMN.PRIBEZA.PSS.000036", "CMN.PRIBEZA.GEN.438001" }, Codes(broken));
            // The mismatching payer P2 is the schedule's third context.
            Assert.EndsWith("Location: /xbrli:xbrl/xbrli:context[3]/xbrli:entity/xbrli:identifier", broken.Response.MessageList[1].MessageEventItemDetailedDescription);
            Assert.Empty(kept.Response.MessageList);
        }

        [Fact]
        public void AReturnWithoutATfnDiffersFromTheResearchSchedulesTfn()
        {
            // The return is identified by ABN, so it holds no TFN to compare.
            Instance ctr = CTR2018Tests.Ctr();
            foreach (var identifier in ctr.Xml.Descendants(Instance.Xbrli + "identifier"))
            {
                identifier.SetAttributeValue("scheme", "http://www.pribeza.gov.au/abn");
            }

            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.402009" }, Codes(Program.ValidateLodgement(new[] { "2020", "CTR=" + ctr.Save(), "RDTIS=" + Rdtis("2017-06-30") })));
        }

        [Fact]
        public void TheConsolidationScheduleMustShareTheReturnsPeriod()
        {
            // No consumer of CGNFT exists: its report is set by hand.
            var report = (CTR2020)Service.Consume("CTR", 2020, CTR2018Tests.Ctr(), out _);
            DateTime start = report.RPStartDate.Value, end = report.RPEndDate.Value;

            Assert.Empty(Service.CrossForm("CTR202002", report, "CGNFT", new CGNFT2018 { RPStartDate = start, RPEndDate = end, CGNFT6 = start }));
            Assert.Equal(new[] { "CMN.PRIBEZA.CGNFT.000030", "CMN.PRIBEZA.CGNFT.000057" },
                Service.CrossForm("CTR202002", report, "CGNFT", new CGNFT2018 { RPStartDate = start, RPEndDate = end.AddDays(-1), CGNFT6 = end.AddDays(1) }).Select(e => e.Code));
        }
    }
}
