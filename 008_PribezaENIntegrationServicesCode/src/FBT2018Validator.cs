/*
 * Declares a share of the partial FBT2018Validator class that holds a static string-keyed lookup
 * of ProcessMessageDocument values.
 */
using System.Collections.Generic;

using System.Resources;


namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT
{
    using DataContracts;
    /// <summary>
    /// Rule Class FBT2018Validator
    /// </summary>
    public partial class FBT2018Validator
    {
        #region GlobalDeclarations

        /// <summary>
        /// Static, so this one dictionary is shared by all instances and created once when the type
        /// is initialized.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();

        #endregion GlobalDeclarations

    }
}
