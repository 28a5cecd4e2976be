using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationCGTS;
using Pribeza.EN.IntegrationServices.CodeGenerationFITR;
using Pribeza.EN.IntegrationServices.CodeGenerationLS;
using Pribeza.EN.IntegrationServices.CodeGenerationPSS;
using Xunit;

namespace Pribeza.Tests
{
    public class FITR2021Tests
    {
        static FITR2021 Consumed()
        {
            List<ProcessMessageDocument> errors;
            return new FITR2021Consumer().Consume(FITR2018Tests.Fitr().Document(), false, out errors);
        }

        [Fact]
        public void TheServiceConsumesTheFundReturnAndValidatesIt()
        {
            List<ProcessMessageDocument> messages;
            var report = (FITR2021)FITR2018Tests.ConsumeAsTheService("2021", FITR2018Tests.Fitr().Document(), out messages);

            Assert.Empty(messages);
            Assert.Equal("123456782", report.RPIdentifierTFN);
            Assert.Equal(2018, report.FITR1);
            Assert.Equal("Smith Super Fund", report.FITR6);
            Assert.Equal("51824753556", report.FITR7);
            Assert.Equal(12000m, report.FITR23);
            Assert.Equal(new[] { "A", "B" }, report.FITR204Collection);
            Assert.Equal(700m, report.FITR32);
            Assert.Equal(1000m, report.FITR47);
            Assert.Equal(400m, report.FITR71);
            Assert.Equal(300m, report.FITR72);
            Assert.Equal(80000m, report.FITR76);
            Assert.Equal(30000m, report.FITR207);
            FITR2021.Transferee transferee = Assert.Single(report.TransfereeCollection);
            Assert.Equal("Other Fund", transferee.FITR85);
            Assert.Equal("11223491505", transferee.FITR86);
            Assert.Equal(500m, transferee.FITR87);
        }

        [Fact]
        public void ValidationModeRunsTheTupleChecks()
        {
            List<ProcessMessageDocument> errors;
            new FITR2021Consumer().Consume(FITR2018Tests.Fitr("P").Document(), true, out errors);

            ProcessMessageDocument error = Assert.Single(errors);
            Assert.Equal("CMN.PRIBEZA.GEN.438006", error.Code);
            Assert.Equal("/xbrli:xbrl/tns:Transferee[1]/tns:OrganisationNameDetails[1]/tns:OrganisationNameDetails.OrganisationalName.Text", error.Location);
        }

        [Fact]
        public void TheReturnsAmountsAskForTheSchedules()
        {
            var report = new FITR2021 { FITR23 = 10001, FITR76 = 60000, FITR207 = 40001, FITR32 = 1 };

            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.434034", "CMN.PRIBEZA.GEN.434085", "CMN.PRIBEZA.GEN.434044" }, FITR2018Tests.ParentRules("2021", report).Select(e => e.Code));
            Assert.Empty(FITR2018Tests.ParentRules("2021", report, "CGTS", "LS", "PSS"));
            Assert.Empty(FITR2018Tests.CrossForm("2021", "CGTS", new CGTS2018(), report));
        }

        [Fact]
        public void TheLossesScheduleIsCheckedAgainstTheReturn()
        {
            var report = Consumed();
            LS2017 other = FITR2018Tests.Losses("11223491505", "Other Fund", "80001", "1");
            other.RPIdentifierTFN = "111111111";

            Assert.Empty(FITR2018Tests.CrossForm("2021", "LS", FITR2018Tests.Losses("51824753556", "Smith Super Fund", "80000", "30000"), report));
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.402009", "CMN.PRIBEZA.GEN.402010", "CMN.PRIBEZA.GEN.428045", "CMN.PRIBEZA.GEN.434086", "CMN.PRIBEZA.GEN.434087" },
                FITR2018Tests.CrossForm("2021", "LS", other, report).Select(e => e.Code));
        }

        [Fact]
        public void EachPayerIsCheckedAgainstTheReturnAndAMismatchNamesItsOwnContext()
        {
            var report = Consumed();

            Assert.Empty(FITR2018Tests.CrossForm("2021", "PSS", FITR2018Tests.Payers("123456782"), report));
            ProcessMessageDocument mismatch = Assert.Single(FITR2018Tests.CrossForm("2021", "PSS", FITR2018Tests.Payers("111111111"), report));
            Assert.Equal("CMN.PRIBEZA.PSS.000036", mismatch.Code);
            // P2 is the instance's third context.
            Assert.Equal("xbrli:xbrl/xbrli:context[3]/xbrli:entity/xbrli:identifier", mismatch.Location);
        }

        [Fact]
        public void APaymentSummaryWithoutPayersIsNotComparedWithTheGrossPayments()
        {
            var report = new FITR2021 { RPIdentifierTFN = "123456782" };

            Assert.Empty(FITR2018Tests.CrossForm("2021", "PSS", new PSS2018(), report));
            Assert.Equal("CMN.PRIBEZA.GEN.434046", Assert.Single(FITR2018Tests.CrossForm("2021", "PSS", FITR2018Tests.Payers("123456782"), report)).Code);
        }
    }
}
