/*
 * Validates an IEE2021 report and returns process messages, trimming each message parameter to
 * configured limits. ValidateReport stores the report in ConsumedReport, builds the message list
 * and then rewrites every parameter name and value that is empty or too long.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.XPath;
using Pribeza.EN.IntegrationServices.CodeGenerationIEE;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIEE
{
    public partial class IEE2021Validator
    {
        static Dictionary<string,ProcessMessageDocument> _processMessageDocuments = new Dictionary<string,ProcessMessageDocument>();

        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        /// <summary>
        /// The limits are character counts, and empty names or values become the replacement text,
        /// which is "EMPTY" by default. Each limit must be at least 1: with a limit of 0, even
        /// "EMPTY" is too long, and Substring then gets a length of -1 and throws.
        /// </summary>
        public IEE2021Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        /// <summary>
        /// Keeps the last report passed to ValidateReport, so each call on the same instance
        /// replaces it.
        /// </summary>
        public IEE2021 ConsumedReport { get; private set; }

        /// <summary>
        /// The service passes isStandalone true when the return carries an intermediary. The
        /// project holds no IEE 2021 rule, so the list comes back empty.
        /// </summary>
        public List<ProcessMessageDocument> ValidateReport(IEE2021 report, bool isStandalone)
        {
            List<ProcessMessageDocument> response = new List<ProcessMessageDocument>();
            ConsumedReport = report;

            foreach (ProcessMessageDocument item in response)
            {
                if (item.Parameters != null)
                {
                    foreach (ProcessMessageParameter p in item.Parameters)
                    {
                        // Empty names are filled in first, so the length check below never reads a
                        // null Name.
                        if (string.IsNullOrEmpty(p.Name))
                        {
                            p.Name = _emptyParameterValue;
                        }
                        if (p.Name.Length > _maxParameterNameLength)
                        {
                            // Keeps maxParameterNameLength - 1 characters, so with the default of
                            // 20, a 25-character name becomes its first 19.
                            p.Name = p.Name.Substring(0, (_maxParameterNameLength - 1));
                        }
                        if (string.IsNullOrEmpty(p.Value))
                        {
                            p.Value = _emptyParameterValue;
                        }
                        if (p.Value.Length > _maxParameterValueLength)
                        {
                            // With the default limit of 4096, a 5000-character value keeps its
                            // first 4095 characters.
                            p.Value = p.Value.Substring(0, (_maxParameterValueLength - 1));
                        }
                    }
                }
            }
            return response;
        }
    }
}
