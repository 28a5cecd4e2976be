/*
 * Declares part of the SMSFAR2021 validator, holding a string-keyed map of process messages.
 */
using Pribeza.CD.Inbound.SMSFAR202102;
using System.Collections.Generic;
using VaTS;

namespace Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR
{
    public partial class SMSFAR2021Validator
    {
        /// <summary>
        /// Static, so a single dictionary is shared by every instance.
        /// </summary>
        static Dictionary<string, DataContracts.ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, DataContracts.ProcessMessageDocument>();
    }
}
