namespace Pribeza.CD.Inbound.TRTAMI201802
{
    using System.Collections.Generic;
    using Pribeza.CD.Inbound.Shared;
    using Pribeza.EN.IntegrationServices.CodeGenerationTRTAMI;
    using DataContracts;
    using VaTS;

    /// <summary>
    /// Cross-form checks of a IDS schedule against the TRTAMI 2018 return. No part of the project holds
    /// TRTAMI rules for IDS schedules, so it has none and returns an empty list.
    /// </summary>
    internal class CrossFormValidatorIDS : ICrossFormValidator
    {
        internal CrossFormValidatorIDS(TRTAMI2018 report, BusinessDocument childDocument)
        {
        }

        public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
