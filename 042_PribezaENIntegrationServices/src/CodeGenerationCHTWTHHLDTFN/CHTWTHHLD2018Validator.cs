using System.Collections.Generic;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCHTWTHHLDTFN
{
    /// <summary>
    /// The validator the lodgement service loads for CHTWTHHLD 2018 (TFN variant). The project holds no rules
    /// for this form, so a consumed report gives no messages.
    /// </summary>
    public class CHTWTHHLD2018Validator
    {
        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        public CHTWTHHLD2018Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        public List<ProcessMessageDocument> ValidateReport(CHTWTHHLD2018 report)
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
