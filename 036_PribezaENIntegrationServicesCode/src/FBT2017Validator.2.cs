using System.Collections.Generic;

using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT
{
    public partial class FBT2017Validator
    {
        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        public FBT2017Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        /// <summary>
        /// The report of the 2017 consumer. The class holds no rule methods, so no message is
        /// raised; the parameter clean-up pass stays last as in the complete validators.
        /// </summary>
        public List<ProcessMessageDocument> ValidateReport(FBT2011 report)
        {
            List<ProcessMessageDocument> results = new List<ProcessMessageDocument>();

            foreach (var item in results)
            {
                if (item.Parameters != null)
                {
                    foreach (ProcessMessageParameter p in item.Parameters)
                    {
                        if (string.IsNullOrEmpty(p.Name)) p.Name = _emptyParameterValue;
                        if (p.Name.Length > _maxParameterNameLength) p.Name = p.Name.Substring(0, _maxParameterNameLength - 1);
                        if (string.IsNullOrEmpty(p.Value)) p.Value = _emptyParameterValue;
                        if (p.Value.Length > _maxParameterValueLength) p.Value = p.Value.Substring(0, _maxParameterValueLength - 1);
                    }
                }
            }
            return results;
        }
    }
}
