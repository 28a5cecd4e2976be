using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationIDS;
using Pribeza.EN.IntegrationServices.CodeGenerationTRT;
using VaTS;
using Xunit;

namespace Pribeza.Tests
{
    public class TRT2020Tests
    {
        const string Assembly = "Pribeza.CD.Inbound.TRT202002";

        static TRT2020 Trust()
        {
            return new TRT2020 { RPIdentifierTFN = "123456782", RPStartDate = new DateTime(2019, 7, 1), RPEndDate = new DateTime(2020, 6, 30), TRT487 = true };
        }

        static BusinessDocument Ids(bool smallBusiness, DateTime end)
        {
            return new BusinessDocument { DocumentName = "IDS", ConsumedReport = new IDS2020 { RPIdentifierTFN = "123456782", IDS425 = smallBusiness, RPStartDate = new DateTime(2019, 7, 1), RPEndDate = end, RPOccurrenceIndex = 1 } };
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432797: a significant global entity's IDS must not answer the small
        /// business question true.
        /// </summary>
        [Fact]
        public void CrossFormChecksTheSignificantGlobalEntityAnswerOnTheIds()
        {
            Type type = Type.GetType("Pribeza.CD.Inbound.TRT202002.CrossFormValidator, " + Assembly, true);
            Func<BusinessDocument, List<ProcessMessageDocument>> run = ids => (List<ProcessMessageDocument>)type.GetMethod("ValidateCrossFormRules")
                .Invoke(Activator.CreateInstance(type, Trust(), new BusinessDocumentCollection { ids }), null);

            Assert.Contains(run(Ids(true, new DateTime(2020, 6, 30))), e => e.Code == "CMN.PRIBEZA.TRT.432797");
            Assert.DoesNotContain(run(Ids(false, new DateTime(2020, 6, 30))), e => e.Code == "CMN.PRIBEZA.TRT.432797");
        }

        /// <summary>
        /// The ported locator starts the IDS schedule's validator; its period rule reports each
        /// context whose end date differs from the return's, under the GEN rule identifier.
        /// </summary>
        [Fact]
        public void TheLocatorRunsTheIdsScheduleChecks()
        {
            Type locator = Type.GetType("Pribeza.CD.Inbound.TRT202002.CrossFormLocator, " + Assembly, true);
            Type validator = Type.GetType("Pribeza.CD.Inbound.Shared.ICrossFormValidator, " + Assembly, true);
            Func<BusinessDocument, List<ProcessMessageDocument>> run = ids => (List<ProcessMessageDocument>)validator.GetMethod("ValidateCrossFormRules", new Type[] { })
                .Invoke(locator.GetMethod("LocateCrossFormValidatorFor", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { ids, Trust() }), null);

            ProcessMessageDocument finding = Assert.Single(run(Ids(false, new DateTime(2020, 5, 31))));
            Assert.Equal("CMN.PRIBEZA.GEN.438001", finding.Code);
            Assert.Equal("VR.PRIBEZA.GEN.438001", finding.Parameters.Single(p => p.Name == "RuleIdentifier").Value);
            Assert.Empty(run(Ids(false, new DateTime(2020, 6, 30))));
        }
    }
}
