namespace Pribeza.EN.IntegrationServices.CodeGenerationTRTAMI
{
    /// <summary>
    /// The TRTAMI 2019 return. The project holds no consumer for it and its cross-form parts read
    /// none of its members, so it has none.
    /// </summary>
    public class TRTAMI2019
    {
    }
}
