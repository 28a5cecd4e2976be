using System.Collections.Generic;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFITR
{
    /// <summary>
    /// The validator that the lodgement service runs on a consumed FITR 2021 report. No part of the
    /// project holds FITR 2021 report rules (the consumer's tuple rules run while consuming, the
    /// cross-form rules run apart), so it has none and returns an empty list.
    /// </summary>
    public partial class FITR2021Validator
    {
        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        public FITR2021Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        public List<ProcessMessageDocument> ValidateReport(FITR2021 report)
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
