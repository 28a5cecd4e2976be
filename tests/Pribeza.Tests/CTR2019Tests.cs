using System.Collections.Generic;
using System.Linq;
using Pribeza.EN.IntegrationServices.CodeGenerationCTR;
using Pribeza.EN.IntegrationServices.CodeGenerationIDS;
using Pribeza.EN.IntegrationServices.CodeGenerationRDTIS;
using Pribeza.EN.IntegrationServices.CodeGenerationRPTTAXPOS;
using Xunit;

namespace Pribeza.Tests
{
    /// <summary>
    /// No CTR 2019 consumer exists, so the cross-form checks run on a CTR2019 set by hand.
    /// </summary>
    public class CTR2019Tests
    {
        static RPTTAXPOS2019 TaxPositions(string tfn, string categoryNumber)
        {
            return new RPTTAXPOS2019
            {
                RPIdentifierTFN = tfn,
                ReportableTaxPositionCategoryAAndBCollection = new List<RPTTAXPOS2019.ReportableTaxPositionCategoryAAndB> { new RPTTAXPOS2019.ReportableTaxPositionCategoryAAndB { RPTTAXPOS4 = categoryNumber } }
            };
        }

        [Fact]
        public void TheReportableTaxPositionsAndTheGlobalEntityStatusAreCheckedAgainstTheReturn()
        {
            // A significant global entity that must lodge a reportable tax position schedule.
            var report = new CTR2019 { RPIdentifierTFN = "123456782", CTR2 = 2019, CTR319 = true, CTR370 = true, CTR113 = 0m };

            Assert.Equal(new[] { "CMN.PRIBEZA.CTR.500003", "CMN.PRIBEZA.CTR.500002" },
                Service.ParentRules("CTR201902", report, ("IDS", new IDS2019 { IDS425 = true })).Select(e => e.Code));
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.402009", "CMN.PRIBEZA.CTR.500005" },
                Service.ParentRules("CTR201902", report, ("IDS", new IDS2019 { IDS425 = false }), ("RPTTAXPOS", TaxPositions("111111111", "2018A1"))).Select(e => e.Code));
            Assert.Empty(Service.ParentRules("CTR201902", report, ("IDS", new IDS2019 { IDS425 = false }), ("RPTTAXPOS", TaxPositions("123456782", "2019A1"))));
        }

        [Theory]
        [InlineData(" ", "CMN.PRIBEZA.GEN.001001")]
        [InlineData("123456789", "CMN.PRIBEZA.CTR.500007")]
        public void TheResearchScheduleNeedsARegistrationNumberOfEightCharactersAtMost(string registrationNumber, string code)
        {
            var report = new CTR2019 { RPIdentifierTFN = "123456782" };

            Assert.Equal(new[] { code }, Service.ParentRules("CTR201902", report, ("RDTIS", new RDTIS2018 { RDTIS2 = registrationNumber })).Select(e => e.Code));
            Assert.Empty(Service.ParentRules("CTR201902", report, ("RDTIS", new RDTIS2018 { RDTIS2 = "IR123456" })));
        }
    }
}
