    /*
     * Checks an IDS 2021 schedule against the TRT 2021 return it was lodged with and returns one
     * error message per breach. The constructor casts the consumed report and reads its contexts
     * once. ValidateCrossFormRules then runs four rules in a fixed order, each appending to one
     * shared list. The TFN and specified-countries rules add at most one message each. Each period
     * rule adds one message per context whose date differs from the parent's, so the list can hold
     * several entries with the same code. An empty list means every check passed.
     */
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VaTS;
    using DataContracts;
    using Pribeza.EN.IntegrationServices.CodeGenerationIDS;
    using Pribeza.EN.IntegrationServices.CodeGenerationTRT;
    using Pribeza.CD.Inbound.Shared;
    namespace Pribeza.CD.Inbound.TRT202102
    {
        /// Cross-form validation for schedule IDS
        internal class CrossFormValidatorIDS : ICrossFormValidator
        {
            /// <summary>
            /// Parent trust return whose reporting-party TFN, period dates and TRT151 indicator the
            /// rules compare against.
            /// </summary>
            private TRT2021 ParentDocument { get;}
            private IDS2021 ChildDocument { get;}
            private List<Context> Contexts { get;}
            /// Schedule IDS cross-form validation constructor
            internal CrossFormValidatorIDS(TRT2021 report, BusinessDocument childDocument)
            {
                ParentDocument = report;
                // The cast throws if the consumed report is not an IDS2021; contexts are read once
                // here and reused by both period checks.
                ChildDocument = (IDS2021)childDocument.ConsumedReport;
                Contexts = ChildDocument.GetContexts();
            }
            /// Runs the cross-form validations for schedule IDS in relation to the TRT
            public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
            {
                // A new list is made on every call, so calling again reruns the checks and returns
                // fresh messages rather than adding to earlier ones.
                var pmd = new List<ProcessMessageDocument>();

                // The rules are independent and none stops the others; this call order only sets
                // the order of messages in the result.
                VRATOGEN402009(pmd);
                VRATOGEN438000(pmd);
                VRATOGEN438001(pmd);
                VRATOTRT432649(pmd);

                return pmd;
            }
            /// Supplied TFN should equal TFN supplied on the parent form
            private void VRATOGEN402009(List<ProcessMessageDocument> response)
            {
                // Raises at most one message, with no context index in its location, however many
                // contexts the schedule has.
                if (ChildDocument.RPIdentifierTFN != ParentDocument.RPIdentifierTFN)
                {
                    response.Add(new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.402009",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Your supplied TFN does not match the TFN supplied on the form it was submitted with",
                        LongDescription = "Your supplied TFN does not match the TFN supplied on the parent form it was submitted with",
                        Location = "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier",
                        Parameters = new ProcessMessageParameters {
                            new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.402009"}
                        }
                    });
                }
            }
            private void VRATOGEN438000(List<ProcessMessageDocument> response)
            {
                // Every context whose start date differs from the parent's reporting-party start
                // date gets its own message, located by that context's Index. For example, three
                // contexts with two wrong start dates give two messages. Absent dates on both
                // sides fall back to the same default and pass, and an empty context list adds
                // nothing. AddRange enumerates the query at once, so the messages are built during
                // this call.
                response.AddRange(Contexts
                    .Where(context => context.StartDate.GetValueOrDefault() != ParentDocument.RPStartDate.GetValueOrDefault())
                    .Select(context => new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.438000",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "The context period start date is incorrect.",
                        LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context",
                        Location = $"/xbrli:xbrl/xbrli:context[{context.Index}]/xbrli:period/xbrli:startDate",
                        Parameters = new ProcessMessageParameters {
                            new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000"}
                        }
                    }));
            }
            private void VRATOGEN438001(List<ProcessMessageDocument> response)
            {
                // Uses the same per-context scheme as the start-date rule, here comparing end
                // dates with the parent's reporting-party end date.
                response.AddRange(Contexts
                    .Where(context => context.EndDate.GetValueOrDefault() != ParentDocument.RPEndDate.GetValueOrDefault())
                    .Select(context => new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.438001",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "The context period end date is incorrect.",
                        LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context",
                        Location = $"/xbrli:xbrl/xbrli:context[{context.Index}]/xbrli:period/xbrli:endDate",
                        Parameters = new ProcessMessageParameters {
                            new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001"}
                        }
                    }));
            }
            /// If there is a 'True' response at 'Did you have dealings with international related parties located in specified countries?' on the IDS then the response at Overseas transactions - Transactions with specified countries on the trust return must be 'True'.
            private void VRATOTRT432649(List<ProcessMessageDocument> response)
            {
                // Fires only when IDS9 is true and TRT151 is not true. A null IDS9 counts as false
                // and raises nothing, while a null TRT151 also counts as false and does raise the
                // error. For example, IDS9 true with TRT151 null gives one error whose TRT151
                // parameter is empty, because a null nullable prints as an empty string.
                if (!(ParentDocument.TRT151 ?? false) && (ChildDocument.IDS9 ?? false))
                {
                    response.Add(new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.TRT.432649",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Transactions with specified countries question incorrect",
                        LongDescription = "If there is a 'True' response at 'Did you have dealings with international related parties located in specified countries?' on the IDS then the response at Overseas transactions - Transactions with specified countries on the trust return must be 'True'.",
                        Location = "/xbrli:xbrl/tns:InternationalDealings.TransactionsWithTaxHavenCountries.Indicator",
                        Parameters = new ProcessMessageParameters {
                            new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432649"},
                            new ProcessMessageParameter { Name = "TRT151", Value = ParentDocument.TRT151.ToString()}
                        }
                    });
                }
            }
        }
    }
