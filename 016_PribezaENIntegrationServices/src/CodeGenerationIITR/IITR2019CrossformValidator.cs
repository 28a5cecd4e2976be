using System.Collections.Generic;
using System.Xml.Schema;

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

        /// <summary>
        /// The service builds it with one argument, Type.Missing, so every parameter takes its
        /// default. The project holds no cross-form rules for IITR 2019.
        /// </summary>
        public IITR2019CrossformValidator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
        }

        public List<DataContracts.ProcessMessageDocument> ValidateReport(IITR2019Crossform report)
        {
            return new List<DataContracts.ProcessMessageDocument>();
        }
    }
}
