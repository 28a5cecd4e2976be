/*
 * Tests the CTR 2019 rules that tie the return to its schedules. Consumed takes the CTR2018Tests
 * company return, adds reporting party facts given as name/value pairs, and runs it through the
 * service, which must report nothing. ParentRules then gets the consumed report and schedules as
 * name/object pairs. Its findings show which schedules a return's labels require and how each
 * given schedule must agree with the return. ValidateLodgement runs the same kind of checks from
 * command-line style arguments.
 */
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationCTR;
using Pribeza.EN.IntegrationServices.CodeGenerationIDS;
using Pribeza.EN.IntegrationServices.CodeGenerationRDTIS;
using Pribeza.EN.IntegrationServices.CodeGenerationRPTTAXPOS;
using SBRClient;
using SBRLibrary;
using SBRLodge_Service;
using Xunit;

namespace Pribeza.Tests
{
    public class CTR2019Tests
    {
        /// <summary>
        /// The company return of CTR2018Tests (target year 2017, head company, no losses deducted)
        /// with the reporting party's facts given, consumed through the service.
        /// </summary>
        static CTR2019 Consumed(params string[] rpFacts)
        {
            return Consumed(CTR2018Tests.Ctr(lossesDeducted: null), rpFacts);
        }

        /// <summary>
        /// rpFacts alternates fact name and value, so an odd count makes rpFacts[i + 1] run past
        /// the end and throw.
        /// </summary>
        static CTR2019 Consumed(Instance instance, params string[] rpFacts)
        {
            for (int i = 0; i < rpFacts.Length; i += 2)
            {
                instance.Fact("RP", rpFacts[i], rpFacts[i + 1]);
            }

            List<ValidationError> messages;
            var report = (CTR2019)Service.Consume("CTR", 2019, instance, out messages);
            // Every caller's instance must pass the consumer's own rules, so later findings come
            // only from the cross-form checks.
            Assert.Empty(messages);
            return report;
        }

        /// <summary>
        /// Builds a schedule with a single category A and B entry, so each test can vary only the
        /// TFN and the category number.
        /// </summary>
        static RPTTAXPOS2019 TaxPositions(string tfn, string categoryNumber)
        {
            return new RPTTAXPOS2019
            {
                RPIdentifierTFN = tfn,
                ReportableTaxPositionCategoryAAndBCollection = new List<RPTTAXPOS2019.ReportableTaxPositionCategoryAAndB> { new RPTTAXPOS2019.ReportableTaxPositionCategoryAAndB { RPTTAXPOS4 = categoryNumber } }
            };
        }

        [Fact]
        public void TheStartShowsTheCrossFormFindingsOfTheReturnAndItsSchedule()
        {
            string ctr = CTR2018Tests.Ctr(lossesDeducted: null).Save();
            Instance payers = FITR2018Tests.PayersInstance("123456782");
            // The first argument is the year and each later one is form=saved instance, so the
            // same return is checked with two payment summaries.
            RequestFile kept = Program.ValidateLodgement(new[] { "2019", "CTR=" + ctr, "PSS=" + payers.Save() });
            // The payment summary is edited after the first save, and saving it again yields a
            // second, different schedule for the broken run.
            payers.Xml.Elements().Single(e => e.Name.LocalName == "Remuneration.ABNNotQuotedPaymentGross.Amount").Value = "600";
            RequestFile broken = Program.ValidateLodgement(new[] { "2019", "CTR=" + ctr, "PSS=" + payers.Save() });

            // The schedule's ABN-not-quoted payments (600) differ from the return's (700).
            Assert.Equal(new[] { "CMN.PRIBEZA.CTR.428040" }, broken.Response.MessageList.Select(m => m.MessageEventItemShortDescription.Split(' ')[0]));
            // With payments equal to the return's and the return's own TFN, no message is left.
            Assert.Empty(kept.Response.MessageList);
        }

