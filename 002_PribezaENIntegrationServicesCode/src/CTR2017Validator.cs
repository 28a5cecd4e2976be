using System.Xml.Serialization;
using System.Collections.Generic;
using System.Data.SqlClient;



using DataContracts;
namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    public partial class CTR2017Validator
    {
        /// <summary>
        /// Static, so every CTR2017Validator instance shares this one string-keyed dictionary for
        /// the AppDomain's lifetime.
        /// </summary>
        private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();

        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        public CTR2017Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        /// <summary>
        /// Runs on the report of the 2017 consumer. No part of the project holds CTR 2017 report
        /// rules (the consumer's tuple rules run while consuming), so it returns an empty list.
        /// </summary>
        public List<ProcessMessageDocument> ValidateReport(CTR2017 report)
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
