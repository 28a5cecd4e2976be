namespace Pribeza.EN.IntegrationServices.CodeGenerationTRTAMIS
{
    /// <summary>
    /// The TRTAMIS 2018 schedule, with only the members TRTAMI 2018's cross-form rules read: the
    /// Name of AMIT Class, Total Assets and Total Liabilities.
    /// </summary>
    public class TRTAMIS2018
    {
        public string TRTAMIS313;
        public decimal? TRTAMIS333;
        public decimal? TRTAMIS334;
    }
}
