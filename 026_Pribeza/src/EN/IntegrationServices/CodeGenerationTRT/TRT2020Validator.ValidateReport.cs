namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
    public partial class TRT2020Validator
    {
        /// <summary>
        /// Set only inside this class; other code reads but cannot replace the report.
        /// </summary>
        public TRT2020 ConsumedReport { get; private set; }

        /// <summary>
        /// The entry point the lodgement service calls: keeps the report, runs every rule of the
        /// class and then trims each message's parameters to the lengths given to the constructor.
        /// </summary>
        public System.Collections.Generic.List<DataContracts.ProcessMessageDocument> ValidateReport(TRT2020 report)
        {
            ConsumedReport = report;
            var results = ValidateCrossFormRules(report);

            // An empty name or value becomes the filler text; an over-long one keeps its first
            // (maximum - 1) characters.
            foreach (var item in results)
            {
                if (item.Parameters != null)
                {
                    foreach (DataContracts.ProcessMessageParameter p in item.Parameters)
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
