/*
 * Checks a PSS schedule against its PTR 2020 parent return and turns each breach into an error
 * message. The constructor keeps the parent and the PSS2018 read out of the child
 * BusinessDocument. ValidateCrossFormRules then runs the 000035 check before the 000036 check,
 * both appending to one list, so messages come out in that order. Each check walks the schedule's
 * payer context collection and adds nothing when that collection is null.
 */
namespace Pribeza.CD.Inbound.PTR202002
{
    using System.Collections.Generic;
    using System.Linq;
    using Pribeza.CD.Inbound.Shared;
    using Pribeza.EN.IntegrationServices.CodeGenerationPSS;
    using Pribeza.EN.IntegrationServices.CodeGenerationPTR;
    using DataContracts;
    using VaTS;

    internal class CrossFormValidatorPSS : ICrossFormValidator
    {
        private PTR2020 ParentDocument { get; }
        private PSS2018 ChildDocument { get; }

        internal CrossFormValidatorPSS(PTR2020 report, BusinessDocument childDocument)
        {
            ParentDocument = report;
            // The cast requires ConsumedReport to hold a PSS2018; any other report type throws
            // InvalidCastException here, before any rule runs.
            ChildDocument = (PSS2018)childDocument.ConsumedReport;
        }

        public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
        {
            // A new list on every call, so running the checks twice gives two separate results
            // instead of one growing list.
            List<ProcessMessageDocument> responsePSS = new List<ProcessMessageDocument>();
            VRATOPSS000035(responsePSS);
            VRATOPSS000036(responsePSS);
            return responsePSS;
        }

        #region CrossFormValidatorPSSMethods

        private void VRATOPSS000036(List<ProcessMessageDocument> response)
        {
            if (ChildDocument.RPPayerPSSeqNumContextCollection != null)
            {
                // One message per payer context whose TFN differs from the parent's. It points at
                // the payer's own context: i is that context's zero-based position in the schedule
                // (OccurrenceIndex is one-based), so a payer in the third context gets context[3].
                response.AddRange(ChildDocument.RPPayerPSSeqNumContextCollection
                    .Where(p => p.IdentifierTFN != ParentDocument.RPIdentifierTFN)
                    .Select(p => new { p, i = p.OccurrenceIndex - 1 })
                    .Select(x => new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.PSS.000036",
                        Location = x.i == 0
                            ? "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier"
                            : $"/xbrli:xbrl/xbrli:context[{x.i + 1}]/xbrli:entity/xbrli:identifier",
                        Severity = ProcessMessageSeverity.Error,
                        Description =
                            "Your supplied TFN does not match the TFN supplied on the form it was submitted with",
                        Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.PSS.000036"
                            }
                        }
                    }));
            }
        }

        private void VRATOPSS000035(List<ProcessMessageDocument> response)
        {
            if (ChildDocument.RPPayerPSSeqNumContextCollection != null)
            {
                // Adds one message per payer context that has any of PSS20, PSS21, PSS24, PSS25,
                // PSS31 or PSS32 set; a context with all six null adds nothing. The location
                // selects the Remuneration.PaymentToForeignResidentGross.Amount fact by that
                // context's Id, so a context with Id "c5" yields [contextRef="c5"] in the path.
                response.AddRange(ChildDocument.RPPayerPSSeqNumContextCollection
                    .Where(p => p.PSS20 != null || p.PSS21 != null || p.PSS24 != null || p.PSS25 != null || p.PSS31 != null || p.PSS32 != null)
                    .Select(p => new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.PSS.000035",
                        Location = $"/xbrli:xbrl/tns:Remuneration.PaymentToForeignResidentGross.Amount[contextRef=\"{p.Id}\"]",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Payment Type not applicable to Non-individual income tax return",
                        Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.PSS.000035"
                            }
                        }
                    }));
            }
        }

        #endregion
    }
}
