/*
 * Checks an IDS2019 report against six indicator-driven rules and one duplicate-code rule, each in
 * its own method. When a method's condition holds, it adds one error ProcessMessageDocument to the
 * response list the caller passed in. The methods return nothing and share no state beyond that
 * list, so messages build up in whatever order the caller runs them, and a method that finds no
 * problem leaves the list unchanged. Each message carries a code, a severity, descriptions, an
 * XPath-style location and parameters: first the rule identifier, then the report values the rule
 * examined.
 */
using System.Linq;
using System.Collections.Generic;
using DocumentInterfaces;
using DataContracts;


namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
	public partial class IDS2019Validator
	{

		/// <summary>
		/// Raises an error when the indicator IDS97 is true yet none of the listed dealings fields,
		/// nor IDS333, nor any of the four transaction-type amounts has a value. A null IDS97 is
		/// not equal to true, so it never triggers the rule. Setting any one field is enough to
		/// pass, as is any one amount anywhere in the transaction-type collection.
		/// </summary>
		protected void VRATOIDS440046(List<ProcessMessageDocument> response, IDS2019 report)
		{
			// Each of these four holds the first non-null amount found across the transaction-type
			// collection, or null when nothing in it is set.
			decimal? localTransactionTypeValuePROFIT = null;
			decimal? localTransactionTypeValueLOSSESCURRENT = null;
			decimal? localTransactionTypeValueLOSSESPREVIOUS = null;
			decimal? localTransactionTypeValueLOSSESTRANSFERRED = null;
			// When the collection is null this block is skipped and all four amounts stay null, so
			// a missing collection counts as "no dealings entered" in the condition below.
			if (report.TransactionTypeCollection != null)
			{
				// Where drops items whose IDS338 is null, so FirstOrDefault returns the first set
				// value in collection order. For items holding null, 7 and 9 the result is 7, and
				// for an empty sequence it is null.
				localTransactionTypeValueLOSSESCURRENT = report.TransactionTypeCollection.Where(i => i.IDS338.HasValue).Select(i => i.IDS338).FirstOrDefault();
				// IDS339 is read from the top-level items, the same way as IDS338, and not from
				// the nested currency-code entries.
				localTransactionTypeValueLOSSESTRANSFERRED = report.TransactionTypeCollection.Where(i => i.IDS339.HasValue).Select(i => i.IDS339).FirstOrDefault();
				// The profit and previous-loss amounts sit one level deeper. Items whose
				// currency-code collection is null are filtered out before SelectMany flattens the
				// rest, so a null nested collection cannot throw here, and the first set IDS336 in
				// any nested entry wins.
				localTransactionTypeValuePROFIT = report.TransactionTypeCollection.Where(i => i.TransactionType_CurrencyCodeCollection != null).SelectMany(i => i.TransactionType_CurrencyCodeCollection).Where(i => i.IDS336.HasValue).Select(i => i.IDS336).FirstOrDefault();
				localTransactionTypeValueLOSSESPREVIOUS = report.TransactionTypeCollection.Where(i => i.TransactionType_CurrencyCodeCollection != null).SelectMany(r => r.TransactionType_CurrencyCodeCollection).Where(i => i.IDS337.HasValue).Select(i => i.IDS337).FirstOrDefault();
			}

			// Every term must hold for the error: the indicator must be true, and all 26 report
			// fields plus the four aggregated amounts must be null.
			if (report.IDS97 == true
				&& report.IDS98 == null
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
				&& localTransactionTypeValuePROFIT == null
				&& localTransactionTypeValueLOSSESPREVIOUS == null
				&& localTransactionTypeValueLOSSESCURRENT == null
				&& localTransactionTypeValueLOSSESTRANSFERRED == null
				)
			{
				ProcessMessageDocument responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.IDS.440456",
					Severity = ProcessMessageSeverity.Error,
					Description = "International related party dealings information required",
					LongDescription = "If there is a 'Yes' response to 'Did you have any dealings of a financial nature with international related parties?' then financial dealings information for amounts borrowed, amounts loaned, interest, guarantees, insurance, reinsurance, foreign exchange or other financial dealings must be completed.",
					Location = "/xbrli:xbrl/tns:InternationalDealings.OtherFinancialDealings.Indicator",
					Parameters = new ProcessMessageParameters {
						new ProcessMessageParameter {
							Name = "RuleIdentifier",
							Value = "VR.PRIBEZA.IDS.440046"
						}
					}
				};
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS97",
					Value = GetValueOrEmpty(report.IDS97)
				});
				// Inside this branch every reported field is known to be null. GetValueOrDefault
				// therefore yields the type's default, for example 0, and that text is what goes
				// into the message rather than an empty string.
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS98",
					Value = report.IDS98.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS99",
					Value = report.IDS99.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS100",
					Value = report.IDS100.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS101",
					Value = report.IDS101.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS102",
					Value = report.IDS102.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS103",
					Value = report.IDS103.GetValueOrDefault().ToString() ?? ""
				});
				// IDS104 is assigned without conversion, so its Value is whatever the report
				// holds, which the condition above has already required to be null.
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS104",
					Value = report.IDS104
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS105",
					Value = report.IDS105
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS106",
					Value = report.IDS106.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS107",
					Value = report.IDS107.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS108",
					Value = report.IDS108
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS109",
					Value = report.IDS109
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS110",
					Value = report.IDS110.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS111",
					Value = report.IDS111.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS112",
					Value = report.IDS112
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS113",
					Value = report.IDS113
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS114",
					Value = report.IDS114.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS115",
					Value = report.IDS115.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS116",
					Value = report.IDS116
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS117",
					Value = report.IDS117
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS118",
					Value = report.IDS118.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS119",
					Value = report.IDS119.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS120",
					Value = report.IDS120
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS121",
					Value = report.IDS121
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS122",
					Value = report.IDS122
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS333",
					Value = GetValueOrEmpty(report.IDS333)
				});
				// The aggregated amounts are reported under the field names they were drawn from.
				// Like the report fields, they show the default 0 here because the condition
				// required them to be null.
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS336",
					Value = localTransactionTypeValuePROFIT.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS337",
					Value = localTransactionTypeValueLOSSESPREVIOUS.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS338",
					Value = localTransactionTypeValueLOSSESCURRENT.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS339",
					Value = localTransactionTypeValueLOSSESTRANSFERRED.GetValueOrDefault().ToString() ?? ""
				});
				//SSIR: This is always an error
				response.Add(responseItem);
			}
		}

		/// <summary>
		/// Companion to VRATOIDS440076: it reports when IDS151 is false yet at least one
		/// restructuring-event context item has any of its six fields set. A null IDS151 matches
		/// neither "== false" here nor "== true" in the companion, so an unanswered question raises
		/// neither error. A null collection short-circuits before Any, so it also raises nothing.
		/// </summary>
		protected void VRATOIDS440075(List<ProcessMessageDocument> response, IDS2019 report)
		{
			/*
			If there is a 'False' response to 'Did a restructuring event occur in the current year involving international related parties or your branch operations?' then restructuring event information should not be completed
			*/
			if (
				report.IDS151 == false
				&& (
					report.RPRestructuringEventContextCollection != null &&
					report.RPRestructuringEventContextCollection.Any(
						i => i.IDS152 != null
						|| i.IDS153 != null
						|| i.IDS154 != null
						|| i.IDS155 != null
						|| i.IDS156 != null
						|| i.IDS158.HasValue
						)
					)
				)
			{
				ProcessMessageDocument responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.IDS.440075",
					Severity = ProcessMessageSeverity.Error,
					Description = "Branch operations restructuring event information is not required",
					LongDescription = "If there is a 'False' response to 'Did a restructuring event occur in the current year involving international related parties or your branch operations?' then restructuring event information should not be completed",
					Location = "/xbrli:xbrl/tns:InternationalDealings.RestructuringEvents.Indicator",
					Parameters = new ProcessMessageParameters {
						new ProcessMessageParameter {
							Name = "RuleIdentifier",
							Value = "VR.PRIBEZA.IDS.440075"
						}
					}
				};
				// Only the indicator is attached as a parameter; the event fields that caused the
				// rule to fire are not listed.
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS151",
					Value = GetValueOrEmpty(report.IDS151)
				});
				//SSIR: This is always an error
				response.Add(responseItem);
			}
		}

		/// <summary>
		/// Fires when IDS151 is true and no restructuring-event item carries any data. A null
		/// collection and an empty one behave the same: the null test short-circuits to true, and
		/// Any over zero items is false, so its negation is true. A single item whose six fields
		/// are all null also raises the error.
		/// </summary>
		protected void VRATOIDS440076(List<ProcessMessageDocument> response, IDS2019 report)
		{
			/*
			If there is a 'True' response to 'Did a restructuring event occur in the current year involving international related parties or your branch operations?' then restructuring event information must be completed
			*/
			if (
				report.IDS151 == true &&
				(
					report.RPRestructuringEventContextCollection == null ||
					(report.RPRestructuringEventContextCollection != null && !report.RPRestructuringEventContextCollection.Any(
						i => i.IDS152 != null
						|| i.IDS153 != null
						|| i.IDS154 != null
						|| i.IDS155 != null
						|| i.IDS156 != null
						|| i.IDS158.HasValue
						))
					)
				)
			{
				ProcessMessageDocument responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.IDS.440076",
					Severity = ProcessMessageSeverity.Error,
					Description = "Branch operations restructuring event information is required",
					LongDescription = "If there is a 'True' response to 'Did a restructuring event occur in the current year involving international related parties or your branch operations?' then restructuring event information must be completed",
					Location = "/xbrli:xbrl/tns:InternationalDealings.RestructuringEvents.Indicator",
					Parameters = new ProcessMessageParameters {
						new ProcessMessageParameter {
							Name = "RuleIdentifier",
							Value = "VR.PRIBEZA.IDS.440076"
						}
					}
				};
				// As in the companion rule, only IDS151 is passed back, so a consumer sees which
				// answer triggered the message but not which event fields were empty.
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS151",
					Value = GetValueOrEmpty(report.IDS151)
				});
				//SSIR: This is always an error
				response.Add(responseItem);
			}
		}

		/// <summary>
		/// Fires when the branch-operations indicator IDS160 is false but any of the eight scalar
		/// amounts IDS161 to IDS168 is set, or any internally-recorded-dealings item has IDS169 or
		/// IDS170. A null IDS160 never equals false, so the rule stays silent when the question is
		/// unanswered.
		/// </summary>
		protected void VRATOIDS440080(List<ProcessMessageDocument> response, IDS2019 report)
		{
			// A null dealings collection cannot throw here: the null check short-circuits before
			// Any is called, and that term then simply contributes false to the OR.
			if (
				report.IDS160 == false &&
				(
					report.IDS161.HasValue
					|| report.IDS162.HasValue
					|| report.IDS163.HasValue
					|| report.IDS164.HasValue
					|| report.IDS165.HasValue
					|| report.IDS166.HasValue
					|| report.IDS167.HasValue
					|| report.IDS168.HasValue
					|| (report.RPBranchOperationsInternallyRecordedDealingsContextCollection != null && report.RPBranchOperationsInternallyRecordedDealingsContextCollection.Any(i => i.IDS169.HasValue || i.IDS170.HasValue))
					)
				)
			{
				ProcessMessageDocument responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.IDS.440080",
					Severity = ProcessMessageSeverity.Error,
					Description = "Branch operations information is not required",
					LongDescription = "If there is a 'False' response to 'Do you have any branch operations (including Australian branch operations if you are a non-resident)?' then amounts claimed or returned for internally recorded dealings with branch operations should not be completed",
					Location = "/xbrli:xbrl/tns:InternationalDealings.BranchOperations.Indicator",
					Parameters = new ProcessMessageParameters {
						new ProcessMessageParameter {
							Name = "RuleIdentifier",
							Value = "VR.PRIBEZA.IDS.440080"
						}
					}
				};
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS160",
					Value = GetValueOrEmpty(report.IDS160)
				});
				// The parameters cover the indicator and the eight scalar amounts. IDS169 and
				// IDS170 in the collection can trigger the rule but are not listed. An amount that
				// is unset while another is set appears as its default, for example 0.
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS161",
					Value = report.IDS161.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS162",
					Value = report.IDS162.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS163",
					Value = report.IDS163.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS164",
					Value = report.IDS164.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS165",
					Value = report.IDS165.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS166",
					Value = report.IDS166.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS167",
					Value = report.IDS167.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS168",
					Value = report.IDS168.GetValueOrDefault().ToString() ?? ""
				});
				//SSIR: This is always an error
				response.Add(responseItem);
			}
		}

		/// <summary>
		/// Mirrors VRATOIDS440080 for a true IDS160. The same nine-way OR is negated, so the error
		/// fires only when all eight scalar amounts are null and the dealings collection is null,
		/// empty, or has no item with IDS169 or IDS170.
		/// </summary>
		protected void VRATOIDS440081(List<ProcessMessageDocument> response, IDS2019 report)
		{
			if (
				report.IDS160 == true &&
				!(
					report.IDS161.HasValue
					|| report.IDS162.HasValue
					|| report.IDS163.HasValue
					|| report.IDS164.HasValue
					|| report.IDS165.HasValue
					|| report.IDS166.HasValue
					|| report.IDS167.HasValue
					|| report.IDS168.HasValue
					|| (report.RPBranchOperationsInternallyRecordedDealingsContextCollection != null && report.RPBranchOperationsInternallyRecordedDealingsContextCollection.Any(i => i.IDS169.HasValue || i.IDS170.HasValue))
					)
				)
			{
				ProcessMessageDocument responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.IDS.440081",
					Severity = ProcessMessageSeverity.Error,
					Description = "Branch operations information is required",
					LongDescription = "If there is a 'True' response to 'Do you have any branch operations (including Australian branch operations if you are a non-resident)?' then amounts claimed or returned for internally recorded dealings with branch operations must be completed",
					Location = "/xbrli:xbrl/tns:InternationalDealings.BranchOperations.Indicator",
					Parameters = new ProcessMessageParameters {
						new ProcessMessageParameter {
							Name = "RuleIdentifier",
							Value = "VR.PRIBEZA.IDS.440081"
						}
					}
				};
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS160",
					Value = GetValueOrEmpty(report.IDS160)
				});
				// Because the condition required every scalar amount to be null, each amount
				// parameter added from here on holds its type's default value.
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS161",
					Value = report.IDS161.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS162",
					Value = report.IDS162.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS163",
					Value = report.IDS163.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS164",
					Value = report.IDS164.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS165",
					Value = report.IDS165.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS166",
					Value = report.IDS166.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS167",
					Value = report.IDS167.GetValueOrDefault().ToString() ?? ""
				});
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS168",
					Value = report.IDS168.GetValueOrDefault().ToString() ?? ""
				});
				//SSIR: This is always an error
				response.Add(responseItem);
			}
		}

		/// <summary>
		/// Raises an error when any trust-exemption context item has IDS214 set but IDS213 is not
		/// true. The "!= true" test treats both false and null as not true, unlike the "== false"
		/// tests in the other rules. So leaving the question blank while filling in exemption codes
		/// also fails. A null collection skips the check.
		/// </summary>
		protected void VRATOIDS440296(List<ProcessMessageDocument> response, IDS2019 report)
		{
			/*
			EN v 5.0
			If Interests in foreign entities information has been completed for transfers of property, money or services then the response to 'During the last three income years, including the current income year, did you directly or indirectly transfer property, money or services to a non-resident trust, where that non-resident trust was still in existence during that income year?' must be 'True'
			Note: VB issues should be reported against the location of IDS213.
			*/
			if (
				(report.IDS213 != true
					&& report.RPTrustExemptionCodeContextCollection != null
					&& report.RPTrustExemptionCodeContextCollection.Any(i => i.IDS214.HasValue)
				)
			)
			{
				ProcessMessageDocument responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.IDS.440296",
					Severity = ProcessMessageSeverity.Error,
					Description = "Interests in foreign entities question incorrect",
					LongDescription = "If Interests in foreign entities information has been completed for transfers of property, money or services then the response to 'During the last three income years, including the current income year, did you directly or indirectly transfer property, money or services to a non-resident trust, where that non-resident trust was still in existence during that income year?' must be 'True'",
					Location = "/xbrli:xbrl/tns:Miscellaneous.TransferPropertyMoneyOrServices.Indicator",
					Parameters = new ProcessMessageParameters {
						new ProcessMessageParameter {
							Name = "RuleIdentifier",
							Value = "VR.PRIBEZA.IDS.440296"
						}
					}
				};
				// Only IDS213 is reported as a parameter; the IDS214 values that triggered the
				// rule are not included.
				responseItem.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS213",
					Value = GetValueOrEmpty(report.IDS213)
				});
				//SSIR: This is always an error
				response.Add(responseItem);
			}
		}

		/// <summary>
		/// Adds at most one message no matter how many codes repeat or how often, because
		/// HasDuplicateValues gates a single Add.
		/// </summary>
		protected void VRATOIDS440425(List<ProcessMessageDocument> response, IDS2019 report)
		{

			/*
			EN v6.2
			Each principal derivative code (for example, A, B, C, D) must only be used once for Derivative types of transactions information. For example, if C - DEBT - INTEREST RATE SWAPS is used then it cannot be used again, as each code can only appear once.
			*/
			if (HasDuplicateValues(report.IDS332Collection))
			{
				// The location appends the text OccurrenceIndex builds from DuplicateValueIndex
				// plus one to the element path, so the message points at a particular occurrence.
				// For example, a DuplicateValueIndex of 2 passes 3 to OccurrenceIndex. The
				// trailing "?? """ applies to the whole concatenation, since "+" binds tighter
				// than "??".
				ProcessMessageDocument responseItem = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.IDS.440291",
					Severity = ProcessMessageSeverity.Error,
					Description = "Duplicate derivative code present for derivative transactions",
					LongDescription = "In derivative transactions information the same principal derivative type code has been entered more than once. Each derivative code can only appear once",
					Location = "/xbrli:xbrl/tns:InternationalDealings.RelatedPartyTransactionType.Code" + OccurrenceIndex(DuplicateValueIndex(report.IDS332Collection) + 1) ?? "",
					Parameters = new ProcessMessageParameters {
						new ProcessMessageParameter {
							Name = "RuleIdentifier",
							Value = "VR.PRIBEZA.IDS.440425"
						}
					}
				};
				//SSIR: This is always an error
				response.Add(responseItem);
			}

		}

	}
}
