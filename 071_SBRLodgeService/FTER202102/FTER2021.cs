namespace Pribeza.EN.IntegrationServices.CodeGenerationFTER
{
    /// <summary>
    /// The FTER 2021 report, as far as the lodgement service reads it: whether the return holds
    /// the INT collection, which makes the service validate it as standalone. Its consumer and
    /// validator are not in the commit.
    /// </summary>
    public class FTER2021
    {
        public bool IntCollectionExists = false;
    }
}
