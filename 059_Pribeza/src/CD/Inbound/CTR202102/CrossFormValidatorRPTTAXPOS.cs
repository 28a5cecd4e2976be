namespace Pribeza.CD.Inbound.CTR202102
{
    using System.Collections.Generic;
    using Pribeza.CD.Inbound.Shared;
    using Pribeza.EN.IntegrationServices.CodeGenerationCTR;
    using DataContracts;
    using VaTS;

    /// <summary>
    /// The cross-form checks between the company return and one RPTTAXPOS schedule, as the locator builds
    /// them. The project holds no per-schedule RPTTAXPOS rules that fit CTR 2021, so none are run.
    /// </summary>
    internal class CrossFormValidatorRPTTAXPOS : ICrossFormValidator
    {
        private CTR2021 ParentDocument { get; }

        private BusinessDocument ChildDocument { get; }

        internal CrossFormValidatorRPTTAXPOS(CTR2021 report, BusinessDocument childDocument)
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
