namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    using System;

    /// <summary>
    /// The CTR 2020 return as its cross-form checks read it: the reporting party's TFN and period,
    /// as CTR2020Consumer fills them from the RP context.
    /// </summary>
    public class CTR2020
    {
        public string RPIdentifierTFN;

        public DateTime? RPStartDate;

        public DateTime? RPEndDate;
    }
}
