using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
    /// <summary>
    /// The validator that the lodgement service runs on a consumed TRT 2019 report. No part of the
    /// project holds TRT 2019 report rules (its rules are the cross-form checks), so it has none
    /// and returns an empty list.
    /// </summary>
    public class TRT2019Validator
    {
        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        public TRT2019Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        public List<DataContracts.ProcessMessageDocument> ValidateReport(TRT2019 report)
        {
            return new List<DataContracts.ProcessMessageDocument>();
        }
    }
}
