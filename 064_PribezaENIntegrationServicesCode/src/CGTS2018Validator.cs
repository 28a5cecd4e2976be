using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCGTS
{
    /// <summary>
    /// The validator that the lodgement service runs on a consumed CGTS2018 report. No part of the
    /// project holds CGTS rules, so it has none and returns an empty list.
    /// </summary>
    public class CGTS2018Validator
    {
        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        public CGTS2018Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        public List<DataContracts.ProcessMessageDocument> ValidateReport(CGTS2018 report)
        {
            return new List<DataContracts.ProcessMessageDocument>();
        }
    }
}
