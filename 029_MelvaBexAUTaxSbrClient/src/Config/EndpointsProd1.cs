/*
 * Production counterpart of the test endpoint set, implementing the same interface so either can
 * be passed wherever an environment is expected; here the token service shares the service root's
 * host.
 */
using System;
using MelvaBex.AUTax.SbrClient.Interfaces;

namespace MelvaBex.AUTax.SbrClient.Config
{
    public class EndpointsProd1 : ISbrEnvironment
    {
        public string BaseServiceUri
        {
            get { return "https://pribeza.sbr.gov.au/"; }
        }

        public string BulkBatchPush
        {
            get { return "services/BulkBatch-async-push"; }
        }

        public string BulkBatchPull
        {
            get { return "services/BulkBatch-async-pull"; }
        }

        public string CollectPath
        {
            get { return "services/Collect-async"; }
        }

        /// <summary>
        /// Unlike the test set, this returns the single sync push-pull path rather than a plain
        /// single async path.
        /// </summary>
        public string SingleAsyncPath
        {
            get { return "services/Single-sync-push-pull"; }
        }

        public string SingleSyncPath
        {
            get { return "services/Single-sync"; }
        }

        public string StsEndpoint
        {
            get { return "https://pribeza.sbr.gov.au/services"; }
        }
    }
}
