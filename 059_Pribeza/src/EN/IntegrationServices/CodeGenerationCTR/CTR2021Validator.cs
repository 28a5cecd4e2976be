using Pribeza.EN.IntegrationServices.DataContracts;
using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    public partial class CTR2021Validator
    {
		protected void VRATOCTR500203(List<ProcessMessageDocument> response, CTR2021 report)
        {

            // An absent rate is not checked, so only a reported value can raise this defect. Both
            // bounds are inclusive: 0.0001 and 0.45 pass, while 0 or 0.4501 fail.
            if (report.CTR409 != null && (report.CTR409 < 0.0001m || report.CTR409 > 0.45000m))
            {
                ProcessMessageDocument processMessage = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.CTR.500203", Severity = ProcessMessageSeverity.Defect, Description = "Field incorrect format. Valid range for Tax rate 2019-2020 is 0.0001 - 0.45000", Location = "/xbrli:xbrl/tns:TaxRate.Designation.Rate",Parameters = new ProcessMessageParameters { new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.500203"}} };
                // The rejected value is added after the RuleIdentifier parameter, so each defect
                // carries the rule name first and then the offending CTR409 value.
                processMessage.Parameters.Add(new ProcessMessageParameter { Name = "CTR409", Value = GetValueOrEmpty(report.CTR409) });
                response.Add(processMessage);
            }
        }
		protected void VRATOCTR500204(List<ProcessMessageDocument> response, CTR2021 report)
        {

            // Same inclusive range as rule 500203, but for CTR410. Both rules report the same
            // Location, so only Code and RuleIdentifier tell them apart.
            if (report.CTR410 != null && (report.CTR410 < 0.0001m || report.CTR410 > 0.45000m))
            {
                ProcessMessageDocument processMessage = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.CTR.500204", Severity = ProcessMessageSeverity.Defect, Description = "Field incorrect format. Valid range for Tax rate 2020-2021 is 0.0001 - 0.45000", Location = "/xbrli:xbrl/tns:TaxRate.Designation.Rate",Parameters = new ProcessMessageParameters { new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.500204"}} };
                processMessage.Parameters.Add(new ProcessMessageParameter { Name = "CTR410", Value = GetValueOrEmpty(report.CTR410) });
                response.Add(processMessage);
            }
        }

        #region Private Fields

        private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();

        #endregion
    }
}
