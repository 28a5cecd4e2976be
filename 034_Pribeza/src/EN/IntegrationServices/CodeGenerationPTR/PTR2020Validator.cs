using System.Collections.Generic;
using Pribeza.EN.IntegrationServices;

namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
    public partial class PTR2020Validator
    {
        /// <summary>
        /// Static, so one cache is shared by every validator instance in the process; Dictionary is
        /// not thread-safe for concurrent writes.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, DataContracts.ProcessMessageDocument> _processMessageDocuments = new System.Collections.Generic.Dictionary<string, DataContracts.ProcessMessageDocument>();
    }
}
