/*
 * Builds RDTIS 2019 reports as objects without XML and runs them through RDTIS2019Validator. The
 * tests check the reconciliation of the associates amount carried forward and the TFN check on
 * each group member.
 */
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationRDTIS;
using Xunit;

namespace Pribeza.Tests
{
    public class RDTIS2019Tests
    {
        static RDTIS2019 Report(decimal carriedForward)
        {
            // Only RDTIS35 varies between reports; the other amounts stay fixed at 4000, 1000 and
            // 2500.
            return new RDTIS2019
            {
                RPExists = true, RPCount = 1, RPOccurrenceIndex = 1, RPLastOccurrenceIndex = 1, RPId = "RP",
                RPIdentifierScheme = "http://www.pribeza.gov.au/tfn", RPIdentifierTFN = "123456782",
                RDTIS32 = 4000m, RDTIS33 = 1000m, RDTIS34 = 2500m, RDTIS35 = carriedForward
            };
        }

        static List<ProcessMessageDocument> Validate(RDTIS2019 report)
        {
            // The third constructor argument appears as a parameter value in findings, in place of
            // a value that is not reported.
            return new RDTIS2019Validator(20, 4096, "EMPTY").ValidateReport(report);
        }

        [Fact]
        public void ValidatorReconcilesTheAssociatesAmountCarriedForward()
        {
            ProcessMessageDocument finding = Validate(Report(1000m)).Single(f => f.Code == "CMN.PRIBEZA.RDTIS.438061");

            Assert.Equal("/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AssociatesCarriedForward.Amount[@contextRef='RP']", finding.Location);
            // The parameters list the rule id and the carried-forward amount, then EMPTY, then the
            // three fixed amounts.
            Assert.Equal(new[] { "VR.PRIBEZA.RDTIS.438039", "1000", "EMPTY", "4000", "1000", "2500" }, finding.Parameters.Select(p => p.Value));
            // The same report with 500 carried forward passes the check.
            Assert.DoesNotContain(Validate(Report(500m)), f => f.Code == "CMN.PRIBEZA.RDTIS.438061");
        }

        [Fact]
        public void ValidatorChecksEachGroupMemberTfn()
        {
            RDTIS2019 report = Report(500m);
            report.GMContextCollection = new List<RDTIS2019.GMContext>
            {
                new RDTIS2019.GMContext { Id = "GM1", Exists = true, RDTIS73 = "123456789" },
                new RDTIS2019.GMContext { Id = "GM2", Exists = true, RDTIS73 = "123456782" }
            };

            var findings = Validate(report);

            // Only GM1's TFN fails 438002, which is reported at that member's context; Single
            // confirms GM2 does not.
            Assert.Equal("/xbrli:xbrl/tns:Identifiers.TaxFileNumber.Identifier[@contextRef='GM1']", findings.Single(f => f.Code == "CMN.PRIBEZA.RDTIS.438002").Location);
            Assert.Contains(findings, f => f.Code == "CMN.PRIBEZA.RDTIS.438003");
        }
    }
}
