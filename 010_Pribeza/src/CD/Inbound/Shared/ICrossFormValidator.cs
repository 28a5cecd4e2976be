namespace Pribeza.CD.Inbound.Shared
{
    using System.Collections.Generic;

    using DataContracts;

    /// <summary>
    /// Interface for the Cross Form Validators
    /// </summary>
    public interface ICrossFormValidator
    {
        /// <summary>
        /// Validates all cross form validation rules against a document
        /// </summary>
        /// <returns>The list of all errors with the document</returns>
        IEnumerable<ProcessMessageDocument> ValidateCrossFormRules();
    }
}
