/*
 * Declares one method whose implementers return a sequence of ProcessMessageDocument items.
 */
using System.Collections;
using System.Collections.Generic;
using DataContracts;

namespace Pribeza.CD.Inbound.Shared
{
    public interface ICrossFormValidator
    {
        IEnumerable<ProcessMessageDocument> ValidateCrossFormRules();
    }
}
