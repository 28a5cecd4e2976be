/*
 * Three cross-field checks on an IDS2019 report, each adding one error message to the shared
 * response list when a yes/no answer disagrees with whether related details were filled in. Each
 * check adds at most one message. It then takes the last list element, which is the message it
 * just appended, and attaches the values of the fields involved as extra parameters after the rule
 * identifier. The checks share no state except the response list, and none depends on another
 * having run first.
 */
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using DocumentInterfaces;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    public partial class IDS2019Validator
    {
		//VR PRIBEZA.IDS.440010

		/// <summary>
		/// Method to check a business rule.
		/// </summary>
		/// <param name="response">Response validation list.</param>
		/// <param name="report">IDS2019 report.</param>
		protected void VRATOIDS440010(List<ProcessMessageDocument> response, IDS2019 report)
		{
            // Holds the message just appended so more parameters can be added to it.
            ProcessMessageDocument pmd;

            // Fires only when IDS9 is explicitly false; a null IDS9 never triggers this rule, even
            // with specified countries present. For example, IDS9 = false with two country entries
            // gives an error, but IDS9 = null with two entries does not.
            if (report.IDS9 == false && Count(report.SpecifiedCountriesCollectionCount) != 0)
            {
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.IDS.440010", Severity = ProcessMessageSeverity.Error, Description = "International related party dealings question incorrect", LongDescription = "If the specified country codes have been completed then the response to 'Did you have dealings with international related parties located in specified countries?' must be 'True'", Location = "/xbrli:xbrl/tns:InternationalDealings.SpecifiedCountriesTransactions.Indicator", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440010" } } });
                // List.Add appends at the end, so the last element is the message created on the
                // line above, provided nothing else adds to the list in between.
                pmd = response.LastOrDefault();
                // Records the indicator's value so the message shows the answer that caused the
                // failure.
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS9", Value = GetValueOrEmpty(report.IDS9) });
            }

		}
		//VR PRIBEZA.IDS.440011

		/// <summary>
		/// Method to check a business rule.
		/// </summary>
		/// <param name="response">Response validation list.</param>
		/// <param name="report">IDS2019 report.</param>
		protected void VRATOIDS440011(List<ProcessMessageDocument> response, IDS2019 report)
		{
            // Holds the appended message so the indicator value can be added to it.
            ProcessMessageDocument pmd;

            // The reverse of the previous rule: fires only for an explicit true with no country
            // entries, so null again passes. Because one rule needs false and the other true, at
            // most one of the two can fire for a report.
            if (report.IDS9 == true && Count(report.SpecifiedCountriesCollectionCount) == 0)
            {
                // The Location path is the same indicator used by the previous rule, so both
                // messages point at the yes/no answer, not the country list.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.IDS.440011", Severity = ProcessMessageSeverity.Error, Description = "Specified country code required", LongDescription = "If there is a 'True' response to 'Did you have dealings with international related parties located in specified countries?' then the specified country code must be completed", Location = "/xbrli:xbrl/tns:InternationalDealings.SpecifiedCountriesTransactions.Indicator", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440011" } } });
                pmd = response.LastOrDefault();
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS9", Value = GetValueOrEmpty(report.IDS9) });
            }

		}
		//VR PRIBEZA.IDS.440045

		/// <summary>
		/// Method to check a business rule.
		/// </summary>
		/// <param name="response">Response validation list.</param>
		/// <param name="report">IDS2019 report.</param>
		protected void VRATOIDS440045(List<ProcessMessageDocument> response, IDS2019 report)
		{
            // Holds the appended message so every field checked below can be added to it.
            ProcessMessageDocument pmd;

            // Each of these four stays null when the transaction collection is null or no item has
            // a value, so it then adds nothing to the condition below.
            decimal? IDS336var = null;

            decimal? IDS337var = null;

            decimal? IDS338var = null;

            decimal? IDS339var = null;

            // Guards the LINQ queries, which would throw on a null collection.
            if (report.TransactionTypeCollection != null)
            {
                // Takes the first transaction type that has IDS338 set, not a total. For example,
                // values null, 5, 7 give 5.
                IDS338var = report.TransactionTypeCollection.Where(i => i.IDS338.HasValue).Select(i => i.IDS338).FirstOrDefault();

                IDS339var = report.TransactionTypeCollection.Where(i => i.IDS339.HasValue).Select(i => i.IDS339).FirstOrDefault();

                // Flattens the currency-code sub-collections of every transaction type, skipping
                // null ones, and keeps the first IDS336 that has a value.
                IDS336var = report.TransactionTypeCollection.Where(i => i.TransactionType_CurrencyCodeCollection != null).SelectMany(i => i.TransactionType_CurrencyCodeCollection).Where(i => i.IDS336.HasValue).Select(i => i.IDS336).FirstOrDefault();

                // Same flattening as above, for IDS337.
                IDS337var = report.TransactionTypeCollection.Where(i => i.TransactionType_CurrencyCodeCollection != null).SelectMany(i => i.TransactionType_CurrencyCodeCollection).Where(i => i.IDS337.HasValue).Select(i => i.IDS337).FirstOrDefault();
            }

            // Uses != true, so both false and null fire when any listed field is present, unlike
            // the == false test in rule 440010. Presence alone counts, so a zero amount still
            // fires. For example, IDS97 = null and IDS98 = 0 gives HasValue true, so an error is
            // raised. Reference fields count when they are not null, so an empty string still
            // counts as present.
            if (report.IDS97 != true && (report.IDS98.HasValue || report.IDS99.HasValue || report.IDS100.HasValue || report.IDS101.HasValue || report.IDS102.HasValue || report.IDS103.HasValue || report.IDS104 != null || report.IDS105 != null || report.IDS106.HasValue || report.IDS107.HasValue || report.IDS108 != null || report.IDS109 != null || report.IDS110.HasValue || report.IDS111.HasValue || report.IDS112 != null || report.IDS113 != null || report.IDS114.HasValue || report.IDS115.HasValue || report.IDS116 != null || report.IDS117 != null || report.IDS118.HasValue || report.IDS119.HasValue || report.IDS120 != null || report.IDS121 != null || report.IDS122 != null || report.IDS333.HasValue || IDS336var.HasValue || IDS337var.HasValue || IDS338var.HasValue || IDS339var.HasValue))
            {
                // The message Code and the RuleIdentifier parameter carry different numbers.
                // Anything that matches on either must use the value shown here.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.IDS.440455", Severity = ProcessMessageSeverity.Error, Description = "International related party dealings question incorrect", LongDescription = "If International related party dealings information has been completed for financial dealings for amounts borrowed, amounts loaned, interest, guarantees, insurance, reinsurance, foreign exchange or other financial dealings then the response to 'Did you have any dealings of a financial nature with international related parties?' must be 'True'", Location = "/xbrli:xbrl/tns:InternationalDealings.OtherFinancialDealings.Indicator", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440045" } } });
                pmd = response.LastOrDefault();
                // Parameters are added in the same order as the fields are tested in the
                // condition, starting with the indicator itself.
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS97", Value = GetValueOrEmpty(report.IDS97) });
                // GetValueOrDefault turns an absent value into the type's default before ToString.
                // So a missing field and an explicit zero both show as the same text in the
                // message.
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS98", Value = report.IDS98.GetValueOrDefault().ToString() });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS99", Value = report.IDS99.GetValueOrDefault().ToString() });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS100", Value = report.IDS100.GetValueOrDefault().ToString() });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS101", Value = report.IDS101.GetValueOrDefault().ToString() });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS102", Value = report.IDS102.GetValueOrDefault().ToString() });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS103", Value = report.IDS103.GetValueOrDefault().ToString() });
                // Reference-typed fields are passed through as they are, so a parameter Value can
                // be null when that field is absent.
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS104", Value = report.IDS104 });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS105", Value = report.IDS105 });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS106", Value = report.IDS106.GetValueOrDefault().ToString() });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS107", Value = report.IDS107.GetValueOrDefault().ToString() });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS108", Value = report.IDS108 });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS109", Value = report.IDS109 });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS110", Value = report.IDS110.GetValueOrDefault().ToString() });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS111", Value = report.IDS111.GetValueOrDefault().ToString() });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS112", Value = report.IDS112 });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS113", Value = report.IDS113 });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS114", Value = report.IDS114.GetValueOrDefault().ToString() });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS115", Value = report.IDS115.GetValueOrDefault().ToString() });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS116", Value = report.IDS116 });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS117", Value = report.IDS117 });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS118", Value = report.IDS118.GetValueOrDefault().ToString() });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS119", Value = report.IDS119.GetValueOrDefault().ToString() });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS120", Value = report.IDS120 });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS121", Value = report.IDS121 });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS122", Value = report.IDS122 });
                // IDS333 is formatted with the same helper as the indicators, not
                // GetValueOrDefault, so it follows that helper's handling of a missing value.
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS333", Value = GetValueOrEmpty(report.IDS333) });
                // These four report the first-found values taken from the transaction collections
                // above, not a total over all items. They use the type's default when nothing was
                // found.
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS336", Value = IDS336var.GetValueOrDefault().ToString() });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS337", Value = IDS337var.GetValueOrDefault().ToString() });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS338", Value = IDS338var.GetValueOrDefault().ToString() });
                pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IDS339", Value = IDS339var.GetValueOrDefault().ToString() });
            }

		}
	}
}
