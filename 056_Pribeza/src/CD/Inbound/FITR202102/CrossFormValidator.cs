/*
 * Checks a FITR2021 report against its attached schedules and returns error messages for schedules
 * that the report's amounts require but that are missing. The constructor stores the report and
 * its child documents, and ValidateCrossFormRules then runs three rules in a fixed order. Each
 * rule appends at most one message to a shared list. Every rule calls ScheduledChildrenExists with
 * a Schedule enum name, so child document names must match those names exactly. An empty returned
 * list means no rule fired.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pribeza.EN.IntegrationServices.CodeGenerationFITR;
using DataContracts;
using VaTS;

namespace Pribeza.CD.Inbound.FITR202102
{
    internal class CrossFormValidator
    {
        private FITR2021 ParentDocument { get; }
        private BusinessDocumentCollection ChildDocuments { get; }

        public CrossFormValidator(FITR2021 report, BusinessDocumentCollection childDocuments)
        {
            ParentDocument = report;
            // A null collection becomes empty, so every rule treats its schedule as absent instead
            // of failing on the Any call.
            ChildDocuments = childDocuments ?? new BusinessDocumentCollection();
        }


        /// <summary>
        /// Messages come back in rule order (capital gains, losses, then payment summary), and
        /// several can be returned together.
        /// </summary>
        public List<ProcessMessageDocument> ValidateCrossFormRules()
        {
            var response = new List<ProcessMessageDocument>();

            //Cross form validations follow
            VRATOFITR434034(response);
            VRATOFITR434085(response);
            VRATOFITR434300(response);

            return response;
        }

        public bool ScheduledChildrenExists(string scheduledName)
        {
            // Compares each child's document name with case-sensitive ordinal equality. An empty
            // collection gives false.
            return ChildDocuments.Any(docs => docs.DocumentName.Equals(scheduledName));
        }

        private void VRATOFITR434034(List<ProcessMessageDocument> response)
        {
            // Fires only when no CGTS schedule exists and FITR23 is strictly above 10000, so
            // exactly 10000 passes. The HasValue check also guarantees that the later .Value read
            // for the FITR23 parameter has a value.
            var anyIssue = !ScheduledChildrenExists(Schedule.CGTS.ToString()) &&
                           ParentDocument.FITR23.HasValue && ParentDocument.FITR23 > 10000;
            if (anyIssue)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.434034",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "If Net capital gain is more than $10,000, a CGT schedule must be present",
                    Location = "/xbrli:xbrl/tns:Income.CapitalGainsNet.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.FITR.434034"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "FITR23",
                            Value = ParentDocument.FITR23.Value.ToString()
                        }
                    }
                });
            }
        }

        protected void VRATOFITR434085(List<ProcessMessageDocument> response)
        {
            // Missing amounts count as zero. For example, FITR76 of 60000 and FITR207 of 50000 sum
            // to 110000, which exceeds 100000 and adds the error when no LS schedule is attached.
            var anyIssue = ((ParentDocument.FITR76 ?? 0) + (ParentDocument.FITR207 ?? 0)) > 100000 &&
                           !ScheduledChildrenExists(Schedule.LS.ToString());
            if (anyIssue)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.434085",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Losses schedule must be attached if losses carried forward exceeds $100,000",
                    LongDescription = "If the sum of 'Tax losses carried forward to later income years' and 'Net capital losses carried forward to later income years' is greater than $100000, a Losses schedule must be present",
                    Location = "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.FITR.434085"
                        }
                    }
                });
            }
        }

        protected void VRATOFITR434300(List<ProcessMessageDocument> response)
        {
            // A null, zero or negative FITR32 never fires this rule. Any positive amount requires
            // a PSS schedule.
            var anyIssue = !ScheduledChildrenExists(Schedule.PSS.ToString()) &&
                           (ParentDocument.FITR32 ?? 0) > 0;
            if (anyIssue)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.434044",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Payment summary schedule must be present when Payments where ABN not quoted amount is present",
                    Location = "/xbrli:xbrl/tns:Remuneration.ABNNotQuotedPaymentGross.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.FITR.434300"
                        }
                    }
                });
            }

        }
    }
}
