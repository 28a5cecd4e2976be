namespace Pribeza.CD.Inbound.PTR202102
{
    using System.Collections.Generic;
    using Pribeza.CD.Inbound.Shared;
    using Pribeza.EN.IntegrationServices.CodeGenerationPTR;
    using DataContracts;
    using VaTS;

    /// <summary>
    /// Cross-form checks of an IDS schedule against the PTR 2021 return. No part of the project holds
    /// PTR rules for IDS schedules, so it has none and returns an empty list.
    /// </summary>
    internal class CrossFormValidatorIDS : ICrossFormValidator
    {
        internal CrossFormValidatorIDS(PTR2021 report, BusinessDocument childDocument)
        {
        }

        public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
