namespace Pribeza.CD.Inbound.TRTAMI201802
{
    using System.Collections.Generic;
    using Pribeza.CD.Inbound.Shared;
    using Pribeza.EN.IntegrationServices.CodeGenerationTRTAMI;
    using DataContracts;
    using VaTS;

    /// <summary>
    /// Cross-form checks of a CGTS schedule against the TRTAMI 2018 return. No part of the project holds
    /// TRTAMI rules for CGTS schedules, so it has none and returns an empty list.
    /// </summary>
    internal class CrossFormValidatorCGTS : ICrossFormValidator
    {
        internal CrossFormValidatorCGTS(TRTAMI2018 report, BusinessDocument childDocument)
        {
        }

        public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
