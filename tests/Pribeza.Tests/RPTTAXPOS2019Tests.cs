using System;
using System.Collections.Generic;
using System.Linq;
using Au.Gov.Sbr.Xbrl.Document;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationRPTTAXPOS;
using Xunit;

namespace Pribeza.Tests
{
    public class RPTTAXPOS2019Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/rpttaxpos";

        static Instance Rtp(string count, params string[] references)
        {
            var instance = new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Fact("RP", "RegulatoryDisclosures.ReportableTaxPositionCategoryAB.Indicator", "true")
                .Fact("RP", "RegulatoryDisclosures.ReportableTaxPositionCategoryAB.Count", count)
                .Fact("RP", "RegulatoryDisclosures.ReportableTaxPositionCategoryC.Indicator", "false");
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
            Assert.Equal(2, report.ReportableTaxPositionCategoryAAndBCollection[1].OccurrenceIndex);
            Assert.Equal("Ruling", report.ReportableTaxPositionCategoryAAndBCollection[0].RPTTAXPOS8);
        }

        [Fact]
        public void ValidatorChecksTheSequenceOfReferenceNumbers()
        {
            var gap = new RPTTAXPOS2019Validator(20, 4096, "EMPTY").ValidateReport(Consume("2", "2019-001", "2019-003"));
            var right = new RPTTAXPOS2019Validator(20, 4096, "EMPTY").ValidateReport(Consume("2", "2019-001", "2019-002"));

            Assert.Equal("CMN.PRIBEZA.RPTTAXPOS.000006", Assert.Single(gap).Code);
            Assert.Equal(ProcessMessageSeverity.Error, gap[0].Severity);
            Assert.Empty(right);
        }

        [Fact]
        public void ValidatorChecksEachTupleAndTheSuppliedCount()
        {
            var findings = new RPTTAXPOS2019Validator(20, 4096, "EMPTY").ValidateReport(Consume("1", "2019-001", "19-2"));

            Assert.Equal(new[] { "CMN.PRIBEZA.RPTTAXPOS.000005", "CMN.PRIBEZA.RPTTAXPOS.000004" }, findings.Select(f => f.Code));
            Assert.Equal("/xbrli:xbrl/tns:ReportableTaxPositionCategoryAAndB[2]/tns:RegulatoryDisclosures.ReportableTaxPositionCategoryReferenceNumber.Identifier", findings[1].Location);
        }

        [Fact]
        public void TheServiceFindsTheConsumerAndValidatorByTheirNames()
        {
            const string assembly = ", Pribeza.CD.Inbound.RPTTAXPOS2019";
            Type consumerType = Type.GetType("Pribeza.EN.IntegrationServices.CodeGenerationRPTTAXPOS.RPTTAXPOS2019Consumer" + assembly);
            Type validatorType = Type.GetType("Pribeza.EN.IntegrationServices.CodeGenerationRPTTAXPOS.RPTTAXPOS2019Validator" + assembly);

            var parameters = new object[] { Rtp("2", "2019-001", "2019-003").Document(), false, null };
            object report = consumerType.GetMethod("Consume", new[] { typeof(SBRDocument), typeof(bool), typeof(List<ProcessMessageDocument>).MakeByRefType() })
                .Invoke(Activator.CreateInstance(consumerType), parameters);
            object validator = Activator.CreateInstance(validatorType, new object[] { 20, 4096, "EMPTY" }, new object[] { });
            var messages = (List<ProcessMessageDocument>)validatorType.GetMethod("ValidateReport", new[] { report.GetType() }).Invoke(validator, new[] { report });

            Assert.Empty((List<ProcessMessageDocument>)parameters[2]);
            Assert.Equal("CMN.PRIBEZA.RPTTAXPOS.000006", Assert.Single(messages).Code);
        }
    }
}
