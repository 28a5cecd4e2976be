/*
 * Checks the PTR 2021 form using the 2019 test builders, since both years share the element names.
 * It covers reading through Service.Consume, tuple checks in validation mode, cross-form checks
 * through the PTR202102 entry, and the lodgement findings for a return identified by ABN. The same
 * instances give the same codes as in 2019, except that no PSS payment test appears here.
 */
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationPTR;
using SBRLibrary;
using Xunit;

namespace Pribeza.Tests
{
    public class PTR2021Tests
    {
        [Fact]
        public void TheServiceConsumesThePartnershipReturnAndValidatesIt()
        {
            List<ValidationError> messages;
            // The same instance that the 2019 test reads is consumed here as a 2021 return.
            var report = (PTR2021)Service.Consume("PTR", 2021, PTR2019Tests.Ptr(), out messages);

            Assert.Empty(messages);
            // RPExists shows that the reporting party context was found.
            Assert.True(report.RPExists);
            Assert.Equal("123456782", report.RPIdentifierTFN);
            Assert.True(report.PTR355);
            Assert.Equal("Smith Partners", report.PTR6);
            Assert.Equal(1200m, report.PTR77);
            // PTR291 holds the declaration's statement type as written.
            Assert.Equal("TrueAndCorrect", report.PTR291);
            PTR2021.StatementOfDistribution partner = Assert.Single(report.StatementOfDistributionCollection);
            Assert.Equal("987654321", partner.PTR157);
            Assert.Equal(300m, partner.PTR158);
            Assert.Equal(700m, partner.PTR159);
        }

        [Fact]
        public void ValidationModeRunsTheTupleChecks()
        {
            List<ProcessMessageDocument> errors;
            new PTR2021Consumer().Consume(PTR2019Tests.Ptr("Other", partnerCurrency: "P").Document(), true, out errors);

            // Statement type Other and partner currency P give the same two codes, in the same
            // order, as for 2019.
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.430303", "CMN.PRIBEZA.GEN.438062" }, errors.Select(e => e.Code));
            Assert.Equal("/xbrli:xbrl/tns:StatementOfDistribution[1]/tns:OrganisationNameDetails[1]/tns:OrganisationNameDetails.OrganisationalName.Text", errors[0].Location);
        }

        [Fact]
        public void PaymentSummaryAndRentalSchedulesAreCheckedAgainstTheReturn()
        {
            var report = new PTR2021Consumer().Consume(PTR2019Tests.Ptr().Document());

            // Only a TFN mismatch is tested here; the payer has no payment.
            Assert.Equal("CMN.PRIBEZA.PSS.000036", Assert.Single(Service.CrossForm("PTR202102", report, "PSS", PTR2019Tests.Payer("111111111", null))).Code);
            Assert.Empty(Service.CrossForm("PTR202102", report, "PSS", PTR2019Tests.Payer("123456782", null)));
            // The three RS differences give the same three codes, in the same order, as for 2019.
            Assert.Equal(new[] { "CMN.PRIBEZA.RS.000137", "CMN.PRIBEZA.GEN.402009", "CMN.PRIBEZA.RS.000150" },
                Service.CrossForm("PTR202102", report, "RS", PTR2019Tests.Rental("111111111", "Jones Partners", 53)).Select(e => e.Code));
            Assert.Empty(Service.CrossForm("PTR202102", report, "RS", PTR2019Tests.Rental("123456782", "Smith Partners", 52)));
        }

        /// <summary>
        /// The lodgement service on a return identified by its ABN whose name is not the main one
        /// (MTR), so it has no TFN and no PTR6: the RS TFN and name checks fail, and each payer of
        /// the PSS (the schedule's second and third contexts) fails 000036 at its own context.
        /// </summary>
        [Fact]
        public void TheServiceChecksTheSchedulesOfAReturnWithoutTfnOrMainName()
        {
            // The return has no TFN and no main name, so neither schedule can match it.
            List<ValidationError> findings = Service.CrossFormFindings(2021, ("PTR", PTR2019Tests.IdentifiedByAbn(PTR2019Tests.Ptr(nameType: "MTR"))),
                ("RS", PTR2019Tests.RentalSchedule("52")), ("PSS", FITR2018Tests.PayersInstance("111111111")));

            // The RS findings come first, then one 000036 for each of the two payers.
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.402009", "CMN.PRIBEZA.RS.000150", "CMN.PRIBEZA.PSS.000036", "CMN.PRIBEZA.PSS.000036" }, findings.Select(e => e.ErrorCode));
            // Skipping the two RS findings leaves the PSS findings, each with one location at its
            // payer's own context: the second and the third.
            Assert.Equal(new[] { "/xbrli:xbrl/xbrli:context[2]/xbrli:entity/xbrli:identifier", "/xbrli:xbrl/xbrli:context[3]/xbrli:entity/xbrli:identifier" },
                findings.Skip(2).Select(e => Assert.Single(e.LocationPaths)));
        }
    }
}
