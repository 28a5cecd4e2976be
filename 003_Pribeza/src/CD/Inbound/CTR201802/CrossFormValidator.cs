/*
 * Runs cross-form validation between a parent CTR2018 form and the child schedules lodged with it,
 * turning each failed rule into a ProcessMessageDocument error. The constructor filters the child
 * collection by document name into one lazy sequence per schedule type. ValidateCrossFormRules
 * then calls every rule method in a fixed order, and each method appends at most one message to
 * the shared response list. Rules either require a schedule when parent amounts or flags are
 * present, forbid or limit a schedule, or compare parent amounts with totals or single values in a
 * schedule. Nothing is cached between calls, so each call reads the current parent and child data
 * again.
 */
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationCGNFT;
using Pribeza.EN.IntegrationServices.CodeGenerationIDS;
using Pribeza.EN.IntegrationServices.CodeGenerationRDTIS;
using Pribeza.EN.IntegrationServices.CodeGenerationPSS;
using Pribeza.EN.IntegrationServices.CodeGenerationIEE;
using Pribeza.EN.IntegrationServices.CodeGenerationDIS;
using Pribeza.EN.IntegrationServices.CodeGenerationCTR;
using System;
using VaTS;

namespace Pribeza.CD.Inbound.CTR201802
{
    /// <summary>
    /// Holds one parent form and its child schedules for a single validation pass; the rule methods
    /// only read this state and report failures into the list they are given.
    /// </summary>
    class CrossFormValidator
    {
        /// <summary>
        /// Every rule reads the parent form through this property; the constructor stores it as
        /// given, without a null check.
        /// </summary>
        private Pribeza.EN.IntegrationServices.CodeGenerationCTR.CTR2018 ParentDocument { get; }

        /// <summary>
        /// Never null after construction, so the rules can always run Any and Where on it; the PSS,
        /// LS, CGLS and CGTS rules search it directly by name instead of through a typed sequence.
        /// </summary>
        private BusinessDocumentCollection ChildDocuments { get; }

        /// <summary>
        /// A deferred LINQ query over ChildDocuments: each Count, First or Any call filters the
        /// collection again and runs the cast on the matching items.
        /// </summary>
        private IEnumerable<Pribeza.EN.IntegrationServices.CodeGenerationIEE.IEE2018> IEEChildDocuments { get; }

        /// <summary>
        /// Built the same way as the IEE sequence; no shown rule reads it.
        /// </summary>
        private IEnumerable<Pribeza.EN.IntegrationServices.CodeGenerationDIS.DIS2018> DISChildDocuments { get; }

        /// <summary>
        /// Read only for its count: more than one CGNFT schedule, or one or more without
        /// head-company status on the parent, produces an error.
        /// </summary>
        private IEnumerable<Pribeza.EN.IntegrationServices.CodeGenerationCGNFT.CGNFT2018> CGNFTChildDocuments { get; }

        /// <summary>
        /// Rules 428352, 428353, 430014, 430015 and 430020 read only its count, either requiring at
        /// least one IDS schedule or rejecting exactly one when nothing calls for it.
        /// </summary>
        private IEnumerable<Pribeza.EN.IntegrationServices.CodeGenerationIDS.IDS2018> IDSChildDocuments { get; }
        /// <summary>
        /// The R&amp;D rules act only when this sequence has exactly one item, so zero or several
        /// RDTIS schedules skip every label comparison.
        /// </summary>
        private IEnumerable<Pribeza.EN.IntegrationServices.CodeGenerationRDTIS.RDTIS2018> RDTISChildDocuments { get; }

        /// <summary>
        /// Keeps references to its inputs and builds deferred queries, so a later change to the
        /// child collection shows up when the rules run.
        /// </summary>
        public CrossFormValidator(Pribeza.EN.IntegrationServices.CodeGenerationCTR.CTR2018 report, BusinessDocumentCollection childDocuments)
        {
            this.ParentDocument = report;
            // A null collection becomes an empty one, so every rule that needs a schedule sees
            // zero attachments instead of failing on null.
            this.ChildDocuments = childDocuments ?? new BusinessDocumentCollection();
            // Matching compares DocumentName with the string form of Schedule.IEE using
            // case-sensitive string Equals. ConsumedReport is cast to IEE2018 only when the
            // sequence is enumerated, not here.
            this.IEEChildDocuments = this.ChildDocuments.Where(s => s.DocumentName.Equals(Schedule.IEE.ToString())).Select(p => (Pribeza.EN.IntegrationServices.CodeGenerationIEE.IEE2018)p.ConsumedReport);
            // Same name filter and deferred cast as above, for DIS schedules.
            this.DISChildDocuments = this.ChildDocuments.Where(s => s.DocumentName.Equals(Schedule.DIS.ToString())).Select(p => (Pribeza.EN.IntegrationServices.CodeGenerationDIS.DIS2018)p.ConsumedReport);
            // Same name filter and deferred cast, for CGNFT schedules; VRATOCGNFT000100 and
            // VRATOCGNFT000019 count this sequence.
            this.CGNFTChildDocuments = this.ChildDocuments.Where(s => s.DocumentName.Equals(Schedule.CGNFT.ToString())).Select(p => (Pribeza.EN.IntegrationServices.CodeGenerationCGNFT.CGNFT2018)p.ConsumedReport);
            // Same name filter and deferred cast, for IDS schedules.
            this.IDSChildDocuments = this.ChildDocuments.Where(s => s.DocumentName.Equals(Schedule.IDS.ToString())).Select(p => (Pribeza.EN.IntegrationServices.CodeGenerationIDS.IDS2018)p.ConsumedReport);
            // Same name filter and deferred cast, for RDTIS schedules; the R&D rules call First on
            // it only after checking that it holds exactly one item.
            this.RDTISChildDocuments = this.ChildDocuments.Where(s => s.DocumentName.Equals(Schedule.RDTIS.ToString())).Select(p => (Pribeza.EN.IntegrationServices.CodeGenerationRDTIS.RDTIS2018)p.ConsumedReport);
        }

