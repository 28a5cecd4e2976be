/*
 * Adds to the partial IDS2017Validator class one static, initially empty lookup from string keys
 * to ProcessMessageDocument objects.
 */
using DataContracts;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Net.Security;
using Microsoft.CSharp.RuntimeBinder;
namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    public partial class IDS2017Validator
    {

        /// <summary>
        /// All instances share one map. Keys match case-sensitively, Add throws on a duplicate key,
        /// and indexer assignment overwrites it.
        /// </summary>
        private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();
    }
}
