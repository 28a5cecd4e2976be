using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
    /// <summary>
    /// The validator that the lodgement service runs on a consumed PTR 2019 report. No part of the
    /// project holds PTR 2019 report rules (the consumer's tuple rules run while consuming), so it
    /// has none and returns an empty list.
    /// </summary>
    public class PTR2019Validator
    {
        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        public PTR2019Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        public List<DataContracts.ProcessMessageDocument> ValidateReport(PTR2019 report)
        {
            return new List<DataContracts.ProcessMessageDocument>();
        }
    }
}
