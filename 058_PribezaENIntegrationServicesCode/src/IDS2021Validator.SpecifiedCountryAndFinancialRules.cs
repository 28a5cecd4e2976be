/*
 * Checks a filled-in IDS2021 report for consistency between its yes/no indicator answers and
 * whether the matching detail data was supplied. Each rule method takes the shared response list
 * and the report, tests one condition, and appends at most one error ProcessMessageDocument when
 * the answers contradict the data; it returns nothing. The rules read only the report and touch no
 * other state, so they can run in any order, and the caller inspects the accumulated list
 * afterwards.
 */
#pragma warning disable 1591

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
using System.Linq;
    using System.Collections.Generic;

    /// <summary>
    /// IDS2021
    /// 
    /// </summary>
    public partial class IDS2021Validator
    {
        /// <summary>
        /// RULE_NO: 440010
        /// Description: Taxpayer shall specify country code for IDS9.
        /// Assertion: /xbrli:xbrl/tns:InternationalDealings.SpecifiedCountriesTransactions.Indicator
        /// Message: International related party dealings question incorrect
        /// </summary>
        protected void VRATOIDS440010(List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
        {
            // The error fires only when IDS9 is exactly false; a null IDS9 makes "== false"
            // evaluate to false, so an unanswered question never triggers this rule. Example: IDS9
            // = false and Count reports 2 specified countries gives one error; IDS9 = null with 2
            // countries gives none.
            if ((report.IDS9 == false) && (Count(report.SpecifiedCountriesCollectionCount) != 0))
            {
                // Every error built here carries the same fixed code, severity, texts and XPath
                // location, so repeated calls on the same report add identical documents to the
                // list.
                var errorDocument = new DataContracts.ProcessMessageDocument()
                {
                    Code = @"CMN.PRIBEZA.IDS.440010",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = @"International related party dealings question incorrect",
                    LongDescription = @"If the specified country codes have been completed then the response to 'Did you have dealings with international related parties located in specified countries?' must be 'True'",
                    Location = @"/xbrli:xbrl/tns:InternationalDealings.SpecifiedCountriesTransactions.Indicator",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter()
                        {
                            // The rule identifier is always the first parameter, placed in the
                            // initializer; field values are appended after it.
                            Name = @"RuleIdentifier",
                            Value = @"VR.PRIBEZA.IDS.440010"
                        },
                    },
                };
                // The offending indicator is appended so the message shows the answer that
                // conflicts with the country data.
                errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS9", Value = GetValueOrEmpty(report.IDS9) });
                // Appending to the caller's list, rather than returning, lets several rules report
                // into one shared result.
                response.Add(errorDocument);
            }
        }

        /// <summary>
        /// RULE_NO: 440011
        /// Description: Taxpayer shall specify country code for IDS9.
        /// Assertion: /xbrli:xbrl/tns:InternationalDealings.SpecifiedCountriesTransactions.Indicator
        /// Message: Specified country code required
        /// </summary>
        protected void VRATOIDS440011(List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
        {
            // This is the mirror of rule 440010: it fires only when IDS9 is exactly true and Count
            // gives 0. Null again matches neither case, so between the two rules a report with
            // IDS9 unanswered is never flagged.
            if ((report.IDS9 == true) && (Count(report.SpecifiedCountriesCollectionCount) == 0))
            {
                var errorDocument = new DataContracts.ProcessMessageDocument()
                {
                    Code = @"CMN.PRIBEZA.IDS.440011",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = @"Specified country code required",
                    LongDescription = @"If there is a 'True' response to 'Did you have dealings with international related parties located in specified countries?' then the specified country code must be completed",
                    Location = @"/xbrli:xbrl/tns:InternationalDealings.SpecifiedCountriesTransactions.Indicator",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter()
                        {
                            Name = @"RuleIdentifier",
                            Value = @"VR.PRIBEZA.IDS.440011"
                        },
                    },
                };
                // As in 440010, only the indicator value is attached; the country count itself is
                // not reported.
                errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS9", Value = GetValueOrEmpty(report.IDS9) });
                response.Add(errorDocument);
            }
        }

        /// <summary>
        /// RULE_NO: 440045
        /// Description: Taxpayer shall provide accurate response to international financial dealings question.
        /// Assertion: /xbrli:xbrl/tns:InternationalDealings.OtherFinancialDealings.Indicator
        /// Message: International related party dealings question incorrect
        /// </summary>
        protected void VRATOIDS440045(List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
        {
    // These four locals hold values pulled from nested collections. They stay null when
    // TransactionTypeCollection is null, which the condition below then treats as "not supplied".
    decimal? CurrencyCodeIndicator1 = default(decimal?);
    decimal? CurrencyCodeIndicator0 = default(decimal?);
    decimal? Count1 = default(decimal?);
    decimal? Count0 = default(decimal?);
    // Guarding the outer collection keeps the queries from running on null; a null collection
    // simply leaves all four values empty.
    if (report.TransactionTypeCollection != null) {
      // FirstOrDefault after the HasValue filter yields the first non-null IDS338 across the
      // transaction types, or null if none has one. Example: the first entry has IDS338 null and
      // the second has 3, so Count1 becomes 3.
      Count1 = (from i in report.TransactionTypeCollection
                where i.IDS338.HasValue
                select i.IDS338).FirstOrDefault<decimal?>();
      // IDS339 is gathered the same way. Unlike the other three values, it is tested on its own in
      // the condition below rather than inside the all-empty check.
      Count0 = (from i in report.TransactionTypeCollection
                where i.IDS339.HasValue
                select i.IDS339).FirstOrDefault<decimal?>();
      // SelectMany flattens the currency-code lists of all transaction types, and the Where step
      // skips types whose nested list is null so SelectMany never receives a null sequence. The
      // first non-null IDS336 found anywhere is kept.
      CurrencyCodeIndicator1 = (from i in report.TransactionTypeCollection.Where(i => i.TransactionType_CurrencyCodeCollection != null).SelectMany(i => i.TransactionType_CurrencyCodeCollection)
                                where i.IDS336.HasValue
                                select i.IDS336).FirstOrDefault<decimal?>();
      // The same flattening supplies the first non-null IDS337 across every currency-code entry.
      CurrencyCodeIndicator0 = (from i in report.TransactionTypeCollection.Where(i => i.TransactionType_CurrencyCodeCollection != null).SelectMany(i => i.TransactionType_CurrencyCodeCollection)
                                where i.IDS337.HasValue
                                select i.IDS337).FirstOrDefault<decimal?>();

    }
    // The error fires when IDS97 is not true (false or null) and either some financial-dealing
    // field has a value or Count0 has one. The negated conjunction is true as soon as any listed
    // nullable has a value or any listed string is non-null. Example: IDS97 = false and IDS98 =
    // 500, everything else empty, gives an error. IDS97 = true never errors. IDS97 = null with
    // everything empty and Count0 null gives no error.
    if ((report.IDS97 != true) && (!(!report.IDS98.HasValue && !report.IDS99.HasValue && !report.IDS100.HasValue && !report.IDS101.HasValue && !report.IDS102.HasValue && !report.IDS103.HasValue && report.IDS104 == null && report.IDS105 == null && !report.IDS106.HasValue && !report.IDS107.HasValue && report.IDS108 == null && report.IDS109 == null && !report.IDS110.HasValue && !report.IDS111.HasValue && report.IDS112 == null && report.IDS113 == null && !report.IDS114.HasValue && !report.IDS115.HasValue && report.IDS116 == null && report.IDS117 == null && !report.IDS118.HasValue && !report.IDS119.HasValue && report.IDS120 == null && report.IDS121 == null && report.IDS122 == null && !report.IDS333.HasValue && !CurrencyCodeIndicator1.HasValue && !CurrencyCodeIndicator0.HasValue && !Count1.HasValue) || Count0.HasValue))
    {
        // Unlike the country rules, this error lists every field the condition inspects, so the
        // message shows which detail values caused it.
        var errorDocument = new DataContracts.ProcessMessageDocument()
        {
            Code = @"CMN.PRIBEZA.IDS.440455",
            Severity = DataContracts.ProcessMessageSeverity.Error,
            Description = @"International related party dealings question incorrect",
            LongDescription = @"If International related party dealings information has been completed for financial dealings for amounts borrowed, amounts loaned, interest, guarantees, insurance, reinsurance, foreign exchange or other financial dealings then the response to 'Did you have any dealings of a financial nature with international related parties?' must be 'True'",
            Location = @"/xbrli:xbrl/tns:InternationalDealings.OtherFinancialDealings.Indicator",
            Parameters = new DataContracts.ProcessMessageParameters()
            {
                new DataContracts.ProcessMessageParameter()
                {
                    // This identifier ties the message back to rule 440045.
                    Name = @"RuleIdentifier",
                    Value = @"VR.PRIBEZA.IDS.440045"
                },
            },
        };
	// IDS97 goes through GetValueOrEmpty, while the nullable numeric fields below use
	// GetValueOrDefault, which reports an absent value as the type's default rather than as
	// missing.
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS97", Value = GetValueOrEmpty(report.IDS97) });
	// Because of that default, a parameter shown as the default value may mean either "entered as
	// that value" or "not entered"; the condition above tells the two apart, but the parameters
	// alone do not.
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS98", Value = report.IDS98.GetValueOrDefault().ToString() });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS99", Value = report.IDS99.GetValueOrDefault().ToString() });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS100", Value = report.IDS100.GetValueOrDefault().ToString() });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS101", Value = report.IDS101.GetValueOrDefault().ToString() });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS102", Value = report.IDS102.GetValueOrDefault().ToString() });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS103", Value = report.IDS103.GetValueOrDefault().ToString() });
	// The string fields are passed through unchanged, so their parameter values are null when the
	// field was left blank.
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS104", Value = report.IDS104 });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS105", Value = report.IDS105 });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS106", Value = report.IDS106.GetValueOrDefault().ToString() });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS107", Value = report.IDS107.GetValueOrDefault().ToString() });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS108", Value = report.IDS108 });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS109", Value = report.IDS109 });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS110", Value = report.IDS110.GetValueOrDefault().ToString() });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS111", Value = report.IDS111.GetValueOrDefault().ToString() });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS112", Value = report.IDS112 });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS113", Value = report.IDS113 });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS114", Value = report.IDS114.GetValueOrDefault().ToString() });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS115", Value = report.IDS115.GetValueOrDefault().ToString() });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS116", Value = report.IDS116 });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS117", Value = report.IDS117 });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS118", Value = report.IDS118.GetValueOrDefault().ToString() });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS119", Value = report.IDS119.GetValueOrDefault().ToString() });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS120", Value = report.IDS120 });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS121", Value = report.IDS121 });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS122", Value = report.IDS122 });
	// IDS333 is formatted the same way as IDS97, not with GetValueOrDefault like the neighbouring
	// numeric fields.
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS333", Value = GetValueOrEmpty(report.IDS333) });
	// The four values taken from nested collections are reported under the element names they were
	// read from (IDS336 to IDS339), not under the local variable names.
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS336", Value = CurrencyCodeIndicator1.GetValueOrDefault().ToString() });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS337", Value = CurrencyCodeIndicator0.GetValueOrDefault().ToString() });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS338", Value = Count1.GetValueOrDefault().ToString() });
	errorDocument.Parameters.Add(new DataContracts.ProcessMessageParameter() { Name = "IDS339", Value = Count0.GetValueOrDefault().ToString() });
        // Only the first non-null nested values were gathered above, so the parameters show one
        // sample per element, not every transaction or currency entry.
        response.Add(errorDocument);
    }

        }
    }
}
#pragma warning restore 1591
