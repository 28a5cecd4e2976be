using System;
using System.Collections.Generic;
using System.Linq;
using Au.Gov.Sbr.Xbrl.Document;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationRDTIS;
using Xunit;

namespace Pribeza.Tests
{
    public class RDTIS2020Tests
    {
        const string Rp = "ReportPartyTypeDimension=ReportingParty";

        static Instance Rdtis(string carriedForward)
        {
            return new Instance("http://www.sbr.gov.au/pribeza/rdtis")
                .PeriodContext("RP", "2019-07-01", "2020-06-30", Rp)
                .PeriodContext("GM", "2019-07-01", "2020-06-30", "ReportPartyTypeDimension=GroupMember")
                .PeriodContext("AUS", "2019-07-01", "2020-06-30", Rp, "ConcessionTypeDimension=Australian")
                .PeriodContext("FOR", "2019-07-01", "2020-06-30", Rp, "ConcessionTypeDimension=Foreign")
                .PeriodContext("PREV", "2018-07-01", "2019-06-30", Rp, "RelativePeriodDurationDimension=YPrevious")
                .Fact("RP", "Report.Amendment.Indicator", "false")
                .Fact("RP", "Identifiers.InnovationRegistrationNumber.Identifier", "IR12345")
                .Fact("RP", "Expense.ResearchAndDevelopment.AssociatesUnpaid.Amount", "500")
                .Fact("RP", "Expense.ResearchAndDevelopment.AssociatesClaimed.Amount", "200")
                .Fact("RP", "Expense.ResearchAndDevelopment.AssociatesNotClaimed.Amount", "300")
                .Fact("RP", "Expense.ResearchAndDevelopment.AssociatesCarriedForward.Amount", carriedForward)
                .Fact("PREV", "Expense.ResearchAndDevelopment.AssociatesCarriedForward.Amount", "1000")
                .Fact("AUS", "Remuneration.WagesAndSalaries.Salary.Amount", "70000")
                .Fact("FOR", "Remuneration.WagesAndSalaries.Salary.Amount", "9000")
                .Fact("GM", "Identifiers.TaxFileNumber.Identifier", "987654321")
                .Fact("GM", "TaxConcession.ResearchAndDevelopment.TaxOffsetEntityTurnover.Amount", "250000")
                .Tuple("OrganisationNameDetails", t => t
                    .Fact("GM", "OrganisationNameDetails.OrganisationalNameType.Code", "MN")
                    .Fact("GM", "OrganisationNameDetails.OrganisationalName.Text", "Sub Co"));
        }

        static RDTIS2020 Consume(string carriedForward)
        {
            List<ProcessMessageDocument> errors;
            RDTIS2020 report = new RDTIS2020Consumer().Consume(Rdtis(carriedForward).Document(), true, out errors);
            Assert.Empty(errors);
            return report;
        }

        [Fact]
        public void ConsumeMapsEachKindOfContext()
        {
            RDTIS2020 report = Consume("1000");

            Assert.False(report.RDTIS1);
            Assert.Equal("IR12345", report.RDTIS2);
            Assert.Equal(1000m, report.RDTIS35);
            Assert.Equal(1, report.RPCount);
            Assert.Equal("123456782", report.RPIdentifierTFN);
            Assert.Equal(70000m, report.RDTIS8);
            Assert.Equal(9000m, report.RDTIS9);
            Assert.Equal(1000m, report.RDTIS51);
            Assert.Equal(new DateTime(2018, 7, 1), report.RPYPreviousStartDate);
            RDTIS2020.GMContext member = Assert.Single(report.GMContextCollection);
            Assert.Equal("987654321", member.RDTIS60);
            Assert.Equal(250000m, member.RDTIS42);
            Assert.Equal("Sub Co", member.RDTIS41);
            Assert.Equal(1, member.OrganisationNameDetailsCollectionCount);
            Assert.Equal(2, member.OccurrenceIndex);
        }

        [Fact]
        public void ValidatorReconcilesTheAssociatesAmountCarriedForward()
        {
            var wrong = new RDTIS2020Validator(20, 4096, "EMPTY").ValidateReport(Consume("1100"));
            var right = new RDTIS2020Validator(20, 4096, "EMPTY").ValidateReport(Consume("1000"));

            ProcessMessageDocument finding = wrong.Single(f => f.Code == "CMN.PRIBEZA.RDTIS.438061");
            Assert.Equal(ProcessMessageSeverity.Warning, finding.Severity);
            Assert.Equal("1100", finding.Parameters.Single(p => p.Name == "RDTIS35").Value);
            Assert.DoesNotContain(right, f => f.Code == "CMN.PRIBEZA.RDTIS.438061");
        }

        [Fact]
        public void ValidatorRejectsAGroupMemberWithTheCompanyTfn()
        {
            RDTIS2020 report = Consume("1000");
            Assert.DoesNotContain(new RDTIS2020Validator(20, 4096, "EMPTY").ValidateReport(report), f => f.Code == "CMN.PRIBEZA.RDTIS.438101");

            report.GMContextCollection[0].RDTIS60 = report.RPIdentifierTFN;

            Assert.Contains(new RDTIS2020Validator(20, 4096, "EMPTY").ValidateReport(report), f => f.Code == "CMN.PRIBEZA.RDTIS.438101");
        }

        [Fact]
        public void TheServiceFindsTheConsumerAndValidatorByTheirNames()
        {
            const string assembly = ", Pribeza.CD.Inbound.RDTIS202002";
            Type consumerType = Type.GetType("Pribeza.EN.IntegrationServices.CodeGenerationRDTIS.RDTIS2020Consumer" + assembly);
            Type validatorType = Type.GetType("Pribeza.EN.IntegrationServices.CodeGenerationRDTIS.RDTIS2020Validator" + assembly);

            var parameters = new object[] { Rdtis("1100").Document(), false, null };
            object report = consumerType.GetMethod("Consume", new[] { typeof(SBRDocument), typeof(bool), typeof(List<ProcessMessageDocument>).MakeByRefType() })
                .Invoke(Activator.CreateInstance(consumerType), parameters);
            object validator = Activator.CreateInstance(validatorType, new object[] { 20, 4096, "EMPTY" }, new object[] { });
            var messages = (List<ProcessMessageDocument>)validatorType.GetMethod("ValidateReport", new[] { report.GetType() }).Invoke(validator, new[] { report });

            Assert.Empty((List<ProcessMessageDocument>)parameters[2]);
            Assert.Contains(messages, f => f.Code == "CMN.PRIBEZA.RDTIS.438061");
        }
    }
}