        [Fact]
        public void TheReturnsLossesAndAnswersNeedTheirSchedules()
        {
            // The foreign context carries only the attributed foreign income answer. The thin
            // capitalisation and related parties answers are added on the reporting party by
            // Consumed.
            Instance foreignInterest = CTR2018Tests.Ctr(lossesDeducted: null, lossesCarriedForward: "150000").Context("RPJFOREIGN", "ReportPartyTypeDimension=ReportingParty", "InternationalJurisdictionDimension=Foreign")
                .Fact("RPJFOREIGN", "Income.InternationalDealings.AttributedForeignIncomeForeignTrustorControlledForeignCompanyorTransferorTrust.Indicator", "true");
            CTR2019 report = Consumed(foreignInterest, "Liabilities.ThinCapitalisation.ProvisionsApplied.Indicator", "true",
                "InternationalDealings.RelatedPartiesTransactionsExcessAggregateValue.Indicator", "true",
                "RegulatoryDisclosures.ReportableTaxPosition.Indicator", "true",
                "OrganisationDetails.SignificantGlobalEntityStatus.Indicator", "true");
            // The cast gives the tuple an object element, the same shape as the other schedules
            // passed next to it.
            var payers = ("PSS", (object)FITR2018Tests.Payers("123456782"));

            // Losses carried forward over 100000 with a head company, international dealings
            // answered yes and a reportable tax position, each without its schedule.
            List<ProcessMessageDocument> missing = Service.ParentRules("CTR201902", report, payers);
            // Without a CGLS, RPTTAXPOS or IDS entry each label raises its own missing-schedule
            // code. In the next calls ("CGLS", null) makes 428100 disappear, so a null report
            // still counts as a lodged schedule.
            Assert.Equal(new[] { "CMN.PRIBEZA.CTR.428100", "CMN.PRIBEZA.CTR.428352", "CMN.PRIBEZA.CTR.500002" }, missing.Select(e => e.Code));
            Assert.Equal("150000", missing[0].Parameters.Single(p => p.Name == "CTR175").Value);
            // Only parameters named CTR19… are taken, which picks the three yes answers out of the
            // parameter list.
            Assert.Equal(new[] { "True", "True", "True" }, missing[1].Parameters.Where(p => p.Name.StartsWith("CTR19")).Select(p => p.Value));
            // A significant global entity claiming small business on its IDS; a reportable tax
            // position schedule of another TFN and year.
            Assert.Equal(new[] { "CMN.PRIBEZA.CTR.500003", "CMN.PRIBEZA.GEN.402009", "CMN.PRIBEZA.CTR.500005" }, Service.ParentRules("CTR201902", report, payers,
                ("CGLS", null), ("IDS", new IDS2019 { IDS425 = true }), ("RPTTAXPOS", TaxPositions("111111111", "2018A1"))).Select(e => e.Code));
            // With IDS425 false and a schedule of the return's TFN and category 2017A1, every
            // cross-form rule passes.
            Assert.Empty(Service.ParentRules("CTR201902", report, payers, ("CGLS", null), ("IDS", new IDS2019 { IDS425 = false }), ("RPTTAXPOS", TaxPositions("123456782", "2017A1"))));
        }

        /// <summary>
        /// A blank number gives the general code 001001, and nine characters give 500007.
        /// </summary>
        [Theory]
        [InlineData(" ", "CMN.PRIBEZA.GEN.001001")]
        [InlineData("123456789", "CMN.PRIBEZA.CTR.500007")]
        public void TheResearchScheduleNeedsARegistrationNumberOfEightCharactersAtMost(string registrationNumber, string code)
        {
            CTR2019 report = Consumed();
            var payers = ("PSS", (object)FITR2018Tests.Payers("123456782"));

            Assert.Equal(new[] { code }, Service.ParentRules("CTR201902", report, payers, ("RDTIS", new RDTIS2018 { RDTIS2 = registrationNumber })).Select(e => e.Code));
            // "IR123456" has eight characters, the upper bound that still passes.
            Assert.Empty(Service.ParentRules("CTR201902", report, payers, ("RDTIS", new RDTIS2018 { RDTIS2 = "IR123456" })));
        }
    }
}
