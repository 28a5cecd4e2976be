using System;
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationCGNFT;
using Pribeza.EN.IntegrationServices.CodeGenerationCTR;
using Pribeza.EN.IntegrationServices.CodeGenerationPSS;
using Pribeza.EN.IntegrationServices.CodeGenerationRDTIS;
using Xunit;

namespace Pribeza.Tests
{
    public class CTR2020Tests
    {
        static readonly DateTime Start = new DateTime(2019, 7, 1), End = new DateTime(2020, 6, 30);

        static CTR2020 Return()
        {
            return new CTR2020 { RPIdentifierTFN = "123456782", RPStartDate = Start, RPEndDate = End };
        }

        [Fact]
        public void TheRdtisScheduleMustCarryTheReturnsTfnAndPeriod()
        {
            var matching = new RDTIS2020 { RPIdentifierTFN = "123456782", RPStartDate = Start, RPEndDate = End, RPOccurrenceIndex = 1 };
            var other = new RDTIS2020 { RPIdentifierTFN = "999999999", RPStartDate = Start.AddDays(1), RPEndDate = End, RPOccurrenceIndex = 1,
                GMContextCollection = new List<RDTIS2020.GMContext> { new RDTIS2020.GMContext { StartDate = Start, EndDate = End.AddDays(1), OccurrenceIndex = 2 } } };

            Assert.Empty(Service.CrossForm("CTR202002", Return(), "RDTIS", matching));
            List<ProcessMessageDocument> errors = Service.CrossForm("CTR202002", Return(), "RDTIS", other);
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.402009", "CMN.PRIBEZA.GEN.438000", "CMN.PRIBEZA.GEN.438001" }, errors.Select(e => e.Code));
            Assert.Equal("/xbrli:xbrl/xbrli:context[2]/xbrli:period/xbrli:endDate", errors[2].Location);
        }

        [Fact]
        public void ThePaymentSummaryPayersMustCarryTheReturnsTfnAndNoIndividualPaymentType()
        {
            var pss = new PSS2018 { RPPayerPSSeqNumContextCollection = new List<PSS2018.RPPayerPSSeqNumContext>
            {
                new PSS2018.RPPayerPSSeqNumContext { Id = "P1", Identifier = "123456782" },
                new PSS2018.RPPayerPSSeqNumContext { Id = "P2", Identifier = "999999999", PSS20 = 5m }
            } };

            List<ProcessMessageDocument> errors = Service.CrossForm("CTR202002", Return(), "PSS", pss);
            Assert.Equal(new[] { "CMN.PRIBEZA.PSS.000036", "CMN.PRIBEZA.PSS.000035" }, errors.Select(e => e.Code));
            Assert.Equal("xbrli:xbrl/xbrli:context[2]/xbrli:entity/xbrli:identifier", errors[0].Location);
        }

        [Fact]
        public void TheConsolidationScheduleMustShareTheReturnsPeriod()
        {
            Assert.Empty(Service.CrossForm("CTR202002", Return(), "CGNFT", new CGNFT2018 { RPStartDate = Start, RPEndDate = End, CGNFT6 = Start }));
            Assert.Equal(new[] { "CMN.PRIBEZA.CGNFT.000030", "CMN.PRIBEZA.CGNFT.000057" },
                Service.CrossForm("CTR202002", Return(), "CGNFT", new CGNFT2018 { RPStartDate = Start, RPEndDate = End.AddDays(-1), CGNFT6 = End.AddDays(1) }).Select(e => e.Code));
        }
    }
}
