/*
 * Tests the four 2018 withholding forms: the annual form and its beneficiary form, each in a plain
 * variant and a TFN variant held in its own namespace under an alias. Withholding and Beneficiary
 * each build one instance that both variants of a form consume, so each pair of tests asserts the
 * same fields and differs only in the consumer type. The last test lodges each variant through the
 * service by form name, and the TT sub-form selects the TFN variant.
 */
using System;
using System.Collections.Generic;
using DataContracts;
using SBRClient;
using SBRLodge_Service;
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
            // Each context differs from the others by party type or by one extra dimension, so
            // each fact lands in a different group of the report.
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
            // The three beneficiary contexts share the Beneficiary party and differ only by
            // address usage, so the two postcodes map to different fields.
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
            // Validation mode is on, so any consumer error would appear in errors.
            Annual.CHTWTHHLD2018 report = new Annual.CHTWTHHLD2018Consumer().Consume(Withholding().Document(), true, out errors);

            Assert.Empty(errors);

            Assert.Equal("Family Trust", report.CHTWTHHLD2);
            Assert.Equal(4700m, report.CHTWTHHLD10);
            Assert.Equal("PO Box 1", report.CHTWTHHLD3);
            Assert.Equal("Citizen", report.CHTWTHHLD12);
            // The indicator written as "1" is read as true.
            Assert.True(report.CHTWTHHLD78);
            // No fact in the instance gives this field, so it is expected to stay null.
            Assert.Null(report.CHTWTHHLD90);
            Assert.Equal("12345678", report.CHTWTHHLD88);
            Assert.Equal(1, report.RPCount);
            // RPDECL is the fourth context declared, hence an occurrence index of 4.
            Assert.Equal(4, report.RPTrueAndCorrectOccurrenceIndex);
        }

        [Fact]
        public void TheTfnConsumerMapsEachContextOfTheWithholdingForm()
        {
            List<ProcessMessageDocument> errors;
            // The TFN variant reads the same instance and is checked on the same fields, apart
            // from CHTWTHHLD90 and the counts.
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
            // The date falls on 29 February, so it must be parsed as a real leap-year date.
            Assert.Equal(new DateTime(1980, 2, 29), report.CHTWTHHLDBEN26);
            Assert.Equal(900m, report.CHTWTHHLDBEN45);
            Assert.Equal("2600", report.CHTWTHHLDBEN43);
            // The residential and business postcodes go to separate fields by address usage.
            Assert.Equal("3000", report.CHTWTHHLDBEN71);
            // No postal address context is declared, so the postal group is marked absent.
            Assert.False(report.BeneficiaryPostalExists);
        }

        [Fact]
        public void TheTfnConsumerMapsTheBeneficiaryAndItsAddresses()
        {
            List<ProcessMessageDocument> errors;
            BenTfn.CHTWTHHLDBEN2018 report = new BenTfn.CHTWTHHLDBEN2018Consumer().Consume(Beneficiary().Document(), true, out errors);

            Assert.Empty(errors);

            Assert.Equal("Smith", report.CHTWTHHLDBEN23);
            // The TFN beneficiary report is checked without the birth date.
            Assert.Equal(900m, report.CHTWTHHLDBEN45);
            Assert.Equal("2600", report.CHTWTHHLDBEN43);
            Assert.Equal("3000", report.CHTWTHHLDBEN71);
            Assert.False(report.BeneficiaryPostalExists);
        }

        [Theory]
        [InlineData("CHTWTHHLD")]
        [InlineData("CHTWTHHLD:TT")]
        [InlineData("CHTWTHHLDBEN")]
        [InlineData("CHTWTHHLDBEN:TT")]
        public void TheLodgementRunsEachVariantWhoseValidatorsHaveNoRules(string form)
        {
            // The sub-form TT picks the TFN variant; a withholding form is also checked across forms.
            Instance instance = form.StartsWith("CHTWTHHLDBEN") ? Beneficiary() : Withholding();
            // The year comes first, then the form name joined to the inline instance XML by "=".
            RequestFile reqFile = Program.ValidateLodgement(new[] { "2018", form + "=" + instance.Save() });

            // Neither an exception nor any message is allowed, including the cross-form checks of
            // the withholding form.
            Assert.Null(reqFile.Response.ExceptionMessage);
            Assert.Empty(reqFile.Response.MessageList);
        }
    }
}
