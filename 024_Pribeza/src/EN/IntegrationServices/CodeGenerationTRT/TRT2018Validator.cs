using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
    /// <summary>
    /// The validator that the lodgement service runs on a consumed TRT 2018 report. No part of the
    /// project holds TRT 2018 report rules (the consumer's tuple rules run while consuming), so it
    /// has none and returns an empty list.
    /// </summary>
    public class TRT2018Validator
    {
        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        public TRT2018Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        public List<DataContracts.ProcessMessageDocument> ValidateReport(TRT2018 report)
        {
            return new List<DataContracts.ProcessMessageDocument>();
        }
    }
}
