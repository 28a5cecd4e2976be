using System.Linq;
using Pribeza.EN.IntegrationServices.CodeGenerationPTR;
using Xunit;

namespace Pribeza.Tests
{
    public class PTR2020Tests
    {
        /// <summary>
        /// No part holds a PTR 2020 Consume, so the return is built by hand; the locator and the
        /// PSS and RS rules ported from 2019 read it.
        /// </summary>
        [Fact]
        public void PaymentSummaryAndRentalSchedulesAreCheckedAgainstTheReturn()
        {
            var report = new PTR2020 { RPIdentifierTFN = "123456782", PTR6 = "Smith Partners" };

            Assert.Equal("CMN.PRIBEZA.PSS.000035", Assert.Single(Service.CrossForm("PTR202002", report, "PSS", PTR2019Tests.Payer("123456782", 50))).Code);
            Assert.Empty(Service.CrossForm("PTR202002", report, "PSS", PTR2019Tests.Payer("123456782", null)));
            Assert.Equal(new[] { "CMN.PRIBEZA.RS.000137", "CMN.PRIBEZA.GEN.430082", "CMN.PRIBEZA.GEN.402009" },
                Service.CrossForm("PTR202002", report, "RS", PTR2019Tests.Rental("111111111", "Smith Partners", 53)).Select(e => e.Code));

            report.PTR78 = 300;
            Assert.Empty(Service.CrossForm("PTR202002", report, "RS", PTR2019Tests.Rental("123456782", "Smith Partners", 52)));
        }
    }
}
