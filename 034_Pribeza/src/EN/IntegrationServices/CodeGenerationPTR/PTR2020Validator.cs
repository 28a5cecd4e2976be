using System.Collections.Generic;
using Pribeza.EN.IntegrationServices;

namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
    public partial class PTR2020Validator
    {
        /// <summary>
        /// Static, so one cache is shared by every validator instance in the process; Dictionary is
        /// not thread-safe for concurrent writes.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, DataContracts.ProcessMessageDocument> _processMessageDocuments = new System.Collections.Generic.Dictionary<string, DataContracts.ProcessMessageDocument>();

        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        public PTR2020Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        /// <summary>
        /// Runs on the report of the 2020 consumer. No part of the project holds PTR 2020 report
        /// rules (the consumer's tuple rules run while consuming), so it returns an empty list.
        /// </summary>
        public List<DataContracts.ProcessMessageDocument> ValidateReport(PTR2020 report)
        {
            return new List<DataContracts.ProcessMessageDocument>();
        }
    }
}
