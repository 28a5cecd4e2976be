/*
 * Five ways of calling a service; the values run 0 to 4 in declared order.
 */
namespace MelvaBex.AUTax.SbrClient.Request
{
    public enum InvocationType
    {
        SingleSync,
        SingleAsync,
        Batch,
        Bulk,
        Collect
    }
}
