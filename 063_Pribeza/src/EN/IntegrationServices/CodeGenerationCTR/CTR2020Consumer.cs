namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    public partial class CTR2020Consumer
    {
    }
}
