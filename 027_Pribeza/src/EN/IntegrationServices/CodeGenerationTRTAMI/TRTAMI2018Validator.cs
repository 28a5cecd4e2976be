namespace Pribeza.EN.IntegrationServices.CodeGenerationTRTAMI
{
    using DataContracts;

    using System.Collections.Generic;

    using Pribeza.CD.Inbound.Shared;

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

        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        public TRTAMI2018Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        /// <summary>
        /// The validator the lodgement service loads for TRTAMI 2018. The project holds no rules
        /// for this form, so a consumed report gives no messages.
        /// </summary>
        public List<ProcessMessageDocument> ValidateReport(TRTAMI2018 report)
        {
            return new List<ProcessMessageDocument>();
        }
    }

}
