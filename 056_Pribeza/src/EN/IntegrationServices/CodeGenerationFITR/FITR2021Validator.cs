/*
 * Declares a static dictionary, shared across the partial validator class, that maps string keys
 * to process message documents.
 */
using System.Collections.Generic;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFITR
{
    public partial class FITR2021Validator
    {
        private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();
    }
}
