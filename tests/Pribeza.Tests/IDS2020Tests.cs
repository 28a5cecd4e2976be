/*
 * Tests IDS 2020 validation rules on hand-built IDS2020 objects, each pairing a report that raises
 * one code with one that does not. The checks cover the foreign-countries answer against its
 * count, blank parameters, and locations for repeated codes and for facts in a named context. They
 * also cover the tolerance allowed between a total and its parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationIDS;
using Xunit;

namespace Pribeza.Tests
{
    public class IDS2020Tests
    {
        // The validator as CSharpValidation finds it for IDS 2020: by name, with (20, 4096, "EMPTY").
        static List<ProcessMessageDocument> Validate(IDS2020 report)
        {
            var validator = Service.Validator<IDS2020Validator>("Pribeza.CD.Inbound.IDS202002");
            return validator.ValidateReport(report);
        }

        [Fact]
        public void ValidateReportAsksForAForeignCountryWhenDealingsAreDeclared()
        {
            var broken = Validate(new IDS2020 { IDS2 = true, ForeignCountriesCollectionCount = 0 });
            var kept = Validate(new IDS2020 { IDS2 = true, ForeignCountriesCollectionCount = 1 });

            // Parameters[1] is the finding's second parameter, expected to name IDS2.
            Assert.Equal("IDS2", broken.Single(e => e.Code == "CMN.PRIBEZA.IDS.440004").Parameters[1].Name);
            Assert.DoesNotContain(kept, e => e.Code == "CMN.PRIBEZA.IDS.440004");
        }

        [Fact]
        public void BlankParameterValuesAreReportedAsTheEmptyText()
        {
            var finding = Validate(new IDS2020 { IDS375 = "Yes", RPCFCLCId = "CFCLC" }).Single(e => e.Code == "CMN.PRIBEZA.IDS.440618");

            // The location is built from the RPCFCLCId value, so the fact is addressed through
            // contextRef='CFCLC'.
            Assert.Equal("/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestSatisfied.Amount[@contextRef='CFCLC']", finding.Location);
            Assert.Equal("EMPTY", finding.Parameters.Single(p => p.Name == "IDS443").Value);
        }

        [Fact]
        public void ARepeatedDerivativeCodeIsLocatedAtItsSecondOccurrence()
        {
            var repeated = Validate(new IDS2020 { IDS332Collection = new List<string> { "A", "A", "B" } });
            var distinct = Validate(new IDS2020 { IDS332Collection = new List<string> { "A", "B" } });

            // In A, A, B the second A is the first repeat, so the location index is 2.
            Assert.Equal("/xbrli:xbrl/tns:InternationalDealings.RelatedPartyTransactionType.Code[2]", repeated.Single(e => e.Code == "CMN.PRIBEZA.IDS.440291").Location);
            Assert.DoesNotContain(distinct, e => e.Code == "CMN.PRIBEZA.IDS.440291");
        }

        [Fact]
        public void TheExcludedTaintedInterestTotalMayDifferFromItsPartsByOne()
        {
            // The parts IDS436 = 100 and IDS438 = 50 sum to 150, and fires reports whether 440583
            // appears for a given total IDS439.
            Func<decimal, bool> fires = total => Validate(new IDS2020 { IDS439 = total, IDS436 = 100, IDS438 = 50 }).Any(e => e.Code == "CMN.PRIBEZA.IDS.440583");

            // A total of 151 differs from 150 by one and passes; 152 differs by two and fails.
            Assert.False(fires(151));
            Assert.True(fires(152));
        }
    }
}
