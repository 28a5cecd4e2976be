/*
 * Runs the cross-form checks between a CTR2020 company return and one CGNFT2018 schedule lodged
 * with it. The constructor unwraps the schedule from the business document, and
 * ValidateCrossFormRules runs three rules in a fixed order against a fresh list, each adding at
 * most one error. The schedule's period start and end dates must equal the return's. Its
 * consolidation date (CGNFT6) must fall on or after 1 July 2002 and within the return's period.
 * The parent and the child are only read, never changed.
 */
namespace Pribeza.CD.Inbound.CTR202002
{
    using System;
    using System.Collections.Generic;
    using Pribeza.CD.Inbound.Shared;
    using Pribeza.EN.IntegrationServices.CodeGenerationCGNFT;
    using Pribeza.EN.IntegrationServices.CodeGenerationCTR;
    using DataContracts;

    /// <summary>
    /// Class for all cross form validations between the NATURE FACTS and related forms
    /// </summary>
    internal class CrossFormValidatorCGNFT : ICrossFormValidator
    {
        private CTR2020 ParentDocument { get; set; }
        private CGNFT2018 ChildDocument { get; set; }

        internal CrossFormValidatorCGNFT(CTR2020 report, VaTS.BusinessDocument childDocument)
        {
            this.ParentDocument = report;
            // The child must carry a consumed CGNFT2018; any other report type makes this cast
            // throw InvalidCastException.
            this.ChildDocument = (CGNFT2018)childDocument.ConsumedReport;
        }

        public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
        {
            // A new list is made on each call, so repeated calls do not carry over earlier
            // findings.
            var response = new List<ProcessMessageDocument>();
            VRATOCGNFT000027(response);
            VRATOCGNFT000030(response);
            VRATOCGNFT000057(response);
            return response;
        }

        protected void VRATOCGNFT000027(List<ProcessMessageDocument> response)
        {
            // This is a nullable comparison: two missing start dates count as equal and give no
            // error, while one present and one missing counts as a mismatch.
            if (this.ParentDocument.RPStartDate != this.ChildDocument.RPStartDate)
            {
                // Location points at the child's RP context. With RPOccurrenceIndex 3 it becomes
                // /xbrli:xbrl/xbrli:context[3]/xbrli:period/xbrli:startDate, and with 1 or less it
                // is the unindexed context path.
                response.Add(
                    new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.CGNFT.000027",
                        Description = "Invalid context. Period start date must be the same as the Period start date of the parent form.",
                        Severity = ProcessMessageSeverity.Error,
                        Location = this.ChildDocument.RPOccurrenceIndex > 1 ? "/xbrli:xbrl/xbrli:context[" + this.ChildDocument.RPOccurrenceIndex.ToString() + "]/xbrli:period/xbrli:startDate" : "/xbrli:xbrl/xbrli:context/xbrli:period/xbrli:startDate",
                        Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGNFT.000027" }
                        }
                    });
            }
        }

        protected void VRATOCGNFT000030(List<ProcessMessageDocument> response)
        {
            // The same nullable rule as the start date check applies: both missing passes, exactly
            // one missing fails.
            if (this.ParentDocument.RPEndDate != this.ChildDocument.RPEndDate)
            {
                response.Add(
                    new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.CGNFT.000030",
                        Description = "Invalid context. Period end date must be the same as the Period end date of the parent form.",
                        Severity = ProcessMessageSeverity.Error,
                        Location = this.ChildDocument.RPOccurrenceIndex > 1 ? "/xbrli:xbrl/xbrli:context[" + this.ChildDocument.RPOccurrenceIndex.ToString() + "]/xbrli:period/xbrli:endDate" : "/xbrli:xbrl/xbrli:context/xbrli:period/xbrli:endDate",
                        Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGNFT.000030" }
                        }
                    });
            }
        }

        protected void VRATOCGNFT000057(List<ProcessMessageDocument> response)
        {
            // The rule is skipped unless the return has both dates. A missing CGNFT6 makes every
            // lifted comparison false, so it gives no error. Example: for a period of 2019-07-01
            // to 2020-06-30, a CGNFT6 of 2020-08-15 fails on the end date, while 2019-07-01 passes
            // because the bounds are inclusive.
            if (this.ParentDocument.RPEndDate.HasValue && this.ParentDocument.RPStartDate.HasValue &&
                    (this.ChildDocument.CGNFT6 < DateTime.Parse("2002-07-01") ||
                    this.ChildDocument.CGNFT6 > this.ParentDocument.RPEndDate ||
                    this.ChildDocument.CGNFT6 < this.ParentDocument.RPStartDate))
            {
                // The CGNFT6 parameter shows the date through ToString, so its text follows the
                // current culture.
                response.Add(
                    new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.CGNFT.000057",
                        Description = "Date of consolidation is invalid",
                        LongDescription = "The Date of consolidation must not be prior to 01/07/2002 and must be within the financial year of income applying to the income tax return of the head company",
                        Severity = ProcessMessageSeverity.Error,
                        Location = "/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidation.Date",
                        Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGNFT.000057" },
                            new ProcessMessageParameter { Name = "CGNFT6", Value = this.ChildDocument.CGNFT6.GetValueOrDefault().ToString() }
                        }
                    });
            }
        }
    }
}
