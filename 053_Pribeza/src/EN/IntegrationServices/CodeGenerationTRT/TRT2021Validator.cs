using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DataContracts;
using DocumentInterfaces;
using System.Text.RegularExpressions;

namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
    public partial class TRT2021Validator 
    {
        #region Communication Rules

        #region Communication Rule VR.PRIBEZA.TRT.432212

        /// <summary> <para>The total of the 'Tax losses carried forward to later income years' for unconsolidated entities in the Losses schedule must equal 'Tax losses carried forward to later income years' on the main form</para> </summary><param name="response">The response.</param><param name="report">The report.</param>
        protected void VRATOTRT432212(List<ProcessMessageDocument> response, TRT2021 report)
        {
            // This rule is switched off. The assertion is fixed at false, so the block below never
            // runs and no message is added for VR.PRIBEZA.TRT.432212. Any real condition has to
            // replace this value for the rule to report.
            bool assertion = false;
            if (assertion)
            {
                // The Code here is a general code, not the rule's own number. The rule is
                // identified only by the RuleIdentifier parameter below, so both have to be kept
                // in step if either changes.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.434086",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Tax losses carried forward to later income years in schedule must equal amount in main form",
                    LongDescription = "The total of the 'Tax losses carried forward to later income years'  for unconsolidated entities in the Losses schedule must equal 'Tax losses carried forward to later income years' on the main form",
                    Parameters = new ProcessMessageParameters
                    {
                       new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432212"
                        }
                    }
                });
            }
        }
        #endregion
        #region Communication Rule VR.PRIBEZA.TRT.432213

        /// <summary> <para>The total of the 'Unapplied net capital losses carried forward' in the Capital Gains Tax schedule must equal 'Net capital losses carried forward to later income years' on the main form</para> </summary><param name="response">The response.</param><param name="report">The report.</param>
        protected void VRATOTRT432213(List<ProcessMessageDocument> response, TRT2021 report)
        {
            // This rule is switched off. The assertion is always false, so VR.PRIBEZA.TRT.432213
            // never adds a message.
            bool assertion = false;
            if (assertion)
            {
                // The Code is a general code, not the rule number. Only the RuleIdentifier
                // parameter ties this message to VR.PRIBEZA.TRT.432213.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.434088",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Net capital losses carried forward to later income years must equal amount in CGT schedule",
                    LongDescription = "The total of the 'Unapplied net capital losses carried forward'  in the Capital Gains Tax schedule must equal 'Net capital losses carried forward to later income years' on the main form",
                    Parameters = new ProcessMessageParameters
                    {
                       new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432213"
                        }
                    }
                });
            }
        }
        #endregion
        #region Communication Rule VR.PRIBEZA.TRT.432215

        /// <summary> <para>The total of the 'Net capital losses carried forward to later income years' for unconsolidated entities in the Losses schedule must equal 'Net capital losses carried forward to later income years' on the main form</para> </summary><param name="response">The response.</param><param name="report">The report.</param>
        protected void VRATOTRT432215(List<ProcessMessageDocument> response, TRT2021 report)
        {
            // This rule is switched off. The assertion is always false, so VR.PRIBEZA.TRT.432215
            // never reports.
            bool assertion = false;
            if (assertion)
            {
                // The Code is a general code, distinct from the one used by rules 432212 and
                // 432213. The RuleIdentifier parameter carries the rule number.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.434087",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Net capital losses carried forward to later income years must equal amount in Losses schedule",
                    LongDescription = "The total of the 'Net capital losses carried forward to later income years'  for unconsolidated entities in the Losses schedule must equal 'Net capital losses carried forward to later income years' on the main form",
                    Parameters = new ProcessMessageParameters
                    {
                       new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432215"
                        }
                    }
                });
            }
        }
        #endregion
        #region Communication Rule VR.PRIBEZA.TRT.432429

        /// <summary> <para>Public unit trust (listed other than cash management unit trust) that have Tax losses deducted of greater than $100,000 must complete Part B1 of the Losses schedule for unconsolidated entities	</para> </summary><param name="response">The response.</param><param name="report">The report.</param>
        protected void VRATOTRT432429(List<ProcessMessageDocument> response, TRT2021 report)
        {
            // This rule is switched off. The assertion is always false, so the Losses schedule
            // check for public unit trusts never reports.
            bool assertion = false;
            if (assertion)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432429",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Losses schedule must be attached",
                    LongDescription = "Public unit trust (listed other than cash management unit trust) that have Tax losses deducted of greater than $100,000 must complete Part B1 of the Losses schedule for unconsolidated entities",
                    Parameters = new ProcessMessageParameters
                    {
                       new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432429"
                        }
                    }
                });
            }
        }
        #endregion
        #region Communication Rule VR.PRIBEZA.TRT.432646

        /// <summary> <para>The sum of amounts at attributable income of controlled foreign companies and controlled foreign trusts on the IDS should be equal to or less than the sum of amounts at Listed country and Unlisted country on the trust return form.	</para> </summary><param name="response">The response.</param><param name="report">The report.</param>
        protected void VRATOTRT432646(List<ProcessMessageDocument> response, TRT2021 report)
        {
            // This rule is switched off. The assertion is always false, so VR.PRIBEZA.TRT.432646
            // never adds a message.
            bool assertion = false;
            if (assertion)
            {
                // The Code number differs from the rule number. Anyone matching messages back to
                // rules must use the RuleIdentifier parameter, not the Code.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432714",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Attributed foreign income incorrect",
                    LongDescription = "The sum of amounts at attributable income of controlled foreign companies and controlled foreign trusts on the IDS should be equal to or less than the sum of amounts at Listed country and Unlisted country on the trust return form.",
                    Parameters = new ProcessMessageParameters
                    {
                       new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432646"
                        }
                    }
                });
            }
        }
        #endregion
        #region Communication Rule VR.PRIBEZA.TRT.432647

        /// <summary> <para>Assessable income of controlled foreign companies and controlled foreign trusts under section 456 for Listed countries (Question 22 Label A) on the IDS should be equal to or less than Attributed foreign income - Listed country on the trust return.	</para> </summary><param name="response">The response.</param><param name="report">The report.</param>
        protected void VRATOTRT432647(List<ProcessMessageDocument> response, TRT2021 report)
        {
            // This rule is switched off. The assertion is always false, so VR.PRIBEZA.TRT.432647
            // never reports.
            bool assertion = false;
            if (assertion)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432647",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Attributed foreign income incorrect",
                    LongDescription = "Assessable income of controlled foreign companies and controlled foreign trusts under section 456 for Listed countries (Question 22 Label A) on the IDS should be equal to or less than Attributed foreign income - Listed country on the trust return.",
                    Parameters = new ProcessMessageParameters
                    {
                       new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432647"
                        }
                    }
                });
            }
        }
        #endregion
        #region Communication Rule VR.PRIBEZA.TRT.432648

        /// <summary> <para>Listed country, Unlisted country or Transferor trust (Item 8 Labels B, U or V) has been completed on the trust return form and the number of controlled foreign companies or trusts (Question 21) on the IDS has not been shown. Show zero at Question 21 Labels B, C or D on the IDS if at the end of your income year you no longer held an interest in CFCs or CFTs.	</para> </summary><param name="response">The response.</param><param name="report">The report.</param>
        protected void VRATOTRT432648(List<ProcessMessageDocument> response, TRT2021 report)
        {
            // This rule is switched off. The assertion is always false, so VR.PRIBEZA.TRT.432648
            // never reports.
            bool assertion = false;
            if (assertion)
            {
                // The Code number differs from the rule number. The RuleIdentifier parameter is
                // what names the rule.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432756",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Number of controlled foreign companies or trusts required",
                    LongDescription = "Listed country, Unlisted country or Transferor trust (Item 8 Labels B, U or V) has been completed on the trust return form and the number of controlled foreign companies or trusts (Question 21) on the IDS has not been shown. Show zero at Question 21 Labels B, C or D on the IDS if at the end of your income year you no longer held an interest in CFCs or CFTs.",
                    Parameters = new ProcessMessageParameters
                    {
                       new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432648"
                        }
                    }
                });
            }
        }
        #endregion
        #region Communication Rule VR.PRIBEZA.TRT.432649

        /// <summary> <para>If there is a 'True' response at 'Did you have dealings with international related parties located in specified countries?' on the IDS then the response at Overseas transactions - Transactions with specified countries on the trust return must be 'True'.	</para> </summary><param name="response">The response.</param><param name="report">The report.</param>
        protected void VRATOTRT432649(List<ProcessMessageDocument> response, TRT2021 report)
        {
            // This rule is switched off. The assertion is always false, so VR.PRIBEZA.TRT.432649
            // never reports.
            bool assertion = false;
            if (assertion)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432649",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Transactions with specified countries question incorrect",
                    LongDescription = "If there is a 'True' response at 'Did you have dealings with international related parties located in specified countries?' on the IDS then the response at Overseas transactions - Transactions with specified countries on the trust return must be 'True'.",
                    Parameters = new ProcessMessageParameters
                    {
                       new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432649"
                        }
                    }
                });
            }
        }
        #endregion
        #region Communication Rule VR.PRIBEZA.TRT.432650

        /// <summary> <para>If Debt deductions in earning non-assessable foreign income claimed under s25-90 has been completed on the IDS then Total interest expenses or Other deductions or Interest expenses overseas must be greater than zero on trust return form.	</para> </summary><param name="response">The response.</param><param name="report">The report.</param>
        protected void VRATOTRT432650(List<ProcessMessageDocument> response, TRT2021 report)
        {
            // This rule is switched off. The assertion is always false, so VR.PRIBEZA.TRT.432650
            // never reports.
            bool assertion = false;
            if (assertion)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432650",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Interest expenses required",
                    LongDescription = "If Debt deductions in earning non-assessable foreign income claimed under s25-90 has been completed on the IDS then Total interest expenses or Other deductions or Interest expenses overseas must be greater than zero on trust return form.",
                    Parameters = new ProcessMessageParameters
                    {
                       new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432650"
                        }
                    }
                });
            }
        }
        #endregion
        #region Communication Rule VR.PRIBEZA.TRT.432651

        /// <summary> <para>If Total amount of your share of net income/distribution of profit (Question 29 Label C) has been completed on the IDS then the Gross Other assessable foreign source income (Item 23 Label B) must be completed on the trust return form.	</para> </summary><param name="response">The response.</param><param name="report">The report.</param>
        protected void VRATOTRT432651(List<ProcessMessageDocument> response, TRT2021 report)
        {
            // This rule is switched off. The assertion is always false, so VR.PRIBEZA.TRT.432651
            // never reports.
            bool assertion = false;
            if (assertion)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432651",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross other assessable foreign source income required",
                    LongDescription = "If Total amount of your share of net income/distribution of profit (Question 29 Label C) has been completed on the IDS then the Gross Other assessable foreign source income (Item 23 Label B) must be completed on the trust return form.",
                    Parameters = new ProcessMessageParameters
                    {
                       new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432651"
                        }
                    }
                });
            }
        }
        #endregion
        #region Communication Rule VR.PRIBEZA.TRT.432652

        /// <summary> <para>If there is a 'True' response to 'Did you have any capital gains tax (CGT) events in relation to your interest in a foreign company?' On the IDS then a 'True' response is required at 'Did you have a CGT event during the year?' on the trust return.	</para> </summary><param name="response">The response.</param><param name="report">The report.</param>
        protected void VRATOTRT432652(List<ProcessMessageDocument> response, TRT2021 report)
        {
            // This rule is switched off. The assertion is always false, so VR.PRIBEZA.TRT.432652
            // never reports.
            bool assertion = false;
            if (assertion)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432652",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Check response to CGT event question",
                    LongDescription = "If there is a 'True' response to 'Did you have any capital gains tax (CGT) events in relation to your interest in a foreign company?' On the IDS then a 'True' response is required at 'Did you have a CGT event during the year?' on the trust return.",
                    Parameters = new ProcessMessageParameters
                    {
                       new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432652"
                        }
                    }
                });
            }
        }
        #endregion
        #region Communication Rule VR.PRIBEZA.TRT.432653

        /// <summary> <para>If Capital gain amounts has been completed on the IDS then Net capital gain must be completed on the trust return.	</para> </summary><param name="response">The response.</param><param name="report">The report.</param>
        protected void VRATOTRT432653(List<ProcessMessageDocument> response, TRT2021 report)
        {
            // This rule is switched off. The assertion is always false, so VR.PRIBEZA.TRT.432653
            // never reports.
            bool assertion = false;
            if (assertion)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432653",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Net capital gain required",
                    LongDescription = "If Capital gain amounts has been completed on the IDS then Net capital gain must be completed on the trust return.",
                    Parameters = new ProcessMessageParameters
                    {
                       new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432653"
                        }
                    }
                });
            }
        }
        #endregion
        #region Communication Rule VR.PRIBEZA.TRT.432655

        /// <summary> <para>If a Royalties deduction amount (Question 6a Label C) has been completed on the IDS then Royalty expenses overseas (BPI Label R) must be greater than zero on the partnership or trust return form.	</para> </summary><param name="response">The response.</param><param name="report">The report.</param>
        protected void VRATOTRT432655(List<ProcessMessageDocument> response, TRT2021 report)
        {
            // This rule is switched off. The assertion is always false, so VR.PRIBEZA.TRT.432655
            // never reports.
            bool assertion = false;
            if (assertion)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432655",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Royalty expenses overseas required",
                    LongDescription = "If a Royalties deduction amount (Question 6a Label C) has been completed on the IDS then Royalty expenses overseas (BPI Label R) must be greater than zero on the partnership or trust return form.",
                    Parameters = new ProcessMessageParameters
                    {
                       new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432655"
                        }
                    }
                });
            }
        }
        #endregion
        #region Communication Rule VR.PRIBEZA.TRT.432656

        /// <summary> <para>If Royalties deductions has been completed on the IDS then it must be less than or equal to Royalty expenses overseas on the trust return form	</para> </summary><param name="response">The response.</param><param name="report">The report.</param>
        protected void VRATOTRT432656(List<ProcessMessageDocument> response, TRT2021 report)
        {
            // This rule is switched off. The assertion is always false, so VR.PRIBEZA.TRT.432656
            // never reports.
            bool assertion = false;
            if (assertion)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432656",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Royalties deductions incorrect",
                    LongDescription = "If Royalties deductions has been completed on the IDS then it must be less than or equal to Royalty expenses overseas on the trust return form",
                    Parameters = new ProcessMessageParameters
                    {
                       new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432656"
                        }
                    }
                });
            }
        }
        #endregion
        #region Communication Rule VR.PRIBEZA.TRT.432675

        /// <summary> <para>An 'International dealings schedule' (IDS) is not attached when a value greater than zero is present at label Interest expenses overseas	</para> </summary><param name="response">The response.</param><param name="report">The report.</param>
        protected void VRATOTRT432675(List<ProcessMessageDocument> response, TRT2021 report)
        {
            // This rule is switched off. The assertion is always false, so VR.PRIBEZA.TRT.432675
            // never reports.
            bool assertion = false;
            if (assertion)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432675",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule not attached",
                    LongDescription = "An 'International dealings schedule' (IDS) is not attached when a value greater than zero is present at label Interest expenses overseas",
                    Parameters = new ProcessMessageParameters
                    {
                       new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432675"
                        }
                    }
                });
            }
        }
        #endregion
        #region Communication Rule VR.PRIBEZA.TRT.432676

        /// <summary> <para>An 'International dealings schedule' (IDS) is not attached when a value greater than zero is present at label Royalty expenses overseas	</para> </summary><param name="response">The response.</param><param name="report">The report.</param>
        protected void VRATOTRT432676(List<ProcessMessageDocument> response, TRT2021 report)
        {
            // This rule is switched off. The assertion is always false, so VR.PRIBEZA.TRT.432676
            // never reports.
            bool assertion = false;
            if (assertion)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432676",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule not attached",
                    LongDescription = "An 'International dealings schedule' (IDS) is not attached when a value greater than zero is present at label Royalty expenses overseas",
                    Parameters = new ProcessMessageParameters
                    {
                       new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432676"
                        }
                    }
                });
            }
        }
        #endregion
        #region Communication Rule VR.PRIBEZA.TRT.432707

        /// <summary> <para>An International Dealings schedule must not be attached when there are no foreign interests, no international related party dealings above $2 million, no thin capitalisation and no overseas interest or royalty expenses.	</para> </summary><param name="response">The response.</param><param name="report">The report.</param>
        protected void VRATOTRT432707(List<ProcessMessageDocument> response, TRT2021 report)
        {
            // This rule is switched off. The assertion is always false, so VR.PRIBEZA.TRT.432707
            // never reports.
            bool assertion = false;
            if (assertion)
            {
                // The Code is a general code, not the rule number. VR.PRIBEZA.TRT.432707 is
                // identified only through the RuleIdentifier parameter.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.438031",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule is not required",
                    LongDescription = "If there is a 'NO' response to the questions concerning whether the entity had either a direct or indirect interest in a foreign trust, controlled foreign company or transferor trust and whether the value of dealings with international related parties is greater than $2 million and whether the thin capitalisation provisions apply, and no amounts have been completed at Interest expenses overseas and Royalty expenses overseas, an International Dealings schedule must not be attached.",
                    Parameters = new ProcessMessageParameters
                    {
                       new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432707"
                        }
                    }
                });
            }
        }
        #endregion
        #region Communication Rule VR.PRIBEZA.TRT.432720

        /// <summary> <para>If there is an amount at either 'Total TOFA gains' or 'Total TOFA Losses' that indicates you made a gain or loss from a financial arrangement subject to the TOFA rules, then there must be a 'True' response to 'Are you subject to the Taxation of Financial Arrangements rules contained in Division 230 of the ITAA 1997?' on the IDS.	</para> </summary><param name="response">The response.</param><param name="report">The report.</param>
        protected void VRATOTRT432720(List<ProcessMessageDocument> response, TRT2021 report)
        {
            // This rule is switched off. The assertion is always false, so VR.PRIBEZA.TRT.432720
            // never reports.
            bool assertion = false;
            if (assertion)
            {
                // The Code number differs from the rule number. The RuleIdentifier parameter names
                // the rule.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432762",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Response to TOFA gains or losses is required",
                    LongDescription = "If there is an amount at either 'Total TOFA gains' or 'Total TOFA Losses' that indicates you made a gain or loss from a financial arrangement subject to the TOFA rules, then there must be a 'True' response to 'Are you subject to the Taxation of Financial Arrangements rules contained in Division 230 of the ITAA 1997?' on the IDS.",
                    Parameters = new ProcessMessageParameters
                    {
                       new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432720"
                        }
                    }
                });
            }
        }
        #endregion
        #region Communication Rule VR.PRIBEZA.TRT.432797

        /// <summary> <para>Significant Global Entity question on the International Dealings Schedule (IDS) form must not be 'TRUE'.	</para> </summary><param name="response">The response.</param><param name="report">The report.</param>
        protected void VRATOTRT432797(List<ProcessMessageDocument> response, TRT2021 report)
        {
            // This rule is switched off. The assertion is always false, so VR.PRIBEZA.TRT.432797
            // never reports.
            bool assertion = false;
            if (assertion)
            {
                // Unlike the other rules here, this message sets no LongDescription. Only the
                // short Description is filled.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432797",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Significant Global Entity question on the International Dealings Schedule (IDS) form must not be 'TRUE'.",
                    Parameters = new ProcessMessageParameters
                    {
                       new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432797"
                        }
                    }
                });
            }
        }
        #endregion
        #endregion

        #region Cross Form Rules
        /// <summary> <para>Runs all cross-form rules against the report.	</para> </summary><param name="report">The report.</param><returns>The process messages.</returns>
        public List<ProcessMessageDocument> ValidateCrossFormRules (TRT2021 report)
        {
            // Every rule appends to this one list and returns nothing. The order of messages
            // therefore follows the order of the calls below, and a rule that finds no fault
            // leaves the list unchanged.
            List<ProcessMessageDocument> response = new List<ProcessMessageDocument>();
            VRATOGEN430008(response, report);
            VRATOGEN438002(response, report);
            VRATOGEN438017(response, report);
            VRATOGEN438022(response, report);
            VRATOGEN438023(response, report);
            VRATOGEN438024(response, report);
            VRATOGEN438025(response, report);
            VRATOGEN438026(response, report);
            VRATOGEN438027(response, report);
            VRATOGEN438028(response, report);
            VRATOTRT432011(response, report);
            VRATOTRT432017(response, report);
            VRATOTRT432019(response, report);
            VRATOTRT432021(response, report);
            VRATOTRT432042(response, report);
            VRATOTRT432043(response, report);
            VRATOTRT432044(response, report);
            VRATOTRT432051(response, report);
            VRATOTRT432088(response, report);
            VRATOTRT432115(response, report);
            VRATOTRT432116(response, report);
            VRATOTRT432117(response, report);
            VRATOTRT432120(response, report);
            VRATOTRT432122(response, report);
            VRATOTRT432124(response, report);
            VRATOTRT432126(response, report);
            VRATOTRT432189(response, report);
            VRATOTRT432208(response, report);
            VRATOTRT432210(response, report);
            // From here to the end of the list, every rule shown in this file has its assertion
            // fixed at false. None of them add to the response.
            VRATOTRT432212(response, report);
            VRATOTRT432213(response, report);
            VRATOTRT432215(response, report);
            VRATOTRT432429(response, report);
            VRATOTRT432646(response, report);
            VRATOTRT432647(response, report);
            VRATOTRT432648(response, report);
            VRATOTRT432649(response, report);
            VRATOTRT432650(response, report);
            VRATOTRT432651(response, report);
            VRATOTRT432652(response, report);
            VRATOTRT432653(response, report);
            VRATOTRT432655(response, report);
            VRATOTRT432656(response, report);
            VRATOTRT432675(response, report);
            VRATOTRT432676(response, report);
            VRATOTRT432707(response, report);
            VRATOTRT432720(response, report);
            VRATOTRT432797(response, report);
            // An empty list, not null, is returned when no rule reports.
            return response;
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// The defaults are 20 for the parameter name length, 4096 for the parameter value length
        /// and "EMPTY" for the empty parameter value. They are only stored here.
        /// </summary>
        public TRT2021Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        private static IEnumerable<string> Union(IEnumerable<string> list1, IEnumerable<string> list2)
        {
            // If both inputs are null, the result is null rather than an empty sequence, so
            // callers must handle null. If only one input is given, it is still de-duplicated.
            // Union itself also drops duplicates, so the result never repeats a value.
            return list1 == null
                ? (list2 == null ? null : list2.Distinct())
                : (list2 == null ? list1.Distinct() : list1.Union(list2));
        }

        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (!field.HasValue) return false;
            // The integer is turned into text before matching, so a negative number includes its
            // minus sign. For example, -5 is matched as "-5". A missing value never matches,
            // whatever the expression.
            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            // A null string never matches, even for an expression such as ".*" that would match
            // any text.
            if (field == null) return false;
            return Regex.IsMatch(field, expression, options);
        }

        private static int Count(int count)
        {
            return count;
        }

        private static int Count<T>(IEnumerable<T> node)
        {
            // Null elements are not counted. For example, a sequence of {a, null, b} counts as 2,
            // and a null sequence counts as 0.
            return node == null ? 0 : node.Where(f => f != null).Count();
        }

        private static int Count<T>(ICollection<T> node)
        {
            // This overload counts the same way as the IEnumerable one. Nulls are skipped, so the
            // result can be below the collection's own Count.
            return node == null ? 0 : node.Where(f => f != null).Count();
        }

        private static bool exists(bool node)
        {
            return node;
        }

        private static string GetValueOrEmpty(bool? val)
        {
            // Booleans are written in lower case, "true" or "false", rather than the .NET "True"
            // or "False". A missing value gives an empty string.
            return val.HasValue ? val.ToString().ToLower() : string.Empty;
        }

        private static string GetValueOrEmptyDate(DateTime? val)
        {
            return val.HasValue ? val.Value.ToString("yyyy-MM-dd") : string.Empty;
        }

        private static string GetValueOrEmptyDate(string val)
        {
            DateTime value;
            // TryParse uses the current culture, so text such as 01/02/2021 may be read as
            // day/month or month/day depending on the machine.
            if (DateTime.TryParse(val, out value))
            {
                return value.ToString("yyyy-MM-dd");
            }

            // Text that does not parse as a date is returned unchanged. Whitespace-only or null
            // input gives an empty string.
            return !string.IsNullOrWhiteSpace(val) ? val : string.Empty;
        }

        private static string GetValueOrEmptyDateTime(string val)
        {
            DateTime value;
            if (DateTime.TryParse(val, out value))
            {
                // The time is formatted as stored and a literal "Z" is appended; the value is not
                // converted first. For example, 30 June 2021 14:05 gives "2021-06-30T14:05:00Z".
                return value.ToString("yyyy-MM-ddTHH:mm:ss") + "Z";
            }

            return !string.IsNullOrWhiteSpace(val) ? val : string.Empty;
        }

        private static string GetValueOrEmptyDateTime(DateTime? val)
        {
            // This is the same format as the string overload. The "Z" is added as text, and a
            // missing value gives an empty string.
            return val.HasValue ? val.Value.ToString("yyyy-MM-ddTHH:mm:ss") + "Z" : string.Empty;
        }

        private static string GetValueOrEmpty(string val)
        {
            // Whitespace-only text is treated as empty, but other text is returned untrimmed.
            return !string.IsNullOrWhiteSpace(val) ? val : string.Empty;
        }

        private static string GetValueOrEmpty(decimal? val)
        {
            // ToString uses the current culture, so the decimal separator depends on the machine.
            // For example, 1.5 may come out as "1,5".
            return val.HasValue ? val.ToString() : string.Empty;
        }

        private static string GetValueOrEmpty(int? val)
        {
            return val.HasValue ? val.ToString() : string.Empty;
        }


        public static string Between(string value, string a, string b)
        {
            // The text is taken from after the first occurrence of a up to the last occurrence of
            // b. For example, Between("x[ab]y]", "[", "]") gives posA 1, posB 6, start 2 and
            // length 4, which is "ab]y".
            var posA = value.IndexOf(a);
            var posB = value.LastIndexOf(b);
            if (posA == -1)
            {
                return "";
            }

            if (posB == -1)
            {
                return "";
            }

            var adjustedPosA = posA + a.Length;
            // If the end marker is not after the start marker, the result is empty. This also
            // covers b found only inside or before a, as in Between("[]", "[", "]"), which gives
            // an empty string.
            if (adjustedPosA >= posB)
            {
                return "";
            }

            return value.Substring(adjustedPosA, posB - adjustedPosA);
        }

        public static string Before(string value, string a)
        {
            // This cuts at the first occurrence of a. If a is missing, the result is an empty
            // string, not the whole value.
            var posA = value.IndexOf(a);
            if (posA == -1)
            {
                return "";
            }

            return value.Substring(0, posA);
        }

        public static string After(string value, string a)
        {
            // This takes the text after the last occurrence of a. For example, After("a.b.c", ".")
            // gives "c".
            var posA = value.LastIndexOf(a);
            if (posA == -1)
            {
                return "";
            }

            var adjustedPosA = posA + a.Length;
            // When a ends the string there is nothing after it, so the result is empty rather than
            // a Substring call at the end.
            if (adjustedPosA >= value.Length)
            {
                return "";
            }

            return value.Substring(adjustedPosA);
        }

        private static int Length(object field)
        {
            if (field == null) return 0;
            // Surrounding whitespace is not counted. For example, "  ab " has a length of 2, and
            // null has a length of 0.
            return field.ToString().Trim().Length;
        }

        private static bool NotSameValues(IEnumerable<object> nodes)
        {
            if (nodes == null) return false;
            var values = nodes.Cast<object>().ToArray();
            return NotSameValues(values);
        }

        private static bool NotSameValues(params object[] nodes)
        {
            if (nodes == null) return false;
            // A null element counts as a value of its own. An empty array has no distinct value,
            // so the count is not 1 and the result is true. For example, (1, 1) gives false, and
            // (1, null) gives true.
            return !(nodes.Select(x => x).Distinct().Count() == 1);
        }

        private static bool HasDuplicateValues(IEnumerable<DateTime> nodes)
        {
            if (nodes == null) return false;
            // Each date is boxed to object. Distinct still compares the boxed dates by value, so
            // equal dates count as duplicates.
            var values = nodes.Cast<object>().ToArray();
            return HasDuplicateValues(values);
        }

        private static bool HasDuplicateValues(IEnumerable<DateTime?> nodes)
        {
            if (nodes == null) return false;
            // Each nullable date is boxed. Missing values become null and are then ignored by the
            // params overload.
            var values = nodes.Cast<object>().ToArray();
            return HasDuplicateValues(values);
        }

        private static bool NotSameValues(IEnumerable<DateTime> nodes)
        {
            if (nodes == null) return false;
            // The dates are boxed so the params overload can compare them by value. An empty
            // sequence gives true.
            var values = nodes.Cast<object>().ToArray();
            return NotSameValues(values);
        }

        private static bool NotSameValues(IEnumerable<DateTime?> nodes)
        {
            if (nodes == null) return false;
            // Missing dates become null and count as one shared value. For example, (null, null)
            // gives false.
            var values = nodes.Cast<object>().ToArray();
            return NotSameValues(values);
        }

        private static bool HasDuplicateValues(IEnumerable<object> nodes)
        {
            if (nodes == null) return false;
            var values = nodes.Cast<object>().ToArray();
            return HasDuplicateValues(values);
        }

        private static bool HasDuplicateValues(params object[] nodes)
        {
            if (nodes == null) return false;
            // Nulls are dropped before comparing, so several missing values never count as
            // duplicates. For example, (1, null, null) gives false, and (1, 2, 1) gives true.
            nodes = nodes.Where(x => x != null).ToArray();
            return !(nodes.Select(x => x).Distinct().Count() == nodes.Count());
        }

        /// <summary>
        /// Returns the index of the duplicate value which is the position where the value occurred twice in the IEnumerable
        /// <para>The number of values if no duplicate is found</para>
        /// </summary>
        /// <example>
        /// <para>DuplicateIndex(1, 2, 1) returns 2, because the first duplicate was found in the third entry in the IEnumerable,</para>
        /// <para>DuplicateIndex(1, 2, 3) returns 3, because no duplicate was found.</para>
        /// <para>DuplicateIndex(1, 2, 1, 3, 3) returns 2, because the first duplicate was found in the third entry in the IEnumerable</para>
        /// </example>
        /// <param name="values">The list of values to check for duplications.</param>
        /// <returns>The index of the duplicate value.</returns>
        private int DuplicateValueIndex(IEnumerable<object> values)
        {
            // The index counts elements as they are read, so the returned position is zero-based.
            // When nothing repeats, the result equals the number of elements.
            int i = 0;
            HashSet<object> hashSet = new HashSet<object>();
            foreach(object value in values)
            {
                // HashSet.Add returns false for a value already seen. A second null counts as a
                // duplicate, because the set accepts null once. The default equality is used, so
                // boxed numbers of different types, such as 1 and 1L, are not equal.
                if (!hashSet.Add(value))
                {
                    //Found the duplicate at position index, return the index
                    return i;
                }
                ++i;
            }
            return i;
        }

        /// <summary>
        /// Returns the index of the duplicate value which is the position where the value occured twice in the IEnumerable
        /// <para>The number of values if no duplicate is found</para>
        /// </summary>
        /// <example>
        /// <para>DuplicateIndex(1, 2, 1) returns 2, because the first duplicate was found in the third entry in the IEnumerable,</para>
        /// <para>DuplicateIndex(1, 2, 3) returns 3, because no duplicate was found.</para>
        /// <para>DuplicateIndex(1, 2, 1, 3, 3) returns 2, because the first duplicate was found in the third entry in the IEnumerable</para>
        /// </example>
        /// <param name="values">The list of values to check for duplications.</param>
        /// <returns>The index of the duplicate value.</returns>
        private int DuplicateValueIndex<T>(IEnumerable<T?> values) where T : struct
        {
            // Unlike HasDuplicateValues, nulls are not skipped here. For example, (null, 5, null)
            // gives 2.
            int i = 0;
            HashSet<T?> hashSet = new HashSet<T?>();
            foreach (T? value in values)
            {
                if (!hashSet.Add(value))
                {
                    //Found the duplicate at position index, return the index
                    return i;
                }
                ++i;
            }
            // With no duplicate, the element count is returned. For example, three distinct values
            // give 3, and an empty sequence gives 0.
            return i;

        }

        #endregion


    }
}
