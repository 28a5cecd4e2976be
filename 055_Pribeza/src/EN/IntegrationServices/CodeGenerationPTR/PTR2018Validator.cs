/*
 * Adds to PTR2018Validator one static dictionary of ProcessMessageDocument entries keyed by
 * string, shared across all instances.
 */
using Pribeza.CD.Inbound.Shared;
using DataContracts;
using System.Collections.Generic;
using VaTS;

namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
    public partial class PTR2018Validator
    {
        private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();
    }
}
