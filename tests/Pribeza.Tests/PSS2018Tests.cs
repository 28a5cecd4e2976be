using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationPSS;
using Xunit;

namespace Pribeza.Tests
{
    public class PSS2018Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/pss";

        static Instance Payers(string firstSequence, string secondSequence, string withheld)
        {
            return new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("P1", "ReportPartyTypeDimension=ReportingParty", "SecondaryPartyTypeDimension=Payer", "SequenceNumberDimension:=" + firstSequence)
                .Context("P2", "ReportPartyTypeDimension=ReportingParty", "SecondaryPartyTypeDimension=Payer", "SequenceNumberDimension:=" + secondSequence)
                .Fact("P1", "Identifiers.AustralianBusinessNumber.Identifier", "51824753556")
                .Fact("P1", "Remuneration.PaymentToForeignResidentGross.Amount", "1000")
                .Fact("P1", "IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldBusinessForeignResident.Amount", withheld)
                .Fact("P2", "OrganisationNameDetails.OrganisationalName.Text", "Payer Two");
        }

        [Fact]
        public void ConsumeMapsEachPayerContextWithItsTypedSequence()
        {
            List<ProcessMessageDocument> errors;
            PSS2018 report = new PSS2018Consumer().Consume(Payers("1", "2", "400").Document(), true, out errors);

            Assert.Empty(errors);
            Assert.Equal(new[] { "1", "2" }, report.RPPayerPSSeqNumContextCollection.Select(p => p.PSS50));
            PSS2018.RPPayerPSSeqNumContext first = report.RPPayerPSSeqNumContextCollection[0];
            Assert.Equal("123456782", first.PSS30);
            Assert.Equal("51824753556", first.PSS16);
            Assert.Equal(1000m, first.PSS18);
            Assert.Equal(400m, first.PSS22);
            Assert.Equal(2, first.OccurrenceIndex);
            Assert.Equal("Payer Two", report.RPPayerPSSeqNumContextCollection[1].PSS26);
        }

        [Fact]
        public void ValidatorLimitsTaxWithheldToHalfTheGrossPlusOne()
        {
            var over = DDCTNS2019Tests.RunAsTheService("Pribeza.CD.Inbound.PSS201802",
                "Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018Consumer",
                "Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018Validator",
                Payers("1", "2", "502").Document());
            var limit = DDCTNS2019Tests.RunAsTheService("Pribeza.CD.Inbound.PSS201802",
                "Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018Consumer",
                "Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018Validator",
                Payers("1", "2", "501").Document());

            ProcessMessageDocument finding = Assert.Single(over);
            Assert.Equal("CMN.PRIBEZA.PSS.000013", finding.Code);
            Assert.Equal("/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldBusinessForeignResident.Amount[@contextRef='P1']", finding.Location);
            Assert.Equal("502", finding.Parameters.Single(p => p.Name == "PSS22").Value);
            Assert.Empty(limit);
        }

        [Fact]
        public void ValidatorRejectsNoPayerAndARepeatedSequence()
        {
            List<ProcessMessageDocument> errors;
            var consumer = new PSS2018Consumer();
            var none = new PSS2018Validator().ValidateReport(consumer.Consume(new Instance(Ns).Context("RP", "ReportPartyTypeDimension=ReportingParty").Document(), false, out errors));
            var twice = new PSS2018Validator().ValidateReport(consumer.Consume(Payers("7", "7", "100").Document(), false, out errors));

            Assert.Equal("CMN.PRIBEZA.PSS.000042", Assert.Single(none).Code);
            Assert.Equal("/xbrli:xbrl/xbrli:context[@id='P2']", twice.Single(e => e.Code == "CMN.PRIBEZA.PSS.000044").Location);
            Assert.DoesNotContain(twice, e => e.Code == "CMN.PRIBEZA.PSS.000042");
        }
    }
}
