namespace Pribeza.EN.IntegrationServices.CodeGenerationTRTAMI
{
    using DataContracts;

    using System.Collections.Generic;

    using Pribeza.CD.Inbound.Shared;
    using Pribeza.CD.Inbound.TRTAMIS201802;
    using Pribeza.CD.Inbound.CGTS201802;
    using Pribeza.CD.Inbound.IDS201802;
    using Pribeza.CD.Inbound.PSS201802;
    using Pribeza.CD.Inbound.RS201802;
    using BFF.Core.Contracts;
    using BFF.Core.Contracts.Message;

    using Validator;
    using VaTS;
    
    public partial class TRTAMI2018Validator
    {   
        /// <summary>
        /// Static, so one cache is shared by every validator instance for the life of the process.
        /// Keys use the default case-sensitive string comparer, and Dictionary does no locking of
        /// its own.
        /// </summary>
        private static Dictionary<string,ProcessMessageDocument> _processMessageDocuments = new Dictionary
                                                                                     <string, ProcessMessageDocument>();
    }

}
