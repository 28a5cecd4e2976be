namespace Pribeza.CD.Inbound.PTR202102
{
    using System.Collections.Generic;
    using Pribeza.CD.Inbound.Shared;
    using Pribeza.EN.IntegrationServices.CodeGenerationPTR;
    using DataContracts;
    using VaTS;

    /// <summary>
    /// Cross-form checks of an IEE schedule against the PTR 2021 return. No part of the project holds
    /// PTR rules for IEE schedules, so it has none and returns an empty list.
    /// </summary>
    internal class CrossFormValidatorIEE : ICrossFormValidator
    {
        internal CrossFormValidatorIEE(PTR2021 report, BusinessDocument childDocument)
        {
        }

        public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
