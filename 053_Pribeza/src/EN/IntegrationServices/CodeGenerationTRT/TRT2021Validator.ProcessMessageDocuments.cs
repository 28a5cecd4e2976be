/*
 * Gives the validator one string-keyed store of process message documents.
 */
using System.Collections.Generic;

using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
    public partial class TRT2021Validator
    {
        /// <summary>
        /// Keys are case-sensitive; all validator instances share this one dictionary.
        /// </summary>
        private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();
    }
}
