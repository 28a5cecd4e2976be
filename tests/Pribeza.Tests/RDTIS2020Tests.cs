/*
 * Builds a RDTIS 2020 schedule with explicit period contexts and reads it in validation mode,
 * expecting no errors. The tests check how each kind of context maps to report properties. They
 * also check that the lodgement service warns with 438061 when the amount carried forward is 1100
 * rather than 1000, and that the validator reports 438101 when a group member has the company's
 * TFN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationRDTIS;
using SBRLibrary;
using SBRLodge_Service;
using Xunit;

namespace Pribeza.Tests
{
    public class RDTIS2020Tests
    {
        /// <summary>
        /// Shared by RP, AUS, FOR and PREV, which differ only by their further dimensions and
        /// periods.
        /// </summary>
        const string Rp = "ReportPartyTypeDimension=ReportingParty";

        static Instance Rdtis(string carriedForward)
        {
            // PREV covers the prior income year, and its start date is read as
            // RPYPreviousStartDate. The name tuple is written under the GM context, so it belongs
            // to the group member.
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
            // Validation mode is on, and any consumer error fails the calling test before it
            // asserts anything else.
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
            // Only the context with no further dimension counts as a reporting party context, even
            // though four contexts carry that dimension.
            Assert.Equal(1, report.RPCount);
            // No fact sets this TFN, so it comes from the context identifier.
            Assert.Equal("123456782", report.RPIdentifierTFN);
            Assert.Equal(70000m, report.RDTIS8);
            Assert.Equal(9000m, report.RDTIS9);
            // RDTIS51 is the PREV amount; RDTIS35 is the current one.
            Assert.Equal(1000m, report.RDTIS51);
            Assert.Equal(new DateTime(2018, 7, 1), report.RPYPreviousStartDate);
            RDTIS2020.GMContext member = Assert.Single(report.GMContextCollection);
            Assert.Equal("987654321", member.RDTIS60);
            Assert.Equal(250000m, member.RDTIS42);
            // The group member's name comes from the tuple written under the GM context.
            Assert.Equal("Sub Co", member.RDTIS41);
            Assert.Equal(1, member.OrganisationNameDetailsCollectionCount);
            // GM is the second context declared, so its occurrence index is 2.
            Assert.Equal(2, member.OccurrenceIndex);
        }

        [Fact]
        public void TheLodgementReconcilesTheAssociatesAmountCarriedForward()
        {
            var wrong = new List<ValidationError>();
            var right = new List<ValidationError>();
            CSharpValidation.Validate(new List<ExtendedSBRDocument> { Rdtis("1100").Lodged("RDTIS") }, 2020, wrong, "Lodge");
            CSharpValidation.Validate(new List<ExtendedSBRDocument> { Rdtis("1000").Lodged("RDTIS") }, 2020, right, "Lodge");

            ValidationError finding = wrong.Single(f => f.ErrorCode == "CMN.PRIBEZA.RDTIS.438061");
            // In 2020 this finding is a warning and carries the rejected amount as RDTIS35.
            Assert.Equal("Warning", finding.SeverityCode);
            Assert.Equal("1100", finding.Parameters["RDTIS35"]);
            Assert.DoesNotContain(right, f => f.ErrorCode == "CMN.PRIBEZA.RDTIS.438061");
        }

        [Fact]
        public void ValidatorRejectsAGroupMemberWithTheCompanyTfn()
        {
            RDTIS2020 report = Consume("1000");
            // The consumed member's TFN, 987654321, differs from the company's 123456782, so
            // 438101 is absent.
            Assert.DoesNotContain(new RDTIS2020Validator(20, 4096, "EMPTY").ValidateReport(report), f => f.Code == "CMN.PRIBEZA.RDTIS.438101");

            // Copying the company TFN into the member is the only change, so the finding that
            // follows comes from it.
            report.GMContextCollection[0].RDTIS60 = report.RPIdentifierTFN;

            Assert.Contains(new RDTIS2020Validator(20, 4096, "EMPTY").ValidateReport(report), f => f.Code == "CMN.PRIBEZA.RDTIS.438101");
        }
    }
}
