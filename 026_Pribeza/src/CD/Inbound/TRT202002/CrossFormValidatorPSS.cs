/*
 * Checks a PSS2018 schedule attached to a TRT2020 return and produces error messages for two
 * cross-form rules. The constructor casts the child business document to PSS2018.
 * ValidateCrossFormRules then runs the TFN rule followed by the payment-type rule, and both append
 * to one list. Each rule scans RPPayerPSSeqNumContextCollection, skips it when it is null, and
 * raises at most one message however many contexts fail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pribeza.EN.IntegrationServices.CodeGenerationTRT;
using Pribeza.EN.IntegrationServices.CodeGenerationPSS;
using VaTS;

namespace Pribeza.CD.Inbound.TRT202002
{
    internal class CrossFormValidatorPSS : Shared.ICrossFormValidator
    {
        private TRT2020 ParentDocument { get; }
        private PSS2018 ChildDocument { get; }
        internal CrossFormValidatorPSS(TRT2020 report, BusinessDocument childDocument)
        {
            ParentDocument = report;
            // This is a direct cast, so it throws InvalidCastException if the consumed report is
            // not a PSS2018.
            ChildDocument = (PSS2018) childDocument.ConsumedReport;
        }

        public IEnumerable<DataContracts.ProcessMessageDocument> ValidateCrossFormRules()
        {
            var response = new List<DataContracts.ProcessMessageDocument>();

            VRATOPSS000036(response);
            VRATOPSS000035(response);

            return response;
        }

        private void VRATOPSS000036(List<DataContracts.ProcessMessageDocument> response)
        {
            // A single context whose IdentifierTFN differs from the parent's RPIdentifierTFN is
            // enough to raise one message. An empty collection raises nothing, because Any returns
            // false.
            if (ChildDocument.RPPayerPSSeqNumContextCollection != null && 
                ChildDocument.RPPayerPSSeqNumContextCollection.Any(c => c.IdentifierTFN != ParentDocument.RPIdentifierTFN))
            {
                response.Add(new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.PSS.000036",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description =
                        "Your supplied TFN does not match the TFN supplied on the form it was submitted with",
                    Location = "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.PSS.000036"
                        }
                    }
                });
            }
        }

        private void VRATOPSS000035(List<DataContracts.ProcessMessageDocument> response)
        {
            // A non-null value in any of the six PSS fields, in any context, raises the error
            // once. The Location always names the same element, whichever field was set.
            if (ChildDocument.RPPayerPSSeqNumContextCollection != null && 
                ChildDocument.RPPayerPSSeqNumContextCollection.Any(c => c.PSS20 != null || c.PSS21 != null || c.PSS31 != null || c.PSS24 != null || c.PSS25 != null || c.PSS32 != null))
            {
                response.Add(new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.PSS.000035",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Payment Type not applicable to Non-individual income tax return",
                    Location =
                        "/xbrli:xbrl/tns:Remuneration.PaymentToForeignResidentGross.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.PSS.000035"
                        }
                    }
                });
            }
        }
    }
}
