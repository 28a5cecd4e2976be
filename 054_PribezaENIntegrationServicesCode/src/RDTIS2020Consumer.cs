/*
 * Builds an RDTIS2020 object from a parsed XBRL-style SBRDocument. Consume picks contexts from the
 * document's context map by period type and dimension members. It groups each picked context's
 * facts under "{namespace}name" keys and copies the first fact for each known key into a numbered
 * RDTIS field, parsing amounts with decimal.Parse and flags with ToBoolean. Five context groups
 * are handled in a fixed order: reporting party, group members, Australian concession, foreign
 * concession and previous year. Each group has its own lookup map and its own target fields, while
 * the static formatting, location and regex helpers stand apart from Consume.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Pribeza.EN.IntegrationServices;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationRDTIS
{
	/// <summary>
	/// Holds no instance state: every helper is static and Consume builds a fresh RDTIS2020 on each
	/// call, so one instance can be reused across documents.
	/// </summary>
	public class RDTIS2020Consumer
	{
		/// <summary>
		/// Reads a flag from text. Surrounding whitespace is trimmed and null is treated as empty,
		/// then "1" gives true and "0" gives false through an integer conversion. Otherwise
		/// bool.TryParse accepts "true" or "false" in any letter case, so "False" gives false.
		/// Anything else, including empty input or "yes", gives null, and the caller stores that
		/// null as is.
		/// </summary>
		private static bool? ToBoolean(string str)
		{
			bool result;
			string trimmed = (str ?? "").Trim();
			// The digit forms are tested before TryParse because bool.TryParse rejects "0" and
			// "1".
			if (trimmed == "0" || trimmed == "1")
			{
				return Convert.ToBoolean(Convert.ToInt32(trimmed));
			}
			if (bool.TryParse(trimmed, out result))
			{
				return result;
			}
			return null;
		}

		/// <summary>
		/// Renders a nullable flag as lower-case text, so true becomes "true" rather than bool's
		/// "True". A missing value gives an empty string, never null.
		/// </summary>
		private static string GetValueOrEmpty(bool? val)
		{
			if (!val.HasValue)
			{
				return string.Empty;
			}
			return val.ToString().ToLower();
		}

		/// <summary>
		/// Keeps only the date part as zero-padded year-month-day and drops any time of day; a
		/// missing value gives an empty string.
		/// </summary>
		private static string GetValueOrEmptyDate(DateTime? val)
		{
			if (!val.HasValue)
			{
				return string.Empty;
			}
			return val.Value.ToString("yyyy-MM-dd");
		}

		/// <summary>
		/// Writes year-month-day, a literal T, 24-hour time and a literal Z. The value is formatted
		/// as stored with no conversion to UTC, so the trailing Z is only appended text, whatever
		/// kind of time the DateTime holds.
		/// </summary>
		private static string GetValueOrEmptyDateTime(DateTime? val)
		{
			if (!val.HasValue)
			{
				return string.Empty;
			}
			return val.Value.ToString("yyyy-MM-ddTHH:mm:ssZ");
		}

		/// <summary>
		/// Normalises a date given as text: anything DateTime.TryParse accepts under the current
		/// culture is re-emitted as year-month-day. Blank input gives an empty string, and
		/// non-blank text that does not parse comes back unchanged, so the result is not guaranteed
		/// to be a date.
		/// </summary>
		private static string GetValueOrEmptyDate(string val)
		{
			DateTime parsed;
			if (DateTime.TryParse(val, out parsed))
			{
				return parsed.ToString("yyyy-MM-dd");
			}
			// Reached only when parsing failed, so whitespace-only input maps to empty instead of
			// being passed through.
			if (string.IsNullOrWhiteSpace(val))
			{
				return string.Empty;
			}
			return val;
		}

		/// <summary>
		/// Uses the same order of checks as the text date overload but keeps the time of day in the
		/// T-and-Z layout of the DateTime? overload; unparseable non-blank text passes through
		/// unchanged.
		/// </summary>
		private static string GetValueOrEmptyDateTime(string val)
		{
			DateTime parsed;
			if (DateTime.TryParse(val, out parsed))
			{
				return parsed.ToString("yyyy-MM-ddTHH:mm:ssZ");
			}
			if (string.IsNullOrWhiteSpace(val))
			{
				return string.Empty;
			}
			return val;
		}

		/// <summary>
		/// Collapses null, empty and whitespace-only text to an empty string. Any other text,
		/// including text with leading or trailing spaces, is returned untouched.
		/// </summary>
		private static string GetValueOrEmpty(string val)
		{
			if (string.IsNullOrWhiteSpace(val))
			{
				return string.Empty;
			}
			return val;
		}

		/// <summary>
		/// A missing value gives an empty string. Otherwise decimal's own ToString is used, which
		/// keeps trailing zeros held in the value's scale (1.50m gives "1.50") and follows the
		/// current culture's decimal separator.
		/// </summary>
		private static string GetValueOrEmpty(decimal? val)
		{
			if (!val.HasValue)
			{
				return string.Empty;
			}
			return val.ToString();
		}

		/// <summary>
		/// Integer counterpart of the decimal overload: a missing value gives an empty string, and
		/// any other value gives its plain ToString text.
		/// </summary>
		private static string GetValueOrEmpty(int? val)
		{
			if (!val.HasValue)
			{
				return string.Empty;
			}
			return val.ToString();
		}

		/// <summary>
		/// Builds a slash-separated path from the document root down to an element, recursing
		/// through ParentTuple so each enclosing tuple appears before its child. Enclosing tuples
		/// always get a one-based index, OccurrenceIndex + 1, while the element itself gets one
		/// only when addOccurrenceIndex is true. Example: element "a" with prefix "p" inside tuple
		/// "t" (prefix "p", OccurrenceIndex 0, not itself in a tuple) gives
		/// "/xbrli:xbrl/p:t[1]/p:a".
		/// </summary>
		private static string DeriveSbrElementLocation(Au.Gov.Sbr.Xbrl.Metadata.SBRElement sbrElement, bool addOccurrenceIndex = false)
		{
			// A null element, including a null ParentTuple reached by recursion, yields only the
			// root segment, which ends the recursion with a path rooted at the xbrl element.
			if (sbrElement == null)
			{
				return "/xbrli:xbrl";
			}
			// OccurrenceIndex is treated as zero-based; adding one gives the one-based form
			// written inside the square brackets.
			int occurrenceIndex = sbrElement.OccurrenceIndex + 1;
			string location;
			if (addOccurrenceIndex)
			{
				location = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + occurrenceIndex + "]";
			}
			else
			{
				location = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;
			}
			// Elements outside any tuple sit directly under the root, so the root segment is
			// prefixed here. Tuple members get their prefix from the recursive call instead.
			if (sbrElement.IsInTuple)
			{
				location = DeriveSbrElementLocation(sbrElement.ParentTuple, true) + location;
			}
			else
			{
				location = "/xbrli:xbrl" + location;
			}
			return location;
		}

		/// <summary>
		/// Tests a nullable integer against a pattern by matching its decimal text, so 2020 against
		/// ^\d{4}$ is true. A missing value never matches, even a pattern that would accept empty
		/// text.
		/// </summary>
		private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
		{
			if (!field.HasValue)
			{
				return false;
			}
			return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
		}

		/// <summary>
		/// Null text returns false without running the pattern, even for one such as ^$ that empty
		/// text would satisfy. Non-null text goes straight to Regex.IsMatch with the given options.
		/// </summary>
		private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
		{
			if (field == null)
			{
				return false;
			}
			return Regex.IsMatch(field, expression, options);
		}

		/// <summary>
		/// Parses with DateTime.TryParse and returns DateTime.MinValue when that fails, including
		/// for null input. A caller therefore cannot tell an unreadable date from a real MinValue
		/// date.
		/// </summary>
		public DateTime AsDate(string dateAsString)
		{
			DateTime result = DateTime.MinValue;
			DateTime parsed;
			if (DateTime.TryParse(dateAsString, out parsed))
			{
				result = parsed;
			}
			return result;
		}

		/// <summary>
		/// Runs the full Consume with validation off and discards the error list, so
		/// ValidateUnsupportedRules is never called on this path.
		/// </summary>
		public RDTIS2020 Consume(Au.Gov.Sbr.Xbrl.Document.SBRDocument sbrDocument)
		{
			List<ProcessMessageDocument> errors;
			return Consume(sbrDocument, false, out errors);
		}
		/// <summary>
		/// Hook that Consume calls only in validation mode, before any context is read. It does
		/// nothing here; an overriding class can append to the errors list, which Consume then
		/// hands back through its out parameter.
		/// </summary>
		protected virtual void ValidateUnsupportedRules(Au.Gov.Sbr.Xbrl.Document.SBRDocument sbrDocument, IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedReportElementsMap, Au.Gov.Sbr.Xbrl.Metadata.SBRContext[] contextArray, List<ProcessMessageDocument> errors)
		{
		}
		
		/// <summary>
		/// Matches any run of whitespace, including the empty run, so Replace with an empty string
		/// strips every whitespace character from the text.
		/// </summary>
		private static Regex StripWhitespace = new Regex(@"\s*");
		/// <summary>
		/// Makes five passes over the context list, one per context group; each pass filters
		/// contexts by a duration period and dimension members, then copies facts into fields. A
		/// field is set only when its fact is present and not nil, and absent facts leave the field
		/// at its default. Numeric facts go through decimal.Parse, which throws on text it cannot
		/// read, and that exception leaves Consume rather than landing in errors.
		/// </summary>
		public RDTIS2020 Consume(Au.Gov.Sbr.Xbrl.Document.SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
		{
			var pribeza_RDTIS2020 = new RDTIS2020();
			errors = new List<ProcessMessageDocument>();
			// Contexts are taken in the order the ContextsMap values enumerate. Every occurrence
			// index computed below is a one-based position in this array.
			Au.Gov.Sbr.Xbrl.Metadata.SBRContext[] contextArray = sbrDocument.ContextsMap.Values.ToArray();
			// A document without a populated child map gets an empty one, so the later TryGetValue
			// lookups miss instead of failing on null.
			IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedReportElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

			// Validation sees the raw document before any field is filled. Consumption carries on
			// whatever errors it adds.
			if (validationMode)
			{
				ValidateUnsupportedRules(sbrDocument, populatedReportElementsMap, contextArray, errors);
			}

			#region context "RPContext" processing logic
			Au.Gov.Sbr.Xbrl.Metadata.SBRElement occurrenceModelElement = null;
			IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleModelElementCollection = null;
			IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> RPContextArray = null;
			Au.Gov.Sbr.Xbrl.Metadata.SBRContext RPCurrentContext = null;
			// Reporting-party contexts need a duration period and exactly one dimension: an
			// explicit ReportPartyTypeDimension whose domain ends with ReportingParty. The cast to
			// SBRExplicitDimensionDomain runs only after the Explicit type test passes, because &&
			// stops early. Contexts with a second dimension, such as a concession type, go to
			// later groups instead.
			RPContextArray = contextArray.Where(c => c.Period != null && c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1 && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty"))).ToList();
			Dictionary<string, IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>> elementsByQnameMapRPContext = new Dictionary<string, IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			// When no context matched, the whole group is skipped, so RPExists, the header fields
			// and every RP-sourced field stay untouched.
			if (RPContextArray != null && RPContextArray.Count() > 0)
			{
				RPCurrentContext = RPContextArray.First();
				
				// The Id, identifier, scheme and dates describe the first matching context only;
				// RPCount and RPLastOccurrenceIndex cover all matches.
				pribeza_RDTIS2020.RPId = RPCurrentContext.Id;
				pribeza_RDTIS2020.RPIdentifier = RPCurrentContext.EntityIdentifier;
				pribeza_RDTIS2020.RPIdentifierScheme = RPCurrentContext.EntityScheme;
				pribeza_RDTIS2020.RPCount = RPContextArray.Count();
				pribeza_RDTIS2020.RPExists = true;
				// Example: with matches at positions 0 and 3 of contextArray, RPOccurrenceIndex is
				// 1, RPLastOccurrenceIndex is 4 and RPCount is 2.
				pribeza_RDTIS2020.RPOccurrenceIndex = Array.IndexOf(contextArray, RPCurrentContext) + 1;
				pribeza_RDTIS2020.RPLastOccurrenceIndex = Array.IndexOf(contextArray, RPContextArray.Last()) + 1;

				
				// The identifier is copied into RPIdentifierTFN only on an exact, case-sensitive
				// match of the scheme string; any other scheme leaves it unset.
				if (pribeza_RDTIS2020.RPIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
				{
					pribeza_RDTIS2020.RPIdentifierTFN = pribeza_RDTIS2020.RPIdentifier;
				}
				// The cast relies on the filter having already required a Duration period type;
				// both dates come from the first matching context.
				pribeza_RDTIS2020.RPStartDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod)RPCurrentContext.Period).DurationStartAsDateObject;
				pribeza_RDTIS2020.RPEndDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod)RPCurrentContext.Period).DurationEndAsDateObject;
				
				// The map is created once before the loop, so it gathers facts from every matching
				// context in turn. Each lookup below reads index 0, which is the fact from the
				// earliest context that carried that name. With several RP contexts the fields are
				// reassigned on every pass but keep that earliest value.
				elementsByQnameMapRPContext = new Dictionary<string, IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
				for (int j = 0; j < RPContextArray.Count(); j++) 
				{
					RPCurrentContext = RPContextArray.ElementAt(j);
					// Looks up this context's facts by its Id. A null list is tolerated below and
					// simply adds nothing.
					IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> reportElements = sbrDocument.ElementsByContextId[RPCurrentContext.Id];
					
					#region elementsByQnameMap ClassContext dictionary
					if (reportElements != null)
					{
						for (int i = 0; i < reportElements.Count(); i++)
						{
							Au.Gov.Sbr.Xbrl.Metadata.SBRElement reportElement = reportElements[i];
							// Facts inside tuples are kept out of this map, so only top-level
							// facts reach the RP fields. Facts sharing one name are stored
							// together in arrival order.
							if (reportElement != null && !reportElement.IsInTuple)
							{
								// Keys take the form "{namespace}name" to match the literal keys
								// used by the lookups that follow.
								if (elementsByQnameMapRPContext.ContainsKey("{" + reportElement.Namespace + "}" + reportElement.Name))
								{
									elementsByQnameMapRPContext["{" + reportElement.Namespace + "}" + reportElement.Name].Add(reportElement);
								}
								else
								{
									elementsByQnameMapRPContext.Add("{" + reportElement.Namespace + "}" + reportElement.Name,
										new List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> { reportElement });
								}
							}
						}
					}
					#endregion
		
					
		
					// Each block below follows one pattern: find the name, skip it if its first
					// fact is nil, then convert that fact's Value into the numbered field. Only
					// index 0 is read, so later duplicates are ignored.
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Report.Amendment.Indicator", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							// ToBoolean turns unrecognised text into null, so a present but
							// unreadable flag sets RDTIS1 to null rather than throwing.
							pribeza_RDTIS2020.RDTIS1 = ToBoolean(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Identifiers.InnovationRegistrationNumber.Identifier", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS2 = tupleModelElementCollection[0].Value;
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.ResearchAndDevelopmentAccountingExpenditureAddBack.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							// decimal.Parse uses the current culture and default number styles,
							// which allow a sign, thousands separators and a decimal point but no
							// exponent. "1234.50" parses under a culture whose separator is ".";
							// exponent notation would throw.
							pribeza_RDTIS2020.RDTIS3 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					// The same allocated-total element also feeds RDTIS22 and RDTIS23 from the
					// concession-type contexts. Here it comes from the plain reporting-party
					// context into RDTIS24.
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.AllocatedTotal.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS24 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Income.ResearchAndDevelopment.FeedstockRevenueTotal.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS25 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.FeedstockInput.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS26 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Income.ResearchAndDevelopment.FeedstockNet.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS27 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}ResearchAndDevelopment.GovernmentGrantsAndRecoupments.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS28 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.RecoupmentRelated.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS29 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.GrantRelated.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS30 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ResearchAndDevelopment.GovernmentGrantsRecoupmentsClawback.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS31 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.AssociatesUnpaid.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS32 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.AssociatesClaimed.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS33 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.AssociatesNotClaimed.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS34 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.AssociatesCarriedForward.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS35 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ExemptEntityOwnership.Indicator", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS36 = ToBoolean(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.AggregatedTurnoverAtOrAboveThreshold.Indicator", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS37 = ToBoolean(tupleModelElementCollection[0].Value);
						}
					}
		
					// This entity turnover element is also read per group member into RDTIS42;
					// this copy comes from the reporting-party context.
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ResearchAndDevelopment.TaxOffsetEntityTurnover.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS38 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ResearchAndDevelopment.TaxOffsetAdditionalEntitiesTurnover.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS52 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ResearchAndDevelopment.TaxOffsetTurnoverExclusion.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS43 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ResearchAndDevelopment.TaxOffsetTurnoverTotal.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS44 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ResearchAndDevelopment.TaxOffsetNotionalRefundable.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS45 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ResearchAndDevelopment.TaxOffsetRefundable.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS46 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ResearchAndDevelopment.NotionalDeductionsClinicalTrials.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS53 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ResearchAndDevelopment.TaxOffsetRefundableToNonRefundableConverted.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS54 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ResearchAndDevelopment.TaxOffsetNotionalNonRefundable.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS47 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ResearchAndDevelopment.TaxOffsetNonRefundable.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS48 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.Total.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS58 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Miscellaneous.ResearchAndDevelopmentIntensity.Rate", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS59 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Income.ResearchAndDevelopment.BalancingAdjustment.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS55 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Income.ResearchAndDevelopment.Clawback.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS56 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.AdjustmentBalance.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS57 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
		
				}	//end RPContextArray loop
			}
			#endregion
		
			#region context "GMContext" processing logic
			// These two out-variables are shared by every group, so each group resets them before
			// its own lookups.
			occurrenceModelElement = null;
			tupleModelElementCollection = null;
			IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> GMContextArray = null;
			Au.Gov.Sbr.Xbrl.Metadata.SBRContext GMCurrentContext = null;
			// Group-member contexts use the same one-dimension rule as the reporting party but
			// with a GroupMember domain. Any number of them may appear, and each becomes its own
			// entry.
			GMContextArray = contextArray.Where(c => c.Period != null && c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1 && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}GroupMember"))).ToList();
			Dictionary<string, IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>> elementsByQnameMapGMContext = new Dictionary<string, IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			if (GMContextArray != null && GMContextArray.Count() > 0)
			{
				// The collection is created only when at least one group-member context exists;
				// otherwise it is left untouched rather than set to an empty list.
				pribeza_RDTIS2020.GMContextCollection = new List<RDTIS2020.GMContext>();
				for (int j = 0; j < GMContextArray.Count(); j++) 
				{
					GMCurrentContext = GMContextArray.ElementAt(j);
					
					// Each context gets a new GMContext that is added before it is filled, so list
					// order follows contextArray order. Count and LastOccurrenceIndex repeat the
					// group-wide values on every entry.
					var groupMemberContext = new RDTIS2020.GMContext();
					pribeza_RDTIS2020.GMContextCollection.Add(groupMemberContext);
					
					groupMemberContext.Id = GMCurrentContext.Id;
					groupMemberContext.Identifier = GMCurrentContext.EntityIdentifier;
					groupMemberContext.IdentifierScheme = GMCurrentContext.EntityScheme;
					groupMemberContext.Count = GMContextArray.Count();
					groupMemberContext.Exists = true;
					groupMemberContext.OccurrenceIndex = Array.IndexOf(contextArray, GMCurrentContext) + 1;
					groupMemberContext.LastOccurrenceIndex = Array.IndexOf(contextArray, GMContextArray.Last()) + 1;
		
					
					// IdentifierID is filled only on an exact scheme match; with any other scheme
					// only Identifier holds the value.
					if (groupMemberContext.IdentifierScheme == @"http://www.sbr.gov.au/id")
					{
						groupMemberContext.IdentifierID = groupMemberContext.Identifier;
					}
					groupMemberContext.StartDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod)GMCurrentContext.Period).DurationStartAsDateObject;
					groupMemberContext.EndDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod)GMCurrentContext.Period).DurationEndAsDateObject;
					
					// Unlike the reporting-party groups, this map is rebuilt for every context, so
					// each member's fields come only from its own facts.
					elementsByQnameMapGMContext = new Dictionary<string, IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
					IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> reportElements = sbrDocument.ElementsByContextId[GMCurrentContext.Id];
					
					#region elementsByQnameMap ClassContext dictionary
					if (reportElements != null)
					{
						for (int i = 0; i < reportElements.Count(); i++)
						{
							Au.Gov.Sbr.Xbrl.Metadata.SBRElement reportElement = reportElements[i];
							// There is no IsInTuple filter here, so facts held inside tuples also
							// enter the map and can be found by the name lookups below.
							if (reportElement != null)
							{
								if (elementsByQnameMapGMContext.ContainsKey("{" + reportElement.Namespace + "}" + reportElement.Name))
								{
									elementsByQnameMapGMContext["{" + reportElement.Namespace + "}" + reportElement.Name].Add(reportElement);
								}
								else
								{
									elementsByQnameMapGMContext.Add("{" + reportElement.Namespace + "}" + reportElement.Name,
										new List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> { reportElement });
								}
							}
						}
					}
					#endregion
		
					
					// The presence test uses the document-wide populated map, not this context's
					// facts. Once any OrganisationNameDetails exists in the document, every group
					// member gets the collection flags, and the count is the document-wide number
					// of occurrences.
					if (populatedReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}OrganisationNameDetails", out occurrenceModelElement))
					{
						IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> occurrences = occurrenceModelElement.Occurrences;
						
						if (occurrences != null)
						{
							groupMemberContext.OrganisationNameDetailsCollectionExists = true;
							groupMemberContext.OrganisationNameDetailsCollectionCount = occurrences.Count();
						
							IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> occurrenceChildElementsMap = occurrences.ElementAt(0).PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

							// The three name fields are then read from this context's own map,
							// first fact per name. A member whose context lacks those facts keeps
							// them unset even though its collection flags are true.
							if (elementsByQnameMapGMContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}OrganisationNameDetails.OrganisationalNameType.Code", out tupleModelElementCollection))
							{
								if (!tupleModelElementCollection[0].IsNil)
								{
									groupMemberContext.RDTIS39 = tupleModelElementCollection[0].Value;
								}
							}
		
							if (elementsByQnameMapGMContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}OrganisationNameDetails.Currency.Code", out tupleModelElementCollection))
							{
								if (!tupleModelElementCollection[0].IsNil)
								{
									groupMemberContext.RDTIS40 = tupleModelElementCollection[0].Value;
								}
							}
		
							if (elementsByQnameMapGMContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}OrganisationNameDetails.OrganisationalName.Text", out tupleModelElementCollection))
							{
								if (!tupleModelElementCollection[0].IsNil)
								{
									groupMemberContext.RDTIS41 = tupleModelElementCollection[0].Value;
								}
							}
						}
					}
		
					// The identifier and turnover facts sit outside the name block, so they are
					// read whether or not any organisation name details exist.
					if (elementsByQnameMapGMContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Identifiers.TaxFileNumber.Identifier", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							groupMemberContext.RDTIS60 = tupleModelElementCollection[0].Value;
						}
					}
		
					if (elementsByQnameMapGMContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ResearchAndDevelopment.TaxOffsetEntityTurnover.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							groupMemberContext.RDTIS42 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
		
				}	//end GMContextArray loop
			}
			#endregion
		
			#region context "RPCTAUSContext" processing logic
			occurrenceModelElement = null;
			tupleModelElementCollection = null;
			IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> RPCTAUSContextArray = null;
			Au.Gov.Sbr.Xbrl.Metadata.SBRContext RPCTAUSCurrentContext = null;
			// Australian concession contexts need exactly two dimensions: the ReportingParty
			// member and an explicit ConcessionTypeDimension whose domain ends with Australian.
			// The two Any tests check different dimensions, so both must be present.
			RPCTAUSContextArray = contextArray.Where(c => c.Period != null && c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ConcessionTypeDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Australian")))).ToList();
			Dictionary<string, IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>> elementsByQnameMapRPCTAUSContext = new Dictionary<string, IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			// Header fields and occurrence indexes follow the same first-and-last rule as the
			// reporting-party group, written to RPCTAUS-prefixed fields.
			if (RPCTAUSContextArray != null && RPCTAUSContextArray.Count() > 0)
			{
				RPCTAUSCurrentContext = RPCTAUSContextArray.First();
				
				pribeza_RDTIS2020.RPCTAUSId = RPCTAUSCurrentContext.Id;
				pribeza_RDTIS2020.RPCTAUSIdentifier = RPCTAUSCurrentContext.EntityIdentifier;
				pribeza_RDTIS2020.RPCTAUSIdentifierScheme = RPCTAUSCurrentContext.EntityScheme;
				pribeza_RDTIS2020.RPCTAUSCount = RPCTAUSContextArray.Count();
				pribeza_RDTIS2020.RPCTAUSExists = true;
				pribeza_RDTIS2020.RPCTAUSOccurrenceIndex = Array.IndexOf(contextArray, RPCTAUSCurrentContext) + 1;
				pribeza_RDTIS2020.RPCTAUSLastOccurrenceIndex = Array.IndexOf(contextArray, RPCTAUSContextArray.Last()) + 1;

				
				if (pribeza_RDTIS2020.RPCTAUSIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
				{
					pribeza_RDTIS2020.RPCTAUSIdentifierTFN = pribeza_RDTIS2020.RPCTAUSIdentifier;
				}
				pribeza_RDTIS2020.RPCTAUSStartDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod)RPCTAUSCurrentContext.Period).DurationStartAsDateObject;
				pribeza_RDTIS2020.RPCTAUSEndDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod)RPCTAUSCurrentContext.Period).DurationEndAsDateObject;
				
				// Like the reporting-party map, this one spans all matching contexts and leaves
				// out tuple facts, so index 0 is the earliest context's fact.
				elementsByQnameMapRPCTAUSContext = new Dictionary<string, IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
				for (int j = 0; j < RPCTAUSContextArray.Count(); j++) 
				{
					RPCTAUSCurrentContext = RPCTAUSContextArray.ElementAt(j);
					IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> reportElements = sbrDocument.ElementsByContextId[RPCTAUSCurrentContext.Id];
					
					#region elementsByQnameMap ClassContext dictionary
					if (reportElements != null)
					{
						for (int i = 0; i < reportElements.Count(); i++)
						{
							Au.Gov.Sbr.Xbrl.Metadata.SBRElement reportElement = reportElements[i];
							if (reportElement != null && !reportElement.IsInTuple)
							{
								if (elementsByQnameMapRPCTAUSContext.ContainsKey("{" + reportElement.Namespace + "}" + reportElement.Name))
								{
									elementsByQnameMapRPCTAUSContext["{" + reportElement.Namespace + "}" + reportElement.Name].Add(reportElement);
								}
								else
								{
									elementsByQnameMapRPCTAUSContext.Add("{" + reportElement.Namespace + "}" + reportElement.Name,
										new List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> { reportElement });
								}
							}
						}
					}
					#endregion
		
					
		
					// These element names also occur in the foreign group, and the context decides
					// the target field. For example, the research service provider amount goes to
					// RDTIS4 here and to RDTIS5 from a Foreign context.
					if (elementsByQnameMapRPCTAUSContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.ContractedExpenditureResearchServiceProvider.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS4 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPCTAUSContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.ContractedExpenditureNonResearchServiceProvider.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS6 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPCTAUSContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Remuneration.WagesAndSalaries.Salary.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS8 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPCTAUSContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.OtherExpenditureRegisteredResearchAgency.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS10 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPCTAUSContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.Feedstock.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS12 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}

					if (elementsByQnameMapRPCTAUSContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.AssociatesExpenditure.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS14 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}

					if (elementsByQnameMapRPCTAUSContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.DeclineInValuePlantAndDepreciatingAssets.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS16 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}

					if (elementsByQnameMapRPCTAUSContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.BalancingLosses.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS18 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPCTAUSContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.CooperativeResearchCentreContributions.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS20 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPCTAUSContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.AllocatedTotal.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS22 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
		
				}	//end RPCTAUSContextArray loop
			}
			#endregion
		
			#region context "RPCTFORContext" processing logic
			occurrenceModelElement = null;
			tupleModelElementCollection = null;
			IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> RPCTFORContextArray = null;
			Au.Gov.Sbr.Xbrl.Metadata.SBRContext RPCTFORCurrentContext = null;
			// Foreign concession contexts follow the same two-dimension rule as the Australian
			// group, with a domain ending in Foreign. One context cannot match both groups, since
			// its one concession dimension has a single domain.
			RPCTFORContextArray = contextArray.Where(c => c.Period != null && c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ConcessionTypeDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Foreign")))).ToList();
			Dictionary<string, IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>> elementsByQnameMapRPCTFORContext = new Dictionary<string, IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			if (RPCTFORContextArray != null && RPCTFORContextArray.Count() > 0)
			{
				RPCTFORCurrentContext = RPCTFORContextArray.First();
				
				pribeza_RDTIS2020.RPCTFORId = RPCTFORCurrentContext.Id;
				pribeza_RDTIS2020.RPCTFORIdentifier = RPCTFORCurrentContext.EntityIdentifier;
				pribeza_RDTIS2020.RPCTFORIdentifierScheme = RPCTFORCurrentContext.EntityScheme;
				pribeza_RDTIS2020.RPCTFORCount = RPCTFORContextArray.Count();
				pribeza_RDTIS2020.RPCTFORExists = true;
				pribeza_RDTIS2020.RPCTFOROccurrenceIndex = Array.IndexOf(contextArray, RPCTFORCurrentContext) + 1;
				pribeza_RDTIS2020.RPCTFORLastOccurrenceIndex = Array.IndexOf(contextArray, RPCTFORContextArray.Last()) + 1;

				
				if (pribeza_RDTIS2020.RPCTFORIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
				{
					pribeza_RDTIS2020.RPCTFORIdentifierTFN = pribeza_RDTIS2020.RPCTFORIdentifier;
				}
				pribeza_RDTIS2020.RPCTFORStartDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod)RPCTFORCurrentContext.Period).DurationStartAsDateObject;
				pribeza_RDTIS2020.RPCTFOREndDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod)RPCTFORCurrentContext.Period).DurationEndAsDateObject;
				
				elementsByQnameMapRPCTFORContext = new Dictionary<string, IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
				for (int j = 0; j < RPCTFORContextArray.Count(); j++) 
				{
					RPCTFORCurrentContext = RPCTFORContextArray.ElementAt(j);
					IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> reportElements = sbrDocument.ElementsByContextId[RPCTFORCurrentContext.Id];
					
					#region elementsByQnameMap ClassContext dictionary
					if (reportElements != null)
					{
						for (int i = 0; i < reportElements.Count(); i++)
						{
							Au.Gov.Sbr.Xbrl.Metadata.SBRElement reportElement = reportElements[i];
							if (reportElement != null && !reportElement.IsInTuple)
							{
								if (elementsByQnameMapRPCTFORContext.ContainsKey("{" + reportElement.Namespace + "}" + reportElement.Name))
								{
									elementsByQnameMapRPCTFORContext["{" + reportElement.Namespace + "}" + reportElement.Name].Add(reportElement);
								}
								else
								{
									elementsByQnameMapRPCTFORContext.Add("{" + reportElement.Namespace + "}" + reportElement.Name,
										new List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> { reportElement });
								}
							}
						}
					}
					#endregion
		
					
		
					// Targets here are the odd-numbered partners of the even-numbered Australian
					// fields. For example, RDTIS7 pairs with RDTIS6 for the non-research provider
					// amount.
					if (elementsByQnameMapRPCTFORContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.ContractedExpenditureResearchServiceProvider.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS5 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPCTFORContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.ContractedExpenditureNonResearchServiceProvider.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS7 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPCTFORContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Remuneration.WagesAndSalaries.Salary.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS9 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPCTFORContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.OtherExpenditureRegisteredResearchAgency.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS11 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPCTFORContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.Feedstock.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS13 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}

					if (elementsByQnameMapRPCTFORContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.AssociatesExpenditure.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS15 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}

					if (elementsByQnameMapRPCTFORContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.DeclineInValuePlantAndDepreciatingAssets.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS17 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}

					if (elementsByQnameMapRPCTFORContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.BalancingLosses.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS19 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPCTFORContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.CooperativeResearchCentreContributions.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS21 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
					if (elementsByQnameMapRPCTFORContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.AllocatedTotal.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS23 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
		
				}	//end RPCTFORContextArray loop
			}
			#endregion
		
			#region context "RPYPreviousContext" processing logic
			occurrenceModelElement = null;
			tupleModelElementCollection = null;
			IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> RPYPreviousContextArray = null;
			Au.Gov.Sbr.Xbrl.Metadata.SBRContext RPYPreviousCurrentContext = null;
			// Previous-year contexts pair the ReportingParty member with a
			// RelativePeriodDurationDimension domain ending in YPrevious. Only one fact, the
			// associates carried-forward amount, is read from them.
			RPYPreviousContextArray = contextArray.Where(c => c.Period != null && c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}RelativePeriodDurationDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}YPrevious")))).ToList();
			Dictionary<string, IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>> elementsByQnameMapRPYPreviousContext = new Dictionary<string, IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			if (RPYPreviousContextArray != null && RPYPreviousContextArray.Count() > 0)
			{
				RPYPreviousCurrentContext = RPYPreviousContextArray.First();
				
				pribeza_RDTIS2020.RPYPreviousId = RPYPreviousCurrentContext.Id;
				pribeza_RDTIS2020.RPYPreviousIdentifier = RPYPreviousCurrentContext.EntityIdentifier;
				pribeza_RDTIS2020.RPYPreviousIdentifierScheme = RPYPreviousCurrentContext.EntityScheme;
				pribeza_RDTIS2020.RPYPreviousCount = RPYPreviousContextArray.Count();
				pribeza_RDTIS2020.RPYPreviousExists = true;
				pribeza_RDTIS2020.RPYPreviousOccurrenceIndex = Array.IndexOf(contextArray, RPYPreviousCurrentContext) + 1;
				pribeza_RDTIS2020.RPYPreviousLastOccurrenceIndex = Array.IndexOf(contextArray, RPYPreviousContextArray.Last()) + 1;

				
				if (pribeza_RDTIS2020.RPYPreviousIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
				{
					pribeza_RDTIS2020.RPYPreviousIdentifierTFN = pribeza_RDTIS2020.RPYPreviousIdentifier;
				}
				pribeza_RDTIS2020.RPYPreviousStartDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod)RPYPreviousCurrentContext.Period).DurationStartAsDateObject;
				pribeza_RDTIS2020.RPYPreviousEndDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod)RPYPreviousCurrentContext.Period).DurationEndAsDateObject;
				
				elementsByQnameMapRPYPreviousContext = new Dictionary<string, IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
				for (int j = 0; j < RPYPreviousContextArray.Count(); j++) 
				{
					RPYPreviousCurrentContext = RPYPreviousContextArray.ElementAt(j);
					IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> reportElements = sbrDocument.ElementsByContextId[RPYPreviousCurrentContext.Id];
					
					#region elementsByQnameMap ClassContext dictionary
					if (reportElements != null)
					{
						for (int i = 0; i < reportElements.Count(); i++)
						{
							Au.Gov.Sbr.Xbrl.Metadata.SBRElement reportElement = reportElements[i];
							if (reportElement != null && !reportElement.IsInTuple)
							{
								if (elementsByQnameMapRPYPreviousContext.ContainsKey("{" + reportElement.Namespace + "}" + reportElement.Name))
								{
									elementsByQnameMapRPYPreviousContext["{" + reportElement.Namespace + "}" + reportElement.Name].Add(reportElement);
								}
								else
								{
									elementsByQnameMapRPYPreviousContext.Add("{" + reportElement.Namespace + "}" + reportElement.Name,
										new List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> { reportElement });
								}
							}
						}
					}
					#endregion
		
		
					// The same carried-forward element fills RDTIS35 when it comes from the
					// current reporting-party context and RDTIS51 when it comes from a
					// previous-year context.
					if (elementsByQnameMapRPYPreviousContext.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.AssociatesCarriedForward.Amount", out tupleModelElementCollection))
					{
						if (!tupleModelElementCollection[0].IsNil)
						{
							pribeza_RDTIS2020.RDTIS51 = decimal.Parse(tupleModelElementCollection[0].Value);
						}
					}
		
		
				}	//end RPYPreviousContextArray loop
			}
			#endregion
		
			// Groups that matched no context leave their fields untouched, so the result may be
			// only partly filled. The Exists flags and GMContextCollection show which groups were
			// found.
			return pribeza_RDTIS2020;
		}
	}

}
