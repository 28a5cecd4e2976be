/*
 * Tests the CGLS 2017 consumer and validator on one losses instance built in code. Cgls declares a
 * reporting-party context and three loss-source contexts (group, transferred and total), and puts
 * one carried-forward amount under each source context, so a test picks only the three amounts and
 * the name type. The instance becomes a document, is consumed into a CGLS2017 report, and is then
 * either checked for consumer errors or handed to the validator.
 */
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationCGLS;
using Xunit;

namespace Pribeza.Tests
{
    public class CGLS2017Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/cgls";

        /// <summary>
        /// Internal so other test classes can build the same instance; amounts are strings so a
        /// test can write them as they appear in XML, such as "300.50".
        /// </summary>
        internal static Instance Cgls(string group, string transferred, string total, string nameType = "MN")
        {
            return new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("GRP", "ReportPartyTypeDimension=ReportingParty", "LossGenerationSourceDimension=Group")
                .Context("TRFD", "ReportPartyTypeDimension=ReportingParty", "LossGenerationSourceDimension=Transferred")
                .Context("TOT", "ReportPartyTypeDimension=ReportingParty", "LossGenerationSourceDimension=Total")
                .Fact("RP", "Identifiers.AustralianBusinessNumber.Identifier", "12345678901")
                .Tuple("OrganisationNameDetails", t => t
                    .Fact("RP", "OrganisationNameDetails.OrganisationalNameType.Code", nameType)
                    .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Head Co"))
                .Fact("GRP", "Tax.Losses.CarriedForward.Total.Amount", group)
                .Fact("TRFD", "Tax.Losses.CarriedForward.Total.Amount", transferred)
                .Fact("TOT", "Tax.Losses.CarriedForward.Total.Amount", total);
        }

        [Fact]
        public void ConsumeMapsContextsFactsAndTuples()
        {
            List<ProcessMessageDocument> errors;
            // Passing true consumes in validation mode, so the consumer's own checks report into
            // errors.
            CGLS2017 report = new CGLS2017Consumer().Consume(Cgls("300", "200", "400").Document(), true, out errors);

            Assert.Empty(errors);
            Assert.Equal("12345678901", report.CGLS3);
            Assert.Equal("Head Co", report.CGLS2);
            Assert.Equal(300m, report.CGLS17);
            Assert.Equal(400m, report.CGLS19);
            // GRP is the second context declared, after RP, so its occurrence index is expected to
            // be 2.
            Assert.Equal(2, report.RPGRPOccurrenceIndex);
        }

        [Fact]
        public void ConsumeInValidationModeRejectsANameTypeOtherThanMN()
        {
            List<ProcessMessageDocument> errors;
            new CGLS2017Consumer().Consume(Cgls("300", "200", "500", "MTR").Document(), true, out errors);

            // Only the name type differs from a valid instance, so exactly one finding is
            // expected, for MTR given in place of MN.
            Assert.Equal("CMN.PRIBEZA.GEN.410049", Assert.Single(errors).Code);
        }

        [Fact]
        public void ValidatorChecksTheCarriedForwardTotal()
        {
            List<ProcessMessageDocument> errors;
            var consumer = new CGLS2017Consumer();
            // Consuming with false leaves the rules to the validator: 300 + 200 is 500, so a total
            // of 400 must be flagged and 500 must not.
            var wrong = new CGLS2017Validator(20, 4096, "EMPTY").ValidateReport(consumer.Consume(Cgls("300", "200", "400").Document(), false, out errors));
            var right = new CGLS2017Validator(20, 4096, "EMPTY").ValidateReport(consumer.Consume(Cgls("300", "200", "500").Document(), false, out errors));

            ProcessMessageDocument finding = wrong.Single(e => e.Code == "CMN.PRIBEZA.CGLS.404010");
            Assert.Equal(ProcessMessageSeverity.Error, finding.Severity);
            // The finding points at the group amount's fact, picked out by its context.
            Assert.Equal("/xbrli:xbrl/tns:Tax.Losses.CarriedForward.Total.Amount[@contextRef='GRP']", finding.Location);
            Assert.DoesNotContain(right, e => e.Code == "CMN.PRIBEZA.CGLS.404010");
        }
    }
}
