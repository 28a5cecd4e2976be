namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
    /// <summary>
    /// Data transform of PTR2017: only the member that the year's own code (PTR2017Consumer's tuple
    /// checks) reads.
    /// </summary>
    public class PTR2017
    {
        public bool INTExists;
    }
}
