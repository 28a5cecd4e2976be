/*
 * Builds reportable-tax-position instances from a supplied count and one tuple per reference
 * number. The tests then check three things: how the consumer maps the indicators and tuples, the
 * sequence rule on the lodgement path, and the validator's rules for each tuple and for the count.
 * Rtp produces the instance, and Consume runs the consumer and asserts that it raised nothing. The
 * tests then read the report or hand it to the validator or to ValidateLodgement.
 */
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationRPTTAXPOS;
using SBRClient;
using SBRLibrary;
using SBRLodge_Service;
using Xunit;

namespace Pribeza.Tests
{
    public class RPTTAXPOS2019Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/rpttaxpos";

        /// <summary>
        /// The count fact is passed through as given, so a caller can make it disagree with the
        /// number of references.
        /// </summary>
        internal static Instance Rtp(string count, params string[] references)
        {
            var instance = new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Fact("RP", "RegulatoryDisclosures.ReportableTaxPositionCategoryAB.Indicator", "true")
                .Fact("RP", "RegulatoryDisclosures.ReportableTaxPositionCategoryAB.Count", count)
                .Fact("RP", "RegulatoryDisclosures.ReportableTaxPositionCategoryC.Indicator", "false");
            // Each reference adds one tuple with the same description and basis; only the
            // reference number differs between occurrences.
            foreach (string reference in references)
            {
                instance.Tuple("ReportableTaxPositionCategoryAAndB", t => t
                    .Fact("RP", "RegulatoryDisclosures.ReportableTaxPositionCategoryReferenceNumber.Identifier", reference)
                    .Fact("RP", "RegulatoryDisclosures.ReportableTaxPositionCategoryDescription.Text", "Transfer pricing")
                    .Fact("RP", "RegulatoryDisclosures.ReportableTaxPositionBasis.Text", "Ruling"));
            }

            return instance;
        }

        static RPTTAXPOS2019 Consume(string count, params string[] references)
        {
            List<ProcessMessageDocument> errors;
            // Consume fails the test at once on any consumer finding, so the later assertions
            // always see a report that was consumed without errors.
            RPTTAXPOS2019 report = new RPTTAXPOS2019Consumer().Consume(Rtp(count, references).Document(), true, out errors);
            Assert.Empty(errors);
            return report;
        }

        [Fact]
        public void ConsumeMapsTheIndicatorsAndTheTupleOccurrences()
        {
            RPTTAXPOS2019 report = Consume("2", "2019-001", "2019-002");

            Assert.True(report.RPTTAXPOS2);
            Assert.False(report.RPTTAXPOS9);
            Assert.Equal(2m, report.RPTTAXPOS3);
            Assert.Equal(2, report.ReportableTaxPositionCategoryAAndBCollectionCount);
            Assert.Equal("2019-002", report.ReportableTaxPositionCategoryAAndBCollection[1].RPTTAXPOS4);
            // Occurrence indexes count from 1, so the second tuple has index 2, while the
            // collection itself is indexed from 0.
            Assert.Equal(2, report.ReportableTaxPositionCategoryAAndBCollection[1].OccurrenceIndex);
            Assert.Equal("Ruling", report.ReportableTaxPositionCategoryAAndBCollection[0].RPTTAXPOS8);
        }

        [Fact]
        public void TheLodgementChecksTheSequenceOfReferenceNumbers()
        {
            // The two lodgements differ only in the second reference, so the single finding on gap
            // comes from the numbering of the references alone.
            RequestFile gap = Program.ValidateLodgement(new[] { "2019", "RPTTAXPOS=" + Rtp("2", "2019-001", "2019-003").Save() });
            RequestFile right = Program.ValidateLodgement(new[] { "2019", "RPTTAXPOS=" + Rtp("2", "2019-001", "2019-002").Save() });

            ResponseModel.MessageItem finding = Assert.Single(gap.Response.MessageList);
            Assert.StartsWith("CMN.PRIBEZA.RPTTAXPOS.000006 ", finding.MessageEventItemShortDescription);
            Assert.Equal("Error", finding.MessageEventItemSeverityCode);
            Assert.Null(right.Response.ExceptionMessage);
            Assert.Empty(right.Response.MessageList);
        }

        [Fact]
        public void ValidatorChecksEachTupleAndTheSuppliedCount()
        {
            // The count says 1 but two tuples are given, and the second reference is shorter than
            // the first. The expected findings list the count rule first, then the tuple rule,
            // whose location names the second tuple.
            var findings = new RPTTAXPOS2019Validator(20, 4096, "EMPTY").ValidateReport(Consume("1", "2019-001", "19-2"));

            Assert.Equal(new[] { "CMN.PRIBEZA.RPTTAXPOS.000005", "CMN.PRIBEZA.RPTTAXPOS.000004" }, findings.Select(f => f.Code));
            Assert.Equal("/xbrli:xbrl/tns:ReportableTaxPositionCategoryAAndB[2]/tns:RegulatoryDisclosures.ReportableTaxPositionCategoryReferenceNumber.Identifier", findings[1].Location);
        }
    }
}
