/*
 * Builds a self-managed super fund return with its schedules and checks the path from instance to
 * findings at three levels. The first level is the SMSFAR 2020 consumer with its tuple checks. The
 * second is the service's cross-form validation of the return against LS, FTER and IEE schedules,
 * and the third is the start run from files on disk. Fund is the shared return builder and is also
 * used for 2021. FundItself strips the intermediary, Name and Telephone fill repeated tuples,
 * Losses builds the LS schedule, and Lodged wraps an instance for CSharpValidation. The collection
 * definition stops these tests and the 2021 ones from running in parallel.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR;
using SBRClient;
using SBRLibrary;
using SBRLodge_Service;
using Xunit;

namespace Pribeza.Tests
{
    /// <summary>
    /// The start's tests run on their own: under Mono, two starts loading the form libraries at
    /// the same time (Assembly.LoadFrom) can fail with BadImageFormatException.
    /// </summary>
    [CollectionDefinition("SMSFAR start", DisableParallelization = true)]
    public class SmsfarStartCollection
    {
    }

    /// <summary>
    /// Shares the collection defined above, so its tests never run at the same time as any other
    /// test in that collection.
    /// </summary>
    [Collection("SMSFAR start")]
    public class SMSFAR2020Tests
    {
        /// <summary>
        /// A fund's return lodged by an intermediary (its ABN as the context's identifier): the
        /// year, ABN, net capital gain, election years and codes, the closing tax losses, the main
        /// name and postal address, two members (the second named under the wrong usage code), the
        /// trustee's name, telephone, e-mail (under the wrong usage code) and company name, and
        /// the intermediary's contact, telephone and declaration.
        /// </summary>
        internal static Instance Fund(string year, string closingLosses = "300")
        {
            // The closing losses sit in their own CLOSING context, so callers can vary that one
            // amount without touching the reporting-party facts. The 2021 tests pass 150000 here
            // to bring in the losses schedule findings.
            var fund = new Instance(SMSFAR2017Tests.Ns)
                .Context("INT", "ReportPartyTypeDimension=Intermediary")
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("CLOSING", "ReportPartyTypeDimension=ReportingParty", "OpeningAndClosingBalanceDimension=Closing")
                .Fact("RP", "Report.TargetFinancial.Year", year)
                .Fact("RP", "Identifiers.AustralianBusinessNumber.Identifier", "51824753556")
                .Fact("RP", "Income.CapitalGainsNet.Amount", "20000")
                .Fact("RP", "Remuneration.ABNNotQuotedPaymentGross.Amount", "0")
                .Fact("RP", "Elections.FamilyTrustElectionStatus.Year", year)
                .Fact("RP", "Elections.FamilyTrustElectionRevocation.Code", "V")
                .Fact("RP", "Elections.InterposedEntityElectionStatus.Year", year)
                .Fact("RP", "Elections.InterposedEntityElectionRevocation.Code", "R")
                .Fact("CLOSING", "Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount", closingLosses)
                .Tuple("OrganisationNameDetails", t => t
                    .Fact("RP", "OrganisationNameDetails.OrganisationalNameType.Code", "MN")
                    .Fact("RP", "OrganisationNameDetails.Currency.Code", "C")
                    .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Smith Super Fund"))
                .Tuple("AddressDetails", t => t
                    .Fact("RP", "AddressDetails.OverseasAddress.Indicator", "false")
                    .Fact("RP", "AddressDetails.Usage.Code", "POS")
                    .Fact("RP", "AddressDetails.Currency.Code", "C")
                    .Fact("RP", "AddressDetails.Line1.Text", "1 Main St")
                    .Fact("RP", "AddressDetails.Postcode.Text", "2600"))
                .Tuple("MemberInformation", m => m.Tuple("PersonNameDetails", n => Name(n, "RP", "Identifier", "Smith")))
                .Tuple("MemberInformation", m => m.Tuple("PersonNameDetails", n => Name(n, "RP", "Contact", "Jones")))
                .Tuple("TrusteeOrDirector", t => t
                    .Tuple("PersonNameDetails", n => Name(n, "RP", "Contact", "Smith"))
                    .Tuple("ElectronicContactTelephone", p => Telephone(p, "RP", "62001234"))
                    .Tuple("ElectronicContactElectronicMail", e => e
                        .Fact("RP", "ElectronicContact.ElectronicMail.Usage.Code", "01")
                        .Fact("RP", "ElectronicContact.ElectronicMail.Address.Text", "jo@smith.example"))
                    .Tuple("OrganisationNameDetails", o => o
                        .Fact("RP", "OrganisationNameDetails.OrganisationalNameType.Code", "MN")
                        .Fact("RP", "OrganisationNameDetails.Currency.Code", "C")
                        .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Smith Trustee Pty Ltd")))
                .Tuple("PersonNameDetails", n => Name(n, "INT", "Contact", "Agent"))
                .Tuple("ElectronicContactTelephone", p => Telephone(p, "INT", "62005678"))
                .Tuple("Declaration", d => d
                    .Fact("INT", "Declaration.StatementType.Code", "TrueAndCorrect")
                    .Fact("INT", "Declaration.StatementAccepted.Indicator", "true")
                    .Tuple("PersonUnstructuredName", n => n
                        .Fact("INT", "PersonUnstructuredName.Usage.Code", "DeclarationSignatory")
                        .Fact("INT", "PersonUnstructuredName.FullName.Text", "Ann Agent")));
            // The INT context is identified by this ABN, which the consumer returns as
            // INTIdentifierABN. The RP context is not changed, so its identifier is still read as
            // the TFN.
            return PTR2019Tests.IdentifiedByAbn(fund, "12345678901", "INT");
        }

        /// <summary>
        /// The return lodged by the fund itself: the fund's return without the intermediary's
        /// context, facts and tuples.
        /// </summary>
        static Instance FundItself(string year)
        {
            // Starts from the full return, so any change to Fund also carries over to the fund's
            // own lodgement.
            Instance fund = Fund(year);
            // Removes every fact that refers to INT and the INT context itself, matched by its id.
            // Nested facts inside tuples go too, because Descendants searches the whole tree.
            fund.Xml.Descendants().Where(e => (string)e.Attribute("contextRef") == "INT" || (string)e.Attribute("id") == "INT").Remove();
            // Then drops the top-level tuples left with no fact inside, such as the intermediary's
            // name, telephone and declaration. Contexts are kept, and top-level facts stay because
            // they carry contextRef themselves.
            fund.Xml.Elements().Where(e => e.Name.LocalName != "context" && !e.DescendantsAndSelf().Any(d => d.Attribute("contextRef") != null)).Remove();
            return fund;
        }

        /// <summary>
        /// Fills a PersonNameDetails tuple in the given context. Only the usage code and family
        /// name vary, and the usage code is what the member and trustee name rules test.
        /// </summary>
        static Instance Name(Instance name, string context, string usage, string familyName)
        {
            return name.Fact(context, "PersonNameDetails.PersonNameType.Code", "LGL")
                .Fact(context, "PersonNameDetails.Usage.Code", usage)
                .Fact(context, "PersonNameDetails.Currency.Code", "C")
                .Fact(context, "PersonNameDetails.FamilyName.Text", familyName);
        }

        /// <summary>
        /// Fills a telephone tuple with fixed usage, service line and area codes; only the context
        /// and the number vary.
        /// </summary>
        static Instance Telephone(Instance telephone, string context, string number)
        {
            return telephone.Fact(context, "ElectronicContact.Telephone.Usage.Code", "03")
                .Fact(context, "ElectronicContact.Telephone.ServiceLine.Code", "01")
                .Fact(context, "ElectronicContact.Telephone.Area.Code", "02")
                .Fact(context, "ElectronicContact.Telephone.Minimal.Number", number);
        }

        /// <summary>
        /// A losses schedule with the fund's name, the given ABN and carried-forward total.
        /// </summary>
        internal static Instance Losses(string abn, string name = "Smith Super Fund", string carriedForward = "300")
        {
            // The namespace makes this an LS schedule. The carried-forward total sits in the ALL
            // context and is the amount the cross-form checks compare with the return's closing
            // losses.
            return new Instance("http://www.sbr.gov.au/pribeza/ls")
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("ALL", "ReportPartyTypeDimension=ReportingParty", "RelativePeriodDurationDimension=All")
                .Fact("RP", "Identifiers.AustralianBusinessNumber.Identifier", abn)
                .Tuple("OrganisationNameDetails", t => t
                    .Fact("RP", "OrganisationNameDetails.OrganisationalNameType.Code", "MN")
                    .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", name))
                .Fact("ALL", "Tax.Losses.CarriedForward.Total.Amount", carriedForward);
        }

        internal static ExtendedSBRDocument Lodged(string formType, Instance instance)
        {
            // Wraps the instance as the service receives a lodged document: the parsed document,
            // the form type it is lodged under, and the raw XML as payload.
            return new ExtendedSBRDocument { SbrDocument = instance.Document(), InstanceMapping = new FormObject { FormType = formType }, payload = instance.Xml };
        }

        [Fact]
        public void ConsumeMapsTheFactsTheCrossFormChecksReadAndRunsTheTupleChecks()
        {
            List<ProcessMessageDocument> errors;
            // Passing true runs the tuple checks during consumption; their findings come back in
            // errors, not as exceptions.
            SMSFAR2020 report = new SMSFAR2020Consumer().Consume(Fund("2020").Document(), true, out errors);

            Assert.Equal("123456782", report.RPIdentifierTFN);
            // The end date comes from the context period written by the builder, not from the
            // target year fact, so it reads 2017 even though the return says 2020.
            Assert.Equal(2017, report.RPEndDate.Value.Year);
            Assert.True(report.INTExists);
            Assert.Equal("12345678901", report.INTIdentifierABN);
            Assert.Equal(2020, report.SMSFAR1);
            Assert.Equal("51824753556", report.SMSFAR5);
            Assert.Equal(20000m, report.SMSFAR33);
            Assert.Equal(0m, report.SMSFAR42);
            Assert.Equal(2020, report.SMSFAR162);
            Assert.Equal("V", report.SMSFAR163);
            Assert.Equal(2020, report.SMSFAR164);
            Assert.Equal("R", report.SMSFAR165);
            // The closing losses come from the CLOSING context, here with the default value of
            // 300.
            Assert.Equal(300m, report.SMSFAR85);
            Assert.Equal("MN", report.SMSFAR234);
            Assert.Equal("C", report.SMSFAR319);
            Assert.Equal("Smith Super Fund", report.SMSFAR4);
            Assert.Equal("1 Main St", report.SMSFAR6);
            // The second member's name and the trustee's e-mail break their usage-code rules; the
            // return has an intermediary, so no RP declaration is needed.
            Assert.Equal(new[] { "CMN.PRIBEZA.SMSFAR.436297", "CMN.PRIBEZA.GEN.500140" }, errors.Select(e => e.Code));
            // Locations index tuples from 1, so the second member appears as MemberInformation[2].
            Assert.Equal("/xbrli:xbrl/tns:MemberInformation[2]/tns:PersonNameDetails[1]/tns:PersonNameDetails.FamilyName.Text", errors[0].Location);
            Assert.Equal("/xbrli:xbrl/tns:TrusteeOrDirector[1]/tns:ElectronicContactElectronicMail[1]/tns:ElectronicContact.ElectronicMail.Usage.Code", errors[1].Location);
        }

        [Fact]
        public void TheServiceChecksEachScheduleAgainstTheReturnThroughTheLocatorAndTheReturnLevelRules()
        {
            // The trust's election year of 2020 is what the FTER cross-form check compares with
            // the return's family trust election year.
            Instance familyTrust = new Instance("http://www.sbr.gov.au/pribeza/fter")
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Fact("RP", "Elections.FamilyTrustElectionRevocation.Code", "E")
                .Fact("RP", "Elections.FamilyTrustElectionStatus.Year", "2020")
                .Tuple("OrganisationNameDetails", t => t
                    .Fact("RP", "OrganisationNameDetails.OrganisationalNameType.Code", "MN")
                    .Fact("RP", "OrganisationNameDetails.Currency.Code", "C")
                    .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Smith Family Trust"));
            // Lodged through an intermediary with the same ABN as the return's INT context. Its
            // revocation year of 2019 is set against the return's interposed entity year of 2020.
            Instance interposedEntity = PTR2019Tests.IdentifiedByAbn(new Instance("http://www.sbr.gov.au/pribeza/iee")
                .Context("INT", "ReportPartyTypeDimension=Intermediary")
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Fact("RP", "Elections.InterposedEntityElectionOrRevocation.Code", "R")
                .Fact("RP", "Elections.Revocation.Year", "2019")
                .Tuple("OrganisationNameDetails", t => t
                    .Fact("RP", "OrganisationNameDetails.OrganisationalNameType.Code", "MN")
                    .Fact("RP", "OrganisationNameDetails.Currency.Code", "C")
                    .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Smith Super Fund")), "12345678901", "INT");
            // CSharpValidation appends findings from every form and every pass to this one list.
            var errors = new List<ValidationError>();

            // The year argument selects the 2020 rules. The cross-form findings are told apart
            // from the rest only by their form type.
            CSharpValidation.Validate(new List<ExtendedSBRDocument> { Lodged("SMSFAR", Fund("2020")), Lodged("LS", Losses("11111111111")),
                Lodged("FTER", familyTrust), Lodged("IEE", interposedEntity) }, 2020, errors, "Lodge");

            // Broken: the LS ABN (402010), the FTER trust name (408144), the IEE revocation year
            // (410070 against the schedule, 436252 at return level) and the net capital gain with
            // no CGT schedule (436038). Kept: the LS carried-forward total (436129), the FTER
            // election year against the return's (408112), the IEE name (410226), and the FTER
            // and IEE schedules the return's election codes ask for (436194, 436197).
            List<ValidationError> crossForm = errors.Where(e => e.FormType == "crossform").ToList();
            // The codes are sorted, so this is a set comparison. The values are error codes, which
            // need not carry the same number as the rule behind them; the next assertion reads the
            // rule identifier from the parameters.
            Assert.Equal(new[] { "CMN.PRIBEZA.FTER.408144", "CMN.PRIBEZA.GEN.402010", "CMN.PRIBEZA.GEN.430176", "CMN.PRIBEZA.GEN.434034", "CMN.PRIBEZA.IEE.410070" },
                crossForm.Select(e => e.ErrorCode).OrderBy(c => c));
            Assert.Equal("VR.PRIBEZA.GEN.402010", crossForm.Single(e => e.ErrorCode == "CMN.PRIBEZA.GEN.402010").Parameters["RuleIdentifier"]);
            Assert.Equal("Error", crossForm.Single(e => e.ErrorCode == "CMN.PRIBEZA.GEN.402010").SeverityCode);
            // The FTER name rule reports a warning while the LS ABN rule reports an error, so
            // severity is set rule by rule.
            Assert.Equal("Warning", crossForm.Single(e => e.ErrorCode == "CMN.PRIBEZA.FTER.408144").SeverityCode);

            // Lodged by the fund itself, identified by its ABN: the return has no intermediary ABN
            // and no TFN, so the IEE from an intermediary fails its intermediary ABN and TFN checks
            // (410119, 410115), the FTER its TFN check (408001) and the LS its own (402009).
            List<ValidationError> itself = Service.CrossFormFindings(2020, ("SMSFAR", PTR2019Tests.IdentifiedByAbn(FundItself("2020"))),
                ("LS", Losses("51824753556")), ("FTER", familyTrust), ("IEE", interposedEntity));
            // This list is compared in the order the service returns it, not sorted, and it holds
            // rule identifiers rather than error codes.
            Assert.Equal(new[] { "VR.PRIBEZA.SMSFAR.436038", "VR.PRIBEZA.SMSFAR.436252", "VR.PRIBEZA.GEN.402009", "VR.PRIBEZA.FTER.408001", "VR.PRIBEZA.FTER.408144",
                "VR.PRIBEZA.GEN.410115", "VR.PRIBEZA.GEN.410119", "VR.PRIBEZA.IEE.410070" }, itself.Select(e => e.Parameters["RuleIdentifier"]));
        }

        [Fact]
        public void TheStartShowsAScheduleThatDoesNotMatchTheReturn()
        {
            // Fixed names in the temp folder, written again on each run.
            string fund = Path.Combine(Path.GetTempPath(), "smsfar2020.xml");
            string losses = Path.Combine(Path.GetTempPath(), "ls2020.xml");
            Fund("2020").Xml.Save(fund);
            Losses("11111111111").Xml.Save(losses);

            // Each form follows the year as TYPE=path, so the start lodges the return and the
            // schedule together in one request.
            RequestFile reqFile = Program.ValidateLodgement(new[] { "2020", "SMSFAR=" + fund, "LS=" + losses });

            Assert.Equal("Error", reqFile.Response.MaximumSeverityCode);
            ResponseModel.MessageItem message = reqFile.Response.MessageList.Single(m => m.MessageEventItemShortDescription.StartsWith("CMN.PRIBEZA.GEN.402010 "));
            // The finding points at the schedule's ABN fact with no context predicate in its
            // location.
            Assert.EndsWith("\r\nLocation: /xbrli:xbrl/tns:Identifiers.AustralianBusinessNumber.Identifier", message.MessageEventItemDetailedDescription);
            // Lodging the LS schedule alongside the return keeps 434086 out of the messages.
            Assert.DoesNotContain(reqFile.Response.MessageList, m => m.MessageEventItemShortDescription.StartsWith("CMN.PRIBEZA.GEN.434086 "));
        }
    }
}
