/*
 * Checks a child LS2017 report against the SMSFAR2020 report it was lodged with, and returns one
 * message for each cross-form rule that fails. The constructor takes both reports and gathers the
 * child's reporting contexts once. ValidateCrossFormRules then runs nine private rule methods in a
 * fixed order, and each one appends to a single shared list. Most rules compare a value across the
 * two forms: identifiers, name, period dates or amounts. Two rules instead flag child fields that
 * are filled in at all. No rule changes either report, so repeated calls give the same list.
 */
using System.Collections.Generic;
using System.Linq;
using Pribeza.CD.Inbound.Shared;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR;
using Pribeza.EN.IntegrationServices.CodeGenerationLS;

namespace Pribeza.CD.Inbound.SMSFAR202002
{
    /// <summary>
    /// Callers reach the rules only through the interface method ValidateCrossFormRules, and every
    /// rule method is private.
    /// </summary>
    internal class CrossFormValidatorLS : ICrossFormValidator
    {
        /// <summary>
        /// These three properties are set only in the constructor and never change afterwards, so
        /// every rule reads the same snapshot of both reports.
        /// </summary>
        private SMSFAR2020 ParentDocument { get; }
        private LS2017 ChildDocument { get; }
        private List<Context> Contexts { get; }

        /// <summary>
        /// The explicit cast throws InvalidCastException when the child's ConsumedReport is not an
        /// LS2017. ChildDocument must be assigned before GetContexts runs, because GetContexts
        /// reads every context from it.
        /// </summary>
        internal CrossFormValidatorLS(SMSFAR2020 report, VaTS.BusinessDocument childDocument)
        {
            this.ParentDocument = report;
            this.ChildDocument = (LS2017)childDocument.ConsumedReport;
            this.Contexts = GetContexts();
        }

        /// <summary>
        /// The list is empty when all rules pass. Messages come out in the order of the calls
        /// below, and the date rules can add several messages each.
        /// </summary>
        public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
        {
            List<ProcessMessageDocument> response = new List<ProcessMessageDocument>();

            VRATOGEN402009(response);
            VRATOGEN402010(response);
            VRATOGEN438000(response);
            VRATOGEN438001(response);
            VRATOGEN428045(response);
            VRATOLS414017(response);
            VRATOLS414022(response);
            VRATOSMSFAR436129(response);
            VRATOSMSFAR436801(response);

            return response;
        }

