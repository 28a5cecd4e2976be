/*
 * Adds to the partial validator class one static, shared dictionary of process message documents
 * keyed by string.
 */
using System.Collections.Generic;
using VaTS;
using Pribeza.CD.Inbound.Shared;

namespace Pribeza.EN.IntegrationServices.CodeGenerationTRTAMI
{
    public partial class TRTAMI2019Validator
    {
        private static Dictionary<string, DataContracts.ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, DataContracts.ProcessMessageDocument>();
    }
}
