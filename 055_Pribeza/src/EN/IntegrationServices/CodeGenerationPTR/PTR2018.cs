namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
    /// <summary>
    /// Data transform of PTR2018. No file of the project holds a PTR 2018 consumer or rule that
    /// reads or fills it, so it has no members: the cross-form locator only names the type.
    /// </summary>
    public class PTR2018
    {
    }
}
