namespace Pribeza.CD.Inbound.Shared
{
    /// <summary>
    /// Marks a form validator. No member of it is called.
    /// </summary>
    public interface IFormValidationHandler
    {
    }
}
