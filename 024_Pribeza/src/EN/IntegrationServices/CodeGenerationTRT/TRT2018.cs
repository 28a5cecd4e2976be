namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
    /// <summary>
    /// The TRT 2018 report as the consumer's tuple checks read it. No part of the project holds a
    /// TRT 2018 Consume, so only the member those checks read is here: whether the return has an
    /// intermediary, which decides which party must declare.
    /// </summary>
    public class TRT2018
    {
        public bool INTExists;
    }
}
