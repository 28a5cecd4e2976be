/*
 * Tests for reading FBT instance documents up to 2017 into the FBT2011 report. Fbt builds one
 * instance with a reporting party and an optional intermediary, and each test hands its document
 * to FBT2017Consumer.Consume or to Program.ValidateLodgement. With validation off, Consume only
 * maps facts and tuples. With validation on, it also returns findings, each holding a code and an
 * XPath location.
 */
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationFBT;
using SBRClient;
using SBRLodge_Service;
using Xunit;

namespace Pribeza.Tests
{
    public class FBT2017Tests
    {
        /// <summary>
        /// Namespace of the instance's facts and tuples.
        /// </summary>
        const string Ns = "http://www.sbr.gov.au/pribeza/fbt";

        /// <summary>
        /// The second benefits tuple has a reduction amount for type D, which validation reports as
        /// CMN.PRIBEZA.FBT.000396.
        /// </summary>
        internal static Instance Fbt(string rpStatement, bool intermediary = false, string intStatement = "TrueAndCorrect")
        {
            var instance = new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Fact("RP", "Identifiers.TaxFileNumber.Identifier", "123456782")
                .Fact("RP", "Remuneration.FringeBenefits.Type1Aggregate.Amount", "1500")
                .Tuple("OrganisationNameDetails", t => t
                    .Fact("RP", "OrganisationNameDetails.OrganisationalNameType.Code", "MN")
                    .Fact("RP", "OrganisationNameDetails.Currency.Code", "C")
                    .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Employer Co"))
                .Tuple("ProvidedFringeBenefitsDetails", t => t
                    .Fact("RP", "Remuneration.FringeBenefits.Type.Code", "A")
                    .Fact("RP", "Remuneration.FringeBenefits.ItemsProvided.Number", "2"))
                .Tuple("ProvidedFringeBenefitsDetails", t => t
                    .Fact("RP", "Remuneration.FringeBenefits.Type.Code", "D")
                    .Fact("RP", "Remuneration.FringeBenefits.Reduction.Amount", "40"))
                .Tuple("Declaration", t => t
                    .Fact("RP", "Declaration.StatementType.Code", rpStatement)
                    .Fact("RP", "Declaration.StatementAccepted.Indicator", "1"));
            if (intermediary)
            {
                // The intermediary's Declaration tuple is added after the reporting party's, so it
                // is Declaration[2] in finding locations.
                instance.Context("INT", "ReportPartyTypeDimension=Intermediary")
                    .Fact("INT", "Identifiers.TaxAgentNumber.Identifier", "71234567")
                    .Tuple("Declaration", t => t.Fact("INT", "Declaration.StatementType.Code", intStatement));
            }
            return instance;
        }

        [Fact]
        public void ConsumeMapsTheFactsTuplesAndTheIntermediary()
        {
            List<ProcessMessageDocument> errors;
            // Validation is off, so no findings are returned even though the instance breaks the
            // benefit rule.
            FBT2011 report = new FBT2017Consumer().Consume(Fbt("TrueAndCorrect", intermediary: true).Document(), false, out errors);

            Assert.Empty(errors);
            Assert.Equal("123456782", report.FBT3);
            Assert.Equal(1500m, report.FBT66);
            Assert.Equal("Employer Co", report.FBT16);
            Assert.Equal("A", report.FBT136);
            Assert.Equal(2m, report.FBT78);
            Assert.Equal(40m, report.FBT197);
            Assert.Equal("TrueAndCorrect", report.FBT185);
            // The indicator value "1" maps to true.
            Assert.True(report.FBT215);
            Assert.True(report.INTExists);
            Assert.Equal("71234567", report.FBT2);
            Assert.Equal("TrueAndCorrect", report.FBT187);
        }

        /// <summary>
        /// FBT up to 2017 is read with FBT2017Consumer, in validation mode off, and its
        /// FBT2017Validator has no rules.
        /// </summary>
        [Fact]
        public void TheLodgementRunsTheValidatorThatHasNoRules()
        {
            // Arguments are the year and "FBT=" followed by the saved instance.
            RequestFile reqFile = Program.ValidateLodgement(new[] { "2017", "FBT=" + Fbt("TrueAndCorrect", intermediary: true).Save() });

            Assert.Null(reqFile.Response.ExceptionMessage);
            Assert.Empty(reqFile.Response.MessageList);
        }

        [Fact]
        public void ValidationModeChecksBenefitTypesAgainstTheirAmounts()
        {
            List<ProcessMessageDocument> errors;
            new FBT2017Consumer().Consume(Fbt("TrueAndCorrect").Document(), true, out errors);

            // Only the second benefits tuple is reported, at its reduction amount.
            ProcessMessageDocument finding = Assert.Single(errors);
            Assert.Equal("CMN.PRIBEZA.FBT.000396", finding.Code);
            Assert.Equal("/xbrli:xbrl/tns:ProvidedFringeBenefitsDetails[2]/tns:Remuneration.FringeBenefits.Reduction.Amount", finding.Location);
        }

        /// <summary>
        /// Without an intermediary the reporting party declares TrueAndCorrect (438062); with one,
        /// the intermediary does (438061) and the reporting party's code is not checked.
        /// </summary>
        [Fact]
        public void TheDeclaringPartyDependsOnWhetherAnIntermediaryIsPresent()
        {
            List<ProcessMessageDocument> errors;
            var consumer = new FBT2017Consumer();

            consumer.Consume(Fbt("Other").Document(), true, out errors);
            // Without an intermediary, the benefit finding comes before the reporting party's
            // declaration finding.
            Assert.Equal(new[] { "CMN.PRIBEZA.FBT.000396", "CMN.PRIBEZA.GEN.438062" }, errors.Select(e => e.Code));

            consumer.Consume(Fbt("Other", intermediary: true, intStatement: "Other").Document(), true, out errors);
            // With an intermediary, its declaration finding comes first and the reporting party's
            // "Other" gives none.
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.438061", "CMN.PRIBEZA.FBT.000396" }, errors.Select(e => e.Code));
            Assert.Equal("/xbrli:xbrl/tns:Declaration[2]/tns:Declaration.StatementType.Code", errors[0].Location);

            // A second context of each party reports each finding still once.
            consumer.Consume(Fbt("Other", intermediary: true, intStatement: "Other")
                .PeriodContext("RP2", "2015-07-01", "2016-06-30", "ReportPartyTypeDimension=ReportingParty")
                .PeriodContext("INT2", "2015-07-01", "2016-06-30", "ReportPartyTypeDimension=Intermediary").Document(), true, out errors);
            // Same two codes as above: the extra dated contexts add no duplicates.
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.438061", "CMN.PRIBEZA.FBT.000396" }, errors.Select(e => e.Code));
        }
    }
}
