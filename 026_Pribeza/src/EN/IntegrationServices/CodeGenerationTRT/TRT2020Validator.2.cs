using Pribeza.EN.IntegrationServices.CodeGeneration;

namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
    public partial class TRT2020Validator
    {
        /// <summary>
        /// Set only inside this class; other code reads but cannot replace the report.
        /// </summary>
        public TRT2020 ConsumedReport { get; private set; }
    }
}
