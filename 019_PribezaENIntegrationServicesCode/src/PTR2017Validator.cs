namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
    #region Using Directives
    using System.Collections.Generic;
    #endregion

    /// <summary>
    /// A generated validator used for input validation.
    /// </summary>
    public partial class PTR2017Validator
    {
        /// <summary>
        /// Static, so one cache is shared by all validator instances. A plain Dictionary has no
        /// locking, so concurrent writes from several threads need outside synchronization.
        /// </summary>
        static Dictionary<string, DataContracts.ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, DataContracts.ProcessMessageDocument>();

        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        public PTR2017Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        /// <summary>
        /// No part of the project holds PTR 2017 report rules (the consumer's tuple rules run while
        /// consuming), so it has none and returns an empty list.
        /// </summary>
        public List<DataContracts.ProcessMessageDocument> ValidateReport(PTR2017 report)
        {
            return new List<DataContracts.ProcessMessageDocument>();
        }
    }
}
