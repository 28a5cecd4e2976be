namespace Pribeza.CD.Inbound.CTR202002
{
    using System.Collections.Generic;
    using Pribeza.CD.Inbound.Shared;
    using Pribeza.EN.IntegrationServices.CodeGenerationCTR;
    using VaTS;

    /// <summary>
    /// The cross-form checks between the company return and one LS schedule, as the locator builds
    /// them. The project holds no per-schedule LS rules that read what CTR2020 carries, so none are
    /// run.
    /// </summary>
    class CrossFormValidatorLS : ICrossFormValidator
    {
        private CTR2020 ParentDocument { get; }

        private BusinessDocument ChildDocument { get; }

        internal CrossFormValidatorLS(CTR2020 report, BusinessDocument childDocument)
        {
            ParentDocument = report;
            ChildDocument = childDocument;
        }

        public IEnumerable<DataContracts.ProcessMessageDocument> ValidateCrossFormRules()
        {
            return new List<DataContracts.ProcessMessageDocument>();
        }
    }
}
