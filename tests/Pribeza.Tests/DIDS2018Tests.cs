/*
 * Tests DIDS2018Validator on reports built as objects rather than consumed instances. Report gives
 * a reporting party and a payee with the same TFN and period and one payee name. Each test changes
 * a fresh copy before Validate runs the validator that Service.Validator returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationDIDS;
using Xunit;

namespace Pribeza.Tests
{
    public class DIDS2018Tests
    {
        /// <summary>
        /// The only payee name set is the pair DIDS16 and DIDS17, so this baseline passes; adding
        /// DIDS14 gives two names and clearing the pair gives none.
        /// </summary>
        static DIDS2018 Report()
        {
            var start = new DateTime(2017, 7, 1);
            var end = new DateTime(2018, 6, 30);
            return new DIDS2018
            {
                RPExists = true, RPCount = 1, RPOccurrenceIndex = 1, RPLastOccurrenceIndex = 1,
                RPIdentifierScheme = "http://www.pribeza.gov.au/tfn", RPIdentifierTFN = "123456782", RPStartDate = start, RPEndDate = end,
                RPPayeeExists = true, RPPayeeCount = 1, RPPayeeOccurrenceIndex = 2, RPPayeeLastOccurrenceIndex = 2,
                RPPayeeIdentifierScheme = "http://www.pribeza.gov.au/tfn", RPPayeeIdentifierTFN = "123456782", RPPayeeStartDate = start, RPPayeeEndDate = end,
                DIDS12 = "Shares in listed company", DIDS13 = "Margin loan", DIDS16 = "Smith", DIDS17 = "Jane",
                DIDS19 = "S", DIDS20 = false, DIDS21 = 1200m
            };
        }

        static List<ProcessMessageDocument> Validate(DIDS2018 report)
        {
            // No consumer of DIDS exists: the validator is reached by the name the service builds.
            var validator = Service.Validator<DIDS2018Validator>("Pribeza.CD.Inbound.DIDS2018Validator");
            return validator.ValidateReport(report);
        }

        [Fact]
        public void ValidatorRequiresExactlyOneOfThePayeeNames()
        {
            DIDS2018 both = Report();
            both.DIDS14 = "Acme Pty Ltd";
            DIDS2018 neither = Report();
            neither.DIDS16 = null;
            neither.DIDS17 = null;

            Assert.Empty(Validate(Report()));
            Assert.Equal("CMN.PRIBEZA.DIDS.000012", Assert.Single(Validate(both)).Code);
            ProcessMessageDocument finding = Assert.Single(Validate(neither));
            Assert.Equal("CMN.PRIBEZA.DIDS.000011", finding.Code);
            // The first parameter names the rule, and the two cleared names appear as EMPTY.
            Assert.Equal(new[] { "VR.PRIBEZA.DIDS.000011", "EMPTY", "EMPTY" }, finding.Parameters.Select(p => p.Value));
        }

        [Fact]
        public void ValidatorChecksThePayeeContextAgainstTheReportingParty()
        {
            DIDS2018 report = Report();
            report.RPPayeeIdentifierTFN = "999999999";
            report.RPPayeeEndDate = new DateTime(2018, 5, 31);

            // Moving only the payee's TFN and end date away from the reporting party's gives
            // exactly these two general findings, in this order.
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.001023", "CMN.PRIBEZA.GEN.500033" }, Validate(report).Select(f => f.Code));
        }
    }
}
