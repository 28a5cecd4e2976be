/*
 * Repeats the FITR2018Tests checks for the FITR 2021 return, reusing its instance builders. It
 * adds a run through Program.ValidateLodgement, which takes the year and one FORM=text argument
 * per form and reports findings as messages. A last test shows that a payment summary is compared
 * with the return's gross payments only when it has payers.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationCGTS;
using Pribeza.EN.IntegrationServices.CodeGenerationFITR;
using Pribeza.EN.IntegrationServices.CodeGenerationLS;
using Pribeza.EN.IntegrationServices.CodeGenerationPSS;
using SBRClient;
using SBRLodge_Service;
using SBRLibrary;
using Xunit;

namespace Pribeza.Tests
{
    public class FITR2021Tests
    {
        /// <summary>
        /// Consumes the shared fund instance with validation off, dropping errors, to give a
        /// FITR2021 for the cross-form tests.
        /// </summary>
        static FITR2021 Consumed()
        {
            List<ProcessMessageDocument> errors;
            return new FITR2021Consumer().Consume(FITR2018Tests.Fitr().Document(), false, out errors);
        }

        [Fact]
        public void TheStartShowsTheCrossFormFindingsOfTheReturnAndItsSchedules()
        {
            string fitr = FITR2018Tests.Fitr().Save();
            string cgts = FITR2018Tests.CapitalGains().Save();

            // broken differs from kept only in the losses schedule's tax losses, 80001 against
            // 80000, and the second payer's TFN. Unlike the 2018 service test, the losses ABN
            // matches here, so 402010 does not appear. byAbn lodges no PSS.
            RequestFile broken = Program.ValidateLodgement(new[] { "2021", "FITR=" + fitr, "CGTS=" + cgts,
                "LS=" + FITR2018Tests.LossesInstance("51824753556", "Smith Super Fund", "80001", "30000").Save(),
                "PSS=" + FITR2018Tests.PayersInstance("111111111").Save() });
            string losses = FITR2018Tests.LossesInstance("51824753556", "Smith Super Fund", "80000", "30000").Save();
            RequestFile kept = Program.ValidateLodgement(new[] { "2021", "FITR=" + fitr, "CGTS=" + cgts, "LS=" + losses,
                "PSS=" + FITR2018Tests.PayersInstance("123456782").Save() });
            RequestFile byAbn = Program.ValidateLodgement(new[] { "2021", "FITR=" + CTR2018Tests.IdentifiedByAbn(FITR2018Tests.Fitr()).Save(), "CGTS=" + cgts, "LS=" + losses });

            // The request is typed FITR even though schedules are lodged with it, and its highest
            // severity is Error.
            Assert.Equal("FITR", broken.FormType);
            Assert.Equal("Error", broken.Response.MaximumSeverityCode);
            // The payment summary's own rule on the second payer's TFN, then the cross-form checks.
            Assert.Equal(new[] { "CMN.PRIBEZA.PSS.000034", "CMN.PRIBEZA.GEN.434086", "CMN.PRIBEZA.PSS.000036" }, broken.Response.MessageList.Select(m => m.MessageEventItemShortDescription.Split(' ')[0]));
            // The third message, PSS.000036, ends its detailed description with the location of
            // P2, the schedule's third context.
            Assert.EndsWith("Location: /xbrli:xbrl/xbrli:context[3]/xbrli:entity/xbrli:identifier", broken.Response.MessageList[2].MessageEventItemDetailedDescription);
            Assert.Empty(kept.Response.MessageList);
            // Without a payment summary for its payments, a return identified by ABN has no TFN to
            // match the losses schedule's.
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.434044", "CMN.PRIBEZA.GEN.402009" }, byAbn.Response.MessageList.Select(m => m.MessageEventItemShortDescription.Split(' ')[0]));
        }

        [Fact]
        public void TheServiceConsumesTheFundReturnAndValidatesIt()
        {
            List<ValidationError> messages;
            // The shared instance consumed as a 2021 return yields the same values; FITR1 comes
            // from the instance's own year fact, not from the year passed to the service.
            var report = (FITR2021)Service.Consume("FITR", 2021, FITR2018Tests.Fitr(), out messages);

            Assert.Empty(messages);
            Assert.Equal("123456782", report.RPIdentifierTFN);
            Assert.Equal(2018, report.FITR1);
            Assert.Equal("Smith Super Fund", report.FITR6);
            Assert.Equal("51824753556", report.FITR7);
            Assert.Equal(12000m, report.FITR23);
            Assert.Equal(new[] { "A", "B" }, report.FITR204Collection);
            Assert.Equal(700m, report.FITR32);
            Assert.Equal(1000m, report.FITR47);
            Assert.Equal(400m, report.FITR71);
            Assert.Equal(300m, report.FITR72);
            Assert.Equal(80000m, report.FITR76);
            Assert.Equal(30000m, report.FITR207);
            FITR2021.Transferee transferee = Assert.Single(report.TransfereeCollection);
            Assert.Equal("Other Fund", transferee.FITR85);
            Assert.Equal("11223491505", transferee.FITR86);
            Assert.Equal(500m, transferee.FITR87);
        }

        [Fact]
        public void ValidationModeRunsTheTupleChecks()
        {
            List<ProcessMessageDocument> errors;
            new FITR2021Consumer().Consume(FITR2018Tests.Fitr("P").Document(), true, out errors);

            ProcessMessageDocument error = Assert.Single(errors);
            Assert.Equal("CMN.PRIBEZA.GEN.438006", error.Code);
            Assert.Equal("/xbrli:xbrl/tns:Transferee[1]/tns:OrganisationNameDetails[1]/tns:OrganisationNameDetails.OrganisationalName.Text", error.Location);
        }

        [Fact]
        public void TheReturnsAmountsAskForTheSchedules()
        {
            // Same amounts and the same three schedule findings as the 2018 return, under the
            // FITR202102 rule set name.
            var report = new FITR2021 { FITR23 = 10001, FITR76 = 60000, FITR207 = 40001, FITR32 = 1 };

            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.434034", "CMN.PRIBEZA.GEN.434085", "CMN.PRIBEZA.GEN.434044" }, Service.ParentRules("FITR202102", report).Select(e => e.Code));
            Assert.Empty(Service.ParentRules("FITR202102", report, ("CGTS", null), ("LS", null), ("PSS", null)));
            Assert.Empty(Service.CrossForm("FITR202102", report, "CGTS", new CGTS2018()));
        }

        [Fact]
        public void TheLossesScheduleIsCheckedAgainstTheReturn()
        {
            var report = Consumed();
            // Unlike the 2018 test, other's net capital losses are also off, 1 against 30000, so
            // 434087 follows the TFN, ABN, name and tax-loss findings.
            LS2017 other = FITR2018Tests.Losses("11223491505", "Other Fund", "80001", "1");
            other.RPIdentifierTFN = "111111111";

            Assert.Empty(Service.CrossForm("FITR202102", report, "LS", FITR2018Tests.Losses("51824753556", "Smith Super Fund", "80000", "30000")));
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.402009", "CMN.PRIBEZA.GEN.402010", "CMN.PRIBEZA.GEN.428045", "CMN.PRIBEZA.GEN.434086", "CMN.PRIBEZA.GEN.434087" },
                Service.CrossForm("FITR202102", report, "LS", other).Select(e => e.Code));
        }

        [Fact]
        public void APaymentSummaryWithoutPayersIsNotComparedWithTheGrossPayments()
        {
            // The return holds only a TFN, equal to the payers schedule's, so no identifier
            // finding arises. An empty PSS2018 gives nothing, while the Payers schedule, whose
            // first payer reports 700 of gross payments the return lacks, gives 434046.
            var report = new FITR2021 { RPIdentifierTFN = "123456782" };

            Assert.Empty(Service.CrossForm("FITR202102", report, "PSS", new PSS2018()));
            Assert.Equal("CMN.PRIBEZA.GEN.434046", Assert.Single(Service.CrossForm("FITR202102", report, "PSS", FITR2018Tests.Payers("123456782"))).Code);
        }
    }
}
