using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Au.Gov.Sbr.Xbrl.Document;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationDDCTNS;
using Xunit;

namespace Pribeza.Tests
{
    public class DDCTNS2019Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/ddctns";

        /// <summary>
        /// One document as the lodgement service runs it: the consumer and the validator found by
        /// type and assembly name, the consumer in non-validation mode, its messages returned when
        /// it has any, else the validator built with (20, 4096, "EMPTY") and its ValidateReport(report)
        /// or, lacking that, ValidateReport(report, false).
        /// </summary>
        internal static List<ProcessMessageDocument> RunAsTheService(string assembly, string consumer, string validator, SBRDocument document)
        {
            Type consumerType = Type.GetType(consumer + ", " + assembly, true);
            var parameters = new object[] { document, false, null };
            object report = consumerType.GetMethod("Consume", new[] { typeof(SBRDocument), typeof(bool), typeof(List<ProcessMessageDocument>).MakeByRefType() })
                .Invoke(Activator.CreateInstance(consumerType), parameters);
            if (((List<ProcessMessageDocument>)parameters[2]).Count > 0)
            {
                return (List<ProcessMessageDocument>)parameters[2];
            }

            Type validatorType = Type.GetType(validator + ", " + assembly, true);
            object instance = Activator.CreateInstance(validatorType, new object[] { 20, 4096, "EMPTY" }, new object[] { });
            MethodInfo validate = validatorType.GetMethod("ValidateReport", new[] { report.GetType() });
            return validate != null
                ? (List<ProcessMessageDocument>)validate.Invoke(instance, new[] { report })
                : (List<ProcessMessageDocument>)validatorType.GetMethod("ValidateReport", new[] { report.GetType(), typeof(bool) }).Invoke(instance, new[] { report, false });
        }

        static Instance Deductions(string firstCar, string secondCar, string firstKm, string secondKm)
        {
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
            Assert.Equal(new DateTime(2016, 7, 1), report.DDCTNS300);
            Assert.Equal("123456782", report.DDCTNS302);
            Assert.Equal(new[] { "1", "2" }, report.RPCarSeqNumContextCollection.Select(c => c.DDCTNS100));
            DDCTNS2019.RPCarSeqNumContext first = report.RPCarSeqNumContextCollection[0];
            Assert.Equal("Ute", first.DDCTNS101);
            Assert.Equal(6000m, first.DDCTNS103);
            Assert.Equal(2, first.OccurrenceIndex);
            Assert.Equal(3, first.LastOccurrenceIndex);
            Assert.Null(report.RPCarSeqNumContextCollection[1].DDCTNS101);
        }

        [Fact]
        public void ValidatorWarnsOnMoreThan10000CarKilometresInAll()
        {
            List<ProcessMessageDocument> errors;
            var consumer = new DDCTNS2019Consumer();
            var over = new DDCTNS2019Validator(20, 4096, "EMPTY").ValidateReport(consumer.Consume(Deductions("1", "2", "6000", "4001").Document(), false, out errors));
            var under = new DDCTNS2019Validator(20, 4096, "EMPTY").ValidateReport(consumer.Consume(Deductions("1", "2", "6000", "4000").Document(), false, out errors));

            ProcessMessageDocument warning = Assert.Single(over);
            Assert.Equal("CMN.PRIBEZA.DDCTNS.W00007", warning.Code);
            Assert.Equal(ProcessMessageSeverity.Warning, warning.Severity);
            Assert.Equal("/xbrli:xbrl/tns:IncomeTax.Deduction.CarBusinessKilometres.Number[@contextRef='CAR1']", warning.Location);
            Assert.Empty(under);
        }

        [Fact]
        public void ValidatorRejectsAnEmptyScheduleAndARepeatedCarSequence()
        {
            List<ProcessMessageDocument> errors;
            var empty = new Instance(Ns).Context("RP", "ReportPartyTypeDimension=ReportingParty").Document();
            var none = new DDCTNS2019Validator().ValidateReport(new DDCTNS2019Consumer().Consume(empty, false, out errors));
            Assert.Equal("CMN.PRIBEZA.DDCTNS.000155", Assert.Single(none).Code);

            // The repeat is reported at the context that repeats an earlier sequence number.
            var twice = RunAsTheService("Pribeza.CD.Inbound.DDCTNS2019Validator",
                "Pribeza.EN.IntegrationServices.CodeGenerationDDCTNS.DDCTNS2019Consumer",
                "Pribeza.EN.IntegrationServices.CodeGenerationDDCTNS.DDCTNS2019Validator",
                Deductions("1", "1", "100", "100").Document());
            ProcessMessageDocument repeat = Assert.Single(twice);
            Assert.Equal("CMN.PRIBEZA.DDCTNS.000001", repeat.Code);
            Assert.Equal("/xbrli:xbrl/xbrli:context[@id='CAR2']", repeat.Location);
        }
    }
}
