/*
 * Response class with no members.
 */
using MelvaBex.AUTax.SbrClient.Interfaces;
namespace MelvaBex.AUTax.SbrClient.Response
{
    public class SbrProcessResponse
    {
    }
}
