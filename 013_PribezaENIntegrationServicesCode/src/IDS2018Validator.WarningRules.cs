///
/// Validate IDS2018

using System.Collections.Generic;
using System.Linq;


using ServiceInterface = DocumentInterfaces;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    /// <remarks/>
    public partial class IDS2018Validator
    {

    /// <remarks/>
    /// VRATOIDS440046: If there is a 'Yes' response to 'Did you have any dealings of a financial nature with international related parties?' then financial dealings information for amounts borrowed, amounts loaned, interest, guarantees, insurance, reinsurance, foreign exchange or other financial dealings must be completed.

        /// <remarks/>
        protected void VRATOIDS440046(List<DataContracts.ProcessMessageDocument> response, IDS2018 report) {

			// The four collection-derived values start as null so that, when
			// TransactionTypeCollection is null, they stay null and count as not completed in the
			// check below, the same as an absent report field.
			decimal? IDS336;
			IDS336 = null;
			decimal? IDS337;
			IDS337 = null;
			decimal? IDS338;
			IDS338 = null;
			decimal? IDS339;
			IDS339 = null;
			
			// This guard is needed because the LINQ calls below are extension methods that throw
			// ArgumentNullException on a null source. An empty collection needs no guard: each
			// query then yields null.
			if (report.TransactionTypeCollection != null){
			// Where drops entries whose IDS338 is null, and FirstOrDefault on the remaining
			// decimal? values returns the first one, or null when none remain. For example,
			// entries holding null, 12.5 and 40 give 12.5. Only whether the result is null matters
			// to the rule; the value itself is used only as a message parameter.
			IDS338 = report.TransactionTypeCollection.Where(i => i.IDS338 != null).Select(i => i.IDS338).FirstOrDefault();
			IDS339 = report.TransactionTypeCollection.Where(i => i.IDS339 != null).Select(i => i.IDS339).FirstOrDefault();
			// SelectMany flattens the currency-code lists of every transaction type into one
			// sequence, after skipping types whose list is null, so a value on any nested entry
			// counts. For example, type A with no list and type B with currency codes holding
			// IDS336 null and 3 gives 3.
			IDS336 = report.TransactionTypeCollection.Where(i => i.TransactionType_CurrencyCodeCollection != null).SelectMany(i => i.TransactionType_CurrencyCodeCollection).Where(i => i.IDS336 != null).Select(i => i.IDS336).FirstOrDefault();
			// Same flattening as the line above, for IDS337. The lambda parameter name differs,
			// but the query has the same shape.
			IDS337 = report.TransactionTypeCollection.Where(i => i.TransactionType_CurrencyCodeCollection != null).SelectMany(r => r.TransactionType_CurrencyCodeCollection).Where(i => i.IDS337 != null).Select(i => i.IDS337).FirstOrDefault();
			}

            // The warning needs IDS97 to be exactly true, so a null IDS97 raises nothing, and it
            // also needs every listed report field and all four derived values to be null. A
            // single non-null value, even a zero amount, counts as completed and suppresses the
            // message. For example, IDS97 true with only IDS338 = 0 on one transaction type gives
            // no warning.
            if (report.IDS97 == true
				&& (report.IDS98 == null
				&& report.IDS99 == null
				&& report.IDS100 == null
				&& report.IDS101 == null
				&& report.IDS102 == null
				&& report.IDS103 == null
				&& report.IDS104 == null
				&& report.IDS105 == null
				&& report.IDS106 == null
				&& report.IDS107 == null
				&& report.IDS108 == null
				&& report.IDS109 == null
				&& report.IDS110 == null
				&& report.IDS111 == null
				&& report.IDS112 == null
				&& report.IDS113 == null
				&& report.IDS114 == null
				&& report.IDS115 == null
				&& report.IDS116 == null
				&& report.IDS117 == null
				&& report.IDS118 == null
				&& report.IDS119 == null
				&& report.IDS120 == null
				&& report.IDS121 == null
				&& report.IDS122 == null
				&& report.IDS333 == null
				&& IDS336 == null
				&& IDS337 == null
				&& IDS338 == null
				&& IDS339 == null
				)) {
				
                // The message is built with its RuleIdentifier parameter already in the collection
                // initializer. The Add calls that follow append the related fields in a fixed
                // order after it, and the message is added to the caller's list only at the end.
                var currentResponse = new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440456",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "International related party dealings information required",
                    LongDescription = "If there is a 'Yes' response to 'Did you have any dealings of a financial nature with international related parties?' then financial dealings information for amounts borrowed, amounts loaned, interest, guarantees, insurance, reinsurance, foreign exchange or other financial dealings must be completed.",
                    Location = "/xbrli:xbrl/tns:InternationalDealings.OtherFinancialDealings.Indicator",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            // The RuleIdentifier parameter holds the VR-prefixed rule name, while
                            // Code above holds a separate CMN-prefixed message code. Both are
                            // literals, so changing one does not change the other.
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.IDS.440046"
                        }
                    }
                }; 
                //	Related fields that may need an error attached
                currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS97", Value = GetValueOrEmpty(report.IDS97) });
				// GetValueOrDefault().ToString() turns a null into the text of the underlying
				// type's default value rather than an empty string. The condition above only lets
				// this branch run when these fields are null, so each of these parameters carries
				// that default text.
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS98", Value = report.IDS98.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS99", Value = report.IDS99.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS100", Value = report.IDS100.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS101", Value = report.IDS101.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS102", Value = report.IDS102.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS103", Value = report.IDS103.GetValueOrDefault().ToString() });
				// IDS104 is assigned to Value as is, with no conversion, unlike its numeric
				// neighbours. In this branch it is null, so the parameter's Value is null rather
				// than a default text.
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS104", Value = report.IDS104 });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS105", Value = report.IDS105 });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS106", Value = report.IDS106.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS107", Value = report.IDS107.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS108", Value = report.IDS108 });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS109", Value = report.IDS109 });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS110", Value = report.IDS110.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS111", Value = report.IDS111.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS112", Value = report.IDS112 });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS113", Value = report.IDS113 });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS114", Value = report.IDS114.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS115", Value = report.IDS115.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS116", Value = report.IDS116 });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS117", Value = report.IDS117 });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS118", Value = report.IDS118.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS119", Value = report.IDS119.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS120", Value = report.IDS120 });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS121", Value = report.IDS121 });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS122", Value = report.IDS122 });
				// IDS97 and IDS333 go through the class's GetValueOrEmpty helper instead of
				// GetValueOrDefault, so how they look when null depends on that helper, not on the
				// value type's default.
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS333", Value = GetValueOrEmpty(report.IDS333) });
				// These four parameters come from the locals derived from the transaction-type
				// collections, not from report fields. Because the branch needs all of them null,
				// each is reported as the default decimal text.
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS336", Value = IDS336.GetValueOrDefault().ToString() });
                currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS337", Value = IDS337.GetValueOrDefault().ToString() });
                currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS338", Value = IDS338.GetValueOrDefault().ToString() });
                currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS339", Value = IDS339.GetValueOrDefault().ToString() });

                // The method returns nothing, so appending to the caller's list is its only
                // output. Other rule methods that receive the same list add to it as well.
                response.Add(currentResponse);

            }

        }

    /// <remarks/>
    /// VRATOIDS440075: If there is a 'False' response to 'Did a restructuring event occur in the current year involving international related parties or your branch operations?' then restructuring event information should not be completed

        /// <remarks/>
        protected void VRATOIDS440075(List<DataContracts.ProcessMessageDocument> response, IDS2018 report) {

			

            // Only an explicit false on IDS151 triggers this rule, so null raises nothing. The
            // null check on the collection short-circuits before Any runs. One context with any of
            // the six listed fields set is enough: for example, IDS151 false with two contexts,
            // where only the second has IDS154, raises the warning. An empty collection makes Any
            // false, so there is no warning.
            if (report.IDS151 == false
				&& (report.RPRestructuringEventContextCollection != null
				&& report.RPRestructuringEventContextCollection.Any(i => i.IDS152 != null
				|| i.IDS153 != null
				|| i.IDS154 != null
				|| i.IDS155 != null
				|| i.IDS156 != null
				|| i.IDS158 != null
				))) {
				
                // Only IDS151 is attached as a related field. The restructuring contexts that
                // caused the warning are not listed in the parameters.
                var currentResponse = new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440075",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Branch operations restructuring event information is not required",
                    LongDescription = "If there is a 'False' response to 'Did a restructuring event occur in the current year involving international related parties or your branch operations?' then restructuring event information should not be completed",
                    Location = "/xbrli:xbrl/tns:InternationalDealings.RestructuringEvents.Indicator",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.IDS.440075"
                        }
                    }
                }; 
                //	Related fields that may need an error attached
                currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS151", Value = GetValueOrEmpty(report.IDS151) });

                // The warning is appended once per call, however many contexts hold restructuring
                // data.
                response.Add(currentResponse);

            }

        }

    /// <remarks/>
    /// VRATOIDS440076: If there is a 'True' response to 'Did a restructuring event occur in the current year involving international related parties or your branch operations?' then restructuring event information must be completed

        /// <remarks/>
        protected void VRATOIDS440076(List<DataContracts.ProcessMessageDocument> response, IDS2018 report) {

			

            // This mirrors the rule above for IDS151 exactly true. A null collection raises the
            // warning directly through the first operand of the ||. The second operand is reached
            // only when the collection is non-null, and then fires when no context has any of the
            // six fields. An empty collection therefore also raises it, because Any returns false.
            if (report.IDS151 == true
				&& (report.RPRestructuringEventContextCollection == null
				|| report.RPRestructuringEventContextCollection != null
				&& !report.RPRestructuringEventContextCollection.Any(i => i.IDS152 != null
				|| i.IDS153 != null
				|| i.IDS154 != null
				|| i.IDS155 != null
				|| i.IDS156 != null
				|| i.IDS158 != null
				))) {
				
                // The Location is the same indicator path as the 'False' rule above, so both
                // restructuring messages point at IDS151.
                var currentResponse = new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440076",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Branch operations restructuring event information is required",
                    LongDescription = "If there is a 'True' response to 'Did a restructuring event occur in the current year involving international related parties or your branch operations?' then restructuring event information must be completed",
                    Location = "/xbrli:xbrl/tns:InternationalDealings.RestructuringEvents.Indicator",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.IDS.440076"
                        }
                    }
                }; 
                //	Related fields that may need an error attached
                currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS151", Value = GetValueOrEmpty(report.IDS151) });

                // Here the rule fires when data is missing, the opposite of the method above. For
                // any single report, at most one of the two can add a message, since IDS151 cannot
                // be both true and false.
                response.Add(currentResponse);

            }

        }

    /// <remarks/>
    /// VRATOIDS440080: If there is a 'False' response to 'Do you have any branch operations (including Australian branch operations if you are a non-resident)?' then amounts claimed or returned for internally recorded dealings with branch operations should not be completed

        /// <remarks/>
        protected void VRATOIDS440080(List<DataContracts.ProcessMessageDocument> response, IDS2018 report) {

			

            // The warning fires only when IDS160 is false and any one of IDS161 to IDS168 is
            // non-null, or at least one internally recorded dealings context has IDS169 or IDS170
            // set.
            if (report.IDS160 == false
				&& (report.IDS161 != null
				|| report.IDS162 != null
				|| report.IDS163 != null
				|| report.IDS164 != null
				|| report.IDS165 != null
				|| report.IDS166 != null
				|| report.IDS167 != null
				|| report.IDS168 != null
				|| report.RPBranchOperationsInternallyRecordedDealingsContextCollection != null
				&& report.RPBranchOperationsInternallyRecordedDealingsContextCollection.Any(i => i.IDS169 != null
				|| i.IDS170 != null
				))) {
				
                // The message is built only after the combined condition holds. Because && binds
                // tighter than ||, the collection test acts as one more alternative beside IDS161
                // to IDS168.
                var currentResponse = new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440080",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Branch operations information is not required",
                    LongDescription = "If there is a 'False' response to 'Do you have any branch operations (including Australian branch operations if you are a non-resident)?' then amounts claimed or returned for internally recorded dealings with branch operations should not be completed",
                    Location = "/xbrli:xbrl/tns:InternationalDealings.BranchOperations.Indicator",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            // As in the other rules, the identifier is a literal that stays
                            // separate from the Code value above it.
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.IDS.440080"
                        }
                    }
                }; 
                //	Related fields that may need an error attached
                currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS160", Value = GetValueOrEmpty(report.IDS160) });
				// In this branch some of IDS161 to IDS168 may hold real values, and those appear
				// as their text. Null fields appear as the default text, so a null field looks the
				// same as an entered default value. IDS169 and IDS170 from the contexts are not
				// reported.
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS161", Value = report.IDS161.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS162", Value = report.IDS162.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS163", Value = report.IDS163.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS164", Value = report.IDS164.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS165", Value = report.IDS165.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS166", Value = report.IDS166.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS167", Value = report.IDS167.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS168", Value = report.IDS168.GetValueOrDefault().ToString() });

                // The message goes into the shared list even when only a context value, and none
                // of IDS161 to IDS168, triggered it.
                response.Add(currentResponse);

            }

        }

    /// <remarks/>
    /// VRATOIDS440081: If there is a 'True' response to 'Do you have any branch operations (including Australian branch operations if you are a non-resident)?' then amounts claimed or returned for internally recorded dealings with branch operations must be completed

        /// <remarks/>
        protected void VRATOIDS440081(List<DataContracts.ProcessMessageDocument> response, IDS2018 report) {

			

            // The warning needs IDS160 true, all of IDS161 to IDS168 null, and a context
            // collection in which no entry has IDS169 or IDS170. When the collection itself is
            // null, it counts as not completed.
            if (report.IDS160 == true
				&& (report.IDS161 == null
				&& report.IDS162 == null
				&& report.IDS163 == null
				&& report.IDS164 == null
				&& report.IDS165 == null
				&& report.IDS166 == null
				&& report.IDS167 == null
				&& report.IDS168 == null
				) && (report.RPBranchOperationsInternallyRecordedDealingsContextCollection == null
				|| !report.RPBranchOperationsInternallyRecordedDealingsContextCollection.Any(i => i.IDS169 != null
				|| i.IDS170 != null
				))) {
				
                // The message text and Location match the 'False' branch-operations rule, and only
                // Code and the rule identifier tell the two apart.
                var currentResponse = new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440081",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Branch operations information is required",
                    LongDescription = "If there is a 'True' response to 'Do you have any branch operations (including Australian branch operations if you are a non-resident)?' then amounts claimed or returned for internally recorded dealings with branch operations must be completed",
                    Location = "/xbrli:xbrl/tns:InternationalDealings.BranchOperations.Indicator",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.IDS.440081"
                        }
                    }
                }; 
                //	Related fields that may need an error attached
                currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS160", Value = GetValueOrEmpty(report.IDS160) });
				// The condition above requires IDS161 to IDS168 all to be null, so in this branch
				// every one of these parameters carries the default text, never an entered amount.
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS161", Value = report.IDS161.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS162", Value = report.IDS162.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS163", Value = report.IDS163.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS164", Value = report.IDS164.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS165", Value = report.IDS165.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS166", Value = report.IDS166.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS167", Value = report.IDS167.GetValueOrDefault().ToString() });
				currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS168", Value = report.IDS168.GetValueOrDefault().ToString() });

                // At most one of the two branch-operations rules adds a message for a given
                // report, because IDS160 cannot be both true and false.
                response.Add(currentResponse);

            }

        }

    /// <remarks/>
    /// VRATOIDS440296: If Interests in foreign entities information has been completed for transfers of property, money or services then the response to 'During the last three income years, including the current income year, did you directly or indirectly transfer property, money or services to a non-resident trust, where that non-resident trust was still in existence during that income year?' must be 'True'

        /// <remarks/>
        protected void VRATOIDS440296(List<DataContracts.ProcessMessageDocument> response, IDS2018 report) {

			

            // Both false and null on IDS213 count as not 'True', so a missing answer triggers this
            // rule just like an explicit no. The warning also needs at least one trust exemption
            // context with IDS214 set. A null collection is stopped by the null check before Any,
            // and an empty one makes Any false, so neither raises the warning.
            if ((report.IDS213 == false
				|| report.IDS213 == null
				) && report.RPTrustExemptionCodeContextCollection != null
				&& report.RPTrustExemptionCodeContextCollection.Any(i => i.IDS214 != null
				)) {
				
                // IDS214 decides whether this fires, but only IDS213 is attached as a related
                // field.
                var currentResponse = new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440296",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Interests in foreign entities question incorrect",
                    LongDescription = "If Interests in foreign entities information has been completed for transfers of property, money or services then the response to 'During the last three income years, including the current income year, did you directly or indirectly transfer property, money or services to a non-resident trust, where that non-resident trust was still in existence during that income year?' must be 'True'",
                    Location = "/xbrli:xbrl/tns:Miscellaneous.TransferPropertyMoneyOrServices.Indicator",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.IDS.440296"
                        }
                    }
                }; 
                //	Related fields that may need an error attached
                currentResponse.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS213", Value = GetValueOrEmpty(report.IDS213) });

                // One message is added per call, however many contexts carry IDS214.
                response.Add(currentResponse);

            }

        }

    /// <remarks/>
    /// VRATOIDS440425: In derivative transactions information the same principal derivative type code has been entered more than once. Each derivative code can only appear once

        /// <remarks/>
        protected void VRATOIDS440425(List<DataContracts.ProcessMessageDocument> response, IDS2018 report) {

			

            // The duplicate test is handed to the class's HasDuplicateValues helper over
            // IDS332Collection. This method adds no related-field parameters beyond the rule
            // identifier.
            if (HasDuplicateValues(report.IDS332Collection)) {
				
                // The Location suffix comes from DuplicateValueIndex shifted up by one before
                // OccurrenceIndex formats it, so a returned index of 2 is passed as 3. Because +
                // binds tighter than ??, the path and suffix are joined first, and the ?? applies
                // to that whole joined string.
                var currentResponse = new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440291",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Duplicate derivative code present for derivative transactions",
                    LongDescription = "In derivative transactions information the same principal derivative type code has been entered more than once. Each derivative code can only appear once",
                    Location = "/xbrli:xbrl/tns:InternationalDealings.RelatedPartyTransactionType.Code" + OccurrenceIndex((DuplicateValueIndex(report.IDS332Collection) + 1)) ?? "" + "",
                    Parameters = new DataContracts.ProcessMessageParameters
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            // The identifier is a literal string, separate from the Code value set
                            // above.
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.IDS.440425"
                        }
                    }
                }; 

                // One message is appended even when several codes repeat, and its Location points
                // at the occurrence that DuplicateValueIndex picks.
                response.Add(currentResponse);

            }

        }

	}
}
