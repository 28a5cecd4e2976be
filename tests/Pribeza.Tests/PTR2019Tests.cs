/*
 * Builds PTR 2019 partnership returns and their RS and PSS schedules, then checks them at each
 * level: reading through Service.Consume, tuple checks in validation mode, cross-form checks
 * through Service.CrossForm against hand-built schedule objects, the full lodgement through
 * CSharpValidation.Validate, and the SBRClient start reading saved files. Ptr, IdentifiedByAbn,
 * Payer, Rental and RentalSchedule are internal so the later PTR test classes can reuse them. The
 * default return is clean, so each test changes one value and expects a specific set of codes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Au.Gov.Sbr.Xbrl.Document;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationPSS;
using Pribeza.EN.IntegrationServices.CodeGenerationPTR;
using Pribeza.EN.IntegrationServices.CodeGenerationRS;
using SBRLibrary;
using SBRLodge_Service;
using Xunit;

namespace Pribeza.Tests
{
    public class PTR2019Tests
    {
        /// <summary>
        /// Target namespace of the PTR instances; the PTR form type maps it to the consumer.
        /// </summary>
        const string Ns = "http://www.sbr.gov.au/pribeza/ptr";

        /// <summary>
        /// A partnership return (the element names PTR 2019 and 2021 share): name, rental income in
        /// the Australian context, one partner's distribution split by primary production, and
        /// the reporting party's declaration.
        /// </summary>
        internal static Instance Ptr(string statementType = "TrueAndCorrect", string partnerCurrency = "C", string nameType = "MN")
        {
            // The PRIM and NONPRIM contexts split the partner's share by production type, and JAUS
            // carries the rental income. statementType goes into the declaration, which is read as
            // PTR291, partnerCurrency goes into the partner's name tuple, and nameType goes into
            // the main name. With the defaults, consumption reports no messages.
            return new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("PRIM", "ReportPartyTypeDimension=ReportingParty", "IndustryProductionTypeDimension=PrimaryProduction")
                .Context("NONPRIM", "ReportPartyTypeDimension=ReportingParty", "IndustryProductionTypeDimension=NonPrimaryProduction")
                .Context("JAUS", "ReportPartyTypeDimension=ReportingParty", "InternationalJurisdictionDimension=Australian")
                .Fact("RP", "Report.TargetFinancial.Year", "2019")
                .Fact("RP", "OrganisationDetails.SignificantGlobalEntityStatus.Indicator", "1")
                .Tuple("OrganisationNameDetails", t => t
                    .Fact("RP", "OrganisationNameDetails.OrganisationalNameType.Code", nameType)
                    .Fact("RP", "OrganisationNameDetails.Currency.Code", "C")
                    .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Smith Partners"))
                .Fact("JAUS", "Income.Operating.RentalIncomeGross.Amount", "1200")
                .Tuple("StatementOfDistribution", t => t
                    .Tuple("OrganisationNameDetails", o => o
                        .Fact("RP", "OrganisationNameDetails.OrganisationalNameType.Code", "MN")
                        .Fact("RP", "OrganisationNameDetails.Currency.Code", partnerCurrency)
                        .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Partner Co"))
                    .Fact("RP", "Identifiers.TaxFileNumber.Identifier", "987654321")
                    .Fact("PRIM", "Income.BeneficiaryShare.Amount", "300")
                    .Fact("NONPRIM", "Income.BeneficiaryShare.Amount", "700"))
                .Tuple("Declaration", t => t
                    .Fact("RP", "Declaration.StatementType.Code", statementType)
                    .Fact("RP", "Declaration.StatementAccepted.Indicator", "true"));
        }

        /// <summary>
        /// The instance with the given context (or each context) identified by an ABN instead of
        /// the TFN.
        /// </summary>
        internal static Instance IdentifiedByAbn(Instance instance, string abn = "51824753556", string context = null)
        {
            // With a null context every context is changed; otherwise only the context whose id
            // matches. The instance is changed in place and returned so calls can chain. The
            // consumed return then has no RPIdentifierTFN.
            foreach (var identifier in instance.Xml.Elements(Instance.Xbrli + "context").Where(c => context == null || (string)c.Attribute("id") == context)
                .Descendants(Instance.Xbrli + "identifier"))
            {
                identifier.SetAttributeValue("scheme", "http://www.pribeza.gov.au/abn");
                identifier.Value = abn;
            }
            return instance;
        }

        /// <summary>
        /// One payer context P1. PSS20 is the amount that the PSS.000035 location reports as
        /// Remuneration.PaymentToForeignResidentGross.Amount.
        /// </summary>
        internal static PSS2018 Payer(string tfn, decimal? foreignResidentPayment)
        {
            return new PSS2018
            {
                RPPayerPSSeqNumContextCollection = new List<PSS2018.RPPayerPSSeqNumContext>
                {
                    new PSS2018.RPPayerPSSeqNumContext { Id = "P1", IdentifierTFN = tfn, PSS20 = foreignResidentPayment }
                }
            };
        }

        /// <summary>
        /// RS14 is the name and RS25 the weeks rented, both compared with the return; RS27 is
        /// fixed.
        /// </summary>
        internal static RS2018 Rental(string tfn, string name, decimal weeksRented)
        {
            return new RS2018 { RPIdentifierTFN = tfn, RS14 = name, RS25 = weeksRented, RS27 = 40 };
        }

        [Fact]
        public void TheServiceConsumesThePartnershipReturnAndValidatesIt()
        {
            List<ValidationError> messages;
            // The service picks the consumer from the form type and year, so the result is cast to
            // the 2019 class.
            var report = (PTR2019)Service.Consume("PTR", 2019, Ptr(), out messages);

            Assert.Empty(messages);
            // The return has no TFN fact, so this value comes from the context identifier.
            Assert.Equal("123456782", report.RPIdentifierTFN);
            Assert.Equal(2019, report.PTR1);
            // The indicator fact is written as "1" and read as true.
            Assert.True(report.PTR355);
            Assert.Equal("Smith Partners", report.PTR6);
            Assert.Equal(1200m, report.PTR77);
            PTR2019.StatementOfDistribution partner = Assert.Single(report.StatementOfDistributionCollection);
            Assert.Equal("987654321", partner.PTR157);
            Assert.Equal("Partner Co", partner.PTR149);
            // The PRIM share is read as PTR158 and the NONPRIM share as PTR159.
            Assert.Equal(300m, partner.PTR158);
            Assert.Equal(700m, partner.PTR159);
        }

        [Fact]
        public void ValidationModeRunsTheTupleChecks()
        {
            List<ProcessMessageDocument> errors;
            // Statement type Other and partner currency P produce exactly these two codes, in this
            // order.
            new PTR2019Consumer().Consume(Ptr("Other", partnerCurrency: "P").Document(), true, out errors);

            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.430303", "CMN.PRIBEZA.GEN.438062" }, errors.Select(e => e.Code));
            Assert.Equal("/xbrli:xbrl/tns:StatementOfDistribution[1]/tns:OrganisationNameDetails[1]/tns:OrganisationNameDetails.OrganisationalName.Text", errors[0].Location);
            Assert.Equal(ProcessMessageSeverity.Error, errors[0].Severity);
            // The declaration error carries the statement type it rejected as parameter PTR291.
            Assert.Equal("Other", errors[1].Parameters.Single(p => p.Name == "PTR291").Value);
        }

        /// <summary>
        /// PSS: each payer whose TFN is not the return's gives 000036; a payment type that only an
        /// individual may report gives 000035.
        /// </summary>
        [Fact]
        public void PaymentSummaryScheduleIsCheckedAgainstTheReturn()
        {
            // This overload reads the return without collecting validation messages.
            var report = new PTR2019Consumer().Consume(Ptr().Document());

            // Payer TFN 111111111 differs from the return's 123456782 and gives only 000036. With
            // a matching TFN, a payment of 50 gives only 000035. With a matching TFN and no
            // payment, nothing is reported.
            Assert.Equal(new[] { "CMN.PRIBEZA.PSS.000036" }, Service.CrossForm("PTR201902", report, "PSS", Payer("111111111", null)).Select(e => e.Code));
            ProcessMessageDocument payment = Assert.Single(Service.CrossForm("PTR201902", report, "PSS", Payer("123456782", 50)));
            Assert.Equal("CMN.PRIBEZA.PSS.000035", payment.Code);
            Assert.Equal("/xbrli:xbrl/tns:Remuneration.PaymentToForeignResidentGross.Amount[contextRef=\"P1\"]", payment.Location);
            Assert.Empty(Service.CrossForm("PTR201902", report, "PSS", Payer("123456782", null)));
        }

        /// <summary>
        /// RS: weeks rented over 52, another TFN and another name each fail; a return with no
        /// rental income or deductions fails 430082.
        /// </summary>
        [Fact]
        public void RentalScheduleIsCheckedAgainstTheReturn()
        {
            var report = new PTR2019Consumer().Consume(Ptr().Document());

            // Each of the three differences gives its own code, in this order: 53 weeks gives
            // RS.000137, the other TFN gives GEN.402009, and the other name gives RS.000150.
            Assert.Equal(new[] { "CMN.PRIBEZA.RS.000137", "CMN.PRIBEZA.GEN.402009", "CMN.PRIBEZA.RS.000150" },
                Service.CrossForm("PTR201902", report, "RS", Rental("111111111", "Jones Partners", 53)).Select(e => e.Code));
            // 52 weeks is still accepted, so the weeks check is strictly over 52.
            Assert.Empty(Service.CrossForm("PTR201902", report, "RS", Rental("123456782", "Smith Partners", 52)));

            // PTR77 is the return's only rental amount, so clearing it leaves no rental income and
            // 430082 becomes the single finding.
            report.PTR77 = null;
            Assert.Equal("CMN.PRIBEZA.GEN.430082", Assert.Single(Service.CrossForm("PTR201902", report, "RS", Rental("123456782", "Smith Partners", 52))).Code);
        }

        /// <summary>
        /// FormType selects the library that consumes the document, and payload gives the service
        /// the raw XML.
        /// </summary>
        static ExtendedSBRDocument Lodged(string formType, Instance instance)
        {
            return new ExtendedSBRDocument { SbrDocument = instance.Document(), InstanceMapping = new FormObject { FormType = formType }, payload = instance.Xml };
        }

        /// <summary>
        /// The name matches the return's and the TFN comes from the context identifier, so only
        /// weeksRented decides the finding.
        /// </summary>
        internal static Instance RentalSchedule(string weeksRented)
        {
            return new Instance("http://www.sbr.gov.au/pribeza/rs")
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Smith Partners")
                .Fact("RP", "RealEstateProperty.RentalWeeks.Count", weeksRented);
        }

        /// <summary>
        /// The payer sits in the third context, identified by ABN and numbered 1 by the sequence
        /// dimension.
        /// </summary>
        static Instance PaymentSummarySchedule(string voluntaryAgreementPayment)
        {
            return new Instance("http://www.sbr.gov.au/pribeza/pss")
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("P1", "ReportPartyTypeDimension=ReportingParty", "SecondaryPartyTypeDimension=Payer", "SequenceNumberDimension:=1")
                .Fact("P1", "Identifiers.AustralianBusinessNumber.Identifier", "51824753556")
                .Fact("P1", "Remuneration.VoluntaryAgreementGross.Amount", voluntaryAgreementPayment);
        }

        /// <summary>
        /// The lodgement service on a PTR 2019 return with its schedules: each schedule is consumed
        /// by its own library, and PTR's locator checks it against the return. Only the RS schedule
        /// over 52 weeks, the PSS schedule with a voluntary agreement payment and the one whose
        /// second payer (the schedule's third context) has another TFN fail.
        /// </summary>
        [Fact]
        public void TheServiceChecksEachScheduleAgainstThePartnershipReturn()
        {
            // Two RS and three PSS schedules go in alongside one return, so each cross-form
            // finding can be traced to a single schedule.
            var errors = new List<ValidationError>();
            CSharpValidation.Validate(new List<ExtendedSBRDocument>
            {
                Lodged("PTR", Ptr()), Lodged("RS", RentalSchedule("53")), Lodged("RS", RentalSchedule("52")),
                Lodged("PSS", PaymentSummarySchedule("800")), Lodged("PSS", PaymentSummarySchedule(null)), Lodged("PSS", FITR2018Tests.PayersInstance("111111111"))
            }, 2019, errors, "Lodge");

            // Only cross-form findings are kept: the 53-week RS, the PSS with 800, and the payer
            // with TFN 111111111. The RS with 52 weeks and the PSS without a payment add nothing.
            Assert.Equal(new[] { "CMN.PRIBEZA.RS.000137", "CMN.PRIBEZA.PSS.000035", "CMN.PRIBEZA.PSS.000036" }, errors.Where(e => e.FormType == "crossform").Select(e => e.ErrorCode));
            // The TFN finding points at the third context, which is the second payer's.
            Assert.Equal("/xbrli:xbrl/xbrli:context[3]/xbrli:entity/xbrli:identifier", Assert.Single(errors.Single(e => e.ErrorCode == "CMN.PRIBEZA.PSS.000036").LocationPaths));
            // The return itself passes, and no finding code starts with EXTRA.
            Assert.DoesNotContain(errors, e => e.FormType == "ptr" || e.ErrorCode.StartsWith("EXTRA"));

            // A return identified by its ABN, whose name is not the main one (MTR), has no TFN and
            // no PTR6: the RS TFN and name checks fail.
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.402009", "CMN.PRIBEZA.RS.000150" },
                Service.CrossFormFindings(2019, ("PTR", IdentifiedByAbn(Ptr(nameType: "MTR"))), ("RS", RentalSchedule("52"))).Select(e => e.ErrorCode));
        }

        [Fact]
        public void TheStartShowsTheScheduleFindingsOfAPartnershipReturn()
        {
            // Both instances are saved as files because the start reads them from paths.
            string ptr = Path.Combine(Path.GetTempPath(), "partnership.ptr.xml"), rs = Path.Combine(Path.GetTempPath(), "partnership.rs.xml");
            Ptr().Xml.Save(ptr);
            RentalSchedule("53").Xml.Save(rs);

            // The arguments are the year followed by form=path pairs, one for the return and one
            // for the schedule.
            var reqFile = SBRClient.Program.ValidateLodgement(new[] { "2019", "PTR=" + ptr, "RS=" + rs });

            // The single 53-week finding raises the response's maximum severity to Error.
            Assert.Equal("Error", reqFile.Response.MaximumSeverityCode);
            // The short description begins with the code followed by a space.
            Assert.StartsWith("CMN.PRIBEZA.RS.000137 ", Assert.Single(reqFile.Response.MessageList).MessageEventItemShortDescription);
        }
    }
}
