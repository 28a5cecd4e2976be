using System.Collections.Generic;

using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR
{
    public partial class SMSFAR2017Validator
    {
        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        public SMSFAR2017Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        /// <summary>
        /// Runs on the report of the 2017 consumer. No part of the project holds SMSFAR 2017 report
        /// rules (the consumer's tuple rules run while consuming), so it returns an empty list.
        /// </summary>
        public List<ProcessMessageDocument> ValidateReport(SMSFAR2017 report)
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
