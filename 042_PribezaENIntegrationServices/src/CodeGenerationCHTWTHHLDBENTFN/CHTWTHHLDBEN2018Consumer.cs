/*
 * Turns a parsed XBRL business-report document into a flat CHTWTHHLDBEN2018 model. The public
 * Consume overload first picks contexts by their explicit dimensions: one group for the
 * Beneficiary party alone, and one group each for Beneficiary combined with a POS, RES or BUS
 * address usage. For each group it records context metadata on the model, gathers the non-tuple
 * elements of the matching contexts into a map keyed by "{namespace}name", and copies the first
 * non-nil value of each known element into a numbered model property. Validation is an optional
 * virtual hook that runs before any mapping, and the static helpers handle parsing and XPath-style
 * location building.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCHTWTHHLDBENTFN
{
	/// <summary>
	/// Holds no instance state, so one instance can serve many documents; each Consume call builds
	/// its own model, error list and lookup maps.
	/// </summary>
	public class CHTWTHHLDBEN2018Consumer
	{
		#region Static data member(s)

		/// <summary>
		/// To strip the whitespace from whitespace-separated pattern
		/// </summary>
		private static System.Text.RegularExpressions.Regex StripWhitespace = new System.Text.RegularExpressions.Regex("\\s*");
		#endregion

		#region Static method(s)

		/// <summary>
		/// Converts the string representation of a boolean value to nullable bool
		/// Returns null nullable bool for unrecognise input
		/// The input can be "0", or "1"
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		private static bool? ToBoolean(string str)
		{
			// A null input is treated as an empty string, so the method never throws and falls
			// through to return null; surrounding whitespace is ignored, so " 1 " gives true.
			string strTrimmed = (str ?? "").Trim();
			// The numeric forms are handled first because Boolean.TryParse rejects "0" and "1";
			// Convert.ToBoolean on the parsed int maps 0 to false and 1 to true.
			if (strTrimmed == "0" || strTrimmed == "1")
			{
				return Convert.ToBoolean(Convert.ToInt32(strTrimmed));
			}
			
			bool boolVal;
			// Accepts "true" or "false" in any letter case, for example "False" gives false; any
			// other text, such as "yes" or "2", reaches the null return.
			if (Boolean.TryParse(strTrimmed, out boolVal))
			{
				return boolVal;
			}

			return null;
		}

		private static string GetValueOrEmpty(bool? val)
		{
			// An absent value becomes an empty string rather than null, so callers can concatenate
			// or compare without a null check.
			if (val == null) return String.Empty;
			// bool.ToString yields "True" or "False" with a capital first letter, not the
			// lowercase XML form.
			return val.ToString();
		}

		private static string GetValueOrEmpty(DateTime? val)
		{
			if (val == null) return String.Empty;
			// The date text comes from DateTime.ToString with the current culture, so its format
			// depends on the thread culture.
			return val.ToString();
		}

		/// <summary>
		/// Derive report element 'location', defined as
		/// - the XPath from /xbrli:xbrl to the element (report item or tuple)
		/// - the XPath portion starting with '/xbrli:xbrl' is universally fixed
		/// </summary>
		/// <param name="sbrElement"></param>
		/// <returns></returns>
		private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
		{
			// A null element returns the fixed root path; this is also where the recursion over
			// parent tuples ends if a parent link is missing.
			if (sbrElement == null) return "/xbrli:xbrl";

			// xbrli is 1-base index

			int index = sbrElement.OccurrenceIndex + 1; // 'index' is base-1 index (for XPath)

			// OccurrenceIndex is zero-based while XPath positions start at 1, hence the +1; for
			// example an element with OccurrenceIndex 0 gets "[1]". The index is added only when
			// asked for, and the recursive call below always asks for it for ancestor tuples.
			string partialPath = (addOccurrenceIndex) ? $"/{sbrElement.NamespacePrefix}:{sbrElement.Name}[{index}]" : $"/{sbrElement.NamespacePrefix}:{sbrElement.Name}";

			// Tuple
			if (sbrElement.IsInTuple)
			{
				// Builds the path from the top down by recursing on the parent tuple with indexing
				// on. For element "p:x" inside tuple "p:t" with OccurrenceIndex 2, the result is
				// "/xbrli:xbrl/p:t[3]/p:x", where the leaf itself carries no index unless the
				// caller requested one.
				partialPath = DeriveSbrElementLocation(sbrElement.ParentTuple, true) + partialPath;
			}
			else
			{
				// A top-level element or tuple hangs directly under the root, which ends the
				// recursion.
				partialPath = "/xbrli:xbrl" + partialPath;
			}

			return partialPath;
		}

		// Alternative to Jetbrains.ReSharper.Annotations.RegexPatternAttribute decoration on parameter "expression"
		private static bool IsMatch(int? field, string expression, System.Text.RegularExpressions.RegexOptions options = System.Text.RegularExpressions.RegexOptions.None)
		{
			// A null number never matches, so an absent optional field makes a pattern test fail
			// rather than throw.
			if (field == null) return false;
			// The integer is matched by its decimal string form, so a pattern such as "^\d{4}$"
			// tests the digit count of the value.
			return System.Text.RegularExpressions.Regex.IsMatch(Convert.ToString(field.Value), expression, options);
		}

		// Alternative to Jetbrains.ReSharper.Annotations.RegexPatternAttribute decoration on parameter "expression"
		private static bool IsMatch(string field, string expression, System.Text.RegularExpressions.RegexOptions options = System.Text.RegularExpressions.RegexOptions.None)
		{
			// A null string never matches; an empty string is still passed to the regex and can
			// match a pattern that allows empty input.
			if (field == null) return false;
			return System.Text.RegularExpressions.Regex.IsMatch(field, expression, options);
		}

		/// <summary>
		/// Converts a date string (if it is not a valid date, returns the minimum date)
		/// </summary>
		/// <param name="dateAsString"></param>
		/// <returns>A date object, or DateTime.MinValue otherwise</returns>
		public DateTime AsDate(string dateAsString)
		{
			// DateTime.MinValue is the failure marker, so callers must compare against it instead
			// of expecting null or an exception.
			DateTime result = DateTime.MinValue;

			DateTime parsedDateTime;
			// TryParse uses the current culture, so an ambiguous text such as "03/04/2018" can be
			// read as day-first or month-first depending on where the code runs.
			if (DateTime.TryParse(dateAsString, out parsedDateTime))
			{
				result = parsedDateTime;
			}

			return result;
		}
		#endregion

		#region Public method(s)

		/// <summary>
		/// Consumes an SBR document
		/// </summary>
		/// <param name="sbrDocument"></param>
		/// <returns></returns>
		public CHTWTHHLDBEN2018 Consume(SBRDocument sbrDocument)
		{
			// Runs without validation and drops the error list, which stays empty in that mode
			// because the hook is skipped.
			List<ProcessMessageDocument> errors = null;
			// Delegates to the full overload so that both entry points produce the same model.
			return Consume(sbrDocument, false, out errors);
		}

		/// <summary>
		/// Validates unsupported rules
		/// Schematron rules that the dotnet tool does not support and cannot be supported easily
		/// </summary>
		/// <param name="sbrDocument"></param>
		/// <param name="populatedReportElementsMap"></param>
		/// <param name="contextArray"></param>
		/// <param name="errors"></param>
		protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, SBRElement> populatedReportElementsMap, SBRContext[] contextArray, List<ProcessMessageDocument> errors)
		{
			
		}

		/// <summary>
		/// Consumes an SBR document
		/// - Schematron validation is also optionally available when validationMode = true
		/// </summary>
		/// <param name="sbrDocument"></param>
		/// <param name="validationMode">if true, apply custom schematron validation (this option additionally requires the implementer to define the validation codes)</param>
		/// <returns></returns>
		public CHTWTHHLDBEN2018 Consume(SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
		{
			// Any property whose context or element is absent keeps its default value, so callers
			// can tell "not supplied" apart only through the Exists and Count properties or null
			// checks.
			CHTWTHHLDBEN2018 parsedToUiModel = new CHTWTHHLDBEN2018();
			errors = new List<ProcessMessageDocument>();

			// The array order decides the 1-based occurrence indexes computed below, so it must
			// stay the same for the whole call; every query runs over this one snapshot.
			SBRContext[] contextArray = sbrDocument.ContextsMap.Values.ToArray();
			// A document with no populated elements still gets a non-null map, so the validation
			// hook never receives null.
			IDictionary<string, SBRElement> reportElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

			// Validation runs before mapping and cannot see the model; it has to work from the raw
			// document.
			if (validationMode) ValidateUnsupportedRules(sbrDocument, reportElementsMap, contextArray, errors);

			// Shared out-variable for every TryGetValue below, and it is overwritten by each
			// lookup, so it is only valid inside the branch that just filled it.
			IList<SBRElement> elements = null;
			SBRContext contextInfo = null;

			// Context Occurrence: Explicit Dimensions ReportPartyTypeDimension = Beneficiary

			IEnumerable<SBRContext> contextOccurrencesForBeneficiary = contextArray
				.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1
							&& c.Segment.ExplicitOrTypedDimensionDomains.Any(
								dd =>
								dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
								&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
								&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Beneficiary")));

			// Maps "{namespace}name" to every non-tuple element with that name across the matched
			// contexts.
			Dictionary<string, IList<SBRElement>> collatedValuesMapBeneficiary = new Dictionary<string, IList<SBRElement>>();

			if (contextOccurrencesForBeneficiary != null && contextOccurrencesForBeneficiary.Count() > 0)
			{
				// Context-level metadata comes from the first match only, even when several
				// contexts match.
				contextInfo = contextOccurrencesForBeneficiary.First();

				parsedToUiModel.BeneficiaryId = contextInfo.Id;
				parsedToUiModel.BeneficiaryIdentifier = contextInfo.EntityIdentifier;
				parsedToUiModel.BeneficiaryIdentifierScheme = contextInfo.EntityScheme;

				// Count, first position and last position together describe how many matching
				// contexts there are and where they sit. For example, if the contexts are [A, B,
				// C, D] and B and D match, Count is 2, OccurrenceIndex is 2 and
				// LastOccurrenceIndex is 4.
				parsedToUiModel.BeneficiaryCount = contextOccurrencesForBeneficiary.Count();
				parsedToUiModel.BeneficiaryExists = true;
				parsedToUiModel.BeneficiaryOccurrenceIndex = Array.IndexOf(contextArray, contextInfo) + 1;
				parsedToUiModel.BeneficiaryLastOccurrenceIndex = Array.IndexOf(contextArray, contextOccurrencesForBeneficiary.Last()) + 1;

				// The identifier is copied into the ID property only when the scheme equals this
				// exact string; any other scheme leaves that property unset.
				if (parsedToUiModel.BeneficiaryIdentifierScheme == "http://www.sbr.gov.au/id")
				{
					parsedToUiModel.BeneficiaryIdentifierID = parsedToUiModel.BeneficiaryIdentifier;
				}

				// The cast relies on the filter having required a Duration period type; the dates
				// come from the first matched context only.
				parsedToUiModel.BeneficiaryStartDate = ((SBRDurationPeriod)contextInfo.Period).DurationStartAsDateObject;
				parsedToUiModel.BeneficiaryEndDate = ((SBRDurationPeriod)contextInfo.Period).DurationEndAsDateObject;

				collatedValuesMapBeneficiary = new Dictionary<string, IList<SBRElement>>();
				// The map is not cleared between contexts, so elements from later contexts are
				// appended after earlier ones and elements[0] stays the first value seen for each
				// name.
				for (int p = 0; p < contextOccurrencesForBeneficiary.Count(); p++)
				{
					contextInfo = contextOccurrencesForBeneficiary.ElementAt(p);
					// Reads the element list for this context id; a null list means the context
					// has no elements and is skipped.
					IList<SBRElement> elementList = sbrDocument.ElementsByContextId[contextInfo.Id];

					if (elementList != null)
					{
						for (int q = 0; q < elementList.Count(); q++)
						{
							SBRElement elem = elementList[q];

							// Tuple members are excluded, so only plain facts are mapped here.
							if (elem != null && !elem.IsInTuple)
							{
								if (collatedValuesMapBeneficiary.ContainsKey("{" + elem.Namespace + "}" + elem.Name))
								{
									// One to many multiple element names (WRT a context occurrence)
									collatedValuesMapBeneficiary["{" + elem.Namespace + "}" + elem.Name].Add(elem);
								}
								else
								{
									// Keep track of a 'view' of the distinct elements under this context occurrence
									collatedValuesMapBeneficiary.Add("{" + elem.Namespace + "}" + elem.Name, new List<SBRElement> { elem });
								}
							}
						}
					}

					// Set on every pass but always from the first context's identifier, so
					// repeated passes leave it unchanged.
					parsedToUiModel.CHTWTHHLDBEN57 = parsedToUiModel.BeneficiaryIdentifier;

					// Each lookup takes only the first element of that name; a nil first element
					// leaves the property untouched even if a later duplicate has a value.
					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}Identifiers.TaxFileNumber.Identifier", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN52 = elements[0].Value;
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}IncomeTax.BeneficiaryEntityType.Code", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN21 = elements[0].Value;
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}IncomeTax.PayAsYouGoWithholding.TaxWithheld.Amount", out elements) && !elements[0].IsNil)
					{
						// decimal.Parse throws on non-numeric text, which ends Consume with an
						// exception instead of adding an error to the list.
						parsedToUiModel.CHTWTHHLDBEN45 = decimal.Parse(elements[0].Value);
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}IncomeTax.PayAsYouGoWithholding.PaymentGross.Amount", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN46 = decimal.Parse(elements[0].Value);
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}PersonNameDetails.Title.Text", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN22 = elements[0].Value;
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}PersonNameDetails.FamilyName.Text", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN23 = elements[0].Value;
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}PersonNameDetails.GivenName.Text", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN24 = elements[0].Value;
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}PersonNameDetails.OtherGivenName.Text", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN25 = elements[0].Value;
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}PersonDemographicDetails.Birth.Date", out elements) && !elements[0].IsNil)
					{
						// DateTime.Parse follows the current culture and throws on text it cannot
						// read; a value such as "2018-07-01" in ISO form is read the same in any
						// culture.
						parsedToUiModel.CHTWTHHLDBEN26 = DateTime.Parse(elements[0].Value);
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}OrganisationNameDetails.OrganisationalName.Text", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN32 = elements[0].Value;
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}Identifiers.AustralianBusinessNumber.Identifier", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN33 = elements[0].Value;
					}
				}
			}

			// Context Occurrence: Explicit Dimensions ReportPartyTypeDimension = Beneficiary, AddressUsageDimension = POS

			IEnumerable<SBRContext> contextOccurrencesForBeneficiaryPOS = contextArray
				.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
							&& (c.Segment.ExplicitOrTypedDimensionDomains.Any(
								dd =>
								dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
								&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
								&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Beneficiary"))
				  && c.Segment.ExplicitOrTypedDimensionDomains.Any(
								dd =>
								dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
								&& dd.Dimension.EndsWith("}AddressUsageDimension")
								&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}POS"))));

			// Reset so that elements gathered for the previous group cannot satisfy lookups here.
			collatedValuesMapBeneficiary = new Dictionary<string, IList<SBRElement>>();

			if (contextOccurrencesForBeneficiaryPOS != null && contextOccurrencesForBeneficiaryPOS.Count() > 0)
			{
				// Sets the same kind of metadata as the Beneficiary group, but on the Postal
				// properties.
				contextInfo = contextOccurrencesForBeneficiaryPOS.First();

				parsedToUiModel.BeneficiaryPostalId = contextInfo.Id;
				parsedToUiModel.BeneficiaryPostalIdentifier = contextInfo.EntityIdentifier;
				parsedToUiModel.BeneficiaryPostalIdentifierScheme = contextInfo.EntityScheme;

				parsedToUiModel.BeneficiaryPostalCount = contextOccurrencesForBeneficiaryPOS.Count();
				parsedToUiModel.BeneficiaryPostalExists = true;
				parsedToUiModel.BeneficiaryPostalOccurrenceIndex = Array.IndexOf(contextArray, contextInfo) + 1;
				parsedToUiModel.BeneficiaryPostalLastOccurrenceIndex = Array.IndexOf(contextArray, contextOccurrencesForBeneficiaryPOS.Last()) + 1;

				if (parsedToUiModel.BeneficiaryPostalIdentifierScheme == "http://www.sbr.gov.au/id")
				{
					parsedToUiModel.BeneficiaryPostalIdentifierID = parsedToUiModel.BeneficiaryPostalIdentifier;
				}

				parsedToUiModel.BeneficiaryPostalStartDate = ((SBRDurationPeriod)contextInfo.Period).DurationStartAsDateObject;
				parsedToUiModel.BeneficiaryPostalEndDate = ((SBRDurationPeriod)contextInfo.Period).DurationEndAsDateObject;

				collatedValuesMapBeneficiary = new Dictionary<string, IList<SBRElement>>();
				for (int p = 0; p < contextOccurrencesForBeneficiaryPOS.Count(); p++)
				{
					contextInfo = contextOccurrencesForBeneficiaryPOS.ElementAt(p);
					// Same collation as the first group: keys accumulate across all postal
					// contexts and only the first element per name is read.
					IList<SBRElement> elementList = sbrDocument.ElementsByContextId[contextInfo.Id];

					if (elementList != null)
					{
						for (int q = 0; q < elementList.Count(); q++)
						{
							SBRElement elem = elementList[q];

							if (elem != null && !elem.IsInTuple)
							{
								if (collatedValuesMapBeneficiary.ContainsKey("{" + elem.Namespace + "}" + elem.Name))
								{
									// One to many multiple element names (WRT a context occurrence)
									collatedValuesMapBeneficiary["{" + elem.Namespace + "}" + elem.Name].Add(elem);
								}
								else
								{
									// Keep track of a 'view' of the distinct elements under this context occurrence
									collatedValuesMapBeneficiary.Add("{" + elem.Namespace + "}" + elem.Name, new List<SBRElement> { elem });
								}
							}
						}
					}

					// The same element names are read in each address group, so which model
					// property receives a value depends only on which group's map is being read:
					// POS values go to this block's properties.
					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Line1.Text", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN62 = elements[0].Value;
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Line2.Text", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN63 = elements[0].Value;
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.LocalityName.Text", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN64 = elements[0].Value;
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.StateOrTerritory.Code", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN65 = elements[0].Value;
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Postcode.Text", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN66 = elements[0].Value;
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Country.Code", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN61 = elements[0].Value;
					}
				}
			}

			// Context Occurrence: Explicit Dimensions ReportPartyTypeDimension = Beneficiary, AddressUsageDimension = RES

			IEnumerable<SBRContext> contextOccurrencesForBeneficiaryRES = contextArray
				.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
							&& (c.Segment.ExplicitOrTypedDimensionDomains.Any(
								dd =>
								dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
								&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
								&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Beneficiary"))
				  && c.Segment.ExplicitOrTypedDimensionDomains.Any(
								dd =>
								dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
								&& dd.Dimension.EndsWith("}AddressUsageDimension")
								&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}RES"))));

			// Cleared again so that postal address lines cannot leak into the residential
			// properties.
			collatedValuesMapBeneficiary = new Dictionary<string, IList<SBRElement>>();

			if (contextOccurrencesForBeneficiaryRES != null && contextOccurrencesForBeneficiaryRES.Count() > 0)
			{
				contextInfo = contextOccurrencesForBeneficiaryRES.First();

				parsedToUiModel.BeneficiaryResidentialId = contextInfo.Id;
				parsedToUiModel.BeneficiaryResidentialIdentifier = contextInfo.EntityIdentifier;
				parsedToUiModel.BeneficiaryResidentialIdentifierScheme = contextInfo.EntityScheme;

				parsedToUiModel.BeneficiaryResidentialCount = contextOccurrencesForBeneficiaryRES.Count();
				parsedToUiModel.BeneficiaryResidentialExists = true;
				parsedToUiModel.BeneficiaryResidentialOccurrenceIndex = Array.IndexOf(contextArray, contextInfo) + 1;
				parsedToUiModel.BeneficiaryResidentialLastOccurrenceIndex = Array.IndexOf(contextArray, contextOccurrencesForBeneficiaryRES.Last()) + 1;

				if (parsedToUiModel.BeneficiaryResidentialIdentifierScheme == "http://www.sbr.gov.au/id")
				{
					parsedToUiModel.BeneficiaryResidentialIdentifierID = parsedToUiModel.BeneficiaryResidentialIdentifier;
				}

				parsedToUiModel.BeneficiaryResidentialStartDate = ((SBRDurationPeriod)contextInfo.Period).DurationStartAsDateObject;
				parsedToUiModel.BeneficiaryResidentialEndDate = ((SBRDurationPeriod)contextInfo.Period).DurationEndAsDateObject;

				collatedValuesMapBeneficiary = new Dictionary<string, IList<SBRElement>>();
				for (int p = 0; p < contextOccurrencesForBeneficiaryRES.Count(); p++)
				{
					contextInfo = contextOccurrencesForBeneficiaryRES.ElementAt(p);
					IList<SBRElement> elementList = sbrDocument.ElementsByContextId[contextInfo.Id];

					if (elementList != null)
					{
						for (int q = 0; q < elementList.Count(); q++)
						{
							SBRElement elem = elementList[q];

							if (elem != null && !elem.IsInTuple)
							{
								if (collatedValuesMapBeneficiary.ContainsKey("{" + elem.Namespace + "}" + elem.Name))
								{
									// One to many multiple element names (WRT a context occurrence)
									collatedValuesMapBeneficiary["{" + elem.Namespace + "}" + elem.Name].Add(elem);
								}
								else
								{
									// Keep track of a 'view' of the distinct elements under this context occurrence
									collatedValuesMapBeneficiary.Add("{" + elem.Namespace + "}" + elem.Name, new List<SBRElement> { elem });
								}
							}
						}
					}

					// The same address element names as the postal group land in a separate set of
					// properties here, so the two address kinds never overwrite each other.
					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Line1.Text", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN39 = elements[0].Value;
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Line2.Text", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN40 = elements[0].Value;
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.LocalityName.Text", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN41 = elements[0].Value;
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.StateOrTerritory.Code", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN42 = elements[0].Value;
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Postcode.Text", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN43 = elements[0].Value;
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Country.Code", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN29 = elements[0].Value;
					}
				}
			}

			// Context Occurrence: Explicit Dimensions ReportPartyTypeDimension = Beneficiary, AddressUsageDimension = BUS

			IEnumerable<SBRContext> contextOccurrencesForBeneficiaryMAL = contextArray
				.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
							&& (c.Segment.ExplicitOrTypedDimensionDomains.Any(
								dd =>
								dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
								&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
								&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Beneficiary"))
				  && c.Segment.ExplicitOrTypedDimensionDomains.Any(
								dd =>
								dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
								&& dd.Dimension.EndsWith("}AddressUsageDimension")
								&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}BUS"))));

			// Cleared so that residential elements are not visible to the business lookups.
			collatedValuesMapBeneficiary = new Dictionary<string, IList<SBRElement>>();

			if (contextOccurrencesForBeneficiaryMAL != null && contextOccurrencesForBeneficiaryMAL.Count() > 0)
			{
				contextInfo = contextOccurrencesForBeneficiaryMAL.First();

				parsedToUiModel.BeneficiaryBusinessId = contextInfo.Id;
				parsedToUiModel.BeneficiaryBusinessIdentifier = contextInfo.EntityIdentifier;
				parsedToUiModel.BeneficiaryBusinessIdentifierScheme = contextInfo.EntityScheme;

				parsedToUiModel.BeneficiaryBusinessCount = contextOccurrencesForBeneficiaryMAL.Count();
				parsedToUiModel.BeneficiaryBusinessExists = true;
				parsedToUiModel.BeneficiaryBusinessOccurrenceIndex = Array.IndexOf(contextArray, contextInfo) + 1;
				parsedToUiModel.BeneficiaryBusinessLastOccurrenceIndex = Array.IndexOf(contextArray, contextOccurrencesForBeneficiaryMAL.Last()) + 1;

				if (parsedToUiModel.BeneficiaryBusinessIdentifierScheme == "http://www.sbr.gov.au/id")
				{
					parsedToUiModel.BeneficiaryBusinessIdentifierID = parsedToUiModel.BeneficiaryBusinessIdentifier;
				}

				parsedToUiModel.BeneficiaryBusinessStartDate = ((SBRDurationPeriod)contextInfo.Period).DurationStartAsDateObject;
				parsedToUiModel.BeneficiaryBusinessEndDate = ((SBRDurationPeriod)contextInfo.Period).DurationEndAsDateObject;

				collatedValuesMapBeneficiary = new Dictionary<string, IList<SBRElement>>();
				for (int p = 0; p < contextOccurrencesForBeneficiaryMAL.Count(); p++)
				{
					contextInfo = contextOccurrencesForBeneficiaryMAL.ElementAt(p);
					IList<SBRElement> elementList = sbrDocument.ElementsByContextId[contextInfo.Id];

					if (elementList != null)
					{
						for (int q = 0; q < elementList.Count(); q++)
						{
							SBRElement elem = elementList[q];

							if (elem != null && !elem.IsInTuple)
							{
								if (collatedValuesMapBeneficiary.ContainsKey("{" + elem.Namespace + "}" + elem.Name))
								{
									// One to many multiple element names (WRT a context occurrence)
									collatedValuesMapBeneficiary["{" + elem.Namespace + "}" + elem.Name].Add(elem);
								}
								else
								{
									// Keep track of a 'view' of the distinct elements under this context occurrence
									collatedValuesMapBeneficiary.Add("{" + elem.Namespace + "}" + elem.Name, new List<SBRElement> { elem });
								}
							}
						}
					}

					// Business address lines go to their own set of properties, following the same
					// first-non-nil-element rule as the other groups.
					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Line1.Text", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN60 = elements[0].Value;
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Line2.Text", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN59 = elements[0].Value;
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.LocalityName.Text", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN69 = elements[0].Value;
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.StateOrTerritory.Code", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN70 = elements[0].Value;
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Postcode.Text", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN71 = elements[0].Value;
					}

					if (collatedValuesMapBeneficiary.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Country.Code", out elements) && !elements[0].IsNil)
					{
						parsedToUiModel.CHTWTHHLDBEN30 = elements[0].Value;
					}
				}
			}
			// The model is returned with every matched group filled; the errors out-parameter
			// holds only what the validation hook added.
			return parsedToUiModel;
		}

		#endregion      
	}
}
