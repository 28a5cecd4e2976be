using System;
using System.Collections.Generic;
using System.Linq;
using Au.Gov.Sbr.Xbrl.Document;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationWRE;
using Xunit;

namespace Pribeza.Tests
{
    public class WRE2017Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/wre";

        static WRE2017 Consume(Instance instance)
        {
            List<ProcessMessageDocument> errors;
            WRE2017 report = new WRE2017Consumer().Consume(instance.Document(), true, out errors);
            Assert.Empty(errors);
            return report;
        }

        static Instance Education(string gross1, string gross2, string reduction, string net, string secondSequence = "2")
        {
            return new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("EDU1", "ReportPartyTypeDimension=ReportingParty", "EducationSequenceDimension:=1")
                .Context("EDU2", "ReportPartyTypeDimension=ReportingParty", "EducationSequenceDimension:=" + secondSequence)
                .Fact("RP", "IncomeTax.Deduction.EducationReduction.Amount", reduction)
                .Fact("RP", "IncomeTax.Deduction.EducationNet.Amount", net)
                .Fact("EDU1", "IncomeTax.Deduction.Education.Amount", gross1)
                .Fact("EDU1", "Identifiers.CourseName.Text", "Tax law")
                .Fact("EDU2", "IncomeTax.Deduction.Education.Amount", gross2);
        }

        [Fact]
        public void ConsumeMapsTheReportingPartyAndEachSequenceContext()
        {
            WRE2017 report = Consume(new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("CAR1", "ReportPartyTypeDimension=ReportingParty", "CarSequenceDimension:=7")
                .Context("TRV1", "ReportPartyTypeDimension=ReportingParty", "TravelSequenceDimension:=3")
                .Fact("RP", "IncomeTax.Deduction.CarReason.Description", "Site visits")
                .Fact("CAR1", "IncomeTax.Deduction.CarCalculationMethod.Code", "Logbook")
                .Fact("CAR1", "IncomeTax.Deduction.Car.Amount", "1200")
                .Fact("TRV1", "IncomeTax.Deduction.Travel.Amount", "80"));

            Assert.Equal("Site visits", report.WRE12);
            Assert.Equal("123456782", report.RPIdentifierTFN);
            WRE2017.RPCarSeqNumContext car = Assert.Single(report.RPCarSeqNumContextCollection);
            Assert.Equal("7", car.WRE60);
            Assert.Equal("Logbook", car.WRE15);
            Assert.Equal(1200m, car.WRE22);
            Assert.Equal(2, car.OccurrenceIndex);
            Assert.Equal(80m, Assert.Single(report.RPTrvlSeqNumContextCollection).WRE29);
            Assert.Empty(report.RPEduSeqNumContextCollection);
        }

        [Fact]
        public void ValidatorChecksTheNetEducationDeduction()
        {
            var wrong = new WRE2017Validator(20, 4096, "EMPTY").ValidateReport(Consume(Education("300", "200", "250", "300")));
            var right = new WRE2017Validator(20, 4096, "EMPTY").ValidateReport(Consume(Education("300", "200", "250", "250")));

            ProcessMessageDocument finding = wrong.Single(e => e.Code == "CMN.PRIBEZA.WRE.000067");
            Assert.Equal("500", finding.Parameters.Single(p => p.Name == "WRE45").Value);
            Assert.Empty(right);
        }

        [Fact]
        public void ValidatorRejectsARepeatedSequenceNumberAtTheContextThatRepeatsIt()
        {
            var findings = new WRE2017Validator(20, 4096, "EMPTY").ValidateReport(Consume(Education("300", "200", "250", "250", "1")));

            Assert.Equal("/xbrli:xbrl/xbrli:context[@id='EDU2']", findings.Single(e => e.Code == "CMN.PRIBEZA.WRE.000078").Location);
        }

        [Fact]
        public void ValidatorRejectsASequenceContextWithAnotherTfn()
        {
            var report = Consume(Education("300", "200", "250", "250"));
            report.RPEduSeqNumContextCollection[1].IdentifierTFN = "999999999";

            Assert.Equal("CMN.PRIBEZA.GEN.001023", Assert.Single(new WRE2017Validator(20, 4096, "EMPTY").ValidateReport(report)).Code);
        }

        [Fact]
        public void TheServiceFindsTheConsumerAndValidatorByTheirNames()
        {
            const string assembly = ", Pribeza.CD.Inbound.WRE2017Validator";
            Type consumerType = Type.GetType("Pribeza.EN.IntegrationServices.CodeGenerationWRE.WRE2017Consumer" + assembly);
            Type validatorType = Type.GetType("Pribeza.EN.IntegrationServices.CodeGenerationWRE.WRE2017Validator" + assembly);

            var parameters = new object[] { Education("300", "200", "250", "300").Document(), false, null };
            object report = consumerType.GetMethod("Consume", new[] { typeof(SBRDocument), typeof(bool), typeof(List<ProcessMessageDocument>).MakeByRefType() })
                .Invoke(Activator.CreateInstance(consumerType), parameters);
            object validator = Activator.CreateInstance(validatorType, new object[] { 20, 4096, "EMPTY" }, new object[] { });
            var messages = (List<ProcessMessageDocument>)validatorType.GetMethod("ValidateReport", new[] { report.GetType() }).Invoke(validator, new[] { report });

            Assert.Empty((List<ProcessMessageDocument>)parameters[2]);
            Assert.Equal("CMN.PRIBEZA.WRE.000067", Assert.Single(messages).Code);
        }
    }
}
