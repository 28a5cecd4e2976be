namespace Pribeza.CD.Inbound.SMSFAR202102
{
    using System.Collections.Generic;
    using Pribeza.CD.Inbound.Shared;
    using Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR;
    using DataContracts;
    using VaTS;

    /// <summary>
    /// Cross-form checks of a payment summary schedule against the SMSFAR 2021 return. No part of the project holds SMSFAR rules for payment summary schedules, so it has none and
    /// returns an empty list.
    /// </summary>
    internal class CrossFormValidatorPSS : ICrossFormValidator
    {
        internal CrossFormValidatorPSS(SMSFAR2021 report, BusinessDocument childDocument)
        {
        }

        public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
