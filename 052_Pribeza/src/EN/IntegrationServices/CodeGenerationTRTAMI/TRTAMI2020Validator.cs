/*
 * Adds to the partial validator class one static, string-keyed store of process message documents,
 * with missing-XML-comment warnings switched off around it.
 */
#pragma warning disable 1591
using System.Collections.Generic;
using System.Collections.Immutable;
using DataContracts;
using Pribeza.EN.IntegrationServices;
using Pribeza.EN.IntegrationServices.CodeGenerationTRTAMI;

namespace Pribeza.EN.IntegrationServices.CodeGenerationTRTAMI
{
    public partial class TRTAMI2020Validator
    {
        /// <summary>
        /// Shared by every instance of the class; the default string comparer makes key lookups
        /// ordinal and case-sensitive.
        /// </summary>
        static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();
    }
}

#pragma warning restore 1591
