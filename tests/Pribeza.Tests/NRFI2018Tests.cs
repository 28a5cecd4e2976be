/*
 * Builds NRFI instances with the occupation, the Simple assessment, the gross foreign income and
 * one country code fact for each country given. The tests check the consumer's mapping and the
 * lodgement's country check. They also check the validator's rule that requires gross income for a
 * Simple assessment and its foreign tax year rule across a leap day.
 */
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationNRFI;
using SBRClient;
using SBRLodge_Service;
using Xunit;

namespace Pribeza.Tests
{
    public class NRFI2018Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/nrfi";

        internal static Instance Nrfi(string grossIncome, params string[] countries)
        {
            var instance = new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Fact("RP", "PersonDemographicDetails.Occupation.Description", "Engineer")
                .Fact("RP", "PersonDemographicDetails.Occupation.Code", "233512")
                .Fact("RP", "IncomeTax.NonResidentAssessment.Code", "Simple")
                .Fact("RP", "InternationalDealings.ForeignIncomeGross.Amount", grossIncome);
            // The loop ignores the value Fact returns, so each call must add to this same
            // instance. ConsumeMapsTheFactsAndEveryCountryCodeOnce relies on every code arriving.
            foreach (string country in countries)
            {
                instance.Fact("RP", "AddressDetails.Country.Code", country);
            }

            return instance;
        }

        /// <summary>
        /// Consume fails the test on any consumer error, so the validator tests start from a report
        /// that mapped cleanly.
        /// </summary>
        static NRFI2018 Consume(string grossIncome, params string[] countries)
        {
            List<ProcessMessageDocument> errors;
            NRFI2018 report = new NRFI2018Consumer().Consume(Nrfi(grossIncome, countries).Document(), true, out errors);
            Assert.Empty(errors);
            return report;
        }

        [Fact]
        public void ConsumeMapsTheFactsAndEveryCountryCodeOnce()
        {
            // The repeated country facts in one context come back in the order they were written.
            NRFI2018 report = Consume("52000", "nz", "gb", "us");

            Assert.Equal(new[] { "nz", "gb", "us" }, report.NRFI1Collection);
            Assert.Equal("Simple", report.NRFI3);
            Assert.Equal(52000m, report.NRFI4);
            Assert.Equal("Engineer", report.NRFI33);
            // No fact sets NRFI30, yet it is expected to be 30 June 2017.
            Assert.Equal(new System.DateTime(2017, 6, 30), report.NRFI30);
        }

        [Fact]
        public void TheLodgementChecksTheSourceCountryCodes()
        {
            // Both instances differ only in the second country. "au" brings exactly one message,
            // 100003, and "gb" brings none.
            RequestFile wrong = Program.ValidateLodgement(new[] { "2018", "NRFI=" + Nrfi("52000", "nz", "au").Save() });
            RequestFile right = Program.ValidateLodgement(new[] { "2018", "NRFI=" + Nrfi("52000", "nz", "gb").Save() });

            Assert.StartsWith("CMN.PRIBEZA.NRFI.100003 ", Assert.Single(wrong.Response.MessageList).MessageEventItemShortDescription);
            Assert.Null(right.Response.ExceptionMessage);
            Assert.Empty(right.Response.MessageList);
        }

        [Fact]
        public void ValidatorRequiresTheGrossIncomeForASimpleAssessment()
        {
            // A null gross income with a Simple assessment gives the single finding 100007. Its
            // parameters are the rule id, "Simple" and "0".
            ProcessMessageDocument finding = Assert.Single(new NRFI2018Validator(20, 4096, "EMPTY").ValidateReport(Consume(null, "nz")));

            Assert.Equal("CMN.PRIBEZA.NRFI.100007", finding.Code);
            Assert.Equal(new[] { "VR.PRIBEZA.NRFI.100007", "Simple", "0" }, finding.Parameters.Select(p => p.Value));
        }

        [Fact]
        public void AForeignTaxYearOverALeapDayEndsOnThe29thOfFebruary()
        {
            NRFI2018 report = Consume("52000", "nz");
            // A foreign year from 1 March 2019 to 29 February 2020 passes rule 100018, but the
            // same start with an end of 31 March 2020 trips it.
            report.NRFI8 = new System.DateTime(2019, 3, 1);
            report.NRFI9 = new System.DateTime(2020, 2, 29);
            Assert.DoesNotContain(new NRFI2018Validator(20, 4096, "EMPTY").ValidateReport(report), e => e.Code == "CMN.PRIBEZA.NRFI.100018");

            report.NRFI9 = new System.DateTime(2020, 3, 31);
            Assert.Contains(new NRFI2018Validator(20, 4096, "EMPTY").ValidateReport(report), e => e.Code == "CMN.PRIBEZA.NRFI.100018");
        }
    }
}
