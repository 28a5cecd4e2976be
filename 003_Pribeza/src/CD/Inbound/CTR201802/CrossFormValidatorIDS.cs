namespace Pribeza.CD.Inbound.CTR201802
{
    using System.Collections.Generic;
    using Pribeza.CD.Inbound.Shared;
    using Pribeza.EN.IntegrationServices.CodeGenerationCTR;
    using DataContracts;

    /// <summary>
    /// The cross-form checks between the company return and one IDS schedule, as the locator builds
    /// them. The project holds no per-schedule IDS rules for CTR 2018, so none are run.
    /// </summary>
    internal class CrossFormValidatorIDS : ICrossFormValidator
    {
        private CTR2018 ParentDocument { get; set; }
        private VaTS.BusinessDocument ChildDocument { get; set; }

        internal CrossFormValidatorIDS(CTR2018 report, VaTS.BusinessDocument childDocument)
        {
            this.ParentDocument = report;
            this.ChildDocument = childDocument;
        }

        public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
        {
            var response = new List<ProcessMessageDocument>();
            return response;
        }
    }
}
