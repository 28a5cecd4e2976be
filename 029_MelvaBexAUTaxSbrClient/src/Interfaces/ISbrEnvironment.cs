/*
 * Endpoint contract per environment: one root address, a relative path per call style, and a token
 * service address.
 */
namespace MelvaBex.AUTax.SbrClient.Interfaces
{
    public interface ISbrEnvironment
    {
        string BaseServiceUri { get; }

        string SingleSyncPath { get; }

        string SingleAsyncPath { get; }

        string BulkBatchPush { get; }

        string BulkBatchPull { get; }

        string CollectPath { get; }

        string StsEndpoint { get; }
    }
}
