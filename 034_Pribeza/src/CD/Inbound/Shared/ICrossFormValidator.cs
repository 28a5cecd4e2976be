/*
 * Declares the contract for validators that check a child form against its parent and return
 * messages.
 */
namespace Pribeza.CD.Inbound.Shared
{
    using Pribeza.EN.IntegrationServices.CodeGenerationPTR;
    using DataContracts;
    using System.Collections.Generic;

    public interface ICrossFormValidator
    {
        IEnumerable<ProcessMessageDocument> ValidateCrossFormRules();
    }
}
