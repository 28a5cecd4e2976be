/*
 * Holds one shared, string-keyed store of process message documents for this partial validator
 * class.
 */
using System.Collections.Generic;
using DataContracts;


namespace Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR
{
    public partial class SMSFAR2017Validator
    {
        /// <summary>
        /// Static, so all validator instances share it; the default comparer makes key lookups
        /// case-sensitive.
        /// </summary>
        private static Dictionary<string, DataContracts.ProcessMessageDocument> _processMessageDocuments
            = new Dictionary<string, DataContracts.ProcessMessageDocument>();
    }
}
