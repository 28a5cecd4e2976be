using System.Collections.Generic;
using Pribeza.CD.Inbound.CTR201802;
using Pribeza.CD.Inbound.Shared;
using Pribeza.CD.Inbound.PSS201802;
using Pribeza.CD.Inbound.DIS201802;
using Pribeza.EN.IntegrationServices.CodeGenerationCTR.DataContracts;
using VaTS;
using VaTS.Messages;
using VaTS.Reporting;
using VaTS.Validation;


namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    public partial class CTR2018Validator
    {
        /// <summary>
        /// One dictionary is shared by every CTR2018Validator instance and lives for the whole
        /// process. Nothing in this declaration locks it, so concurrent writers need their own
        /// synchronisation.
        /// </summary>
        private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new 
            Dictionary<string, ProcessMessageDocument>();
    }
}
