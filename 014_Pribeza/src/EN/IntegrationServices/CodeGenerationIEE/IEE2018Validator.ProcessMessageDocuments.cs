/*
 * Holds a single static dictionary that maps string keys to ProcessMessageDocument objects for the
 * validator.
 */
using System.Collections.Generic;
using DataContracts;
using System.Xml.Serialization;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIEE
{
    public partial class IEE2018Validator
    {
        /// <summary>
        /// Shared by all validator instances; it starts empty, and its string keys compare
        /// case-sensitively by default.
        /// </summary>
        private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();
    }
}
