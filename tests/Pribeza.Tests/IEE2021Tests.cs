using System;
using Pribeza.EN.IntegrationServices.CodeGenerationIEE;
using Xunit;

namespace Pribeza.Tests
{
    /// <summary>
    /// No file holds the IEE 2021 XML consumer, and the project holds no IEE 2021 rule.
    /// </summary>
    public class IEE2021Tests
    {
        [Fact]
        public void TheServiceFindsTheValidatorByTheNamesItBuilds()
        {
            // CSharpValidation: IEE from 2021 keeps its year, assembly Pribeza.CD.Inbound.IEE202102,
            // and, with an intermediary, the (report, bool) ValidateReport for a standalone IEE.
            var validator = Service.Validator<IEE2021Validator>("Pribeza.CD.Inbound.IEE202102");

            Assert.Empty(validator.ValidateReport(new IEE2021 { IntCollectionExists = true }, true));
        }
    }
}
