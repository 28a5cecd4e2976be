/*
 * Compares an RS 2018 schedule with the TRT 2021 return it accompanies and gathers an error
 * message for each cross-form rule that fails. The constructor keeps the parent and unwraps the
 * child's consumed report, which must be an RS2018 for the cast to succeed. ValidateCrossFormRules
 * calls four rules in a fixed order on one shared list, and each rule adds at most one message.
 * The list is returned empty when all rules pass. Two rules compare TRT fields with RS fields, and
 * two check only RS week counts.
 */
using System;
using System.Collections.Generic;
using Pribeza.EN.IntegrationServices.CodeGenerationTRT;
using Pribeza.EN.IntegrationServices.CodeGenerationRS;
using VaTS;

namespace Pribeza.CD.Inbound.TRT202102
{
    internal class CrossFormValidatorRS : Shared.ICrossFormValidator
    {
        private TRT2021 ParentDocument { get; }
        private RS2018 ChildDocument { get; }
        internal CrossFormValidatorRS(TRT2021 report, BusinessDocument childDocument)
        {
            ParentDocument = report;
            // A consumed report of any other type makes this cast throw.
            ChildDocument = (RS2018) childDocument.ConsumedReport;
        }

        public IEnumerable<DataContracts.ProcessMessageDocument> ValidateCrossFormRules()
        {
            var response = new List<DataContracts.ProcessMessageDocument>();

            // The call order fixes the message order: TFN, then name, then the two week counts.
            VRATOGEN402009(response);
            VRATORS000150(response);
            VRATORS000137(response);
            VRATORS000138(response);

            return response;
        }

        /// <summary>
        /// string.Equals on two strings is ordinal. When both TFNs are null they count as equal,
        /// and nothing is reported.
        /// </summary>
        private void VRATOGEN402009(List<DataContracts.ProcessMessageDocument> response)
        {
            // A TFN missing on one side only is reported as a mismatch.
            if (!string.Equals(ParentDocument.RPIdentifierTFN, ChildDocument.RPIdentifierTFN))
            {
                response.Add(new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.402009",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Your supplied TFN does not match the TFN supplied on the form it was submitted with",
                    LongDescription =
                        "Your supplied TFN does not match the TFN supplied on the parent form it was submitted with",
                    Location = "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            // The RuleIdentifier parameter repeats the code with a VR prefix in
                            // place of CMN, as every rule in this file does.
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.GEN.402009"
                        }
                    }
                });
            }
        }

        /// <summary>
        /// TRT6 is the organisation name that the TRT consumer takes from the current main name
        /// tuple. A return without such a tuple therefore matches only a schedule whose RS14 is
        /// also null. "Smith Trust" against "SMITH TRUST" fails.
        /// </summary>
        private void VRATORS000150(List<DataContracts.ProcessMessageDocument> response)
        {
            // Unlike the name check for the Losses schedule, this comparison is case sensitive and
            // runs unconditionally. A name missing on one side only raises the error.
            if (!string.Equals(ParentDocument.TRT6, ChildDocument.RS14))
            {
                response.Add(new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.RS.000150",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "The Entity name must be the same as the name on the main form",
                    Location = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.RS.000150"
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Fails only when RS25 is strictly above 52: 53 raises the message, 52 does not.
        /// </summary>
        private void VRATORS000137(List<DataContracts.ProcessMessageDocument> response)
        {
            if (ChildDocument.RS25 > 52)
            {
                response.Add(new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.RS.000137",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Number of weeks property rented must not exceed 52",
                    Location = "/xbrli:xbrl/tns:RealEstateProperty.RentalWeeks.Count",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.RS.000137"
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Applies the same bound as rule 000137, but to RS27: 52 passes and 53 fails.
        /// </summary>
        private void VRATORS000138(List<DataContracts.ProcessMessageDocument> response)
        {
            if (ChildDocument.RS27 > 52)
            {
                response.Add(new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.RS.000138",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Number of weeks property was available for rent this year cannot exceed 52 weeks",
                    Location = "/xbrli:xbrl/tns:RealEstateProperty.RentalWeeksAvailable.Count",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.RS.000138"
                        }
                    }
                });
            }
        }
    }
}
