/*
 * Tests the CGNFT 2018 validator on reports built directly as objects, because no consumer reads
 * this form. Notification fills in one reporting party and one CP context. Codes fetches the
 * validator through the service by its full form name and returns the codes it reports, with the
 * standalone flag chosen by each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pribeza.EN.IntegrationServices.CodeGenerationCGNFT;
using Xunit;

namespace Pribeza.Tests
{
    public class CGNFT2018Tests
    {
        static CGNFT2018 Notification(string abn, DateTime? consolidation, DateTime? entry = null)
        {
            return new CGNFT2018
            {
                RPExists = true,
                RPCount = 1,
                RPOccurrenceIndex = 1,
                RPIdentifierABN = abn,
                CGNFT6 = consolidation,
                CPContextCollection = new List<CGNFT2018.CPContext> { new CGNFT2018.CPContext { Id = "CP1", Exists = true, CGNFT14 = entry } }
            };
        }

        static List<string> Codes(CGNFT2018 report, bool isStandalone)
        {
            // No consumer of CGNFT exists: the validator is reached by the name the service builds.
            var validator = Service.Validator<CGNFT2018Validator>("Pribeza.CD.Inbound.CGNFT201802");
            return validator.ValidateReport(report, isStandalone).Select(m => m.Code).ToList();
        }

        [Fact]
        public void ValidatorChecksTheHeadCompanyAbn()
        {
            // The two numbers differ only in their last digit; the first is expected to fail the
            // head company ABN check and the second to pass it.
            Assert.Contains("CMN.PRIBEZA.CGNFT.000001", Codes(Notification("51824753557", null), true));
            Assert.DoesNotContain("CMN.PRIBEZA.CGNFT.000001", Codes(Notification("51824753556", null), true));
        }

        [Fact]
        public void TheConsolidationDateIsForbiddenStandaloneAndRequiredWithTheHeadCompanysReturn()
        {
            var date = new DateTime(2018, 1, 1);
            // When the form stands alone, a consolidation date is itself flagged; when it is
            // lodged with the head company's return, its absence is flagged instead.
            Assert.Contains("CMN.PRIBEZA.CGNFT.000009", Codes(Notification("51824753556", date), true));
            Assert.DoesNotContain("CMN.PRIBEZA.CGNFT.000009", Codes(Notification("51824753556", null), true));
            Assert.Contains("CMN.PRIBEZA.CGNFT.000052", Codes(Notification("51824753556", null), false));
            Assert.DoesNotContain("CMN.PRIBEZA.CGNFT.000052", Codes(Notification("51824753556", date), false));
        }

        [Fact]
        public void AMemberMustNotJoinBeforeTheConsolidationDate()
        {
            var date = new DateTime(2018, 1, 1);
            // An entry date one day before the consolidation date is flagged, while an entry on
            // the same day is accepted.
            Assert.Contains("CMN.PRIBEZA.CGNFT.000055", Codes(Notification("51824753556", date, date.AddDays(-1)), false));
            Assert.DoesNotContain("CMN.PRIBEZA.CGNFT.000055", Codes(Notification("51824753556", date, date), false));
        }
    }
}
