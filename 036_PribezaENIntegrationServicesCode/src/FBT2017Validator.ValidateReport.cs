using System.Collections.Generic;

using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT
{
    public partial class FBT2017Validator
    {
        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        public FBT2017Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        /// <summary>
        /// Runs on the report of the 2017 consumer. No part of the project holds FBT 2017 report
        /// rules (the consumer's tuple rules run while consuming), so it returns an empty list.
        /// </summary>
        public List<ProcessMessageDocument> ValidateReport(FBT2011 report)
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
