namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
    /// <summary>
    /// The TRT 2018 report as the year's own code reads it: only the consumer's tuple checks read
    /// it, so it holds whether the return has an intermediary, which decides which party must declare.
    /// </summary>
    public class TRT2018
    {
        public bool INTExists;
    }
}
