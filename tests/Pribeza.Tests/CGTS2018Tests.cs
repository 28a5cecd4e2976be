using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationCGTS;
using Xunit;

namespace Pribeza.Tests
{
    public class CGTS2018Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/cgts";

        static Instance CapitalGains()
        {
            return new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("SHARES", "ReportPartyTypeDimension=ReportingParty", "AssetTypeDimension=ListedCompanyShares")
                .PeriodContext("COLL", "2017-06-30", null, "ReportPartyTypeDimension=ReportingParty", "AssetTypeDimension=Collectables", "AccountingTreatmentMethodDimension=Unapplied")
                .Context("EARN1", "ReportPartyTypeDimension=ReportingParty", "EarnoutArrangementGroupItemDimension:=A1")
                .Context("EARN2", "ReportPartyTypeDimension=ReportingParty", "EarnoutArrangementGroupItemDimension:=B2")
                .Fact("RP", "Capital.Gains.Total.Amount", "5000")
                .Fact("RP", "Report.TargetFinancial.Year", "2018")
                .Fact("SHARES", "Capital.Gains.Total.Amount", "1200")
                .Fact("COLL", "Capital.Losses.CarriedForward.Net.Amount", "300")
                .Fact("EARN1", "Miscellaneous.EarnoutArrangementEligibility.Code", "Eligible")
                .Fact("EARN1", "Miscellaneous.EarnoutArrangementDuration.Count", "4")
                .Fact("EARN2", "CapitalGainsTax.EarnoutArrangementEstimatedCapitalProceedsTotal.Amount", "800");
        }

        [Fact]
        public void ConsumeMapsOneElementByAssetTypeAndEachEarnoutArrangementByItsTypedMember()
        {
            List<ProcessMessageDocument> errors;
            CGTS2018 report = new CGTS2018Consumer().Consume(CapitalGains().Document(), true, out errors);

            Assert.Empty(errors);
            Assert.Equal("123456782", report.CGTS1);
            Assert.Equal(5000m, report.CGTS118);
            Assert.Equal(2018, report.CGTS150);
            Assert.Equal(1200m, report.CGTS95);
            Assert.Equal(300m, report.CGTS124);
            Assert.Equal(new[] { "A1", "B2" }, report.RPEarnoutArrangementGroupNumberContextCollection.Select(e => e.CGTS160));
            CGTS2018.RPEarnoutArrangementGroupNumberContext first = report.RPEarnoutArrangementGroupNumberContextCollection[0];
            Assert.Equal("Eligible", first.CGTS133);
            Assert.Equal(4m, first.CGTS134);
            Assert.Null(first.CGTS136);
            Assert.Equal(800m, report.RPEarnoutArrangementGroupNumberContextCollection[1].CGTS136);
        }

        [Fact]
        public void TheServiceFindsTheConsumerAndItsValidatorByName()
        {
            // No part holds CGTS rules: the validator the service asks for has none.
            Assert.Empty(DDCTNS2019Tests.RunAsTheService("Pribeza.CD.Inbound.CGTS201802",
                "Pribeza.EN.IntegrationServices.CodeGenerationCGTS.CGTS2018Consumer",
                "Pribeza.EN.IntegrationServices.CodeGenerationCGTS.CGTS2018Validator",
                CapitalGains().Document()));
        }
    }
}
