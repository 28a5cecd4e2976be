namespace Pribeza.CD.Inbound.Shared
{
    using System.Collections.Generic;

    /// <summary>
    ///	Interface for Cross Form Validator
    /// </summary>
    public interface ICrossFormValidator
    {
        /// <summary>
        /// Validates the cd formats within the document
        /// </summary>
        /// <returns>List of ProcessMessageDocument with fine details of processMessageDocument</returns>
        IEnumerable<DataContracts.ProcessMessageDocument> ValidateCrossFormRules();
    }
}
