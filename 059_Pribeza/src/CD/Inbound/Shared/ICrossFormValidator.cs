namespace Pribeza.CD.Inbound.Shared
{
    using DataContracts;
    using DocumentInterfaces;
    using System.Collections.Generic;

    /// <summary>
    /// This interface is designed for You to write 
    /// your Cross Form rule validations. 
    /// </summary>
    public interface ICrossFormValidator
    {
        /// <summary>
        /// Method for You to write your Cross Form Validity rules.
        /// </summary>
        IEnumerable<DataContracts.ProcessMessageDocument> ValidateCrossFormRules();
    }
}
