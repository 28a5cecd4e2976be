/*
 * Reuses the 2020 fund and losses builders with 2021 data to check four things: the SMSFAR 2021
 * consumer, the service's return-level and schedule rules, a cross-form locator reached by
 * reflection, and the start with and without a CGT schedule. CrossFormCodes runs CSharpValidation
 * for 2021 and returns the sorted cross-form error codes, so the assertions compare sets of codes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationIEE;
using Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR;
using SBRClient;
using SBRLibrary;
using SBRLodge_Service;
using Xunit;

namespace Pribeza.Tests
{
    /// <summary>
    /// Joins the SMSFAR start collection, so these starts never overlap with the 2020 ones.
    /// </summary>
    [Collection("SMSFAR start")]
    public class SMSFAR2021Tests
    {
        static List<string> CrossFormCodes(params ExtendedSBRDocument[] lodgement)
        {
            var errors = new List<ValidationError>();
            CSharpValidation.Validate(lodgement.ToList(), 2021, errors, "Lodge");
            // Sorting makes the result independent of the order in which the rules run.
            return errors.Where(e => e.FormType == "crossform").Select(e => e.ErrorCode).OrderBy(c => c).ToList();
        }

        [Fact]
        public void ConsumeMapsEachPartysContextsFactsAndTuplesAndRunsTheTupleChecks()
        {
            List<ProcessMessageDocument> errors;
            // Fund is called with 2021, which sets both the target year and the election years.
            SMSFAR2021 report = new SMSFAR2021Consumer().Consume(SMSFAR2020Tests.Fund("2021").Document(), true, out errors);

            // Occurrence indexes follow the order in which Fund declares its contexts: INT is
            // first, RP second and CLOSING third.
            Assert.Equal(1, report.INTOccurrenceIndex);
            Assert.Equal("12345678901", report.INTIdentifierABN);
            Assert.Equal(1, report.DeclarationCollection_TrueAndCorrect_INTCount);
            Assert.Equal("TrueAndCorrect", report.SMSFAR270);
            Assert.Equal(true, report.SMSFAR271);
            Assert.Equal("Ann Agent", report.SMSFAR280);
            Assert.Equal("Agent", report.SMSFAR178);
            Assert.Equal("62005678", report.SMSFAR184);
            Assert.Equal(2, report.RPOccurrenceIndex);
            Assert.Equal("123456782", report.RPIdentifierTFN);
            Assert.Equal(2021, report.SMSFAR1);
            Assert.Equal("51824753556", report.SMSFAR5);
            Assert.Equal(20000m, report.SMSFAR33);
            Assert.Equal(2021, report.SMSFAR164);
            Assert.Equal("Smith Super Fund", report.SMSFAR4);
            Assert.Equal(false, report.SMSFAR281);
            Assert.Equal("1 Main St", report.SMSFAR6);
            Assert.Equal("2600", report.SMSFAR9);
            Assert.Equal(new[] { 1, 2 }, report.MemberInformationCollection.Select(m => m.OccurrenceIndex));
            Assert.Equal("Smith", report.MemberInformationCollection[0].SMSFAR197);
            // The second member is named under Contact, so it has no Identifier name.
            Assert.False(report.MemberInformationCollection[1].MemberInformation_PersonNameDetailsCollection_LGL_Identifier_C_RPExists);
            Assert.Equal("Smith", report.SMSFAR167);
            Assert.Equal("62001234", report.SMSFAR172);
            Assert.Null(report.SMSFAR173);
            Assert.Equal("Smith Trustee Pty Ltd", report.SMSFAR174);
            Assert.Equal(3, report.RPClosingOccurrenceIndex);
            Assert.Equal(300m, report.SMSFAR85);
            // The same two tuple findings as the 2020 consumer gives, in the same order.
            Assert.Equal(new[] { "CMN.PRIBEZA.SMSFAR.436297", "CMN.PRIBEZA.GEN.500140" }, errors.Select(e => e.Code));
        }

        /// <summary>
        /// Both lodgements raise the closing losses to 150000, so only the added schedule and the
        /// ABN identification change the findings between them.
        /// </summary>
        [Fact]
        public void TheServiceRunsTheReturnLevelRulesAndEachSchedulesOwnChecks()
        {
            // Tax losses of 150 000 with no losses schedule, a net capital gain over 10 000 with no
            // CGT schedule, and election codes that ask for FTER and IEE schedules.
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.430180", "CMN.PRIBEZA.GEN.432017", "CMN.PRIBEZA.GEN.434034", "CMN.PRIBEZA.GEN.434085" },
                CrossFormCodes(SMSFAR2020Tests.Lodged("SMSFAR", SMSFAR2020Tests.Fund("2021", "150000"))));

            // With the losses schedule (its total agrees, its name does not) 436127 is kept and the
            // schedule's own name check (428045) breaks; the return identified by its ABN has no
            // TFN, so the schedule's TFN check (402009) breaks too.
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.402009", "CMN.PRIBEZA.GEN.428045", "CMN.PRIBEZA.GEN.430180", "CMN.PRIBEZA.GEN.432017", "CMN.PRIBEZA.GEN.434034" },
                CrossFormCodes(SMSFAR2020Tests.Lodged("SMSFAR", PTR2019Tests.IdentifiedByAbn(SMSFAR2020Tests.Fund("2021", "150000"))),
                    SMSFAR2020Tests.Lodged("LS", SMSFAR2020Tests.Losses("51824753556", "Jones Super Fund", "150000"))));
        }

        [Fact]
        public void TheLocatorChecksAnIee2021ScheduleWithTheRulesWhoseFieldsItHolds()
        {
            // No part consumes IEE 2021, so the schedule is made by hand and handed to the locator
            // as the service's second cross-form pass does.
            List<ProcessMessageDocument> errors;
            SMSFAR2021 report = new SMSFAR2021Consumer().Consume(SMSFAR2020Tests.Fund("2021").Document(), false, out errors);
            // The schedule holds only three fields. IEE82 is set to 2020 against the return's 2021
            // election year, and IEE4 repeats the return's name.
            var schedule = new VaTS.BusinessDocument { DocumentName = "IEE", ConsumedReport = new IEE2021 { IEE116 = "r", IEE82 = 2020, IEE4 = "Smith Super Fund" } };
            // Passing true makes GetType throw when the assembly or type cannot be found, instead
            // of returning null.
            Type locator = Type.GetType("Pribeza.CD.Inbound.SMSFAR202102.CrossFormLocator, Pribeza.CD.Inbound.SMSFAR202102", true);
            Type validator = Type.GetType("Pribeza.CD.Inbound.Shared.ICrossFormValidator, Pribeza.CD.Inbound.SMSFAR202102", true);

            // The locator method is static and non-public, so it is invoked by reflection with a
            // null target, the schedule and the consumed return.
            object located = locator.GetMethod("LocateCrossFormValidatorFor", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { schedule, report });
            // The located object is used only through the validator interface's
            // ValidateCrossFormRules method, which takes no arguments.
            var messages = (IEnumerable<ProcessMessageDocument>)validator.GetMethod("ValidateCrossFormRules").Invoke(located, new object[0]);

            // The revocation year differs from the return's (410070); the name agrees (410226).
            ProcessMessageDocument revocation = Assert.Single(messages);
            Assert.Equal("CMN.PRIBEZA.IEE.410070", revocation.Code);
            // The finding carries the schedule's year as a parameter named after its field.
            Assert.Equal("2020", revocation.Parameters.Single(p => p.Name == "IEE82").Value);
        }

        [Fact]
        public void TheStartShowsTheMissingCgtScheduleUntilItIsLodged()
        {
            string fund = Path.Combine(Path.GetTempPath(), "smsfar2021.xml");
            string gains = Path.Combine(Path.GetTempPath(), "cgts2021.xml");
            SMSFAR2020Tests.Fund("2021").Xml.Save(fund);
            // A CGT schedule holding only a total gain, which equals the return's net capital gain
            // of 20000.
            new Instance("http://www.sbr.gov.au/pribeza/cgts")
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Fact("RP", "Capital.Gains.Total.Amount", "20000")
                .Xml.Save(gains);

            RequestFile alone = Program.ValidateLodgement(new[] { "2021", "SMSFAR=" + fund });
            // Both runs use the same return file, so only the added schedule accounts for the
            // finding that disappears.
            RequestFile withSchedule = Program.ValidateLodgement(new[] { "2021", "SMSFAR=" + fund, "CGTS=" + gains });

            ResponseModel.MessageItem message = alone.Response.MessageList.Single(m => m.MessageEventItemShortDescription.StartsWith("CMN.PRIBEZA.GEN.434034 "));
            Assert.Equal("Error", message.MessageEventItemSeverityCode);
            // Here the detailed description is the location line alone, with nothing before it.
            Assert.Equal("Location: /xbrli:xbrl/tns:Income.CapitalGainsNet.Amount", message.MessageEventItemDetailedDescription);
            Assert.DoesNotContain(withSchedule.Response.MessageList, m => m.MessageEventItemShortDescription.StartsWith("CMN.PRIBEZA.GEN.434034 "));
        }
    }
}
