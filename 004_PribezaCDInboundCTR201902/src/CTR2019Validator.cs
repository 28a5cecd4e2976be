using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    /// <summary>
    /// The validator that the lodgement service runs on a consumed CTR 2019 report. No part of the
    /// project holds CTR 2019 report rules (its cross-form rules run apart), so it has none and
    /// returns an empty list.
    /// </summary>
    public class CTR2019Validator
    {
        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        public CTR2019Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        public List<DataContracts.ProcessMessageDocument> ValidateReport(CTR2019 report)
        {
            return new List<DataContracts.ProcessMessageDocument>();
        }
    }
}
