/*
 * Tests IDS 2019 validation rules and context listing on hand-built IDS2019 objects. Most tests
 * compare a report that breaks one rule with one that keeps it, changing a single answer or count.
 * One test builds the validator directly to show two things: it retains the report it was given,
 * and it renders blank parameters with its empty text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.CD.Inbound.Shared;
using Pribeza.EN.IntegrationServices.CodeGenerationIDS;
using Xunit;

namespace Pribeza.Tests
{
    public class IDS2019Tests
    {
        // The validator as CSharpValidation finds it for IDS 2019: by name, with (20, 4096, "EMPTY").
        static List<ProcessMessageDocument> Validate(IDS2019 report)
        {
            var validator = Service.Validator<IDS2019Validator>("Pribeza.CD.Inbound.IDS201902");
            return validator.ValidateReport(report);
        }

        [Fact]
        public void ValidateReportRejectsForeignCountriesWhenNoDealingsAreDeclared()
        {
            // Only the count differs. IDS2 false with one foreign country raises 440003, with IDS2
            // reported as "false"; with zero countries it does not fire.
            var broken = Validate(new IDS2019 { IDS2 = false, ForeignCountriesCollectionCount = 1 });
            var kept = Validate(new IDS2019 { IDS2 = false, ForeignCountriesCollectionCount = 0 });

            Assert.Equal("false", broken.Single(e => e.Code == "CMN.PRIBEZA.IDS.440003").Parameters.Single(p => p.Name == "IDS2").Value);
            Assert.DoesNotContain(kept, e => e.Code == "CMN.PRIBEZA.IDS.440003");
        }

        [Fact]
        public void BranchDealingsInAContextCountAgainstADeniedBranchOperationsAnswer()
        {
            var dealings = new List<IDS2019.RPBranchOperationsInternallyRecordedDealingsContext> { new IDS2019.RPBranchOperationsInternallyRecordedDealingsContext { IDS170 = 5 } };

            // One dealings context with IDS170 = 5 raises 440080 when IDS160 is false, and not
            // when it is true.
            Assert.Contains(Validate(new IDS2019 { IDS160 = false, RPBranchOperationsInternallyRecordedDealingsContextCollection = dealings }), e => e.Code == "CMN.PRIBEZA.IDS.440080");
            Assert.DoesNotContain(Validate(new IDS2019 { IDS160 = true, RPBranchOperationsInternallyRecordedDealingsContextCollection = dealings }), e => e.Code == "CMN.PRIBEZA.IDS.440080");
        }

        [Fact]
        public void ValidateReportKeepsTheReportAndReportsBlankValuesAsTheEmptyText()
        {
            // The third argument "EMPTY" is the text that stands in for a blank value in finding
            // parameters.
            var validator = new IDS2019Validator(20, 4096, "EMPTY");
            var report = new IDS2019 { IDS376 = "Yes" };
            // IDS376 = "Yes" with IDS444 unset raises 440619.
            var finding = validator.ValidateReport(report).Single(e => e.Code == "CMN.PRIBEZA.IDS.440619");

            // Assert.Same proves that ConsumedReport holds the very object passed in.
            Assert.Same(report, validator.ConsumedReport);
            Assert.Equal("EMPTY", finding.Parameters.Single(p => p.Name == "IDS444").Value);
        }

        [Fact]
        public void GetContextsListsTheContextsTheReportCarries()
        {
            var report = new IDS2019
            {
                RPStartDate = new DateTime(2018, 7, 1), RPEndDate = new DateTime(2019, 6, 30), RPOccurrenceIndex = 1,
                RPBranchOperationsInternallyRecordedDealingsContextCollection = new List<IDS2019.RPBranchOperationsInternallyRecordedDealingsContext>
                {
                    new IDS2019.RPBranchOperationsInternallyRecordedDealingsContext { StartDate = new DateTime(2018, 7, 1), EndDate = new DateTime(2019, 5, 31), OccurrenceIndex = 3 }
                }
            };

            // Context entries come from the RP dates and from each collection item, which keeps
            // its own occurrence index and dates.
            List<Context> contexts = report.GetContexts();

            // The collection item's OccurrenceIndex 3 follows the RP index 1, and its end date is
            // the item's own, not the RP end date.
            Assert.Equal(new[] { 1, 3 }, contexts.Select(c => c.Index));
            Assert.Equal(new DateTime(2019, 5, 31), contexts[1].EndDate);
        }
    }
}
