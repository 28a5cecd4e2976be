namespace Pribeza.CD.Inbound.TRTAMI202002
{
    using System.Collections.Generic;
    using Pribeza.CD.Inbound.Shared;
    using Pribeza.EN.IntegrationServices.CodeGenerationTRTAMI;
    using DataContracts;
    using VaTS;

    /// <summary>
    /// Cross-form checks of a PSS schedule against the TRTAMI 2020 return. No part of the project holds
    /// TRTAMI rules for PSS schedules, so it has none and returns an empty list.
    /// </summary>
    internal class CrossFormValidatorPSS : ICrossFormValidator
    {
        internal CrossFormValidatorPSS(TRTAMI2018 report, BusinessDocument childDocument)
        {
        }

        public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
