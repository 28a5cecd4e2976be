/*
 * Holds two private integer fields and one string field; until assigned, they are zero and null.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationIITR
{
    public partial class IITR2018Validator
    {
        #region Private Field
       
        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;
        #endregion
    }
}
