using System;
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationFTER;
using Pribeza.EN.IntegrationServices.CodeGenerationTRT;
using VaTS;
using Xunit;

namespace Pribeza.Tests
{
    public class TRT2019Tests
    {
        /// <summary>
        /// The cross-form checks as the service builds them (no TRT 2019 consumer exists, so the
        /// report is made here). VR.PRIBEZA.TRT.432017: a family trust election or revocation code
        /// needs an FTER schedule.
        /// </summary>
        [Fact]
        public void CrossFormNeedsAnFterScheduleForAnElectionCode()
        {
            Type type = Type.GetType("Pribeza.CD.Inbound.TRT201902.CrossFormValidator, Pribeza.CD.Inbound.TRT201902", true);
            Func<BusinessDocumentCollection, List<ProcessMessageDocument>> run = schedules => (List<ProcessMessageDocument>)type.GetMethod("ValidateCrossFormRules")
                .Invoke(Activator.CreateInstance(type, new TRT2019 { TRT29 = "V" }, schedules), null);

            ProcessMessageDocument finding = Assert.Single(run(null));
            Assert.Equal("CMN.PRIBEZA.GEN.432017", finding.Code);
            Assert.Equal("V", finding.Parameters.Single(p => p.Name == "TRT29").Value);
            Assert.Empty(run(new BusinessDocumentCollection { new BusinessDocument { DocumentName = "FTER", ConsumedReport = new FTER2018() } }));
        }
    }
}
