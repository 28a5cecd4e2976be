using System.Collections.Generic;
using SDKXBRLAPI;
using VaTS;
using VaTS.Framework.VA.Model;
using VaTS.BusinessObject;
using Pribeza.EN.Utility.DisclosureManagement;
using VaTS.Diagnostics;
using Pribeza.CD.Inbound.Shared;
using Pribeza.CD.Inbound.TRTAMIS201802;
using Pribeza.CD.Inbound.CGTS201802;
using Pribeza.EN.Utility.ExceptionManagement;
using Pribeza.EN.Utility.LoggingManager;
using Pribeza.CD.Inbound.IDS201902;
using Pribeza.EN.Utility.StringHandling;
using Pribeza.CA.Framework;
using Pribeza.CD.Inbound.PSS201802;
using Pribeza.CD.Inbound.RS201802;

namespace Pribeza.EN.IntegrationServices.CodeGenerationTRTAMI
{
    public partial class TRTAMI2019Validator
    {
        /// <summary>
        /// Static, so one dictionary is shared by every validator instance and lives for the whole
        /// process. Dictionary is not thread-safe, so concurrent writers would need a lock around
        /// it.
        /// </summary>
        private static Dictionary<string, DataContracts.ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, DataContracts.ProcessMessageDocument>();
    }
}
