/*
 * Tests the DDCTNS 2019 form through its consumer, its validator and the lodgement entry point.
 * Deductions builds one instance with a reporting-party context and two car contexts. The tests
 * consume its document, validate the consumed report, or pass its saved text to
 * Program.ValidateLodgement after the year as a "DDCTNS=" argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationDDCTNS;
using SBRClient;
using SBRLibrary;
using SBRLodge_Service;
using Xunit;

namespace Pribeza.Tests
{
    public class DDCTNS2019Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/ddctns";

        /// <summary>
        /// Only the first car gets a make and model, and the low-value pool amount is given a null
        /// value, so the consume test can check that both come back null.
        /// </summary>
        internal static Instance Deductions(string firstCar, string secondCar, string firstKm, string secondKm)
        {
            // The car contexts pass their sequence with ":=", which the consume test reads back as
            // each car's typed sequence value, DDCTNS100.
            return new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("CAR1", "ReportPartyTypeDimension=ReportingParty", "CarSequenceDimension:=" + firstCar)
                .Context("CAR2", "ReportPartyTypeDimension=ReportingParty", "CarSequenceDimension:=" + secondCar)
                .Fact("RP", "IncomeTax.Deduction.Election.Amount", "150")
                .Fact("RP", "IncomeTax.Deduction.LowValuePoolOther.Amount", null)
                .Fact("CAR1", "Assets.CarMakeModel.Description", "Ute")
                .Fact("CAR1", "IncomeTax.Deduction.CarCalculationMethod.Code", "Cents per kilometre")
                .Fact("CAR1", "IncomeTax.Deduction.CarBusinessKilometres.Number", firstKm)
                .Fact("CAR2", "IncomeTax.Deduction.CarCalculationMethod.Code", "Cents per kilometre")
                .Fact("CAR2", "IncomeTax.Deduction.CarBusinessKilometres.Number", secondKm);
        }

        [Fact]
        public void ConsumeMapsTheReportingPartyAndEachCarContextWithItsTypedSequence()
        {
            List<ProcessMessageDocument> errors;
            DDCTNS2019 report = new DDCTNS2019Consumer().Consume(Deductions("1", "2", "6000", "3000").Document(), true, out errors);

            Assert.Empty(errors);
            Assert.Equal(150m, report.DDCTNS417);
            Assert.Null(report.DDCTNS312);
            // Deductions sets neither value, so both come from the contexts that Instance builds
            // rather than from any fact.
            Assert.Equal(new DateTime(2016, 7, 1), report.DDCTNS300);
            Assert.Equal("123456782", report.DDCTNS302);
            Assert.Equal(new[] { "1", "2" }, report.RPCarSeqNumContextCollection.Select(c => c.DDCTNS100));
            DDCTNS2019.RPCarSeqNumContext first = report.RPCarSeqNumContextCollection[0];
            Assert.Equal("Ute", first.DDCTNS101);
            Assert.Equal(6000m, first.DDCTNS103);
            // RP is the instance's first context, so the first car context is occurrence 2 and the
            // last car context, CAR2, is occurrence 3.
            Assert.Equal(2, first.OccurrenceIndex);
            Assert.Equal(3, first.LastOccurrenceIndex);
            Assert.Null(report.RPCarSeqNumContextCollection[1].DDCTNS101);
        }

        [Fact]
        public void TheLodgementWarnsOnMoreThan10000CarKilometresInAll()
        {
            // The two lodgements differ only in the second car's distance. 6000 + 4001 = 10001
            // kilometres gets the warning and 6000 + 4000 = 10000 does not, so only totals above
            // 10000 warn.
            RequestFile over = Program.ValidateLodgement(new[] { "2019", "DDCTNS=" + Deductions("1", "2", "6000", "4001").Save() });
            RequestFile under = Program.ValidateLodgement(new[] { "2019", "DDCTNS=" + Deductions("1", "2", "6000", "4000").Save() });

            ResponseModel.MessageItem warning = Assert.Single(over.Response.MessageList);
            Assert.StartsWith("CMN.PRIBEZA.DDCTNS.W00007 ", warning.MessageEventItemShortDescription);
            Assert.Equal("Warning", warning.MessageEventItemSeverityCode);
            // Although the total spans both cars, the warning is located at the first car's
            // kilometres fact.
            Assert.EndsWith("Location: /xbrli:xbrl/tns:IncomeTax.Deduction.CarBusinessKilometres.Number[@contextRef='CAR1']", warning.MessageEventItemDetailedDescription);
            Assert.Null(under.Response.ExceptionMessage);
            Assert.Empty(under.Response.MessageList);
        }

        [Fact]
        public void ValidatorRejectsAnEmptyScheduleAndARepeatedCarSequence()
        {
            List<ProcessMessageDocument> errors;
            var empty = new Instance(Ns).Context("RP", "ReportPartyTypeDimension=ReportingParty").Document();
            // An instance with only the reporting-party context is consumed with validation off
            // and then validated on its own, giving one finding for the empty schedule.
            var none = new DDCTNS2019Validator().ValidateReport(new DDCTNS2019Consumer().Consume(empty, false, out errors));
            Assert.Equal("CMN.PRIBEZA.DDCTNS.000155", Assert.Single(none).Code);

            // The repeat is reported at the context that repeats an earlier sequence number.
            var twice = new DDCTNS2019Validator().ValidateReport(new DDCTNS2019Consumer().Consume(Deductions("1", "1", "100", "100").Document(), false, out errors));
            ProcessMessageDocument repeat = Assert.Single(twice);
            Assert.Equal("CMN.PRIBEZA.DDCTNS.000001", repeat.Code);
            Assert.Equal("/xbrli:xbrl/xbrli:context[@id='CAR2']", repeat.Location);
        }
    }
}
