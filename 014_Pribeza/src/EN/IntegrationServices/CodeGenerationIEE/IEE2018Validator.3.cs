using System.Collections.Generic;
using Helpers;
using DataContracts;
using System.Xml.Serialization;
using Pribeza.EN.IntegrationServices.Common;
using Pribeza.EN.IntegrationServices.Common.Resolver;
using Pribeza.EN.IntegrationServices.Common.Persistance;
using Pribeza.EN.IntegrationServices.DataContracts;
using Pribeza.EN.IntegrationServices.DataContracts.Json.Metadata;
using DataContracts.Metadata;
using DataContracts.Metadata.Contexts;
using DataContracts.Metadata.Taxonomies;
using DataContracts.Metadata.Taxonomies.Concepts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIEE
{
    public partial class IEE2018Validator
    {
        /// <summary>
        /// Static, so every IEE2018Validator instance and every validation in the process shares
        /// this one map. Entries stay until removed, and adding an existing string key again
        /// throws.
        /// </summary>
        private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();
    }
}
