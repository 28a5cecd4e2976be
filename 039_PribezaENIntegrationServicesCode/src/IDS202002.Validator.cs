/*
 * Checks a parsed IDS2020 report against business rules and collects the results as
 * ProcessMessageDocument entries. Each rule method receives the same response list and report,
 * reads report fields, and adds one message when its condition holds. A message carries a code, a
 * severity, a description, an XBRL location and named parameters. ValidateReport runs the
 * schedule's rules in a fixed order and then normalises every parameter name and value using the
 * limits given to the constructor. ValidateCrossFormRules runs another series of rules and returns
 * its list without that clean-up. The remaining static helpers turn values into message text,
 * match patterns, count, and test duplicates and tolerances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Schema;
using System.Xml.Serialization;


using DataContracts;

using DocumentInterfaces;


namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    /// <summary>
    /// Validator, used to perform XML document validation and additional business rules.
    /// </summary>
    public partial class IDS2020Validator
    {
        #region Cross form validation rules

        /// <summary>
        /// Requires the Listed-countries amount IDS443 whenever IDS375 is exactly "Yes" or "Both".
        /// The pattern is anchored at both ends and case-sensitive, so "yes" or "YesBoth" do not
        /// trigger the rule. A null IDS375 short-circuits before ToString is called. A present
        /// IDS443, including zero, also passes.
        /// </summary>
        protected void VRATOIDS440618(List<ProcessMessageDocument> response, IDS2020 report)
        {
            // IF '/Report/xbrl/IDS/CFCGrossRevenueActiveTestSatisfiedListed' is blank 
            // AND '/Report/xbrl/IDS/AccountingPolicyCFCTaintedLabelCountriesApplies'[. = ('Yes','Both')] 
            // THEN false()
            if (
                !report.IDS443.HasValue
                && report.IDS375 != null
                && IsMatch(report.IDS375.ToString(), "^(Yes|Both)$")
            )
            {
                // The location puts the Listed-countries context id between the quotes; if
                // RPCFCLCId is null, string concatenation leaves the quotes empty rather than
                // throwing.
                var processMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440618",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross revenue of CFCs that have satisfied the active income test - Listed countries is required.",
                    Location = "/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestSatisfied.Amount[@contextRef='" + report.RPCFCLCId + "']",
                    Parameters = new ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440618" }
                    }
                };
                // IDS443 is always blank when this message is built, so this value is an empty
                // string; ValidateReport later replaces it with the empty-parameter text.
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS443", Value = GetValueOrEmpty(report.IDS443) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS375", Value = GetValueOrEmpty(report.IDS375) });
                // Appending to the shared list means messages appear in the order the rules are
                // called, not in code order.
                response.Add(processMessage);
            }
        }


        /// <summary>
        /// Same rule as 440618 for Specified countries: IDS444 is required when IDS376 is exactly
        /// "Yes" or "Both", and the location uses the RPCFCSPId context.
        /// </summary>
        protected void VRATOIDS440619(List<ProcessMessageDocument> response, IDS2020 report)
        {
            // IF '/Report/xbrl/IDS/CFCGrossRevenueActiveTestSatisfiedSpecified' is blank 
            // AND '/Report/xbrl/IDS/AccountingPolicyCFCTaintedSpecifiedCountriesApplies'[. = ('Yes','Both')] 
            // THEN false()
            if (
                !report.IDS444.HasValue
                && report.IDS376 != null
                && IsMatch(report.IDS376.ToString(), "^(Yes|Both)$")
            )
            {
                // The element name matches 440619's sibling rules; only the context id in the
                // location tells the three country groups apart.
                var processMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440619",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross revenue of CFCs that have satisfied the active income test - Specified countries is required.",
                    Location = "/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestSatisfied.Amount[@contextRef='" + report.RPCFCSPId + "']",
                    Parameters = new ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440619" }
                    }
                };
                // Empty because IDS444 has no value on this path; the empty-parameter text takes
                // its place after ValidateReport's clean-up.
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS444", Value = GetValueOrEmpty(report.IDS444) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS376", Value = GetValueOrEmpty(report.IDS376) });
                response.Add(processMessage);
            }
        }


        /// <summary>
        /// Same rule for Other unlisted countries: IDS445 is required when IDS377 is exactly "Yes"
        /// or "Both", located in the RPCFCUCId context.
        /// </summary>
        protected void VRATOIDS440620(List<ProcessMessageDocument> response, IDS2020 report)
        {
            // IF '/Report/xbrl/IDS/CFCGrossRevenueActiveTestSatisfiedUnlisted' is blank 
            // AND '/Report/xbrl/IDS/AccountingPolicyCFCTaintedUnlistedCountriesApplies'[. = ('Yes','Both')] 
            // THEN false()
            if (
                !report.IDS445.HasValue
                && report.IDS377 != null
                && IsMatch(report.IDS377.ToString(), "^(Yes|Both)$")
            )
            {
                // Apart from the context id and wording, this message has the same shape as 440618
                // and 440619.
                var processMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440620",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross revenue of CFCs that have satisfied the active income test - Other unlisted countries is required.",
                    Location = "/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestSatisfied.Amount[@contextRef='" + report.RPCFCUCId + "']",
                    Parameters = new ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440620" }
                    }
                };
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS445", Value = GetValueOrEmpty(report.IDS445) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS377", Value = GetValueOrEmpty(report.IDS377) });
                response.Add(processMessage);
            }
        }


        /// <summary>
        /// Requires the not-satisfied Listed amount IDS447 when IDS375 is "No" or "Both". With
        /// "Both" and both IDS443 and IDS447 blank, this rule and 440618 each add a message for the
        /// same report.
        /// </summary>
        protected void VRATOIDS440621(List<ProcessMessageDocument> response, IDS2020 report)
        {
            // IF '/Report/xbrl/IDS/CFCsNotIncludedInTaintedTestListed' is blank 
            // AND '/Report/xbrl/IDS/AccountingPolicyCFCTaintedLabelCountriesApplies'[. = ('No','Both')] 
            // THEN false()      
            if (
                !report.IDS447.HasValue
                && report.IDS375 != null
                && IsMatch(report.IDS375.ToString(), "^(No|Both)$")
            )
            {
                // The element here is the NotSatisfied amount, so it points at a different fact
                // from 440618 even though both use RPCFCLCId.
                var processMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440621",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross revenue of CFCs that have not satisfied the active income test - Listed countries is required.",
                    Location = "/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestNotSatisfied.Amount[@contextRef='" + report.RPCFCLCId + "']",
                    Parameters = new ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440621" }
                    }
                };
                // IDS447 is blank whenever this runs, so this parameter always starts as an empty
                // string.
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS447", Value = GetValueOrEmpty(report.IDS447) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS375", Value = GetValueOrEmpty(report.IDS375) });
                response.Add(processMessage);
            }
        }


        /// <summary>
        /// The checks are ordered differently from 440621, but the &amp;&amp; operands have no side
        /// effects, so the outcome is the same: IDS448 is required when IDS376 is "No" or "Both".
        /// </summary>
        protected void VRATOIDS440622(List<ProcessMessageDocument> response, IDS2020 report)
        {
            // IF '/Report/xbrl/IDS/CFCsNotIncludedInTaintedTestSpecified' is blank 
            // AND '/Report/xbrl/IDS/AccountingPolicyCFCTaintedSpecifiedCountriesApplies'[. = ('No','Both')] 
            // THEN false()
            if (
                report.IDS376 != null
                && IsMatch(report.IDS376.ToString(), "^(No|Both)$")
                && !report.IDS448.HasValue
            )
            {
                var processMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440622",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross revenue of CFCs that have not satisfied the active income test - Specified countries is required.",
                    Location = "/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestNotSatisfied.Amount[@contextRef='" + report.RPCFCSPId + "']",
                    Parameters = new ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440622" }
                    }
                };
                // The parameters follow the condition order here, so IDS376 comes before IDS448,
                // unlike in 440618 to 440621.
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS376", Value = GetValueOrEmpty(report.IDS376) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS448", Value = GetValueOrEmpty(report.IDS448) });
                response.Add(processMessage);
            }
        }


        /// <summary>
        /// Requires IDS449 when IDS377 is "No" or "Both", using the same condition order as 440622.
        /// </summary>
        protected void VRATOIDS440623(List<ProcessMessageDocument> response, IDS2020 report)
        {
            // IF '/Report/xbrl/IDS/CFCsNotIncludedInTaintedTestUnlisted' is blank 
            // AND '/Report/xbrl/IDS/AccountingPolicyCFCTaintedUnlistedCountriesApplies'[. = ('No','Both')] 
            // THEN false()
            if (
                report.IDS377 != null
                && IsMatch(report.IDS377.ToString(), "^(No|Both)$")
                && !report.IDS449.HasValue
            )
            {
                var processMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440623",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross revenue of CFCs that have not satisfied the active income test - Other unlisted countries is required.",
                    Location = "/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestNotSatisfied.Amount[@contextRef='" + report.RPCFCUCId + "']",
                    Parameters = new ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440623" }
                    }
                };
                // IDS377 is listed first and the blank IDS449 second; the blank one becomes the
                // empty-parameter text later.
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS377", Value = GetValueOrEmpty(report.IDS377) });
                processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS449", Value = GetValueOrEmpty(report.IDS449) });
                response.Add(processMessage);
            }
        }


        /// <summary>
        /// Checks that the total IDS439 equals IDS436 + IDS437 + IDS438 within one unit either way.
        /// For example, 100 + 50 + a blank is 150, so a total of 149, 150 or 151 passes and 152
        /// adds the message.
        /// </summary>
        protected void VRATOIDS440583(List<ProcessMessageDocument> response, IDS2020 report)
        {
            // The rule only runs when the total is present. Each missing addend counts as zero
            // through GetValueOrDefault, so a total with no parts must lie between -1 and 1.
            if (
                report.IDS439.HasValue
                && OutsideRange(report.IDS439.GetValueOrDefault(), report.IDS436.GetValueOrDefault() + report.IDS437.GetValueOrDefault() + report.IDS438.GetValueOrDefault(), 1)
            )
            {
                // Only the RuleIdentifier parameter is attached; the compared amounts do not
                // appear in the message.
                response.Add(
                    new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.IDS.440583",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Total excluded tainted interest income is not equal to the sum of, tainted interest income excluded from passive income of your financial intermediary subsidiary CFCs for Listed, Specified and Other unlisted countries.",
                        Location = "/xbrli:xbrl/tns:Income.ControlledForeignCompaniesExcludedTaintedInterestIncomeTotal.Amount",
                        Parameters = new ProcessMessageParameters
                        {
                            new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440583" }
                        }
                    }
                );
            }
        }

        /// <summary>
        /// Checks IDS446 against IDS443 + IDS444 + IDS445 with a tolerance of one. Those are the
        /// amounts that rules 440618 to 440620 require, and any of them left blank counts as zero
        /// here.
        /// </summary>
        protected void VRATOIDS440593(List<ProcessMessageDocument> response, IDS2020 report)
        {
            if (
                report.IDS446.HasValue
                && OutsideRange(report.IDS446.GetValueOrDefault(), report.IDS443.GetValueOrDefault() + report.IDS444.GetValueOrDefault() + report.IDS445.GetValueOrDefault(), 1)
            )
            {
                // As in 440583, the message names no field values, only the rule identifier.
                response.Add(
                    new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.IDS.440593",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Total gross revenue included in the gross turnover of your CFCs that have satisfied the active income test is not equal to the sum of amounts listed at the gross revenue for Listed, Specified and Other unlisted countries.",
                        Location = "/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestSatisfiedTotal.Amount",
                        Parameters = new ProcessMessageParameters
                        {
                            new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440593" }
                        }
                    }
                );
            }
        }

        /// <summary>
        /// Checks IDS450 against the not-satisfied amounts IDS447 + IDS448 + IDS449 with the same
        /// one-unit tolerance. A blank IDS450 skips the check.
        /// </summary>
        protected void VRATOIDS440594(List<ProcessMessageDocument> response, IDS2020 report)
        {
            if (
                report.IDS450.HasValue
                && OutsideRange(report.IDS450.GetValueOrDefault(), report.IDS447.GetValueOrDefault() + report.IDS448.GetValueOrDefault() + report.IDS449.GetValueOrDefault(), 1)
            )
            {
                response.Add(
                    new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.IDS.440594",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Total gross revenue included in the gross turnover of your CFCs that have not satisfied the active income test is not equal to the sum of amounts listed at the gross revenue for Listed, Specified and Other unlisted countries.",
                        Location = "/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestNotSatisfiedTotal.Amount",
                        Parameters = new ProcessMessageParameters
                        {
                            new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440594" }
                        }
                    }
                );
            }
        }

        /// <summary>
        /// Checks the notional deductions total IDS454 against IDS451 + IDS452 + IDS453, within one
        /// unit. For example, parts 10, 20 and 30 accept a total from 59 to 61.
        /// </summary>
        protected void VRATOIDS440602(List<ProcessMessageDocument> response, IDS2020 report)
        {
            if (
                report.IDS454.HasValue
                && OutsideRange(report.IDS454.GetValueOrDefault(), report.IDS451.GetValueOrDefault() + report.IDS452.GetValueOrDefault() + report.IDS453.GetValueOrDefault(), 1)
            )
            {
                response.Add(
                    new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.IDS.440602",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Total notional allowable deductions is not equal to the sum of amounts listed at notional allowable deductions for Listed countries, Specified countries and Other unlisted countries.",
                        Location = "/xbrli:xbrl/tns:Income.ControlledForeignCompaniesNotionalAllowableDeductionsTotal.Amount",
                        Parameters = new ProcessMessageParameters
                        {
                            new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440602" }
                        }
                    }
                );
            }
        }
        /// <summary>
        /// Runs the cross-form rules in sequence against one report and returns the list they all
        /// shared.
        /// </summary>
        public List<ProcessMessageDocument> ValidateCrossFormRules(IDS2020 report)
        {
            // A fresh list per call keeps the results of separate reports apart.
            var response = new List<ProcessMessageDocument>();
            // The rules below each receive this same list and report. The list is returned as it
            // stands after the last call, with no parameter clean-up of the kind ValidateReport
            // performs.
            VRATOGEN402009(response, report);
            VRATOGEN438000(response, report);
            VRATOGEN438000_(response, report);
            VRATOGEN438000__(response, report);
            VRATOGEN438000___(response, report);
            VRATOGEN438000____(response, report);
            VRATOGEN438000_____(response, report);
            VRATOGEN438000______(response, report);
            VRATOGEN438000_______(response, report);
            VRATOGEN438000________(response, report);
            VRATOGEN438000_________(response, report);
            VRATOGEN438000__________(response, report);
            VRATOGEN438000___________(response, report);
            VRATOGEN438000____________(response, report);
            VRATOGEN438000_____________(response, report);
            VRATOGEN438000______________(response, report);
            VRATOGEN438000_______________(response, report);
            VRATOGEN438000________________(response, report);
            VRATOGEN438000_________________(response, report);
            VRATOGEN438000__________________(response, report);
            VRATOGEN438000___________________(response, report);
            VRATOGEN438000____________________(response, report);
            VRATOGEN438000_____________________(response, report);
            VRATOGEN438000______________________(response, report);
            VRATOGEN438000_______________________(response, report);
            VRATOGEN438000________________________(response, report);
            VRATOGEN438000_________________________(response, report);
            VRATOGEN438000__________________________(response, report);
            VRATOGEN438000___________________________(response, report);
            VRATOGEN438000____________________________(response, report);
            VRATOGEN438000_____________________________(response, report);
            VRATOGEN438000______________________________(response, report);
            VRATOGEN438000_______________________________(response, report);
            VRATOGEN438000________________________________(response, report);
            VRATOGEN438000_________________________________(response, report);
            VRATOGEN438000__________________________________(response, report);
            VRATOGEN438000___________________________________(response, report);
            VRATOGEN438000____________________________________(response, report);
            VRATOGEN438000_____________________________________(response, report);
            VRATOGEN438000______________________________________(response, report);
            VRATOGEN438000_______________________________________(response, report);
            VRATOGEN438000________________________________________(response, report);
            VRATOGEN438000_________________________________________(response, report);
            VRATOGEN438000__________________________________________(response, report);
            VRATOGEN438000___________________________________________(response, report);
            VRATOGEN438000____________________________________________(response, report);
            VRATOGEN438000_____________________________________________(response, report);
            VRATOGEN438000______________________________________________(response, report);
            VRATOGEN438000_______________________________________________(response, report);
            VRATOGEN438000________________________________________________(response, report);
            VRATOGEN438000_________________________________________________(response, report);
            VRATOGEN438000__________________________________________________(response, report);
            VRATOGEN438000___________________________________________________(response, report);
            VRATOGEN438000____________________________________________________(response, report);
            VRATOGEN438000_____________________________________________________(response, report);
            VRATOGEN438000______________________________________________________(response, report);
            VRATOGEN438000_______________________________________________________(response, report);
            VRATOGEN438000________________________________________________________(response, report);
            VRATOGEN438000_________________________________________________________(response, report);
            VRATOGEN438000__________________________________________________________(response, report);
            VRATOGEN438000___________________________________________________________(response, report);
            VRATOGEN438000____________________________________________________________(response, report);
            VRATOGEN438000_____________________________________________________________(response, report);
            VRATOGEN438000______________________________________________________________(response, report);
            VRATOGEN438000_______________________________________________________________(response, report);
            VRATOGEN438000________________________________________________________________(response, report);
            VRATOGEN438000_________________________________________________________________(response, report);
            VRATOGEN438000__________________________________________________________________(response, report);
            VRATOGEN438000___________________________________________________________________(response, report);
            VRATOGEN438000____________________________________________________________________(response, report);
            VRATOGEN438000_____________________________________________________________________(response, report);
            VRATOGEN438000______________________________________________________________________(response, report);
            VRATOGEN438000_______________________________________________________________________(response, report);
            VRATOGEN438000________________________________________________________________________(response, report);
            VRATOGEN438000_________________________________________________________________________(response, report);
            VRATOGEN438000__________________________________________________________________________(response, report);
            VRATOGEN438000___________________________________________________________________________(response, report);
            VRATOGEN438000____________________________________________________________________________(response, report);
            VRATOGEN438000_____________________________________________________________________________(response, report);

            // The second series of rules is handed the same list, after the first series has
            // finished.
            VRATOGEN438001(response, report);
            VRATOGEN438001_(response, report);
            VRATOGEN438001__(response, report);
            VRATOGEN438001___(response, report);
            VRATOGEN438001____(response, report);
            VRATOGEN438001_____(response, report);
            VRATOGEN438001______(response, report);
            VRATOGEN438001_______(response, report);
            VRATOGEN438001________(response, report);
            VRATOGEN438001_________(response, report);
            VRATOGEN438001__________(response, report);
            VRATOGEN438001___________(response, report);
            VRATOGEN438001____________(response, report);
            VRATOGEN438001_____________(response, report);
            VRATOGEN438001______________(response, report);
            VRATOGEN438001_______________(response, report);
            VRATOGEN438001________________(response, report);
            VRATOGEN438001_________________(response, report);
            VRATOGEN438001__________________(response, report);
            VRATOGEN438001___________________(response, report);
            VRATOGEN438001____________________(response, report);
            VRATOGEN438001_____________________(response, report);
            VRATOGEN438001______________________(response, report);
            VRATOGEN438001_______________________(response, report);
            VRATOGEN438001________________________(response, report);
            VRATOGEN438001_________________________(response, report);
            VRATOGEN438001__________________________(response, report);
            VRATOGEN438001___________________________(response, report);
            VRATOGEN438001____________________________(response, report);
            VRATOGEN438001_____________________________(response, report);
            VRATOGEN438001______________________________(response, report);
            VRATOGEN438001_______________________________(response, report);
            VRATOGEN438001________________________________(response, report);
            VRATOGEN438001_________________________________(response, report);
            VRATOGEN438001__________________________________(response, report);
            VRATOGEN438001___________________________________(response, report);
            VRATOGEN438001____________________________________(response, report);
            VRATOGEN438001_____________________________________(response, report);
            VRATOGEN438001______________________________________(response, report);
            VRATOGEN438001_______________________________________(response, report);
            VRATOGEN438001________________________________________(response, report);
            VRATOGEN438001_________________________________________(response, report);
            VRATOGEN438001__________________________________________(response, report);
            VRATOGEN438001___________________________________________(response, report);
            VRATOGEN438001____________________________________________(response, report);
            VRATOGEN438001_____________________________________________(response, report);
            VRATOGEN438001______________________________________________(response, report);
            VRATOGEN438001_______________________________________________(response, report);
            VRATOGEN438001________________________________________________(response, report);
            VRATOGEN438001_________________________________________________(response, report);
            VRATOGEN438001__________________________________________________(response, report);
            VRATOGEN438001___________________________________________________(response, report);
            VRATOGEN438001____________________________________________________(response, report);
            VRATOGEN438001_____________________________________________________(response, report);
            VRATOGEN438001______________________________________________________(response, report);
            VRATOGEN438001_______________________________________________________(response, report);
            VRATOGEN438001________________________________________________________(response, report);
            VRATOGEN438001_________________________________________________________(response, report);
            VRATOGEN438001__________________________________________________________(response, report);
            VRATOGEN438001___________________________________________________________(response, report);
            VRATOGEN438001____________________________________________________________(response, report);
            VRATOGEN438001_____________________________________________________________(response, report);
            VRATOGEN438001______________________________________________________________(response, report);
            VRATOGEN438001_______________________________________________________________(response, report);
            VRATOGEN438001________________________________________________________________(response, report);
            VRATOGEN438001_________________________________________________________________(response, report);
            VRATOGEN438001__________________________________________________________________(response, report);
            VRATOGEN438001___________________________________________________________________(response, report);
            VRATOGEN438001____________________________________________________________________(response, report);
            VRATOGEN438001_____________________________________________________________________(response, report);
            VRATOGEN438001______________________________________________________________________(response, report);
            VRATOGEN438001_______________________________________________________________________(response, report);
            VRATOGEN438001________________________________________________________________________(response, report);
            VRATOGEN438001_________________________________________________________________________(response, report);
            VRATOGEN438001__________________________________________________________________________(response, report);
            VRATOGEN438001___________________________________________________________________________(response, report);
            VRATOGEN438001____________________________________________________________________________(response, report);
            VRATOGEN438001_____________________________________________________________________________(response, report);


            // The names, values and lengths of any parameters in these messages are left exactly
            // as the rules set them.
            return response;
        }

        /// <summary>
        /// Runs the schedule's own rules (VR.PRIBEZA.IDS) against one report, then cleans up the
        /// message parameters: an empty name or value becomes the empty-parameter text and an
        /// over-long one is cut to the maximum length less one.
        /// </summary>
        public List<ProcessMessageDocument> ValidateReport(IDS2020 report)
        {
            // All rules add to this single list, so the returned order follows the call order
            // below.
            var response = new List<ProcessMessageDocument>();
            // Rules run in the order listed, not in numeric order; the CFC rules 440618 to 440623
            // come before the total checks 440583 to 440602.
            VRATOIDS440005(response, report);
            VRATOIDS440046(response, report);
            VRATOIDS440075(response, report);
            VRATOIDS440076(response, report);
            VRATOIDS440080(response, report);
            VRATOIDS440081(response, report);
            VRATOIDS440296(response, report);
            VRATOIDS440425(response, report);
            VRATOIDS440003(response, report);
            VRATOIDS440004(response, report);
            VRATOIDS440010(response, report);
            VRATOIDS440011(response, report);
            VRATOIDS440045(response, report);
            VRATOIDS440618(response, report);
            VRATOIDS440619(response, report);
            VRATOIDS440620(response, report);
            VRATOIDS440621(response, report);
            VRATOIDS440622(response, report);
            VRATOIDS440623(response, report);
            // The sum checks run after the per-country presence rules. A report missing a country
            // amount can therefore receive both a "required" message and, if its total no longer
            // matches, a total mismatch.
            VRATOIDS440583(response, report);
            VRATOIDS440593(response, report);
            VRATOIDS440594(response, report);
            VRATOIDS440602(response, report);

            // Clean-up changes each parameter object in place, so callers see the adjusted names
            // and values.
            foreach (var item in response)
            {
                // Messages without a parameter list are skipped.
                if (item.Parameters != null)
                {
                    foreach (ProcessMessageParameter p in item.Parameters)
                    {
                        // An empty name is replaced first, so the length check below also applies
                        // to the replacement text.
                        if (string.IsNullOrEmpty(p.Name))
                        {
                            p.Name = _emptyParameterValue;
                        }
                        // With the default limit of 20, a 25-character name is cut to its first 19
                        // characters.
                        if (p.Name.Length > _maxParameterNameLength)
                        {
                            p.Name = p.Name.Substring(0, (_maxParameterNameLength - 1));
                        }
                        // Blank field values come back from GetValueOrEmpty as empty strings, and
                        // this is where they become the empty-parameter text, "EMPTY" by default.
                        if (string.IsNullOrEmpty(p.Value))
                        {
                            p.Value = _emptyParameterValue;
                        }
                        // With the default of 4096, a longer value keeps its first 4095
                        // characters.
                        if (p.Value.Length > _maxParameterValueLength)
                        {
                            p.Value = p.Value.Substring(0, (_maxParameterValueLength - 1));
                        }
                    }
                }
            }

            return response;
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the validator.
        /// </summary>
        /// <param name="maxParameterNameLength">The maximum length of a parameter name.</param>
        /// <param name="maxParameterValueLength">The maximum length of a parameter value.</param>
        /// <param name="emptyParameterValue">The text that replaces an empty parameter value.</param>
        public IDS2020Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            // These three settings are read by the parameter clean-up in ValidateReport; nothing
            // else shown reads them.
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        /// <summary>
        /// Merges two string sequences without duplicates, treating a null input as absent. Both
        /// null gives null; one null gives the other with repeats removed, so {"a","a"} and null
        /// give {"a"}. Otherwise Enumerable.Union keeps first-seen order across both inputs.
        /// </summary>
        private static IEnumerable<string> Union(IEnumerable<string> list1, IEnumerable<string> list2)
        {
            // Null, not an empty sequence, is returned when neither input exists, so callers must
            // check for null.
            if (list1 == null && list2 == null)
            {
                return null;
            }
            if (list1 == null)
            {
                // Distinct is applied here as well, so the result never repeats a value whichever
                // input is missing.
                return list2.Distinct();
            }
            if (list2 == null)
            {
                return list1.Distinct();
            }
            return list1.Union(list2);
        }

        /// <summary>
        /// Matches a nullable integer against a pattern. A missing value is never a match, so rules
        /// can call this without a separate null check.
        /// </summary>
        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
            {
                return false;
            }

            // The number is turned into text first, so 5 is tested as "5" and an anchored pattern
            // like "^5$" matches.
            return Regex.IsMatch(Convert.ToString(field), expression, options);
        }

        /// <summary>
        /// A null string is never a match, but an empty string is passed to the regex; an anchored
        /// pattern such as "^(Yes|Both)$" rejects it.
        /// </summary>
        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
            {
                return false;
            }
            return Regex.IsMatch(field, expression, options);
        }

        /// <summary>
        /// Number of occurrences at current context.
        /// </summary>
        /// <param name="count">The number of occurrences.</param>
        /// <returns>The number of occurrences.</returns>
        private static int Count(int count)
        {
            // Returns the count it is given unchanged.
            return count;
        }

        /// <summary>
        /// Number of non-null items at current context.
        /// </summary>
        /// <typeparam name="T">Type of items.</typeparam>
        /// <param name="values">Tested collection.</param>
        /// <returns>The number of non-null items; 0 when the collection is missing.</returns>
        private static int Count<T>(IEnumerable<T> values)
        {
            // Null items are skipped, so a list holding a value, null and another value counts as
            // 2; a null list counts as 0.
            if (values != null)
                return values.Where(f => f != null).Count();
            return 0;
        }

        /// <summary>
        /// Number of non-null items at current context.
        /// </summary>
        /// <typeparam name="T">Type of items.</typeparam>
        /// <param name="values">Tested collection.</param>
        /// <returns>The number of non-null items; 0 when the collection is missing.</returns>
        private static int Count<T>(ICollection<T> values)
        {
            // Same counting as the IEnumerable overload: non-null items only, and 0 for a null
            // collection.
            if (values != null)
                return values.Where(f => f != null).Count();
            return 0;
        }



        /// <summary>
        /// Exists at current context.
        /// </summary>
        /// <param name="value"><b>true</b> when nodes exist; otherwise, <b>false</b>.</param>
        /// <returns><b>true</b> when nodes exist; otherwise, <b>false</b>.</returns>
        private static bool exists(bool value)
        {
            // Returns its argument unchanged.
            return value;
        }

        /// <summary>
        /// Get value or empty.
        /// </summary>
        /// <param name="val">The value.</param>
        /// <returns>The value as a string or empty.</returns>
        private static string GetValueOrEmpty(bool? val)
        {
            // A missing flag gives an empty string, which ValidateReport later turns into the
            // empty-parameter text.
            if (!val.HasValue)
            {
                return string.Empty;
            }
            // Boolean ToString gives "True" or "False"; lowering it gives "true" or "false".
            return val.ToString().ToLower();
        }

        /// <summary>
        /// Get date value or empty.
        /// </summary>
        /// <param name="val">The value.</param>
        /// <returns>The value as a string or empty.</returns>
        private static string GetValueOrEmptyDate(DateTime? val)
        {
            // A missing date gives an empty string rather than a formatted default date.
            if (!val.HasValue)
            {
                return string.Empty;
            }
            // The date is written year-month-day with two-digit month and day and no time part.
            return val.Value.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Get date value or empty.
        /// </summary>
        /// <param name="val">The value.</param>
        /// <returns>The value as a string or empty.</returns>
        private static string GetValueOrEmptyDate(string val)
        {
            // Receives the parsed value when the text can be read as a date.
            DateTime result;

            // Parsing is tried first and uses the current culture's date rules; any text that
            // parses is rewritten in year-month-day form.
            if (DateTime.TryParse(val, out result))
            {
                return result.ToString("yyyy-MM-dd");
            }

            // Reached only when parsing failed. Null, empty and whitespace-only text all become an
            // empty string; TryParse returns false for null instead of throwing.
            if (string.IsNullOrWhiteSpace(val))
            {
                return string.Empty;
            }

            // Text that is neither a date nor blank is returned as given, so the message still
            // shows what was entered.
            return val;
        }

        /// <summary>
        /// Same flow as the string date overload, but the output includes the time of day.
        /// </summary>
        private static string GetValueOrEmptyDateTime(string val)
        {
            DateTime result;

            if (DateTime.TryParse(val, out result))
            {
                // In this custom format, T and Z are not format specifiers and are written as
                // literal characters; the time is written as it is held.
                return result.ToString("yyyy-MM-ddTHH:mm:ssZ");
            }

            if (string.IsNullOrWhiteSpace(val))
            {
                return string.Empty;
            }

            return val;
        }

        /// <summary>
        /// A missing value gives an empty string; otherwise the same date-time pattern as the
        /// string overload is used.
        /// </summary>
        private static string GetValueOrEmptyDateTime(DateTime? val)
        {
            if (!val.HasValue)
            {
                return string.Empty;
            }
            return val.Value.ToString("yyyy-MM-ddTHH:mm:ssZ");
        }


        /// <summary>
        /// Get value or empty.
        /// </summary>
        /// <param name="val">The value.</param>
        /// <returns>The value as a string or empty.</returns>
        private static string GetValueOrEmpty(string val)
        {
            // Whitespace-only text counts as blank here, so "   " gives an empty string.
            if (string.IsNullOrWhiteSpace(val))
            {
                return string.Empty;
            }
            return val;
        }

        /// <summary>
        /// Get value or empty.
        /// </summary>
        /// <param name="val">The value.</param>
        /// <returns>The value as a string or empty.</returns>
        private static string GetValueOrEmpty(decimal? val)
        {
            // Missing amounts give an empty string; present ones use decimal ToString in the
            // current culture, so 1.50m gives "1.50" where the decimal separator is a point.
            if (!val.HasValue)
            {
                return string.Empty;
            }
            return val.ToString();
        }

        /// <summary>
        /// Get value or empty.
        /// </summary>
        /// <param name="val">The value.</param>
        /// <returns>The value as a string or empty.</returns>
        private static string GetValueOrEmpty(int? val)
        {
            // Missing integers give an empty string; present ones are written with the integer's
            // ToString.
            if (!val.HasValue)
            {
                return string.Empty;
            }
            return val.ToString();
        }

        /// <summary>
        /// Gets string between the first occurrence of one string and the last occurrence of another.
        /// </summary>
        public static string Between(string value, string a, string b)
        {
            // Uses the first occurrence of a and the last occurrence of b. For "x[ab]y]z" with "["
            // and "]", posA is 1 and posB is 6, so the result is "ab]y". A null value throws
            // NullReferenceException.
            int posA = value.IndexOf(a);
            int posB = value.LastIndexOf(b);
            // If either marker is absent, the result is an empty string, never null.
            if (posA == -1)
            {
                return "";
            }
            if (posB == -1)
            {
                return "";
            }
            // Skipping past a means the marker itself is not part of the result.
            int adjustedPosA = posA + a.Length;
            // Adjacent markers, as in "[]", or a b that ends before a does, yield an empty string
            // instead of a negative length.
            if (adjustedPosA >= posB)
            {
                return "";
            }
            return value.Substring(adjustedPosA, posB - adjustedPosA);
        }

        /// <summary>
        /// Gets string before string.
        /// </summary>
        public static string Before(string value, string a)
        {
            // Uses the first occurrence, so "abc-def-g" with "-" gives "abc". A marker at position
            // 0 also gives an empty string.
            int posA = value.IndexOf(a);
            if (posA == -1)
            {
                return "";
            }
            return value.Substring(0, posA);
        }

        /// <summary>
        /// Gets string after string.
        /// </summary>
        public static string After(string value, string a)
        {
            // Uses the last occurrence, so "abc-def-g" with "-" gives "g", unlike Before, which
            // cuts at the first.
            int posA = value.LastIndexOf(a);
            if (posA == -1)
            {
                return "";
            }
            int adjustedPosA = posA + a.Length;
            // A marker at the very end leaves nothing after it, so an empty string is returned.
            if (adjustedPosA >= value.Length)
            {
                return "";
            }
            return value.Substring(adjustedPosA);
        }

        /// <summary>
        /// Length of value.
        /// </summary>
        /// <param name="field">String to get length of.</param>
        /// <returns>The length as int.</returns>
        private static int Length(object field)
        {
            // Null counts as length 0, so a missing field and an empty one behave the same.
            if (field == null)
            {
                return 0;
            }
            // Surrounding spaces are not counted: " 12 " has length 2, and an integer 123 gives 3
            // through ToString.
            return field.ToString().Trim().Length;
        }



        /// <summary>
        /// Not same values at current context.
        /// </summary>
        /// <param name="nodes">Tested nodes.</param>
        /// <returns><b>true</b> when nodes are different; otherwise, <b>false</b>.</returns>
        private static bool NotSameValues(IEnumerable<object> nodes)
        {
            // A null sequence counts as "not different"; otherwise the items are copied to an
            // array and passed to the params overload.
            if (nodes == null)
            {
                return false;
            }
            return NotSameValues(nodes.Cast<object>().ToArray());
        }

        /// <summary>
        /// Not same values at current context.
        /// </summary>
        /// <param name="nodes">Tested nodes.</param>
        /// <returns><b>true</b> when nodes are different; otherwise, <b>false</b>.</returns>
        private static bool NotSameValues(params object[] nodes)
        {
            // Only a null array returns false here. An array with no items has zero distinct
            // values, which is not 1, so it counts as different.
            if (nodes == null)
            {
                return false;
            }
            // Distinct uses default equality on boxed values, so (1, 1) gives false and (1, 2)
            // gives true. A null item is a value of its own, so (1, null) gives true, and a boxed
            // int never equals a boxed decimal.
            return nodes.Select(x => x).Distinct().Count() != 1;
        }

        /// <summary>
        /// Has duplicate values at current context.
        /// </summary>
        /// <param name="nodes">Tested nodes.</param>
        /// <returns><b>true</b> when duplicated nodes found; otherwise, <b>false</b>.</returns>
        private static bool HasDuplicateValues(IEnumerable<DateTime> nodes)
        {
            // Dates are boxed and checked by the params overload; a null sequence is not a
            // duplicate.
            if (nodes == null)
            {
                return false;
            }
            return HasDuplicateValues(nodes.Cast<object>().ToArray());
        }

        /// <summary>
        /// Has duplicate values at current context.
        /// </summary>
        /// <param name="nodes">Tested nodes.</param>
        /// <returns><b>true</b> when duplicated nodes found; otherwise, <b>false</b>.</returns>
        private static bool HasDuplicateValues(IEnumerable<DateTime?> nodes)
        {
            // Nullable dates go through the same path, and missing dates are dropped there before
            // comparing.
            if (nodes == null)
            {
                return false;
            }
            return HasDuplicateValues(nodes.Cast<object>().ToArray());
        }

        /// <summary>
        /// Not same values at current context.
        /// </summary>
        /// <param name="nodes">Tested nodes.</param>
        /// <returns><b>true</b> when nodes are different; otherwise, <b>false</b>.</returns>
        private static bool NotSameValues(IEnumerable<DateTime> nodes)
        {
            // Boxes the dates and reuses the object comparison; a null sequence is never
            // "different".
            if (nodes == null)
            {
                return false;
            }
            return NotSameValues(nodes.Cast<object>().ToArray());
        }

        /// <summary>
        /// Not same values at current context.
        /// </summary>
        /// <param name="nodes">Tested nodes.</param>
        /// <returns><b>true</b> when nodes are different; otherwise, <b>false</b>.</returns>
        private static bool NotSameValues(IEnumerable<DateTime?> nodes)
        {
            // Missing dates are kept as nulls in this comparison, so one date and one null count
            // as different.
            if (nodes == null)
            {
                return false;
            }
            return NotSameValues(nodes.Cast<object>().ToArray());
        }

        /// <summary>
        /// Has duplicate values at current context.
        /// </summary>
        /// <param name="nodes">Tested nodes.</param>
        /// <returns><b>true</b> when duplicated nodes found; otherwise, <b>false</b>.</returns>
        private static bool HasDuplicateValues(IEnumerable<object> nodes)
        {
            // A null sequence gives false; otherwise the items are copied to an array for the
            // params overload.
            if (nodes == null)
            {
                return false;
            }
            return HasDuplicateValues(nodes.Cast<object>().ToArray());
        }

        /// <summary>
        /// Has duplicate values at current context. Null nodes are left out, so two missing values
        /// are not duplicates.
        /// </summary>
        /// <param name="nodes">Tested nodes.</param>
        /// <returns><b>true</b> when duplicated nodes found; otherwise, <b>false</b>.</returns>
        private static bool HasDuplicateValues(params object[] nodes)
        {
            // A null array means there is nothing to compare, so no duplicate.
            if (nodes == null)
            {
                return false;
            }
            // Removing nulls first means only present values can repeat: (3, null, 3) gives true
            // and (3, null) gives false.
            nodes = nodes.Where(x => x != null).ToArray();
            // Any value occurring more than once makes the distinct count smaller than the total
            // count.
            return nodes.Distinct().Count() != nodes.Count();
        }

        /// <summary>
        /// Index of the first value that repeats an earlier one, or the number of values when none
        /// repeats.
        /// </summary>
        private int DuplicateValueIndex(IEnumerable<object> values)
        {
            // Gives the zero-based position of the first repeat: {a, b, a} gives 2. With no repeat
            // the loop ends at the item count, so {a, b} also gives 2, and callers must compare
            // against the count.
            int i = 0;
            HashSet<object> foundValues = new HashSet<object>();
            foreach (var value in values)
            {
                // HashSet.Add returns false when the value is already present, which marks the
                // first repeat. A second null counts as a repeat too.
                if (!foundValues.Add(value))
                {
                    return i;
                }
                i++;
            }
            return i;
        }

        /// <summary>
        /// True when the field lies outside expression plus or minus range (both bounds inclusive).
        /// </summary>
        private static bool OutsideRange(decimal field, decimal expression, int range)
        {
            // Inclusive bounds: with expression 150 and range 1, the values 149 to 151 are inside
            // and 148.99 or 151.01 are outside.
            return field < (expression - range) || field > (expression + range);
        }

        /// <summary>
        /// Converts the occurrence index into the text used in a message location. The first
        /// occurrence is left blank.
        /// </summary>
        public string OccurrenceIndex(int occurrenceIndex)
        {
            // Occurrence 0 gives an empty string, so the first occurrence has no index suffix; 2
            // gives "[2]". Negative values also give an empty string.
            return occurrenceIndex > 0 ? "[" + occurrenceIndex + "]" : "";
        }
    }
}
