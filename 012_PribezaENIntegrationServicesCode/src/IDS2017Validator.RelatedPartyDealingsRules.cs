/*
 * Validation rules for related-party dealings. Each rule reads an IDS2017 report and adds one
 * Error message to the shared response list when its condition holds. The rules return nothing,
 * and they only append, so messages already in the list stay there. VRATOIDS440010 and
 * VRATOIDS440011 pair up around IDS9. The first fires when country data exists but IDS9 is not
 * true. The second fires when IDS9 is true but no country data exists. VRATOIDS440045 first picks
 * amounts from two transaction collections, then checks them, with many report fields, against
 * IDS97.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    #region using

    using System.Collections.Generic;
    using System.Linq;

    using DataContracts;

    #endregion

    public partial class IDS2017Validator
    {
        #region Protected and Private

        /// <summary>
        ///  If the specified country codes have been completed then the response to 'Did you have dealings with international related parties located in specified countries?' must be 'True'
        /// </summary>
        protected void VRATOIDS440010(List<ProcessMessageDocument> response, IDS2017 report)
        {
            // True means the rule is broken and a message must be added. Every branch below
            // assigns it, so it is always set before the check at the end.
            bool validCondition;

            // IDS9 that is null or false takes this branch. Only a value of exactly true skips it,
            // and then this rule can never fire.
            if (report.IDS9 == null || report.IDS9 != true)
            {
                // The bracketed expression is false when the collection is null or when no item
                // has IDS12 or IDS13. Only then does the code look at the second collection. For
                // example, a single item with IDS12 = 5 makes Any true, so the else branch marks a
                // violation.
                if ((report.RPSpecifiedCountryActivityCodeContextCollection != null && report.RPSpecifiedCountryActivityCodeContextCollection.Any(i => (i.IDS12.HasValue || i.IDS13.HasValue))) == false)
                {
                    // A missing second collection counts as no country data, so the rule passes.
                    if (report.RPSpecifiedCountryContextCollection != null)
                    {
                        // Any returns false on an empty collection, so an empty list passes the
                        // same way as a null one. One item with IDS14 or IDS15 set is enough to
                        // fail.
                        validCondition = report.RPSpecifiedCountryContextCollection.Any(i => (i.IDS14.HasValue || i.IDS15.HasValue));
                    }
                    else
                    {
                        validCondition = false;
                    }
                }
                else
                {
                    // Activity-code data exists while IDS9 is not true. That alone is a violation,
                    // and the second collection is never read.
                    validCondition = true;
                }
            }
            else
            {
                // With IDS9 true this rule has nothing to report. The opposite case, IDS9 true
                // with no data, is left to VRATOIDS440011.
                validCondition = false;
            }

            // At most one message is added per call, however many items carry data.
            if (validCondition)
            {
                // Add appends to the caller's list, so messages from earlier rules are kept.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440010",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International related party dealings question incorrect",
                    LongDescription = "If the specified country codes have been completed then the response to 'Did you have dealings with international related parties located in specified countries?' must be 'True'",
                    Location = "/xbrli:xbrl/tns:InternationalDealings.SpecifiedCountriesTransactions.Indicator",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440010" }
                    }
                });
            }
        }

        /// <summary>
        ///  If there is a 'True' response to 'Did you have dealings with international related parties located in specified countries?' then the specified country code must be completed
        /// </summary>
        protected void VRATOIDS440011(List<ProcessMessageDocument> response, IDS2017 report)
        {
            // True means a message is added. It is set on every path before the check at the end.
            bool validCondition;
            // Only an IDS9 of exactly true is checked. Null or false never fires this rule.
            if (report.IDS9 != null && report.IDS9 == true)
            {
                // This is the same test as in VRATOIDS440010. Any IDS12 or IDS13 value in the
                // activity-code collection meets the requirement, so the second collection is
                // skipped.
                if ((report.RPSpecifiedCountryActivityCodeContextCollection != null && report.RPSpecifiedCountryActivityCodeContextCollection.Any(i => (i.IDS12.HasValue || i.IDS13.HasValue))) == false)
                {
                    if (report.RPSpecifiedCountryContextCollection != null)
                    {
                        // The rule is broken only when no item in the second collection has IDS14
                        // or IDS15. An empty list therefore fails, the same as a list whose items
                        // all lack both fields.
                        validCondition = report.RPSpecifiedCountryContextCollection.Any(i => (i.IDS14.HasValue || i.IDS15.HasValue)) == false;
                    }
                    else
                    {
                        // There are no activity codes and the second collection is null, so there
                        // is no country data at all while IDS9 is true.
                        validCondition = true;
                    }
                }
                else
                {
                    // Activity-code data is enough to satisfy the rule.
                    validCondition = false;
                }
            }
            else
            {
                validCondition = false;
            }

            if (validCondition)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Specified country code required",
                    LongDescription = "If there is a 'True' response to 'Did you have dealings with international related parties located in specified countries?' then the specified country code must be completed",
                    Location = "/xbrli:xbrl/tns:InternationalDealings.SpecifiedCountriesTransactions.Indicator",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440011" }
                    }
                });
            }
        }

        /// <summary>
        /// If International related party dealings information has been completed for financial dealings for amounts borrowed, amounts loaned, interest, guarantees, insurance, reinsurance, foreign exchange or other financial dealings then the response to 'Did you have any dealings of a financial nature with international related parties?' must be 'True'
        /// </summary>
        protected void VRATOIDS440045(List<ProcessMessageDocument> response, IDS2017 report)
        {
            // These stay null unless the collection exists and some item has a value. A null here
            // counts as "not completed" in the check below.
            decimal? amountReceived = null;
            decimal? amountPaid = null;
            if (report.RPTransactionTypeCurrencyCodeContextCollection != null)
            {
                // Where followed by FirstOrDefault keeps only the first present value. For
                // example, items with IDS336 of null, 7 and 3 give 7, and the 3 is ignored in both
                // the check and the message. With no match the result is null.
                amountReceived = report.RPTransactionTypeCurrencyCodeContextCollection.Where(i => i.IDS336.HasValue).Select(i => i.IDS336).FirstOrDefault();
                amountPaid = report.RPTransactionTypeCurrencyCodeContextCollection.Where(i => i.IDS337.HasValue).Select(i => i.IDS337).FirstOrDefault();
            }
            decimal? amountDetected = null;
            decimal? amountRejected = null;
            if (report.RPTransactionTypeContextCollection != null)
            {
                // Each of the four fields is picked on its own. They may therefore come from
                // different items of the same collection.
                amountDetected = report.RPTransactionTypeContextCollection.Where(i => i.IDS338.HasValue).Select(i => i.IDS338).FirstOrDefault();
                amountRejected = report.RPTransactionTypeContextCollection.Where(i => i.IDS339.HasValue).Select(i => i.IDS339).FirstOrDefault();
            }

            // IDS97 that is null or false enters the test. An IDS97 of true suppresses the rule
            // whatever else is filled in. Nullable values count as present through HasValue and
            // the other fields through a non-null check. A single present field is enough to add
            // the message.
            if (report.IDS97 != true && 
                    (report.IDS98.HasValue ||
                    report.IDS99.HasValue ||
                    report.IDS100.HasValue ||
                    report.IDS101.HasValue ||
                    report.IDS102.HasValue ||
                    report.IDS103.HasValue ||
                    report.IDS104 != null ||
                    report.IDS105 != null ||
                    report.IDS106.HasValue ||
                    report.IDS107.HasValue ||
                    report.IDS108 != null ||
                    report.IDS109 != null ||
                    report.IDS110.HasValue ||
                    report.IDS111.HasValue ||
                    report.IDS112 != null ||
                    report.IDS113 != null ||
                    report.IDS114.HasValue ||
                    report.IDS115.HasValue ||
                    report.IDS116 != null ||
                    report.IDS117 != null ||
                    report.IDS118.HasValue ||
                    report.IDS119.HasValue ||
                    report.IDS120 != null ||
                    report.IDS121 != null ||
                    report.IDS122 != null ||
                    report.IDS333.HasValue ||
                    amountReceived != null ||
                    amountPaid != null ||
                    amountDetected != null ||
                    amountRejected != null))
            {
                // The parameters record IDS97 and every field the condition tests. Absent nullable
                // numbers go through GetValueOrDefault, so an empty amount shows as 0. For
                // example, a null amountPaid appears as "0", which looks the same as a real zero.
                // Non-nullable-typed fields are passed through unchanged.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440455",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International related party dealings question incorrect",
                    LongDescription = "If International related party dealings information has been completed for financial dealings for amounts borrowed, amounts loaned, interest, guarantees, insurance, reinsurance, foreign exchange or other financial dealings then the response to 'Did you have any dealings of a financial nature with international related parties?' must be 'True'",
                    Location = "/xbrli:xbrl/tns:InternationalDealings.OtherFinancialDealings.Indicator",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440045" },
                        new ProcessMessageParameter { Name = "IDS97", Value = GetValueOrEmpty(report.IDS97) },
                        new ProcessMessageParameter { Name = "IDS98", Value = report.IDS98.GetValueOrDefault().ToString() },
                        new ProcessMessageParameter { Name = "IDS99", Value = report.IDS99.GetValueOrDefault().ToString() },
                        new ProcessMessageParameter { Name = "IDS100", Value = report.IDS100.GetValueOrDefault().ToString() },
                        new ProcessMessageParameter { Name = "IDS101", Value = report.IDS101.GetValueOrDefault().ToString() },
                        new ProcessMessageParameter { Name = "IDS102", Value = report.IDS102.GetValueOrDefault().ToString() },
                        new ProcessMessageParameter { Name = "IDS103", Value = report.IDS103.GetValueOrDefault().ToString() },
                        new ProcessMessageParameter { Name = "IDS104", Value = report.IDS104 },
                        new ProcessMessageParameter { Name = "IDS105", Value = report.IDS105 },
                        new ProcessMessageParameter { Name = "IDS106", Value = report.IDS106.GetValueOrDefault().ToString() },
                        new ProcessMessageParameter { Name = "IDS107", Value = report.IDS107.GetValueOrDefault().ToString() },
                        new ProcessMessageParameter { Name = "IDS108", Value = report.IDS108 },
                        new ProcessMessageParameter { Name = "IDS109", Value = report.IDS109 },
                        new ProcessMessageParameter { Name = "IDS110", Value = report.IDS110.GetValueOrDefault().ToString() },
                        new ProcessMessageParameter { Name = "IDS111", Value = report.IDS111.GetValueOrDefault().ToString() },
                        new ProcessMessageParameter { Name = "IDS112", Value = report.IDS112 },
                        new ProcessMessageParameter { Name = "IDS113", Value = report.IDS113 },
                        new ProcessMessageParameter { Name = "IDS114", Value = report.IDS114.GetValueOrDefault().ToString() },
                        new ProcessMessageParameter { Name = "IDS115", Value = report.IDS115.GetValueOrDefault().ToString() },
                        new ProcessMessageParameter { Name = "IDS116", Value = report.IDS116 },
                        new ProcessMessageParameter { Name = "IDS117", Value = report.IDS117 },
                        new ProcessMessageParameter { Name = "IDS118", Value = report.IDS118.GetValueOrDefault().ToString() },
                        new ProcessMessageParameter { Name = "IDS119", Value = report.IDS119.GetValueOrDefault().ToString() },
                        new ProcessMessageParameter { Name = "IDS120", Value = report.IDS120 },
                        new ProcessMessageParameter { Name = "IDS121", Value = report.IDS121 },
                        new ProcessMessageParameter { Name = "IDS122", Value = report.IDS122 },
                        new ProcessMessageParameter { Name = "IDS333", Value = GetValueOrEmpty(report.IDS333) },
                        new ProcessMessageParameter { Name = "IDS336", Value = amountReceived.GetValueOrDefault().ToString() },
                        new ProcessMessageParameter { Name = "IDS337", Value = amountPaid.GetValueOrDefault().ToString() },
                        new ProcessMessageParameter { Name = "IDS338", Value = amountDetected.GetValueOrDefault().ToString() },
                        new ProcessMessageParameter { Name = "IDS339", Value = amountRejected.GetValueOrDefault().ToString() }
                    }
                });
            }
        }

        #endregion
    }
}
