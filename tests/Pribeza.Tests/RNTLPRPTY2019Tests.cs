/*
 * Builds a rental-property instance with two property sequences, the first also split into total
 * and portion share contexts, and checks what the RNTLPRPTY 2019 consumer maps from it and what
 * the lodgement returns. Properties is shared by both tests: the consumer test reads it through
 * Document, and the lodgement test writes it with Save and passes the path as a form argument.
 */
using System;
using System.Collections.Generic;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationRNTLPRPTY;
using SBRClient;
using SBRLodge_Service;
using Xunit;

namespace Pribeza.Tests
{
    public class RNTLPRPTY2019Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/rntlprpty";
        const string Rp = "ReportPartyTypeDimension=ReportingParty";

        /// <summary>
        /// P1 carries sequence 1 alone, P1T and P1P add the share dimension to the same sequence,
        /// and P2 carries sequence 2. The consumer is expected to put P1 and P2 in the sequence
        /// collection and each share context in its own collection.
        /// </summary>
        internal static Instance Properties()
        {
            return new Instance(Ns)
                .Context("P1", Rp, "RentalPropertyFinancialDetailsSequenceDimension:=1")
                .Context("P1T", Rp, "RentalPropertyFinancialDetailsSequenceDimension:=1", "RentalPropertyShareDimension=Total")
                .Context("P1P", Rp, "RentalPropertyFinancialDetailsSequenceDimension:=1", "RentalPropertyShareDimension=Portion")
                .Context("P2", Rp, "RentalPropertyFinancialDetailsSequenceDimension:=2")
                .Fact("P1", "AddressDetails.Line1.Text", "1 High St")
                .Fact("P1", "RealEstateProperty.Ownership.Percent", "50")
                .Fact("P1", "RealEstateProperty.RentalIncomeFirstEarned.Date", "2015-03-01")
                .Fact("P2", "AddressDetails.Line1.Text", "9 Low Rd")
                .Fact("P1T", "Income.RealEstateProperty.Rental.Amount", "20000")
                .Fact("P1T", "Expense.RealEstateProperty.Sundry.Amount", "300")
                .Fact("P1P", "Income.RealEstateProperty.Rental.Amount", "10000");
        }

        [Fact]
        public void ConsumeSplitsThePropertyTotalAndPortionContexts()
        {
            List<ProcessMessageDocument> errors;
            RNTLPRPTY2019 report = new RNTLPRPTY2019Consumer().Consume(Properties().Document(), true, out errors);

            Assert.Empty(errors);
            // Only P1 and P2 count here; P1T and P1P are not added to this collection even though
            // they carry sequence 1.
            Assert.Equal(2, report.RPPrptySeqNumContextCollection.Count);
            RNTLPRPTY2019.RPPrptySeqNumContext first = report.RPPrptySeqNumContextCollection[0];
            Assert.Equal("1", first.RNTLPRPTY103);
            Assert.Equal("1 High St", first.RNTLPRPTY108);
            Assert.Equal(50m, first.RNTLPRPTY104);
            Assert.Equal(new DateTime(2015, 3, 1), first.RNTLPRPTY105);
            // No fact in Properties holds this value, so it is read from the context identifier of
            // the built instance.
            Assert.Equal("123456782", first.RNTLPRPTY102);
            Assert.Equal("2", report.RPPrptySeqNumContextCollection[1].RNTLPRPTY103);
            // P2 is the fourth context declared, after P1, P1T and P1P, which gives occurrence
            // index 4.
            Assert.Equal(4, report.RPPrptySeqNumContextCollection[1].OccurrenceIndex);

            RNTLPRPTY2019.RPPrptySeqNumTotalContext total = Assert.Single(report.RPPrptySeqNumTotalContextCollection);
            Assert.Equal("1", total.RNTLPRPTY113);
            Assert.Equal(20000m, total.RNTLPRPTY114);
            Assert.Equal(300m, total.RNTLPRPTY134);
            RNTLPRPTY2019.RPPrptySeqNumPortionContext portion = Assert.Single(report.RPPrptySeqNumPortionContextCollection);
            Assert.Equal(10000m, portion.RNTLPRPTY136);
            // Properties gives the portion context only a rental income fact, so its other fields
            // stay null.
            Assert.Null(portion.RNTLPRPTY156);
        }

        [Fact]
        public void TheLodgementRunsTheValidatorThatHasNoRules()
        {
            RequestFile reqFile = Program.ValidateLodgement(new[] { "2019", "RNTLPRPTY=" + Properties().Save() });

            Assert.Null(reqFile.Response.ExceptionMessage);
            Assert.Empty(reqFile.Response.MessageList);
        }
    }
}
