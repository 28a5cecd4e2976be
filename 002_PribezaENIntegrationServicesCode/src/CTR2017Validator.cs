using System.Xml.Serialization;
using System.Collections.Generic;
using System.Data.SqlClient;



using Abstraction.Contracts;
using DataContracts;
namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    public partial class CTR2017Validator
    {
        /// <summary>
        /// Static, so every CTR2017Validator instance shares this one string-keyed dictionary for
        /// the AppDomain's lifetime.
        /// </summary>
        private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();
    }
}
