using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.XPath;
using Pribeza.EN.CommonCSharpTypes.PrimitiveTypes;
using Pribeza.EN.CommonCSharpTypes.QualifiedTypes;
using Pribeza.EN.IntegrationServices.CodeGenerationIEE;
using Pribeza.EN.IntegrationServices.CodeGenerationIEE.DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationIEE.ErpTypes;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIEE
{
    public partial class IEE2021Validator
    {
        /// <summary>
        /// Static, so one dictionary is shared by every validator instance and thread; Dictionary
        /// is not thread-safe, so concurrent writes need outside locking.
        /// </summary>
        static Dictionary<string,ProcessMessageDocument> _processMessageDocuments = new Dictionary<string,ProcessMessageDocument>();
    }
}
