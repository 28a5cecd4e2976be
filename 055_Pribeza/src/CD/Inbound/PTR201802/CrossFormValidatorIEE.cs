namespace Pribeza.CD.Inbound.PTR201802
{
    using System.Collections.Generic;
    using Pribeza.CD.Inbound.Shared;
    using Pribeza.EN.IntegrationServices.CodeGenerationPTR;
    using DataContracts;
    using VaTS;

    /// <summary>
    /// Cross-form checks of an IEE schedule against the PTR 2018 return. No part of the project holds
    /// PTR rules for IEE schedules, so it has none and returns an empty list.
    /// </summary>
    internal class CrossFormValidatorIEE : ICrossFormValidator
    {
        internal CrossFormValidatorIEE(PTR2018 report, BusinessDocument childDocument)
        {
        }

        public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
