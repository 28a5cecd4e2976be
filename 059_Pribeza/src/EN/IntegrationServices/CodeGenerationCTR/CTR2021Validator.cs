/*
 * Checks two optional tax rate fields of a 2021 report against an inclusive range of 0.0001 to
 * 0.45 and gathers an error message for each value outside it. The two rule methods each append at
 * most one message to a shared list, in call order, so a report can yield zero, one or two
 * messages. Once both rules have run, ValidateReport walks every parameter of those messages and
 * replaces empty names or values with a placeholder and shortens overlong ones.
 */
using DataContracts;
using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    public partial class CTR2021Validator
    {
        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        /// <summary>
        /// Placeholder for parameter names and values alike.
        /// </summary>
        private string _emptyParameterValue;

        /// <summary>
        /// With the defaults, a name longer than 20 characters or a value longer than 4096
        /// characters is shortened, and empty ones become "EMPTY".
        /// </summary>
        public CTR2021Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        /// <summary>
        /// Runs the tax rate rules on the report of the 2021 consumer, then the parameter clean-up
        /// pass of the complete validators.
        /// </summary>
        public List<ProcessMessageDocument> ValidateReport(CTR2021 report)
        {
            List<ProcessMessageDocument> response = new List<ProcessMessageDocument>();
            VRATOCTR500203(response, report);
            VRATOCTR500204(response, report);

            foreach (var item in response)
            {
                if (item.Parameters != null)
                {
                    foreach (ProcessMessageParameter p in item.Parameters)
                    {
                        // The placeholder is set before the length check, so a null name or value
                        // never reaches the Length calls below.
                        if (string.IsNullOrEmpty(p.Name)) p.Name = _emptyParameterValue;
                        if (p.Name.Length > _maxParameterNameLength) p.Name = p.Name.Substring(0, _maxParameterNameLength - 1);
                        if (string.IsNullOrEmpty(p.Value)) p.Value = _emptyParameterValue;
                        if (p.Value.Length > _maxParameterValueLength) p.Value = p.Value.Substring(0, _maxParameterValueLength - 1);
                    }
                }
            }
            return response;
        }

        private static string GetValueOrEmpty(decimal? val)
        {
            // A missing value gives an empty string; otherwise the decimal's own text is used, so
            // 0.5m becomes "0.5".
            return (val.HasValue ? val.ToString() : string.Empty);
        }

		protected void VRATOCTR500203(List<ProcessMessageDocument> response, CTR2021 report)
        {

            // A null rate raises no error. Both bounds are inclusive: 0.45 passes, while 0.5 or 0
            // fail.
            if (report.CTR409 != null && (report.CTR409 < 0.0001m || report.CTR409 > 0.45000m))
            {
                ProcessMessageDocument processMessage = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.CTR.500203", Severity = ProcessMessageSeverity.Error, Description = "Field incorrect format. Valid range for Tax rate 2019-2020 is 0.0001 - 0.45000", Location = "/xbrli:xbrl/tns:TaxRate.Designation.Rate",Parameters = new ProcessMessageParameters { new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.500203"}} };
                // The offending value goes in as a second parameter after the rule identifier. The
                // null check above means it is never empty at this point.
                processMessage.Parameters.Add(new ProcessMessageParameter { Name = "CTR409", Value = GetValueOrEmpty(report.CTR409) });
                response.Add(processMessage);
            }
        }
		protected void VRATOCTR500204(List<ProcessMessageDocument> response, CTR2021 report)
        {

            // This is the same range check as the 2019-2020 rule, applied to the 2020-2021 rate
            // with its own code and identifier.
            if (report.CTR410 != null && (report.CTR410 < 0.0001m || report.CTR410 > 0.45000m))
            {
                ProcessMessageDocument processMessage = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.CTR.500204", Severity = ProcessMessageSeverity.Error, Description = "Field incorrect format. Valid range for Tax rate 2020-2021 is 0.0001 - 0.45000", Location = "/xbrli:xbrl/tns:TaxRate.Designation.Rate",Parameters = new ProcessMessageParameters { new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.500204"}} };
                processMessage.Parameters.Add(new ProcessMessageParameter { Name = "CTR410", Value = GetValueOrEmpty(report.CTR410) });
                response.Add(processMessage);
            }
        }

        #region Private Fields

        private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();

        #endregion
    }
}