        /// <summary>
        /// Returns a new list on each call, empty when every rule passes. Rules do not depend on
        /// each other, and no failure stops later rules, so the list order follows the call order
        /// below. Several methods report a Code that differs from their RuleIdentifier parameter,
        /// so consumers that need the exact rule should read that parameter.
        /// </summary>
        public List<ProcessMessageDocument> ValidateCrossFormRules()
        {
            // Every rule method adds to this one list instead of returning its own result.
            List<ProcessMessageDocument> response = new List<ProcessMessageDocument>();

            //CMN.PRIBEZA.CTR.428096  ValidateCrossFormRules
            VRATOCTR428096(response);

            //CMN.PRIBEZA.CTR.428099  ValidateCrossFormRules
            VRATOCTR428099(response);

            //CMN.PRIBEZA.CTR.428034  ValidateCrossFormRules
            VRATOCTR428034(response);

            //CMN.PRIBEZA.CTR.428135  ValidateCrossFormRules
            VRATOCTR428135(response);

            //CMN.PRIBEZA.CTR.428100  ValidateCrossFormRules
            VRATOCTR428100(response);

            //CMN.PRIBEZA.CTR.428278  ValidateCrossFormRules
            VRATOCTR428278(response);

            //CMN.PRIBEZA.CTR.428040  ValidateCrossFormRules
            VRATOCTR428040(response);

            //CMN.PRIBEZA.CTR.428109  ValidateCrossFormRules
            VRATOCTR428109(response);

            //CMN.PRIBEZA.CTR.428101  ValidateCrossFormRules
            VRATOCTR428101(response);

            //CMN.PRIBEZA.CTR.428037  ValidateCrossFormRules
            VRATOCTR428037(response);

            //CMN.PRIBEZA.CTR.428039  ValidateCrossFormRules
            VRATOCTR428039(response);

            // Rejects more than one CGNFT schedule, whatever the parent form holds.
            VRATOCGNFT000100(response);

            // Checks the parent's consolidation status only when at least one CGNFT schedule is
            // attached.
            VRATOCGNFT000019(response);
            
            //CMN.PRIBEZA.CTR.430014  ValidateCrossFormRules
            VRATOCTR430014(response);

            //CMN.PRIBEZA.CTR.430020  ValidateCrossFormRules
            VRATOCTR430020(response);

            // Requires an IDS schedule when offshore banking or any of the international yes/no
            // flags is set; 428353 right after it covers the opposite case.
            VRATOCTR428352(response);
            VRATOCTR428353(response);
            VRATOCTR430015(response);
            // Runs before the R&D amount checks and looks only at the amendment flags, so an
            // amended schedule on a non-amended form is reported even when the amounts agree.
            VRATOCTR428404(response);
            // Reports a missing RDTIS schedule; the value comparisons that follow need exactly one
            // RDTIS schedule, so at most one of the two kinds of message can come from the same
            // R&D amount.
            VRATOCTR428354(response);
            VRATOCTR428355(response);
            VRATOCTR428398(response);
            VRATOCTR428399(response);
            VRATOCTR428400(response);

            // The caller owns the returned list; this class keeps no reference to it.
            return response;
        }

