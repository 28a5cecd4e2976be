/*
 * Response class with no members.
 */
namespace MelvaBex.AUTax.SbrClient.Response
{
    public class SbrResponse
    {
    }
}
