using System.Collections.Generic;
using System.Xml.Schema;

using TaldeLio.CaseModelExtension.Util;

using Pribeza.CD.Inbound.CGTS201802;
using Pribeza.CD.Inbound.DDCTNS2019Validator;
using Pribeza.CD.Inbound.NRFI2018Validator;
using Pribeza.CD.Inbound.PSS201802;
using Pribeza.CD.Inbound.RNTLPRPTY2019Validator;
using Pribeza.CD.Inbound.RS201802;
using Pribeza.CD.Inbound.WRE2017Validator;
using Pribeza.EN.IntegrationServices.CodeGenerationIITR;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIITR
{
    public partial class IITR2019CrossformValidator
    {
        /// <summary>
        /// Static, so one map is shared by every validator instance for the life of the AppDomain.
        /// Keyed by string; Add throws on a duplicate key, while indexer assignment replaces the
        /// entry.
        /// </summary>
        private static Dictionary<string, DataContracts.ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, DataContracts.ProcessMessageDocument>();
    }
}
