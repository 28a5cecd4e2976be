namespace Pribeza.CD.Inbound.SMSFAR202102
{
    using System.Collections.Generic;
    using Pribeza.CD.Inbound.Shared;
    using Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR;
    using DataContracts;
    using VaTS;

    /// <summary>
    /// Cross-form checks of a CGT schedule against the SMSFAR 2021 return. No part of the project holds SMSFAR rules for CGT schedules, so it has none and
    /// returns an empty list.
    /// </summary>
    internal class CrossFormValidatorCGTS : ICrossFormValidator
    {
        internal CrossFormValidatorCGTS(SMSFAR2021 report, BusinessDocument childDocument)
        {
        }

        public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
