using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Au.Gov.Sbr.Xbrl.Document;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationFTER;
using Xunit;

namespace Pribeza.Tests
{
    public class FTER2018Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/fter";

        /// <summary>
        /// An FTER election with central management and control outside Australia, one trustee
        /// with a postal address, and the full-period answer when given.
        /// </summary>
        static Instance Fter(string fullPeriod, string trusteeAddressUsage = "POS")
        {
            var instance = new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Fact("RP", "Lodgment.PeriodYear.Year", "2018")
                .Fact("RP", "Elections.FamilyTrustElectionRevocation.Code", "E")
                .Fact("RP", "Elections.FamilyTrustElectionStatus.Year", "2018")
                .Fact("RP", "Residency.CentralManagementAndControlOutsideAustralia.Indicator", "true")
                .Tuple("OrganisationNameDetails", t => t
                    .Fact("RP", "OrganisationNameDetails.OrganisationalNameType.Code", "MN")
                    .Fact("RP", "OrganisationNameDetails.Currency.Code", "C")
                    .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Smith Family Trust"))
                .Tuple("Trustee", t => t
                    .Fact("RP", "Identifiers.TaxFileNumber.Identifier", "123456782")
                    .Fact("RP", "Residency.TaxPurposesPersonStatus.Indicator", "false")
                    .Tuple("AddressDetails", a => a
                        .Fact("RP", "AddressDetails.Usage.Code", trusteeAddressUsage)
                        .Fact("RP", "AddressDetails.Currency.Code", "C")
                        .Fact("RP", "AddressDetails.Line1.Text", "1 Main St")));
            return fullPeriod == null ? instance : instance.Fact("RP", "Residency.CentralManagementAndControlOutsideAustraliaFullPeriod.Indicator", fullPeriod);
        }

        [Fact]
        public void ConsumeMapsContextsFactsAndTuples()
        {
            List<ProcessMessageDocument> errors;
            FTER2018 report = new FTER2018Consumer().Consume(Fter("true").Document(), true, out errors);

            Assert.Empty(errors);
            Assert.Equal(1, report.RPOccurrenceIndex);
            Assert.Equal("123456782", report.RPIdentifierTFN);
            Assert.Equal(2018, report.FTER1);
            Assert.Equal("E", report.FTER95);
            Assert.Equal(2018, report.FTER40);
            Assert.Equal(true, report.FTER16);
            Assert.Equal(true, report.FTER17);
            Assert.Equal("Smith Family Trust", report.FTER4);
            FTER2018.Trustee trustee = Assert.Single(report.TrusteeCollection);
            Assert.Equal("123456782", trustee.FTER20);
            Assert.Equal(false, trustee.FTER36);
            Assert.Equal("1 Main St", trustee.FTER30);
        }

        [Fact]
        public void ConsumeInValidationModeChecksTheTrusteeAddressCodes()
        {
            List<ProcessMessageDocument> errors;
            new FTER2018Consumer().Consume(Fter("true", "RES").Document(), true, out errors);

            ProcessMessageDocument address = Assert.Single(errors);
            Assert.Equal("CMN.PRIBEZA.FTER.408075", address.Code);
            Assert.Equal("/xbrli:xbrl/tns:Trustee[1]/tns:AddressDetails[1]/tns:AddressDetails.Line1.Text", address.Location);
            Assert.Equal("RES", address.Parameters.Single(p => p.Name == "FTER128").Value);
        }

        [Fact]
        public void ValidatorRequiresTheFullPeriodOrDatesOfControlOutsideAustralia()
        {
            List<ProcessMessageDocument> errors;
            var consumer = new FTER2018Consumer();
            var validator = new FTER2018Validator(20, 4096, "EMPTY");
            List<ProcessMessageDocument> missing = validator.ValidateReport(consumer.Consume(Fter(null).Document(), false, out errors), false);
            List<ProcessMessageDocument> fullPeriod = validator.ValidateReport(consumer.Consume(Fter("true").Document(), false, out errors), false);

            ProcessMessageDocument finding = Assert.Single(missing, e => e.Code == "CMN.PRIBEZA.FTER.408051");
            Assert.Equal(ProcessMessageSeverity.Error, finding.Severity);
            Assert.Equal("EMPTY", finding.Parameters.Single(p => p.Name == "FTER17").Value);
            Assert.DoesNotContain(fullPeriod, e => e.Code == "CMN.PRIBEZA.FTER.408051");
        }

        [Fact]
        public void TheServiceFindsConsumerAndValidatorByTheNamesItBuilds()
        {
            // CSharpValidation: FTER up to 2020 maps to 2018, assembly Pribeza.CD.Inbound.FTER201802,
            // constructor (20, 4096, "EMPTY") and the (report, bool) ValidateReport.
            Type consumerType = Type.GetType("Pribeza.EN.IntegrationServices.CodeGenerationFTER.FTER2018Consumer, Pribeza.CD.Inbound.FTER201802");
            MethodInfo consume = consumerType.GetMethod("Consume", new[] { typeof(SBRDocument), typeof(bool), typeof(List<ProcessMessageDocument>).MakeByRefType() });
            object[] parameters = { Fter(null).Document(), false, null };
            object report = consume.Invoke(Activator.CreateInstance(consumerType), parameters);
            Assert.Empty((List<ProcessMessageDocument>)parameters[2]);

            Type validatorType = Type.GetType("Pribeza.EN.IntegrationServices.CodeGenerationFTER.FTER2018Validator, Pribeza.CD.Inbound.FTER201802");
            object validator = Activator.CreateInstance(validatorType, new object[] { 20, 4096, "EMPTY" }, new object[] { });
            Assert.Null(validatorType.GetMethod("ValidateReport", new[] { report.GetType() }));
            var messages = (List<ProcessMessageDocument>)validatorType.GetMethod("ValidateReport", new[] { report.GetType(), typeof(bool) }).Invoke(validator, new[] { report, false });
            Assert.Contains(messages, e => e.Code == "CMN.PRIBEZA.FTER.408051");
        }
    }
}
