/*
 * Tests the FITR 2018 fund return with its schedules. Fitr, CapitalGains, LossesInstance and
 * PayersInstance build XBRL instances, and Losses and Payers consume two of them into report
 * objects. The tests feed these to Service.CrossFormFindings, Service.Consume, Service.ParentRules
 * and Service.CrossForm, or to FITR2018Consumer in validation mode. The builders are internal so
 * FITR2021Tests can reuse them. Each cross-form finding is provoked by moving one value away from
 * the fund's (ABN, name, TFN, losses or payer identifier) or by leaving out a schedule the
 * return's amounts ask for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationCGTS;
using Pribeza.EN.IntegrationServices.CodeGenerationFITR;
using Pribeza.EN.IntegrationServices.CodeGenerationLS;
using Pribeza.EN.IntegrationServices.CodeGenerationPSS;
using SBRLibrary;
using SBRLodge_Service;
using Xunit;

namespace Pribeza.Tests
{
    public class FITR2018Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/fitr";

        /// <summary>
        /// A fund return (the element names FITR 2018 and 2021 share): name, ABN, the reporting
        /// party's amounts the cross-form rules read, two CGT exemption codes, one transferee, and
        /// the losses carried forward in the closing contexts.
        /// </summary>
        internal static Instance Fitr(string transfereeCurrency = "C")
        {
            // RP carries most facts, RPC the closing tax losses of 80000, and RPCI, built by
            // PeriodContext from a single date, the closing net capital losses of 30000; these are
            // what the losses schedules are compared with. The net capital gain of 12000 equals
            // CapitalGains's total. transfereeCurrency reaches only the transferee's name tuple,
            // where the validation-mode test passes P to draw 438006.
            return new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("RPC", "ReportPartyTypeDimension=ReportingParty", "OpeningAndClosingBalanceDimension=Closing")
                .PeriodContext("RPCI", "2018-06-30", null, "ReportPartyTypeDimension=ReportingParty", "OpeningAndClosingBalanceDimension=Closing")
                .Fact("RP", "Report.TargetFinancial.Year", "2018")
                .Tuple("OrganisationNameDetails", t => t
                    .Fact("RP", "OrganisationNameDetails.OrganisationalNameType.Code", "MN")
                    .Fact("RP", "OrganisationNameDetails.Currency.Code", "C")
                    .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Smith Super Fund"))
                .Fact("RP", "Identifiers.AustralianBusinessNumber.Identifier", "51824753556")
                .Fact("RP", "Income.CapitalGainsNet.Amount", "12000")
                .Fact("RP", "CapitalGainsTax.ExemptionOrRolloverApplied.Code", "A")
                .Fact("RP", "CapitalGainsTax.ExemptionOrRolloverApplied.Code", "B")
                .Fact("RP", "Remuneration.ABNNotQuotedPaymentGross.Amount", "700")
                .Fact("RP", "Income.Other.Amount", "1000")
                .Fact("RP", "IncomeTax.PayAsYouGoWithholding.CreditForAmountsWithheldFromForeignResidents.Amount", "400")
                .Fact("RP", "IncomeTax.PayAsYouGoWithholding.CreditForAmountsWithheldTFNNotQuotedAndABNNotQuoted.Amount", "300")
                .Tuple("Transferee", t => t
                    .Tuple("OrganisationNameDetails", o => o
                        .Fact("RP", "OrganisationNameDetails.OrganisationalNameType.Code", "MN")
                        .Fact("RP", "OrganisationNameDetails.Currency.Code", transfereeCurrency)
                        .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Other Fund"))
                    .Fact("RP", "Identifiers.AustralianBusinessNumber.Identifier", "11223491505")
                    .Fact("RP", "IncomeTax.Superannuation.TransferredAssessable.Amount", "500"))
                .Fact("RPC", "Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount", "80000")
                .Fact("RPCI", "Capital.Losses.CarriedForward.Net.Amount", "30000");
        }

        /// <summary>
        /// The total of 12000 matches the return's net capital gain, so adding this schedule clears
        /// 434034 and, in the kept case, raises no finding of its own.
        /// </summary>
        internal static Instance CapitalGains()
        {
            return new Instance("http://www.sbr.gov.au/pribeza/cgts")
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Fact("RP", "Capital.Gains.Total.Amount", "12000");
        }

        /// <summary>
        /// A losses schedule with the fund's name and ABN, and the two amounts carried forward.
        /// </summary>
        internal static Instance LossesInstance(string abn, string name, string taxLosses, string capitalLosses)
        {
            // ALL and ALLI mirror the return's RPC and RPCI: tax losses go in the ordinary context
            // and net capital losses in the one built from a single date.
            return new Instance("http://www.sbr.gov.au/pribeza/ls")
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("ALL", "ReportPartyTypeDimension=ReportingParty", "RelativePeriodDurationDimension=All")
                .PeriodContext("ALLI", "2018-06-30", null, "ReportPartyTypeDimension=ReportingParty", "RelativePeriodDurationDimension=All")
                .Fact("RP", "Identifiers.AustralianBusinessNumber.Identifier", abn)
                .Tuple("OrganisationNameDetails", t => t
                    .Fact("RP", "OrganisationNameDetails.OrganisationalNameType.Code", "MN")
                    .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", name))
                .Fact("ALL", "Tax.Losses.CarriedForward.Total.Amount", taxLosses)
                .Fact("ALLI", "Capital.Losses.CarriedForward.Net.Amount", capitalLosses);
        }

        /// <summary>
        /// Consumes with validation off and drops the errors, giving an LS2017 object the tests can
        /// change before comparing it with a return.
        /// </summary>
        internal static LS2017 Losses(string abn, string name, string taxLosses, string capitalLosses)
        {
            List<ProcessMessageDocument> errors;
            return new LS2017Consumer().Consume(LossesInstance(abn, name, taxLosses, capitalLosses).Document(), false, out errors);
        }

        /// <summary>
        /// A payment summary schedule: the reporting party, then two payers, the second of which
        /// quotes the TFN given.
        /// </summary>
        internal static Instance PayersInstance(string secondPayerTfn)
        {
            var instance = new Instance("http://www.sbr.gov.au/pribeza/pss")
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("P1", "ReportPartyTypeDimension=ReportingParty", "SecondaryPartyTypeDimension=Payer", "SequenceNumberDimension:=1")
                .Context("P2", "ReportPartyTypeDimension=ReportingParty", "SecondaryPartyTypeDimension=Payer", "SequenceNumberDimension:=2")
                .Fact("P1", "Remuneration.ABNNotQuotedPaymentGross.Amount", "700")
                .Fact("P1", "IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldBusinessABNNotQuoted.Amount", "300")
                .Fact("P2", "OrganisationNameDetails.OrganisationalName.Text", "Payer Two");
            // Context takes no identifier, so after building, the identifier inside P2's context
            // is overwritten. Each Single throws unless it finds exactly one match. P2 is the
            // instance's third context, which is where the payer mismatch finding is located.
            instance.Xml.Elements(Instance.Xbrli + "context").Single(c => (string)c.Attribute("id") == "P2")
                .Descendants(Instance.Xbrli + "identifier").Single().Value = secondPayerTfn;
            return instance;
        }

        internal static PSS2018 Payers(string secondPayerTfn)
        {
            List<ProcessMessageDocument> errors;
            return new PSS2018Consumer().Consume(PayersInstance(secondPayerTfn).Document(), false, out errors);
        }

        [Fact]
        public void TheServiceRunsTheCrossFormChecksOfTheReturnAndItsSchedules()
        {
            // broken pairs the return with a losses schedule quoting the transferee's ABN, which
            // gives 402010, and a second payer whose TFN differs from the return's, which gives
            // PSS.000036. kept lines every schedule up with the return, and byAbn uses the return
            // as CTR2018Tests.IdentifiedByAbn changes it.
            List<ValidationError> broken = Service.CrossFormFindings(2018, ("FITR", Fitr()),
                ("LS", LossesInstance("11223491505", "Smith Super Fund", "80000", "30000")), ("PSS", PayersInstance("111111111")));
            List<ValidationError> kept = Service.CrossFormFindings(2018, ("FITR", Fitr()), ("CGTS", CapitalGains()),
                ("LS", LossesInstance("51824753556", "Smith Super Fund", "80000", "30000")), ("PSS", PayersInstance("123456782")));
            List<ValidationError> byAbn = Service.CrossFormFindings(2018, ("FITR", CTR2018Tests.IdentifiedByAbn(Fitr())), ("CGTS", CapitalGains()),
                ("LS", LossesInstance("51824753556", "Smith Super Fund", "80000", "30000")));

            // No CGT schedule goes with the net capital gain of 12000.
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.434034", "CMN.PRIBEZA.GEN.402010", "CMN.PRIBEZA.PSS.000036" }, broken.Select(e => e.ErrorCode));
            // The mismatching payer P2 is the schedule's third context.
            Assert.Equal("/xbrli:xbrl/xbrli:context[3]/xbrli:entity/xbrli:identifier", Assert.Single(broken[2].LocationPaths));
            Assert.Empty(kept);
            // Without a payment summary for its payments, a return identified by ABN has no TFN to
            // match the losses schedule's.
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.434044", "CMN.PRIBEZA.GEN.402009" }, byAbn.Select(e => e.ErrorCode));
        }

        [Fact]
        public void TheServiceConsumesTheFundReturnAndValidatesIt()
        {
            List<ValidationError> messages;
            // Given the form type and year, the service returns an object the test casts to
            // FITR2018, and for this consistent return it reports no messages.
            var report = (FITR2018)Service.Consume("FITR", 2018, Fitr(), out messages);

            Assert.Empty(messages);
            Assert.Equal("123456782", report.RPIdentifierTFN);
            Assert.Equal(2018, report.FITR1);
            Assert.Equal("Smith Super Fund", report.FITR6);
            Assert.Equal("51824753556", report.FITR7);
            Assert.Equal(12000m, report.FITR23);
            // The two exemption codes, written as two facts of one element, come back in the order
            // written.
            Assert.Equal(new[] { "A", "B" }, report.FITR204Collection);
            Assert.Equal(700m, report.FITR32);
            Assert.Equal(1000m, report.FITR47);
            Assert.Equal(400m, report.FITR71);
            Assert.Equal(300m, report.FITR72);
            // These two amounts come from RPC and RPCI rather than RP, so each concept is read
            // from its own context.
            Assert.Equal(80000m, report.FITR76);
            Assert.Equal(30000m, report.FITR207);
            FITR2018.Transferee transferee = Assert.Single(report.TransfereeCollection);
            Assert.Equal("Other Fund", transferee.FITR85);
            Assert.Equal("11223491505", transferee.FITR86);
            Assert.Equal(500m, transferee.FITR87);
        }

        [Fact]
        public void ValidationModeRunsTheTupleChecks()
        {
            List<ProcessMessageDocument> errors;
            // Only the transferee's name currency changes, to P. The single finding is located at
            // the transferee's name text, not at the fund's own name tuple, which keeps C.
            new FITR2018Consumer().Consume(Fitr("P").Document(), true, out errors);

            ProcessMessageDocument error = Assert.Single(errors);
            Assert.Equal("CMN.PRIBEZA.GEN.438006", error.Code);
            Assert.Equal("/xbrli:xbrl/tns:Transferee[1]/tns:OrganisationNameDetails[1]/tns:OrganisationNameDetails.OrganisationalName.Text", error.Location);
        }

        [Fact]
        public void TheReturnsAmountsAskForTheSchedules()
        {
            // FITR23 asks for CGTS (434034), the closing losses for LS (434085) and FITR32 for PSS
            // (434044), listed in that order. Passing the three form types, even with null
            // reports, satisfies these rules, and an empty CGTS2018 raises nothing against the
            // return.
            var report = new FITR2018 { FITR23 = 10001, FITR76 = 60000, FITR207 = 40001, FITR32 = 1 };

            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.434034", "CMN.PRIBEZA.GEN.434085", "CMN.PRIBEZA.GEN.434044" }, Service.ParentRules("FITR201802", report).Select(e => e.Code));
            Assert.Empty(Service.ParentRules("FITR201802", report, ("CGTS", null), ("LS", null), ("PSS", null)));
            Assert.Empty(Service.CrossForm("FITR201802", report, "CGTS", new CGTS2018()));
        }

        [Fact]
        public void TheLossesScheduleIsCheckedAgainstTheReturn()
        {
            var report = new FITR2018Consumer().Consume(Fitr().Document());
            // other differs from the return in TFN, ABN, name and tax losses (80001 against
            // 80000), giving the four codes below. Its net capital losses still match at 30000, so
            // 434087 is not raised.
            LS2017 other = Losses("11223491505", "Other Fund", "80001", "30000");
            other.RPIdentifierTFN = "111111111";

            Assert.Empty(Service.CrossForm("FITR201802", report, "LS", Losses("51824753556", "Smith Super Fund", "80000", "30000")));
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.402009", "CMN.PRIBEZA.GEN.402010", "CMN.PRIBEZA.GEN.428045", "CMN.PRIBEZA.GEN.434086" },
                Service.CrossForm("FITR201802", report, "LS", other).Select(e => e.Code));
            // Only the net capital losses differ here, 1 against 30000, and that alone gives
            // 434087.
            Assert.Equal("CMN.PRIBEZA.GEN.434087", Assert.Single(Service.CrossForm("FITR201802", report, "LS", Losses("51824753556", "Smith Super Fund", "80000", "1"))).Code);

            // No net capital losses carried forward on either side.
            LS2017 none = Losses("51824753556", "Smith Super Fund", "80000", "30000");
            // LS52 and FITR207 are cleared together, showing that two absent amounts count as
            // matching.
            none.LS52 = null;
            report.FITR207 = null;
            Assert.Empty(Service.CrossForm("FITR201802", report, "LS", none));
        }
    }
}
