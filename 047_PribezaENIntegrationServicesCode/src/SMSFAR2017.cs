using System;

namespace Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR
{
    /// <summary>
    /// The SMSFAR 2017 report as SMSFAR2017Consumer fills it. Only the members that the consumer's
    /// tuple checks read are held: whether an intermediary context is present, and how many
    /// intermediary declarations are TrueAndCorrect.
    /// </summary>
    public class SMSFAR2017
    {
        public Boolean INTExists = false;
        public int DeclarationCollection_TrueAndCorrect_INTCount = 0;
    }
}
