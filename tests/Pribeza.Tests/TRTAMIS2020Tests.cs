/*
 * Checks the 2020 TRTAMIS validator directly on hand-built reports, since no consumer exists for
 * this schedule. Report() fills one reporting-party context with fixed amounts and lets each test
 * choose the losses carried forward. The tests then alter the report before validating it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationTRTAMIS;
using Xunit;

namespace Pribeza.Tests
{
    public class TRTAMIS2020Tests
    {
        /// <summary>
        /// All amounts are fixed except TRTAMIS311; a value of 1100 reconciles with them and 1200
        /// does not.
        /// </summary>
        static TRTAMIS2020 Report(decimal carriedForward)
        {
            return new TRTAMIS2020
            {
                RPExists = true, RPCount = 1, RPOccurrenceIndex = 1, RPLastOccurrenceIndex = 1,
                RPIdentifierScheme = "http://www.pribeza.gov.au/tfn", RPIdentifierTFN = "123456782",
                TRTAMIS5 = "Trust name",
                TRTAMIS309 = 1000m, TRTAMIS318 = 200m, TRTAMIS319 = 100m, TRTAMIS320 = 300m, TRTAMIS321 = 50m, TRTAMIS310 = 250m,
                TRTAMIS311 = carriedForward
            };
        }

        static List<ProcessMessageDocument> Validate(TRTAMIS2020 report)
        {
            // No consumer of TRTAMIS exists: the validator is reached by the name the service builds.
            var validator = Service.Validator<TRTAMIS2020Validator>("Pribeza.CD.Inbound.TRTAMIS2020");
            return validator.ValidateReport(report);
        }

        [Fact]
        public void ValidatorReconcilesTheLossesCarriedForward()
        {
            ProcessMessageDocument finding = Assert.Single(Validate(Report(1200m)));

            Assert.Equal("CMN.PRIBEZA.TRTAMIS.000524", finding.Code);
            Assert.Equal(ProcessMessageSeverity.Warning, finding.Severity);
            // The finding names TRTAMIS322 as a parameter, with the value EMPTY.
            Assert.Equal("EMPTY", finding.Parameters.Single(p => p.Name == "TRTAMIS322").Value);
            Assert.Empty(Validate(Report(1100m)));
        }

        [Fact]
        public void ValidatorChecksTheContextsAgainstTheReportingParty()
        {
            TRTAMIS2020 report = Report(1100m);
            // This sets up two RP contexts, the last at index 3, and an offset context at index 2
            // whose TFN differs from the reporting party's.
            report.RPCount = 2;
            report.RPLastOccurrenceIndex = 3;
            report.RPOffsetExists = true;
            report.RPOffsetOccurrenceIndex = 2;
            report.RPOffsetIdentifierScheme = "http://www.pribeza.gov.au/tfn";
            report.RPOffsetIdentifierTFN = "999999999";

            var findings = Validate(report);

            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.430296", "CMN.PRIBEZA.GEN.001023" }, findings.Select(f => f.Code));
            // The first finding is located at context 3, the RPLastOccurrenceIndex, and the TFN
            // finding at context 2, the offset's occurrence index.
            Assert.Equal("/xbrli:xbrl/xbrli:context[3]", findings[0].Location);
            Assert.Equal("/xbrli:xbrl/xbrli:context[2]/xbrli:entity/xbrli:identifier", findings[1].Location);
        }
    }
}
