/*
 * Adds a static, string-keyed map of ProcessMessageDocument objects to IDS2019Validator.
 */
using System.Collections.Generic;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    public partial class IDS2019Validator
    {
        /// <summary>
        /// Static, so every IDS2019Validator instance shares this one map.
        /// </summary>
        private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();
    }
}
