using System;
using System.Collections.Generic;
using DataContracts;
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
            Type validatorType = Type.GetType("Pribeza.EN.IntegrationServices.CodeGenerationIEE.IEE2021Validator, Pribeza.CD.Inbound.IEE202102");
            object validator = Activator.CreateInstance(validatorType, new object[] { 20, 4096, "EMPTY" }, new object[] { });
            var report = new IEE2021 { IntCollectionExists = true };

            Assert.Null(validatorType.GetMethod("ValidateReport", new[] { typeof(IEE2021) }));
            var messages = (List<ProcessMessageDocument>)validatorType.GetMethod("ValidateReport", new[] { typeof(IEE2021), typeof(bool) }).Invoke(validator, new object[] { report, report.IntCollectionExists });
            Assert.Empty(messages);
        }
    }
}
