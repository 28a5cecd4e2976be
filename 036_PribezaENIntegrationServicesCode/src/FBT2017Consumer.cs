namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT
{
    /// <summary>
    /// FBT up to 2017 is read by the 2017 consumer, which is the FBT2011 consumer under the name
    /// the lodgement service asks for.
    /// </summary>
    public class FBT2017Consumer : FBT2011Consumer
    {
    }
}
