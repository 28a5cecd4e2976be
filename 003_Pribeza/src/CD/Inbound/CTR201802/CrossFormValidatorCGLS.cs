/*
 * Checks a consolidated-group losses schedule against the company return it was lodged with and
 * collects one error message for each rule that fails. The constructor keeps the parent return and
 * casts the child business document's consumed report to the schedule type. It then builds the
 * schedule's reporting contexts once, and the start-date and end-date rules share that list.
 * ValidateCrossFormRules runs the rules in a fixed order, and each one appends to a single list,
 * so messages come out in rule order. When every rule passes, the result is an empty list.
 */
namespace Pribeza.CD.Inbound.CTR201802
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Pribeza.CD.Inbound.Shared;
    using Pribeza.EN.IntegrationServices.CodeGenerationCGLS;
    using Pribeza.EN.IntegrationServices.CodeGenerationCTR;
    using DataContracts;

    /// <summary>
    /// Class for all cross form validations between the INGOALS and related forms
    /// </summary>
    internal class CrossFormValidatorCGLS : ICrossFormValidator
    {
        /// <summary>
        /// The parent return, read by every rule as the side the schedule's values and dates must
        /// match.
        /// </summary>
        private CTR2018 ParentDocument { get; set; }
        /// <summary>
        /// The schedule being checked, taken from the child document's consumed report in the
        /// constructor.
        /// </summary>
        private CGLS2017 ChildDocument { get; set; }
        /// <summary>
        /// Reporting contexts of the schedule, built once in the constructor and shared by the two
        /// period-date rules, so each rule call sees the same entries in the same order.
        /// </summary>
        private List<Context> Contexts { get; set; }

        /// <summary>
        /// ChildDocument must be assigned before GetContexts runs, because GetContexts reads the
        /// schedule's context dates and indexes. If the consumed report is not a CGLS2017, the cast
        /// throws InvalidCastException and no validator is built.
        /// </summary>
        internal CrossFormValidatorCGLS(CTR2018 report, VaTS.BusinessDocument childDocument)
        {
            this.ParentDocument = report;
            this.ChildDocument = (CGLS2017)childDocument.ConsumedReport;
            this.Contexts = this.GetContexts();
        }

        public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
        {
            var response = new List<ProcessMessageDocument>();
            // Each rule appends to the same list, so reordering these calls changes only the order
            // of messages, not which ones are produced.
            this.VRATOCTR428187(response);
            this.VRATOGEN438000(response);
            this.VRATOGEN438001(response);
            this.VRATOGEN402010(response);
            this.VRATOGEN402009(response);
            this.VRATOGEN428045(response);
            this.VRATOCGLS404006(response);
            this.VRATOCGLS404011(response);
            return response;
        }

        protected void VRATOCTR428187(List<ProcessMessageDocument> response)
        {
            // The lifted > makes a null or zero CGLS34 skip the rule, so only a positive schedule
            // total is compared. The lifted != treats a missing CTR176 as different, so CGLS34 of
            // 5000 with no CTR176 is reported, and CTR176 appears in the parameters as its default
            // of 0. For example, 5000 against a CTR176 of 4000 adds one error carrying both
            // values.
            if (this.ChildDocument.CGLS34 > 0 && this.ChildDocument.CGLS34 != this.ParentDocument.CTR176)
            {
                response.Add(
                    new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.CTR.428187",
                            Description =
                                "Total net capital losses C/F must equal Label V Net Capital Losses C/F in the Company Income Tax Form",
                            LongDescription =
                                "The total amount of Net capital losses carried forward to later income year on the Losses schedule for a consolidated group (Part A 10 Label V) must equal the amount of Net capital losses carried forward to later income year (Item 13 Label V) on the Company tax return",
                            Severity = ProcessMessageSeverity.Error,
                            Location = "/xbrli:xbrl/tns:Capital.Losses.CarriedForward.Net.Amount",
                            Parameters = new ProcessMessageParameters
                                {
                                    new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428187" },
                                    new ProcessMessageParameter { Name = "CTR176", Value = this.ParentDocument.CTR176.GetValueOrDefault().ToString() },
                                    new ProcessMessageParameter { Name = "CGLS34", Value = this.ChildDocument.CGLS34.GetValueOrDefault().ToString() }
                                }
                        });
            }
        }

        /// <summary>
        /// Adds one error for each schedule context whose start date differs from the parent's
        /// reporting period start, so several bad contexts give several messages. Because the
        /// comparison is lifted, a null on only one side counts as different, while two nulls count
        /// as equal. The context's Index fills the XPath position, so a context with Index 3 is
        /// reported at context[3]/xbrli:period/xbrli:startDate.
        /// </summary>
        private void VRATOGEN438000(List<ProcessMessageDocument> response)
        {
            response.AddRange(
                from context in this.Contexts
                where context.StartDate != this.ParentDocument.RPStartDate
                select new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.438000",
                        Description = "The context period start date is incorrect.",
                        LongDescription =
                            "Period start date within context on the schedule must match period start date within the parent return reporting party context",
                        Severity = ProcessMessageSeverity.Error,
                        Location = string.Format("/xbrli:xbrl/xbrli:context[{0}]/xbrli:period/xbrli:startDate",
                                                 context.Index),
                        Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" }
                            }
                    });
        }

        /// <summary>
        /// Same per-context check as the start-date rule, applied to end dates against the parent's
        /// reporting period end, with each failing context's Index placed in the XPath.
        /// </summary>
        private void VRATOGEN438001(List<ProcessMessageDocument> response)
        {
            response.AddRange(
                from context in this.Contexts
                where context.EndDate != this.ParentDocument.RPEndDate
                select new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.438001",
                        Description = "The context period end date is incorrect.",
                        LongDescription =
                            "Period end date within context on the schedule must match period end date within the parent return reporting party context",
                        Severity = ProcessMessageSeverity.Error,
                        Location = string.Format("/xbrli:xbrl/xbrli:context[{0}]/xbrli:period/xbrli:endDate",
                                                 context.Index),
                        Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" }
                            }
                    });
        }

        private void VRATOGEN402010(List<ProcessMessageDocument> response)
        {
            // The rule is skipped when either business number is null, empty or whitespace.
            // Otherwise string.Equals(string) compares ordinally and case-sensitively, so a value
            // with a leading space differs from the same digits without one and is reported.
            if (!String.IsNullOrWhiteSpace(this.ParentDocument.CTR11) && !String.IsNullOrWhiteSpace(this.ChildDocument.CGLS3) && !this.ParentDocument.CTR11.Equals(this.ChildDocument.CGLS3))
            {
                response.Add(
                    new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.402010",
                        Description = "Your supplied ABN does not match the ABN supplied on the form it was submitted with",
                        LongDescription = "Your supplied ABN does not match the ABN supplied on the parent form it was submitted with",
                        Severity = ProcessMessageSeverity.Error,
                        Location = "/xbrli:xbrl/tns:Identifiers.AustralianBusinessNumber.Identifier",
                        Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.402010" }
                        }
                    });
            }
        }

        /// <summary>
        /// Static string.Equals counts two nulls as equal, so the rule stays silent when neither
        /// form carries a TFN. Otherwise it compares ordinally.
        /// </summary>
        private void VRATOGEN402009(List<ProcessMessageDocument> response)
        {
            // Unlike the business number check there is no blank guard, so a TFN missing on one
            // side only (a return identified by ABN) is reported as a mismatch.
            if (!string.Equals(this.ParentDocument.RPIdentifierTFN, this.ChildDocument.RPIdentifierTFN))
            {
                response.Add(
                    new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.402009",
                        Description =
                            "Your supplied TFN does not match the TFN supplied on the form it was submitted with",
                        LongDescription =
                            "Your supplied TFN does not match the TFN supplied on the parent form it was submitted with",
                        Severity = ProcessMessageSeverity.Error,
                        Location = "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier",
                        Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.402009" }
                        }
                    });
            }
        }

        private void VRATOGEN428045(List<ProcessMessageDocument> response)
        {
            // The rule runs only when both names are non-blank and differ after ToUpper, CTR228 is
            // exactly "MN" and CTR285 is exactly "C". The uppercase comparison means a difference
            // in letter case alone never triggers it, but spacing or punctuation differences do.
            // The && chain evaluates left to right, so CTR228 and CTR285 are read only after both
            // names are known to differ.
            if (!String.IsNullOrWhiteSpace(this.ParentDocument.CTR9) && !String.IsNullOrWhiteSpace(this.ChildDocument.CGLS2) && !this.ParentDocument.CTR9.ToUpper().Equals(this.ChildDocument.CGLS2.ToUpper()) && this.ParentDocument.CTR228.Equals("MN") && this.ParentDocument.CTR285.Equals("C"))
            {
                response.Add(
                    new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.428045",
                        Description = "Organisation Name in schedule should match Organisation Name in parent return",
                        Severity = ProcessMessageSeverity.Error,
                        Location = "/xbrli:xbrl/tns:OrganisationNameDetails/tns:OrganisationNameDetails.OrganisationalName.Text",
                        Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.428045" }
                        }
                    });
            }
        }

        protected void VRATOCGLS404006(List<ProcessMessageDocument> response)
        {
            // Same pattern as the net capital losses rule. A null or zero CGLS107 skips the check.
            // A positive CGLS107 that differs from CTR117, including a missing CTR117, is
            // reported, with a missing value shown as its default in the parameters.
            if (this.ChildDocument.CGLS107 > 0 && this.ChildDocument.CGLS107 != this.ParentDocument.CTR117)
            {
                response.Add(
                    new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.CGLS.404212",
                            Description = "Total tax losses deducted must equal tax losses deducted on the Company Return",
                            LongDescription = "(Tax losses deducted - Total) must equal (Tax losses deducted) on the Company Return",
                            Severity = ProcessMessageSeverity.Error,
                            Location = "/xbrli:xbrl/tns:Tax.Losses.Deducted.Amount[@contextRef='" + this.ChildDocument.RPTOTId + "']",
                            Parameters = new ProcessMessageParameters
                                {
                                    new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404006" },
                                    new ProcessMessageParameter { Name = "CTR117", Value = this.ParentDocument.CTR117.GetValueOrDefault().ToString() },
                                    new ProcessMessageParameter { Name = "CGLS107", Value = this.ChildDocument.CGLS107.GetValueOrDefault().ToString() }
                                }
                        });
            }
        }

        protected void VRATOCGLS404011(List<ProcessMessageDocument> response)
        {
            // A null or zero CGLS19 skips the check. A positive CGLS19 that differs from CTR175 is
            // reported, with both values as parameters. For example, 12000 against 10000 adds one
            // error.
            if (this.ChildDocument.CGLS19 > 0 && this.ChildDocument.CGLS19 != this.ParentDocument.CTR175)
            {
                response.Add(
                    new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.CGLS.404011",
                            Description =
                                "Tax losses carried forward must equal corresponding field on the Company Return",
                            LongDescription =
                                "(Tax losses carried forward to later income years - Total) must equal (Tax losses carried forward to later income years) on the Company Return",
                            Severity = ProcessMessageSeverity.Error,
                            Location = "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.Total.Amount[@contextRef='" + this.ChildDocument.RPTOTId + "']",
                            Parameters = new ProcessMessageParameters
                                {
                                    new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404011" },
                                    new ProcessMessageParameter { Name = "CTR175", Value = this.ParentDocument.CTR175.GetValueOrDefault().ToString() },
                                    new ProcessMessageParameter { Name = "CGLS19", Value = this.ChildDocument.CGLS19.GetValueOrDefault().ToString() }
                                }
                        });
            }
        }

        /// <summary>
        /// Collects the start date, end date and occurrence index of each fixed reporting context
        /// of the schedule, in the order listed. The contexts from the two repeating collections
        /// follow, so the date rules report fixed contexts first. Each AddContext call is chained
        /// on the result of the one before it.
        /// </summary>
        private List<Context> GetContexts()
        {
            var contexts = new List<Context>();
            contexts.
                AddContext(this.ChildDocument.RPStartDate, this.ChildDocument.RPEndDate, this.ChildDocument.RPOccurrenceIndex).
                AddContext(this.ChildDocument.RPCOTPStartDate, this.ChildDocument.RPCOTPEndDate, this.ChildDocument.RPCOTPOccurrenceIndex).
                AddContext(this.ChildDocument.RPCOTFStartDate, this.ChildDocument.RPCOTFEndDate, this.ChildDocument.RPCOTFOccurrenceIndex).
                AddContext(this.ChildDocument.RPCOTTStartDate, this.ChildDocument.RPCOTTEndDate, this.ChildDocument.RPCOTTOccurrenceIndex).
                AddContext(
                    this.ChildDocument.RPGRPStartDate,
                    this.ChildDocument.RPGRPEndDate,
                    this.ChildDocument.RPGRPOccurrenceIndex).
                AddContext(
                    this.ChildDocument.RPTRFDStartDate,
                    this.ChildDocument.RPTRFDEndDate,
                    this.ChildDocument.RPTRFDOccurrenceIndex).
                AddContext(
                    this.ChildDocument.RPTOTStartDate,
                    this.ChildDocument.RPTOTEndDate,
                    this.ChildDocument.RPTOTOccurrenceIndex).
                AddContext(this.ChildDocument.RPY0StartDate, this.ChildDocument.RPY0EndDate, this.ChildDocument.RPY0OccurrenceIndex).
                AddContext(
                    this.ChildDocument.RPY0Minus1StartDate,
                    this.ChildDocument.RPY0Minus1EndDate,
                    this.ChildDocument.RPY0Minus1OccurrenceIndex).
                AddContext(
                    this.ChildDocument.RPY0Minus2StartDate,
                    this.ChildDocument.RPY0Minus2EndDate,
                    this.ChildDocument.RPY0Minus2OccurrenceIndex).
                AddContext(
                    this.ChildDocument.RPY0Minus3StartDate,
                    this.ChildDocument.RPY0Minus3EndDate,
                    this.ChildDocument.RPY0Minus3OccurrenceIndex).
                AddContext(
                    this.ChildDocument.RPY0Minus4PStartDate,
                    this.ChildDocument.RPY0Minus4PEndDate,
                    this.ChildDocument.RPY0Minus4POccurrenceIndex);

            // The repeating collections may be null. A null collection adds no contexts, while a
            // non-null one contributes each of its items in collection order.
            if (this.ChildDocument.TRFRContextCollection != null)
            {
                foreach (var context in this.ChildDocument.TRFRContextCollection)
                {
                    contexts.AddContext(context.StartDate, context.EndDate, context.OccurrenceIndex);
                }
            }

            if (this.ChildDocument.JEContextCollection != null)
            {
                foreach (var context in this.ChildDocument.JEContextCollection)
                {
                    contexts.AddContext(context.StartDate, context.EndDate, context.OccurrenceIndex);
                }
            }

            return contexts;
        }
    }
}
