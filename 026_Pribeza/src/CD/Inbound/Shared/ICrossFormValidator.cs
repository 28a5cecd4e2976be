namespace Pribeza.CD.Inbound.Shared
{
    using System.Collections.Generic;

    /// <summary>
    /// One implementation per child schedule type, each checking that schedule against the parent
    /// return. The lodgement service looks this interface up in the main form's assembly.
    /// </summary>
    public interface ICrossFormValidator
    {
        /// <summary>
        /// Returns every breach found. An empty sequence means the schedule passed.
        /// </summary>
        IEnumerable<DataContracts.ProcessMessageDocument> ValidateCrossFormRules();
    }
}
