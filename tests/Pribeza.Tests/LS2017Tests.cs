using System.Collections.Generic;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationLS;
using Xunit;

namespace Pribeza.Tests
{
    public class LS2017Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/ls";
        const string CarriedForward = "Tax.Losses.CarriedForward.Total.Amount";

        static Instance Losses()
        {
            return new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("Y0", "ReportPartyTypeDimension=ReportingParty", "RelativePeriodDurationDimension=Y0")
                .Context("Y1", "ReportPartyTypeDimension=ReportingParty", "RelativePeriodDurationDimension=Y0Minus1")
                .Context("ALL", "ReportPartyTypeDimension=ReportingParty", "RelativePeriodDurationDimension=All")
                .PeriodContext("Y0I", "2017-06-30", null, "ReportPartyTypeDimension=ReportingParty", "RelativePeriodDurationDimension=Y0")
                .Fact("RP", "Identifiers.AustralianBusinessNumber.Identifier", "51824753556")
                .Tuple("OrganisationNameDetails", t => t
                    .Fact("RP", "OrganisationNameDetails.OrganisationalNameType.Code", "MN")
                    .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Loss Co"))
                .Fact("RP", "Tax.Losses.CurrentYearLossProvisionsApply.Indicator", "true")
                .Fact("RP", "Tax.Losses.Total.Amount", "700")
                .Fact("Y0", CarriedForward, "100")
                .Fact("Y0", "Tax.Losses.CarriedForward.ContinuityOfMajorityOwnershipTestPassed.Indicator", "0")
                .Fact("Y1", CarriedForward, "200")
                .Fact("ALL", CarriedForward, "300")
                .Fact("Y0I", "Capital.Losses.CarriedForward.Net.Amount", "40");
        }

        [Fact]
        public void ConsumeMapsOneElementByRelativeYearAndPeriodTypeAndTheNameTuple()
        {
            List<ProcessMessageDocument> errors;
            LS2017 report = new LS2017Consumer().Consume(Losses().Document(), true, out errors);

            Assert.Empty(errors);
            Assert.Equal("123456782", report.LS1);
            Assert.Equal("51824753556", report.LS3);
            Assert.Equal("MN", report.LS75);
            Assert.Equal("Loss Co", report.LS2);
            Assert.True(report.LS24);
            Assert.Equal(700m, report.LS72);
            Assert.Equal(100m, report.LS5);
            Assert.False(report.LS15);
            Assert.Equal(200m, report.LS6);
            Assert.Equal(300m, report.LS50);
            Assert.Equal(40m, report.LS10);
            Assert.Null(report.LS7);
        }

        [Fact]
        public void TheServiceFindsTheConsumerAndTheValidatorWhoseRulesHaveNoBodies()
        {
            // LS from 2018 on is read with the 2017 library, whose validator rules are all empty.
            Assert.Empty(DDCTNS2019Tests.RunAsTheService("Pribeza.CD.Inbound.LS201702",
                "Pribeza.EN.IntegrationServices.CodeGenerationLS.LS2017Consumer",
                "Pribeza.EN.IntegrationServices.CodeGenerationLS.LS2017Validator",
                Losses().Document()));
        }
    }
}
