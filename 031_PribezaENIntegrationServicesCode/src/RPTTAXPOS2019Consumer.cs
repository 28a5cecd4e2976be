/*
 * Reads an SBR XBRL document into an RPTTAXPOS2019 object. Consume first picks the duration
 * contexts whose only segment dimension is an explicit ReportPartyTypeDimension with domain
 * ReportingParty. It copies the party details from the first of them and gathers their non-tuple
 * elements into a map keyed "{namespace}name". Scalar values come from that map. The two repeating
 * groups come from the document's top-level child map and each occurrence's own child map. In
 * validation mode the overridable ValidateUnsupportedRules hook runs before any value is read,
 * sharing the errors list that is returned to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;

namespace Pribeza.EN.IntegrationServices.CodeGenerationRPTTAXPOS {
	public class RPTTAXPOS2019Consumer  {
		#region Type converters

		/// <summary>
		/// "0" and "1" are handled through an integer conversion, and anything else goes to
		/// bool.TryParse. For example " 1 " trims to "1" and gives true, "TRUE" gives true, and
		/// "yes" or null gives null.
		/// </summary>
		private static bool? ToBoolean(string str) {
			bool result;
			string trimmed = (str ?? "").Trim();
			if (trimmed == "0" || trimmed == "1" ) {
				return Convert.ToBoolean(Convert.ToInt32(trimmed));
			}
			if (bool.TryParse(trimmed, out result)) {
				return result;
			}
			return null;
		}

		/// <summary>
		/// A value gives lower-case "true" or "false", and no value gives an empty string.
		/// </summary>
		private static string GetValueOrEmpty(bool? val) {
			if(!val.HasValue) {
				return string.Empty;
			}
			return val.ToString().ToLower();
		}
		
		/// <summary>
		/// The value is formatted with the current culture's default date and time pattern.
		/// </summary>
		private static string GetValueOrEmpty(DateTime? val) {
			if(!val.HasValue) {
				return string.Empty;
			}
			return val.ToString();
		}
		
		/// <summary>
		/// Null, empty and whitespace-only strings all collapse to an empty string.
		/// </summary>
		private static string GetValueOrEmpty(string val) {
			if( string.IsNullOrWhiteSpace(val) ) {
				return string.Empty;
			}
			return val;
		}

		private static string GetValueOrEmpty(decimal? val) {
			if(!val.HasValue) {
				return string.Empty;
			}
			return val.ToString();
		}

		private static string GetValueOrEmpty(int? val) {
			if(!val.HasValue) {
				return string.Empty;
			}
			return val.ToString();
		}
		#endregion
		
		#region Util
		/// <summary>
		/// Builds a path from the document root down to the element by recursing through parent
		/// tuples, so that each ancestor tuple is prefixed. Ancestors always get a 1-based
		/// occurrence index, but the element itself gets one only when asked. For example, element
		/// p:x inside the first occurrence of top-level tuple p:t gives "/xbrli:xbrl/p:t[1]/p:x".
		/// </summary>
		private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false) {
			if (sbrElement == null) {
				return "/xbrli:xbrl";
			}

			// OccurrenceIndex is 0-based, and the path index is 1-based.
			int occIndex = sbrElement.OccurrenceIndex + 1;
			string location;
			if (addOccurrenceIndex == true) {
				location = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + occIndex + "]";
			} else {
				location = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;
			}
			if (sbrElement.IsInTuple == false) {
				location = "/xbrli:xbrl" + location;
			} else {
				location = DeriveSbrElementLocation(sbrElement.ParentTuple, addOccurrenceIndex: true) + location;
			}
			return location;
		}

		/// <summary>
		/// The pattern matches zero or more whitespace characters.
		/// </summary>
		private static readonly Regex StripWhitespace = new Regex(@"\s*");
		
		/// <summary>
		/// A missing value never matches. A present value is matched against its invariant-free
		/// default string form.
		/// </summary>
		private static bool IsMatch( int? field, string expression, RegexOptions options = RegexOptions.None ) {
			if( !field.HasValue ) {
				return false;
			}

			return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
		}

		private static bool IsMatch( string field, string expression, RegexOptions options = RegexOptions.None ) {
			if( field == null ) {
				return false;
			}

			return Regex.IsMatch(field, expression, options);
		}
		#endregion

		#region Date converter
		/// <summary>
		/// Parses with the current culture. If parsing fails, it returns DateTime.MinValue instead
		/// of throwing.
		/// </summary>
		public DateTime AsDate(string dateAsString) {
			DateTime result = DateTime.MinValue;
			DateTime dt;
			if (DateTime.TryParse(dateAsString, out dt) == true ) {
				result = dt;
			}
			return result;
		}
		#endregion
		#region Consume
		/// <summary>
		/// Reads without validation and discards the errors list.
		/// </summary>
		public RPTTAXPOS2019 Consume(SBRDocument sbrDocument)
		{
			List<DataContracts.ProcessMessageDocument> errors;
			return this.Consume(sbrDocument, validationMode: false, errors: out errors);
		}
        #endregion
        /// <summary>
        /// This is an empty hook for subclasses to add checks. It is called only when
        /// validationMode is true.
        /// </summary>
        protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, SBRElement> populatedReportElementsMap , SBRContext[] contextArray, List<DataContracts.ProcessMessageDocument> errors) {
        }
		

		public RPTTAXPOS2019 Consume(SBRDocument sbrDocument, bool validationMode, out List<DataContracts.ProcessMessageDocument> errors)
		{
			RPTTAXPOS2019 result = new RPTTAXPOS2019();
			errors = new List<DataContracts.ProcessMessageDocument>();
			// The order of this array defines RPOccurrenceIndex and RPLastOccurrenceIndex below.
			var contexts = sbrDocument.ContextsMap.Values.ToArray();
			// A missing child map is replaced by an empty one, so the group lookups below simply
			// miss.
			var populatedChildElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
			if (validationMode) {
				ValidateUnsupportedRules(sbrDocument, populatedChildElementsMap, contexts, errors);
			}

			SBRElement sbrElement = null;
			IList<SBRElement> sbrElementList = null;

			IEnumerable<SBRContext> currentContextList = null;
			SBRContext currentContext = null;
			// A context qualifies only with a duration period and exactly one segment dimension,
			// and that dimension must be the explicit reporting-party one.
			currentContextList = contexts
				.Where(c => c.Period != null
					&& c.Period.PeriodType == SBRPeriod_PeriodType.Duration
					&& c.Segment != null
					&& c.Segment.ExplicitOrTypedDimensionDomains.Count == 1
					&& c.Segment.ExplicitOrTypedDimensionDomains
						.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
							&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
							&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")));			

			var computedValuesMap = new Dictionary<string, IList<SBRElement>>();
			// With no matching context, the result keeps all its default values. Every assignment
			// below sits inside this block.
			if( currentContextList != null && currentContextList.Count() > 0) {
				currentContext = currentContextList.First();
				result.RPId = currentContext.Id;
				result.RPIdentifier = currentContext.EntityIdentifier;
				result.RPIdentifierScheme = currentContext.EntityScheme;
				result.RPCount = currentContextList.Count();
				result.RPExists = true;
				// For example, if the matches sit at 0-based positions 2 and 5 of the array, this
				// gives 3 and then 6 for the last one.
				result.RPOccurrenceIndex = Array.IndexOf(contexts, currentContext) + 1 ;
				result.RPLastOccurrenceIndex = Array.IndexOf(contexts, currentContextList.Last() ) + 1 ;
				// The identifier is copied to RPIdentifierTFN only on an exact match of the scheme
				// string.
				if (result.RPIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
						result.RPIdentifierTFN = result.RPIdentifier;
				}
				// The cast holds because the filter admitted only Duration periods.
				result.RPStartDate = ((SBRDurationPeriod)currentContext.Period).DurationStartAsDateObject;
				result.RPEndDate = ((SBRDurationPeriod)currentContext.Period).DurationEndAsDateObject;


				computedValuesMap = new Dictionary<string, IList<SBRElement>>();
				// The scalar and group reads below sit inside this loop. They run once for each
				// matching context, and each pass reassigns the same result fields while the map
				// keeps growing.
				for (int currentContextListIndex = 0; currentContextListIndex < currentContextList.Count(); currentContextListIndex++) {
				currentContext = currentContextList.ElementAt(currentContextListIndex);
				   var populatedReportElements = sbrDocument.ElementsByContextId[currentContext.Id];
				   if (populatedReportElements != null ) {
						for (int populatedReportElementsIndex = 0; populatedReportElementsIndex < populatedReportElements.Count(); populatedReportElementsIndex++) {
						  var populatedReportElement = populatedReportElements[populatedReportElementsIndex];
						  // Tuple members are skipped here. They are read later through each tuple
						  // occurrence's own child map.
						  if (populatedReportElement != null && !populatedReportElement.IsInTuple ) {
							// Repeated names are appended, so the list keeps every value in the
							// order of contexts and then elements.
							if (computedValuesMap.ContainsKey("{" + populatedReportElement.Namespace + "}" + populatedReportElement.Name)) {
							  computedValuesMap["{" + populatedReportElement.Namespace + "}" + populatedReportElement.Name].Add(populatedReportElement);
							} else {
							  computedValuesMap.Add("{" + populatedReportElement.Namespace + "}" + populatedReportElement.Name, new List<SBRElement>() { populatedReportElement });
							}

						  }
						}
				   }
			result.RPTTAXPOS1 = result.RPIdentifier ;

			// Only the first value under a key is used. A nil first value leaves the field null.
			if( computedValuesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rpttaxpos}RegulatoryDisclosures.ReportableTaxPositionCategoryAB.Indicator", out sbrElementList )
				&& !sbrElementList[0].IsNil) {
				result.RPTTAXPOS2 = ToBoolean(sbrElementList[0].Value);
			}
			if( computedValuesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rpttaxpos}RegulatoryDisclosures.ReportableTaxPositionCategoryAB.Count", out sbrElementList )
				&& !sbrElementList[0].IsNil) {
				// decimal.Parse uses the current culture and throws a FormatException on
				// non-numeric text.
				result.RPTTAXPOS3 = decimal.Parse(sbrElementList[0].Value);
			}

			// Is ReportableTaxPositionCategoryAAndBCollection
			IEnumerable<SBRElement> ReportableTaxPositionCategoryAAndBCollection;
			// Groups are looked up in the document-level child map rather than the context-based
			// map, so they are not tied to the reporting-party context.
			if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rpttaxpos}ReportableTaxPositionCategoryAAndB", out sbrElement)) {
				ReportableTaxPositionCategoryAAndBCollection = sbrElement.Occurrences;
			} else {
				ReportableTaxPositionCategoryAAndBCollection = null;
			}
			if ( ReportableTaxPositionCategoryAAndBCollection != null ) {
			  result.ReportableTaxPositionCategoryAAndBCollectionExists = true;
			  // Count() re-enumerates Occurrences. A group that is present but empty sets Exists
			  // with Count 0 and leaves the list null.
			  result.ReportableTaxPositionCategoryAAndBCollectionCount = ReportableTaxPositionCategoryAAndBCollection.Count();
			  if( ReportableTaxPositionCategoryAAndBCollection != null && ReportableTaxPositionCategoryAAndBCollection.Count() > 0 ) {
				// A new list is created on every pass of the outer context loop, replacing any
				// list from an earlier pass.
				result.ReportableTaxPositionCategoryAAndBCollection = new List<RPTTAXPOS2019.ReportableTaxPositionCategoryAAndB>();
				for (int currentSbrElementIndex = 0; currentSbrElementIndex < ReportableTaxPositionCategoryAAndBCollection.Count(); currentSbrElementIndex++) {
					var populatedChildElementsMap_ReportableTaxPositionCategoryAAndB =
					  ReportableTaxPositionCategoryAAndBCollection.ElementAt(currentSbrElementIndex).PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
					var currentOccurrence = new RPTTAXPOS2019.ReportableTaxPositionCategoryAAndB();
					result.ReportableTaxPositionCategoryAAndBCollection.Add( currentOccurrence );
					// Records are added in enumeration order and numbered from 1, matching their
					// list position.
					currentOccurrence.OccurrenceIndex = currentSbrElementIndex + 1;
			// Each field is read from this occurrence's own children. Nil elements leave the field
			// null.
			if( populatedChildElementsMap_ReportableTaxPositionCategoryAAndB.TryGetValue("{http://www.sbr.gov.au/pribeza/rpttaxpos}RegulatoryDisclosures.ReportableTaxPositionCategoryReferenceNumber.Identifier", out sbrElement)
				&& !sbrElement.IsNil) {
				currentOccurrence.RPTTAXPOS4 = sbrElement.Value;
			}
			if( populatedChildElementsMap_ReportableTaxPositionCategoryAAndB.TryGetValue("{http://www.sbr.gov.au/pribeza/rpttaxpos}RegulatoryDisclosures.ReportableTaxPositionDiscussion.Indicator", out sbrElement)
				&& !sbrElement.IsNil) {
				currentOccurrence.RPTTAXPOS5 = ToBoolean(sbrElement.Value);
			}
			if( populatedChildElementsMap_ReportableTaxPositionCategoryAAndB.TryGetValue("{http://www.sbr.gov.au/pribeza/rpttaxpos}RegulatoryDisclosures.ReportableTaxPositionCategory.Code", out sbrElement)
				&& !sbrElement.IsNil) {
				currentOccurrence.RPTTAXPOS6 = sbrElement.Value;
			}
			if( populatedChildElementsMap_ReportableTaxPositionCategoryAAndB.TryGetValue("{http://www.sbr.gov.au/pribeza/rpttaxpos}RegulatoryDisclosures.ReportableTaxPositionCategoryDescription.Text", out sbrElement)
				&& !sbrElement.IsNil) {
				currentOccurrence.RPTTAXPOS7 = sbrElement.Value;
			}
			if( populatedChildElementsMap_ReportableTaxPositionCategoryAAndB.TryGetValue("{http://www.sbr.gov.au/pribeza/rpttaxpos}RegulatoryDisclosures.ReportableTaxPositionBasis.Text", out sbrElement)
				&& !sbrElement.IsNil) {
				currentOccurrence.RPTTAXPOS8 = sbrElement.Value;
			}
				}
			  }
			}

			// This follows the same first-value and nil rules as the category A and B scalars
			// above.
			if( computedValuesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rpttaxpos}RegulatoryDisclosures.ReportableTaxPositionCategoryC.Indicator", out sbrElementList )
				&& !sbrElementList[0].IsNil) {
				result.RPTTAXPOS9 = ToBoolean(sbrElementList[0].Value);
			}
			if( computedValuesMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rpttaxpos}RegulatoryDisclosures.ReportableTaxPositionCategoryC.Count", out sbrElementList )
				&& !sbrElementList[0].IsNil) {
				result.RPTTAXPOS10 = decimal.Parse(sbrElementList[0].Value);
			}

			// Is ReportableTaxPositionCategoryCCollection
			IEnumerable<SBRElement> ReportableTaxPositionCategoryCCollection;
			// This lookup uses the same top-level child map as category A and B, with the same
			// Exists, Count and null-list behaviour.
			if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rpttaxpos}ReportableTaxPositionCategoryC", out sbrElement)) {
				ReportableTaxPositionCategoryCCollection = sbrElement.Occurrences;
			} else {
				ReportableTaxPositionCategoryCCollection = null;
			}
			if ( ReportableTaxPositionCategoryCCollection != null ) {
			  result.ReportableTaxPositionCategoryCCollectionExists = true;
			  result.ReportableTaxPositionCategoryCCollectionCount = ReportableTaxPositionCategoryCCollection.Count();
			  if( ReportableTaxPositionCategoryCCollection != null && ReportableTaxPositionCategoryCCollection.Count() > 0 ) {
				result.ReportableTaxPositionCategoryCCollection = new List<RPTTAXPOS2019.ReportableTaxPositionCategoryC>();
				for (int currentSbrElementIndex = 0; currentSbrElementIndex < ReportableTaxPositionCategoryCCollection.Count(); currentSbrElementIndex++) {
					var populatedChildElementsMap_ReportableTaxPositionCategoryC =
					  ReportableTaxPositionCategoryCCollection.ElementAt(currentSbrElementIndex).PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
					var currentOccurrence = new RPTTAXPOS2019.ReportableTaxPositionCategoryC();
					result.ReportableTaxPositionCategoryCCollection.Add( currentOccurrence );
					// The 1-based numbering follows enumeration order, as in the category A and B
					// loop.
					currentOccurrence.OccurrenceIndex = currentSbrElementIndex + 1;
			if( populatedChildElementsMap_ReportableTaxPositionCategoryC.TryGetValue("{http://www.sbr.gov.au/pribeza/rpttaxpos}RegulatoryDisclosures.ReportableTaxPositionCategoryReferenceNumber.Identifier", out sbrElement)
				&& !sbrElement.IsNil) {
				currentOccurrence.RPTTAXPOS11 = sbrElement.Value;
			}
			if( populatedChildElementsMap_ReportableTaxPositionCategoryC.TryGetValue("{http://www.sbr.gov.au/pribeza/rpttaxpos}RegulatoryDisclosures.ReportableTaxPositionDiscussion.Indicator", out sbrElement)
				&& !sbrElement.IsNil) {
				currentOccurrence.RPTTAXPOS12 = ToBoolean(sbrElement.Value);
			}
			if( populatedChildElementsMap_ReportableTaxPositionCategoryC.TryGetValue("{http://www.sbr.gov.au/pribeza/rpttaxpos}RegulatoryDisclosures.ReportableTaxPositionCategoryCQuestion.Number", out sbrElement)
				&& !sbrElement.IsNil) {
				// The two numeric fields use decimal.Parse, so malformed text throws out of
				// Consume.
				currentOccurrence.RPTTAXPOS13 = decimal.Parse(sbrElement.Value);
			}
			if( populatedChildElementsMap_ReportableTaxPositionCategoryC.TryGetValue("{http://www.sbr.gov.au/pribeza/rpttaxpos}RegulatoryDisclosures.ReportableTaxPositionCategoryCSubcategory.Number", out sbrElement)
				&& !sbrElement.IsNil) {
				currentOccurrence.RPTTAXPOS14 = decimal.Parse(sbrElement.Value);
			}
			if( populatedChildElementsMap_ReportableTaxPositionCategoryC.TryGetValue("{http://www.sbr.gov.au/pribeza/rpttaxpos}RegulatoryDisclosures.ReportableTaxPositionAdditionalInformation.Text", out sbrElement)
				&& !sbrElement.IsNil) {
				currentOccurrence.RPTTAXPOS15 = sbrElement.Value;
			}
				}
			  }
			}

			}
		}
			// Errors reach the caller only from ValidateUnsupportedRules, because no other step
			// here adds to the list.
			return result;
		}
	}
}
