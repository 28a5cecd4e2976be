using System.Collections.Generic;

using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR
{
    public partial class SMSFAR2020Validator
    {
        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        public SMSFAR2020Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        /// <summary>
        /// Runs on the report of the 2020 consumer. No part of the project holds SMSFAR 2020 report
        /// rules (the consumer's tuple rules run while consuming, the cross-form rules in
        /// Pribeza.CD.Inbound.SMSFAR202002), so it returns an empty list.
        /// </summary>
        public List<ProcessMessageDocument> ValidateReport(SMSFAR2020 report)
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
