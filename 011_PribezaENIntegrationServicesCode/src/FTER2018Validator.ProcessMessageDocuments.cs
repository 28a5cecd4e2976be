using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFTER
{
    public partial class FTER2018Validator
    {
        #region STATIC FIELDS

        //Cache the ProcessMessageDocument globally so that it can be shared between threads as it never changes
        private static Dictionary<string, DataContracts.ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, DataContracts.ProcessMessageDocument>();
        #endregion
    }
}
