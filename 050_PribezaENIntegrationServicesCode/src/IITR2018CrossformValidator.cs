using System.Collections.Generic;
using System.Xml.XPath;
namespace Pribeza.EN.IntegrationServices.CodeGenerationIITR {
    public partial class IITR2018CrossformValidator {
        /// <summary>
        /// Static, so one dictionary is shared by every validator instance; plain Dictionary is not
        /// thread-safe for concurrent writes.
        /// </summary>
        private static Dictionary<string, DataContracts.ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, DataContracts.ProcessMessageDocument>();

        /// <summary>
        /// The service builds it with one argument, Type.Missing, so every parameter takes its
        /// default. The project holds no cross-form rules for IITR 2018.
        /// </summary>
        public IITR2018CrossformValidator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
        }

        public List<DataContracts.ProcessMessageDocument> ValidateReport(IITR2018Crossform report)
        {
            return new List<DataContracts.ProcessMessageDocument>();
        }
    }
}
