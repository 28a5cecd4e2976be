/*
 * Checks an FITR2018 report against the names of its attached child schedules and records an error
 * for each required schedule that is missing. ValidateCrossFormRules runs the three rule methods
 * in turn, and each may append one message to the shared response list. An empty result means
 * every rule passed. Each rule finds schedules through ScheduledChildrenExists.
 */
namespace Pribeza.CD.Inbound.FITR201802
{
    using Pribeza.EN.IntegrationServices.CodeGenerationFITR;
    using DataContracts;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VaTS;
    using DocumentInterfaces;

    internal class CrossFormValidator
    {
        private FITR2018 ParentDocument { get; }
        private BusinessDocumentCollection ChildDocuments { get; }

        public CrossFormValidator(FITR2018 report, BusinessDocumentCollection childDocuments)
        {
            ParentDocument = report;
            // A null collection becomes an empty one, so every existence check reports no schedule
            // and any rule whose amount condition holds adds its error.
            ChildDocuments = childDocuments ?? new BusinessDocumentCollection();
        }

        /// <summary>
        /// Rules run in a fixed order, so messages appear in the list as 434034, then 434085, then
        /// 434300.
        /// </summary>
        public List<ProcessMessageDocument> ValidateCrossFormRules()
        {
            var response = new List<ProcessMessageDocument>();

            VRATOFITR434034(response);
            VRATOFITR434085(response);
            VRATOFITR434300(response);

            return response;
        }

        public bool ScheduledChildrenExists(string scheduledName)
        {
            // Uses string.Equals, which is an ordinal, case-sensitive comparison against the
            // Schedule enum name.
            return ChildDocuments.Any(docs => docs.DocumentName.Equals(scheduledName));
        }

        // Rule 434034
        private void VRATOFITR434034(List<ProcessMessageDocument> response)
        {
            // FITR23 is nullable, and a lifted comparison with null is false, so a missing amount
            // raises no error. This also makes the FITR23.Value read below reachable only when a
            // value exists.
            if (!ScheduledChildrenExists(Schedule.CGTS.ToString()) && ParentDocument.FITR23 > 10000m )
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.434034",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "If Net capital gain is more than $10,000, a CGT schedule must be present",
                    Location = "/xbrli:xbrl/tns:Income.CapitalGainsNet.Amount",
                    Parameters = new ProcessMessageParameters { 
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.FITR.434034" }, 
                        new ProcessMessageParameter { Name = "FITR23", Value = ParentDocument.FITR23.Value.ToString() } 
                     }
                });
            }
        }
        // Rule 434085
        protected void VRATOFITR434085(List<ProcessMessageDocument> response)
        {
            // Missing amounts count as zero. For example, FITR76 60000 plus FITR207 50000 gives
            // 110000, which exceeds 100000, so the error is added when no LS schedule is attached.
            // Exactly 100000 passes.
            if ((ParentDocument.FITR76.GetValueOrDefault() + ParentDocument.FITR207.GetValueOrDefault() > 100000m) && !ScheduledChildrenExists(Schedule.LS.ToString()) )
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.434085",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Losses schedule must be attached if losses carried forward exceeds $100,000",
                    LongDescription = "If the sum of 'Tax losses carried forward to later income years' and 'Net capital losses carried forward to later income years' is greater than $100000, a Losses schedule must be present",
                    Location = "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.FITR.434085" } }
                });
            }
        }

        // Rule 434300
        // There must be at least one PSS when an ABN not quoted amount is present
        protected void VRATOFITR434300(List<ProcessMessageDocument> response)
        {
            // Any positive FITR32 requires a PSS schedule. Null becomes zero through
            // GetValueOrDefault, and zero or negative amounts never trigger the error.
            if (!ScheduledChildrenExists(Schedule.PSS.ToString()) && ParentDocument.FITR32.GetValueOrDefault() > decimal.Zero)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.434044",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Payment summary schedule must be present when Payments where ABN not quoted amount is present",
                    Location = "/xbrli:xbrl/tns:Remuneration.ABNNotQuotedPaymentGross.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.FITR.434300" } }
                });
            }
        }
    }
}
