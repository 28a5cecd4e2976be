using System.Collections.Generic;
using Pribeza.CD.Inbound.CTR201802;
using Pribeza.CD.Inbound.Shared;
using DataContracts;
using VaTS;


namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    public partial class CTR2018Validator
    {
        /// <summary>
        /// One dictionary is shared by every CTR2018Validator instance and lives for the whole
        /// process. Nothing in this declaration locks it, so concurrent writers need their own
        /// synchronisation.
        /// </summary>
        private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new 
            Dictionary<string, ProcessMessageDocument>();

        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        public CTR2018Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        /// <summary>
        /// Runs on the report of the 2018 consumer. No part of the project holds CTR 2018 report
        /// rules (the consumer's tuple rules run while consuming, the cross-form rules apart), so it
        /// returns an empty list.
        /// </summary>
        public List<ProcessMessageDocument> ValidateReport(CTR2018 report)
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
