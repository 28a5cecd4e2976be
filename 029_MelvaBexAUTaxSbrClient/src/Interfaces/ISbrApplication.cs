/*
 * Empty class, not an interface, that SbrApplication derives from.
 */
namespace MelvaBex.AUTax.SbrClient.Interfaces
{
    public class ISbrApplication
    {
    }
}
