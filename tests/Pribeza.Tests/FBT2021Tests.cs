/*
 * Checks that the FBT data contract can be read with DataContractSerializer from XML whose root,
 * namespace and element names match it. The read fills nested reporting-party sections and the
 * intermediary's declaration.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Pribeza.EN.IntegrationServices.CodeGenerationFBT2021;
using Xunit;

namespace Pribeza.Tests
{
    public class FBT2021Tests
    {
        /// <summary>
        /// The FBT XML contract reads the reporting party's sections in their order and the
        /// intermediary's declaration.
        /// </summary>
        [Fact]
        public void TheXmlContractReadsTheSectionsOfEachParty()
        {
            const string xml = @"<FBT xmlns='http://www.sbr.gov.au/pribeza/fbt'>
  <RP>
    <CurrentEmployer><OrganisationNameDetailsOrganisationalNameT>Employer Co</OrganisationNameDetailsOrganisationalNameT></CurrentEmployer>
    <ReturnCalculationDetails><FringeBenefitsTaxPayableA>470.50</FringeBenefitsTaxPayableA></ReturnCalculationDetails>
    <Housing><RemunerationFringeBenefitsBenefitGrossTaxableA>900</RemunerationFringeBenefitsBenefitGrossTaxableA></Housing>
    <Declaration><StatementTypeC>TrueAndCorrect</StatementTypeC><StatementAcceptedI>true</StatementAcceptedI></Declaration>
  </RP>
  <INT><Declaration><StatementTypeC>TrueAndCorrect</StatementTypeC></Declaration></INT>
</FBT>";
            FBT fbt;
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                // DataContractSerializer expects members in their declared order and skips
                // elements it meets out of place, so reordering these elements can leave
                // properties unset instead of failing.
                fbt = (FBT)new DataContractSerializer(typeof(FBT)).ReadObject(stream);
            }

            Assert.Equal("Employer Co", fbt.RP.CurrentEmployer.OrganisationNameDetailsOrganisationalNameT);
            // The text 470.50 is read as a decimal and compared by value.
            Assert.Equal(470.50m, fbt.RP.ReturnCalculationDetails.FringeBenefitsTaxPayableA);
            Assert.Equal(900m, fbt.RP.Housing.RemunerationFringeBenefitsBenefitGrossTaxableA);
            Assert.True(fbt.RP.Declaration.StatementAcceptedI);
            Assert.Equal("TrueAndCorrect", fbt.INT.Declaration.StatementTypeC);
        }
    }
}
