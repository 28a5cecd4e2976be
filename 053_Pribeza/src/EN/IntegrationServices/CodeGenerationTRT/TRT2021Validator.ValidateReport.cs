/*
 * Runs the TRT 2021 report rules and tidies the messages they produce before they leave the
 * validator. ValidateReport stores the report and lets ValidateCrossFormRules fill one list with
 * messages. It then walks every parameter of every message and rewrites empty or over-long names
 * and values using the three fields below. The VRATO methods in this part take that same response
 * list and the report but add nothing to it, so they contribute no message.
 */
using System.Collections.Generic;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
    public partial class TRT2021Validator
    {
        /// <summary>
        /// Upper bound on a parameter name's length. A name longer than this is cut, so with a
        /// limit of 20 a 25-character name leaves as its first 19 characters.
        /// </summary>
        private int _maxParameterNameLength;
        /// <summary>
        /// Same bound for values. With a limit of 4096, a 5000-character value keeps 4095
        /// characters, while one of exactly 4096 is left whole because the test is strictly greater
        /// than.
        /// </summary>
        private int _maxParameterValueLength;
        /// <summary>
        /// Text written in place of a null or empty name or value; it then goes through the same
        /// length check as any other text.
        /// </summary>
        private string _emptyParameterValue;

        /// <summary>
        /// The entry point the lodgement service calls: keeps the report, runs every rule of the
        /// class and then trims each message's parameters to the lengths given to the constructor.
        /// </summary>
        public List<ProcessMessageDocument> ValidateReport(TRT2021 report)
        {
            // Assigned before the rules run, so anything in the class that reads ConsumedReport
            // during validation already refers to this report.
            ConsumedReport = report;
            // The messages are edited in place in this list, and this same list is what the method
            // returns.
            var results = ValidateCrossFormRules(report);

            // An empty name or value becomes the filler text; an over-long one keeps its first
            // (maximum - 1) characters.
            foreach (var item in results)
            {
                // A message with no parameter collection is passed through untouched.
                if (item.Parameters != null)
                {
                    foreach (ProcessMessageParameter p in item.Parameters)
                    {
                        // Because the filler is applied before the length test, a filler longer
                        // than the limit is itself cut: filler "EMPTY" with a name limit of 4
                        // becomes "EMP".
                        if (string.IsNullOrEmpty(p.Name)) p.Name = _emptyParameterValue;
                        if (p.Name.Length > _maxParameterNameLength) p.Name = p.Name.Substring(0, _maxParameterNameLength - 1);
                        if (string.IsNullOrEmpty(p.Value)) p.Value = _emptyParameterValue;
                        if (p.Value.Length > _maxParameterValueLength) p.Value = p.Value.Substring(0, _maxParameterValueLength - 1);
                    }
                }
            }
            // No message is added, dropped or reordered here; only parameter texts may have
            // changed.
            return results;
        }

        // The rules ValidateCrossFormRules calls that no file of the part holds. Like their TRT 2020
        // twins they have no body: the ones that need the schedules run in CrossFormValidator.
        protected void VRATOGEN430008(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOGEN438002(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOGEN438017(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOGEN438022(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOGEN438023(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOGEN438024(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOGEN438025(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOGEN438026(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOGEN438027(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOGEN438028(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        /// <summary>
        /// These TRT rules, like the GEN ones above, leave response unchanged whatever the report
        /// holds.
        /// </summary>
        protected void VRATOTRT432011(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOTRT432017(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOTRT432019(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOTRT432021(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOTRT432042(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOTRT432043(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOTRT432044(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOTRT432051(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOTRT432088(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOTRT432115(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOTRT432116(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOTRT432117(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOTRT432120(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOTRT432122(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOTRT432124(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOTRT432126(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOTRT432189(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOTRT432208(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
        protected void VRATOTRT432210(List<ProcessMessageDocument> response, TRT2021 report)
        {
        }
    }
}
