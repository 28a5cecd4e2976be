using System;
using System.Collections.Generic;
using System.Reflection;
using Au.Gov.Sbr.Xbrl.Document;
using DataContracts;
using Xunit;
using Annual = Pribeza.EN.IntegrationServices.CodeGenerationCHTWTHHLD;
using AnnualTfn = Pribeza.EN.IntegrationServices.CodeGenerationCHTWTHHLDTFN;
using Ben = Pribeza.EN.IntegrationServices.CodeGenerationCHTWTHHLDBEN;
using BenTfn = Pribeza.EN.IntegrationServices.CodeGenerationCHTWTHHLDBENTFN;

namespace Pribeza.Tests
{
    public class CHTWTHHLD2018Tests
    {
        static Instance Withholding()
        {
            return new Instance("http://www.sbr.gov.au/pribeza/chtwthhld")
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("POS", "ReportPartyTypeDimension=ReportingParty", "AddressUsageDimension=POS")
                .Context("TRUSTEE", "ReportPartyTypeDimension=Trustee")
                .Context("RPDECL", "ReportPartyTypeDimension=ReportingParty", "DeclarationTypeDimension=TrueAndCorrect")
                .Context("INTDECL", "ReportPartyTypeDimension=Intermediary", "DeclarationTypeDimension=TrueAndCorrect")
                .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Family Trust")
                .Fact("RP", "IncomeTax.PayAsYouGoWithholding.TaxWithheld.Amount", "4700")
                .Fact("POS", "AddressDetails.Line1.Text", "PO Box 1")
                .Fact("TRUSTEE", "PersonNameDetails.FamilyName.Text", "Citizen")
                .Fact("RPDECL", "Declaration.StatementAccepted.Indicator", "1")
                .Fact("INTDECL", "Identifiers.TaxAgentNumber.Identifier", "12345678");
        }

        static Instance Beneficiary()
        {
            return new Instance("http://www.sbr.gov.au/pribeza/chtwthhldben")
                .Context("BEN", "ReportPartyTypeDimension=Beneficiary")
                .Context("BENRES", "ReportPartyTypeDimension=Beneficiary", "AddressUsageDimension=RES")
                .Context("BENBUS", "ReportPartyTypeDimension=Beneficiary", "AddressUsageDimension=BUS")
                .Fact("BEN", "PersonNameDetails.FamilyName.Text", "Smith")
                .Fact("BEN", "PersonDemographicDetails.Birth.Date", "1980-02-29")
                .Fact("BEN", "IncomeTax.PayAsYouGoWithholding.TaxWithheld.Amount", "900")
                .Fact("BENRES", "AddressDetails.Postcode.Text", "2600")
                .Fact("BENBUS", "AddressDetails.Postcode.Text", "3000");
        }

        [Fact]
        public void ConsumeMapsEachContextOfTheWithholdingForm()
        {
            List<ProcessMessageDocument> errors;
            Annual.CHTWTHHLD2018 report = new Annual.CHTWTHHLD2018Consumer().Consume(Withholding().Document(), true, out errors);

            Assert.Empty(errors);

            Assert.Equal("Family Trust", report.CHTWTHHLD2);
            Assert.Equal(4700m, report.CHTWTHHLD10);
            Assert.Equal("PO Box 1", report.CHTWTHHLD3);
            Assert.Equal("Citizen", report.CHTWTHHLD12);
            Assert.True(report.CHTWTHHLD78);
            Assert.Null(report.CHTWTHHLD90);
            Assert.Equal("12345678", report.CHTWTHHLD88);
            Assert.Equal(1, report.RPCount);
            Assert.Equal(4, report.RPTrueAndCorrectOccurrenceIndex);
        }

        [Fact]
        public void TheTfnConsumerMapsEachContextOfTheWithholdingForm()
        {
            List<ProcessMessageDocument> errors;
            AnnualTfn.CHTWTHHLD2018 report = new AnnualTfn.CHTWTHHLD2018Consumer().Consume(Withholding().Document(), true, out errors);

            Assert.Empty(errors);

            Assert.Equal("Family Trust", report.CHTWTHHLD2);
            Assert.Equal(4700m, report.CHTWTHHLD10);
            Assert.Equal("PO Box 1", report.CHTWTHHLD3);
            Assert.Equal("Citizen", report.CHTWTHHLD12);
            Assert.True(report.CHTWTHHLD78);
            Assert.Equal("12345678", report.CHTWTHHLD88);
        }

