/*
 * Holds per-instance defaults for validator parameter name and value length limits, and a fixed
 * marker string.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationIITR
{
    public partial class IITR2019Validator
    {
        private int _maxParameterNameLength = 5000;
        private int _maxParameterValueLength = 5000;
        private string _emptyParameterValue = "''~4@#%9f";
    }

}
