using System.Collections.Generic;
using DataContracts;
using Pribeza.CD.Inbound.Shared;
using Pribeza.EN.IntegrationServices.CodeGenerationTRT;
using VaTS;

namespace Pribeza.CD.Inbound.TRT202102
{
    /// <summary>
    /// The TRTAMIS schedule's cross-form validator that the locator names. No part of the project holds
    /// TRTAMIS rules against a TRT 2021 return, so it has none.
    /// </summary>
    internal class CrossFormValidatorTRTAMIS : ICrossFormValidator
    {
        private TRT2021 ParentDocument { get; }
        private BusinessDocument ChildDocument { get; }

        internal CrossFormValidatorTRTAMIS(TRT2021 report, BusinessDocument childDocument)
        {
            ParentDocument = report;
            ChildDocument = childDocument;
        }

        public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