        /// <summary>
        /// Compares CTR321 with RDTIS31; a missing value on either side counts as 0.
        /// </summary>
        protected void VRATOCTR428400(List<ProcessMessageDocument> response)
        {
            // Count comes before First, so First never runs on an empty sequence. Example: CTR321
            // missing and RDTIS31 = 500 gives 0 != 500 and an error, while both missing gives 0 ==
            // 0 and no error.
            if (this.RDTISChildDocuments.Count() == 1
                && this.ParentDocument.CTR321.GetValueOrDefault() != (this.RDTISChildDocuments.First().RDTIS31.GetValueOrDefault()))
            {
                // Only CTR321 goes into the parameters; the schedule value it was compared with is
                // not reported.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428355",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "R&D label mismatch",
                    LongDescription = "R&D labels do not equal their matching labels in the Research and Development Tax Incentive schedule.",
                    Location = string.Format("/xbrli:xbrl/tns:IncomeTax.ResearchAndDevelopmentRecoupment.Amount"),
                    Parameters = new ProcessMessageParameters{
                    	new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428400" },
                        new ProcessMessageParameter { Name = "CTR321", Value = this.ParentDocument.CTR321.GetValueOrDefault().ToString() },
                }
                });
            }
        }

        /// <summary>
        /// Compares CTR210 with RDTIS46 under the same exactly-one-schedule rule, with missing
        /// values read as 0.
        /// </summary>
        protected void VRATOCTR428399(List<ProcessMessageDocument> response)
        {
            // Example: CTR210 = 1200 and RDTIS46 = 1200 passes; CTR210 = 1200 with RDTIS46 missing
            // gives 1200 != 0 and an error.
            if (this.RDTISChildDocuments.Count() == 1
                && this.ParentDocument.CTR210.GetValueOrDefault() != (this.RDTISChildDocuments.First().RDTIS46.GetValueOrDefault()))
            {
                // Same Code and text as the other label comparisons; only the Location and
                // RuleIdentifier tell them apart.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428355",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "R&D label mismatch",
                    LongDescription = "R&D labels do not equal their matching labels in the Research and Development Tax Incentive schedule.",
                    Location = string.Format("/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetRefundable.Amount"),
                    Parameters = new ProcessMessageParameters{
                    	new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428399" },
                        new ProcessMessageParameter { Name = "CTR210", Value = this.ParentDocument.CTR210.GetValueOrDefault().ToString() },
                }
                });
            }
        }

        /// <summary>
        /// Compares CTR328 with RDTIS48, treating missing values as 0, when exactly one RDTIS
        /// schedule is attached.
        /// </summary>
        protected void VRATOCTR428398(List<ProcessMessageDocument> response)
        {
            // The check is exact inequality, so any difference, however small, produces the error.
            if (this.RDTISChildDocuments.Count() == 1
                && this.ParentDocument.CTR328.GetValueOrDefault() != (this.RDTISChildDocuments.First().RDTIS48.GetValueOrDefault()))
            {
                // Unlike the other R&D locations, this path narrows the element by contextRef,
                // using the parent's RPId.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428355",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "R&D label mismatch",
                    LongDescription = "R&D labels do not equal their matching labels in the Research and Development Tax Incentive schedule.",
                    Location = string.Format("/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetNonRefundable.Amount[@contextRef='{0}']", this.ParentDocument.RPId),
                    Parameters = new ProcessMessageParameters{
                    	new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428398" },
                        new ProcessMessageParameter { Name = "CTR328", Value = this.ParentDocument.CTR328.GetValueOrDefault().ToString() },
                }
                });
            }
        }

        /// <summary>
        /// Compares CTR97 with RDTIS3 under the same rules as the other label checks.
        /// </summary>
        protected void VRATOCTR428355(List<ProcessMessageDocument> response)
        {
            // Example: CTR97 = 0 entered and RDTIS3 missing gives 0 == 0 and no error, so an
            // entered zero and a missing value are treated alike.
            if (this.RDTISChildDocuments.Count() == 1
                && this.ParentDocument.CTR97.GetValueOrDefault() != (this.RDTISChildDocuments.First().RDTIS3.GetValueOrDefault()))
            {
                // Only CTR97 is reported as a parameter.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428355",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "R&D label mismatch",
                    LongDescription = "R&D labels do not equal their matching labels in the Research and Development Tax Incentive schedule.",
                    Location = string.Format("/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.WriteBackOfAccountingExpenditure.Amount"),
                    Parameters = new ProcessMessageParameters{
                    	new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428355" },
                        new ProcessMessageParameter { Name = "CTR97", Value = this.ParentDocument.CTR97.GetValueOrDefault().ToString() },
                }
                });
            }
        }

        /// <summary>
        /// Requires an RDTIS schedule when CTR97, CTR328 or CTR210 holds any value; a value of 0
        /// still counts because only HasValue is tested.
        /// </summary>
        protected void VRATOCTR428354(List<ProcessMessageDocument> response)
        {
            // With at least one RDTIS schedule this rule stays quiet, even when there are several;
            // the value comparisons then do nothing unless there is exactly one.
            if ((this.ParentDocument.CTR97.HasValue || this.ParentDocument.CTR328.HasValue || this.ParentDocument.CTR210.HasValue)
                && this.RDTISChildDocuments.Count() == 0)
            {
                // All three R&D amounts are reported, with a missing amount shown as 0, so the
                // parameters do not show which ones were present.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428354",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Research and Development Tax Incentive schedule must be attached",
                    LongDescription = "Where R&D labels have been completed a Research and Development Tax Incentive schedule must be attached.",
                    Location = string.Format("/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.WriteBackOfAccountingExpenditure.Amount"),
                    Parameters = new ProcessMessageParameters{
                    	new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428354" },
                        new ProcessMessageParameter { Name = "CTR97", Value = this.ParentDocument.CTR97.GetValueOrDefault().ToString() },
                        new ProcessMessageParameter { Name = "CTR328", Value = this.ParentDocument.CTR328.GetValueOrDefault().ToString() },
                        new ProcessMessageParameter { Name = "CTR210", Value = this.ParentDocument.CTR210.GetValueOrDefault().ToString() },
                }
                });
            }
        }

        /// <summary>
        /// Reports an amended RDTIS schedule that comes with a parent form not marked as amended.
        /// </summary>
        protected void VRATOCTR428404(List<ProcessMessageDocument> response)
        {
            // RDTIS1 must be present and true. On the parent side, missing or false both count as
            // not amended, so only an explicit true on CTR298 passes.
            if (this.RDTISChildDocuments.Count() == 1 && (this.RDTISChildDocuments.First().RDTIS1.HasValue && this.RDTISChildDocuments.First().RDTIS1.Value)
                && (!this.ParentDocument.CTR298.HasValue || !this.ParentDocument.CTR298.GetValueOrDefault()))
            {
                // No LongDescription is set here, unlike most rules.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428404",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "An amended R&D tax incentive schedule may only be attached to an amended main form",
                    Location = string.Format("/xbrli:xbrl/tns:Report.Amendment.Indicator"),
                    Parameters = new ProcessMessageParameters{
                    	new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428404" },
                        new ProcessMessageParameter { Name = "CTR298", Value = GetValueOrEmpty(this.ParentDocument.CTR298) },
                        new ProcessMessageParameter { Name = "RDTIS1", Value = this.RDTISChildDocuments.First().RDTIS1.GetValueOrDefault().ToString() },
                }
                });
            }
        }

        /// <summary>
        /// Counts the CGNFT schedules; none or one passes.
        /// </summary>
        protected void VRATOCGNFT000100(List<ProcessMessageDocument> response)
        {
            // Count enumerates the deferred sequence, so the cast to CGNFT2018 runs on every
            // matching item here.
            if (CGNFTChildDocuments.Count() > 1)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CGNFT.000100",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The number of Consolidated Group Notification schedules must not exceed 1",
                    Location = string.Format("/xbrli:xbrl"),
                    Parameters = new ProcessMessageParameters{
                		new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGNFT.000100" }
                }
                });
            }
        }

        /// <summary>
        /// Requires head-company status on the parent form whenever a CGNFT schedule is attached.
        /// </summary>
        protected void VRATOCGNFT000019(List<ProcessMessageDocument> response)
        {
            // The inner test is true only when CTR53 is exactly "1" (case-sensitive, not trimmed).
            // Example: CTR53 of null, "2" or " 1" together with one CGNFT schedule raises the
            // error.
            if (!(!string.IsNullOrWhiteSpace(this.ParentDocument.CTR53) && this.ParentDocument.CTR53.Equals("1")) && CGNFTChildDocuments.Count() > 0)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CGNFT.000019",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Consolidated group status absent or incorrect on Parent form",
                    LongDescription = "The Consolidated group status indicator on the Parent company return form must be present and equal to '1' for the Head company if the Notification of formation of a consolidated group schedule is present",
                    Location = string.Format("/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidationStatus.Code"),
                    Parameters = new ProcessMessageParameters{
                		new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGNFT.000019" }
                }
                });
            }
        }

        /// <summary>
        /// Requires a CGTS schedule when net capital gains exceed 10,000, unless CTR53 is "2".
        /// </summary>
        protected void VRATOCTR428096(List<ProcessMessageDocument> response)
        {
            // The test is strictly greater than: 10000 passes and 10001 fails without CGTS. A
            // missing CTR91 never fails, and a null CTR53 does not equal "2", so it does not
            // exempt the form.
            if (!(this.ChildDocuments.Any(c => c.DocumentName.Equals("CGTS"))) && this.ParentDocument.CTR91.HasValue && this.ParentDocument.CTR91.Value > 10000
                && !(this.ParentDocument.CTR53 == "2"))
            {
                // The message Code differs from the RuleIdentifier parameter below it.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428379",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Capital Gains Tax schedule required, where net capital gains exceeds $10,000",
                    LongDescription = "When Net capital gains is in excess of $10,000, a Capital Gains Tax schedule must be attached",
                    Location = string.Format("/xbrli:xbrl/tns:Income.CapitalGainsNet.Amount"),
                    Parameters = new ProcessMessageParameters{
							new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428096" },
							new ProcessMessageParameter { Name = "CTR91", Value = this.ParentDocument.CTR91.GetValueOrDefault().ToString() },
							new ProcessMessageParameter { Name = "CTR53", Value = this.ParentDocument.CTR53 },
					}
                });
            }

        }

        /// <summary>
        /// Rejects a Losses schedule when the parent form says head company (CTR53 equals "1").
        /// </summary>
        protected void VRATOCTR428034(List<ProcessMessageDocument> response)
        {

            // Any number of LS schedules triggers it, and the name match is case-sensitive on
            // "LS".
            if (this.ChildDocuments.Any(c => c.DocumentName.Equals("LS")) && this.ParentDocument.CTR53 == "1")
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428034",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Losses schedule BP cannot be lodged with a consolidated Head company return",
                    LongDescription = "A consolidated head company is not required to lodge a Losses schedule for unconsolidated entities",
                    Location = string.Format("/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidationStatus.Code"),
                    Parameters = new ProcessMessageParameters{
						new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428034" },
						new ProcessMessageParameter { Name = "CTR53", Value = this.ParentDocument.CTR53 },
				}
                });
            }
        }

        /// <summary>
        /// Requires a Losses schedule for a company with no consolidation status when its combined
        /// carried-forward losses exceed 100,000.
        /// </summary>
        protected void VRATOCTR428099(List<ProcessMessageDocument> response)
        {
            // All three conditions must hold. CTR53 must be null, empty or whitespace, so any
            // entered status exempts the form. Missing amounts count as 0. Example: 60000 + 50000
            // = 110000 > 100000 without LS gives the error; 100000 exactly passes.
            if (!(this.ChildDocuments.Any(c => c.DocumentName.Equals("LS")))
                && string.IsNullOrWhiteSpace(this.ParentDocument.CTR53)
                && this.ParentDocument.CTR175.GetValueOrDefault() + this.ParentDocument.CTR176.GetValueOrDefault() > 100000)
            {
                // Both loss amounts are reported, missing ones as 0, so the parameters show the
                // two parts of the sum.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428099",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Losses schedule must be attached where total of tax losses and net capital losses exceeds $100000",
                    LongDescription = "Where the total of tax losses and net capital losses exceeds $100000 and the company is not part of a consolidated group, a Losses schedule must be attached",
                    Location = string.Format("/xbrli:xbrl/tns:Capital.Losses.CarriedForward.Net.Amount"),
                    Parameters = new ProcessMessageParameters{
						new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428099" },
						new ProcessMessageParameter { Name = "CTR175", Value = this.ParentDocument.CTR175.GetValueOrDefault().ToString() },
						new ProcessMessageParameter { Name = "CTR176", Value = this.ParentDocument.CTR176.GetValueOrDefault().ToString() },
				}
                });
            }
        }

        /// <summary>
        /// Requires a Consolidated Losses schedule when a head company deducts more than 100,000 in
        /// tax losses.
        /// </summary>
        protected void VRATOCTR428135(List<ProcessMessageDocument> response)
        {
            // Strictly greater than: CTR117 = 100000 passes. Only CTR53 exactly "1" brings the
            // form under this rule.
            if (!(this.ChildDocuments.Any(c => c.DocumentName.Equals("CGLS")))
                && this.ParentDocument.CTR117.GetValueOrDefault() > 100000 && this.ParentDocument.CTR53 == "1")
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428135",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Consolidated losses schedule may be required",
                    LongDescription = "If the amount of Tax losses deducted is greater than $100000 and the Consolidated group status indicator is equal to \"1\" for head company then a Consolidated losses schedule must be completed",
                    Location = string.Format("/xbrli:xbrl/tns:IncomeTax.Deduction.TaxLossesDeducted.Amount"),
                    Parameters = new ProcessMessageParameters{
						new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428135" },
						new ProcessMessageParameter { Name = "CTR117", Value = this.ParentDocument.CTR117.GetValueOrDefault().ToString() },
						new ProcessMessageParameter { Name = "CTR53", Value = this.ParentDocument.CTR53 },
				}
                });
            }
        }

        /// <summary>
        /// The head-company version of the losses-sum rule: it uses the same CTR175 + CTR176 &gt;
        /// 100000 test as 428099, but needs CTR53 == "1" and looks for CGLS instead of LS.
        /// </summary>
        protected void VRATOCTR428100(List<ProcessMessageDocument> response)
        {
            // Example: CTR175 = 100001 and CTR176 missing gives 100001 > 100000, so with CTR53 "1"
            // and no CGLS the error is raised.
            if (!(this.ChildDocuments.Any(c => c.DocumentName.Equals("CGLS"))) && this.ParentDocument.CTR175.GetValueOrDefault() + this.ParentDocument.CTR176.GetValueOrDefault() > 100000
                && this.ParentDocument.CTR53 == "1")
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428100",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Consolidated losses schedule must be attached where Tax Losses and Net Capital Losses greater than $100000",
                    LongDescription = "Consolidated losses schedule must be attached where total of tax losses and net capital losses exceeds $100000 and the Head company indicator is complete at Consolidated group status field",
                    Location = string.Format("/xbrli:xbrl/tns:Capital.Losses.CarriedForward.Net.Amount"),
                    Parameters = new ProcessMessageParameters{
						new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428100" },
						new ProcessMessageParameter { Name = "CTR175", Value = this.ParentDocument.CTR175.GetValueOrDefault().ToString() },
						new ProcessMessageParameter { Name = "CTR176", Value = this.ParentDocument.CTR176.GetValueOrDefault().ToString() },
						new ProcessMessageParameter { Name = "CTR53", Value = this.ParentDocument.CTR53 },
				}
                });
            }
        }

        /// <summary>
        /// Matches CTR57 against the PSS18 total on a single attached Payment Summary schedule.
        /// </summary>
        protected void VRATOCTR428278(List<ProcessMessageDocument> response)
        {
            // Stays null unless exactly one PSS is attached, so two or more PSS schedules are
            // treated the same as none.
            Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018 pssReport = null;
            // The PSS filter runs twice, once to count and once to take the first item; both match
            // on the literal name "PSS".
            if (this.ChildDocuments.Where(c => c.DocumentName.Equals("PSS")).Count() == 1)
            {
                pssReport = (Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018)this.ChildDocuments.Where(c => c.DocumentName.Equals("PSS")).First().ConsumedReport;
            }

            // && binds tighter than ||, so this reads (CTR57 > 0 and no PSS) or (PSS present and
            // CTR57 != PSS18 sum). Example: CTR57 = 0 with a PSS totalling 200 fails, because 0 !=
            // 200; CTR57 = 0 with no PSS passes. An empty PSS collection sums to 0.
            if ((this.ParentDocument.CTR57.GetValueOrDefault() > 0) && pssReport == null || (pssReport != null) && (this.ParentDocument.CTR57.GetValueOrDefault() != pssReport.RPPayerPSSeqNumContextCollection.Sum(Item => Item.PSS18)))
            {
                // The reported Code differs from the RuleIdentifier parameter.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.438075",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross payments are required on Payment Summary Schedule, where amount entered at Gross payments subject to foreign resident withholding (excluding capital gains).",
                    LongDescription = "An amount has been entered at gross payment where Gross payments are subject to foreign resident withholding (excluding capital gains) and there is no corresponding amounts on the Payment Summary Schedule.",
                    Location = string.Format("/xbrli:xbrl/tns:Remuneration.PaymentToForeignResidentGross.Amount"),
                    Parameters = new ProcessMessageParameters{
						new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428278" },
						new ProcessMessageParameter { Name = "CTR57", Value = this.ParentDocument.CTR57.GetValueOrDefault().ToString() },
				}
                });
            }
        }

        /// <summary>
        /// The same two-way test as 428278, pairing CTR58 with the PSS19 total.
        /// </summary>
        protected void VRATOCTR428040(List<ProcessMessageDocument> response)
        {
            // As in the other PSS rules, only exactly one PSS schedule is ever read.
            Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018 pssReport = null;
            if (this.ChildDocuments.Where(c => c.DocumentName.Equals("PSS")).Count() == 1)
            {
                pssReport = (Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018)this.ChildDocuments.Where(c => c.DocumentName.Equals("PSS")).First().ConsumedReport;
            }

            // Grouped as (CTR58 > 0 and no PSS) or (PSS present and CTR58 != PSS19 sum). Example:
            // CTR58 = 300 with PSS19 entries 100 and 150 gives 300 != 250 and an error.
            if ((this.ParentDocument.CTR58.GetValueOrDefault() > 0) && pssReport == null || (pssReport != null) && (this.ParentDocument.CTR58.GetValueOrDefault() != pssReport.RPPayerPSSeqNumContextCollection.Sum(Item => Item.PSS19)))
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428040",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross payments are required on Payment Summary Schedule, where amount entered at Gross Payments where ABN not quoted",
                    LongDescription = "An amount has been entered at gross payment where ABN is not quoted and there are no corresponding amounts on the Payment Summary Schedule",
                    Location = string.Format("/xbrli:xbrl/tns:Remuneration.ABNNotQuotedPaymentGross.Amount"),
                    Parameters = new ProcessMessageParameters{
						new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428040" },
						new ProcessMessageParameter { Name = "CTR58", Value = this.ParentDocument.CTR58.GetValueOrDefault().ToString() },
				}
                });
            }
        }

        /// <summary>
        /// Uses CTR57 to decide whether a PSS is needed, but compares CTR207 with the PSS22 total
        /// when one is present.
        /// </summary>
        protected void VRATOCTR428109(List<ProcessMessageDocument> response)
        {
            // Found the same way as in the other PSS rules: exactly one match, or null.
            Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018 pssReport = null;
            if (this.ChildDocuments.Where(c => c.DocumentName.Equals("PSS")).Count() == 1)
            {
                pssReport = (Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018)this.ChildDocuments.Where(c => c.DocumentName.Equals("PSS")).First().ConsumedReport;
            }
            // Grouped as (CTR57 > 0 and no PSS) or (PSS present and CTR207 < PSS22 sum). The
            // comparison is less than, so CTR207 may exceed the total. Example: CTR207 = 500 and
            // PSS22 sum 400 passes; CTR207 = 300 fails.
            if ((this.ParentDocument.CTR57.GetValueOrDefault() > 0) && (pssReport == null) || (pssReport != null) && (this.ParentDocument.CTR207.GetValueOrDefault() < pssReport.RPPayerPSSeqNumContextCollection.Sum(Item => Item.PSS22)))
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.438074",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Credit for tax withheld-foreign resident withholding (excluding capital gains) must not be less than the amount present in the schedule.",
                    LongDescription = "There is an amount present at Gross payments subject to foreign resident withholding (excluding capital gains) and Credit for tax withheld - foreign resident withholding (excluding capital gains) (Calculation Statement) on the return form does not equal the sum of the amounts on the Payment Summary schedule.",
                    Location = string.Format("/xbrli:xbrl/tns:ITPAYGWithholdingDetails" + this.OccurrenceIndex(ParentDocument.ItpaygWithholdingDetailsCollection_DFRW_RPOccurrenceIndex) + "/tns:IncomeTax.PayAsYouGoWithholding.TaxWithheld.Amount"),
                    Parameters = new ProcessMessageParameters{
						new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428109" },
						new ProcessMessageParameter { Name = "CTR57", Value = this.ParentDocument.CTR57.GetValueOrDefault().ToString() },
						new ProcessMessageParameter { Name = "CTR207", Value = this.ParentDocument.CTR207.GetValueOrDefault().ToString() },
				}
                });
            }
        }

        /// <summary>
        /// Matches CTR208 against the PSS23 total, but only when CTR208 is positive.
        /// </summary>
        protected void VRATOCTR428101(List<ProcessMessageDocument> response)
        {
            // Found the same way as in the other PSS rules: exactly one match, or null.
            Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018 pssReport = null;
            if (this.ChildDocuments.Where(c => c.DocumentName.Equals("PSS")).Count() == 1)
            {
                pssReport = (Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018)this.ChildDocuments.Where(c => c.DocumentName.Equals("PSS")).First().ConsumedReport;
            }
            // Unlike the other PSS rules, CTR208 > 0 guards both branches. Example: CTR208 = 0
            // with a PSS totalling 80 passes, and CTR208 = 50 with a total of 80 fails. Without a
            // PSS, any positive CTR208 fails.
            if ((this.ParentDocument.CTR208.GetValueOrDefault() > 0) && (pssReport == null || (pssReport != null) && (this.ParentDocument.CTR208.GetValueOrDefault() != pssReport.RPPayerPSSeqNumContextCollection.Sum(Item => Item.PSS23))))
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428101",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Amount withheld required on Payment Summary schedule",
                    LongDescription = "An amount has been entered at tax withheld from payments where ABN no quoted in the calculation statement and on the Payment Summary schedule there are no corresponding amounts and the payment type is \"N\"",
                    Location = string.Format("/xbrli:xbrl/tns:ITPAYGWithholdingDetails" + this.OccurrenceIndex(ParentDocument.ItpaygWithholdingDetailsCollection_DNOABN_RPOccurrenceIndex) + "/tns:IncomeTax.PayAsYouGoWithholding.TaxWithheld.Amount"),
                    Parameters = new ProcessMessageParameters{
						new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428101" },
						new ProcessMessageParameter { Name = "CTR208", Value = this.ParentDocument.CTR208.GetValueOrDefault().ToString() },
				}
                });
            }
        }

        /// <summary>
        /// Requires the IEE specified income year on the parent form whenever an IEE schedule is
        /// attached.
        /// </summary>
        protected void VRATOCTR428037(List<ProcessMessageDocument> response)
        {
            // Only HasValue is tested, so any entered year, whatever its value, satisfies the
            // rule.
            if (!this.ParentDocument.CTR55.HasValue && this.IEEChildDocuments.Count() > 0)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428037",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "IEE specified income year to be completed when IEE schedule is attached",
                    LongDescription = "An IEE schedule is attached: however the IEE specified income year has not been completed on the Company Income Tax Return",
                    Location = string.Format("/xbrli:xbrl/tns:Elections.InterposedEntityElectionStatus.Year"),
                    Parameters = new ProcessMessageParameters{
						new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428037" }
				}
                }
              );
            }
        }

        /// <summary>
        /// Requires an IEE schedule when the election code on the parent form is a revocation.
        /// </summary>
        protected void VRATOCTR428039(List<ProcessMessageDocument> response)
        {
            // ToUpper makes the match case-insensitive, so "r" also qualifies. Surrounding spaces
            // are not trimmed, so " R" does not match.
            if ((!string.IsNullOrWhiteSpace(this.ParentDocument.CTR56) && this.ParentDocument.CTR56.ToUpper() == "R") && this.IEEChildDocuments.Count() == 0)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428039",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Interposed Entity Election or Revocation schedule required where a revocation is being made",
                    LongDescription = "The Interposed Entity Election code indicates a revocation is being made, however no schedule is attached",
                    Location = string.Format("/xbrli:xbrl/tns:Elections.InterposedEntityElectionOrRevocation.Code"),
                    Parameters = new ProcessMessageParameters{
						new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428039" }
				}
                });
            }
        }

        /// <summary>
        /// Requires an IDS schedule when overseas interest expenses are above zero.
        /// </summary>
        protected void VRATOCTR430014(List<ProcessMessageDocument> response)
        {
            // A missing or negative CTR81 does not trigger this rule.
            if ((this.ParentDocument.CTR81.GetValueOrDefault() > 0) && this.IDSChildDocuments.Count() == 0)
            {
                // The path selects the interest element in the foreign context, using RPJFOREIGNId
                // as contextRef.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.430014",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International dealings schedule required",
                    LongDescription = "International dealings schedule must be attached if interest expenses overseas amount is greater than zero",
                    Location = string.Format("/xbrli:xbrl/tns:Expense.Operating.Interest.Amount[@contextRef='{0}']", this.ParentDocument.RPJFOREIGNId),
                    Parameters = new ProcessMessageParameters{
						new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.430014" },
						new ProcessMessageParameter { Name = "CTR81", Value = this.ParentDocument.CTR81.GetValueOrDefault().ToString() },
				}
                });
            }
        }

        /// <summary>
        /// Requires an IDS schedule when the flow-on dividend deduction CTR98 is above zero;
        /// missing or negative values do not trigger it.
        /// </summary>
        protected void VRATOCTR430020(List<ProcessMessageDocument> response)
        {
            if ((this.ParentDocument.CTR98.GetValueOrDefault() > 0) && this.IDSChildDocuments.Count() == 0)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.430020",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International dealings schedule required",
                    LongDescription = "International dealings schedule must be attached if section 46FA deduction for flow-on dividends amount is greater than zero",
                    Location = string.Format("/xbrli:xbrl/tns:Expense.FlowOnDividendDeduction.Amount"),
                    Parameters = new ProcessMessageParameters{
						new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.430020" },
						new ProcessMessageParameter { Name = "CTR98", Value = this.ParentDocument.CTR98.GetValueOrDefault().ToString() },
				}
                });
            }
        }

        /// <summary>
        /// Requires an IDS schedule when CTR113 is present or any of CTR194, CTR195 or CTR196 is
        /// true.
        /// </summary>
        protected void VRATOCTR428352(List<ProcessMessageDocument> response)
        {
            // CTR113 counts when present even if it is 0, and a missing flag counts as false.
            // Example: CTR113 = 0 with all flags missing still needs an IDS schedule.
            if (IDSChildDocuments.Count() == 0 && (this.ParentDocument.CTR113.HasValue || this.ParentDocument.CTR194.GetValueOrDefault() || this.ParentDocument.CTR195.GetValueOrDefault() || this.ParentDocument.CTR196.GetValueOrDefault()))
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428352",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings schedule required",
                    LongDescription = "There is an amount present at Offshore banking unit adjustment or there is a 'yes' response to any of the questions concerning whether the value of dealings with international related parties is greater than $2 million or whether the entity had either a direct or indirect interest in a foreign trust, foreign company, controlled foreign entity or transferor trust or there is a 'yes' response to the question \"Did the thin capitalisation provisions apply\" and an International Dealings schedule is not attached.",
                    Location = string.Format("/xbrli:xbrl/tns:TaxConcession.OffshoreBankingUnitAdjustment.Amount"),
                    Parameters = new ProcessMessageParameters{
						new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428352" },
						new ProcessMessageParameter { Name = "CTR113", Value = this.ParentDocument.CTR113.GetValueOrDefault().ToString() },
						new ProcessMessageParameter { Name = "CTR194", Value = this.ParentDocument.CTR194.GetValueOrDefault().ToString() },
						new ProcessMessageParameter { Name = "CTR195", Value = this.ParentDocument.CTR195.GetValueOrDefault().ToString() },
						new ProcessMessageParameter { Name = "CTR196", Value = this.ParentDocument.CTR196.GetValueOrDefault().ToString() },
				}
                });
            }
        }

        /// <summary>
        /// Rejects a lone IDS schedule when the parent form has none of the entries that would call
        /// for one.
        /// </summary>
        protected void VRATOCTR428353(List<ProcessMessageDocument> response)
        {
            // For CTR81, CTR366 and CTR98, any non-zero value counts as present, including
            // negatives, while the rules that require IDS test > 0. The CTR113 and flag test is
            // the exact negation of 428352's. Example: CTR81 = -5 with one IDS passes here even
            // though 430014 would not require IDS. With two IDS schedules this rule does not fire.
            if (!(this.ParentDocument.CTR81.HasValue && this.ParentDocument.CTR81.Value != 0) && !(this.ParentDocument.CTR366.HasValue && this.ParentDocument.CTR366.Value != 0) && !(this.ParentDocument.CTR98.HasValue && this.ParentDocument.CTR98.Value != 0) && !(this.ParentDocument.CTR113.HasValue || this.ParentDocument.CTR194.GetValueOrDefault() || this.ParentDocument.CTR195.GetValueOrDefault() || this.ParentDocument.CTR196.GetValueOrDefault()) && IDSChildDocuments.Count() == 1)
            {
                // The reported Code differs from the RuleIdentifier parameter.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.430232",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings schedule not required",
                    LongDescription = "If 'Interest expenses overseas', 'Royalty expenses overseas', 'Section 46fa deduction for flowon dividends' and 'Offshore banking unit adjustment' are not present and there is a \"no\" response to the questions concerning whether the value of dealings with international related parties is greater than $2 million and whether the entity had either a direct or indirect interest in a foreign trust, foreign company, controlled foreign entity or transferor trust and there is a \"no\" response to the question 'Did the thin capitalisation provisions affect you' and an International Dealings schedule is attached.",
                    Location = string.Format("/xbrli:xbrl/tns:TaxConcession.OffshoreBankingUnitAdjustment.Amount"),
                    Parameters = new ProcessMessageParameters{
						new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428353" },
						new ProcessMessageParameter { Name = "CTR81", Value = this.ParentDocument.CTR81.GetValueOrDefault().ToString() },
						new ProcessMessageParameter { Name = "CTR366", Value = this.ParentDocument.CTR366.GetValueOrDefault().ToString() },
						new ProcessMessageParameter { Name = "CTR98", Value = this.ParentDocument.CTR98.GetValueOrDefault().ToString() },
						new ProcessMessageParameter { Name = "CTR113", Value = this.ParentDocument.CTR113.GetValueOrDefault().ToString() },
						new ProcessMessageParameter { Name = "CTR194", Value = this.ParentDocument.CTR194.GetValueOrDefault().ToString() },
						new ProcessMessageParameter { Name = "CTR195", Value = this.ParentDocument.CTR195.GetValueOrDefault().ToString() },
						new ProcessMessageParameter { Name = "CTR196", Value = this.ParentDocument.CTR196.GetValueOrDefault().ToString() },
				}
                });
            }
        }

        /// <summary>
        /// Requires an IDS schedule when overseas royalty expenses CTR366 are above zero; missing
        /// or negative values do not trigger it.
        /// </summary>
        protected void VRATOCTR430015(List<ProcessMessageDocument> response)
        {
            if ((this.ParentDocument.CTR366.GetValueOrDefault() > 0) && this.IDSChildDocuments.Count() == 0)
            {
                // Like 430014, the path is narrowed to the foreign context through RPJFOREIGNId.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.430015",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International dealings schedule required",
                    LongDescription = "International dealings schedule must be attached if royalty expenses overseas amount is greater than zero",
                    Location = string.Format("/xbrli:xbrl/tns:Expense.Royalties.Amount[@contextRef='{0}']", this.ParentDocument.RPJFOREIGNId),
                    Parameters = new ProcessMessageParameters{
						new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.430015" },
						new ProcessMessageParameter { Name = "CTR366", Value = this.ParentDocument.CTR366.GetValueOrDefault().ToString() },
				}
                });
            }
        }

        /// <summary>
        /// Returns the passed-in occurrence index in a string format, formatted for use in an XML Path.
        /// </summary>
        /// <param name="occurrenceIndex">The occurrence index being formatted.</param>
        public string OccurrenceIndex(int occurrenceIndex)
        {
            // Zero and negative indexes both give an empty string, so a path with no usable
            // occurrence index has no positional predicate.
            if (occurrenceIndex <= 0)
            {
                return "";
            }
            // Example: 2 gives "[2]", which makes "tns:ITPAYGWithholdingDetails[2]", the second
            // such element in XPath's 1-based numbering.
            return "[" + occurrenceIndex + "]";
        }

        /// <summary>
        /// Keeps a missing flag distinct from false in message parameters: null gives an empty
        /// string, otherwise "True" or "False".
        /// </summary>
        private static string GetValueOrEmpty(bool? val)
        {
            if (!val.HasValue)
            {
                return string.Empty;
            }

            // Nullable ToString returns the text of the underlying bool when a value is present.
            return val.ToString();
        }

        /// <summary>
        /// The same null-to-empty handling for dates; a present value is formatted by
        /// DateTime.ToString, which follows the current culture.
        /// </summary>
        private static string GetValueOrEmpty(DateTime? val)
        {
            if (!val.HasValue)
            {
                return string.Empty;
            }

            // The output depends on the thread's culture settings, so the same date can produce
            // different parameter text on different machines.
            return val.ToString();
        }
    }

}
