using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationRDTIS;
using Xunit;

namespace Pribeza.Tests
{
    public class RDTIS2018Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/rdtis";
        const string Total = "Expense.ResearchAndDevelopment.AllocatedTotal.Amount";

        static Instance Schedule(string total)
        {
            return new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("AUS", "ReportPartyTypeDimension=ReportingParty", "ConcessionTypeDimension=Australian")
                .Context("FOR", "ReportPartyTypeDimension=ReportingParty", "ConcessionTypeDimension=Foreign")
                .Fact("RP", "Report.Amendment.Indicator", "false")
                .Fact("RP", Total, total)
                .Fact("AUS", Total, "15000")
                .Fact("FOR", Total, "6000");
        }

        static List<ProcessMessageDocument> Lodge(Instance schedule)
        {
            // The service asks the RDTIS201802 assembly for RDTIS2018Validator for every year up to 2019.
            return DDCTNS2019Tests.RunAsTheService("Pribeza.CD.Inbound.RDTIS201802",
                "Pribeza.EN.IntegrationServices.CodeGenerationRDTIS.RDTIS2018Consumer",
                "Pribeza.EN.IntegrationServices.CodeGenerationRDTIS.RDTIS2018Validator",
                schedule.Document());
        }

        [Fact]
        public void ConsumeSplitsOneElementByConcessionTypeAndReadsGroupMembersAndThePriorYear()
        {
            var schedule = Schedule("21000")
                .Context("GM", "ReportPartyTypeDimension=GroupMember")
                .Context("PREV", "ReportPartyTypeDimension=ReportingParty", "RelativePeriodDurationDimension=YPrevious")
                .Fact("GM", "TaxConcession.ResearchAndDevelopment.TaxOffsetEntityTurnover.Amount", "900")
                .Fact("PREV", "Expense.ResearchAndDevelopment.AssociatesCarriedForward.Amount", "40");

            List<ProcessMessageDocument> errors;
            RDTIS2018 report = new RDTIS2018Consumer().Consume(schedule.Document(), true, out errors);

            Assert.Empty(errors);
            Assert.False(report.RDTIS1);
            Assert.Equal(21000m, report.RDTIS24);
            Assert.Equal(15000m, report.RDTIS22);
            Assert.Equal(6000m, report.RDTIS23);
            Assert.Equal(900m, Assert.Single(report.GMContextCollection).RDTIS42);
            Assert.Equal(40m, report.RDTIS51);
            Assert.Equal(3, report.RPCTFOROccurrenceIndex);
        }

        [Fact]
        public void ValidatorChecksTheTotalAgainstBothConcessionTypes()
        {
            ProcessMessageDocument wrong = Lodge(Schedule("20000")).Single(e => e.Code == "CMN.PRIBEZA.RDTIS.438025");

            Assert.Equal(ProcessMessageSeverity.Error, wrong.Severity);
            Assert.Equal("/xbrli:xbrl/bafpr3.02.08:" + Total + "[@contextRef='RP']", wrong.Location);
            Assert.Equal("20000", wrong.Parameters.Single(p => p.Name == "RDTIS24").Value);
            Assert.DoesNotContain(Lodge(Schedule("21000")), e => e.Code == "CMN.PRIBEZA.RDTIS.438025");
        }

        [Fact]
        public void ValidatorWantsExactlyOneReportingPartyContextAndTheAmendmentIndicator()
        {
            var twice = Lodge(Schedule("21000").Context("RP2", "ReportPartyTypeDimension=ReportingParty"));
            Assert.Equal("/xbrli:xbrl/xbrli:context[4]", twice.Single(e => e.Code == "CMN.PRIBEZA.GEN.430296").Location);

            var noIndicator = new Instance(Ns).Context("RP", "ReportPartyTypeDimension=ReportingParty").Fact("RP", Total, "100");
            Assert.Contains(Lodge(noIndicator), e => e.Code == "CMN.PRIBEZA.GEN.001001" && e.Parameters.Any(p => p.Value == "VR.PRIBEZA.RDTIS.438009"));
            Assert.DoesNotContain(Lodge(Schedule("21000")), e => e.Code == "CMN.PRIBEZA.GEN.430296" || e.Parameters.Any(p => p.Value == "VR.PRIBEZA.RDTIS.438009"));
        }
    }
}
