/*
 * Validation rules for an IDS2020 report: each method checks whether a yes/no indicator agrees
 * with whether its related detail fields are filled, and appends one error ProcessMessageDocument
 * to response when the rule fails. Each message carries a code, severity, description, XBRL
 * location and parameters, beginning with the rule identifier and followed by the values the rule
 * inspected. Rules 440075/440076 and 440080/440081 form pairs on the same indicator, one catching
 * False-with-data and the other True-without-data. For one report at most one rule of each pair
 * fires, and a null indicator fires neither. No rule reads another's result, so calling order only
 * changes the order of messages in response. The last rule instead flags a repeated value in
 * IDS332Collection and points the location at the repeated occurrence.
 */
using System.Collections.Generic;
using System.Linq;

using DataContracts;

using DocumentInterfaces;



namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    public partial class IDS2020Validator
    {
	/// <summary>
	/// Raises an error when IDS97 is True but none of the fields IDS98–IDS122, IDS333 or the four
	/// values gathered from TransactionTypeCollection is supplied; a False or null IDS97 never
	/// raises it.
	/// </summary>
	protected void VRATOIDS440046(List<ProcessMessageDocument> response, IDS2020 report)
	{
		// The four collection-derived values start null, so a missing TransactionTypeCollection
		// leaves them absent and the test below treats them as not supplied.
		decimal? ids336;
		decimal? ids337;
		decimal? ids338;
		decimal? ids339;
		ids336 = null;
		ids337 = null;
		ids338 = null;
		ids339 = null;
		if (report.TransactionTypeCollection != null)
		{
			// Each query takes the first non-null value across TransactionType entries in
			// collection order; for example, entries whose IDS338 is null, 5 and 7 give 5. The
			// test below only needs to know whether some entry has a value, so which value wins
			// only changes the message parameter.
			ids338 = report.TransactionTypeCollection.Where<IDS2020.TransactionType>((IDS2020.TransactionType i) => i.IDS338.HasValue).Select<IDS2020.TransactionType, decimal?>((IDS2020.TransactionType i) => i.IDS338).FirstOrDefault<decimal?>();
			ids339 = report.TransactionTypeCollection.Where<IDS2020.TransactionType>((IDS2020.TransactionType i) => i.IDS339.HasValue).Select<IDS2020.TransactionType, decimal?>((IDS2020.TransactionType i) => i.IDS339).FirstOrDefault<decimal?>();
			// IDS336 and IDS337 sit one level deeper, in each entry's currency-code collection;
			// entries whose collection is null are filtered out first so that SelectMany never
			// meets a null sequence.
			ids336 = report.TransactionTypeCollection.Where<IDS2020.TransactionType>((IDS2020.TransactionType i) => i.TransactionType_CurrencyCodeCollection != null).SelectMany<IDS2020.TransactionType, IDS2020.TransactionType.TransactionType_CurrencyCode>((IDS2020.TransactionType i) => i.TransactionType_CurrencyCodeCollection).Where<IDS2020.TransactionType.TransactionType_CurrencyCode>((IDS2020.TransactionType.TransactionType_CurrencyCode i) => i.IDS336.HasValue).Select<IDS2020.TransactionType.TransactionType_CurrencyCode, decimal?>((IDS2020.TransactionType.TransactionType_CurrencyCode i) => i.IDS336).FirstOrDefault<decimal?>();
			ids337 = report.TransactionTypeCollection.Where<IDS2020.TransactionType>((IDS2020.TransactionType i) => i.TransactionType_CurrencyCodeCollection != null).SelectMany<IDS2020.TransactionType, IDS2020.TransactionType.TransactionType_CurrencyCode>((IDS2020.TransactionType r) => r.TransactionType_CurrencyCodeCollection).Where<IDS2020.TransactionType.TransactionType_CurrencyCode>((IDS2020.TransactionType.TransactionType_CurrencyCode i) => i.IDS337.HasValue).Select<IDS2020.TransactionType.TransactionType_CurrencyCode, decimal?>((IDS2020.TransactionType.TransactionType_CurrencyCode i) => i.IDS337).FirstOrDefault<decimal?>();
		}
		bool? iDS97 = report.IDS97;
		// With the double negation removed, the condition reads: IDS97 is True and every listed
		// field is absent. Any single present value, even zero, suppresses the error; for example,
		// IDS97 True with only IDS338 = 0 on one TransactionType passes. Nullable fields are
		// tested with HasValue and reference fields with != null.
		if (!(!(iDS97.GetValueOrDefault() == true & iDS97.HasValue) || report.IDS98.HasValue || report.IDS99.HasValue || report.IDS100.HasValue || report.IDS101.HasValue || report.IDS102.HasValue || report.IDS103.HasValue || report.IDS104 != null || report.IDS105 != null || report.IDS106.HasValue || report.IDS107.HasValue || report.IDS108 != null || report.IDS109 != null || report.IDS110.HasValue || report.IDS111.HasValue || report.IDS112 != null || report.IDS113 != null || report.IDS114.HasValue || report.IDS115.HasValue || report.IDS116 != null || report.IDS117 != null || report.IDS118.HasValue || report.IDS119.HasValue || report.IDS120 != null || report.IDS121 != null || report.IDS122 != null || report.IDS333.HasValue || ids336.HasValue || ids337.HasValue || ids338.HasValue || ids339.HasValue))
		{
			// Parameters is created holding only the rule identifier; the inspected field values
			// are appended after it below.
			ProcessMessageDocument processMessageDocument = new ProcessMessageDocument()
			{
				Code = "CMN.PRIBEZA.IDS.440456",
				Severity = ProcessMessageSeverity.Error,
				Description = "International related party dealings information required",
				LongDescription = "If there is a \u0027Yes\u0027 response to \u0027Did you have any dealings of a financial nature with international related parties?\u0027 then financial dealings information for amounts borrowed, amounts loaned, interest, guarantees, insurance, reinsurance, foreign exchange or other financial dealings must be completed.",
				Location = "/xbrli:xbrl/tns:InternationalDealings.OtherFinancialDealings.Indicator",
				Parameters = new ProcessMessageParameters()
				{
					new ProcessMessageParameter()
					{
						Name = "RuleIdentifier",
						Value = "VR.PRIBEZA.IDS.440046"
					}
				}
			};
			ProcessMessageDocument processMessageDocument1 = processMessageDocument;
			// The appended parameters echo every field the condition inspected, in the same order,
			// so the message shows the inputs that led to it.
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS97",
				Value = GetValueOrEmpty(report.IDS97)
			});
			// Nullable fields are rendered through GetValueOrDefault, so an absent value shows up
			// as its type's default rather than as an empty value; only IDS97 and IDS333 go
			// through GetValueOrEmpty.
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS98",
				Value = report.IDS98.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS99",
				Value = report.IDS99.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS100",
				Value = report.IDS100.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS101",
				Value = report.IDS101.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS102",
				Value = report.IDS102.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS103",
				Value = report.IDS103.GetValueOrDefault().ToString()
			});
			// Reference-typed fields are passed through unchanged and stay null when absent.
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS104",
				Value = report.IDS104
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS105",
				Value = report.IDS105
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS106",
				Value = report.IDS106.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS107",
				Value = report.IDS107.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS108",
				Value = report.IDS108
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS109",
				Value = report.IDS109
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS110",
				Value = report.IDS110.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS111",
				Value = report.IDS111.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS112",
				Value = report.IDS112
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS113",
				Value = report.IDS113
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS114",
				Value = report.IDS114.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS115",
				Value = report.IDS115.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS116",
				Value = report.IDS116
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS117",
				Value = report.IDS117
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS118",
				Value = report.IDS118.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS119",
				Value = report.IDS119.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS120",
				Value = report.IDS120
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS121",
				Value = report.IDS121
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS122",
				Value = report.IDS122
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS333",
				Value = GetValueOrEmpty(report.IDS333)
			});
			// The collection-derived values are decimal?, so an absent one is reported as "0", the
			// same text that a supplied zero produces.
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS336",
				Value = ids336.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS337",
				Value = ids337.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS338",
				Value = ids338.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS339",
				Value = ids339.GetValueOrDefault().ToString()
			});
			// The message is added only inside the failing branch, so a passing report leaves
			// response untouched.
			response.Add(processMessageDocument1);
		}
	}

	/// <summary>
	/// Raises an error when the restructuring indicator IDS151 is explicitly False yet at least one
	/// restructuring-event context holds any of IDS152–IDS156 or IDS158.
	/// </summary>
	protected void VRATOIDS440075(List<ProcessMessageDocument> response, IDS2020 report)
	{
		bool? iDS151 = report.IDS151;
		// The "& HasValue" part keeps a null indicator from matching, because GetValueOrDefault
		// alone turns null into false. A null collection short-circuits to no error, and Any stops
		// at the first context that holds data.
		if (iDS151.GetValueOrDefault() == false & iDS151.HasValue && report.RPRestructuringEventContextCollection != null && report.RPRestructuringEventContextCollection.Any<IDS2020.RPRestructuringEventContext>((IDS2020.RPRestructuringEventContext i) => (i.IDS152 != null || i.IDS153 != null || i.IDS154 != null || i.IDS155 != null || i.IDS156 != null ? true : i.IDS158.HasValue)))
		{
			// Location names the indicator element rather than the detail fields it governs.
			ProcessMessageDocument processMessageDocument = new ProcessMessageDocument()
			{
				Code = "CMN.PRIBEZA.IDS.440075",
				Severity = ProcessMessageSeverity.Error,
				Description = "Branch operations restructuring event information is not required",
				LongDescription = "If there is a \u0027False\u0027 response to \u0027Did a restructuring event occur in the current year involving international related parties or your branch operations?\u0027 then restructuring event information should not be completed",
				Location = "/xbrli:xbrl/tns:InternationalDealings.RestructuringEvents.Indicator",
				Parameters = new ProcessMessageParameters()
				{
					new ProcessMessageParameter()
					{
						Name = "RuleIdentifier",
						Value = "VR.PRIBEZA.IDS.440075"
					}
				}
			};
			ProcessMessageDocument processMessageDocument1 = processMessageDocument;
			// Only the indicator is echoed back; none of the per-context values is added as a
			// parameter.
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS151",
				Value = GetValueOrEmpty(report.IDS151)
			});
			response.Add(processMessageDocument1);
		}
	}

	/// <summary>
	/// Mirror of rule 440075: raises an error when IDS151 is True but there are no restructuring
	/// contexts or none of them holds IDS152–IDS156 or IDS158. For example, IDS151 True with two
	/// contexts whose fields are all null raises the error.
	/// </summary>
	protected void VRATOIDS440076(List<ProcessMessageDocument> response, IDS2020 report)
	{
		bool? iDS151 = report.IDS151;
		// A null collection and a collection with no filled entry are treated alike. An empty
		// collection also fails, because Any returns false for it.
		if (iDS151.GetValueOrDefault() == true & iDS151.HasValue && (report.RPRestructuringEventContextCollection == null || report.RPRestructuringEventContextCollection != null && !report.RPRestructuringEventContextCollection.Any<IDS2020.RPRestructuringEventContext>((IDS2020.RPRestructuringEventContext i) => (i.IDS152 != null || i.IDS153 != null || i.IDS154 != null || i.IDS155 != null || i.IDS156 != null ? true : i.IDS158.HasValue))))
		{
			ProcessMessageDocument processMessageDocument = new ProcessMessageDocument()
			{
				Code = "CMN.PRIBEZA.IDS.440076",
				Severity = ProcessMessageSeverity.Error,
				Description = "Branch operations restructuring event information is required",
				LongDescription = "If there is a \u0027True\u0027 response to \u0027Did a restructuring event occur in the current year involving international related parties or your branch operations?\u0027 then restructuring event information must be completed",
				Location = "/xbrli:xbrl/tns:InternationalDealings.RestructuringEvents.Indicator",
				Parameters = new ProcessMessageParameters()
				{
					new ProcessMessageParameter()
					{
						Name = "RuleIdentifier",
						Value = "VR.PRIBEZA.IDS.440076"
					}
				}
			};
			ProcessMessageDocument processMessageDocument1 = processMessageDocument;
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS151",
				Value = GetValueOrEmpty(report.IDS151)
			});
			response.Add(processMessageDocument1);
		}
	}

	/// <summary>
	/// Raises an error when the branch-operations indicator IDS160 is False and any of
	/// IDS161–IDS168 is present, or any internally recorded dealings context holds IDS169 or
	/// IDS170.
	/// </summary>
	protected void VRATOIDS440080(List<ProcessMessageDocument> response, IDS2020 report)
	{
		bool? iDS160 = report.IDS160;
		// Because && binds tighter than ||, the null check on the context collection guards only
		// the final Any term. The whole bracketed disjunction is then combined with the
		// explicit-False test.
		if (iDS160.GetValueOrDefault() == false & iDS160.HasValue && (report.IDS161.HasValue || report.IDS162.HasValue || report.IDS163.HasValue || report.IDS164.HasValue || report.IDS165.HasValue || report.IDS166.HasValue || report.IDS167.HasValue || report.IDS168.HasValue || report.RPBranchOperationsInternallyRecordedDealingsContextCollection != null && report.RPBranchOperationsInternallyRecordedDealingsContextCollection.Any<IDS2020.RPBranchOperationsInternallyRecordedDealingsContext>((IDS2020.RPBranchOperationsInternallyRecordedDealingsContext i) => (i.IDS169.HasValue ? true : i.IDS170.HasValue))))
		{
			ProcessMessageDocument processMessageDocument = new ProcessMessageDocument()
			{
				Code = "CMN.PRIBEZA.IDS.440080",
				Severity = ProcessMessageSeverity.Error,
				Description = "Branch operations information is not required",
				LongDescription = "If there is a \u0027False\u0027 response to \u0027Do you have any branch operations (including Australian branch operations if you are a non-resident)?\u0027 then amounts claimed or returned for internally recorded dealings with branch operations should not be completed",
				Location = "/xbrli:xbrl/tns:InternationalDealings.BranchOperations.Indicator",
				Parameters = new ProcessMessageParameters()
				{
					new ProcessMessageParameter()
					{
						Name = "RuleIdentifier",
						Value = "VR.PRIBEZA.IDS.440080"
					}
				}
			};
			ProcessMessageDocument processMessageDocument1 = processMessageDocument;
			// Parameters list the indicator and IDS161–IDS168 only; values found in the contexts
			// are not included, and absent amounts appear as their type's default.
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS160",
				Value = GetValueOrEmpty(report.IDS160)
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS161",
				Value = report.IDS161.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS162",
				Value = report.IDS162.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS163",
				Value = report.IDS163.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS164",
				Value = report.IDS164.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS165",
				Value = report.IDS165.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS166",
				Value = report.IDS166.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS167",
				Value = report.IDS167.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS168",
				Value = report.IDS168.GetValueOrDefault().ToString()
			});
			response.Add(processMessageDocument1);
		}
	}

	/// <summary>
	/// Raises an error when IDS160 is True, every amount IDS161–IDS168 is absent, and no internally
	/// recorded dealings context holds IDS169 or IDS170. Its data test is the exact negation of
	/// rule 440080's, so the two never both fire.
	/// </summary>
	protected void VRATOIDS440081(List<ProcessMessageDocument> response, IDS2020 report)
	{
		bool? iDS160 = report.IDS160;
		// Any one value breaks the chain of negations; for example, IDS160 True with all
		// report-level amounts absent but one context holding IDS170 = 0 does not raise the error,
		// because HasValue is true for zero.
		if (iDS160.GetValueOrDefault() == true & iDS160.HasValue && !report.IDS161.HasValue && !report.IDS162.HasValue && !report.IDS163.HasValue && !report.IDS164.HasValue && !report.IDS165.HasValue && !report.IDS166.HasValue && !report.IDS167.HasValue && !report.IDS168.HasValue && (report.RPBranchOperationsInternallyRecordedDealingsContextCollection == null || report.RPBranchOperationsInternallyRecordedDealingsContextCollection != null && !report.RPBranchOperationsInternallyRecordedDealingsContextCollection.Any<IDS2020.RPBranchOperationsInternallyRecordedDealingsContext>((IDS2020.RPBranchOperationsInternallyRecordedDealingsContext i) => (i.IDS169.HasValue ? true : i.IDS170.HasValue))))
		{
			ProcessMessageDocument processMessageDocument = new ProcessMessageDocument()
			{
				Code = "CMN.PRIBEZA.IDS.440081",
				Severity = ProcessMessageSeverity.Error,
				Description = "Branch operations information is required",
				LongDescription = "If there is a \u0027True\u0027 response to \u0027Do you have any branch operations (including Australian branch operations if you are a non-resident)?\u0027 then amounts claimed or returned for internally recorded dealings with branch operations must be completed",
				Location = "/xbrli:xbrl/tns:InternationalDealings.BranchOperations.Indicator",
				Parameters = new ProcessMessageParameters()
				{
					new ProcessMessageParameter()
					{
						Name = "RuleIdentifier",
						Value = "VR.PRIBEZA.IDS.440081"
					}
				}
			};
			ProcessMessageDocument processMessageDocument1 = processMessageDocument;
			// The same parameter set as rule 440080 is sent, so here every listed amount shows as
			// its type's default.
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS160",
				Value = GetValueOrEmpty(report.IDS160)
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS161",
				Value = report.IDS161.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS162",
				Value = report.IDS162.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS163",
				Value = report.IDS163.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS164",
				Value = report.IDS164.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS165",
				Value = report.IDS165.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS166",
				Value = report.IDS166.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS167",
				Value = report.IDS167.GetValueOrDefault().ToString()
			});
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS168",
				Value = report.IDS168.GetValueOrDefault().ToString()
			});
			response.Add(processMessageDocument1);
		}
	}

	/// <summary>
	/// Raises an error when any trust exemption context holds IDS214 while IDS213 is anything other
	/// than True, including null.
	/// </summary>
	protected void VRATOIDS440296(List<ProcessMessageDocument> response, IDS2020 report)
	{
		bool? iDS213 = report.IDS213;
		// The ternary inverts "is True", so both False and a missing IDS213 count as failing. For
		// example, IDS213 null plus one context with IDS214 set raises the error, while a null or
		// fully empty context collection never does.
		if ((iDS213.GetValueOrDefault() == true & iDS213.HasValue ? false : true) && report.RPTrustExemptionCodeContextCollection != null && report.RPTrustExemptionCodeContextCollection.Any<IDS2020.RPTrustExemptionCodeContext>((IDS2020.RPTrustExemptionCodeContext i) => i.IDS214.HasValue))
		{
			ProcessMessageDocument processMessageDocument = new ProcessMessageDocument()
			{
				Code = "CMN.PRIBEZA.IDS.440296",
				Severity = ProcessMessageSeverity.Error,
				Description = "Interests in foreign entities question incorrect",
				LongDescription = "If Interests in foreign entities information has been completed for transfers of property, money or services then the response to \u0027During the last three income years, including the current income year, did you directly or indirectly transfer property, money or services to a non-resident trust, where that non-resident trust was still in existence during that income year?\u0027 must be \u0027True\u0027",
				Location = "/xbrli:xbrl/tns:Miscellaneous.TransferPropertyMoneyOrServices.Indicator",
				Parameters = new ProcessMessageParameters()
				{
					new ProcessMessageParameter()
					{
						Name = "RuleIdentifier",
						Value = "VR.PRIBEZA.IDS.440296"
					}
				}
			};
			ProcessMessageDocument processMessageDocument1 = processMessageDocument;
			// Only the indicator is echoed back; the IDS214 values that caused the error are not
			// listed.
			processMessageDocument1.Parameters.Add(new ProcessMessageParameter()
			{
				Name = "IDS213",
				Value = GetValueOrEmpty(report.IDS213)
			});
			response.Add(processMessageDocument1);
		}
	}

	/// <summary>
	/// Raises one error when IDS332Collection holds a repeated value; a single message is added per
	/// call, however many repeats exist.
	/// </summary>
	protected void VRATOIDS440425(List<ProcessMessageDocument> response, IDS2020 report)
	{
		// HasDuplicateValues receives the collection as it stands, without a null check at this
		// level.
		if (HasDuplicateValues(report.IDS332Collection))
		{
			// Unlike the other rules, Location and Parameters are left out of the initialiser and
			// set afterwards, because the location depends on where the duplicate is found.
			ProcessMessageDocument processMessageDocument = new ProcessMessageDocument()
			{
				Code = "CMN.PRIBEZA.IDS.440291",
				Severity = ProcessMessageSeverity.Error,
				Description = "Duplicate derivative code present for derivative transactions",
				LongDescription = "In derivative transactions information the same principal derivative type code has been entered more than once. Each derivative code can only appear once"
			};
			// Location is assembled from the element path followed by an occurrence marker for the
			// repeated entry; the remaining slots are filled below.
			string[] strArrays = new string[] { "/xbrli:xbrl/tns:InternationalDealings.RelatedPartyTransactionType.Code", null, null, null };
			// The result of DuplicateValueIndex is increased by one before OccurrenceIndex formats
			// it, so the marker is numbered one above the index that call returns.
			strArrays[1] = this.OccurrenceIndex(this.DuplicateValueIndex(report.IDS332Collection) + 1);
			strArrays[2] = "";
			strArrays[3] = "";
			processMessageDocument.Location = string.Concat(strArrays);
			ProcessMessageDocument processMessageDocument1 = processMessageDocument;
			// Parameters is assigned a fresh collection holding only the rule identifier; no field
			// values are appended for this rule.
			processMessageDocument1.Parameters = new ProcessMessageParameters()
			{
				new ProcessMessageParameter()
				{
					Name = "RuleIdentifier",
					Value = "VR.PRIBEZA.IDS.440425"
				}
			};
			// As in the other rules, the message is added only when a duplicate was detected.
			response.Add(processMessageDocument1);
		}
	}
  }
}
