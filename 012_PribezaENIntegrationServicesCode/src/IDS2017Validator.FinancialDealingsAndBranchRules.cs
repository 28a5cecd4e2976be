/*
 * Validation rules for an IDS2017 report. Each rule checks its own condition and, when it holds,
 * adds at most one error message to the shared response list. The rules only read the report and
 * return nothing, so the caller gets results only from that list. The rules run independently of
 * each other, and call order only changes the order of messages. The IDS151 rules come in a
 * mirrored pair, and so do the IDS160 rules: one fires when the indicator is false but data is
 * present, the other when it is true but data is absent. A null indicator triggers neither rule of
 * its pair. The activity-code rules allow at most three contexts per country value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DocumentInterfaces;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    /// <summary>
    /// Implements the instance validation rules
    /// </summary>
    public partial class IDS2017Validator
    {      
        /// <summary>
        /// Raises one error when IDS97 is exactly true but every listed dealing field is empty,
        /// both on the report and in the two transaction-type context collections. A false or null
        /// IDS97 never fires. The test is whether a field is present, not its size. For example,
        /// IDS97 true with only IDS98 set to 0 passes, because HasValue is true for a zero.
        /// </summary>
        protected void VRATOIDS440046(List<ProcessMessageDocument> response, IDS2017 report)
        {
            // These four locals stay null unless their collection exists and some context in it
            // carries the value. A missing collection and a collection whose contexts are all
            // empty therefore look the same to the condition.
            decimal? IDS336 = null;
            decimal? IDS337 = null;
            if (report.RPTransactionTypeCurrencyCodeContextCollection != null)
            {
                // FirstOrDefault over the non-null values takes the value from the first context
                // that has one, and later contexts are ignored. For example, contexts holding
                // IDS337 as null, 5 and 7 give 5. With no match the result is null, which the
                // condition below reads as empty.
                IDS337 = report.RPTransactionTypeCurrencyCodeContextCollection.Where(i => i.IDS337 != null).Select(i => i.IDS337).FirstOrDefault();
                IDS336 = report.RPTransactionTypeCurrencyCodeContextCollection.Where(i => i.IDS336 != null).Select(i => i.IDS336).FirstOrDefault();
            }

            decimal? IDS338 = null;
            decimal? IDS339 = null;
            if (report.RPTransactionTypeContextCollection != null)
            {
                // Filtering before FirstOrDefault matters. Without the Where, a first context
                // holding null would yield null even when a later context has an amount, and the
                // rule would fire although data exists.
                IDS339 = report.RPTransactionTypeContextCollection.Where(i => i.IDS339 != null).Select(i => i.IDS339).FirstOrDefault();
                IDS338 = report.RPTransactionTypeContextCollection.Where(i => i.IDS338 != null).Select(i => i.IDS338).FirstOrDefault();
            }

            // Fields tested with HasValue are nullable values, while those compared to null are
            // passed straight into parameter values below. Every clause must hold, so a single
            // filled field suppresses the error, including a context value found above.
            if (report.IDS97 == true &&
            !report.IDS98.HasValue &&
            !report.IDS99.HasValue &&
            !report.IDS100.HasValue &&
            !report.IDS101.HasValue &&
            !report.IDS102.HasValue &&
            !report.IDS103.HasValue &&
            report.IDS104 == null &&
            report.IDS105 == null &&
            !report.IDS106.HasValue &&
            !report.IDS107.HasValue &&
            report.IDS108 == null &&
            report.IDS109 == null &&
            !report.IDS110.HasValue &&
            !report.IDS111.HasValue &&
            report.IDS112 == null &&
            report.IDS113 == null &&
            !report.IDS114.HasValue &&
            !report.IDS115.HasValue &&
            report.IDS116 == null &&
            report.IDS117 == null &&
            !report.IDS118.HasValue &&
            !report.IDS119.HasValue &&
            report.IDS120 == null &&
            report.IDS121 == null &&
            report.IDS122 == null &&
            !report.IDS333.HasValue &&
            !IDS336.HasValue &&
            !IDS337.HasValue &&
            !IDS338.HasValue &&
            !IDS339.HasValue)
            {
                // The parameters echo every field the condition tested, so the message shows the
                // state that caused it.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440456",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International related party dealings information required",
                    LongDescription = "If there is a 'Yes' response to 'Did you have any dealings of a financial nature with international related parties?' then financial dealings information for amounts borrowed, amounts loaned, interest, guarantees, insurance, reinsurance, foreign exchange or other financial dealings must be completed.",
                    Location = "/xbrli:xbrl/tns:InternationalDealings.OtherFinancialDealings.Indicator",
                    Parameters = new ProcessMessageParameters()
                        {
                            new ProcessMessageParameter()
                            {
                                // RuleIdentifier names the rule separately from Code. The later
                                // amount parameters use GetValueOrDefault().ToString(), so an
                                // unset value is shown as its type's default text. For example,
                                // IDS336 to IDS339 are decimal?, so an empty one reads "0". The
                                // fields compared to null are passed through unchanged and may
                                // themselves be null.
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.IDS.440046"
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS97",
                                Value = GetValueOrEmpty(report.IDS97)
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS98",
                                Value = report.IDS98.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS99",
                                Value = report.IDS99.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS100",
                                Value = report.IDS100.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS101",
                                Value = report.IDS101.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS102",
                                Value = report.IDS102.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS103",
                                Value = report.IDS103.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS104",
                                Value = report.IDS104
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS105",
                                Value = report.IDS105
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS106",
                                Value = report.IDS106.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS107",
                                Value = report.IDS107.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS108",
                                Value = report.IDS108
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS109",
                                Value = report.IDS109
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS110",
                                Value = report.IDS110.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS111",
                                Value = report.IDS111.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS112",
                                Value = report.IDS112
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS113",
                                Value = report.IDS113
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS114",
                                Value = report.IDS114.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS115",
                                Value = report.IDS115.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS116",
                                Value = report.IDS116
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS117",
                                Value = report.IDS117
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS118",
                                Value = report.IDS118.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS119",
                                Value = report.IDS119.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS120",
                                Value = report.IDS120
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS121",
                                Value = report.IDS121
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS122",
                                Value = report.IDS122
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS333",
                                Value = GetValueOrEmpty(report.IDS333)
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS336",
                                Value = IDS336.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS337",
                                Value = IDS337.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS338",
                                Value = IDS338.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS339",
                                Value = IDS339.GetValueOrDefault().ToString()
                            },
                        }
                });
            }
        }
        /// <summary>
        /// Fires when IDS151 is exactly false while restructuring event data is present. With a
        /// null IDS151 neither this rule nor VRATOIDS440076 fires.
        /// </summary>
        protected void VRATOIDS440075(List<ProcessMessageDocument> response, IDS2017 report)
        {
            // One context with any one of IDS152, IDS153, IDS154, IDS155, IDS156 or IDS158 set is
            // enough. A null or empty collection counts as no data and gives no error. For
            // example, IDS151 false with one context holding only IDS154 raises the error.
            if (report.IDS151 == false && (report.RPRestructuringEventContextCollection != null && report.RPRestructuringEventContextCollection.Any(i => i.IDS152 != null || i.IDS153 != null || i.IDS154 != null || i.IDS155 != null || i.IDS156 != null || i.IDS158 != null)))
            {
                // Only the RuleIdentifier parameter is attached, so the message does not say which
                // fields or contexts were filled.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440075",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Branch operations restructuring event information is not required",
                    LongDescription = "If there is a 'False' response to 'Did a restructuring event occur in the current year involving international related parties or your branch operations?' then restructuring event information should not be completed",
                    Location = "/xbrli:xbrl/tns:InternationalDealings.RestructuringEvents.Indicator",
                    Parameters = new ProcessMessageParameters()
                        {
                            new ProcessMessageParameter()
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.IDS.440075"
                            },
                        }
                });
            }
        }
        /// <summary>
        /// Mirror of VRATOIDS440075 over the same six fields: when IDS151 is exactly true, at least
        /// one context must carry one of them. For a non-null IDS151 the data checks of the two
        /// rules are complementary. At most one of the pair fires, and exactly one fires when the
        /// data contradicts the indicator.
        /// </summary>
        protected void VRATOIDS440076(List<ProcessMessageDocument> response, IDS2017 report)
        {
            // A null collection, an empty collection, and contexts that hold only other fields all
            // count as missing. For example, IDS151 true with two contexts that both lack the six
            // fields raises the error.
            if (report.IDS151 == true && (report.RPRestructuringEventContextCollection == null || (report.RPRestructuringEventContextCollection != null && !report.RPRestructuringEventContextCollection.Any(i => i.IDS152 != null || i.IDS153 != null || i.IDS154 != null || i.IDS155 != null || i.IDS156 != null || i.IDS158 != null))))
            {
                // Same indicator location as VRATOIDS440075, and again only the rule identifier is
                // passed as a parameter.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440076",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Branch operations restructuring event information is required",
                    LongDescription = "If there is a 'True' response to 'Did a restructuring event occur in the current year involving international related parties or your branch operations?' then restructuring event information must be completed",
                    Location = "/xbrli:xbrl/tns:InternationalDealings.RestructuringEvents.Indicator",
                    Parameters = new ProcessMessageParameters()
                        {
                            new ProcessMessageParameter()
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.IDS.440076"
                            },
                        }
                });
            }
        }
        /// <summary>
        /// Pairs with VRATOIDS440081 on IDS160, and a null IDS160 fires neither rule.
        /// </summary>
        protected void VRATOIDS440080(List<ProcessMessageDocument> response, IDS2017 report)
        {
            // IDS160 must be exactly false. Any single non-null amount from IDS161 to IDS168, or
            // any internally recorded dealings context carrying IDS169 or IDS170, is enough to
            // raise the error.
            if (report.IDS160 == false && (report.IDS161 != null || report.IDS162 != null || report.IDS163 != null || report.IDS164 != null || report.IDS165 != null || report.IDS166 != null || report.IDS167 != null || report.IDS168 != null || (report.RPBranchOperationsInternallyRecordedDealingsContextCollection != null && report.RPBranchOperationsInternallyRecordedDealingsContextCollection.Any(i => i.IDS169 != null || i.IDS170 != null))))
            {
                // The parameters echo IDS160 to IDS168 only, not IDS169 or IDS170 from the
                // collection. So when the error is raised by a context value alone, every echoed
                // amount shows its default text.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440080",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Branch operations information is not required",
                    LongDescription = "If there is a 'False' response to 'Do you have any branch operations (including Australian branch operations if you are a non-resident)?' then amounts claimed or returned for internally recorded dealings with branch operations should not be completed",
                    Location = "/xbrli:xbrl/tns:InternationalDealings.BranchOperations.Indicator",
                    Parameters = new ProcessMessageParameters()
                        {
                            new ProcessMessageParameter()
                            {
                                // Each amount goes through GetValueOrDefault().ToString(), so in
                                // the message an unset field cannot be told apart from one
                                // explicitly set to its default value.
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.IDS.440080"
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS160",
                                Value = GetValueOrEmpty(report.IDS160)
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS161",
                                Value = report.IDS161.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS162",
                                Value = report.IDS162.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS163",
                                Value = report.IDS163.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS164",
                                Value = report.IDS164.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS165",
                                Value = report.IDS165.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS166",
                                Value = report.IDS166.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS167",
                                Value = report.IDS167.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS168",
                                Value = report.IDS168.GetValueOrDefault().ToString()
                            },
                        }
                });
            }
        }
        /// <summary>
        /// This rule tests presence with HasValue, while VRATOIDS440080 compares to null. For
        /// nullable values the two tests agree, so for a non-null IDS160 the pair splits the cases
        /// without overlap.
        /// </summary>
        protected void VRATOIDS440081(List<ProcessMessageDocument> response, IDS2017 report)
        {
            // This fires when IDS160 is true, every amount from IDS161 to IDS168 is empty, and the
            // internally recorded dealings collection is absent or no context in it has IDS169 or
            // IDS170 set. A null collection counts as missing.
            if (report.IDS160 == true && !(report.IDS161.HasValue || report.IDS162.HasValue || report.IDS163.HasValue || report.IDS164.HasValue || report.IDS165.HasValue || report.IDS166.HasValue || report.IDS167.HasValue || report.IDS168.HasValue) && (report.RPBranchOperationsInternallyRecordedDealingsContextCollection == null || !report.RPBranchOperationsInternallyRecordedDealingsContextCollection.Any(i => i.IDS169 != null || i.IDS170 != null)))
            {
                // For example, IDS160 true, IDS161 to IDS168 null, and a collection holding one
                // context with IDS170 set gives no error. Clearing that IDS170 makes the error
                // fire.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440081",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Branch operations information is required",
                    LongDescription = "If there is a 'True' response to 'Do you have any branch operations (including Australian branch operations if you are a non-resident)?' then amounts claimed or returned for internally recorded dealings with branch operations must be completed",
                    Location = "/xbrli:xbrl/tns:InternationalDealings.BranchOperations.Indicator",
                    Parameters = new ProcessMessageParameters()
                        {
                            new ProcessMessageParameter()
                            {
                                // The parameter set matches VRATOIDS440080's, so both messages in
                                // the pair carry the same fields in the same order.
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.IDS.440081"
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS160",
                                Value = GetValueOrEmpty(report.IDS160)
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS161",
                                Value = report.IDS161.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS162",
                                Value = report.IDS162.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS163",
                                Value = report.IDS163.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS164",
                                Value = report.IDS164.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS165",
                                Value = report.IDS165.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS166",
                                Value = report.IDS166.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS167",
                                Value = report.IDS167.GetValueOrDefault().ToString()
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "IDS168",
                                Value = report.IDS168.GetValueOrDefault().ToString()
                            },
                        }
                });
            }
        }
        /// <summary>
        /// Limits how many foreign-country activity-code contexts may share one IDS353 value.
        /// </summary>
        protected void VRATOIDS440283(List<ProcessMessageDocument> response, IDS2017 report)
        {
            // GroupBy collects contexts by their IDS353 value, and one group of four or more is
            // enough. For example, four contexts with the same IDS353 give a count of 4, which is
            // over 3, so the error fires. Three contexts with one value plus three with another
            // pass. Contexts whose IDS353 is null form one group together and count against the
            // cap. Only one message is added, however many groups are over the limit.
            if (report.RPForeignCountryActivityCodeContextCollection != null && report.RPForeignCountryActivityCodeContextCollection.GroupBy(i => i.IDS353).Any(g => g.Count() > 3))
            {
                // The location comes from the LastOccurrenceIndex of the collection's final
                // context, passed through OccurrenceIndex. It may point at a context outside the
                // over-full group. Last() always has an element here, because an over-full group
                // means the collection is not empty.
                var document = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440283",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Maximum of three activity codes per foreign country",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex((report.RPForeignCountryActivityCodeContextCollection == null) ? 0 : report.RPForeignCountryActivityCodeContextCollection.Last().LastOccurrenceIndex),
                    Parameters = new ProcessMessageParameters()
                        {
                            new ProcessMessageParameter()
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.IDS.440283"
                            },
                        }
                };

                response.Add(document);
            }
        }
        /// <summary>
        /// Applies the same three-per-country cap to specified-country activity-code contexts,
        /// keyed by IDS354. It runs independently of VRATOIDS440283, so one report can receive both
        /// messages.
        /// </summary>
        protected void VRATOIDS440286(List<ProcessMessageDocument> response, IDS2017 report)
        {
            // Each context counts on its own, so four identical contexts with the same IDS354
            // still break the cap. As in VRATOIDS440283, contexts with a null IDS354 are grouped
            // together, and only one message is raised in total.
            if (report.RPSpecifiedCountryActivityCodeContextCollection != null && report.RPSpecifiedCountryActivityCodeContextCollection.GroupBy(i=>i.IDS354).Any(g => g.Count() > 3))
            {
                // As in VRATOIDS440283, the location names the last context in the collection, not
                // necessarily one from the group that broke the limit.
                var document = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440286",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Maximum of three activity codes per specified foreign country",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex((report.RPSpecifiedCountryActivityCodeContextCollection == null) ? 0 : report.RPSpecifiedCountryActivityCodeContextCollection.Last().LastOccurrenceIndex),
                    Parameters = new ProcessMessageParameters()
                        {
                            new ProcessMessageParameter()
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.IDS.440286"
                            },
                        }
                };

                response.Add(document);
            }
        }
    }
}
