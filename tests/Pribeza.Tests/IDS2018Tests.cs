/*
 * Tests IDS 2018 validation rules and context listing on hand-built IDS2018 objects. Dealings
 * builds the smallest report with declared dealings: one foreign country holding one activity
 * code, so the royalties amount IDS22 alone decides rule 440005. The other tests set only the
 * answer and the collection that a rule compares. GetContexts is checked for the order and dates
 * of the contexts a report carries.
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
    public class IDS2018Tests
    {
        // The validator as CSharpValidation finds it for IDS 2018: by name, with (20, 4096, "EMPTY").
        static List<ProcessMessageDocument> Validate(IDS2018 report)
        {
            var validator = Service.Validator<IDS2018Validator>("Pribeza.CD.Inbound.IDS201802");
            return validator.ValidateReport(report);
        }

        static IDS2018 Dealings(decimal? royalties)
        {
            // IDS5 = 100 is the activity's amount, and the rule reports it back as the parameter
            // text "100".
            var activity = new IDS2018.ForeignCountries.ForeignCountries_ActivityCode { IDS5 = 100 };
            var country = new IDS2018.ForeignCountries { ForeignCountries_ActivityCodeCollection = new List<IDS2018.ForeignCountries.ForeignCountries_ActivityCode> { activity } };
            // ForeignCountriesCollectionCount is a separate field from the list, so it is set to 1
            // by hand to match the single country.
            return new IDS2018 { ForeignCountriesCollection = new List<IDS2018.ForeignCountries> { country }, ForeignCountriesCollectionCount = 1, IDS2 = true, IDS22 = royalties };
        }

        [Fact]
        public void ValidateReportAsksForAnExpenditureOrRevenueAmountWhenDealingsAreReported()
        {
            var broken = Validate(Dealings(null));
            var kept = Validate(Dealings(250));

            // With IDS22 null the finding fires and carries IDS5 as "100"; with IDS22 = 250 it
            // does not fire.
            Assert.Equal("100", broken.Single(e => e.Code == "CMN.PRIBEZA.IDS.440005").Parameters.Single(p => p.Name == "IDS5").Value);
            Assert.DoesNotContain(kept, e => e.Code == "CMN.PRIBEZA.IDS.440005");

            // Dealings in some specified countries only (IDS6).
            IDS2018 specified = Dealings(null);
            IDS2018.ForeignCountries.ForeignCountries_ActivityCode activity = specified.ForeignCountriesCollection[0].ForeignCountries_ActivityCodeCollection[0];
            // Moving the amount from IDS5 to IDS6 on the same activity still raises 440005, which
            // now reports IDS6.
            activity.IDS5 = null;
            activity.IDS6 = 100;
            Assert.Equal("100", Validate(specified).Single(e => e.Code == "CMN.PRIBEZA.IDS.440005").Parameters.Single(p => p.Name == "IDS6").Value);
        }

        [Fact]
        public void ForeignCountriesAnswerAndCountMustAgree()
        {
            // IDS2 false with a count of 2 raises 440003, and IDS2 true with the default count
            // raises 440004. With IDS2 null neither rule fires, so both rules need an answer to
            // compare against.
            Assert.Contains(Validate(new IDS2018 { IDS2 = false, ForeignCountriesCollectionCount = 2 }), e => e.Code == "CMN.PRIBEZA.IDS.440003");
            Assert.Contains(Validate(new IDS2018 { IDS2 = true }), e => e.Code == "CMN.PRIBEZA.IDS.440004");
            Assert.DoesNotContain(Validate(new IDS2018 { IDS2 = null, ForeignCountriesCollectionCount = 2 }), e => e.Code == "CMN.PRIBEZA.IDS.440003" || e.Code == "CMN.PRIBEZA.IDS.440004");
        }

        [Fact]
        public void ARestructuringEventIsNotExpectedWhenTheAnswerIsNo()
        {
            var events = new List<IDS2018.RPRestructuringEventContext> { new IDS2018.RPRestructuringEventContext { IDS152 = "Merger" } };

            // IDS151 false with one event raises 440075, and IDS151 true with no event collection
            // raises 440076.
            Assert.Contains(Validate(new IDS2018 { IDS151 = false, RPRestructuringEventContextCollection = events }), e => e.Code == "CMN.PRIBEZA.IDS.440075");
            Assert.Contains(Validate(new IDS2018 { IDS151 = true }), e => e.Code == "CMN.PRIBEZA.IDS.440076");
        }

        [Fact]
        public void GetContextsListsTheContextsTheReportCarries()
        {
            var report = new IDS2018
            {
                RPStartDate = new DateTime(2017, 7, 1), RPEndDate = new DateTime(2018, 6, 30), RPOccurrenceIndex = 1,
                RPOverseasIntangiblesStartDate = new DateTime(2017, 7, 1), RPOverseasIntangiblesEndDate = new DateTime(2018, 3, 31), RPOverseasIntangiblesOccurrenceIndex = 2
            };

            // The report sets RP dates and overseas-intangibles dates, with occurrence indexes 1
            // and 2.
            List<Context> contexts = report.GetContexts();

            // Contexts come back in index order, and the second one carries the
            // overseas-intangibles end date rather than the RP end date.
            Assert.Equal(new[] { 1, 2 }, contexts.Select(c => c.Index));
            Assert.Equal(new DateTime(2018, 3, 31), contexts[1].EndDate);
        }
    }
}
