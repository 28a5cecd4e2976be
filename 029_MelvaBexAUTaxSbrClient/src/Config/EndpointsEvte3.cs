/*
 * Describes the test deployment: a root service address, relative paths for single, bulk-batch and
 * collect calls, and a token service address on a different host from the service root.
 */
using System;
using MelvaBex.AUTax.SbrClient.Interfaces;

namespace MelvaBex.AUTax.SbrClient.Config
{
    public class EndpointsEvte3 : ISbrEnvironment
    {
        public string BaseServiceUri
        {
            get { return "https://test2.pribeza.sbr.gov.au/"; }
        }

        public string BulkBatchPush
        {
            get { return "services/BulkBatch-async-push"; }
        }

        public string BulkBatchPull
        {
            get { return "services/BulkBatch-async-pull"; }
        }

        /// <summary>
        /// Each path has no leading slash, while BaseServiceUri ends with one.
        /// </summary>
        public string CollectPath
        {
            get { return "services/Collect-async"; }
        }

        public string SingleAsyncPath
        {
            get { return "services/Single-async"; }
        }

        public string SingleSyncPath
        {
            get { return "services/Single-sync"; }
        }

        public string StsEndpoint
        {
            get { return "https://test.sbr.gov.au/services"; }
        }
    }
}
