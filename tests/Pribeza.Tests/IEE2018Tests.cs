using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Au.Gov.Sbr.Xbrl.Document;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationIEE;
using Xunit;

namespace Pribeza.Tests
{
    public class IEE2018Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/iee";

        /// <summary>
        /// An IEE with an intermediary and a reporting party, one trustee and one trustee
        /// declaration; the trustee's period of non-residency is optional.
        /// </summary>
        static Instance Iee(bool trusteePeriod = true, string periodType = "NonResidentPartPeriod", string nameType = "MN")
        {
            return new Instance(Ns)
                .Context("INT", "ReportPartyTypeDimension=Intermediary")
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Fact("RP", "Identifiers.AustralianBusinessNumber.Identifier", "12345678901")
                .Fact("RP", "Elections.InterposedEntityElectionOrRevocation.Code", "R")
                .Fact("RP", "Elections.Revocation.Year", "2018")
                .Fact("RP", "Residency.TaxPurposesOrganisationStatus.Code", "Resident")
                .Tuple("OrganisationNameDetails", t => t
                    .Fact("RP", "OrganisationNameDetails.OrganisationalNameType.Code", nameType)
                    .Fact("RP", "OrganisationNameDetails.Currency.Code", "C")
                    .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Interposed Pty Ltd"))
                .Tuple("AddressDetails", t => t
                    .Fact("RP", "AddressDetails.Usage.Code", "POS")
                    .Fact("RP", "AddressDetails.Currency.Code", "C")
                    .Fact("RP", "AddressDetails.Line1.Text", "1 Main St"))
                .Tuple("PeriodDetails", t => t
                    .Fact("RP", "Period.Type.Code", periodType)
                    .Fact("RP", "Period.Start.Date", "2017-01-01"))
                .Tuple("TrusteeOrPartner", t =>
                {
                    t.Fact("RP", "Residency.TaxPurposesPersonStatus.Indicator", "true")
                        .Tuple("PersonNameDetails", n => n
                            .Fact("RP", "PersonNameDetails.FamilyName.Text", "Smith")
                            .Fact("RP", "PersonNameDetails.GivenName.Text", "Jo"));
                    if (trusteePeriod)
                    {
                        t.Tuple("PeriodDetails", p => p
                            .Fact("RP", "Period.Type.Code", "NonResidentPartPeriod")
                            .Fact("RP", "Period.Start.Date", "2016-08-01")
                            .Fact("RP", "Period.End.Date", "2016-12-31"));
                    }
                })
                .Tuple("DeclarationOfTrusteeOrPartner", t => t
                    .Tuple("PersonNameDetails", n => n
                        .Fact("RP", "PersonNameDetails.FamilyName.Text", "Smith")
                        .Fact("RP", "PersonNameDetails.GivenName.Text", "Jo")))
                .Tuple("Declaration", t => t
                    .Fact("INT", "Declaration.StatementType.Code", "TrueAndCorrect"));
        }

        [Fact]
        public void ConsumeMapsContextsFactsAndTuples()
        {
            List<ProcessMessageDocument> errors;
            IEE2018 report = new IEE2018Consumer().Consume(Iee().Document(), true, out errors);

            Assert.Empty(errors);
            Assert.True(report.INTExists);
            Assert.Equal(1, report.INTOccurrenceIndex);
            Assert.Equal(2, report.RPOccurrenceIndex);
            Assert.Equal("123456782", report.RPIdentifierTFN);
            Assert.Equal("12345678901", report.IEE162);
            Assert.Equal("R", report.IEE116);
            Assert.Equal(2018, report.IEE82);
            Assert.Equal("Interposed Pty Ltd", report.IEE4);
            Assert.Equal(1, report.OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex);
            Assert.Equal("1 Main St", report.IEE5);
            IEE2018.TrusteeOrPartner trustee = Assert.Single(report.TrusteeOrPartnerCollection);
            Assert.Equal(true, trustee.IEE41);
            Assert.Equal("Smith", trustee.IEE28);
            Assert.Equal(new DateTime(2016, 12, 31), Assert.Single(trustee.TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRPCollection).IEE44);
            Assert.Equal("Jo", Assert.Single(report.DeclarationOfTrusteeOrPartnerCollection).IEE204);
            Assert.Equal(1, report.DeclarationCollection_TrueAndCorrect_INTCount);
            Assert.Null(report.PeriodDetailsControlOutsideAustraliaPartPeriodRPCollection);
            Assert.Single(report.PeriodDetailsNonResidentPartPeriodRPCollection);
        }

        [Fact]
        public void ConsumeInValidationModeRunsTheTupleChecksAndThePlugInChecks()
        {
            List<ProcessMessageDocument> errors;
            new IEE2018Consumer().Consume(Iee(periodType: "Other", nameType: "MTR").Document(), true, out errors);

            // 410116 lives in the inbound plug-in, which the service's consumer hands over to.
            ProcessMessageDocument period = Assert.Single(errors, e => e.Code == "CMN.PRIBEZA.GEN.410116");
            Assert.Equal("/xbrli:xbrl/tns:PeriodDetails[1]/tns:Period.Type.Code", period.Location);
            Assert.Equal("Other", period.Parameters.Single(p => p.Name == "IEE97").Value);
            Assert.Single(errors, e => e.Code == "CMN.PRIBEZA.GEN.410049");
        }

        [Fact]
        public void ValidatorChecksTrusteeResidencyAndTheLodgementKind()
        {
            List<ProcessMessageDocument> errors;
            var consumer = new IEE2018Consumer();
            var validator = new IEE2018Validator(20, 4096, "EMPTY");
            IEE2018 withoutPeriod = consumer.Consume(Iee(trusteePeriod: false).Document(), false, out errors);
            IEE2018 withPeriod = consumer.Consume(Iee().Document(), false, out errors);

            ProcessMessageDocument residency = Assert.Single(validator.ValidateReport(withoutPeriod, false), e => e.Code == "CMN.PRIBEZA.IEE.410092");
            Assert.Equal("/xbrli:xbrl/tns:TrusteeOrPartner[1]/tns:Residency.TaxPurposesPersonStatus.Indicator", residency.Location);
            Assert.Equal("EMPTY", residency.Parameters.Single(p => p.Name == "IEE43").Value);

            List<ProcessMessageDocument> schedule = validator.ValidateReport(withPeriod, false);
            Assert.DoesNotContain(schedule, e => e.Code == "CMN.PRIBEZA.IEE.410092");
            // An intermediary declaration is a warning on a schedule; standalone, the trustee
            // declaration beside an intermediary is the error.
            Assert.Equal(ProcessMessageSeverity.Warning, Assert.Single(schedule, e => e.Code == "CMN.PRIBEZA.IEE.410262").Severity);
            Assert.DoesNotContain(schedule, e => e.Code == "CMN.PRIBEZA.IEE.410261");
            List<ProcessMessageDocument> standalone = validator.ValidateReport(withPeriod, true);
            Assert.DoesNotContain(standalone, e => e.Code == "CMN.PRIBEZA.IEE.410262");
            Assert.Single(standalone, e => e.Code == "CMN.PRIBEZA.IEE.410261");
        }

        [Fact]
        public void TheServiceFindsConsumerAndValidatorByTheNamesItBuilds()
        {
            // CSharpValidation: namespace CodeGenerationIEE, IEE 2019 and 2020 mapped to 2018,
            // assembly Pribeza.CD.Inbound.IEE201802, constructor (20, 4096, "EMPTY"), and the
            // (report, bool) ValidateReport when there is no one-argument one.
            Type consumerType = Type.GetType("Pribeza.EN.IntegrationServices.CodeGenerationIEE.IEE2018Consumer, Pribeza.CD.Inbound.IEE201802");
            MethodInfo consume = consumerType.GetMethod("Consume", new[] { typeof(SBRDocument), typeof(bool), typeof(List<ProcessMessageDocument>).MakeByRefType() });
            object[] parameters = { Iee(trusteePeriod: false).Document(), false, null };
            object report = consume.Invoke(Activator.CreateInstance(consumerType), parameters);
            Assert.Empty((List<ProcessMessageDocument>)parameters[2]);

            Type validatorType = Type.GetType("Pribeza.EN.IntegrationServices.CodeGenerationIEE.IEE2018Validator, Pribeza.CD.Inbound.IEE201802");
            object validator = Activator.CreateInstance(validatorType, new object[] { 20, 4096, "EMPTY" }, new object[] { });
            Assert.Null(validatorType.GetMethod("ValidateReport", new[] { report.GetType() }));
            var messages = (List<ProcessMessageDocument>)validatorType.GetMethod("ValidateReport", new[] { report.GetType(), typeof(bool) }).Invoke(validator, new[] { report, false });
            Assert.Contains(messages, e => e.Code == "CMN.PRIBEZA.IEE.410092");
        }
    }
}
