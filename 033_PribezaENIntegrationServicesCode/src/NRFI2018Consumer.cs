/*
 * Turns a parsed XBRL document into a flat NRFI2018 record of nullable fields. Consume picks the
 * duration contexts whose segment holds exactly one explicit ReportPartyTypeDimension member
 * ending in ReportingParty. It takes identity and period details from the first of those contexts.
 * It then gathers the non-tuple facts of every matching context into one map keyed by
 * "{namespace}name", looks each known key up and converts its text into a typed field. A fact that
 * is absent or nil leaves its field null. Validation mode only adds a virtual hook, run before
 * extraction, that derived classes can use to append errors.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Pribeza.EN.IntegrationServices.DataContracts;
using Pribeza.EN.IntegrationServices.Metadata;
using Pribeza.EN.IntegrationServices.SBRDocument;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;
using Decoders = Pribeza.EN.IntegrationServices.Common.TypeDecoders;
using DataContracts = Pribeza.EN.IntegrationServices.DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationNRFI
{
	/// <summary>
	/// Holds no instance fields, so one instance can consume any number of documents in turn; the
	/// only shared member is a static Regex.
	/// </summary>
	public class NRFI2018Consumer
	{
		/// <summary>
		/// Trims the input and maps "0" to false and "1" to true through integer conversion;
		/// otherwise bool.TryParse accepts "true" or "false" in any case. Anything else, including
		/// null, yields null rather than throwing. For example, " 1 " trims to "1" and gives true.
		/// </summary>
		private static bool? ToBoolean(string str)
		{
			bool retVal;
			string trimmed = (str ?? "").Trim();
			if (trimmed == "0" || trimmed == "1")
				return Convert.ToBoolean(Convert.ToInt32(trimmed));
			else if (bool.TryParse(trimmed, out retVal))
				return retVal;
			return null;
		}

		/// <summary>
		/// A null value gives an empty string; otherwise bool formats as "True" or "False".
		/// </summary>
		private static string GetValueOrEmpty(bool? val) { return val.HasValue ? val.ToString() : string.Empty; }
		/// <summary>
		/// A non-null date is formatted with the current culture's default pattern.
		/// </summary>
		private static string GetValueOrEmpty(DateTime? val) { return val.HasValue ? val.ToString() : string.Empty; }

		/// <summary>
		/// Builds an XPath-like location for an element by recursing up through its parent tuples
		/// and rooting the path at /xbrli:xbrl. A null element maps to the root itself. For element
		/// x:b at position 0 inside top-level tuple x:t, the call returns "/x:b", the parent call
		/// returns "/xbrli:xbrl/x:t[1]", and together they give "/xbrli:xbrl/x:t[1]/x:b".
		/// </summary>
		private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
		{
			if (null == sbrElement)
				return "/xbrli:xbrl";

			// OccurrenceIndex is zero-based, while XPath positions start at 1.
			int occurrenceIndexCount = sbrElement.OccurrenceIndex + 1;
			string value;

			if (addOccurrenceIndex)
			{
				value = string.Concat("/", sbrElement.NamespacePrefix,
					":", sbrElement.Name, "[", occurrenceIndexCount, "]");
			}
			else
			{
				value = "/" + sbrElement.NamespacePrefix +
					":" + sbrElement.Name;
}

			// Only ancestor tuples are given a position predicate; the element the caller asked
			// about keeps its bare name unless addOccurrenceIndex was passed.
			if (sbrElement.IsInTuple)
			{
				value = DeriveSbrElementLocation(sbrElement.ParentTuple, addOccurrenceIndex: true) + value;
			}
			else
			{
				value = "/xbrli:xbrl" + value;
			}
		
			return value;
		}

		/// <summary>
		/// The integer is turned into its decimal text before matching, so the pattern applies to
		/// digits, with a leading minus sign for negative values. A null value never matches.
		/// </summary>
		private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
		{
			if (!field.HasValue)
				return false;

			return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
		}

		/// <summary>
		/// A null string returns false instead of being passed to Regex.IsMatch.
		/// </summary>
		private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
		{
			if (null == field)
				return false;

			return Regex.IsMatch(field, expression, options);
		}

		/// <summary>
		/// Matches zero or more whitespace characters, so it matches at every position of any
		/// input. A single static instance is shared, which is fine for concurrent matching.
		/// </summary>
		private static Regex StripWhitespace = new Regex(@"\s*");

		/// <summary>
		/// Parses with the current culture and returns DateTime.MinValue for null or unparseable
		/// text instead of throwing.
		/// </summary>
		public DateTime AsDate(string dateAsString)
		{
			DateTime date = DateTime.MinValue;
			DateTime parsedDate;
			if (DateTime.TryParse(dateAsString, out parsedDate))
			{
				date = parsedDate;
			}
			return date;
		}

		/// <summary>
		/// Runs without validation and discards the error list, so callers get only the extracted
		/// record.
		/// </summary>
		public NRFI2018 Consume(SBRDocument sbrDocument)
		{
			List<ProcessMessageDocument> errors;
			return Consume(sbrDocument, validationMode: false, errors: out errors);
		}

		/// <exclude />
		protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, SBRElement> populatedReportElementsMap, SBRContext[] contextArray, List<ProcessMessageDocument> errors) { }

		/// <exclude />
		public NRFI2018 Consume(SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
		{
			// The errors list is always created here, so callers receive a non-null list even when
			// nothing is reported.
			NRFI2018 result = new NRFI2018();
			errors = new List<ProcessMessageDocument>();
			// The array order follows the ContextsMap value order, and the one-based occurrence
			// indexes below are positions in this array.
			SBRContext[] contextArray = sbrDocument.ContextsMap.Values.ToArray();
			// A null child-element map is replaced by an empty one so the validation hook never
			// receives null.
			IDictionary<string, SBRElement> populatedReportElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
			if (validationMode)
				ValidateUnsupportedRules(sbrDocument, populatedReportElementsMap, contextArray, errors);

			SBRContext context = null;
			IList<SBRElement> sbrElementList = null;
			IList<SBRElement> occurrences = null;

			// The query is deferred, so each Count, First, Last and ElementAt call below re-runs
			// this filter over contextArray. The dimension and domain are matched only on the text
			// after the closing brace, so any namespace is accepted.
			var contextQuery =
				from c in contextArray
				where null != c.Period && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && null != c.Segment && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1
					&& c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                    && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty"))
				select c;

			Dictionary<string, IList<SBRElement>> elementsMap = new Dictionary<string, IList<SBRElement>>();

			// When no context qualifies, the defaults are returned unchanged: RPExists false,
			// counts zero and every fact field null.
			if (null != contextQuery && contextQuery.Count() > 0)
			{
				context = contextQuery.First();

				result.RPId = context.Id;
				result.RPIdentifier = context.EntityIdentifier;
				result.RPIdentifierScheme = context.EntityScheme;
				result.RPCount = contextQuery.Count();
				result.RPExists = true;
				// For contexts [A, RP1, B, RP2], RPCount is 2, RPOccurrenceIndex is 2 and
				// RPLastOccurrenceIndex is 4.
				result.RPOccurrenceIndex = Array.IndexOf(contextArray, context) + 1;
				result.RPLastOccurrenceIndex = Array.IndexOf(contextArray, contextQuery.Last()) + 1;

				// The TFN copy is made only when the scheme equals this exact string; any other
				// scheme leaves RPIdentifierTFN null.
				if (result.RPIdentifierScheme == "http://www.pribeza.gov.au/tfn") result.RPIdentifierTFN = result.RPIdentifier;
				// The cast holds because the query admits only Duration periods.
				result.RPStartDate = ((SBRDurationPeriod)context.Period).DurationStartAsDateObject;
				result.RPEndDate = ((SBRDurationPeriod)context.Period).DurationEndAsDateObject;

				// The map is created once for all matching contexts and is not cleared inside the
				// loop. Facts from every matching context therefore build up under the same keys,
				// in context order.
				elementsMap = new Dictionary<string, IList<SBRElement>>();

				int contextQueryIndex = 0;
				while (contextQueryIndex < contextQuery.Count())
				{
					context = contextQuery.ElementAt(contextQueryIndex);
					sbrElementList = sbrDocument.ElementsByContextId[context.Id];

					if (sbrElementList != null)
					{
						//Traverse Facts contained within the relevant ReportingParty fragment
						int sbrElementListIndex = 0;
						while(sbrElementListIndex < sbrElementList.Count())
						{
							SBRElement sbrElement = sbrElementList[sbrElementListIndex];
							if (null == sbrElement || sbrElement.IsInTuple)
							{
								sbrElementListIndex++;
								continue; // fact with nil content, continue...
							}

							// Keys use the "{namespace}name" form that every lookup below relies
							// on. Repeated facts with the same key are appended, keeping their
							// document order.
							if (elementsMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
							{
								elementsMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
							}
							else
							{
								elementsMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() { sbrElement });
							}

							sbrElementListIndex++;
						}
					}

					//Capture InputParameter Data...
					result.NRFI29 = result.RPStartDate;
					result.NRFI30 = result.RPEndDate;
					result.NRFI31 = result.RPIdentifier;

					//Capture Reported Facts...
					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}AddressDetails.Country.Code", out occurrences))
					{
						// The list is rebuilt on each pass. Because the map keeps earlier
						// contexts' facts, the final list after the last pass covers the elements
						// of all matching contexts.
						result.NRFI1Collection = new List<string>();
						try
						{
							foreach (SBRElement element in occurrences)
							{
								var array = element.Occurrences;
								if (array != null)
								{
									foreach (SBRElement instance in array)
									{
										// Nil instances are left out, so a present but all-nil
										// fact yields an empty list rather than null.
										if (!instance.IsNil) result.NRFI1Collection.Add(instance.Value);
									}
								}
							}
						}
						catch (Exception){}	//Do Nothing, Continue Processing...
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}PersonDemographicDetails.Occupation.Description", out occurrences))
					{
						// Only the first mapped occurrence is used. Since later contexts only
						// append to the list, the earliest fact wins, and later passes reassign
						// the same value.
						if (!occurrences[0].IsNil) result.NRFI33 = occurrences[0].Value;
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}PersonDemographicDetails.Occupation.Code", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI2 = occurrences[0].Value;
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}IncomeTax.NonResidentAssessment.Code", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI3 = occurrences[0].Value;
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}InternationalDealings.ForeignIncomeGross.Amount", out occurrences))
					{
						// Int32.Parse and DateTime.Parse use the current culture, while amounts
						// are parsed with the invariant culture. All of them throw on malformed
						// text. A single bad value aborts the whole Consume call, unlike the
						// guarded country list.
						if (!occurrences[0].IsNil) result.NRFI4 = Decimal.Parse(occurrences[0].Value, CultureInfo.InvariantCulture);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Identifiers.TaxIdentificationNumber.Identifier", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI5 = occurrences[0].Value;
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Residency.TaxPurposesCountry.Code", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI6 = occurrences[0].Value;
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Report.TargetFinancial.Year", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI7 = Int32.Parse(occurrences[0].Value);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Period.Start.Date", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI8 = DateTime.Parse(occurrences[0].Value);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Period.End.Date", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI9 = DateTime.Parse(occurrences[0].Value);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}InternationalDealings.ForeignEmploymentIncomePaymentSummary.Amount", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI10 = Decimal.Parse(occurrences[0].Value, CultureInfo.InvariantCulture);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Income.SalaryOrWages.Amount", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI11 = Decimal.Parse(occurrences[0].Value, CultureInfo.InvariantCulture);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Remuneration.EmploymentAllowances.Amount", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI12 = Decimal.Parse(occurrences[0].Value, CultureInfo.InvariantCulture);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Payment.Government.Amount", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI13 = Decimal.Parse(occurrences[0].Value, CultureInfo.InvariantCulture);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Payment.Taxable.Amount", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI14 = Decimal.Parse(occurrences[0].Value, CultureInfo.InvariantCulture);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Income.Net.Amount", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI15 = Decimal.Parse(occurrences[0].Value, CultureInfo.InvariantCulture);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Income.PersonalServicesIncome.Total.Amount", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI16 = Decimal.Parse(occurrences[0].Value, CultureInfo.InvariantCulture);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Income.Interest.Gross.Amount", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI17 = Decimal.Parse(occurrences[0].Value, CultureInfo.InvariantCulture);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Income.DividendsTotal.Amount", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI18 = Decimal.Parse(occurrences[0].Value, CultureInfo.InvariantCulture);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}InternationalDealings.ForeignSourceCompanyIncomeOther.Amount", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI19 = Decimal.Parse(occurrences[0].Value, CultureInfo.InvariantCulture);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Capital.Gains.Total.Amount", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI20 = Decimal.Parse(occurrences[0].Value, CultureInfo.InvariantCulture);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}InternationalDealings.ForeignRent.Amount", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI21 = Decimal.Parse(occurrences[0].Value, CultureInfo.InvariantCulture);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}InternationalDealings.ForeignEmploymentIncomeOther.Amount", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI22 = Decimal.Parse(occurrences[0].Value, CultureInfo.InvariantCulture);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Expense.DeductionsTotal.Amount", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI23 = Decimal.Parse(occurrences[0].Value, CultureInfo.InvariantCulture);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Expense.DepreciationAllowableDeduction.Amount", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI24 = Decimal.Parse(occurrences[0].Value, CultureInfo.InvariantCulture);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}IncomeTax.Deduction.InterestDividendClaimed.Amount", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI25 = Decimal.Parse(occurrences[0].Value, CultureInfo.InvariantCulture);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}IncomeTax.Deduction.ForeignPensionAnnuityIncomeUndeductedPurchasePrice.Amount", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI26 = Decimal.Parse(occurrences[0].Value, CultureInfo.InvariantCulture);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}IncomeTax.Deduction.SuperannuationContribution.Amount", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI27 = Decimal.Parse(occurrences[0].Value, CultureInfo.InvariantCulture);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Expense.DeductibleOtherTotal.Amount", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI28 = Decimal.Parse(occurrences[0].Value, CultureInfo.InvariantCulture);
					}

					if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Tax.Losses.Deducted.Amount", out occurrences))
					{
						if (!occurrences[0].IsNil) result.NRFI32 = Decimal.Parse(occurrences[0].Value, CultureInfo.InvariantCulture);
					}
					// Advances to the next matching context; each pass repeats every lookup
					// against the grown map.
					contextQueryIndex++;
				}

			}
			// The fields stay null when their facts are missing, even when a matching context
			// exists.
			return result;
		}
	}

	/// <summary>
	/// A plain record of public fields filled by NRFI2018Consumer.Consume. The RP fields describe
	/// the matching reporting-party contexts, and null in any fact field means the fact was absent
	/// or nil.
	/// </summary>
	public class NRFI2018
	{
		public string RPId = null;
		public bool RPExists = false;
		public int RPCount = 0;
		public int RPOccurrenceIndex = 0;
		public int RPLastOccurrenceIndex = 0;
		public string RPIdentifier = null;
		public string RPIdentifierScheme = null;
		public string RPIdentifierTFN = null;
		public DateTime? RPStartDate = null;
		public DateTime? RPEndDate = null;
		/// <summary>
		/// NRFI29, NRFI30 and NRFI31 repeat RPStartDate, RPEndDate and RPIdentifier, and are set
		/// only when a matching context exists.
		/// </summary>
		public DateTime? NRFI29 = null;
		public DateTime? NRFI30 = null;
		public string NRFI31 = null;
		/// <summary>
		/// Null when no country-code fact exists; an empty list when every instance was nil.
		/// </summary>
		public List<string> NRFI1Collection = null;
		public string NRFI33 = null;
		public string NRFI2 = null;
		public string NRFI3 = null;
		public decimal? NRFI4 = null;
		public string NRFI5 = null;
		public string NRFI6 = null;
		/// <summary>
		/// Parsed with Int32.Parse, so text that is not an integer makes Consume throw instead of
		/// leaving this null.
		/// </summary>
		public int? NRFI7 = null;
		public DateTime? NRFI8 = null;
		public DateTime? NRFI9 = null;
		public decimal? NRFI10 = null;
		public decimal? NRFI11 = null;
		public decimal? NRFI12 = null;
		public decimal? NRFI13 = null;
		public decimal? NRFI14 = null;
		public decimal? NRFI15 = null;
		public decimal? NRFI16 = null;
		public decimal? NRFI17 = null;
		public decimal? NRFI18 = null;
		public decimal? NRFI19 = null;
		public decimal? NRFI20 = null;
		public decimal? NRFI21 = null;
		public decimal? NRFI22 = null;
		public decimal? NRFI23 = null;
		public decimal? NRFI24 = null;
		public decimal? NRFI25 = null;
		public decimal? NRFI26 = null;
		public decimal? NRFI27 = null;
		public decimal? NRFI28 = null;
		public decimal? NRFI32 = null;
	}

}
