namespace Pribeza.CD.Inbound.FITR202102
{
    using System.Collections.Generic;

    using Pribeza.CD.Inbound.Shared;
    using Pribeza.EN.IntegrationServices.CodeGenerationFITR;

    /// <summary>
    /// Cross-checks the FITR return against a CGT schedule lodged with it. No part of the project
    /// holds FITR rules for a CGT schedule (the parent rule 434034 only asks that one is present),
    /// so it has none and returns an empty list.
    /// </summary>
    internal class CrossFormValidatorCGTS : ICrossFormValidator
    {
        private FITR2021 ParentDocument { get; }

        /// <summary>
        /// The CGT schedule, cast from the child document's consumed report.
        /// </summary>
        private Pribeza.EN.IntegrationServices.CodeGenerationCGTS.CGTS2018 ChildDocument { get; }

        /// <summary>
        /// The cast throws if the consumed report is not a CGTS2018.
        /// </summary>
        internal CrossFormValidatorCGTS(FITR2021 report, VaTS.BusinessDocument childDocument)
        {
            this.ParentDocument = report;
            this.ChildDocument = (Pribeza.EN.IntegrationServices.CodeGenerationCGTS.CGTS2018)childDocument.ConsumedReport;
        }

        public IEnumerable<DataContracts.ProcessMessageDocument> ValidateCrossFormRules()
        {
            return new List<DataContracts.ProcessMessageDocument>();
        }
    }
}
