/*
 * Exercises the 2021 trust return from several entry points: its consumer alone, the lodgement
 * service with rental and losses schedules, the command-line ValidateLodgement, and the
 * per-schedule cross-form locator reached by reflection. Trust() builds a return with facts spread
 * over four contexts and nested tuples, and its parameters let each test alter one fact. Rental()
 * builds a rental schedule whose gross rent is 25000. Instances reach the consumer as parsed
 * documents, the service wrapped by Document(), and the command line as XML files in the temp
 * folder. The service tests compare findings by error code, and most of them compare the whole
 * list in order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationLS;
using Pribeza.EN.IntegrationServices.CodeGenerationTRT;
using SBRClient;
using SBRLibrary;
using SBRLodge_Service;
using VaTS;
using Xunit;

namespace Pribeza.Tests
{
    public class TRT2021Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/trt";
        /// <summary>
        /// Assembly name appended to the type names in PerSchedule so Type.GetType can find types
        /// outside this test assembly.
        /// </summary>
        const string Assembly = "Pribeza.CD.Inbound.TRT202102";

        /// <summary>
        /// Builds a trust return. declaration goes into the Declaration tuple, rentalGross into the
        /// Australian-jurisdiction gross rent that the cross-form rental check compares, and
        /// nameType into the organisation name tuple, so each test can vary one of them.
        /// </summary>
        static Instance Trust(string declaration = "TrueAndCorrect", string rentalGross = "2000", string nameType = "MN")
        {
            return new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("RP.JAUS", "ReportPartyTypeDimension=ReportingParty", "InternationalJurisdictionDimension=Australian")
                .Context("RP.JAUS.Prim", "ReportPartyTypeDimension=ReportingParty", "InternationalJurisdictionDimension=Australian", "IndustryProductionTypeDimension=PrimaryProduction")
                .Context("RP.JFOREIGN.CFCLC", "ReportPartyTypeDimension=ReportingParty", "InternationalJurisdictionDimension=Foreign", "CountryOfResidencyCFCClassificationDimension=ListedCountry")
                .Fact("RP", "Report.TargetFinancial.Year", "2021")
                .Fact("RP", "Income.Operating.RentalIncomeGross.Amount", "999")
                .Fact("RP.JAUS", "Income.Operating.RentalIncomeGross.Amount", rentalGross)
                .Fact("RP.JAUS.Prim", "Remuneration.ABNNotQuotedPaymentGross.Amount", "300")
                .Fact("RP.JFOREIGN.CFCLC", "Income.InternationalDealings.Attributed.Amount", "700")
                .Fact("RP", "CapitalGainsTax.Event.Indicator", "true")
                .Tuple("OrganisationNameDetails", t => t
                    .Fact("RP", "OrganisationNameDetails.OrganisationalNameType.Code", nameType)
                    .Fact("RP", "OrganisationNameDetails.Currency.Code", "C")
                    .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Smith Family Trust"))
                .Tuple("MailRecipient", m => m.Tuple("PersonNameDetails", t => t
                    .Fact("RP", "PersonNameDetails.PersonNameType.Code", "LGL")
                    .Fact("RP", "PersonNameDetails.Currency.Code", "P")
                    .Fact("RP", "PersonNameDetails.Usage.Code", "MailRecipient")
                    .Fact("RP", "PersonNameDetails.FamilyName.Text", "Smith")))
                .Tuple("Declaration", t => t.Fact("RP", "Declaration.StatementType.Code", declaration));
        }

        /// <summary>
        /// Parses the instance and runs the 2021 consumer. validationMode decides whether the
        /// consumer's own checks run, and their findings come back through errors.
        /// </summary>
        static TRT2021 Consume(Instance instance, bool validationMode, out List<ProcessMessageDocument> errors)
        {
            return new TRT2021Consumer().Consume(instance.Document(), validationMode, out errors);
        }

        [Fact]
        public void ConsumeMapsEachLabelFromItsOwnContext()
        {
            List<ProcessMessageDocument> errors;
            // Trust() sets no TFN and no start date, so the values asserted below come from the
            // document that Instance produces.
            TRT2021 report = Consume(Trust(), false, out errors);

            Assert.Empty(errors);
            // No intermediary context is declared, so the intermediary is reported absent.
            Assert.False(report.INTExists);
            Assert.Equal("123456782", report.RPIdentifierTFN);
            Assert.Equal(new DateTime(2016, 7, 1), report.RPStartDate);
            Assert.Equal(2021, report.TRT1);
            Assert.Equal(2000m, report.TRT89);
            Assert.Equal(300m, report.TRT46);
            // For this context the report keeps its id, the one given in Trust().
            Assert.Equal("RP.JAUS.Prim", report.RPJAUSPrimId);
            Assert.Equal(700m, report.TRT134);
            Assert.True(report.TRT131);
            Assert.Equal("Smith Family Trust", report.TRT6);
            Assert.Equal("MN", report.TRT365);
            // TRT183 has no fact in the instance and stays null.
            Assert.Null(report.TRT183);
        }

        /// <summary>
        /// In validation mode the tuple checks run, nested tuples included; without it they don't.
        /// </summary>
        [Fact]
        public void ValidationModeRunsTheTupleChecks()
        {
            List<ProcessMessageDocument> errors;
            Consume(Trust("Other"), true, out errors);

            // The codes are compared in order. The first finding's location points into the
            // PersonNameDetails tuple inside MailRecipient, so the check reached the nested tuple.
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.430310", "CMN.PRIBEZA.GEN.438062" }, errors.Select(e => e.Code));
            Assert.Equal("/xbrli:xbrl/tns:MailRecipient[1]/tns:PersonNameDetails[1]/tns:PersonNameDetails.FamilyName.Text", errors[0].Location);

            // The same instance outside validation mode yields nothing, so the findings above come
            // only from the mode.
            Consume(Trust("Other"), false, out errors);
            Assert.Empty(errors);
        }

        /// <summary>
        /// A rental schedule whose gross rent of 25000 is the total that the return's RP.JAUS
        /// rental amount is compared with.
        /// </summary>
        static Instance Rental()
        {
            return new Instance("http://www.sbr.gov.au/pribeza/rs")
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Fact("RP", "Income.RealEstateProperty.Rental.Amount", "25000");
        }

        /// <summary>
        /// Wraps an instance the way the service receives a lodged form: the parsed document, the
        /// form type it is mapped by, and the raw XML as payload.
        /// </summary>
        static ExtendedSBRDocument Document(string form, Instance instance)
        {
            return new ExtendedSBRDocument { SbrDocument = instance.Document(), InstanceMapping = new FormObject { FormType = form }, payload = instance.Xml };
        }

        /// <summary>
        /// The lodgement service over a trust return and its schedules: the return's consumer,
        /// the schedules', then the cross-form checks (VR.PRIBEZA.TRT.432116: gross rent equals the
        /// rental schedules' gross rent in total; each schedule's own checks).
        /// </summary>
        [Fact]
        public void TheServiceChecksTheTrustReturnAgainstItsSchedules()
        {
            var errors = new List<ValidationError>();
            // 2000 on the return against 25000 on the schedule breaks the rental rule, which comes
            // back under the generic code 430083 with the rule named in its RuleIdentifier
            // parameter.
            CSharpValidation.Validate(new List<ExtendedSBRDocument> { Document("TRT", Trust(rentalGross: "2000")), Document("RS", Rental()) }, 2021, errors, "Lodge");

            ValidationError error = errors.Single(e => e.ErrorCode == "CMN.PRIBEZA.GEN.430083");
            Assert.Equal("VR.PRIBEZA.TRT.432116", error.Parameters["RuleIdentifier"]);
            Assert.Equal("crossform", error.FormType);
            Assert.DoesNotContain(errors, e => e.ErrorCode.StartsWith("EXTRA-ERR"));

            errors.Clear();
            // With both amounts at 25000 the totals agree and that finding disappears; other
            // findings are not checked here.
            CSharpValidation.Validate(new List<ExtendedSBRDocument> { Document("TRT", Trust(rentalGross: "25000")), Document("RS", Rental()) }, 2021, errors, "Lodge");
            Assert.DoesNotContain(errors, e => e.ErrorCode == "CMN.PRIBEZA.GEN.430083");

            // A return identified by its ABN, whose name is not the main one (MTR), has no TFN and
            // no TRT6: the RS and LS TFN checks fail, the RS name check (no name on either) passes.
            // 430019 and 430084 are the return's own (no PSS for its ABN-not-quoted payment, net rent).
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.430019", "CMN.PRIBEZA.GEN.430084", "CMN.PRIBEZA.GEN.402009", "CMN.PRIBEZA.GEN.402009" },
                Service.CrossFormFindings(2021, ("TRT", PTR2019Tests.IdentifiedByAbn(Trust(rentalGross: "25000", nameType: "MTR"))),
                    ("RS", Rental()), ("LS", SMSFAR2020Tests.Losses("51824753556", carriedForward: null))).Select(e => e.ErrorCode));
        }

        [Fact]
        public void TheStartShowsTheCrossFormFinding()
        {
            // Fixed file names in the temp folder are overwritten on each run.
            string trust = Path.Combine(Path.GetTempPath(), "trust2021.xml");
            string rental = Path.Combine(Path.GetTempPath(), "rental2021.xml");
            Trust(rentalGross: "2000").Xml.Save(trust);
            Rental().Xml.Save(rental);

            // The arguments are the income year followed by one FORM=path pair per form, with the
            // return first.
            RequestFile reqFile = Program.ValidateLodgement(new[] { "2021", "TRT=" + trust, "RS=" + rental });

            Assert.Equal("Error", reqFile.Response.MaximumSeverityCode);
            // The trailing space after the code keeps a longer code that merely starts with these
            // digits from matching.
            ResponseModel.MessageItem message = reqFile.Response.MessageList.Single(m => m.MessageEventItemShortDescription.StartsWith("CMN.PRIBEZA.GEN.430083 "));
            // The detailed description ends with the finding's location, here the return's gross
            // rent fact rather than the schedule's.
            Assert.EndsWith("Location: /xbrli:xbrl/tns:Income.Operating.RentalIncomeGross.Amount", message.MessageEventItemDetailedDescription);
        }

        /// <summary>
        /// The second pass as the service runs it: the locator picks each schedule's validator,
        /// called through the ICrossFormValidator of the main form's assembly.
        /// </summary>
        static List<ProcessMessageDocument> PerSchedule(TRT2021 report, BusinessDocument schedule)
        {
            // Passing true makes a missing type throw instead of returning null.
            Type locator = Type.GetType("Pribeza.CD.Inbound.TRT202102.CrossFormLocator, " + Assembly, true);
            Type validator = Type.GetType("Pribeza.CD.Inbound.Shared.ICrossFormValidator, " + Assembly, true);
            // The locator is a static non-public method, so it is invoked with no target; it gets
            // the schedule and the return and returns the validator for that schedule.
            object found = locator.GetMethod("LocateCrossFormValidatorFor", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { schedule, report });
            // An empty Type array selects the parameterless ValidateCrossFormRules declared on the
            // interface, invoked on whatever object the locator returned.
            return (List<ProcessMessageDocument>)validator.GetMethod("ValidateCrossFormRules", new Type[] { }).Invoke(found, null);
        }

        [Fact]
        public void TheLocatorRunsTheLossesScheduleChecks()
        {
            // TRT145 of 500 and a year ending 30 June 2021 are what the losses schedule is
            // measured against.
            var report = new TRT2021 { RPIdentifierTFN = "123456782", RPStartDate = new DateTime(2020, 7, 1), RPEndDate = new DateTime(2021, 6, 30), TRT145 = 500 };
            var losses = new LS2017 { RPIdentifierTFN = "123456782", LS50 = 400, RPStartDate = new DateTime(2020, 7, 1), RPEndDate = new DateTime(2021, 5, 31), RPOccurrenceIndex = 1 };

            var messages = PerSchedule(report, new BusinessDocument { DocumentName = "LS", ConsumedReport = losses });
            // LS50 of 400 against TRT145 of 500, and an end date of 31 May against 30 June, give
            // two findings; the second is located at the end date of the schedule's first context.
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.434086", "CMN.PRIBEZA.GEN.438001" }, messages.Select(e => e.Code));
            Assert.Equal("/xbrli:xbrl/xbrli:context[1]/xbrli:period/xbrli:endDate", messages[1].Location);

            // Bringing LS50 to 500 and the end date to the return's removes both findings.
            losses.LS50 = 500;
            losses.RPEndDate = report.RPEndDate;
            Assert.Empty(PerSchedule(report, new BusinessDocument { DocumentName = "LS", ConsumedReport = losses }));
            // A CGTS schedule with no consumed report gets its own validator and yields no
            // findings.
            Assert.Empty(PerSchedule(report, new BusinessDocument { DocumentName = "CGTS" }));
        }
    }
}