        [Fact]
        public void ConsumeMapsTheBeneficiaryAndItsAddresses()
        {
            List<ProcessMessageDocument> errors;
            Ben.CHTWTHHLDBEN2018 report = new Ben.CHTWTHHLDBEN2018Consumer().Consume(Beneficiary().Document(), true, out errors);

            Assert.Empty(errors);

            Assert.Equal("Smith", report.CHTWTHHLDBEN23);
            Assert.Equal(new DateTime(1980, 2, 29), report.CHTWTHHLDBEN26);
            Assert.Equal(900m, report.CHTWTHHLDBEN45);
            Assert.Equal("2600", report.CHTWTHHLDBEN43);
            Assert.Equal("3000", report.CHTWTHHLDBEN71);
            Assert.False(report.BeneficiaryPostalExists);
        }

        [Fact]
        public void TheTfnConsumerMapsTheBeneficiaryAndItsAddresses()
        {
            List<ProcessMessageDocument> errors;
            BenTfn.CHTWTHHLDBEN2018 report = new BenTfn.CHTWTHHLDBEN2018Consumer().Consume(Beneficiary().Document(), true, out errors);

            Assert.Empty(errors);

            Assert.Equal("Smith", report.CHTWTHHLDBEN23);
            Assert.Equal(900m, report.CHTWTHHLDBEN45);
            Assert.Equal("2600", report.CHTWTHHLDBEN43);
            Assert.Equal("3000", report.CHTWTHHLDBEN71);
            Assert.False(report.BeneficiaryPostalExists);
        }

        [Theory]
        [InlineData("CHTWTHHLD", "", "Annual")]
        [InlineData("CHTWTHHLD", "TFN", "TFN")]
        [InlineData("CHTWTHHLDBEN", "", null)]
        [InlineData("CHTWTHHLDBEN", "TFN", null)]
        public void TheServiceFindsEachVariantByItsNames(string form, string variant, string crossForm)
        {
            const string assembly = ", Pribeza.CD.Inbound.CHTWTHHLD2018";
            string ns = "Pribeza.EN.IntegrationServices.CodeGeneration" + form + variant + ".";
            Type consumerType = Type.GetType(ns + form + "2018Consumer" + assembly);
            Type validatorType = Type.GetType(ns + form + "2018Validator" + assembly);

            var parameters = new object[] { (form == "CHTWTHHLD" ? Withholding() : Beneficiary()).Document(), false, null };
            object report = consumerType.GetMethod("Consume", new[] { typeof(SBRDocument), typeof(bool), typeof(List<ProcessMessageDocument>).MakeByRefType() })
                .Invoke(Activator.CreateInstance(consumerType), parameters);
            object validator = Activator.CreateInstance(validatorType, new object[] { 20, 4096, "EMPTY" }, new object[] { });
            Assert.Empty((List<ProcessMessageDocument>)validatorType.GetMethod("ValidateReport", new[] { report.GetType() }).Invoke(validator, new[] { report }));

            if (crossForm != null)
            {
                var document = new VaTS.BusinessDocument { ConsumedReport = report, ChildDocuments = new VaTS.BusinessDocumentCollection() };
                Type crossFormType = Type.GetType("Pribeza.CD.Inbound.CHTWTHHLD2018." + crossForm + ".CrossFormValidator" + assembly);
                object crossFormValidator = Activator.CreateInstance(crossFormType, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.CreateInstance | BindingFlags.OptionalParamBinding, null, new object[] { document }, null);
                Assert.Empty((List<ProcessMessageDocument>)crossFormType.GetMethod("ValidateCrossFormRules", new Type[] { }).Invoke(crossFormValidator, new object[] { }));
            }
        }
    }
}
