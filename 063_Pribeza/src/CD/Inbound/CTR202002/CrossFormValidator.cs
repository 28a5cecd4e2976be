namespace Pribeza.CD.Inbound.CTR202002
{
    using System.Collections.Generic;
    using Pribeza.EN.IntegrationServices.CodeGenerationCTR;
    using VaTS;

    /// <summary>
    /// The cross-form checks the service runs over a CTR 2020 lodgement: the return and all its
    /// schedules at once. The project holds no such rules that read what CTR2020 carries (the
    /// per-schedule checks are found through the CrossFormLocator), so none are run.
    /// </summary>
    internal class CrossFormValidator
    {
        private CTR2020 ParentDocument { get; }

        private BusinessDocumentCollection ChildDocuments { get; }

        public CrossFormValidator(CTR2020 report, BusinessDocumentCollection childDocuments)
        {
            ParentDocument = report;
            ChildDocuments = childDocuments ?? new BusinessDocumentCollection();
        }

        public List<DataContracts.ProcessMessageDocument> ValidateCrossFormRules()
        {
            return new List<DataContracts.ProcessMessageDocument>();
        }
    }
}
