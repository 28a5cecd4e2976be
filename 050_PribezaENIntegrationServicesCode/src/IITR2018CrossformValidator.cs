using System.Collections.Generic;
using System.Xml.XPath;
using Sdkxbrlapi;
using PRIBEZACommon;
namespace Pribeza.EN.IntegrationServices.CodeGenerationIITR {
    public partial class IITR2018CrossformValidator {
        /// <summary>
        /// Static, so one dictionary is shared by every validator instance; plain Dictionary is not
        /// thread-safe for concurrent writes.
        /// </summary>
        private static Dictionary<string, DataContracts.ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, DataContracts.ProcessMessageDocument>();
    }
}
