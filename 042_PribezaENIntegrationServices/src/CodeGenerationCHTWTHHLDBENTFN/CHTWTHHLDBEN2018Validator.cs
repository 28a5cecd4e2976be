using System.Collections.Generic;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCHTWTHHLDBENTFN
{
    /// <summary>
    /// The validator the lodgement service loads for CHTWTHHLDBEN 2018 (TFN variant). The project holds no rules
    /// for this form, so a consumed report gives no messages.
    /// </summary>
    public class CHTWTHHLDBEN2018Validator
    {
        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        public CHTWTHHLDBEN2018Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        public List<ProcessMessageDocument> ValidateReport(CHTWTHHLDBEN2018 report)
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
