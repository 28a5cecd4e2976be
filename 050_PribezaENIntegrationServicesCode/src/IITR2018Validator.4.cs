using System.Collections.Generic;
using System.Xml.Schema;
using Pribeza.CD.RuleSet201702;
using Pribeza.CD.Inbound.CGTS201802;
using System.Xml.Serialization;
using Pribeza.CD.Inbound.DIDS2018Validator;
using Pribeza.CD.dateFunctionality2018;
using Pribeza.CD.CurrentPeriod2018;
using Pribeza.CD.ABNStatus2018.Services;
using Pribeza.CD.DpcMessage2018;
using Pribeza.CD.Inbound.NRFI2018Validator;
using Pribeza.CD.Inbound.PSS201802;
using Pribeza.CD.Inbound.RS201802;
using Pribeza.CD.Inbound.WRE2017Validator;
using Pribeza.EN.IntegrationServices.CodeGenerationIITR;
using com.cd.pribeza.datacontract;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIITR
{
    /// <summary>
    /// Interface for performing the validation of XML against the schema
    /// and applying the associated business rules.
    /// </summary>
    public partial class IITR2018Validator 
    {
		#region Private Members
        
        /// <summary>
        /// Static, so one dictionary is shared by every instance of the validator for the life of
        /// the process. A plain Dictionary is not thread-safe, so concurrent validations that add
        /// to it need outside locking, and Add throws on a duplicate key.
        /// </summary>
        private static Dictionary<string, DataContracts.ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, DataContracts.ProcessMessageDocument>();

        #endregion
    }
}
