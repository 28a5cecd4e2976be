/*
 * Checks a rental schedule (RS2018) against the PTR 2021 return it was lodged with and reports
 * each breach as an error message. The constructor keeps the parent return and casts the child
 * document's ConsumedReport to RS2018. ValidateCrossFormRules then runs five rules in a fixed
 * order: the two 52-week limits on the schedule, the parent's rental amounts, the TFN match and
 * the entity name match. Each rule adds at most one message to a shared list and reads only fields
 * of the two reports, so the rules are independent and only the order of the messages follows the
 * order of the calls.
 */
namespace Pribeza.CD.Inbound.PTR202102
{
    using System.Collections.Generic;
    using Pribeza.CD.Inbound.Shared;
    using Pribeza.EN.IntegrationServices.CodeGenerationPTR;
    using Pribeza.EN.IntegrationServices.CodeGenerationRS;
    using DataContracts;
    using VaTS;

    internal class CrossFormValidatorRS : ICrossFormValidator
    {
        private PTR2021 ParentDocument { get; }
        private RS2018 ChildDocument { get; }

        internal CrossFormValidatorRS(PTR2021 report, BusinessDocument childDocument)
        {
            ParentDocument = report;
            // The cast throws InvalidCastException when ConsumedReport holds another report type,
            // so this validator fits only rental schedule child documents.
            ChildDocument = (RS2018)childDocument.ConsumedReport;
        }

        public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
        {
            List<ProcessMessageDocument> responseRS = new List<ProcessMessageDocument>();
            // No rule stops the ones after it, so a single schedule can collect up to five errors
            // in this list.
            VRATORS000137(responseRS);
            VRATORS000138(responseRS);
            VRATOPTR430082(responseRS);
            VRATOGEN402009(responseRS);
            VRATORS000150(responseRS);
            return responseRS; 
        }

        #region CrossFormValidatorRSMethods

        private void VRATORS000137(List<ProcessMessageDocument> response)
        {
            // GetValueOrDefault turns a missing RS25 into 0, so only a present value above 52
            // fires: 52 passes and 53 fails.
            if (ChildDocument.RS25.GetValueOrDefault() > 52)
            {
                response.Add(new ProcessMessageDocument
                {
                   Code = "CMN.PRIBEZA.RS.000137", 
                   Location = "/xbrli:xbrl/tns:RealEstateProperty.RentalWeeks.Count",
                   Severity = ProcessMessageSeverity.Error, 
                   Description = "Number of weeks property rented must not exceed 52", 
                   Parameters = new ProcessMessageParameters
                   {
                       new ProcessMessageParameter
                       {
                           Name = "RuleIdentifier",
                           Value = "VR.PRIBEZA.RS.000137"
                       }
                   }
                });
            }
        }

        private void VRATORS000138(List<ProcessMessageDocument> response)
        {
            // Same limit for RS27; a missing value counts as 0 and never fires.
            if (ChildDocument.RS27.GetValueOrDefault() > 52)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.RS.000138",
                    Location = "/xbrli:xbrl/tns:RealEstateProperty.RentalWeeksAvailable.Count",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Number of weeks property was available for rent this year cannot exceed 52 weeks",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.RS.000138"
                        }
                    }
                });
            }
        }

        private void VRATOPTR430082(List<ProcessMessageDocument> response)
        {
            // Fires when the parent has no gross rent (PTR77 absent) and each of PTR78, PTR79 and
            // PTR80 is absent or zero. One non-zero deduction, for example PTR79 = 1200, is enough
            // to pass. An explicit PTR77 of 0 is not null, so it passes too.
            if (ParentDocument.PTR77 == null
                    && ParentDocument.PTR77 == null
                    && ParentDocument.PTR78.GetValueOrDefault() == 0
                    && ParentDocument.PTR79.GetValueOrDefault() == 0
                    && ParentDocument.PTR80.GetValueOrDefault() == 0)
            {
                // The message points at the parent's gross rent fact even though it is raised
                // while the schedule is being checked.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430082",
                    Location = "/xbrli:xbrl/tns:Income.Operating.RentalIncomeGross.Amount",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross rent and Rental deduction amounts must be present",
                    LongDescription = "If a Rental property schedule is present, Gross rent or rental deductions must be present",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.GEN.430082"
                        }
                    }
                });
            }
        }

        private void VRATOGEN402009(List<ProcessMessageDocument> response)
        {
            // The comparison is exact, and a TFN missing on one side only is a mismatch. TFNs that
            // differ only in formatting, such as spacing, count as a mismatch.
            if (!string.Equals(ParentDocument.RPIdentifierTFN, ChildDocument.RPIdentifierTFN))
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.402009",
                    Location = "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Your supplied TFN does not match the TFN supplied on the form it was submitted with",
                    LongDescription = "Your supplied TFN does not match the TFN supplied on the parent form it was submitted with",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.GEN.402009"
                        }
                    }
                });
            }

        }

        private void VRATORS000150(List<ProcessMessageDocument> response)
        {
            // string.Equals is ordinal and case-sensitive, so a name in capitals and the same name
            // in mixed case differ; two absent names compare equal and pass.
            if (!string.Equals(ParentDocument.PTR6, ChildDocument.RS14))
            {
                // Unlike the other rules in this class, this message is built without a Parameters
                // list.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.RS.000150",
                    Location = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The Entity name must be the same as the name on the main form"
                });
            }
        }
        #endregion
    }

}
