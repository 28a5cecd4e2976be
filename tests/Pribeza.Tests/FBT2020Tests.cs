/*
 * Tests FBT 2020 through FBT2020Consumer, which returns an FBT2018 report, and through
 * Program.ValidateLodgement. Fbt builds a reporting-party instance of contact, benefit and
 * declaration tuples. When an intermediary statement is given, it adds an intermediary context
 * with its own declaration and contact name. The consumer runs with validation off to check mapped
 * values, and with it on to check which tuple and declaration rules fire.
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
    public class FBT2020Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/fbt";

        /// <summary>
        /// The benefit details tuple is identical in every call, and the 000396 finding located in
        /// it shows up in each validation-mode test. Only phoneUsage and the two statements vary.
        /// </summary>
        static Instance Fbt(string rpStatement, string phoneUsage = "03", string intStatement = null)
        {
            var instance = new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Tuple("ElectronicContactTelephone", t => t
                    .Fact("RP", "ElectronicContact.Telephone.Usage.Code", phoneUsage)
                    .Fact("RP", "ElectronicContact.Telephone.ServiceLine.Code", "02")
                    .Fact("RP", "ElectronicContact.Telephone.Minimal.Number", "98765432"))
                .Tuple("ElectronicContactElectronicMail", t => t
                    .Fact("RP", "ElectronicContact.ElectronicMail.Usage.Code", "03")
                    .Fact("RP", "ElectronicContact.ElectronicMail.Address.Text", "pay@example.com"))
                .Tuple("ProvidedFringeBenefitsDetails", t => t
                    .Fact("RP", "Remuneration.FringeBenefits.Type.Code", "D")
                    .Fact("RP", "Remuneration.FringeBenefits.Reduction.Amount", "40"))
                .Tuple("Declaration", t => t.Fact("RP", "Declaration.StatementType.Code", rpStatement));
            // The value Context returns is not kept here, so the intermediary parts count only
            // because the calls add them to instance itself, as the INTExists check relies on. Its
            // Declaration tuple follows the reporting party's, making it Declaration[2].
            if (intStatement != null)
            {
                instance.Context("INT", "ReportPartyTypeDimension=Intermediary")
                    .Tuple("Declaration", t => t.Fact("INT", "Declaration.StatementType.Code", intStatement))
                    .Tuple("PersonUnstructuredName", t => t
                        .Fact("INT", "PersonUnstructuredName.Usage.Code", "Contact")
                        .Fact("INT", "PersonUnstructuredName.FullName.Text", "Tax Agent"));
            }
            return instance;
        }

        [Fact]
        public void ConsumeMapsTheContactsDeclarationsAndTheIntermediary()
        {
            List<ProcessMessageDocument> errors;
            // With validation off, the 000396 finding that the benefit details raise in validation
            // mode is not reported, so errors stays empty.
            FBT2018 report = new FBT2020Consumer().Consume(Fbt("TrueAndCorrect", intStatement: "TrueAndCorrect").Document(), false, out errors);

            Assert.Empty(errors);
            Assert.True(report.INTExists);
            Assert.Equal("TrueAndCorrect", report.FBT187);
            Assert.Equal("Tax Agent", report.FBT129);
            Assert.Equal("98765432", report.FBT61);
            Assert.Equal("02", report.FBT135);
            Assert.Equal("pay@example.com", report.FBT62);
            Assert.Equal("TrueAndCorrect", report.FBT185);
            Assert.Null(report.FBT128);
        }

        /// <summary>
        /// FBT 2020 is read with FBT2020Consumer, in validation mode off, and its FBT2020Validator
        /// has no rules.
        /// </summary>
        [Fact]
        public void TheLodgementRunsTheValidatorThatHasNoRules()
        {
            RequestFile reqFile = Program.ValidateLodgement(new[] { "2020", "FBT=" + Fbt("TrueAndCorrect", intStatement: "TrueAndCorrect").Save() });

            Assert.Null(reqFile.Response.ExceptionMessage);
            Assert.Empty(reqFile.Response.MessageList);
        }

        [Fact]
        public void ValidationModeRunsTheTupleRules()
        {
            List<ProcessMessageDocument> errors;
            new FBT2020Consumer().Consume(Fbt("TrueAndCorrect", phoneUsage: "02").Document(), true, out errors);

            // Telephone usage 02 instead of 03 adds 432016, listed ahead of the benefit details
            // finding.
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.432016", "CMN.PRIBEZA.FBT.000396" }, errors.Select(e => e.Code));
            Assert.Equal("/xbrli:xbrl/tns:ProvidedFringeBenefitsDetails[1]/tns:Remuneration.FringeBenefits.Reduction.Amount", errors[1].Location);
        }

        /// <summary>
        /// Without an intermediary the reporting party declares TrueAndCorrect (438062); with one,
        /// the intermediary does (438061) and the reporting party's code is not checked.
        /// </summary>
        [Fact]
        public void TheDeclaringPartyDependsOnWhetherAnIntermediaryIsPresent()
        {
            List<ProcessMessageDocument> errors;
            // One consumer serves both calls, and the second call's errors hold only that call's
            // findings, so nothing carries over between documents.
            var consumer = new FBT2020Consumer();

            // Without an intermediary, the reporting party's Other statement gives 438062, after
            // the benefit details finding.
            consumer.Consume(Fbt("Other").Document(), true, out errors);
            Assert.Equal(new[] { "CMN.PRIBEZA.FBT.000396", "CMN.PRIBEZA.GEN.438062" }, errors.Select(e => e.Code));

            // With an intermediary also declaring Other, only 438061 is raised for the
            // declarations, listed first. It is located at the second Declaration tuple, the
            // intermediary's.
            consumer.Consume(Fbt("Other", intStatement: "Other").Document(), true, out errors);
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.438061", "CMN.PRIBEZA.FBT.000396" }, errors.Select(e => e.Code));
            Assert.Equal("/xbrli:xbrl/tns:Declaration[2]/tns:Declaration.StatementType.Code", errors[0].Location);
        }
    }
}
