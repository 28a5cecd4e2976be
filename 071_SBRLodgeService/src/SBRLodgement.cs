using System;
using System.Windows.Forms;

namespace SBRLodge_Service
{
    /// <summary>
    /// The client that sends a request to the ATO through SBR2 (credentials, message packaging and
    /// the network). This build does not have it: SendRequest says so.
    /// </summary>
    public class SBRLodgement
    {
        public SBRLodgement(string assistantHandle, string assemblyPath, bool askForAuskeyPasswordIfNotCorrect, IWin32Window ownerWindow)
        {
        }

        /// <summary>
        /// Sends the request and returns it with its response. The meaning of the five flags is the
        /// lodgement's; the one caller (ODRPTHelper.List) passes false, false, true and false, false.
        /// </summary>
        public RequestFile SendRequest(RequestFile reqFile, string requestType, bool flag1, bool flag2, bool flag3, Sbr2LodgementHelper.PackageMessageType packageMessageType,
            bool raiseExceptionIfValidationError, string agentABN, bool unique, bool flag4, bool flag5)
        {
            throw new NotSupportedException("Sending a " + requestType + " request needs the SBR2 lodgement, which this build does not have.");
        }
    }
}

namespace Sbr2LodgementHelper
{
    /// <summary>
    /// How a request is packaged for SBR2. SingleSync is the one the callers use.
    /// </summary>
    public enum PackageMessageType
    {
        SingleSync
    }
}
