/*
 * Checks an IDS2018 report against three consistency rules about international related party
 * dealings, and appends one error message to the caller's response list for each rule that fails.
 * The first two rules tie the specified-countries answer to whether any specified countries are
 * recorded, working from opposite directions. The third rule gathers values from top-level fields
 * and from nested transaction-type and currency-code collections. It then flags the
 * financial-dealings answer when any of those values is present while the answer is not true.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using DataContracts;
using DocumentInterfaces;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
	public partial class IDS2018Validator
	{
		/// <summary>
		/// Flags a report whose specified-countries question is answered false even though
		/// specified countries are recorded; the method adds nothing when the rule holds.
		/// </summary>
		protected void VRATOIDS440010(List<ProcessMessageDocument> response, IDS2018 report)
		{
			// The comparison is with false, so the rule fires only on an explicit false answer
			// combined with a non-zero count of specified countries.
			if (report.IDS9 == false && Count(report.SpecifiedCountriesCollectionCount) != 0)
			{
				// Location points at the question's element rather than at the country list, so
				// the error is attached to the answer.
				var message = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.IDS.440010",
					Severity = ProcessMessageSeverity.Error,
					Description = "International related party dealings question incorrect",
					LongDescription =
						"If the specified country codes have been completed then the response to 'Did you have dealings with international related parties located in specified countries?' must be 'True'",
					Location = "/xbrli:xbrl/tns:InternationalDealings.SpecifiedCountriesTransactions.Indicator",
					Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440010" }}
				};
						
							// The answer is echoed after the rule identifier so the message
							// carries the value that broke the rule.
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS9", Value = GetValueOrEmpty(report.IDS9)});
						// One message is appended per failing call, and entries already in
						// response are left as they are.
						response.Add(message);
			}
		}
		/// <summary>
		/// Mirror of 440010: flags a true answer when no specified countries are recorded.
		/// </summary>
		protected void VRATOIDS440011(List<ProcessMessageDocument> response, IDS2018 report)
		{
			// This rule and 440010 need opposite answers, so at most one of them fires for a given
			// report.
			if (report.IDS9 == true && Count(report.SpecifiedCountriesCollectionCount) == 0)
			{
				var message = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.IDS.440011",
					Severity = ProcessMessageSeverity.Error,
					Description = "Specified country code required",
					LongDescription =
						"If there is a 'True' response to 'Did you have dealings with international related parties located in specified countries?' then the specified country code must be completed",
					Location = "/xbrli:xbrl/tns:InternationalDealings.SpecifiedCountriesTransactions.Indicator",
					Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440011" }}
				};
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS9", Value = GetValueOrEmpty(report.IDS9)});
						response.Add(message);
			}
		}
		/// <summary>
		/// Flags reports that hold any financial-dealings detail while the financial-dealings
		/// question is not answered true.
		/// </summary>
		protected void VRATOIDS440045(List<ProcessMessageDocument> response, IDS2018 report)
		{
			// These four values live inside collections, so they start as null and stay null
			// unless the collections below supply one.
			decimal? IDS336 = default(decimal?);
			decimal? IDS337 = default(decimal?);
			decimal? IDS338 = default(decimal?);
			decimal? IDS339 = default(decimal?);
			if (report.TransactionTypeCollection != null)
			{
				// Takes the value from the first transaction type that has one. For example, if
				// the first type has IDS338 null and the second has 5, IDS338 becomes 5. With no
				// match, FirstOrDefault over decimal? yields null, so the value adds nothing to
				// the test.
				IDS338 = report.TransactionTypeCollection.Where(i => i.IDS338.HasValue).Select(i => i.IDS338).FirstOrDefault();
				IDS339 = report.TransactionTypeCollection.Where(i => i.IDS339.HasValue).Select(i => i.IDS339).FirstOrDefault();
				// Currency-code entries are flattened across all transaction types, skipping types
				// whose nested collection is null, and the first present value is kept.
				IDS336 = report.TransactionTypeCollection.Where(i => i.TransactionType_CurrencyCodeCollection != null).SelectMany(i => i.TransactionType_CurrencyCodeCollection).Where(i => i.IDS336.HasValue).Select(i => i.IDS336).FirstOrDefault();
				IDS337 = report.TransactionTypeCollection.Where(i => i.TransactionType_CurrencyCodeCollection != null).SelectMany(i => i.TransactionType_CurrencyCodeCollection).Where(i => i.IDS337.HasValue).Select(i => i.IDS337).FirstOrDefault();
			}
			// The test is != true, so any answer other than true, not just an explicit false,
			// triggers the rule once a single listed field is present. Numeric fields count when
			// they have a value; the other fields count when they are not null.
			if (report.IDS97 != true && (report.IDS98.HasValue || report.IDS99.HasValue || report.IDS100.HasValue || report.IDS101.HasValue || report.IDS102.HasValue || report.IDS103.HasValue || report.IDS104 != null || report.IDS105 != null || report.IDS106.HasValue || report.IDS107.HasValue || report.IDS108 != null || report.IDS109 != null || report.IDS110.HasValue || report.IDS111.HasValue || report.IDS112 != null || report.IDS113 != null || report.IDS114.HasValue || report.IDS115.HasValue || report.IDS116 != null || report.IDS117 != null || report.IDS118.HasValue || report.IDS119.HasValue || report.IDS120 != null || report.IDS121 != null || report.IDS122 != null || report.IDS333.HasValue || IDS336.HasValue || IDS337.HasValue || IDS338.HasValue || IDS339.HasValue))
			{
				var message = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.IDS.440455",
					Severity = ProcessMessageSeverity.Error,
					Description = "International related party dealings question incorrect",
					LongDescription =
						"If International related party dealings information has been completed for financial dealings for amounts borrowed, amounts loaned, interest, guarantees, insurance, reinsurance, foreign exchange or other financial dealings then the response to 'Did you have any dealings of a financial nature with international related parties?' must be 'True'",
					Location = "/xbrli:xbrl/tns:InternationalDealings.OtherFinancialDealings.Indicator",
					Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440045" }}
				};
						
							// Parameters follow the field order of the condition, so every checked
							// field is reported, whether it is present or not.
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS97", Value = GetValueOrEmpty(report.IDS97)});
						
							// GetValueOrDefault turns an absent amount into 0 before formatting,
							// so a parameter of "0" can mean either a missing value or an entered
							// zero; ToString follows the current culture.
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS98", Value = report.IDS98.GetValueOrDefault().ToString()});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS99", Value = report.IDS99.GetValueOrDefault().ToString()});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS100", Value = report.IDS100.GetValueOrDefault().ToString()});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS101", Value = report.IDS101.GetValueOrDefault().ToString()});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS102", Value = report.IDS102.GetValueOrDefault().ToString()});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS103", Value = report.IDS103.GetValueOrDefault().ToString()});
						
							// These fields are passed through as they are, so an absent one gives
							// a null parameter value rather than "0".
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS104", Value = report.IDS104});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS105", Value = report.IDS105});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS106", Value = report.IDS106.GetValueOrDefault().ToString()});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS107", Value = report.IDS107.GetValueOrDefault().ToString()});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS108", Value = report.IDS108});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS109", Value = report.IDS109});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS110", Value = report.IDS110.GetValueOrDefault().ToString()});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS111", Value = report.IDS111.GetValueOrDefault().ToString()});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS112", Value = report.IDS112});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS113", Value = report.IDS113});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS114", Value = report.IDS114.GetValueOrDefault().ToString()});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS115", Value = report.IDS115.GetValueOrDefault().ToString()});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS116", Value = report.IDS116});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS117", Value = report.IDS117});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS118", Value = report.IDS118.GetValueOrDefault().ToString()});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS119", Value = report.IDS119.GetValueOrDefault().ToString()});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS120", Value = report.IDS120});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS121", Value = report.IDS121});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS122", Value = report.IDS122});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS333", Value = GetValueOrEmpty(report.IDS333)});
						
							// Values gathered from the collections are reported the same way, so
							// when TransactionTypeCollection is null all four show "0".
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS336", Value = IDS336.GetValueOrDefault().ToString()});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS337", Value = IDS337.GetValueOrDefault().ToString()});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS338", Value = IDS338.GetValueOrDefault().ToString()});
						
							message.Parameters.Add(new ProcessMessageParameter { Name = "IDS339", Value = IDS339.GetValueOrDefault().ToString()});
						// As in the other rules, only one message is added even when several
						// fields are present.
						response.Add(message);
			}
		}
	}
}
