/*
 * Gives the partial validator class one shared map from string keys to process message documents.
 */
using Pribeza.EN.IntegrationServices.CodeGenerationPTR;
using DataContracts;
using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
    public partial class PTR2021Validator
    {
        /// <summary>
        /// Because the field is static, every instance of the class shares this single dictionary.
        /// </summary>
        private static Dictionary<string, DataContracts.ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, DataContracts.ProcessMessageDocument>();
    }
}
