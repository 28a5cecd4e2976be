using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;


using DataContracts;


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
