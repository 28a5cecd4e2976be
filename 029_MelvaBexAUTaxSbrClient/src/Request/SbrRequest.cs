/*
 * Request tied to an application, identity, service and tax agent number; the constructor keeps
 * none of them, and since messageId is never set, MessageId returns null.
 */
using MelvaBex.AUTax.SbrClient.Interfaces;
using MelvaBex.AUTax.SbrClient.Config;
using MelvaBex.AUTax.SbrClient.Response;
using System.Security.Cryptography.X509Certificates;

namespace MelvaBex.AUTax.SbrClient.Request
{
    public class SbrRequest
    {
        string messageId;

        public SbrRequest(ISbrApplication sbrApp, SbrIdentity sbrIdentity, ISbrService sbrService, string taxAgentNumber)
        {

        }

        public string MessageId
        {
            get { return this.messageId; }
        }
    }
}
