/*
 * Part of IDS2020Validator that adds one static cache mapping string keys to
 * ProcessMessageDocument objects.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    using System.Collections.Generic;
    using System.Runtime.ExceptionServices;
    using DataContracts;
    public partial class IDS2020Validator
    {
        /// <summary>
        /// Static, so every validator instance shares it; the default comparer matches keys
        /// ordinally and case-sensitively.
        /// </summary>
        private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();

    }

}
