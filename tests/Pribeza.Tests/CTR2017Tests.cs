/*
 * Builds a small CTR 2017 instance and checks how the consumer and the name-based service lookup
 * read and validate it. Ctr always adds a reporting party context and, on request, an intermediary
 * context. It also adds a declaration tuple and a telephone tuple. The declaration facts go in the
 * intermediary's context when one is present, so the declaration rule's error code follows that
 * choice.
 */
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationCTR;
using SBRLibrary;
using Xunit;

namespace Pribeza.Tests
{
    public class CTR2017Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/ctr";

        /// <summary>
        /// Declaration facts are put in the intermediary's context when there is one, else in the
        /// reporting party's; the telephone fact is always the reporting party's.
        /// </summary>
        static Instance Ctr(bool withIntermediary, string statementType)
        {
            var instance = new Instance(Ns).Context("RP", "ReportPartyTypeDimension=ReportingParty");
            string party = withIntermediary ? "INT" : "RP";
            if (withIntermediary)
            {
                // The returned instance is not kept, yet INTExists is later true, so Context adds
                // to this same instance.
                instance.Context("INT", "ReportPartyTypeDimension=Intermediary");
            }

            return instance
                .Tuple("Declaration", t => t
                    .Fact(party, "Declaration.StatementType.Code", statementType)
                    .Tuple("PersonUnstructuredName", n => n.Fact(party, "PersonUnstructuredName.Usage.Code", "DeclarationSignatory")))
                .Tuple("ElectronicContactTelephone", t => t.Fact("RP", "ElectronicContact.Telephone.Usage.Code", "03"));
        }

        [Fact]
        public void ConsumeMapsThePartiesAndTheTupleValues()
        {
            List<ProcessMessageDocument> errors;
            // Ctr never sets a TFN, so the expected 123456782 comes from the contexts Instance
            // builds itself.
            CTR2017 report = new CTR2017Consumer().Consume(Ctr(true, "TrueAndCorrect").Document(), true, out errors);

            Assert.Empty(errors);
            Assert.True(report.INTExists);
            Assert.Equal("INT", report.INTId);
            Assert.Equal("123456782", report.RPIdentifierTFN);
            Assert.Equal("TrueAndCorrect", report.CTR261);
            Assert.Equal("DeclarationSignatory", report.CTR292);
            Assert.Null(report.CTR262);
            Assert.Equal("03", report.CTR275);
        }

        [Fact]
        public void TheServiceFindsTheConsumerAndTheValidatorByName()
        {
            List<ValidationError> messages;
            var report = (CTR2017)Service.Consume("CTR", 2017, Ctr(true, "TrueAndCorrect"), out messages);

            Assert.Empty(messages);
            Assert.True(report.INTExists);
        }

        [Theory]
        [InlineData(true, "CMN.PRIBEZA.GEN.438061")]
        [InlineData(false, "CMN.PRIBEZA.GEN.438062")]
        public void TheDeclarationRuleFollowsWhetherAnIntermediaryIsPresent(bool withIntermediary, string code)
        {
            List<ProcessMessageDocument> errors;
            // With statement type "Other", exactly one finding is expected: 438061 with an
            // intermediary, 438062 without.
            new CTR2017Consumer().Consume(Ctr(withIntermediary, "Other").Document(), true, out errors);

            Assert.Equal(code, Assert.Single(errors).Code);
        }
    }
}
