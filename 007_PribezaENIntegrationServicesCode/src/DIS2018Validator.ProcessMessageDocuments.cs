/*
 * Adds to the validator a lookup of process message documents keyed by string, which starts empty.
 */
using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationDIS
{
    public partial class DIS2018Validator {
		#region Class Properties
        /// <summary>
        /// Static, so every validator instance in the process shares this one map.
        /// </summary>
        private static Dictionary<string, DataContracts.ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, DataContracts.ProcessMessageDocument>();
		#endregion
    }
}
