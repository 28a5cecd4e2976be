/*
 * Checks a Losses schedule, read as an LS2017, against the TRT 2021 return it came with and
 * returns one error message per breach. The constructor casts the consumed report and builds the
 * context list once. ValidateCrossFormRules then runs nine rules in a fixed order, each appending
 * to one shared list without stopping the others. Most rules add at most one message, but the two
 * period rules add one per mismatched context. Parent values are read through the TRT-numbered
 * properties and schedule values through the LS-numbered ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pribeza.CD.Inbound.Shared;
using Pribeza.EN.IntegrationServices.CodeGenerationTRT;
using Pribeza.EN.IntegrationServices.CodeGenerationLS;
using VaTS;

namespace Pribeza.CD.Inbound.TRT202102
{
    internal class CrossFormValidatorLS : ICrossFormValidator
    {
        /// <summary>
        /// Parent trust return that supplies the TFN, ABN, name, period dates and TRT loss amounts
        /// the rules compare against.
        /// </summary>
        private TRT2021 ParentDocument { get; }
        private LS2017 ChildDocument { get; }
        /// <summary>
        /// Schedule contexts, built once by GetContexts and shared by both period rules.
        /// </summary>
        private List<Context> Contexts { get; }
        internal CrossFormValidatorLS(TRT2021 report, BusinessDocument childDocument)
        {
            ParentDocument = report;
            // Throws InvalidCastException when the consumed report is not an LS2017, so a wrong
            // schedule type fails at construction, before any rule runs.
            ChildDocument = (LS2017) childDocument.ConsumedReport;
            // Must come after the ChildDocument assignment, because GetContexts reads every period
            // from the child document; swapping the two lines would read from a null child.
            Contexts = GetContexts();
        }

        public IEnumerable<DataContracts.ProcessMessageDocument> ValidateCrossFormRules()
        {
            // A fresh list is made on every call; repeated calls rerun all nine rules and do not
            // keep earlier messages.
            var response = new List<DataContracts.ProcessMessageDocument>();

            // Call order only fixes the order of messages in the result; every rule runs
            // regardless of what the earlier ones found.
            VRATOTRT432215(response);
            VRATOTRT432208(response);
            VRATOTRT432212(response);
            VRATOLS414022(response);
            VRATOGEN402009(response);
            VRATOGEN402010(response);
            VRATOGEN438000(response);
            VRATOGEN438001(response);
            VRATOGEN428045(response);

            return response;
        }

        /// <summary>
        /// Compares the parent's net capital losses carried forward with the schedule's LS52 total.
        /// </summary>
        private void VRATOTRT432215(List<DataContracts.ProcessMessageDocument> response)
        {
            // Each side falls back to its type default when absent before Equals, so absent on
            // both sides passes. Any other difference, however small, raises one error that
            // carries the parent's TRT475 value.
            if (!ParentDocument.TRT475.GetValueOrDefault().Equals(ChildDocument.LS52.GetValueOrDefault()))
            {
                response.Add(new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.434087",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description =
                        "Net capital losses carried forward to later income years must equal amount in Losses schedule",
                    LongDescription =
                        "The total of the 'Net capital losses carried forward to later income years'  for unconsolidated entities in the Losses schedule must equal 'Net capital losses carried forward to later income years' on the main form",
                    Location = "/xbrli:xbrl/tns:Capital.Losses.CarriedForward.Net.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            // Code and RuleIdentifier are set separately here: Code is GEN.434087
                            // while the identifier names TRT.432215, so anything that matches
                            // messages must read the intended field.
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432215"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "TRT475",
                            Value = ParentDocument.TRT475.GetValueOrDefault().ToString()
                        }
                    }
                });
            }
        }

        private void VRATOTRT432208(List<DataContracts.ProcessMessageDocument> response)
        {
            // Applies only when TRT32 is exactly "179" and TRT144 exceeds 100000, and fires only
            // when none of LS15 to LS19 or LS53 holds a value. A null TRT144 makes the lifted
            // comparison false, so no error is raised. For example, TRT144 of 100000 passes
            // silently, and 100001 with all six LS fields empty raises the error; filling any one
            // of those fields suppresses it.
            if (!string.IsNullOrWhiteSpace(ParentDocument.TRT32) &&
                ParentDocument.TRT32.ToString().Equals("179") &&
                ParentDocument.TRT144 > 100000 &&
                !ChildDocument.LS15.HasValue &&
                !ChildDocument.LS16.HasValue && 
                !ChildDocument.LS17.HasValue && 
                !ChildDocument.LS18.HasValue && 
                !ChildDocument.LS19.HasValue && 
                !ChildDocument.LS53.HasValue)
                
            {
                // The parameters report TRT32 as given and TRT144 through its default when absent.
                response.Add(new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432208",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description =
                        "Widely held trusts must indicate whether continuity of majority ownership test passed for each year of loss",
                    LongDescription =
                        "Public unit trust (listed other than cash management unit trust) that have Tax losses deducted of greater than $100,000 must complete Part B1 of the Losses schedule for unconsolidated entities",
                    Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.TaxLossesDeducted.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432208"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "TRT32",
                            Value = ParentDocument.TRT32
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "TRT144",
                            Value = ParentDocument.TRT144.GetValueOrDefault().ToString()
                        }
                    }
                });
            }
        }

        private void VRATOTRT432212(List<DataContracts.ProcessMessageDocument> response)
        {
            // Uses the same default-fallback comparison as the net capital loss rule, here between
            // TRT145 and LS50. For example, TRT145 absent with LS50 holding a non-default amount
            // gives one error, and that error reports the parent's default value as TRT145.
            if (!ParentDocument.TRT145.GetValueOrDefault().Equals(ChildDocument.LS50.GetValueOrDefault()))
            {
                response.Add(new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.434086",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description =
                        "Tax losses carried forward to later income years in schedule must equal amount in main form",
                    LongDescription =
                        "The total of the 'Tax losses carried forward to later income years'  for unconsolidated entities in the Losses schedule must equal 'Tax losses carried forward to later income years' on the main form",
                    Location = "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432212"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "TRT145",
                            Value = ParentDocument.TRT145.GetValueOrDefault().ToString()
                        }
                    }
                });
            }
        }

        private void VRATOLS414022(List<DataContracts.ProcessMessageDocument> response)
        {
            // Any one of LS25 to LS28 holding a value, even its type default, raises a single
            // error. For example, setting only LS27 still yields one message.
            if (ChildDocument.LS25.HasValue || ChildDocument.LS26.HasValue || ChildDocument.LS27.HasValue ||
                ChildDocument.LS28.HasValue)
            {
                // This message has no LongDescription. Its parameters list all four fields and
                // print an absent field as its type default, so the parameter alone cannot tell an
                // absent field from a default value.
                response.Add(new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.LS.414022",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Unrealised losses are not required",
                    Location = "/xbrli:xbrl/tns:Tax.Losses.ChangeOfOwnershipOrControlAfterReferenceTime.Indicator",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.LS.414022"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "LS25",
                            Value = ChildDocument.LS25.GetValueOrDefault().ToString()
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "LS26",
                            Value = ChildDocument.LS26.GetValueOrDefault().ToString()
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "LS27",
                            Value = ChildDocument.LS27.GetValueOrDefault().ToString()
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "LS28",
                            Value = ChildDocument.LS28.GetValueOrDefault().ToString()
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Unlike the ABN rule, this check runs even when TFNs are missing. Two absent TFNs compare
        /// equal and pass.
        /// </summary>
        private void VRATOGEN402009(List<DataContracts.ProcessMessageDocument> response)
        {
            // A TFN missing on one side only counts as a mismatch.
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
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.GEN.402009"
                        }
                    }
                });
            }
        }

        private void VRATOGEN402010(List<DataContracts.ProcessMessageDocument> response)
        {
            // Skipped when either ABN is null, empty or whitespace, so a missing ABN on one side
            // never raises it. When both exist, the comparison is exact and case-sensitive with no
            // trimming, so a stray space makes them differ.
            if (!string.IsNullOrWhiteSpace(ParentDocument.TRT7) &&
                 !string.IsNullOrWhiteSpace(ChildDocument.LS3) &&
                 !ParentDocument.TRT7.Equals(ChildDocument.LS3)
                )
            {
                // The message reports the schedule's ABN, not the parent's.
                response.Add(new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.402010",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Your supplied ABN does not match the ABN supplied on the form it was submitted with",
                    LongDescription =
                        "Your supplied ABN does not match the ABN supplied on the parent form it was submitted with",
                    Location = "/xbrli:xbrl/tns:Identifiers.AustralianBusinessNumber.Identifier",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.GEN.402010"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "LS3",
                            Value = ChildDocument.LS3
                        }
                    }
                });
            }
        }

        private void VRATOGEN438000(List<DataContracts.ProcessMessageDocument> response)
        {
            // Each context whose start date differs from the parent's reporting-party start date
            // gets one message, located by context.Index. Absent dates on both sides fall back to
            // the same default and pass. For example, if only the RPY0Minus1 context starts a year
            // early, one message is added, for that context alone.
            response.AddRange(Contexts.Where(context => context.StartDate.GetValueOrDefault() != ParentDocument.RPStartDate.GetValueOrDefault())
                .Select(context => new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.438000",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "The context period start date is incorrect.",
                    LongDescription =
                        "Period start date within context on the schedule must match period start date within the parent return reporting party context",
                    Location = $"/xbrli:xbrl/xbrli:context[{context.Index}]/xbrli:period/xbrli:startDate",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.GEN.438000"
                        }
                    }
                }));
        }

        /// <summary>
        /// Mirrors the start-date rule for end dates, comparing them with the parent's
        /// reporting-party end date. It is protected rather than private, but within this class it
        /// is called only from ValidateCrossFormRules.
        /// </summary>
        protected void VRATOGEN438001(List<DataContracts.ProcessMessageDocument> response)
        {
            response.AddRange(Contexts.Where(context => context.EndDate.GetValueOrDefault() != ParentDocument.RPEndDate.GetValueOrDefault())
                .Select(context => new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.438001",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "The context period end date is incorrect.",
                    LongDescription =
                        "Period end date within context on the schedule must match period end date within the parent return reporting party context",
                    Location = $"/xbrli:xbrl/xbrli:context[{context.Index}]/xbrli:period/xbrli:endDate",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.GEN.438001"
                        }
                    }
                }));
        }

        private void VRATOGEN428045(List<DataContracts.ProcessMessageDocument> response)
        {
            // Fires only when both names are present and differ ignoring case through ToUpper, and
            // the parent's TRT365 is exactly "MN" and TRT366 exactly "C", both compared
            // case-sensitively. Any other or missing TRT365 or TRT366 skips the check. For
            // example, "Alpha Trust" against "ALPHA TRUST" passes, and so do two different names
            // when TRT366 is "c".
            if (!string.IsNullOrWhiteSpace(ParentDocument.TRT6) && !string.IsNullOrWhiteSpace(ChildDocument.LS2) &&
                !ParentDocument.TRT6.ToUpper().Equals(ChildDocument.LS2.ToUpper()) &&
                 !string.IsNullOrWhiteSpace(ParentDocument.TRT365) && 
                 ParentDocument.TRT365.Equals("MN") &&
                 !string.IsNullOrWhiteSpace(ParentDocument.TRT366)&& 
                 ParentDocument.TRT366.Equals("C"))
            {
                // No LongDescription is set, and only the schedule's name is reported as a
                // parameter.
                response.Add(new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.428045",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Organisation Name in schedule should match Organisation Name in parent return",
                    Location =
                        "/xbrli:xbrl/tns:OrganisationNameDetails/tns:OrganisationNameDetails.OrganisationalName.Text",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.GEN.428045"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "LS2",
                            Value = ChildDocument.LS2
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Passes the child's RP, RPY0, RPY0Minus1 to RPY0Minus4, RPY0Minus5P and RPALL groups to
        /// AddContext in that order, each as start date, end date, occurrence index and id. Both
        /// period rules then run over whatever list results.
        /// </summary>
        private List<Context> GetContexts()
        {
            return new List<Context>()
                .AddContext(ChildDocument.RPStartDate,
                    ChildDocument.RPEndDate, ChildDocument.RPOccurrenceIndex, ChildDocument.RPId)
                .AddContext(ChildDocument.RPY0StartDate,
                    ChildDocument.RPY0EndDate, ChildDocument.RPY0OccurrenceIndex, ChildDocument.RPY0Id)
                .AddContext(ChildDocument.RPY0Minus1StartDate,
                    ChildDocument.RPY0Minus1EndDate, ChildDocument.RPY0Minus1OccurrenceIndex,
                    ChildDocument.RPY0Minus1Id)
                .AddContext(ChildDocument.RPY0Minus2StartDate,
                    ChildDocument.RPY0Minus2EndDate, ChildDocument.RPY0Minus2OccurrenceIndex,
                    ChildDocument.RPY0Minus2Id)
                .AddContext(ChildDocument.RPY0Minus3StartDate,
                    ChildDocument.RPY0Minus3EndDate, ChildDocument.RPY0Minus3OccurrenceIndex,
                    ChildDocument.RPY0Minus3Id)
                .AddContext(ChildDocument.RPY0Minus4StartDate,
                    ChildDocument.RPY0Minus4EndDate, ChildDocument.RPY0Minus4OccurrenceIndex,
                    ChildDocument.RPY0Minus4Id)
                .AddContext(ChildDocument.RPY0Minus5PStartDate,
                    ChildDocument.RPY0Minus5PEndDate, ChildDocument.RPY0Minus5POccurrenceIndex,
                    ChildDocument.RPY0Minus5PId)
                .AddContext(ChildDocument.RPALLStartDate,
                    ChildDocument.RPALLEndDate, ChildDocument.RPALLOccurrenceIndex, ChildDocument.RPALLId);
        }
    }
}
