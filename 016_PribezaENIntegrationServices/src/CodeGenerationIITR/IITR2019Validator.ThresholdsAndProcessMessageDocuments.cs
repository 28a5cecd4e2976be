/*
 * Declares fixed decimal thresholds and a string-keyed store of process message documents for the
 * partial validator class.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationIITR
{
    using System.Collections.Generic;

    public partial class IITR2019Validator
    {
        private static readonly decimal SlsUntaxedPlanCapThreshold = 1480000M;

        private static readonly decimal SlsLifetimeCapThreshold = 205000M;

        private static readonly decimal EtpCapForLifeDeathBenefitThreshold = 205000M;

        /// <summary>
        /// Static and not readonly, so every validator instance shares this one dictionary, which
        /// starts empty.
        /// </summary>
        private static Dictionary<string, DataContracts.ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, DataContracts.ProcessMessageDocument>();
    }
}
