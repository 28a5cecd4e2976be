/*
 * Tests DIS2018Validator on statements built as objects with two investors. Statement sets the
 * second investor's postcode and an optional declaration, and Validate passes whether the
 * statement is lodged standalone. One test builds the validator directly with its own limits to
 * show parameter values shortened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationDIS;
using Xunit;

namespace Pribeza.Tests
{
    public class DIS2018Tests
    {
        /// <summary>
        /// Each investor's address points at occurrence 1, so a finding for the second investor is
        /// located at Investor[2]/AddressDetails[1].
        /// </summary>
        static DIS2018 Statement(string investorPostcode, string declaration = null)
        {
            return new DIS2018
            {
                DIS74 = declaration,
                InvestorCollection = new List<DIS2018.Investor>
                {
                    new DIS2018.Investor { OccurrenceIndex = 1, DIS11 = "2600", Investor_AddressDetailsCollection_POS_C_RPOccurrenceIndex = 1 },
                    new DIS2018.Investor { OccurrenceIndex = 2, DIS11 = investorPostcode, Investor_AddressDetailsCollection_POS_C_RPOccurrenceIndex = 1 }
                }
            };
        }

        static List<ProcessMessageDocument> Validate(DIS2018 report, bool isStandalone)
        {
            // No consumer of DIS exists: the validator is reached by the name the service builds.
            var validator = Service.Validator<DIS2018Validator>("Pribeza.CD.Inbound.DIS201802");
            return validator.ValidateReport(report, isStandalone);
        }

        [Fact]
        public void ValidatorChecksEachInvestorsPostcodeAtThatInvestorsAddress()
        {
            // Postcode 0199 is rejected and 0200 accepted, so the rule's lower boundary lies
            // between these two values.
            ProcessMessageDocument finding = Assert.Single(Validate(Statement("0199"), true));

            Assert.Equal("CMN.PRIBEZA.GEN.428041", finding.Code);
            Assert.Equal("/xbrli:xbrl/tns:Investor[2]/tns:AddressDetails[1]/tns:AddressDetails.Postcode.Text", finding.Location);
            Assert.Equal("0199", finding.Parameters.Single(p => p.Name == "DIS11").Value);
            Assert.Empty(Validate(Statement("0200"), true));
        }

        [Fact]
        public void ValidatorRejectsADeclarationOnlyWhenLodgedWithAParentReturn()
        {
            Assert.Equal("CMN.PRIBEZA.DIS.406041", Assert.Single(Validate(Statement("0200", "TrueAndCorrect"), false)).Code);
            Assert.Empty(Validate(Statement("0200", "TrueAndCorrect"), true));
        }

        [Fact]
        public void ValidatorCutsParameterValuesToTheConfiguredLength()
        {
            // Postcode 12345 also fails the check. With these constructor arguments both parameter
            // values are cut short: the postcode to 12 and the rule id to VR.
            ProcessMessageDocument finding = Assert.Single(new DIS2018Validator(20, 3, "EMPTY").ValidateReport(Statement("12345"), true));

            Assert.Equal(new[] { "VR", "12" }, finding.Parameters.Select(p => p.Value));
        }
    }
}
