using System.Collections.Generic;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationRNTLPRPTY
{
    /// <summary>
    /// The validator the lodgement service loads for RNTLPRPTY 2019. The project holds no rules for
    /// this schedule, so a consumed report gives no messages.
    /// </summary>
    public class RNTLPRPTY2019Validator
    {
        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        public RNTLPRPTY2019Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        public List<ProcessMessageDocument> ValidateReport(RNTLPRPTY2019 report)
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
