using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Au.Gov.Sbr.Xbrl.Document;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationFBT;
using Xunit;

namespace Pribeza.Tests
{
    public class FBT2020Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/fbt";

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

        /// <summary>
        /// The service's lookup for FBT 2020: FBT2020Consumer and FBT2020Validator in the FBT202002
        /// assembly, consuming with validation mode off.
        /// </summary>
        [Fact]
        public void ServiceFindsTheConsumerAndValidatorByNameAndConsumes()
        {
            Type consumerType = Type.GetType("Pribeza.EN.IntegrationServices.CodeGenerationFBT.FBT2020Consumer, Pribeza.CD.Inbound.FBT202002");
            MethodInfo consume = consumerType.GetMethod("Consume", new[] { typeof(SBRDocument), typeof(bool), typeof(List<ProcessMessageDocument>).MakeByRefType() });
            var parameters = new object[] { Fbt("TrueAndCorrect", intStatement: "TrueAndCorrect").Document(), false, null };
            var report = (FBT2018)consume.Invoke(Activator.CreateInstance(consumerType), parameters);

            Assert.Empty((List<ProcessMessageDocument>)parameters[2]);
            Assert.True(report.INTExists);
            Assert.Equal("TrueAndCorrect", report.FBT187);
            Assert.Equal("Tax Agent", report.FBT129);
            Assert.Equal("98765432", report.FBT61);
            Assert.Equal("02", report.FBT135);
            Assert.Equal("pay@example.com", report.FBT62);
            Assert.Equal("TrueAndCorrect", report.FBT185);
            Assert.Null(report.FBT128);

            Type validatorType = Type.GetType("Pribeza.EN.IntegrationServices.CodeGenerationFBT.FBT2020Validator, Pribeza.CD.Inbound.FBT202002");
            object validator = Activator.CreateInstance(validatorType, new object[] { 20, 4096, "EMPTY" }, new object[] { });
            var messages = (List<ProcessMessageDocument>)validatorType.GetMethod("ValidateReport", new[] { report.GetType() }).Invoke(validator, new object[] { report });
            Assert.Empty(messages);
        }

        [Fact]
        public void ValidationModeRunsTheTupleRules()
        {
            List<ProcessMessageDocument> errors;
            new FBT2020Consumer().Consume(Fbt("TrueAndCorrect", phoneUsage: "02").Document(), true, out errors);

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
            var consumer = new FBT2020Consumer();

            consumer.Consume(Fbt("Other").Document(), true, out errors);
            Assert.Equal(new[] { "CMN.PRIBEZA.FBT.000396", "CMN.PRIBEZA.GEN.438062" }, errors.Select(e => e.Code));

            consumer.Consume(Fbt("Other", intStatement: "Other").Document(), true, out errors);
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.438061", "CMN.PRIBEZA.FBT.000396" }, errors.Select(e => e.Code));
            Assert.Equal("/xbrli:xbrl/tns:Declaration[2]/tns:Declaration.StatementType.Code", errors[0].Location);
        }
    }
}