        /// <summary>
        /// The static string.Equals compares ordinally and case-sensitively, so two nulls match but
        /// "abc" and "ABC" do not.
        /// </summary>
        private void VRATOGEN402009(List<ProcessMessageDocument> response)
        {
            // This comparison has no guard for missing values: a blank value on only one side
            // counts as a mismatch.
            if (!string.Equals(this.ParentDocument.RPIdentifierTFN, this.ChildDocument.RPIdentifierTFN))
            {
                response.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.402009",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Your supplied TFN does not match the TFN supplied on the form it was submitted with",
                    LongDescription = "Your supplied TFN does not match the TFN supplied on the parent form it was submitted with",
                    Location = "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.402009"}
                    }
                });
            }
        }

        private void VRATOGEN402010(List<ProcessMessageDocument> response)
        {
            // The check runs only when both ABNs hold non-whitespace text. For example, SMSFAR5
            // "123" with an empty LS3 gives no message, but "123" against "124" gives one. The
            // final Equals is exact and case-sensitive.
            if (!string.IsNullOrWhiteSpace(this.ParentDocument.SMSFAR5) &&
                !string.IsNullOrWhiteSpace(this.ChildDocument.LS3) &&
                !this.ParentDocument.SMSFAR5.Equals(this.ChildDocument.LS3))
            {
                response.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.402010",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Your supplied ABN does not match the ABN supplied on the form it was submitted with",
                    LongDescription = "Your supplied ABN does not match the ABN supplied on the parent form it was submitted with",
                    Location = "/xbrli:xbrl/tns:Identifiers.AustralianBusinessNumber.Identifier",
                    Parameters = new ProcessMessageParameters
                   {
                       new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.402010"}
                   }
                });
            }
        }

        private void VRATOGEN438000(List<ProcessMessageDocument> response)
        {
            // This adds one message per child context whose start date differs from the parent's
            // reporting-party start date. GetValueOrDefault turns a missing date into the type's
            // default value. A date missing on both sides therefore matches, while a date missing
            // on one side does not. AddRange enumerates the query at once, so the check uses the
            // dates as they stand now.
            response.AddRange(
                this.Contexts.Where(
                    context => context.StartDate.GetValueOrDefault() != this.ParentDocument.RPStartDate.GetValueOrDefault())
                        .Select(context => new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.438000",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "The context period start date is incorrect.",
                            LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context",
                            Location = string.Format("/xbrli:xbrl/xbrli:context[{0}]/xbrli:period/xbrli:startDate", context.Index),
                            Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000"}
                            }
                        }));
        }

        private void VRATOGEN438001(List<ProcessMessageDocument> response)
        {
            // This mirrors the start-date rule for end dates, comparing every child context, not
            // only the main one, against the parent's reporting-party end date.
            response.AddRange(
                this.Contexts.Where(
                    context => context.EndDate.GetValueOrDefault() != this.ParentDocument.RPEndDate.GetValueOrDefault())
                        .Select(context => new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.438001",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "The context period end date is incorrect.",
                            LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context",
                            Location = string.Format("/xbrli:xbrl/xbrli:context[{0}]/xbrli:period/xbrli:endDate", context.Index),
                            Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001"}
                            }
                        }));
        }

        private void VRATOGEN428045(List<ProcessMessageDocument> response)
        {
            // All five conditions must hold, and && stops at the first false one. Both names must
            // be non-blank and differ after ToUpper, so "Acme Fund" and "ACME FUND" pass.
            // SMSFAR234 must equal "MN" and SMSFAR319 must equal "C", exactly and
            // case-sensitively. Unlike most rules here, this message sets no LongDescription.
            if (!string.IsNullOrWhiteSpace(this.ParentDocument.SMSFAR4) &&
                !string.IsNullOrWhiteSpace(this.ChildDocument.LS2) &&
                !this.ParentDocument.SMSFAR4.ToUpper().Equals(this.ChildDocument.LS2.ToUpper()) &&
                this.ParentDocument.SMSFAR234.Equals("MN") &&
                this.ParentDocument.SMSFAR319.Equals("C"))
            {
                response.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.428045",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Organisation Name in schedule should match Organisation Name in parent return",
                    Location = "/xbrli:xbrl/tns:OrganisationNameDetails/tns:OrganisationNameDetails.OrganisationalName.Text",
                    Parameters = new ProcessMessageParameters
                {
                    new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.428045"}
                }
                });
            }

        }
        private void VRATOLS414017(List<ProcessMessageDocument> response)
        {
            // One message is added if any of these six child fields is non-null, whatever its
            // value. Setting several of them still yields only one message.
            if (this.ChildDocument.LS15 != null ||
                this.ChildDocument.LS16 != null ||
                this.ChildDocument.LS17 != null ||
                this.ChildDocument.LS18 != null ||
                this.ChildDocument.LS19 != null ||
                this.ChildDocument.LS53 != null)
            {
                response.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.LS.414017",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Continuity of majority ownership test only required for companies or widely held trusts",
                    Location = "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.ContinuityOfMajorityOwnershipTestPassed.Indicator",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.LS.414017"}
                    }
                });
            }
        }

        private void VRATOLS414022(List<ProcessMessageDocument> response)
        {
            // Like the rule above, presence alone triggers the message. Any non-null value among
            // these four fields adds exactly one message.
            if (this.ChildDocument.LS25 != null ||
                this.ChildDocument.LS26 != null ||
                this.ChildDocument.LS27 != null ||
                this.ChildDocument.LS28 != null)
            {
                response.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.LS.414022",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Unrealised losses are not required",
                    Location = "/xbrli:xbrl/tns:Tax.Losses.ChangeOfOwnershipOrControlAfterReferenceTime.Indicator",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.LS.414022"}
                    }
                });
            }
        }


        private void VRATOSMSFAR436129(List<ProcessMessageDocument> response)
        {
            // The rule fires only when both amounts are present and their values differ. A missing
            // value on either side skips it. For example, SMSFAR85 1500 with LS50 1200 adds a
            // message carrying "1500" and "1200" as parameters.
            if (this.ParentDocument.SMSFAR85 != null && this.ChildDocument.LS50 != null &&
                this.ParentDocument.SMSFAR85.Value != this.ChildDocument.LS50.Value)
            {
                response.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.434086",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Tax losses carried forward to later income years in schedule must equal amount in main form",
                    LongDescription = "The total of the 'Tax losses carried forward to later income years'  for unconsolidated entities in the Losses schedule must equal 'Tax losses carried forward to later income years' on the main form",
                    Location = "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.SMSFAR.436129"},
                        new ProcessMessageParameter { Name = "SMSFAR85", Value = this.ParentDocument.SMSFAR85.Value.ToString() },
                        new ProcessMessageParameter { Name = "LS50", Value = this.ChildDocument.LS50.Value.ToString() }
                    }
                });
            }
        }

        private void VRATOSMSFAR436801(List<ProcessMessageDocument> response)
        {
            // This follows the same pattern as the tax-losses rule: both values must be present
            // and unequal. For instance, SMSFAR380 800 against LS52 800 adds nothing, while 800
            // against 750 adds one message with both values as parameters.
            if (this.ParentDocument.SMSFAR380 != null && this.ChildDocument.LS52 != null &&
                this.ParentDocument.SMSFAR380.Value != this.ChildDocument.LS52.Value)
            {
                response.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.434087",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Net capital losses carried forward to later income years must equal amount in Losses schedule",
                    LongDescription = "The total of the 'Net capital losses carried forward to later income years'  for unconsolidated entities in the Losses schedule must equal 'Net capital losses carried forward to later income years' on the main form",
                    Location = "/xbrli:xbrl/tns:Capital.Losses.CarriedForward.Net.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.SMSFAR.436801"},
                        new ProcessMessageParameter { Name = "SMSFAR380", Value = this.ParentDocument.SMSFAR380.Value.ToString() },
                        new ProcessMessageParameter { Name = "LS52", Value = this.ChildDocument.LS52.Value.ToString() }
                    }
                });
            }
        }

        /// <summary>
        /// The chain passes start date, end date, occurrence index and id for eight child contexts:
        /// the main reporting-party context, Y0, Y0Minus1 to Y0Minus4, Y0Minus5P and ALL. The list
        /// order fixes the order of the date-rule messages. Whatever AddContext keeps from each
        /// call is exactly what the two date rules compare against the parent's period.
        /// </summary>
        private List<Context> GetContexts() =>
            new List<Context>().AddContext(ChildDocument.RPStartDate, this.ChildDocument.RPEndDate, this.ChildDocument.RPOccurrenceIndex, this.ChildDocument.RPId)
                .AddContext(ChildDocument.RPY0StartDate, this.ChildDocument.RPY0EndDate, this.ChildDocument.RPY0OccurrenceIndex, this.ChildDocument.RPY0Id)
                .AddContext(ChildDocument.RPY0Minus1StartDate, this.ChildDocument.RPY0Minus1EndDate, this.ChildDocument.RPY0Minus1OccurrenceIndex, this.ChildDocument.RPY0Minus1Id)
                .AddContext(ChildDocument.RPY0Minus2StartDate, this.ChildDocument.RPY0Minus2EndDate, this.ChildDocument.RPY0Minus2OccurrenceIndex, this.ChildDocument.RPY0Minus2Id)
                .AddContext(ChildDocument.RPY0Minus3StartDate, this.ChildDocument.RPY0Minus3EndDate, this.ChildDocument.RPY0Minus3OccurrenceIndex, this.ChildDocument.RPY0Minus3Id)
                .AddContext(ChildDocument.RPY0Minus4StartDate, this.ChildDocument.RPY0Minus4EndDate, this.ChildDocument.RPY0Minus4OccurrenceIndex, this.ChildDocument.RPY0Minus4Id)
                .AddContext(ChildDocument.RPY0Minus5PStartDate, this.ChildDocument.RPY0Minus5PEndDate, this.ChildDocument.RPY0Minus5POccurrenceIndex, this.ChildDocument.RPY0Minus5PId)
                .AddContext(ChildDocument.RPALLStartDate, this.ChildDocument.RPALLEndDate, this.ChildDocument.RPALLOccurrenceIndex, this.ChildDocument.RPALLId);
    }
}
