namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
    #region Using Directives
    using System.Collections.Generic;
    #endregion

    /// <summary>
    /// A generated validator used for input validation.
    /// </summary>
    public partial class PTR2017Validator
    {
        /// <summary>
        /// Static, so one cache is shared by all validator instances. A plain Dictionary has no
        /// locking, so concurrent writes from several threads need outside synchronization.
        /// </summary>
        static Dictionary<string, DataContracts.ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, DataContracts.ProcessMessageDocument>();
    }
}
