using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using Pribeza.EN.IntegrationServices.CodeGenerationIITR;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIITR
{
    /// <summary>
    /// Interface for performing the validation of XML against the schema
    /// and applying the associated business rules.
    /// </summary>
    public partial class IITR2018Validator 
    {
		#region Private Members
        
        /// <summary>
        /// Static, so one dictionary is shared by every instance of the validator for the life of
        /// the process. A plain Dictionary is not thread-safe, so concurrent validations that add
        /// to it need outside locking, and Add throws on a duplicate key.
        /// </summary>
        private static Dictionary<string, DataContracts.ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, DataContracts.ProcessMessageDocument>();

        #endregion
    }
}
