using System.Collections.Generic;

using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR
{
    public partial class SMSFAR2021Validator
    {
        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        public SMSFAR2021Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        /// <summary>
        /// Runs on the report of the 2021 consumer. No part of the project holds SMSFAR 2021 report
        /// rules (the consumer's tuple rules run while consuming, the cross-form rules in
        /// Pribeza.CD.Inbound.SMSFAR202102), so it returns an empty list.
        /// </summary>
        public List<ProcessMessageDocument> ValidateReport(SMSFAR2021 report)
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
