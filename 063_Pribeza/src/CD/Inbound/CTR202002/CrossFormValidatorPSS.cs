/*
 * Runs the cross-form checks between a CTR2020 company return and one PSS2018 schedule lodged with
 * it. The constructor unwraps the schedule, and ValidateCrossFormRules collects errors from two
 * rules into one new list, rule 000036 before 000035, so the findings come back in that order.
 * Both rules go over each payer context in the schedule and can add one error per context. Rule
 * 000036 fires when the payer's identifier differs from the return's TFN. Rule 000035 fires when
 * the context holds any of six payment amounts that a non-individual return does not accept.
 */
namespace Pribeza.CD.Inbound.CTR202002
{

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Pribeza.CD.Inbound.Shared;
    using DataContracts;
    using DocumentInterfaces;

    internal class CrossFormValidatorPSS : Pribeza.CD.Inbound.Shared.ICrossFormValidator
    {
        internal CrossFormValidatorPSS(Pribeza.EN.IntegrationServices.CodeGenerationCTR.CTR2020 report, VaTS.BusinessDocument childDocument)
        {
            this.ParentDocument = report;
            // The child must carry a consumed PSS2018; another report type makes this cast throw
            // InvalidCastException.
            this.ChildDocument = (Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018)childDocument.ConsumedReport;
        }

        private Pribeza.EN.IntegrationServices.CodeGenerationCTR.CTR2020 ParentDocument
        {
            get;
        }

        private Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018 ChildDocument
        {
            get;
        }

        public System.Collections.Generic.IEnumerable<DataContracts.ProcessMessageDocument> ValidateCrossFormRules()
        {
            System.Collections.Generic.List<DataContracts.ProcessMessageDocument> response = new System.Collections.Generic.List<DataContracts.ProcessMessageDocument>();
#pragma warning disable CS0618

            this.VRATOPSS000036(response);
#pragma warning disable CS0618

            this.VRATOPSS000035(response);
            return response;
        }

        /// <summary>
        /// The match is an ordinary string comparison, so identifiers that differ only by spacing
        /// or formatting count as different, and a null return TFN fails each payer that has an
        /// identifier. Example: OccurrenceIndex 3 gives Index 2 and a Location of
        /// /xbrli:xbrl/xbrli:context[3]/xbrli:entity/xbrli:identifier, while OccurrenceIndex 1
        /// gives the unindexed context path.
        /// </summary>
        private void VRATOPSS000036(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> response)
        {
            // A null payer collection yields no errors rather than an exception; an empty one
            // yields none either. Index is the payer's own context's zero-based position in the
            // schedule (OccurrenceIndex is one-based).
            if (this.ChildDocument.RPPayerPSSeqNumContextCollection != null)
                response.AddRange(this.ChildDocument.RPPayerPSSeqNumContextCollection.Select(s => new
                {
                    RPPayer = s,
                    Index = s.OccurrenceIndex - 1,
                })
                .Where(c => c.RPPayer.Identifier != this.ParentDocument.RPIdentifierTFN)
                .Select(c => new DataContracts.ProcessMessageDocument
                {

                    Code = "CMN.PRIBEZA.PSS.000036",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Your supplied TFN does not match the TFN supplied on the form it was submitted with",
                    Location = c.Index == 0 ? "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier" : string.Format("/xbrli:xbrl/xbrli:context[{0}]/xbrli:entity/xbrli:identifier", c.Index + 1),
                    Parameters = new DataContracts.ProcessMessageParameters
                    {

                        new DataContracts.ProcessMessageParameter
                        {

                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.PSS.000036",
                        },
                    },
                }));
        }

        private void VRATOPSS000035(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> response)
        {
            // A value in any one of PSS20, PSS21, PSS31, PSS24, PSS25 or PSS32 is enough to fail,
            // and a context with none of them passes. Each failing context gives its own error.
            // The Location names the context by its Id in the contextRef filter, whichever of the
            // amounts was set.
            if (this.ChildDocument.RPPayerPSSeqNumContextCollection != null)
                response.AddRange(this.ChildDocument.RPPayerPSSeqNumContextCollection.Select(s => new
                {
                    RPPayerPSSeqNumContext = s,
                })
                .Where(c => (c.RPPayerPSSeqNumContext.PSS20.HasValue || c.RPPayerPSSeqNumContext.PSS21.HasValue || c.RPPayerPSSeqNumContext.PSS31.HasValue || c.RPPayerPSSeqNumContext.PSS24.HasValue || c.RPPayerPSSeqNumContext.PSS25.HasValue) || c.RPPayerPSSeqNumContext.PSS32.HasValue)
                .Select(c => new DataContracts.ProcessMessageDocument
                {

                    Code = "CMN.PRIBEZA.PSS.000035",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Payment Type not applicable to Non-individual income tax return",
                    Location = "/xbrli:xbrl/tns:Remuneration.PaymentToForeignResidentGross.Amount[ contextRef=\"" + c.RPPayerPSSeqNumContext.Id + "\"]",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {

                        new DataContracts.ProcessMessageParameter
                        {

                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.PSS.000035",
                        },
                    },
                }));
        }
    }
}
