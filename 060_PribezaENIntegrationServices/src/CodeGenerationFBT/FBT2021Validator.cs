using System.Collections.Generic;

using DataContracts;


namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT
{
    /// <summary>
    /// This class contains logic that performs custom validation tasks which are not otherwise available out of the box with Visual Studio 2010.
    /// </summary>
    public partial class FBT2021Validator
    {
        /// <summary>
        /// Shared by every instance of the partial class; a plain Dictionary has no locking, so
        /// concurrent validations that add entries can corrupt it.
        /// </summary>
        private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();
    }
}
