namespace Pribeza.CD.Inbound.TRTAMI201902
{
    using System.Collections.Generic;
    using Pribeza.CD.Inbound.Shared;
    using Pribeza.EN.IntegrationServices.CodeGenerationTRTAMI;
    using DataContracts;
    using VaTS;

    /// <summary>
    /// Cross-form checks of a CGTS schedule against the TRTAMI 2019 return. No part of the project holds
    /// TRTAMI rules for CGTS schedules, so it has none and returns an empty list.
    /// </summary>
    internal class CrossFormValidatorCGTS : ICrossFormValidator
    {
        internal CrossFormValidatorCGTS(TRTAMI2019 report, BusinessDocument childDocument)
        {
        }

        public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
