using System;
using System.Collections.Generic;
using System.Linq;
using Au.Gov.Sbr.Xbrl.Document;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationNRFI;
using Xunit;

namespace Pribeza.Tests
{
    public class NRFI2018Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/nrfi";

        static Instance Nrfi(string grossIncome, params string[] countries)
        {
            var instance = new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Fact("RP", "PersonDemographicDetails.Occupation.Description", "Engineer")
                .Fact("RP", "PersonDemographicDetails.Occupation.Code", "233512")
                .Fact("RP", "IncomeTax.NonResidentAssessment.Code", "Simple")
                .Fact("RP", "InternationalDealings.ForeignIncomeGross.Amount", grossIncome);
            foreach (string country in countries)
            {
                instance.Fact("RP", "AddressDetails.Country.Code", country);
            }

            return instance;
        }

        static NRFI2018 Consume(string grossIncome, params string[] countries)
        {
            List<ProcessMessageDocument> errors;
            NRFI2018 report = new NRFI2018Consumer().Consume(Nrfi(grossIncome, countries).Document(), true, out errors);
            Assert.Empty(errors);
            return report;
        }

        [Fact]
        public void ConsumeMapsTheFactsAndEveryCountryCodeOnce()
        {
            NRFI2018 report = Consume("52000", "nz", "gb", "us");

            Assert.Equal(new[] { "nz", "gb", "us" }, report.NRFI1Collection);
            Assert.Equal("Simple", report.NRFI3);
            Assert.Equal(52000m, report.NRFI4);
            Assert.Equal("Engineer", report.NRFI33);
            Assert.Equal(new System.DateTime(2017, 6, 30), report.NRFI30);
        }

        [Fact]
        public void ValidatorChecksTheSourceCountryCodes()
        {
            var wrong = new NRFI2018Validator(20, 4096, "EMPTY").ValidateReport(Consume("52000", "nz", "au"));
            var right = new NRFI2018Validator(20, 4096, "EMPTY").ValidateReport(Consume("52000", "nz", "gb"));

            Assert.Equal("CMN.PRIBEZA.NRFI.100003", Assert.Single(wrong).Code);
            Assert.Empty(right);
        }

        [Fact]
        public void ValidatorRequiresTheGrossIncomeForASimpleAssessment()
        {
            ProcessMessageDocument finding = Assert.Single(new NRFI2018Validator(20, 4096, "EMPTY").ValidateReport(Consume(null, "nz")));

            Assert.Equal("CMN.PRIBEZA.NRFI.100007", finding.Code);
            Assert.Equal(new[] { "VR.PRIBEZA.NRFI.100007", "Simple", "0" }, finding.Parameters.Select(p => p.Value));
        }

        [Fact]
        public void TheServiceFindsTheConsumerAndValidatorByTheirNames()
        {
            const string assembly = ", Pribeza.CD.Inbound.NRFI2018Validator";
            Type consumerType = Type.GetType("Pribeza.EN.IntegrationServices.CodeGenerationNRFI.NRFI2018Consumer" + assembly);
            Type validatorType = Type.GetType("Pribeza.EN.IntegrationServices.CodeGenerationNRFI.NRFI2018Validator" + assembly);

            var parameters = new object[] { Nrfi("52000", "nz", "au").Document(), false, null };
            object report = consumerType.GetMethod("Consume", new[] { typeof(SBRDocument), typeof(bool), typeof(List<ProcessMessageDocument>).MakeByRefType() })
                .Invoke(Activator.CreateInstance(consumerType), parameters);
            object validator = Activator.CreateInstance(validatorType, new object[] { 20, 4096, "EMPTY" }, new object[] { });
            var messages = (List<ProcessMessageDocument>)validatorType.GetMethod("ValidateReport", new[] { report.GetType() }).Invoke(validator, new[] { report });

            Assert.Empty((List<ProcessMessageDocument>)parameters[2]);
            Assert.Equal("CMN.PRIBEZA.NRFI.100003", Assert.Single(messages).Code);
        }
    }
}
