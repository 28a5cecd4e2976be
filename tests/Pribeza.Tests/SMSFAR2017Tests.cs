using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR;
using SBRClient;
using SBRLodge_Service;
using Xunit;

namespace Pribeza.Tests
{
    public class SMSFAR2017Tests
    {
        internal const string Ns = "http://www.sbr.gov.au/pribeza/smsfar";

        /// <summary>
        /// A return lodged by an intermediary with two TrueAndCorrect declarations, a main name
        /// whose currency code is neither C nor P, and one member named under the wrong usage code.
        /// </summary>
        static Instance Return()
        {
            return new Instance(Ns)
                .Context("INT", "ReportPartyTypeDimension=Intermediary")
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Tuple("OrganisationNameDetails", t => t
                    .Fact("RP", "OrganisationNameDetails.OrganisationalNameType.Code", "MN")
                    .Fact("RP", "OrganisationNameDetails.Currency.Code", "X")
                    .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Smith Super Fund"))
                .Tuple("MemberInformation", m => m
                    .Tuple("PersonNameDetails", n => n
                        .Fact("RP", "PersonNameDetails.PersonNameType.Code", "LGL")
                        .Fact("RP", "PersonNameDetails.Currency.Code", "C")
                        .Fact("RP", "PersonNameDetails.Usage.Code", "Contact")
                        .Fact("RP", "PersonNameDetails.FamilyName.Text", "Smith")))
                .Tuple("Declaration", d => d.Fact("INT", "Declaration.StatementType.Code", "TrueAndCorrect"))
                .Tuple("Declaration", d => d.Fact("INT", "Declaration.StatementType.Code", "TrueAndCorrect"));
        }

        [Fact]
        public void ConsumeCountsTheIntermediarysDeclarationsAndRunsTheTupleChecksOfEachParty()
        {
            List<ProcessMessageDocument> errors;
            SMSFAR2017 report = new SMSFAR2017Consumer().Consume(Return().Document(), true, out errors);

            Assert.True(report.INTExists);
            Assert.Equal(2, report.DeclarationCollection_TrueAndCorrect_INTCount);
            // The intermediary must make a single declaration; the RP declaration rule (438062)
            // only applies without an intermediary; the INT name checks pass the RP name by.
            Assert.Equal(new[] { "CMN.PRIBEZA.SMSFAR.436288", "CMN.PRIBEZA.GEN.430850", "CMN.PRIBEZA.SMSFAR.436297" }, errors.Select(e => e.Code));
            Assert.Equal("/xbrli:xbrl/tns:MemberInformation[1]/tns:PersonNameDetails[1]/tns:PersonNameDetails.FamilyName.Text", errors[2].Location);

            new SMSFAR2017Consumer().Consume(Return().Document(), false, out errors);
            Assert.Empty(errors);
        }

        [Fact]
        public void TheLodgementRunsTheValidatorThatHasNoRules()
        {
            // No part holds SMSFAR 2017 report rules: the validator the service asks for has none.
            RequestFile reqFile = Program.ValidateLodgement(new[] { "2017", "SMSFAR=" + Return().Save() });

            Assert.Null(reqFile.Response.ExceptionMessage);
            Assert.Empty(reqFile.Response.MessageList);
        }
    }
}
