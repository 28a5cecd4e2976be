namespace Pribeza.CD.Inbound.TRTAMI202002
{
    using System.Collections.Generic;
    using Pribeza.CD.Inbound.Shared;
    using Pribeza.EN.IntegrationServices.CodeGenerationTRTAMI;
    using DataContracts;
    using VaTS;

    /// <summary>
    /// Cross-form checks of a RS schedule against the TRTAMI 2020 return. No part of the project holds
    /// TRTAMI rules for RS schedules, so it has none and returns an empty list.
    /// </summary>
    internal class CrossFormValidatorRS : ICrossFormValidator
    {
        internal CrossFormValidatorRS(TRTAMI2018 report, BusinessDocument childDocument)
        {
        }

        public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
