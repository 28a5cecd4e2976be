/*
 * Runs a 2019 trust return and a rental schedule through Program.ValidateLodgement twice. A
 * mismatched gross rent gives exactly one message, and a matching one gives none.
 */
using System;
using SBRClient;
using SBRLibrary;
using SBRLodge_Service;
using Xunit;

namespace Pribeza.Tests
{
    public class TRT2019Tests
    {
        /// <summary>
        /// From the start: TRT2019Consumer reads the gross rent of the Australian context (not the
        /// reporting party's 999), and the cross-form checks compare it with the rental schedule
        /// (VR.PRIBEZA.TRT.432116: gross rent equals the schedules' gross rent in total).
        /// </summary>
        [Fact]
        public void TheStartChecksGrossRentAgainstTheRentalSchedule()
        {
            // The trust reports gross rent in two contexts: 999 for RP and 25000 for RP.JAUS. Only
            // 25000 matches the schedule, so an empty result shows that RP.JAUS is the value read.
            string trust = new Instance("http://www.sbr.gov.au/pribeza/trt")
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("RP.JAUS", "ReportPartyTypeDimension=ReportingParty", "InternationalJurisdictionDimension=Australian")
                .Fact("RP", "Report.TargetFinancial.Year", "2019")
                .Fact("RP", "Income.Operating.RentalIncomeGross.Amount", "999")
                .Fact("RP.JAUS", "Income.Operating.RentalIncomeGross.Amount", "25000")
                .Save();
            // The builder varies only the schedule's gross rent. Its net rent stays at 25000.
            Func<string, string> rental = gross => new Instance("http://www.sbr.gov.au/pribeza/rs")
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Fact("RP", "Income.RealEstateProperty.Rental.Amount", gross)
                .Fact("RP", "Income.RealEstateProperty.RentalNet.Amount", "25000")
                .Save();

            // The schedule gross of 24000 differs from the trust's 25000.
            RequestFile reqFile = Program.ValidateLodgement(new[] { "2019", "TRT=" + trust, "RS=" + rental("24000") });
            ResponseModel.MessageItem message = Assert.Single(reqFile.Response.MessageList);
            Assert.StartsWith("CMN.PRIBEZA.GEN.430083 ", message.MessageEventItemShortDescription);
            // The message's location points at the trust's gross rent fact.
            Assert.EndsWith("Location: /xbrli:xbrl/tns:Income.Operating.RentalIncomeGross.Amount", message.MessageEventItemDetailedDescription);

            // With a schedule gross of 25000 the two match, giving no exception and no messages.
            reqFile = Program.ValidateLodgement(new[] { "2019", "TRT=" + trust, "RS=" + rental("25000") });
            Assert.Null(reqFile.Response.ExceptionMessage);
            Assert.Empty(reqFile.Response.MessageList);
        }
    }
}
