namespace Pribeza.CD.Inbound.SMSFAR202102
{
    using System.Collections.Generic;
    using Pribeza.CD.Inbound.Shared;
    using Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR;
    using DataContracts;
    using VaTS;

    /// <summary>
    /// Cross-form checks of a family trust election schedule against the SMSFAR 2021 return. The 2020 return's FTER rules read members that the FTER 2021 report (held by the lodgement service) does not have, so it has none and
    /// returns an empty list.
    /// </summary>
    internal class CrossFormValidatorFTER : ICrossFormValidator
    {
        internal CrossFormValidatorFTER(SMSFAR2021 report, BusinessDocument childDocument)
        {
        }

        public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
