/*
 * Tests the 2018 AMIT trust return through its consumer, the return-level CrossFormValidator built
 * by reflection, each year's CrossFormLocator, the lodgement service and the command-line entry
 * point. Trtami() and PaymentSummary() build XBRL instances. Schedule() and Amit() wrap
 * already-consumed reports in BusinessDocuments, so the cross-form rules get exact values without
 * any parsing. CrossForm() hands the validator the return and the schedules in the order passed,
 * and the expected code lists are compared in order. The service tests lodge the same return with
 * one and with two payment summary schedules to show which finding depends on the count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationCGTS;
using Pribeza.EN.IntegrationServices.CodeGenerationIDS;
using Pribeza.EN.IntegrationServices.CodeGenerationTRTAMI;
using Pribeza.EN.IntegrationServices.CodeGenerationTRTAMIS;
using SBRLibrary;
using SBRLodge_Service;
using VaTS;
using Xunit;

namespace Pribeza.Tests
{
    public class TRTAMI2018Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/trtami";

        /// <summary>
        /// An AMIT trust return: the reporting party's duration and instant contexts, a stapled
        /// entity with two ABNs and one statement of attribution (typed sequence number).
        /// </summary>
        static Instance Trtami()
        {
            return new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .PeriodContext("RPI", "2017-06-30", null, "ReportPartyTypeDimension=ReportingParty")
                .Context("STAPLED", "ReportPartyTypeDimension=ReportingParty", "SecondaryPartyTypeDimension=StapledEntity")
                .Context("SOA", "ReportPartyTypeDimension=ReportingParty", "SequenceNumberDimension:=3")
                .Fact("RP", "Report.TargetFinancial.Year", "2018")
                .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Smith AMIT")
                .Fact("RP", "IncomeTax.MultiClassTreatment.Indicator", "true")
                .Fact("RP", "InternationalDealings.RelatedPartiesTransactionsExcessAggregateValue.Indicator", "0")
                .Fact("RP", "Expense.Royalties.Amount", "250")
                .Fact("RPI", "Assets.Total.Amount", "9000")
                .Fact("RPI", "Liabilities.Total.Amount", "4000")
                .Fact("STAPLED", "Identifiers.AustralianBusinessNumber.Identifier", "51824753556")
                .Fact("STAPLED", "Identifiers.AustralianBusinessNumber.Identifier", "12345678901")
                .Fact("SOA", "Identifiers.TaxFileNumber.Identifier", "987654321")
                .Fact("SOA", "OrganisationNameDetails.OrganisationalName.Text", "Member Co");
        }

        /// <summary>
        /// A payment summary schedule with one payer, identified by ABN, in a sequence context
        /// numbered 1; the service tests lodge it once or twice.
        /// </summary>
        static Instance PaymentSummary()
        {
            return new Instance("http://www.sbr.gov.au/pribeza/pss")
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("P1", "ReportPartyTypeDimension=ReportingParty", "SecondaryPartyTypeDimension=Payer", "SequenceNumberDimension:=1")
                .Fact("P1", "Identifiers.AustralianBusinessNumber.Identifier", "51824753556")
                .Fact("P1", "Remuneration.PaymentToForeignResidentGross.Amount", "1000");
        }

        /// <summary>
        /// The return-level cross-form check as the service builds it: the internal
        /// CrossFormValidator with the return and its schedules.
        /// </summary>
        static List<ProcessMessageDocument> CrossForm(TRTAMI2018 report, params BusinessDocument[] schedules)
        {
            // Passing true makes Type.GetType throw when the assembly or type can't be found.
            Type validator = Type.GetType("Pribeza.CD.Inbound.TRTAMI201802.CrossFormValidator, Pribeza.CD.Inbound.TRTAMI201802", true);
            var children = new BusinessDocumentCollection();
            children.AddRange(schedules);
            // The validator's constructor takes the return and the schedule collection;
            // ValidateCrossFormRules then runs over them, and its list of findings is returned.
            return (List<ProcessMessageDocument>)validator.GetMethod("ValidateCrossFormRules").Invoke(Activator.CreateInstance(validator, report, children), null);
        }

        /// <summary>
        /// Schedules are passed already consumed, so no XBRL is parsed and the report may be null.
        /// </summary>
        static BusinessDocument Schedule(string name, object report)
        {
            return new BusinessDocument { DocumentName = name, ConsumedReport = report };
        }

        /// <summary>
        /// A TRTAMIS schedule reduced to the values the return-level rules compare: its class name,
        /// assets and liabilities. A null leaves that value absent.
        /// </summary>
        static BusinessDocument Amit(string className, decimal? assets = null, decimal? liabilities = null)
        {
            return Schedule("TRTAMIS", new TRTAMIS2018 { TRTAMIS313 = className, TRTAMIS333 = assets, TRTAMIS334 = liabilities });
        }

        [Fact]
        public void TheConsumerMapsTheReturn()
        {
            List<ProcessMessageDocument> errors;
            // Validation mode is on, so the empty error list also shows that the consumer's own
            // checks pass.
            TRTAMI2018 report = new TRTAMI2018Consumer().Consume(Trtami().Document(), true, out errors);

            Assert.Empty(errors);
            Assert.Equal(2018, report.TRTAMI1);
            // TRTAMI2 and the TFN are not written by Trtami(); they come from the document that
            // Instance produces, and TRTAMI4 holds the same TFN as the reporting party.
            Assert.Equal(new DateTime(2016, 7, 1), report.TRTAMI2);
            Assert.Equal("123456782", report.TRTAMI4);
            Assert.Equal("123456782", report.RPIdentifierTFN);
            Assert.Equal("Smith AMIT", report.TRTAMI10);
            Assert.True(report.TRTAMI102);
            Assert.False(report.TRTAMI47);
            Assert.Equal(250m, report.TRTAMI50);
            Assert.Equal(9000m, report.TRTAMI58);
            Assert.Equal(4000m, report.TRTAMI60);
            Assert.Equal(new DateTime(2017, 6, 30), report.RPInstantInstantDate);
            Assert.Equal(new[] { "51824753556", "12345678901" }, report.TRTAMI139Collection);
            TRTAMI2018.RPSoASeqNumContext member = Assert.Single(report.RPSoASeqNumContextCollection);
            Assert.Equal("3", member.SequenceNumberDimensionValue);
            Assert.Equal("987654321", member.TRTAMI75);
            Assert.Equal("Member Co", member.TRTAMI80);
            // OccurrenceIndex counts contexts in document order from 1. SOA is declared fourth,
            // after RP, RPI and STAPLED, so it is 4.
            Assert.Equal(4, member.OccurrenceIndex);
        }

        /// <summary>
        /// TRTAMIS: class names need the multi-class answer and must be unique; the return's
        /// totals need a schedule total; no schedule at all fails 000174 alone.
        /// </summary>
        [Fact]
        public void AmitSchedulesAreCheckedAgainstTheReturn()
        {
            // The return has no multi-class answer and totals of 9000 assets and 4000 liabilities;
            // it is checked against two schedules that are both named A and carry no totals.
            var report = new TRTAMI2018 { TRTAMI102 = false, TRTAMI58 = 9000, TRTAMI60 = 4000 };

            // Six findings in a fixed order; 000234 occurs twice with the two schedules that share
            // class A.
            Assert.Equal(new[] { "CMN.PRIBEZA.TRTAMI.000244", "CMN.PRIBEZA.TRTAMI.000234", "CMN.PRIBEZA.TRTAMI.000234", "CMN.PRIBEZA.TRTAMI.000236", "CMN.PRIBEZA.TRTAMI.000314", "CMN.PRIBEZA.TRTAMI.000315" },
                CrossForm(report, Amit("A"), Amit("A")).Select(e => e.Code));
            // With no schedule at all only 000174 is raised, as an error under its own rule
            // identifier.
            ProcessMessageDocument none = Assert.Single(CrossForm(report));
            Assert.Equal("CMN.PRIBEZA.TRTAMI.000174", none.Code);
            Assert.Equal("VR.PRIBEZA.TRTAMI.000174", none.Parameters.Single(p => p.Name == "RuleIdentifier").Value);
            Assert.Equal(ProcessMessageSeverity.Error, none.Severity);

            report.TRTAMI102 = true;
            // Nothing is raised when the multi-class answer is true, the names differ, and the
            // totals are split across schedules to match the return: 9000 assets on A and 4000
            // liabilities on B.
            Assert.Empty(CrossForm(report, Amit("A", 9000), Amit("B", liabilities: 4000)));
        }

        /// <summary>
        /// CGTS: each class name must be unique and match a TRTAMIS schedule's.
        /// </summary>
        [Fact]
        public void CapitalGainsSchedulesNeedAMatchingAmitClass()
        {
            var report = new TRTAMI2018 { TRTAMI102 = true };
            // The same consumed CGTS report is wrapped twice below, so both schedules carry class
            // A.
            var gains = new CGTS2018 { CGTS153 = "A" };

            // Class A matches no TRTAMIS schedule (only B exists) and is repeated; both codes come
            // twice with the two CGTS schedules.
            Assert.Equal(new[] { "CMN.PRIBEZA.TRTAMI.000235", "CMN.PRIBEZA.TRTAMI.000235", "CMN.PRIBEZA.TRTAMI.000240", "CMN.PRIBEZA.TRTAMI.000240" },
                CrossForm(report, Amit("B"), Schedule("CGTS", gains), Schedule("CGTS", gains)).Select(e => e.Code));
            // A single CGTS schedule whose class A matches the TRTAMIS schedule passes.
            Assert.Empty(CrossForm(report, Amit("A"), Schedule("CGTS", gains)));
        }

        /// <summary>
        /// IDS: interest, royalties, the $2 million test and thin capitalisation need one; a
        /// schedule that none of them asks for is refused; the royalties must agree.
        /// </summary>
        [Fact]
        public void TheInternationalDealingsScheduleFollowsTheReturnsAnswers()
        {
            // TRTAMI47 and TRTAMI48 are answered true, with TRTAMI49 at 10 and royalties
            // (TRTAMI50) at 20, and no IDS schedule is lodged.
            var needsOne = new TRTAMI2018 { TRTAMI47 = true, TRTAMI48 = true, TRTAMI49 = 10, TRTAMI50 = 20 };
            // Amit(null) supplies the one TRTAMIS schedule, so 000174 stays out of every list in
            // this test.
            Assert.Equal(new[] { "CMN.PRIBEZA.TRTAMI.000151", "CMN.PRIBEZA.TRTAMI.000154", "CMN.PRIBEZA.TRTAMI.000246", "CMN.PRIBEZA.GEN.438017" },
                CrossForm(needsOne, Amit(null)).Select(e => e.Code));

            var royalties = new IDS2018 { IDS22 = 100, IDS9 = true };
            // Adding an IDS schedule leaves only 000153, with IDS22 at 100 against the return's
            // 20.
            Assert.Equal(new[] { "CMN.PRIBEZA.TRTAMI.000153" }, CrossForm(needsOne, Amit(null), Schedule("IDS", royalties)).Select(e => e.Code));

            // All four answers that could call for an IDS schedule are false, yet one is lodged.
            var noneAsked = new TRTAMI2018 { TRTAMI47 = false, TRTAMI48 = false, TRTAMI137 = false, TRTAMI138 = false };
            Assert.Equal(new[] { "CMN.PRIBEZA.TRTAMI.000152", "CMN.PRIBEZA.TRTAMI.000199", "CMN.PRIBEZA.TRTAMI.000205" },
                CrossForm(noneAsked, Amit(null), Schedule("IDS", royalties)).Select(e => e.Code));
            // A return with no answers and two IDS schedules yields only 000201.
            Assert.Equal(new[] { "CMN.PRIBEZA.TRTAMI.000201" }, CrossForm(new TRTAMI2018(), Amit(null), Schedule("IDS", royalties), Schedule("IDS", royalties)).Select(e => e.Code));
        }

        /// <summary>
        /// Each year's CrossFormLocator, as the service's second pass calls it: every schedule it
        /// names gets that schedule's validator (none holds rules yet), another name throws. The
        /// service hands it no return where the year has no consumer (2019, 2020).
        /// </summary>
        [Theory]
        [InlineData("TRTAMI201802")]
        [InlineData("TRTAMI201902")]
        [InlineData("TRTAMI202002")]
        public void EachYearsLocatorFindsTheValidatorForEverySchedule(string library)
        {
            // The leading comma and space turn the library name into the assembly part of an
            // assembly-qualified type name.
            string assembly = ", Pribeza.CD.Inbound." + library;
            var locate = Type.GetType("Pribeza.CD.Inbound." + library + ".CrossFormLocator" + assembly, true)
                .GetMethod("LocateCrossFormValidatorFor", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            var validateCrossFormRules = Type.GetType("Pribeza.CD.Inbound.Shared.ICrossFormValidator" + assembly, true).GetMethod("ValidateCrossFormRules");

            foreach (string name in new[] { "CGTS", "PSS", "RS", "IDS", "TRTAMIS" })
            {
                // The locator gets a schedule with no report and no return; the validator type's
                // name is CrossFormValidator followed by the schedule name.
                object validator = locate.Invoke(null, new object[] { Schedule(name, null), null });
                Assert.Equal("Pribeza.CD.Inbound." + library + ".CrossFormValidator" + name, validator.GetType().FullName);
                // Each of these validators returns an empty list even without a report.
                Assert.Empty((List<ProcessMessageDocument>)validateCrossFormRules.Invoke(validator, null));
            }
            // Reflection wraps the locator's own exception, so the KeyNotFoundException for the
            // unlisted LS name is the inner exception.
            var unknown = Assert.Throws<System.Reflection.TargetInvocationException>(() => locate.Invoke(null, new object[] { Schedule("LS", null), null }));
            Assert.IsType<KeyNotFoundException>(unknown.InnerException);
        }

        /// <summary>
        /// Wraps an instance as the service receives a lodged form: parsed document, form type and
        /// raw XML.
        /// </summary>
        static ExtendedSBRDocument Lodged(string formType, Instance instance)
        {
            return new ExtendedSBRDocument { SbrDocument = instance.Document(), InstanceMapping = new FormObject { FormType = formType }, payload = instance.Xml };
        }

        /// <summary>
        /// The lodgement service on a TRTAMI 2018 return: the return-level check runs over the
        /// consumed schedules. Two PSS schedules break 000203, one keeps it; no TRTAMIS schedule
        /// can be consumed, so 000174 stands in both, and the royalties without an IDS give 000154.
        /// </summary>
        [Fact]
        public void TheServiceChecksTheReturnAgainstItsSchedules()
        {
            var two = new List<ValidationError>();
            var one = new List<ValidationError>();

            // Identical PSS instances lodged twice count as two schedules.
            CSharpValidation.Validate(new List<ExtendedSBRDocument> { Lodged("TRTAMI", Trtami()), Lodged("PSS", PaymentSummary()), Lodged("PSS", PaymentSummary()) }, 2018, two, "Lodge");
            CSharpValidation.Validate(new List<ExtendedSBRDocument> { Lodged("TRTAMI", Trtami()), Lodged("PSS", PaymentSummary()) }, 2018, one, "Lodge");

            // Only findings tagged crossform are compared, in order; 000203 comes first when two
            // PSS schedules are lodged.
            Assert.Equal(new[] { "CMN.PRIBEZA.TRTAMI.000203", "CMN.PRIBEZA.TRTAMI.000174", "CMN.PRIBEZA.TRTAMI.000154" }, two.Where(e => e.FormType == "crossform").Select(e => e.ErrorCode));
            Assert.Equal("VR.PRIBEZA.TRTAMI.000203", two.First(e => e.FormType == "crossform").Parameters["RuleIdentifier"]);
            Assert.Equal(new[] { "CMN.PRIBEZA.TRTAMI.000174", "CMN.PRIBEZA.TRTAMI.000154" }, one.Where(e => e.FormType == "crossform").Select(e => e.ErrorCode));
            // Neither run may yield a finding on the trtami form itself or any code starting with
            // EXTRA.
            Assert.DoesNotContain(two.Concat(one), e => e.FormType == "trtami" || e.ErrorCode.StartsWith("EXTRA"));
        }

        [Fact]
        public void TheStartShowsTheReturnsScheduleFindings()
        {
            string folder = Path.Combine(Path.GetTempPath(), "trtami2018");
            // CreateDirectory does nothing if the folder already exists, so reruns reuse it and
            // overwrite the files.
            Directory.CreateDirectory(folder);
            string trtami = Path.Combine(folder, "amit.trtami.xml"), pss = Path.Combine(folder, "amit.pss.xml");
            Trtami().Xml.Save(trtami);
            PaymentSummary().Xml.Save(pss);

            // Passing the same PSS file twice lodges two schedules, as in the service test.
            var two = SBRClient.Program.ValidateLodgement(new[] { "2018", "TRTAMI=" + trtami, "PSS=" + pss, "PSS=" + pss });
            var one = SBRClient.Program.ValidateLodgement(new[] { "2018", "TRTAMI=" + trtami, "PSS=" + pss });

            // The response is reported under the main form's type.
            Assert.Equal("TRTAMI", two.FormType);
            Assert.Equal("Error", two.Response.MaximumSeverityCode);
            Assert.Contains(two.Response.MessageList, m => m.MessageEventItemShortDescription.StartsWith("CMN.PRIBEZA.TRTAMI.000203 "));
            Assert.DoesNotContain(one.Response.MessageList, m => m.MessageEventItemShortDescription.StartsWith("CMN.PRIBEZA.TRTAMI.000203 "));
        }
    }
}
