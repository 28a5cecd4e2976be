using System;
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationIDS;
using Pribeza.EN.IntegrationServices.CodeGenerationTRT;
using SBRLibrary;
using Xunit;

namespace Pribeza.Tests
{
    public class TRT2020Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/trt";

        /// <summary>
        /// A significant global trust return with its name, ABN, the foreign trust interest answer, gross rent and
        /// the losses carried forward; the mail recipient's name in the currency given.
        /// </summary>
        static Instance Trust(string foreignInterest = "false", string recipientCurrency = "C")
        {
            return new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("RP.JAUS", "ReportPartyTypeDimension=ReportingParty", "InternationalJurisdictionDimension=Australian")
                .Context("RP.JAUS.Prim", "ReportPartyTypeDimension=ReportingParty", "InternationalJurisdictionDimension=Australian", "IndustryProductionTypeDimension=PrimaryProduction")
                .Context("RP.JFOREIGN", "ReportPartyTypeDimension=ReportingParty", "InternationalJurisdictionDimension=Foreign")
                .Fact("RP", "Report.TargetFinancial.Year", "2020")
                .Fact("RP", "Identifiers.AustralianBusinessNumber.Identifier", "51824753556")
                .Fact("RP", "Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount", "80000")
                .Fact("RP", "Capital.Losses.CarriedForward.Net.Amount", "30000")
                .Fact("RP", "OrganisationDetails.SignificantGlobalEntityStatus.Indicator", "true")
                .Fact("RP.JAUS", "Income.Operating.RentalIncomeGross.Amount", "25000")
                .Fact("RP.JAUS.Prim", "Remuneration.ABNNotQuotedPaymentGross.Amount", "700")
                .Fact("RP.JFOREIGN", "Income.InternationalDealings.AttributedForeignIncomeForeignTrustorControlledForeignCompanyorTransferorTrust.Indicator", foreignInterest)
                .Tuple("OrganisationNameDetails", t => t
                    .Fact("RP", "OrganisationNameDetails.OrganisationalNameType.Code", "MN")
                    .Fact("RP", "OrganisationNameDetails.Currency.Code", "C")
                    .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Smith Family Trust"))
                .Tuple("MailRecipient", m => m.Tuple("PersonNameDetails", t => t
                    .Fact("RP", "PersonNameDetails.PersonNameType.Code", "LGL")
                    .Fact("RP", "PersonNameDetails.Currency.Code", recipientCurrency)
                    .Fact("RP", "PersonNameDetails.Usage.Code", "MailRecipient")
                    .Fact("RP", "PersonNameDetails.FamilyName.Text", "Smith")));
        }

        /// <summary>
        /// VR.PRIBEZA.GEN.438002 from the start: a trust with an interest in a foreign trust
        /// (read from its foreign context) needs an international dealings schedule.
        /// </summary>
        [Fact]
        public void TheStartChecksTheTrustReturn()
        {
            var broken = SBRClient.Program.ValidateLodgement(new[] { "2020", "TRT=" + Trust(foreignInterest: "true").Save() });
            var kept = SBRClient.Program.ValidateLodgement(new[] { "2020", "TRT=" + Trust().Save() });

            Assert.Contains(broken.Response.MessageList, m => m.MessageEventItemShortDescription.StartsWith("CMN.PRIBEZA.GEN.438002 "));
            Assert.DoesNotContain(kept.Response.MessageList, m => m.MessageEventItemShortDescription.StartsWith("CMN.PRIBEZA.GEN.438002 "));
            Assert.DoesNotContain(broken.Response.MessageList.Concat(kept.Response.MessageList), m => m.MessageEventItemShortDescription.StartsWith("EXTRA-ERR"));
        }

        static Instance Rental(string name)
        {
            return new Instance("http://www.sbr.gov.au/pribeza/rs")
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", name)
                .Fact("RP", "Income.RealEstateProperty.Rental.Amount", "25000")
                .Fact("RP", "Income.RealEstateProperty.RentalNet.Amount", "25000");
        }

        /// <summary>
        /// The schedules through the service, against a trust identified by its ABN alone (no TFN):
        /// the TFN rules of RS and LS report the mismatch instead of throwing, and PSS.000036 is
        /// given once for the schedule. The same schedules agree with a trust that quotes the TFN.
        /// </summary>
        [Fact]
        public void TheServiceChecksTheSchedulesAgainstTheTrust()
        {
            Instance byAbn = Trust();
            foreach (var identifier in byAbn.Xml.Descendants(Instance.Xbrli + "identifier"))
            {
                identifier.SetAttributeValue("scheme", "http://www.pribeza.gov.au/abn");
                identifier.Value = "51824753556";
            }

            List<ValidationError> broken = Service.CrossFormFindings(2020, ("TRT", byAbn), ("RS", Rental("Jones Trust")),
                ("PSS", FITR2018Tests.PayersInstance("111111111")), ("LS", FITR2018Tests.LossesInstance("51824753556", "Smith Family Trust", "80000", "30000")));
            List<ValidationError> kept = Service.CrossFormFindings(2020, ("TRT", Trust()), ("RS", Rental("Smith Family Trust")),
                ("PSS", FITR2018Tests.PayersInstance("123456782")), ("LS", FITR2018Tests.LossesInstance("51824753556", "Smith Family Trust", "80000", "30000")));

            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.402009", "CMN.PRIBEZA.RS.000150", "CMN.PRIBEZA.PSS.000036", "CMN.PRIBEZA.GEN.402009" }, broken.Select(e => e.ErrorCode));
            Assert.Empty(kept);
        }

        static IDS2020 Ids(bool significantGlobalEntity, DateTime end)
        {
            return new IDS2020 { RPIdentifierTFN = "123456782", IDS425 = significantGlobalEntity, RPStartDate = new DateTime(2016, 7, 1), RPEndDate = end, RPOccurrenceIndex = 1 };
        }

        /// <summary>
        /// IDS has no consumer, so its report is set by hand: VR.PRIBEZA.TRT.432797 (a significant
        /// global entity's IDS must not answer its question true), and the locator's IDS checks
        /// (a context ending on another day than the return, under the GEN rule identifier).
        /// </summary>
        [Fact]
        public void TheIdsScheduleIsCheckedAgainstTheConsumedTrust()
        {
            TRT2020 report = new TRT2020Consumer().Consume(Trust().Document());
            DateTime end = new DateTime(2017, 6, 30);

            Assert.Contains(Service.ParentRules("TRT202002", report, ("IDS", Ids(true, end))), e => e.Code == "CMN.PRIBEZA.TRT.432797");
            Assert.DoesNotContain(Service.ParentRules("TRT202002", report, ("IDS", Ids(false, end))), e => e.Code == "CMN.PRIBEZA.TRT.432797");

            ProcessMessageDocument finding = Assert.Single(Service.CrossForm("TRT202002", report, "IDS", Ids(false, new DateTime(2017, 5, 31))));
            Assert.Equal("CMN.PRIBEZA.GEN.438001", finding.Code);
            Assert.Equal("VR.PRIBEZA.GEN.438001", finding.Parameters.Single(p => p.Name == "RuleIdentifier").Value);
            Assert.Empty(Service.CrossForm("TRT202002", report, "IDS", Ids(false, end)));
        }

        /// <summary>
        /// In validation mode the tuple checks run, nested tuples included; the report holds what
        /// the cross-form checks read.
        /// </summary>
        [Fact]
        public void ValidationModeRunsTheTupleChecks()
        {
            List<ProcessMessageDocument> errors;
            TRT2020 report = new TRT2020Consumer().Consume(Trust(recipientCurrency: "P").Document(), true, out errors);

            ProcessMessageDocument error = Assert.Single(errors);
            Assert.Equal("CMN.PRIBEZA.GEN.430310", error.Code);
            Assert.Equal("/xbrli:xbrl/tns:MailRecipient[1]/tns:PersonNameDetails[1]/tns:PersonNameDetails.FamilyName.Text", error.Location);
            Assert.Equal("Smith Family Trust", report.TRT6);
            Assert.Equal(25000m, report.TRT89);
            Assert.False(report.TRT138);
        }
    }
}
