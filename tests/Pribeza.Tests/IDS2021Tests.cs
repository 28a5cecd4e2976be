/*
 * Tests IDS 2021 validation rules on hand-built IDS2021 objects. The checks cover the
 * foreign-countries answer against its count and the location of a repeated derivative code. One
 * test builds the validator directly so that its retained report and its empty text can be seen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationIDS;
using Xunit;

namespace Pribeza.Tests
{
    public class IDS2021Tests
    {
        // The validator as CSharpValidation finds it for IDS 2021: by name, with (20, 4096, "EMPTY").
        static List<ProcessMessageDocument> Validate(IDS2021 report)
        {
            var validator = Service.Validator<IDS2021Validator>("Pribeza.CD.Inbound.IDS202102");
            return validator.ValidateReport(report);
        }

        [Fact]
        public void ValidateReportAsksForAForeignCountryWhenDealingsAreDeclared()
        {
            var broken = Validate(new IDS2021 { IDS2 = true, ForeignCountriesCollectionCount = 0 });
            var kept = Validate(new IDS2021 { IDS2 = true, ForeignCountriesCollectionCount = 1 });

            // IDS2 true with no foreign countries raises 440004 as an error, and a count of 1
            // clears it.
            Assert.Equal(ProcessMessageSeverity.Error, broken.Single(e => e.Code == "CMN.PRIBEZA.IDS.440004").Severity);
            Assert.DoesNotContain(kept, e => e.Code == "CMN.PRIBEZA.IDS.440004");
        }

        [Fact]
        public void ValidateReportKeepsTheReportAndReportsBlankValuesAsTheEmptyText()
        {
            var validator = new IDS2021Validator(20, 4096, "EMPTY");
            // IDS375 = "Both" with RPCFCLCId set raises two codes at once, 440618 and 440621.
            var report = new IDS2021 { IDS375 = "Both", RPCFCLCId = "CFCLC" };
            var findings = validator.ValidateReport(report);

            // ConsumedReport is the same object that was passed to ValidateReport.
            Assert.Same(report, validator.ConsumedReport);
            Assert.Equal("EMPTY", findings.Single(e => e.Code == "CMN.PRIBEZA.IDS.440618").Parameters.Single(p => p.Name == "IDS443").Value);
            Assert.Contains(findings, e => e.Code == "CMN.PRIBEZA.IDS.440621");
        }

        [Fact]
        public void ARepeatedDerivativeCodeIsLocatedAtItsSecondOccurrence()
        {
            var repeated = Validate(new IDS2021 { IDS332Collection = new List<string> { "A", "A" } });

            // Two equal codes give a location index of 2, the first repeat, while distinct codes
            // raise nothing.
            Assert.Equal("/xbrli:xbrl/tns:InternationalDealings.RelatedPartyTransactionType.Code[2]", repeated.Single(e => e.Code == "CMN.PRIBEZA.IDS.440291").Location);
            Assert.DoesNotContain(Validate(new IDS2021 { IDS332Collection = new List<string> { "A", "B" } }), e => e.Code == "CMN.PRIBEZA.IDS.440291");
        }
    }
}
