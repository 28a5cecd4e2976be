namespace Pribeza.CD.Inbound.Shared
{
    using System.Collections.Generic;

    using DataContracts;

    /// <summary>
    /// One implementation per schedule type, each checking that schedule against the SMSFAR 2020
    /// return. The lodgement service looks this interface up in the main form's assembly.
    /// </summary>
    public interface ICrossFormValidator
    {
        /// <summary>
        /// Returns every breach found. An empty sequence means the schedule passed.
        /// </summary>
        IEnumerable<ProcessMessageDocument> ValidateCrossFormRules();
    }
}
