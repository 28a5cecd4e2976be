using Pribeza.EN.BusinessServices;
using Pribeza.EN.CodeGenerationComponents;
using Pribeza.EN.ECOMDataServices;
using Pribeza.EN.Integration.IntegrationsCommon;
using Pribeza.EN.IntegrationServices.CodeGenerationComponents;
using Pribeza.EN.Repository.DataLayer;
using DataContracts;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Net.Security;
using Pribeza.EN.Entities;
using Pribeza.EN.BusinessEntities;
using Pribeza.EN.Utility;
using Microsoft.CSharp.RuntimeBinder;
using Pribeza.EN.CodeGenerationComponents.IDS201702Validator;
namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    public partial class IDS2017Validator
    {

        /// <summary>
        /// One store shared by every validator instance for the life of the process. Keys use the
        /// default case-sensitive ordinal comparison, and a null key throws. Add with an existing
        /// key throws, while the indexer replaces the entry.
        /// </summary>
        private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();
    }
}
