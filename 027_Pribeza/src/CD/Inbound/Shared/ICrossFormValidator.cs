using System.Collections.Generic;
using DataContracts;

namespace Pribeza.CD.Inbound.Shared
{
    /// <summary>
    /// Public interface to define a common signature for each integration cross form validator
    /// </summary>
    public interface ICrossFormValidator
    {
        /// <summary>
        /// Initiates the validations for the specified child document and parent document types
        /// </summary>
        IEnumerable<ProcessMessageDocument> ValidateCrossFormRules();
    }
}
