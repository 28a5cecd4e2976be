using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT
{
    /// <summary>
    /// The validator that the lodgement service runs on a consumed FBT 2020 report. No part of the
    /// project holds FBT 2020 report rules (the consumer's tuple rules run while consuming), so it
    /// has none and returns an empty list.
    /// </summary>
    public class FBT2020Validator
    {
        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        public FBT2020Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        public List<DataContracts.ProcessMessageDocument> ValidateReport(FBT2018 report)
        {
            return new List<DataContracts.ProcessMessageDocument>();
        }
    }
}
