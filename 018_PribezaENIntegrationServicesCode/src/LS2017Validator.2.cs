using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Pribeza.EN.Common;
using Pribeza.EN.Common.Model;

using Pribeza.EN.IntegrationServices.CodeGenerationLS.DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationLS.BusinessProcess;
using Pribeza.EN.IntegrationServices.CodeGenerationLS.RuleSet;


namespace Pribeza.EN.IntegrationServices.CodeGenerationLS
{
    public partial class LS2017Validator
    {
        /// <summary>
        /// This dictionary stores the ProcessMessageDocuments keyed on their unique work file name.
        /// </summary>
        static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();


    }
}
