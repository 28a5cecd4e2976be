/*
 * Tests IDS 2017 validation rules on reports built directly as IDS2017 objects, skipping the
 * consumer, so each test sets only the fields a rule reads. Validate fetches the named validator
 * and returns its findings. Each test then checks whether one code is present and, where given,
 * its location, which is built from the context's occurrence index or id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationIDS;
using Xunit;

namespace Pribeza.Tests
{
    public class IDS2017Tests
    {
        // The validator as CSharpValidation finds it for IDS 2017: by name, with (20, 4096, "EMPTY").
        static List<ProcessMessageDocument> Validate(IDS2017 report)
        {
            var validator = Service.Validator<IDS2017Validator>("Pribeza.CD.Inbound.IDS201702");
            return validator.ValidateReport(report);
        }

        /// <summary>
        /// Builds count foreign-country activity contexts, all for NZ, with LastOccurrenceIndex
        /// running from 2 upward. For count 4 the indexes are 2, 3, 4 and 5.
        /// </summary>
        static IDS2017 ActivityCodes(int count)
        {
            return new IDS2017
            {
                RPForeignCountryActivityCodeContextCollection = Enumerable.Range(1, count)
                    .Select(i => new IDS2017.RPForeignCountryActivityCodeContext { IDS353 = "NZ", LastOccurrenceIndex = i + 1 }).ToList()
            };
        }

        [Fact]
        public void ValidateReportAllowsThreeActivityCodesPerForeignCountry()
        {
            var broken = Validate(ActivityCodes(4));
            var kept = Validate(ActivityCodes(3));

            // With four contexts the finding is located at context[5], the index of the fourth
            // context, the one beyond the allowed three. Three contexts give no finding.
            Assert.Equal("/xbrli:xbrl/xbrli:context[5]", broken.Single(e => e.Code == "CMN.PRIBEZA.IDS.440283").Location);
            Assert.DoesNotContain(kept, e => e.Code == "CMN.PRIBEZA.IDS.440283");
        }

        [Fact]
        public void ACurrencyCodeWithNeitherGainNorLossIsReported()
        {
            var currencies = new List<IDS2017.RPTransactionTypeCurrencyCodeContext>
            {
                new IDS2017.RPTransactionTypeCurrencyCodeContext { IDS336 = 10, LastOccurrenceIndex = 2 },
                new IDS2017.RPTransactionTypeCurrencyCodeContext { LastOccurrenceIndex = 3 }
            };

            // IDS333 is set true alongside the currency contexts. The first context has IDS336 =
            // 10, while the second has neither amount.
            var finding = Validate(new IDS2017 { IDS333 = true, RPTransactionTypeCurrencyCodeContextCollection = currencies }).Single(e => e.Code == "CMN.PRIBEZA.IDS.440433");

            // The location uses LastOccurrenceIndex 3, which belongs to the second context, the
            // one with no amounts.
            Assert.Equal("/xbrli:xbrl/xbrli:context[3]", finding.Location);
            // An absent IDS337 is reported as "0" here, not as the EMPTY text.
            Assert.Equal("0", finding.Parameters.Single(p => p.Name == "IDS337").Value);
        }

        [Fact]
        public void ARepeatedTransactionTypeCodeIsLocatedAtTheContextThatRepeatsIt()
        {
            var types = new List<IDS2017.RPTransactionTypeContext>
            {
                new IDS2017.RPTransactionTypeContext { Id = "TT1", IDS334 = "LOAN" },
                new IDS2017.RPTransactionTypeContext { Id = "TT2", IDS334 = "LOAN" }
            };

            // Both contexts share the code LOAN, and the finding is located by id at TT2, the
            // later context, not at TT1.
            Assert.Equal("/xbrli:xbrl/xbrli:context[@id='TT2']", Validate(new IDS2017 { RPTransactionTypeContextCollection = types }).Single(e => e.Code == "CMN.PRIBEZA.IDS.440427").Location);
        }

        [Fact]
        public void ATransactionTypeHoldsOneTotalOfLossesInOtherCurrencies()
        {
            var one = new List<IDS2017.RPTransactionTypeContext> { new IDS2017.RPTransactionTypeContext { Id = "TT1", IDS334 = "LOAN", IDS338 = 0 } };
            var two = new List<IDS2017.RPTransactionTypeContext>
            {
                new IDS2017.RPTransactionTypeContext { Id = "TT1", IDS334 = "LOAN", IDS338 = 100 },
                new IDS2017.RPTransactionTypeContext { Id = "TT2", IDS334 = "LOAN", IDS338 = 50 }
            };

            Assert.DoesNotContain(Validate(new IDS2017 { RPTransactionTypeContextCollection = one }), e => e.Code == "CMN.PRIBEZA.IDS.440449");
            // One context with IDS338 = 0 passes, while two LOAN contexts holding 100 and 50 raise
            // 440449.
            Assert.Contains(Validate(new IDS2017 { RPTransactionTypeContextCollection = two }), e => e.Code == "CMN.PRIBEZA.IDS.440449");
        }
    }
}
