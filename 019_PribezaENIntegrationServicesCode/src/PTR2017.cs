namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
    /// <summary>
    /// Data transform of PTR2017: only the member that PTR2017Consumer's tuple checks read. No file
    /// of the project holds the PTR 2017 Consume that would fill the rest.
    /// </summary>
    public class PTR2017
    {
        public bool INTExists;
    }
}
