using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationPTR;
using SBRLibrary;
using Xunit;

namespace Pribeza.Tests
{
    public class PTR2020Tests
    {
        static Instance Rental(string weeksRented)
        {
            return new Instance("http://www.sbr.gov.au/pribeza/rs")
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Smith Partners")
                .Fact("RP", "RealEstateProperty.RentalWeeks.Count", weeksRented);
        }

        static List<ResponseModel.MessageItem> Lodged(Instance rental, Instance payers)
        {
            return SBRClient.Program.ValidateLodgement(new[] { "2020", "PTR=" + PTR2019Tests.Ptr().Save(), "RS=" + rental.Save(), "PSS=" + payers.Save() }).Response.MessageList;
        }

        /// <summary>
        /// From the start: 53 weeks rented gives RS.000137 and a second payer with another TFN
        /// gives PSS.000036 at that payer's own context (the schedule's third); schedules that
        /// agree with the return give nothing.
        /// </summary>
        [Fact]
        public void TheStartChecksTheSchedulesAgainstThePartnershipReturn()
        {
            List<ResponseModel.MessageItem> broken = Lodged(Rental("53"), FITR2018Tests.PayersInstance("876543210"));

            Assert.Equal(new[] { "CMN.PRIBEZA.RS.000137", "CMN.PRIBEZA.PSS.000036" }, broken.Select(m => m.MessageEventItemShortDescription.Split(' ')[0]));
            Assert.Contains("Location: /xbrli:xbrl/xbrli:context[3]/xbrli:entity/xbrli:identifier", broken[1].MessageEventItemDetailedDescription);
            Assert.Empty(Lodged(Rental("52"), FITR2018Tests.PayersInstance("123456782")));
        }

        [Fact]
        public void ValidationModeRunsTheDeclarationCheck()
        {
            List<ProcessMessageDocument> errors;
            new PTR2020Consumer().Consume(PTR2019Tests.Ptr("Other").Document(), true, out errors);

            ProcessMessageDocument error = Assert.Single(errors);
            Assert.Equal("CMN.PRIBEZA.GEN.438062", error.Code);
            Assert.Equal("/xbrli:xbrl/tns:Declaration[1]/tns:Declaration.StatementType.Code", error.Location);
        }

        /// <summary>
        /// A partnership identified by ABN whose name is not a current main name (MTR) leaves its
        /// TFN and PTR6 out: the rental schedule's TFN and name then differ, not throw.
        /// </summary>
        [Fact]
        public void AReturnWithoutTfnOrMainNameDiffersFromTheRentalSchedule()
        {
            Instance ptr = PTR2019Tests.Ptr();
            foreach (var identifier in ptr.Xml.Descendants(Instance.Xbrli + "identifier"))
                identifier.SetAttributeValue("scheme", "http://www.pribeza.gov.au/abn");
            ptr.Xml.Descendants().First(e => e.Name.LocalName == "OrganisationNameDetails.OrganisationalNameType.Code").Value = "MTR";

            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.402009", "CMN.PRIBEZA.RS.000150" },
                Service.CrossFormFindings(2020, ("PTR", ptr), ("RS", Rental("52"))).Select(e => e.ErrorCode));
        }
    }
}
