/*
 * Each method checks one cross-field rule on an IDS2021 report and, when the rule is broken,
 * appends one error ProcessMessageDocument to the shared response list. No method returns a value
 * or changes the report, and none depends on another having run, so the methods can be called in
 * any order. Each message carries a code, a description, an XBRL location and a RuleIdentifier
 * parameter, and most also echo the report values the rule looked at. The pairs
 * VRATOIDS440075/440076 and VRATOIDS440080/440081 test opposite answers to one indicator, so at
 * most one method of each pair fires, and neither fires when the indicator is null.
 */
using System.Collections.Generic;
using System.Linq;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    public partial class IDS2021Validator
    {
        /*******************************************************************************************
         * VRATOIDS440046
         *
         * If there is a 'Yes' response to 'Did you have any dealings of a financial nature with international related parties?' then financial dealings information for amounts borrowed, amounts loaned, interest, guarantees, insurance, reinsurance, foreign exchange or other financial dealings must be completed.
         *
         *******************************************************************************************/
        protected void VRATOIDS440046(List<DataContracts.ProcessMessageDocument> response,
        IDS2021 report)
        {
            // These four locals start as null and stay null when TransactionTypeCollection is
            // null; the check below then treats the matching fields as not provided.
            decimal? Monetary_IDS336 = default(decimal?);

            decimal? Monetary_IDS337 = default(decimal?);

            decimal? Monetary_IDS338 = default(decimal?);

            decimal? Monetary_IDS339 = default(decimal?);

            if (report.TransactionTypeCollection != null)
            {
                // Takes the first non-null IDS338 across all transaction types. FirstOrDefault
                // over decimal? yields null when no type has a value, so an empty collection reads
                // the same as a missing one.
                Monetary_IDS338 = report.TransactionTypeCollection.Where(i => i.IDS338.HasValue).Select(i => i.IDS338).FirstOrDefault();

                // Computed on its own like IDS338, so the IDS338 and IDS339 values can come from
                // different transaction types.
                Monetary_IDS339 = report.TransactionTypeCollection.Where(i => i.IDS339.HasValue).Select(i => i.IDS339).FirstOrDefault();

                // Flattens the currency-code entries of every transaction type, skipping types
                // whose inner collection is null so SelectMany never meets a null sequence. The
                // result is the first IDS336 found anywhere in that flattened list.
                Monetary_IDS336 = report.TransactionTypeCollection.Where(i => i.TransactionType_CurrencyCodeCollection != null).SelectMany(i => i.TransactionType_CurrencyCodeCollection).Where(i => i.IDS336.HasValue).Select(i => i.IDS336).FirstOrDefault();

                // Same flattening as for IDS336 but searched separately, so IDS336 and IDS337 may
                // come from different currency entries.
                Monetary_IDS337 = report.TransactionTypeCollection.Where(i => i.TransactionType_CurrencyCodeCollection != null).SelectMany(r => r.TransactionType_CurrencyCodeCollection).Where(i => i.IDS337.HasValue).Select(i => i.IDS337).FirstOrDefault();
            }

            // Fires only when IDS97 is exactly true, so a null IDS97 never raises the error, and
            // every listed field is absent. Nullable amounts count as absent only when HasValue is
            // false, so an entered zero counts as provided. Reference-typed fields count as absent
            // only when null. For example, IDS97 true with only IDS100 = 0 entered gives no error,
            // because IDS100.HasValue is true.
            if ((report.IDS97 == true && !report.IDS98.HasValue && !report.IDS99.HasValue && !report.IDS100.HasValue && !report.IDS101.HasValue && !report.IDS102.HasValue && !report.IDS103.HasValue && report.IDS104 == null && report.IDS105 == null && !report.IDS106.HasValue && !report.IDS107.HasValue && report.IDS108 == null && report.IDS109 == null && !report.IDS110.HasValue && !report.IDS111.HasValue && report.IDS112 == null && report.IDS113 == null && !report.IDS114.HasValue && !report.IDS115.HasValue && report.IDS116 == null && report.IDS117 == null && !report.IDS118.HasValue && !report.IDS119.HasValue && report.IDS120 == null && report.IDS121 == null && report.IDS122 == null && !report.IDS333.HasValue && !Monetary_IDS336.HasValue && !Monetary_IDS337.HasValue && !Monetary_IDS338.HasValue && !Monetary_IDS339.HasValue))
            {
                // The Location points at the other-financial-dealings indicator, and the
                // RuleIdentifier parameter is the first entry in Parameters. The value parameters
                // are appended after it.
                DataContracts.ProcessMessageDocument res = new DataContracts.ProcessMessageDocument() { Code = "CMN.PRIBEZA.IDS.440456", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "International related party dealings information required", LongDescription = "If there is a 'Yes' response to 'Did you have any dealings of a financial nature with international related parties?' then financial dealings information for amounts borrowed, amounts loaned, interest, guarantees, insurance, reinsurance, foreign exchange or other financial dealings must be completed.", Location = "/xbrli:xbrl/tns:InternationalDealings.OtherFinancialDealings.Indicator",
                    Parameters = new DataContracts.ProcessMessageParameters() { {
                            new DataContracts.ProcessMessageParameter(){ Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440046" }
                        } }
                };

                // IDS97 goes through GetValueOrEmpty, while the decimal amounts below are turned
                // into text with ?? 0.
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS97", Value = GetValueOrEmpty((report.IDS97)) });
                // An absent amount is written as "0", so an entered zero and a missing value look
                // alike in the message. Because this branch runs only when every amount is absent,
                // each such parameter here is "0".
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS98", Value = (report.IDS98 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS99", Value = (report.IDS99 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS100", Value = (report.IDS100 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS101", Value = (report.IDS101 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS102", Value = (report.IDS102 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS103", Value = (report.IDS103 ?? 0).ToString() });
                // Reference-typed fields are passed without conversion. The condition requires
                // them to be null, so the parameter value is null in every message this method
                // produces.
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS104", Value = report.IDS104 });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS105", Value = report.IDS105 });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS106", Value = (report.IDS106 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS107", Value = (report.IDS107 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS108", Value = report.IDS108 });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS109", Value = report.IDS109 });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS110", Value = (report.IDS110 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS111", Value = (report.IDS111 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS112", Value = report.IDS112 });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS113", Value = report.IDS113 });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS114", Value = (report.IDS114 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS115", Value = (report.IDS115 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS116", Value = report.IDS116 });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS117", Value = report.IDS117 });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS118", Value = (report.IDS118 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS119", Value = (report.IDS119 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS120", Value = report.IDS120 });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS121", Value = report.IDS121 });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS122", Value = report.IDS122 });
                // IDS333 is formatted by GetValueOrEmpty rather than ?? 0, like IDS97.
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS333", Value = GetValueOrEmpty((report.IDS333)) });
                // These four values come from the collection search above. When the rule fires
                // they are all null, so each parameter is "0".
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS336", Value = (Monetary_IDS336 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS337", Value = (Monetary_IDS337 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS338", Value = (Monetary_IDS338 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS339", Value = (Monetary_IDS339 ?? 0).ToString() });
                // At most one message is added per call, however many fields are missing.
                response.Add(res);
            }

        }

        /*******************************************************************************************
         * VRATOIDS440075
         *
         * If there is a 'False' response to 'Did a restructuring event occur in the current year involving international related parties or your branch operations?' then restructuring event information should not be completed
         *
         *******************************************************************************************/
        protected void VRATOIDS440075(List<DataContracts.ProcessMessageDocument> response,
        IDS2021 report)
        {
            // Requires IDS151 to be exactly false; a null answer is not checked. A null event
            // collection means nothing was entered, so no error is raised. Any stops at the first
            // context with at least one of IDS152 to IDS156 non-null or IDS158 holding a value.
            // For example, IDS151 false with one context where only IDS158 = 0 raises the error.
            if (report.IDS151 == false && report.RPRestructuringEventContextCollection != null && report.RPRestructuringEventContextCollection.Any(i => i.IDS152 != null || i.IDS153 != null || i.IDS154 != null || i.IDS155 != null || i.IDS156 != null || i.IDS158.HasValue))
            {
                // Only IDS151 is echoed back, so the message does not say which restructuring
                // event held data.
                DataContracts.ProcessMessageDocument res = new DataContracts.ProcessMessageDocument() { Code = "CMN.PRIBEZA.IDS.440075", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Branch operations restructuring event information is not required", LongDescription = "If there is a 'False' response to 'Did a restructuring event occur in the current year involving international related parties or your branch operations?' then restructuring event information should not be completed", Location = "/xbrli:xbrl/tns:InternationalDealings.RestructuringEvents.Indicator",
                    Parameters = new DataContracts.ProcessMessageParameters() { {
                            new DataContracts.ProcessMessageParameter(){ Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440075" }
                        } }
                };

                // GetValueOrEmpty formats the nullable indicator; IDS151 is false whenever this
                // line runs.
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS151", Value = GetValueOrEmpty((report.IDS151)) });
                response.Add(res);
            }

        }

        /*******************************************************************************************
         * VRATOIDS440076
         *
         * If there is a 'True' response to 'Did a restructuring event occur in the current year involving international related parties or your branch operations?' then restructuring event information must be completed
         *
         *******************************************************************************************/
        protected void VRATOIDS440076(List<DataContracts.ProcessMessageDocument> response,
        IDS2021 report)
        {
            // Fires when IDS151 is exactly true and no event context has any of the six fields
            // set. This covers a null collection, an empty list (Any is false) and a list whose
            // contexts are all blank. For example, two contexts with every field null still raise
            // the error.
            if (report.IDS151 == true && (report.RPRestructuringEventContextCollection == null || (report.RPRestructuringEventContextCollection != null && !report.RPRestructuringEventContextCollection.Any(i => i.IDS152 != null || i.IDS153 != null || i.IDS154 != null || i.IDS155 != null || i.IDS156 != null || i.IDS158.HasValue))))
            {
                // Uses the same Location as VRATOIDS440075, because both rules concern the
                // restructuring-events indicator; only the code and wording differ.
                DataContracts.ProcessMessageDocument res = new DataContracts.ProcessMessageDocument() { Code = "CMN.PRIBEZA.IDS.440076", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Branch operations restructuring event information is required", LongDescription = "If there is a 'True' response to 'Did a restructuring event occur in the current year involving international related parties or your branch operations?' then restructuring event information must be completed", Location = "/xbrli:xbrl/tns:InternationalDealings.RestructuringEvents.Indicator",
                    Parameters = new DataContracts.ProcessMessageParameters() { {
                            new DataContracts.ProcessMessageParameter(){ Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440076" }
                        } }
                };

                // IDS151 is true whenever this line runs.
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS151", Value = GetValueOrEmpty((report.IDS151)) });
                response.Add(res);
            }

        }

        /*******************************************************************************************
         * VRATOIDS440080
         *
         * If there is a 'False' response to 'Do you have any branch operations (including Australian branch operations if you are a non-resident)?' then amounts claimed or returned for internally recorded dealings with branch operations should not be completed
         *
         *******************************************************************************************/
        protected void VRATOIDS440080(List<DataContracts.ProcessMessageDocument> response,
        IDS2021 report)
        {
            // Requires IDS160 to be exactly false, plus data in either place: any of the eight
            // top-level amounts IDS161 to IDS168, or any internally recorded dealings context with
            // IDS169 or IDS170. HasValue counts zero as entered, so IDS160 false with IDS163 = 0
            // raises the error.
            if (report.IDS160 == false && ((report.IDS161.HasValue || report.IDS162.HasValue || report.IDS163.HasValue || report.IDS164.HasValue || report.IDS165.HasValue || report.IDS166.HasValue || report.IDS167.HasValue || report.IDS168.HasValue) || (report.RPBranchOperationsInternallyRecordedDealingsContextCollection != null && report.RPBranchOperationsInternallyRecordedDealingsContextCollection.Any(i => i.IDS169.HasValue || i.IDS170.HasValue))))
            {
                // Location is the branch-operations indicator that the rule's condition is based
                // on.
                DataContracts.ProcessMessageDocument res = new DataContracts.ProcessMessageDocument() { Code = "CMN.PRIBEZA.IDS.440080", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Branch operations information is not required", LongDescription = "If there is a 'False' response to 'Do you have any branch operations (including Australian branch operations if you are a non-resident)?' then amounts claimed or returned for internally recorded dealings with branch operations should not be completed", Location = "/xbrli:xbrl/tns:InternationalDealings.BranchOperations.Indicator",
                    Parameters = new DataContracts.ProcessMessageParameters() { {
                            new DataContracts.ProcessMessageParameter(){ Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440080" }
                        } }
                };

                // Only the top-level amounts are echoed; IDS169 and IDS170 from the contexts are
                // not. If only a context triggered the rule, every amount parameter below reads
                // "0".
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS160", Value = GetValueOrEmpty((report.IDS160)) });
                // ?? 0 turns an absent amount into "0", so an absent value and a real zero look
                // alike here.
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS161", Value = (report.IDS161 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS162", Value = (report.IDS162 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS163", Value = (report.IDS163 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS164", Value = (report.IDS164 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS165", Value = (report.IDS165 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS166", Value = (report.IDS166 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS167", Value = (report.IDS167 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS168", Value = (report.IDS168 ?? 0).ToString() });
                // One message per call, regardless of how many amounts or contexts hold data.
                response.Add(res);
            }

        }

        /*******************************************************************************************
         * VRATOIDS440081
         *
         * If there is a 'True' response to 'Do you have any branch operations (including Australian branch operations if you are a non-resident)?' then amounts claimed or returned for internally recorded dealings with branch operations must be completed
         *
         *******************************************************************************************/
        protected void VRATOIDS440081(List<DataContracts.ProcessMessageDocument> response,
        IDS2021 report)
        {
            // The mirror of VRATOIDS440080: IDS160 is exactly true, all eight top-level amounts
            // are absent, and the dealings collection is null, empty, or has no context with
            // IDS169 or IDS170. A single zero in any of these places counts as completed and
            // prevents the error.
            if (report.IDS160 == true && (!report.IDS161.HasValue && !report.IDS162.HasValue && !report.IDS163.HasValue && !report.IDS164.HasValue && !report.IDS165.HasValue && !report.IDS166.HasValue && !report.IDS167.HasValue && !report.IDS168.HasValue && (report.RPBranchOperationsInternallyRecordedDealingsContextCollection == null || (report.RPBranchOperationsInternallyRecordedDealingsContextCollection != null && !report.RPBranchOperationsInternallyRecordedDealingsContextCollection.Any(i => i.IDS169.HasValue || i.IDS170.HasValue)))))
            {
                // Same Location as VRATOIDS440080; code and wording tell the two apart.
                DataContracts.ProcessMessageDocument res = new DataContracts.ProcessMessageDocument() { Code = "CMN.PRIBEZA.IDS.440081", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Branch operations information is required", LongDescription = "If there is a 'True' response to 'Do you have any branch operations (including Australian branch operations if you are a non-resident)?' then amounts claimed or returned for internally recorded dealings with branch operations must be completed", Location = "/xbrli:xbrl/tns:InternationalDealings.BranchOperations.Indicator",
                    Parameters = new DataContracts.ProcessMessageParameters() { {
                            new DataContracts.ProcessMessageParameter(){ Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440081" }
                        } }
                };

                // When this branch runs, IDS160 is true and every amount below is absent, so each
                // amount parameter is "0".
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS160", Value = GetValueOrEmpty((report.IDS160)) });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS161", Value = (report.IDS161 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS162", Value = (report.IDS162 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS163", Value = (report.IDS163 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS164", Value = (report.IDS164 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS165", Value = (report.IDS165 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS166", Value = (report.IDS166 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS167", Value = (report.IDS167 ?? 0).ToString() });
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS168", Value = (report.IDS168 ?? 0).ToString() });
                // One message per call.
                response.Add(res);
            }

        }

        /*******************************************************************************************
         * VRATOIDS440296
         *
         * If Interests in foreign entities information has been completed for transfers of property, money or services then the response to 'During the last three income years, including the current income year, did you directly or indirectly transfer property, money or services to a non-resident trust, where that non-resident trust was still in existence during that income year?' must be 'True'
         *
         *******************************************************************************************/
        protected void VRATOIDS440296(List<DataContracts.ProcessMessageDocument> response,
        IDS2021 report)
        {
            // Uses != true, so a null IDS213 raises the error as well as false, unlike the rules
            // above that compare with an exact value. The trigger is any trust exemption context
            // with IDS214 set; a null collection or one with no IDS214 values raises nothing.
            if (report.IDS213 != true && report.RPTrustExemptionCodeContextCollection != null && report.RPTrustExemptionCodeContextCollection.Any(i => i.IDS214.HasValue))
            {
                // Location is the transfer-of-property indicator, the field the message says
                // should be true.
                DataContracts.ProcessMessageDocument res = new DataContracts.ProcessMessageDocument() { Code = "CMN.PRIBEZA.IDS.440296", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Interests in foreign entities question incorrect", LongDescription = "If Interests in foreign entities information has been completed for transfers of property, money or services then the response to 'During the last three income years, including the current income year, did you directly or indirectly transfer property, money or services to a non-resident trust, where that non-resident trust was still in existence during that income year?' must be 'True'", Location = "/xbrli:xbrl/tns:Miscellaneous.TransferPropertyMoneyOrServices.Indicator",
                    Parameters = new DataContracts.ProcessMessageParameters() { {
                            new DataContracts.ProcessMessageParameter(){ Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440296" }
                        } }
                };

                // Only the indicator is echoed; the IDS214 values that triggered the rule are not
                // listed.
                res.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS213", Value = GetValueOrEmpty((report.IDS213)) });
                response.Add(res);
            }

        }

        /*******************************************************************************************
         * VRATOIDS440425
         *
         * In derivative transactions information the same principal derivative type code has been entered more than once. Each derivative code can only appear once
         *
         *******************************************************************************************/
        protected void VRATOIDS440425(List<DataContracts.ProcessMessageDocument> response,
        IDS2021 report)
        {
            // The duplicate test is left to HasDuplicateValues on the IDS332 codes; this method
            // only decides whether to build the message.
            if (HasDuplicateValues(report.IDS332Collection))
            {
                // Unlike the other rules, this message is created without Location or Parameters,
                // and both are set on the next line. Its Code differs from the rule identifier
                // used in the parameter below.
                DataContracts.ProcessMessageDocument res = new DataContracts.ProcessMessageDocument() { Code = "CMN.PRIBEZA.IDS.440291", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Duplicate derivative code present for derivative transactions", LongDescription = "In derivative transactions information the same principal derivative type code has been entered more than once. Each derivative code can only appear once" };
                // The location is the related-party transaction type code path plus a suffix from
                // OccurrenceIndex, given the index from DuplicateValueIndex plus one. The
                // concatenation runs before the ?? operator is applied.
                res.Location = "/xbrli:xbrl/tns:InternationalDealings.RelatedPartyTransactionType.Code" + OccurrenceIndex(DuplicateValueIndex(report.IDS332Collection) + 1) ?? ""; res.Parameters = new DataContracts.ProcessMessageParameters() { {
                        new DataContracts.ProcessMessageParameter(){ Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440425" }
                    } };
                // Only one message is added even if several codes are repeated; its location is
                // the one built from DuplicateValueIndex.
                response.Add(res);
            }

        }
    }
}
