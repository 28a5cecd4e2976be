using System.Collections.Generic;

using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    public partial class CTR2020Validator
    {
        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        public CTR2020Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        /// <summary>
        /// Runs on the report of the 2020 consumer. No part of the project holds CTR 2020 report
        /// rules (the cross-form rules run apart, in Pribeza.CD.Inbound.CTR202002), so it returns an
        /// empty list.
        /// </summary>
        public List<ProcessMessageDocument> ValidateReport(CTR2020 report)
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
