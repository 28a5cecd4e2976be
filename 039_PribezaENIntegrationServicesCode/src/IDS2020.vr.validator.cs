/*
 * Holds three validation rules of the IDS2020 validator. Each is a protected method that reads an
 * IDS2020 report and, when its condition holds, appends one error ProcessMessageDocument to the
 * caller's response list instead of returning a value. The methods share no state beyond that
 * list, so they can run in any order, and each adds at most one message per call. Rules 440010 and
 * 440011 form a consistency pair between the IDS9 answer and the specified-country count. Rule
 * 440045 first collects the first non-null foreign-exchange values from nested transaction
 * collections, then tests them, with twenty-six report fields, against IDS97.
 */
using System.Collections.Generic;
using System.Linq;

using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    public partial class IDS2020Validator
    {
        #region VR validation
        #region Schematron rules

        /// <summary>
        /// Flags a report whose IDS9 is explicitly false while the specified-country count is
        /// non-zero; because IDS9 is compared with false, a null IDS9 never raises this error.
        /// </summary>
        protected void VRATOIDS440010(List<ProcessMessageDocument> response, IDS2020 report)
        {
            /* VR.PRIBEZA.IDS.440010: International related party dealings question incorrect 
			If the specified country codes have been completed then the response to 'Did you have dealings with international related parties located in specified countries?' must be 'True' */
            if ((report.IDS9 == false) 
				&& Count(report.SpecifiedCountriesCollectionCount) != 0)
            {
                // The RuleIdentifier parameter is set in the initializer, so it always comes first
                // in Parameters, and the field values are appended after it.
                ProcessMessageDocument item = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.IDS.440010",
					Severity = ProcessMessageSeverity.Error,
					Description = "International related party dealings question incorrect",
					LongDescription = "If the specified country codes have been completed then the response to 'Did you have dealings with international related parties located in specified countries?' must be 'True'",
					Location = "/xbrli:xbrl/tns:InternationalDealings.SpecifiedCountriesTransactions.Indicator",
					Parameters = new ProcessMessageParameters
					{
						new ProcessMessageParameter
						{
							Name = "RuleIdentifier",
							Value = "VR.PRIBEZA.IDS.440010"
						}
					}
				};
				// Only IDS9 is echoed as a parameter; the country count that also drove the
				// condition is not included in the message.
				item.Parameters.Add(new ProcessMessageParameter { Name = "IDS9", Value = GetValueOrEmpty(report.IDS9) });
				// Appending to the caller's list is the only output, and nothing is returned or
				// thrown when the rule fails.
				response.Add(item);
			}
        }

        /// <summary>
        /// Mirror of 440010, firing only when IDS9 is exactly true and the count is zero, so a null
        /// IDS9 trips neither rule. Example: IDS9 true with zero countries adds 440011, while IDS9
        /// false with two countries adds 440010 instead.
        /// </summary>
        protected void VRATOIDS440011(List<ProcessMessageDocument> response, IDS2020 report)
        {
            /* VR.PRIBEZA.IDS.440011: Specified country code required 
			If there is a 'True' response to 'Did you have dealings with international related parties located in specified countries?' then the specified country code must be completed */
            if ((report.IDS9 == true) 
				&& Count(report.SpecifiedCountriesCollectionCount) == 0)
            {
                // As in 440010, the Location points at the indicator element rather than at the
                // country list, so both rules of the pair report against the same element.
                ProcessMessageDocument item = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.IDS.440011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Specified country code required",
					LongDescription = "If there is a 'True' response to 'Did you have dealings with international related parties located in specified countries?' then the specified country code must be completed",
					Location = "/xbrli:xbrl/tns:InternationalDealings.SpecifiedCountriesTransactions.Indicator",
					Parameters = new ProcessMessageParameters
					{
						new ProcessMessageParameter
						{
							Name = "RuleIdentifier",
							Value = "VR.PRIBEZA.IDS.440011"
						}
					}
				};
				item.Parameters.Add(new ProcessMessageParameter { Name = "IDS9", Value = GetValueOrEmpty(report.IDS9) });
				response.Add(item);
			}
        }

        /// <summary>
        /// Flags financial-dealing details supplied while IDS97 is not true; unlike the IDS9 rules
        /// the test is != true, so a null IDS97 counts the same as false and can raise the error.
        /// </summary>
        protected void VRATOIDS440045(List<ProcessMessageDocument> response, IDS2020 report)
        {
            /* VR.PRIBEZA.IDS.440045: International related party dealings question incorrect 
			If International related party dealings information has been completed for financial dealings for amounts borrowed, amounts loaned, interest, guarantees, insurance, reinsurance, foreign exchange or other financial dealings then the response to 'Did you have any dealings of a financial nature with international related parties?' must be 'True' */
            decimal? transAmtIFxToAUD = null;
            decimal? transCurrencyCodeIFxToAUD = null;
            decimal? transAmtOFxToAUD = null;
            decimal? transCurrencyCodeOFxToAUD = null;

            // Without a transaction collection the four collected values stay null and so play no
            // part in the condition below.
            if(report.TransactionTypeCollection != null)
			{
                // Where drops nulls before FirstOrDefault, so the result is the first transaction
                // type that has IDS338 set, not merely the first element; with entries [null, 5,
                // 7] it yields 5, and with no value set anywhere it yields null.
                transAmtIFxToAUD = report.TransactionTypeCollection.Where(i => i.IDS338 != null)
                .Select(i => i.IDS338).FirstOrDefault();

                transAmtOFxToAUD = report.TransactionTypeCollection.Where(i => i.IDS339 != null)
                    .Select(i => i.IDS339).FirstOrDefault();
                // Inner currency-code collections are null-filtered before SelectMany, which would
                // throw on a null sequence; the flattened list spans every transaction type, so
                // the first IDS336 found may come from any of them.
                transCurrencyCodeIFxToAUD = report.TransactionTypeCollection
                    .Where(i => i.TransactionType_CurrencyCodeCollection != null)
                    .SelectMany(i => i.TransactionType_CurrencyCodeCollection).Where(i => i.IDS336 != null)
                    .Select(i => i.IDS336).FirstOrDefault();
                transCurrencyCodeOFxToAUD = report.TransactionTypeCollection
                    .Where(i => i.TransactionType_CurrencyCodeCollection != null)
                    .SelectMany(i => i.TransactionType_CurrencyCodeCollection).Where(i => i.IDS337 != null)
                    .Select(i => i.IDS337).FirstOrDefault();
            }
            // The error needs IDS97 not true and at least one listed field or collected value
            // present; when none is filled in, no message is added whatever IDS97 holds. Example:
            // IDS97 null with only IDS333 set raises it, while IDS97 true never does.
            if (report.IDS97 != true && 
                (report.IDS98 != null 
                || report.IDS99 != null 
                || report.IDS100 != null 
                || report.IDS101 != null 
                || report.IDS102 != null 
                || report.IDS103 != null 
                || report.IDS104 != null 
                || report.IDS105 != null 
                || report.IDS106 != null 
                || report.IDS107 != null 
                || report.IDS108 != null 
                || report.IDS109 != null 
                || report.IDS110 != null 
                || report.IDS111 != null 
                || report.IDS112 != null 
                || report.IDS113 != null 
                || report.IDS114 != null 
                || report.IDS115 != null 
                || report.IDS116 != null 
                || report.IDS117 != null 
                || report.IDS118 != null 
                || report.IDS119 != null 
                || report.IDS120 != null 
                || report.IDS121 != null 
                || report.IDS122 != null
                || report.IDS333 != null
                || transAmtIFxToAUD != null
                || transCurrencyCodeIFxToAUD != null
                || transAmtOFxToAUD != null
                || transCurrencyCodeOFxToAUD != null))
            {
                ProcessMessageDocument item = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440455",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International related party dealings question incorrect",
                    LongDescription = "If International related party dealings information has been completed " +
                    "for financial dealings for amounts borrowed, amounts loaned, interest, guarantees, insurance, " +
                    "reinsurance, foreign exchange or other financial dealings then the response to 'Did you have " +
                    "any dealings of a financial nature with international related parties?' must be 'True'",
                    Location = "/xbrli:xbrl/tns:InternationalDealings.OtherFinancialDealings.Indicator",
                    Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.IDS.440045"
                            }
                        }
                };
				// Every tested field is added as a parameter whether or not it was supplied, so
				// the message always carries the same names in the same order.
				item.Parameters.Add(new ProcessMessageParameter { Name = "IDS97", Value = GetValueOrEmpty(report.IDS97) });
				// GetValueOrDefault().ToString() turns a missing nullable into its type's default
				// before formatting, so an absent IDS98 reads the same as one supplied with that
				// default value.
				item.Parameters.Add(new ProcessMessageParameter { Name = "IDS98", Value = report.IDS98.GetValueOrDefault().ToString() });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS99", Value = report.IDS99.GetValueOrDefault().ToString() });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS100", Value = report.IDS100.GetValueOrDefault().ToString() });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS101", Value = report.IDS101.GetValueOrDefault().ToString() });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS102", Value = report.IDS102.GetValueOrDefault().ToString() });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS103", Value = report.IDS103.GetValueOrDefault().ToString() });
                // Fields assigned directly, such as IDS104 and IDS105, are passed without
                // conversion, so an absent one gives a null Value instead of a formatted default.
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS104", Value = report.IDS104 });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS105", Value = report.IDS105 });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS106", Value = report.IDS106.GetValueOrDefault().ToString() });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS107", Value = report.IDS107.GetValueOrDefault().ToString() });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS108", Value = report.IDS108 });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS109", Value = report.IDS109 });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS110", Value = report.IDS110.GetValueOrDefault().ToString() });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS111", Value = report.IDS111.GetValueOrDefault().ToString() });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS112", Value = report.IDS112 });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS113", Value = report.IDS113 });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS114", Value = report.IDS114.GetValueOrDefault().ToString() });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS115", Value = report.IDS115.GetValueOrDefault().ToString() });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS116", Value = report.IDS116 });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS117", Value = report.IDS117 });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS118", Value = report.IDS118.GetValueOrDefault().ToString() });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS119", Value = report.IDS119.GetValueOrDefault().ToString() });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS120", Value = report.IDS120 });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS121", Value = report.IDS121 });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS122", Value = report.IDS122 });
				// IDS333 goes through GetValueOrEmpty, the same helper used for the boolean
				// indicators IDS9 and IDS97, rather than the default-and-format pattern used for
				// the numeric fields.
				item.Parameters.Add(new ProcessMessageParameter { Name = "IDS333", Value = GetValueOrEmpty(report.IDS333) });
				// The four collected values use the same default conversion, so a value that was
				// never found still appears under its name with a default rather than being left
				// out.
				item.Parameters.Add(new ProcessMessageParameter { Name = "IDS336", Value = transCurrencyCodeIFxToAUD.GetValueOrDefault().ToString() });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS337", Value = transCurrencyCodeOFxToAUD.GetValueOrDefault().ToString() });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS338", Value = transAmtIFxToAUD.GetValueOrDefault().ToString() });
                item.Parameters.Add(new ProcessMessageParameter { Name = "IDS339", Value = transAmtOFxToAUD.GetValueOrDefault().ToString() });
                // A single message is added per call, however many fields satisfied the condition.
                response.Add(item);
            }
        }
		#endregion Schematron rules



		#endregion VR validation

	}
}
