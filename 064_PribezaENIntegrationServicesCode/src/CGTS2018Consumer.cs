/*
 * Turns a parsed SBR/XBRL document into a filled CGTS2018 object. Consume with validation mode on
 * first runs the overridable ValidateUnsupportedRules hook. It then works through a fixed series
 * of context blocks. Each block filters the document's contexts by period type and an exact set of
 * dimension members, and copies identity and period data from the first match onto the result. It
 * then groups the non-tuple facts of the matching contexts by "{namespace}name" and copies chosen
 * facts into numbered CGTS properties. All blocks write into one result object and share scratch
 * variables, and any block that finds no context leaves its properties at their defaults.
 */
#pragma warning disable 0108

namespace Pribeza.EN.IntegrationServices.CodeGenerationCGTS
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text.RegularExpressions;
	using System.Xml;
	using Au.Gov.Sbr.Xbrl.Document;
	using Au.Gov.Sbr.Xbrl.Metadata;

	/// <summary>
	/// Holds no instance state; the only field is static. Each Consume call builds a new CGTS2018
	/// and a new error list, so one instance can serve many documents in turn. Subclasses add
	/// checks by overriding ValidateUnsupportedRules.
	/// </summary>
	public class CGTS2018Consumer
	{
		/// <summary>
		/// The pattern \s* matches runs of zero or more whitespace characters, so Replace with an
		/// empty string removes all whitespace. Because the pattern can match the empty string,
		/// calling IsMatch with it returns true for any input. The field is static, so every
		/// instance shares one Regex object.
		/// </summary>
		private static Regex StripWhitespace = new Regex(@"\s*");
		
		#region Protected and private methods

		/// <summary>
		/// Trims the input and treats null as empty. "0" and "1" go through Convert.ToInt32 and
		/// then Convert.ToBoolean, giving false and true. Other text goes to Boolean.TryParse,
		/// which accepts "true" or "false" in any letter case, so " TRUE " gives true. Anything
		/// else, such as empty text, "yes" or "2", returns null instead of throwing.
		/// </summary>
		private static bool? ToBoolean(string str)
		{
			bool b;
			// Null becomes an empty string here so Trim cannot throw. The empty string then fails
			// both tests below and yields null.
			var s = (str ?? "").Trim();

			if (s == "0" || s == "1")
				return Convert.ToBoolean(Convert.ToInt32(s));
			else if (Boolean.TryParse(s, out b))
				return b;
			return null;
		}

		/// <summary>
		/// Formats a nullable bool as text. A value gives "True" or "False" through bool.ToString,
		/// and no value gives an empty string, so callers never receive null.
		/// </summary>
		private static string GetValueOrEmpty(bool? val) {
			return val.HasValue ? val.ToString() : string.Empty;
		}

		/// <summary>
		/// Same rule for dates. A present value is formatted by DateTime.ToString, which follows
		/// the current culture, so the same date can give different text on differently configured
		/// machines.
		/// </summary>
		private static string GetValueOrEmpty(DateTime? val) {
			return val.HasValue ? val.ToString() : string.Empty;
		}

		/// <summary>
		/// Builds an XPath-like location for an element by walking up its tuple parents. A null
		/// element maps to the document root "/xbrli:xbrl". The element adds "/prefix:name", with a
		/// 1-based "[n]" only when addOccurrenceIndex is set; the recursive calls for parent tuples
		/// always set it. Example: element cgts:Amt (no index) inside tuple cgts:Group with
		/// OccurrenceIndex 0, where Group is not in a tuple, gives
		/// "/xbrli:xbrl/cgts:Group[1]/cgts:Amt".
		/// </summary>
		private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false) {
			if (sbrElement == null)
				return "/xbrli:xbrl";

			// OccurrenceIndex on the element counts from zero, while XPath positions count from
			// one, hence the +1. An element with OccurrenceIndex 2 is written as "[3]".
			int occurrenceIndex = sbrElement.OccurrenceIndex + 1;
			var s = addOccurrenceIndex ? ("/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "["	+ occurrenceIndex + "]") :
				("/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name);

			// The parent's path is placed in front, so ancestors appear from outermost to
			// innermost. The recursion ends at the first ancestor that is not in a tuple, which
			// adds the root prefix. A null ParentTuple also ends it, through the null branch at
			// the top.
			if (sbrElement.IsInTuple) {
				s = DeriveSbrElementLocation(sbrElement.ParentTuple, true) + s;
			}
			else {
				s = "/xbrli:xbrl" + s;
			}
			return s;
		}

		/// <summary>
		/// Regex test on an optional integer. A missing value never matches. Otherwise the number
		/// is turned into text with Convert.ToString and tested, so 2018 against "^20\d\d$" is true
		/// and -5 against "^\d+$" is false because of the minus sign.
		/// </summary>
		private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None) {
			return !field.HasValue ? false : Regex.IsMatch(System.Convert.ToString(field.Value), expression, options);
		}

		/// <summary>
		/// String overload. A null field counts as no match instead of being passed to
		/// Regex.IsMatch, which throws ArgumentNullException on null input.
		/// </summary>
		private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None) {
			return (field == null) ? false : Regex.IsMatch(field, expression, options);
		}
		
		#endregion

		/// <summary>
		/// Convert a time string into a DateTime object
		/// </summary>
		public DateTime AsDate(string dateAsString) {
			// When TryParse fails it writes default(DateTime) into d, and that equals
			// DateTime.MinValue. Both return paths therefore give either the parsed date or
			// MinValue, and no exception is raised, so callers must treat MinValue as "could not
			// parse". Parsing follows the current culture, so "03/04/2018" can mean March or April
			// depending on the machine.
			DateTime d = DateTime.MinValue;
			if (DateTime.TryParse(dateAsString, out d)) {
				return d;
			}
			return d;
		}

		/// <summary>
		/// Consume Document (with validation mode turned OFF)
		/// </summary>
		/// <param name="sbrDocument">Document</param>
		public CGTS2018 Consume(SBRDocument sbrDocument) {
			// Validation mode is off, so ValidateUnsupportedRules is skipped. The error list is
			// created by the other overload and then dropped, so callers of this overload never
			// see it.
			List<DataContracts.ProcessMessageDocument> errors;
			return Consume(sbrDocument, false, out errors);
		}

		#region Hook methods

		/// <param name="sbrDocument"></param>
		/// <param name="populatedReportElementsMap">Map of all populated elements</param>
		/// <param name="contextArray">List of all contexts in the report</param>
		/// <param name="errors">Collection of errors</param>
		protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, SBRElement> populatedReportElementsMap, SBRContext[] contextArray, List<DataContracts.ProcessMessageDocument> errors)
		{
		}

		#endregion


		/// <summary>
		/// Consume document
		/// </summary>
		/// <param name="sbrDocument">SBR document</param>
		/// <param name="validationMode">Validation mode on/off</param>
		/// <param name="errors">Output SBR errors collected during the parsing</param>
		public CGTS2018 Consume(SBRDocument sbrDocument,  bool validationMode, out List<DataContracts.ProcessMessageDocument> errors)
		{
			// The one result object that every block below writes into. Any property a block does
			// not reach keeps its default, so a missing context or fact shows up as an unset
			// property rather than as an error.
			CGTS2018 _DataView = new CGTS2018();
			// Created before anything else, so the out parameter is assigned on every path and the
			// hook has a list to append to.
			errors = new List<DataContracts.ProcessMessageDocument>();

			
			// instances
			SBRContext[] contexts = sbrDocument.ContextsMap.Values.ToArray();
			
			// Dictionary where all populated report elements are loaded
			IDictionary<string, SBRElement> populatedReportElementsMap = (sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>());
			
			// The hook runs before any mapping. It gets the same contexts array and the
			// populated-elements map, which falls back to an empty dictionary, so the hook never
			// receives a null map. Errors it adds come back through "errors" but do not stop the
			// mapping below.
			if (validationMode)
	        	  ValidateUnsupportedRules(sbrDocument, populatedReportElementsMap, contexts, errors);

			// Scratch variables shared by all blocks. itemSBRElementList serves both as the fact
			// list of the current context and as the out target of every TryGetValue, so each
			// context loop reads it again from ElementsByContextId before iterating over it.
			SBRElement itemSBRElement = null;
			IList<SBRElement> itemSBRElementList = null;
			IList<SBRElement> itemSBRElementList2 = null;
			DateTime itemValueAsDate;
			Boolean itemValueAsBoolean;
			decimal itemValueAsDecimal;
			int itemValueAsInt;
			long itemValueAsLong;
			XmlDocumentFragment itemSBRSegment;
			XmlNamespaceManager itemSBRNamespaceManager;
			XmlNode itemSBRNode;

			// Reporting-party block. It matches duration contexts whose segment has exactly one
			// dimension, ReportPartyTypeDimension set to ReportingParty. The Count == 1 test
			// excludes contexts that carry any further dimension; those are handled by the later
			// blocks.
			IEnumerable<SBRContext> _RPContextList = null;
			SBRContext _RPContext = null;

			// Dimension and domain names are compared with EndsWith on the "}Local" part of their
			// expanded names, so the namespace is never checked. The cast to
			// SBRExplicitDimensionDomain runs only after the Explicit test has passed, because &&
			// stops at the first false. The query is lazy, so every Count(), First(), Last() and
			// ElementAt() below runs the filter over contexts again.
			_RPContextList = contexts.Where(                        c =>
							c.Period != null
							&& c.Period.PeriodType == SBRPeriod_PeriodType.Duration
							&& c.Segment != null
							&& c.Segment.ExplicitOrTypedDimensionDomains.Count == 1
							&& c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
							)
						);
				
			// Keyed by "{namespace}name", the same form as the literal keys looked up below. Each
			// value lists the matching facts in the order they were met, across every context in
			// the list.
			Dictionary<string, IList<SBRElement>> _RPItemSBRElementMap = new Dictionary<string, IList<SBRElement>>(); // map of Item of SBRElement
			// Where returns an empty sequence, not null, so Count() > 0 is the test that decides
			// the outcome. With no matching context, every RP property, including RPExists, stays
			// at its default.
			if (_RPContextList != null && _RPContextList.Count() > 0)
				{
				// Identity and period data come from the first matching context in array order,
				// even when several contexts match.
				_RPContext = _RPContextList.First();
				

				_DataView.RPId = _RPContext.Id;

				// Identifier
				_DataView.RPIdentifier = _RPContext.EntityIdentifier;
					
				// Identifier Scheme
				_DataView.RPIdentifierScheme = _RPContext.EntityScheme;

				// Count records how many contexts matched. OccurrenceIndex and LastOccurrenceIndex
				// are 1-based positions in the whole contexts array, not in the filtered list.
				// Matches at array positions 2 and 5 give 3 and 6, and a single match gives the
				// same number for both.
				_DataView.RPCount = _RPContextList.Count();
				_DataView.RPExists = true;
				// Array.IndexOf compares references, which works because the filtered contexts are
				// the same objects that are in the array.
				_DataView.RPOccurrenceIndex = Array.IndexOf(contexts, _RPContext) + 1;
				_DataView.RPLastOccurrenceIndex = Array.IndexOf(contexts, _RPContextList.Last()) + 1;
				
				// The identifier is copied to the TFN property only when the scheme equals this
				// exact string. Any other scheme, or a difference in letter case, leaves it unset.
				if (_DataView.RPIdentifierScheme == "http://www.pribeza.gov.au/tfn")
				_DataView.RPIdentifierTFN = _DataView.RPIdentifier;

				// Start Date
				_DataView.RPStartDate = ((SBRDurationPeriod)_RPContext.Period).DurationStartAsDateObject;

				// End Date
				_DataView.RPEndDate = ((SBRDurationPeriod)_RPContext.Period).DurationEndAsDateObject;

				// Created again even though it was set up above. It is filled from every matching
				// context in turn, so facts from all RP contexts gather in one map.
				_RPItemSBRElementMap = new Dictionary<string, IList<SBRElement>>();

				// Loop over the matching contexts. Its closing brace shares a line with the
				// closing brace of the enclosing if, so the fact copying below runs once per
				// context, each time after that context's facts have been added.
				for (var i = 0; i < _RPContextList.Count(); i++) {
					_RPContext = _RPContextList.ElementAt(i);
				// Facts are looked up by context id. A null list skips the grouping for this
				// context, but the copying below still runs against the map as it stands so far.
				itemSBRElementList = sbrDocument.ElementsByContextId[_RPContext.Id];
	
				if (itemSBRElementList != null)
					for (int i1 = 0; i1 < itemSBRElementList.Count(); i1++)
					{
						itemSBRElement = itemSBRElementList[i1];

						// Facts inside tuples are skipped, so only top-level items are mapped
						// here; null entries are skipped as well.
						if (itemSBRElement == null || itemSBRElement.IsInTuple)
							continue;

						// The first fact with a key starts a new list, and later facts with the
						// same name are appended, so index 0 always holds the first one met. The
						// key text is built in three places, and all three must stay identical or
						// facts would be split across different keys.
						if (_RPItemSBRElementMap.ContainsKey("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name)) {
							_RPItemSBRElementMap["{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name].Add(itemSBRElement);
							}
						else {
							_RPItemSBRElementMap.Add("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name, new List<SBRElement>() { itemSBRElement } );
						    }

					}

					// CGTS1 is the reporting-party entity identifier, not a fact value, so it is
					// set even when the context has no facts.
					_DataView.CGTS1 = _DataView.RPIdentifier;
					// Every field below follows the same steps. Look the fact up by its full name,
					// skip it when it is nil so the property keeps its default, and otherwise take
					// the text of the first fact. The map only grows and index 0 never changes, so
					// later passes of the outer loop write the same value again. Description facts
					// are copied as text without parsing.
					if (         _RPItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}IncomeTax.AttributionManagedInvestmentTrustClass.Description", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
						_DataView.CGTS153 = itemSBRElementList[0].Value;
					}


					// Amount facts go through decimal.Parse with the current culture. Text that is
					// not a number throws FormatException, which leaves Consume, so no partial
					// result is returned.
					if (         _RPItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS118 = decimal.Parse(itemSBRElementList[0].Value);
					}


					// Capital.Losses.Total.Amount in this context fills CGTS119. The same element
					// name in other context blocks below fills other properties, so the context
					// block, not the element name, decides where a value goes.
					if (         _RPItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS119 = decimal.Parse(itemSBRElementList[0].Value);
					}


					// The three small-business concession amounts, CGTS127 to CGTS129, are read
					// independently; a missing or nil one does not affect the others.
					if (         _RPItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}TaxConcession.CapitalGains.SmallBusinessActiveAssetReduction.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS127 = decimal.Parse(itemSBRElementList[0].Value);
					}


					if (         _RPItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}TaxConcession.CapitalGains.SmallBusinessRetirementExemption.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS128 = decimal.Parse(itemSBRElementList[0].Value);
					}


					if (         _RPItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}TaxConcession.CapitalGains.SmallBusinessRollover.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS129 = decimal.Parse(itemSBRElementList[0].Value);
					}


					// CGTS130 is taken as reported. Nothing here links it to the individual
					// concession amounts above.
					if (         _RPItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}TaxConcession.CapitalGains.DiscountAndSmallBusinessConcessionsTotal.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS130 = decimal.Parse(itemSBRElementList[0].Value);
					}


					// CGTS131 is copied straight from its own fact; it is not worked out from
					// CGTS118 and CGTS119.
					if (         _RPItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Income.CapitalGainsNet.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS131 = decimal.Parse(itemSBRElementList[0].Value);
					}


					// The target year uses int.Parse with its default integer style, so "2018"
					// gives 2018, while "2018.0" or a value beyond the Int32 range throws instead
					// of being rounded.
					if (         _RPItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Report.TargetFinancial.Year", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS150 = int.Parse(itemSBRElementList[0].Value);
					}


					// The requested amendment amount gets the same nil and parsing handling as the
					// other amounts.
					if (         _RPItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Miscellaneous.RequestedAmendment.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS151 = decimal.Parse(itemSBRElementList[0].Value);
					}


					// CGTS138 is parsed as an amount, while CGTS139, read next, keeps its code as
					// raw text; code values are not checked here.
					if (         _RPItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}TaxConcession.CapitalGains.SmallBusinessExemptionExempt.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS138 = decimal.Parse(itemSBRElementList[0].Value);
					}


					if (         _RPItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}TaxConcession.CapitalGains.SmallBusinessExemptionAssetOrEvent.Code", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS139 = itemSBRElementList[0].Value;
					}


					// Foreign resident exemption amount, read from the same accumulated
					// reporting-party map.
					if (         _RPItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.ForeignResidentExemption.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS140 = decimal.Parse(itemSBRElementList[0].Value);
					}


					// CGTS45 to CGTS47 are numbered out of sequence with the fields above. They
					// are still read from the same reporting-party map in the same way.
					if (         _RPItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.ScriptForScriptRolloverDeferral.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS45 = decimal.Parse(itemSBRElementList[0].Value);
					}


					if (         _RPItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.InterCompanyAssetRolloverDeferral.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS46 = decimal.Parse(itemSBRElementList[0].Value);
					}


					// Last field of this block. The two closing braces that follow end both the
					// context loop and the if, so nothing after them depends on an RP context
					// being found.
					if (         _RPItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.DemergingEntityExemption.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS47 = decimal.Parse(itemSBRElementList[0].Value);
					}
}} // end reportingEntity ReportPartyTypeDimension

			// Earnout block. It matches duration contexts with exactly two dimensions: the
			// reporting party and a typed EarnoutArrangementGroupItemDimension. Unlike the other
			// blocks, each matching context becomes its own entry in a collection instead of
			// filling shared properties.
			IEnumerable<SBRContext> _RPEarnoutArrangementGroupNumberContextList = null;
			SBRContext _RPEarnoutArrangementGroupNumberContext = null;

			// The typed-dimension test checks only the dimension name. A typed member carries
			// content instead of a domain name, so its value is read later from the segment XML.
			_RPEarnoutArrangementGroupNumberContextList = contexts.Where(                        c =>
							c.Period != null
							&& c.Period.PeriodType == SBRPeriod_PeriodType.Duration
							&& c.Segment != null
							&& c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
							&& (
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
								)
								&&
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed
									&& dd.Dimension.EndsWith("}EarnoutArrangementGroupItemDimension")
								)
							)
						);
				
			// Declared here, but replaced inside the loop for each context, so each collection
			// entry sees only its own context's facts.
			Dictionary<string, IList<SBRElement>> _RPEarnoutArrangementGroupNumberItemSBRElementMap = new Dictionary<string, IList<SBRElement>>(); // map of Item of SBRElement
			// With no matching context, this code never assigns the collection property.
			if (_RPEarnoutArrangementGroupNumberContextList != null && _RPEarnoutArrangementGroupNumberContextList.Count() > 0)
				{
					// A new list replaces whatever the property held. Each matching context then
					// appends one entry, in context order.
					_DataView.RPEarnoutArrangementGroupNumberContextCollection = new List<CGTS2018.RPEarnoutArrangementGroupNumberContext>();
					
					for (var i = 0; i < _RPEarnoutArrangementGroupNumberContextList.Count(); i++) {
                        // ElementAt on the lazy query runs the filter again each time, so the work
                        // grows with the number of contexts times the number of matches. The order
                        // is still the order of the contexts array.
                        _RPEarnoutArrangementGroupNumberContext = _RPEarnoutArrangementGroupNumberContextList.ElementAt(i);
						
						var _RPEarnoutArrangementGroupNumberContextBean = new CGTS2018.RPEarnoutArrangementGroupNumberContext();
						// The entry is added to the collection before it is filled. It is a
						// reference, so the fields set below still show up in the collection.
						_DataView.RPEarnoutArrangementGroupNumberContextCollection.Add(_RPEarnoutArrangementGroupNumberContextBean); 
						
						_RPEarnoutArrangementGroupNumberContextBean.Id = _RPEarnoutArrangementGroupNumberContext.Id;

						// Identifier
						_RPEarnoutArrangementGroupNumberContextBean.Identifier = _RPEarnoutArrangementGroupNumberContext.EntityIdentifier;
						
						// Identifier Scheme
						_RPEarnoutArrangementGroupNumberContextBean.IdentifierScheme = _RPEarnoutArrangementGroupNumberContext.EntityScheme;

						// Every entry gets the same Count, the total number of earnout contexts,
						// and the same LastOccurrenceIndex. Only OccurrenceIndex differs from
						// entry to entry: three matches at array positions 4, 6 and 9 give
						// OccurrenceIndex 5, 7 and 10, and LastOccurrenceIndex 10 on all three.
						_RPEarnoutArrangementGroupNumberContextBean.Count = _RPEarnoutArrangementGroupNumberContextList.Count();
						_RPEarnoutArrangementGroupNumberContextBean.Exists = true; // implied element
						_RPEarnoutArrangementGroupNumberContextBean.OccurrenceIndex = Array.IndexOf(contexts, _RPEarnoutArrangementGroupNumberContext) + 1;
						_RPEarnoutArrangementGroupNumberContextBean.LastOccurrenceIndex = Array.IndexOf(contexts, _RPEarnoutArrangementGroupNumberContextList.Last()) + 1;
						
						// Same exact-string scheme test as in the other blocks, applied to each
						// entry separately.
						if (_RPEarnoutArrangementGroupNumberContextBean.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
						_RPEarnoutArrangementGroupNumberContextBean.IdentifierTFN = _RPEarnoutArrangementGroupNumberContextBean.Identifier;

						// Start Date
						_RPEarnoutArrangementGroupNumberContextBean.StartDate = ((SBRDurationPeriod)_RPEarnoutArrangementGroupNumberContext.Period).DurationStartAsDateObject;

						// End Date
						_RPEarnoutArrangementGroupNumberContextBean.EndDate = ((SBRDurationPeriod)_RPEarnoutArrangementGroupNumberContext.Period).DurationEndAsDateObject;

				        // The typed member's value lives in the segment XML. A namespace manager
				        // built on the name table of the fragment's owner document binds the
				        // xbrldi prefix, so the XPath below can name typedMember; without that
				        // binding, SelectSingleNode throws on the unknown prefix.
				        XmlDocumentFragment _RPEarnoutArrangementGroupNumberContextSegment = _RPEarnoutArrangementGroupNumberContext.Segment.Segment;
				        XmlNamespaceManager _RPEarnoutArrangementGroupNumberContextNamespaceManager = new XmlNamespaceManager(_RPEarnoutArrangementGroupNumberContextSegment.OwnerDocument.NameTable);
				        _RPEarnoutArrangementGroupNumberContextNamespaceManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
				        // contains() on the dimension attribute matches any attribute value that
				        // includes the text. SelectSingleNode returns only the first such member
				        // in document order.
				        XmlNode _RPEarnoutArrangementGroupNumberContextNode = _RPEarnoutArrangementGroupNumberContextSegment.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'EarnoutArrangementGroupItemDimension')]", _RPEarnoutArrangementGroupNumberContextNamespaceManager);

				        // When no node matches, the dimension value stays null. The inner text is
				        // trimmed, so a member whose text is " 7 " gives "7".
				        if (_RPEarnoutArrangementGroupNumberContextNode != null) {
						    _RPEarnoutArrangementGroupNumberContextBean.EarnoutArrangementGroupItemDimensionValue = _RPEarnoutArrangementGroupNumberContextNode.InnerText.Trim();
				        }
	
						// A fresh map for each context, so facts never pass between earnout
						// entries. The other blocks instead use one map shared by all their
						// contexts.
						_RPEarnoutArrangementGroupNumberItemSBRElementMap = new Dictionary<string, IList<SBRElement>>();
				// This lookup and the grouping loop below are still inside the per-context loop,
				// even though they are indented as if they were outside it.
				itemSBRElementList = sbrDocument.ElementsByContextId[_RPEarnoutArrangementGroupNumberContext.Id];
	
				if (itemSBRElementList != null)
					for (int i1 = 0; i1 < itemSBRElementList.Count(); i1++)
					{
						itemSBRElement = itemSBRElementList[i1];

						if (itemSBRElement == null || itemSBRElement.IsInTuple)
							continue;

						if (_RPEarnoutArrangementGroupNumberItemSBRElementMap.ContainsKey("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name)) {
							_RPEarnoutArrangementGroupNumberItemSBRElementMap["{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name].Add(itemSBRElement);
							}
						else {
							_RPEarnoutArrangementGroupNumberItemSBRElementMap.Add("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name, new List<SBRElement>() { itemSBRElement } );
						    }

					}

						// CGTS160 copies the typed dimension value, not a fact, so it is null
						// whenever the typed member was not found.
						_RPEarnoutArrangementGroupNumberContextBean.CGTS160 = _RPEarnoutArrangementGroupNumberContextBean.EarnoutArrangementGroupItemDimensionValue;

						// The eligibility code is kept as raw text. The duration count and
						// applicable year that follow are numeric and go through decimal.Parse, so
						// "3" gives 3 as a decimal.
						if (         _RPEarnoutArrangementGroupNumberItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Miscellaneous.EarnoutArrangementEligibility.Code", out itemSBRElementList) )
						{
							if (!itemSBRElementList[0].IsNil)
								_RPEarnoutArrangementGroupNumberContextBean.CGTS133 = itemSBRElementList[0].Value;
						}
	
						if (         _RPEarnoutArrangementGroupNumberItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Miscellaneous.EarnoutArrangementDuration.Count", out itemSBRElementList) )
						{
							if (!itemSBRElementList[0].IsNil)
								_RPEarnoutArrangementGroupNumberContextBean.CGTS134 = decimal.Parse(itemSBRElementList[0].Value);
						}
	
						if (         _RPEarnoutArrangementGroupNumberItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Miscellaneous.EarnoutArrangementApplicableYear.Number", out itemSBRElementList) )
						{
							if (!itemSBRElementList[0].IsNil)
								_RPEarnoutArrangementGroupNumberContextBean.CGTS135 = decimal.Parse(itemSBRElementList[0].Value);
						}
	
						// Estimated capital proceeds for this earnout entry only, read from the
						// per-context map.
						if (         _RPEarnoutArrangementGroupNumberItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}CapitalGainsTax.EarnoutArrangementEstimatedCapitalProceedsTotal.Amount", out itemSBRElementList) )
						{
							if (!itemSBRElementList[0].IsNil)
								_RPEarnoutArrangementGroupNumberContextBean.CGTS136 = decimal.Parse(itemSBRElementList[0].Value);
						}
	
						// Net gain or loss on a non-qualifying arrangement, read like the other
						// amounts, so a negative value such as "-500" parses as -500.
						if (         _RPEarnoutArrangementGroupNumberItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}CapitalGainsTax.CapitalGainsOrLossesOnNonQualifyingEarnoutArrangementNet.Amount", out itemSBRElementList) )
						{
							if (!itemSBRElementList[0].IsNil)
								_RPEarnoutArrangementGroupNumberContextBean.CGTS152 = decimal.Parse(itemSBRElementList[0].Value);
						}
}} // end multivalue character code contexts

			// Applied block. It matches duration contexts with exactly two dimensions: the
			// reporting party, and AccountingTreatmentMethodDimension set to Applied. Contexts
			// that also carry a RelativePeriodDurationDimension have three dimensions and go to
			// the Y0 and Y0Minus blocks instead.
			IEnumerable<SBRContext> _RPAppliedContextList = null;
			SBRContext _RPAppliedContext = null;

			// The "}" in "}Applied" matters. Plain EndsWith("Applied") would also accept the
			// Unapplied domain used by the instant blocks further down.
			_RPAppliedContextList = contexts.Where(                        c =>
							c.Period != null
							&& c.Period.PeriodType == SBRPeriod_PeriodType.Duration
							&& c.Segment != null
							&& c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
							&& (
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
								)
								&&
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}AccountingTreatmentMethodDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Applied")
								)
							)
						);
				
			// Same grouping scheme as the reporting-party block: one map gathers the facts of
			// every Applied context.
			Dictionary<string, IList<SBRElement>> _RPAppliedItemSBRElementMap = new Dictionary<string, IList<SBRElement>>(); // map of Item of SBRElement
			if (_RPAppliedContextList != null && _RPAppliedContextList.Count() > 0)
				{
				// Identity, period and position data come from the first Applied context only, as
				// in the other single-value blocks.
				_RPAppliedContext = _RPAppliedContextList.First();
				

				_DataView.RPAppliedId = _RPAppliedContext.Id;

				// Identifier
				_DataView.RPAppliedIdentifier = _RPAppliedContext.EntityIdentifier;
					
				// Identifier Scheme
				_DataView.RPAppliedIdentifierScheme = _RPAppliedContext.EntityScheme;

				_DataView.RPAppliedCount = _RPAppliedContextList.Count();
				_DataView.RPAppliedExists = true;
				// These positions refer to the same contexts array as the RP indexes, so the two
				// can be compared to see which context comes first in the document.
				_DataView.RPAppliedOccurrenceIndex = Array.IndexOf(contexts, _RPAppliedContext) + 1;
				_DataView.RPAppliedLastOccurrenceIndex = Array.IndexOf(contexts, _RPAppliedContextList.Last()) + 1;
				
				if (_DataView.RPAppliedIdentifierScheme == "http://www.pribeza.gov.au/tfn")
				_DataView.RPAppliedIdentifierTFN = _DataView.RPAppliedIdentifier;

				// Start Date
				_DataView.RPAppliedStartDate = ((SBRDurationPeriod)_RPAppliedContext.Period).DurationStartAsDateObject;

				// End Date
				_DataView.RPAppliedEndDate = ((SBRDurationPeriod)_RPAppliedContext.Period).DurationEndAsDateObject;

				_RPAppliedItemSBRElementMap = new Dictionary<string, IList<SBRElement>>();

				for (var i = 0; i < _RPAppliedContextList.Count(); i++) {
					_RPAppliedContext = _RPAppliedContextList.ElementAt(i);
				itemSBRElementList = sbrDocument.ElementsByContextId[_RPAppliedContext.Id];
	
				if (itemSBRElementList != null)
					for (int i1 = 0; i1 < itemSBRElementList.Count(); i1++)
					{
						itemSBRElement = itemSBRElementList[i1];

						if (itemSBRElement == null || itemSBRElement.IsInTuple)
							continue;

						if (_RPAppliedItemSBRElementMap.ContainsKey("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name)) {
							_RPAppliedItemSBRElementMap["{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name].Add(itemSBRElement);
							}
						else {
							_RPAppliedItemSBRElementMap.Add("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name, new List<SBRElement>() { itemSBRElement } );
						    }

					}

					// TransferredTotal fills CGTS122. Capital.Losses.Total in this context fills
					// CGTS123, which is separate from CGTS119, filled by the same element name in
					// the plain reporting-party context.
					if (         _RPAppliedItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.TransferredTotal.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS122 = decimal.Parse(itemSBRElementList[0].Value);
					}


					if (         _RPAppliedItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS123 = decimal.Parse(itemSBRElementList[0].Value);
					}


					// The discount total found in an Applied context goes to CGTS126.
					if (         _RPAppliedItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}TaxConcession.CapitalGains.DiscountTotal.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS126 = decimal.Parse(itemSBRElementList[0].Value);
					}
}} // end accountingMethodTypedDimension ReportPartyTypeDimension

			// Y0 block. It matches duration contexts with three dimensions: the reporting party,
			// Applied treatment, and RelativePeriodDurationDimension set to Y0. Only one fact is
			// read from these contexts.
			IEnumerable<SBRContext> _RPAppliedY0ContextList = null;
			SBRContext _RPAppliedY0Context = null;

			// Each Any() is checked on its own, so the three required members can appear in any
			// order. Count == 3 stops a context with a fourth member from matching.
			_RPAppliedY0ContextList = contexts.Where(                        c =>
							c.Period != null
							&& c.Period.PeriodType == SBRPeriod_PeriodType.Duration
							&& c.Segment != null
							&& c.Segment.ExplicitOrTypedDimensionDomains.Count == 3
							&& (
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
								)
								&&
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}AccountingTreatmentMethodDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Applied")
								)
								&&
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}RelativePeriodDurationDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Y0")
								)
							)
						);
				
			// Same accumulate-then-read pattern; all matching Y0 contexts share this map.
			Dictionary<string, IList<SBRElement>> _RPAppliedY0ItemSBRElementMap = new Dictionary<string, IList<SBRElement>>(); // map of Item of SBRElement
			if (_RPAppliedY0ContextList != null && _RPAppliedY0ContextList.Count() > 0)
				{
				_RPAppliedY0Context = _RPAppliedY0ContextList.First();
				

				_DataView.RPAppliedY0Id = _RPAppliedY0Context.Id;

				// Identifier
				_DataView.RPAppliedY0Identifier = _RPAppliedY0Context.EntityIdentifier;
					
				// Identifier Scheme
				_DataView.RPAppliedY0IdentifierScheme = _RPAppliedY0Context.EntityScheme;

				_DataView.RPAppliedY0Count = _RPAppliedY0ContextList.Count();
				_DataView.RPAppliedY0Exists = true;
				// The 1-based position among all contexts, as in the earlier blocks.
				_DataView.RPAppliedY0OccurrenceIndex = Array.IndexOf(contexts, _RPAppliedY0Context) + 1;
				_DataView.RPAppliedY0LastOccurrenceIndex = Array.IndexOf(contexts, _RPAppliedY0ContextList.Last()) + 1;
				
				if (_DataView.RPAppliedY0IdentifierScheme == "http://www.pribeza.gov.au/tfn")
				_DataView.RPAppliedY0IdentifierTFN = _DataView.RPAppliedY0Identifier;

				// Start Date
				_DataView.RPAppliedY0StartDate = ((SBRDurationPeriod)_RPAppliedY0Context.Period).DurationStartAsDateObject;

				// End Date
				_DataView.RPAppliedY0EndDate = ((SBRDurationPeriod)_RPAppliedY0Context.Period).DurationEndAsDateObject;

				_RPAppliedY0ItemSBRElementMap = new Dictionary<string, IList<SBRElement>>();

				for (var i = 0; i < _RPAppliedY0ContextList.Count(); i++) {
					_RPAppliedY0Context = _RPAppliedY0ContextList.ElementAt(i);
				itemSBRElementList = sbrDocument.ElementsByContextId[_RPAppliedY0Context.Id];
	
				if (itemSBRElementList != null)
					for (int i1 = 0; i1 < itemSBRElementList.Count(); i1++)
					{
						itemSBRElement = itemSBRElementList[i1];

						if (itemSBRElement == null || itemSBRElement.IsInTuple)
							continue;

						if (_RPAppliedY0ItemSBRElementMap.ContainsKey("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name)) {
							_RPAppliedY0ItemSBRElementMap["{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name].Add(itemSBRElement);
							}
						else {
							_RPAppliedY0ItemSBRElementMap.Add("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name, new List<SBRElement>() { itemSBRElement } );
						    }

					}

					// Capital.Losses.Total.Amount in this context fills CGTS120, one more
					// destination for this element name.
					if (         _RPAppliedY0ItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS120 = decimal.Parse(itemSBRElementList[0].Value);
					}
}} // end accountingMethodTypedDimension RelativePeriodDurationDimension ReportPartyTypeDimension

			// Y0Minus block, with the same filter as Y0 apart from the relative-period domain. The
			// context string ending "}Y0Minus" does not end with "}Y0", so each context falls into
			// only one of the two blocks.
			IEnumerable<SBRContext> _RPAppliedY0MinusContextList = null;
			SBRContext _RPAppliedY0MinusContext = null;

			_RPAppliedY0MinusContextList = contexts.Where(                        c =>
							c.Period != null
							&& c.Period.PeriodType == SBRPeriod_PeriodType.Duration
							&& c.Segment != null
							&& c.Segment.ExplicitOrTypedDimensionDomains.Count == 3
							&& (
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
								)
								&&
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}AccountingTreatmentMethodDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Applied")
								)
								&&
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}RelativePeriodDurationDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Y0Minus")
								)
							)
						);
				
			// Map for the Y0Minus contexts, filled across all of them as in the other shared
			// blocks.
			Dictionary<string, IList<SBRElement>> _RPAppliedY0MinusItemSBRElementMap = new Dictionary<string, IList<SBRElement>>(); // map of Item of SBRElement
			if (_RPAppliedY0MinusContextList != null && _RPAppliedY0MinusContextList.Count() > 0)
				{
				_RPAppliedY0MinusContext = _RPAppliedY0MinusContextList.First();
				

				_DataView.RPAppliedY0MinusId = _RPAppliedY0MinusContext.Id;

				// Identifier
				_DataView.RPAppliedY0MinusIdentifier = _RPAppliedY0MinusContext.EntityIdentifier;
					
				// Identifier Scheme
				_DataView.RPAppliedY0MinusIdentifierScheme = _RPAppliedY0MinusContext.EntityScheme;

				_DataView.RPAppliedY0MinusCount = _RPAppliedY0MinusContextList.Count();
				// Exists is set only here, so a false value means no Y0Minus context was found.
				_DataView.RPAppliedY0MinusExists = true;
				_DataView.RPAppliedY0MinusOccurrenceIndex = Array.IndexOf(contexts, _RPAppliedY0MinusContext) + 1;
				_DataView.RPAppliedY0MinusLastOccurrenceIndex = Array.IndexOf(contexts, _RPAppliedY0MinusContextList.Last()) + 1;
				
				if (_DataView.RPAppliedY0MinusIdentifierScheme == "http://www.pribeza.gov.au/tfn")
				_DataView.RPAppliedY0MinusIdentifierTFN = _DataView.RPAppliedY0MinusIdentifier;

				// Start Date
				_DataView.RPAppliedY0MinusStartDate = ((SBRDurationPeriod)_RPAppliedY0MinusContext.Period).DurationStartAsDateObject;

				// End Date
				_DataView.RPAppliedY0MinusEndDate = ((SBRDurationPeriod)_RPAppliedY0MinusContext.Period).DurationEndAsDateObject;

				_RPAppliedY0MinusItemSBRElementMap = new Dictionary<string, IList<SBRElement>>();

				for (var i = 0; i < _RPAppliedY0MinusContextList.Count(); i++) {
					_RPAppliedY0MinusContext = _RPAppliedY0MinusContextList.ElementAt(i);
				itemSBRElementList = sbrDocument.ElementsByContextId[_RPAppliedY0MinusContext.Id];
	
				if (itemSBRElementList != null)
					for (int i1 = 0; i1 < itemSBRElementList.Count(); i1++)
					{
						itemSBRElement = itemSBRElementList[i1];

						if (itemSBRElement == null || itemSBRElement.IsInTuple)
							continue;

						if (_RPAppliedY0MinusItemSBRElementMap.ContainsKey("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name)) {
							_RPAppliedY0MinusItemSBRElementMap["{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name].Add(itemSBRElement);
							}
						else {
							_RPAppliedY0MinusItemSBRElementMap.Add("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name, new List<SBRElement>() { itemSBRElement } );
						    }

					}

					// The net capital loss found in a Y0Minus context goes to CGTS43.
					if (         _RPAppliedY0MinusItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.NetTotal.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS43 = decimal.Parse(itemSBRElementList[0].Value);
					}
}} // end accountingMethodTypedDimension RelativePeriodDurationDimension ReportPartyTypeDimension

			// Asset-type blocks start here. Each one pairs the reporting party with a single
			// AssetTypeDimension domain, two dimensions in all, and copies that asset type's gains
			// total, and mostly its losses total, into its own properties.
			IEnumerable<SBRContext> _RPListedCompanySharesContextList = null;
			SBRContext _RPListedCompanySharesContext = null;

			// Listed company shares domain. The "}" prefix keeps names that merely end in the same
			// letters from matching.
			_RPListedCompanySharesContextList = contexts.Where(                        c =>
							c.Period != null
							&& c.Period.PeriodType == SBRPeriod_PeriodType.Duration
							&& c.Segment != null
							&& c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
							&& (
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
								)
								&&
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}AssetTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ListedCompanyShares")
								)
							)
						);
				
			Dictionary<string, IList<SBRElement>> _RPListedCompanySharesItemSBRElementMap = new Dictionary<string, IList<SBRElement>>(); // map of Item of SBRElement
			// Same guard as the other blocks: no matching context means every
			// RPListedCompanyShares property keeps its default.
			if (_RPListedCompanySharesContextList != null && _RPListedCompanySharesContextList.Count() > 0)
				{
				_RPListedCompanySharesContext = _RPListedCompanySharesContextList.First();
				

				_DataView.RPListedCompanySharesId = _RPListedCompanySharesContext.Id;

				// Identifier
				_DataView.RPListedCompanySharesIdentifier = _RPListedCompanySharesContext.EntityIdentifier;
					
				// Identifier Scheme
				_DataView.RPListedCompanySharesIdentifierScheme = _RPListedCompanySharesContext.EntityScheme;

				_DataView.RPListedCompanySharesCount = _RPListedCompanySharesContextList.Count();
				_DataView.RPListedCompanySharesExists = true;
				_DataView.RPListedCompanySharesOccurrenceIndex = Array.IndexOf(contexts, _RPListedCompanySharesContext) + 1;
				_DataView.RPListedCompanySharesLastOccurrenceIndex = Array.IndexOf(contexts, _RPListedCompanySharesContextList.Last()) + 1;
				
				if (_DataView.RPListedCompanySharesIdentifierScheme == "http://www.pribeza.gov.au/tfn")
				_DataView.RPListedCompanySharesIdentifierTFN = _DataView.RPListedCompanySharesIdentifier;

				// Start Date
				_DataView.RPListedCompanySharesStartDate = ((SBRDurationPeriod)_RPListedCompanySharesContext.Period).DurationStartAsDateObject;

				// End Date
				_DataView.RPListedCompanySharesEndDate = ((SBRDurationPeriod)_RPListedCompanySharesContext.Period).DurationEndAsDateObject;

				_RPListedCompanySharesItemSBRElementMap = new Dictionary<string, IList<SBRElement>>();

				for (var i = 0; i < _RPListedCompanySharesContextList.Count(); i++) {
					_RPListedCompanySharesContext = _RPListedCompanySharesContextList.ElementAt(i);
				itemSBRElementList = sbrDocument.ElementsByContextId[_RPListedCompanySharesContext.Id];
	
				if (itemSBRElementList != null)
					for (int i1 = 0; i1 < itemSBRElementList.Count(); i1++)
					{
						itemSBRElement = itemSBRElementList[i1];

						if (itemSBRElement == null || itemSBRElement.IsInTuple)
							continue;

						if (_RPListedCompanySharesItemSBRElementMap.ContainsKey("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name)) {
							_RPListedCompanySharesItemSBRElementMap["{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name].Add(itemSBRElement);
							}
						else {
							_RPListedCompanySharesItemSBRElementMap.Add("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name, new List<SBRElement>() { itemSBRElement } );
						    }

					}

					// Gains and losses totals for listed company shares go to CGTS95 and CGTS96.
					if (         _RPListedCompanySharesItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS95 = decimal.Parse(itemSBRElementList[0].Value);
					}


					if (         _RPListedCompanySharesItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS96 = decimal.Parse(itemSBRElementList[0].Value);
					}
}} // end assetTypeADimension ReportPartyTypeDimension

			// Other shares: same layout with a different domain; the results go to CGTS97 and
			// CGTS98.
			IEnumerable<SBRContext> _RPOtherSharesContextList = null;
			SBRContext _RPOtherSharesContext = null;

			// The domain test uses "}OtherShares", so it is separate from the listed shares block
			// above even though both use AssetTypeDimension.
			_RPOtherSharesContextList = contexts.Where(                        c =>
							c.Period != null
							&& c.Period.PeriodType == SBRPeriod_PeriodType.Duration
							&& c.Segment != null
							&& c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
							&& (
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
								)
								&&
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}AssetTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}OtherShares")
								)
							)
						);
				
			Dictionary<string, IList<SBRElement>> _RPOtherSharesItemSBRElementMap = new Dictionary<string, IList<SBRElement>>(); // map of Item of SBRElement
			if (_RPOtherSharesContextList != null && _RPOtherSharesContextList.Count() > 0)
				{
				_RPOtherSharesContext = _RPOtherSharesContextList.First();
				

				_DataView.RPOtherSharesId = _RPOtherSharesContext.Id;

				// Identifier
				_DataView.RPOtherSharesIdentifier = _RPOtherSharesContext.EntityIdentifier;
					
				// Identifier Scheme
				_DataView.RPOtherSharesIdentifierScheme = _RPOtherSharesContext.EntityScheme;

				_DataView.RPOtherSharesCount = _RPOtherSharesContextList.Count();
				_DataView.RPOtherSharesExists = true;
				_DataView.RPOtherSharesOccurrenceIndex = Array.IndexOf(contexts, _RPOtherSharesContext) + 1;
				_DataView.RPOtherSharesLastOccurrenceIndex = Array.IndexOf(contexts, _RPOtherSharesContextList.Last()) + 1;
				
				if (_DataView.RPOtherSharesIdentifierScheme == "http://www.pribeza.gov.au/tfn")
				_DataView.RPOtherSharesIdentifierTFN = _DataView.RPOtherSharesIdentifier;

				// Start Date
				_DataView.RPOtherSharesStartDate = ((SBRDurationPeriod)_RPOtherSharesContext.Period).DurationStartAsDateObject;

				// End Date
				_DataView.RPOtherSharesEndDate = ((SBRDurationPeriod)_RPOtherSharesContext.Period).DurationEndAsDateObject;

				_RPOtherSharesItemSBRElementMap = new Dictionary<string, IList<SBRElement>>();

				for (var i = 0; i < _RPOtherSharesContextList.Count(); i++) {
					_RPOtherSharesContext = _RPOtherSharesContextList.ElementAt(i);
				itemSBRElementList = sbrDocument.ElementsByContextId[_RPOtherSharesContext.Id];
	
				if (itemSBRElementList != null)
					for (int i1 = 0; i1 < itemSBRElementList.Count(); i1++)
					{
						itemSBRElement = itemSBRElementList[i1];

						if (itemSBRElement == null || itemSBRElement.IsInTuple)
							continue;

						if (_RPOtherSharesItemSBRElementMap.ContainsKey("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name)) {
							_RPOtherSharesItemSBRElementMap["{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name].Add(itemSBRElement);
							}
						else {
							_RPOtherSharesItemSBRElementMap.Add("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name, new List<SBRElement>() { itemSBRElement } );
						    }

					}

					if (         _RPOtherSharesItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS97 = decimal.Parse(itemSBRElementList[0].Value);
					}


					if (         _RPOtherSharesItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS98 = decimal.Parse(itemSBRElementList[0].Value);
					}
}} // end shareTypeDimension ReportPartyTypeDimension

			// Listed unit trusts: the gains and losses totals go to CGTS99 and CGTS100.
			IEnumerable<SBRContext> _RPListedUnitTrustsContextList = null;
			SBRContext _RPListedUnitTrustsContext = null;

			_RPListedUnitTrustsContextList = contexts.Where(                        c =>
							c.Period != null
							&& c.Period.PeriodType == SBRPeriod_PeriodType.Duration
							&& c.Segment != null
							&& c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
							&& (
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
								)
								&&
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}AssetTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ListedUnitTrusts")
								)
							)
						);
				
			Dictionary<string, IList<SBRElement>> _RPListedUnitTrustsItemSBRElementMap = new Dictionary<string, IList<SBRElement>>(); // map of Item of SBRElement
			if (_RPListedUnitTrustsContextList != null && _RPListedUnitTrustsContextList.Count() > 0)
				{
				_RPListedUnitTrustsContext = _RPListedUnitTrustsContextList.First();
				

				_DataView.RPListedUnitTrustsId = _RPListedUnitTrustsContext.Id;

				// Identifier
				_DataView.RPListedUnitTrustsIdentifier = _RPListedUnitTrustsContext.EntityIdentifier;
					
				// Identifier Scheme
				_DataView.RPListedUnitTrustsIdentifierScheme = _RPListedUnitTrustsContext.EntityScheme;

				_DataView.RPListedUnitTrustsCount = _RPListedUnitTrustsContextList.Count();
				_DataView.RPListedUnitTrustsExists = true;
				_DataView.RPListedUnitTrustsOccurrenceIndex = Array.IndexOf(contexts, _RPListedUnitTrustsContext) + 1;
				_DataView.RPListedUnitTrustsLastOccurrenceIndex = Array.IndexOf(contexts, _RPListedUnitTrustsContextList.Last()) + 1;
				
				if (_DataView.RPListedUnitTrustsIdentifierScheme == "http://www.pribeza.gov.au/tfn")
				_DataView.RPListedUnitTrustsIdentifierTFN = _DataView.RPListedUnitTrustsIdentifier;

				// Start Date
				_DataView.RPListedUnitTrustsStartDate = ((SBRDurationPeriod)_RPListedUnitTrustsContext.Period).DurationStartAsDateObject;

				// End Date
				_DataView.RPListedUnitTrustsEndDate = ((SBRDurationPeriod)_RPListedUnitTrustsContext.Period).DurationEndAsDateObject;

				_RPListedUnitTrustsItemSBRElementMap = new Dictionary<string, IList<SBRElement>>();

				for (var i = 0; i < _RPListedUnitTrustsContextList.Count(); i++) {
					_RPListedUnitTrustsContext = _RPListedUnitTrustsContextList.ElementAt(i);
				itemSBRElementList = sbrDocument.ElementsByContextId[_RPListedUnitTrustsContext.Id];
	
				if (itemSBRElementList != null)
					for (int i1 = 0; i1 < itemSBRElementList.Count(); i1++)
					{
						itemSBRElement = itemSBRElementList[i1];

						if (itemSBRElement == null || itemSBRElement.IsInTuple)
							continue;

						if (_RPListedUnitTrustsItemSBRElementMap.ContainsKey("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name)) {
							_RPListedUnitTrustsItemSBRElementMap["{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name].Add(itemSBRElement);
							}
						else {
							_RPListedUnitTrustsItemSBRElementMap.Add("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name, new List<SBRElement>() { itemSBRElement } );
						    }

					}

					if (         _RPListedUnitTrustsItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS99 = decimal.Parse(itemSBRElementList[0].Value);
					}


					if (         _RPListedUnitTrustsItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS100 = decimal.Parse(itemSBRElementList[0].Value);
					}
}} // end assetTypeDimension ReportPartyTypeDimension

			// Other units: the gains and losses totals go to CGTS101 and CGTS102.
			IEnumerable<SBRContext> _RPOtherUnitsContextList = null;
			SBRContext _RPOtherUnitsContext = null;

			_RPOtherUnitsContextList = contexts.Where(                        c =>
							c.Period != null
							&& c.Period.PeriodType == SBRPeriod_PeriodType.Duration
							&& c.Segment != null
							&& c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
							&& (
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
								)
								&&
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}AssetTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}OtherUnits")
								)
							)
						);
				
			Dictionary<string, IList<SBRElement>> _RPOtherUnitsItemSBRElementMap = new Dictionary<string, IList<SBRElement>>(); // map of Item of SBRElement
			if (_RPOtherUnitsContextList != null && _RPOtherUnitsContextList.Count() > 0)
				{
				_RPOtherUnitsContext = _RPOtherUnitsContextList.First();
				

				_DataView.RPOtherUnitsId = _RPOtherUnitsContext.Id;

				// Identifier
				_DataView.RPOtherUnitsIdentifier = _RPOtherUnitsContext.EntityIdentifier;
					
				// Identifier Scheme
				_DataView.RPOtherUnitsIdentifierScheme = _RPOtherUnitsContext.EntityScheme;

				_DataView.RPOtherUnitsCount = _RPOtherUnitsContextList.Count();
				_DataView.RPOtherUnitsExists = true;
				_DataView.RPOtherUnitsOccurrenceIndex = Array.IndexOf(contexts, _RPOtherUnitsContext) + 1;
				_DataView.RPOtherUnitsLastOccurrenceIndex = Array.IndexOf(contexts, _RPOtherUnitsContextList.Last()) + 1;
				
				if (_DataView.RPOtherUnitsIdentifierScheme == "http://www.pribeza.gov.au/tfn")
				_DataView.RPOtherUnitsIdentifierTFN = _DataView.RPOtherUnitsIdentifier;

				// Start Date
				_DataView.RPOtherUnitsStartDate = ((SBRDurationPeriod)_RPOtherUnitsContext.Period).DurationStartAsDateObject;

				// End Date
				_DataView.RPOtherUnitsEndDate = ((SBRDurationPeriod)_RPOtherUnitsContext.Period).DurationEndAsDateObject;

				_RPOtherUnitsItemSBRElementMap = new Dictionary<string, IList<SBRElement>>();

				for (var i = 0; i < _RPOtherUnitsContextList.Count(); i++) {
					_RPOtherUnitsContext = _RPOtherUnitsContextList.ElementAt(i);
				itemSBRElementList = sbrDocument.ElementsByContextId[_RPOtherUnitsContext.Id];
	
				if (itemSBRElementList != null)
					for (int i1 = 0; i1 < itemSBRElementList.Count(); i1++)
					{
						itemSBRElement = itemSBRElementList[i1];

						if (itemSBRElement == null || itemSBRElement.IsInTuple)
							continue;

						if (_RPOtherUnitsItemSBRElementMap.ContainsKey("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name)) {
							_RPOtherUnitsItemSBRElementMap["{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name].Add(itemSBRElement);
							}
						else {
							_RPOtherUnitsItemSBRElementMap.Add("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name, new List<SBRElement>() { itemSBRElement } );
						    }

					}

					if (         _RPOtherUnitsItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS101 = decimal.Parse(itemSBRElementList[0].Value);
					}


					if (         _RPOtherUnitsItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS102 = decimal.Parse(itemSBRElementList[0].Value);
					}
}} // end assetTypeDimension ReportPartyTypeDimension

			// Australian real property, matched by the domain name RealPropertyAUS even though the
			// block has a longer name. The gains total goes to CGTS103 and the losses total to
			// CGTS110; the two numbers are not adjacent.
			IEnumerable<SBRContext> _RPAustralianRealPropertyContextList = null;
			SBRContext _RPAustralianRealPropertyContext = null;

			_RPAustralianRealPropertyContextList = contexts.Where(                        c =>
							c.Period != null
							&& c.Period.PeriodType == SBRPeriod_PeriodType.Duration
							&& c.Segment != null
							&& c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
							&& (
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
								)
								&&
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}AssetTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}RealPropertyAUS")
								)
							)
						);
				
			Dictionary<string, IList<SBRElement>> _RPAustralianRealPropertyItemSBRElementMap = new Dictionary<string, IList<SBRElement>>(); // map of Item of SBRElement
			if (_RPAustralianRealPropertyContextList != null && _RPAustralianRealPropertyContextList.Count() > 0)
				{
				_RPAustralianRealPropertyContext = _RPAustralianRealPropertyContextList.First();
				

				_DataView.RPAustralianRealPropertyId = _RPAustralianRealPropertyContext.Id;

				// Identifier
				_DataView.RPAustralianRealPropertyIdentifier = _RPAustralianRealPropertyContext.EntityIdentifier;
					
				// Identifier Scheme
				_DataView.RPAustralianRealPropertyIdentifierScheme = _RPAustralianRealPropertyContext.EntityScheme;

				_DataView.RPAustralianRealPropertyCount = _RPAustralianRealPropertyContextList.Count();
				_DataView.RPAustralianRealPropertyExists = true;
				_DataView.RPAustralianRealPropertyOccurrenceIndex = Array.IndexOf(contexts, _RPAustralianRealPropertyContext) + 1;
				_DataView.RPAustralianRealPropertyLastOccurrenceIndex = Array.IndexOf(contexts, _RPAustralianRealPropertyContextList.Last()) + 1;
				
				if (_DataView.RPAustralianRealPropertyIdentifierScheme == "http://www.pribeza.gov.au/tfn")
				_DataView.RPAustralianRealPropertyIdentifierTFN = _DataView.RPAustralianRealPropertyIdentifier;

				// Start Date
				_DataView.RPAustralianRealPropertyStartDate = ((SBRDurationPeriod)_RPAustralianRealPropertyContext.Period).DurationStartAsDateObject;

				// End Date
				_DataView.RPAustralianRealPropertyEndDate = ((SBRDurationPeriod)_RPAustralianRealPropertyContext.Period).DurationEndAsDateObject;

				_RPAustralianRealPropertyItemSBRElementMap = new Dictionary<string, IList<SBRElement>>();

				for (var i = 0; i < _RPAustralianRealPropertyContextList.Count(); i++) {
					_RPAustralianRealPropertyContext = _RPAustralianRealPropertyContextList.ElementAt(i);
				itemSBRElementList = sbrDocument.ElementsByContextId[_RPAustralianRealPropertyContext.Id];
	
				if (itemSBRElementList != null)
					for (int i1 = 0; i1 < itemSBRElementList.Count(); i1++)
					{
						itemSBRElement = itemSBRElementList[i1];

						if (itemSBRElement == null || itemSBRElement.IsInTuple)
							continue;

						if (_RPAustralianRealPropertyItemSBRElementMap.ContainsKey("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name)) {
							_RPAustralianRealPropertyItemSBRElementMap["{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name].Add(itemSBRElement);
							}
						else {
							_RPAustralianRealPropertyItemSBRElementMap.Add("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name, new List<SBRElement>() { itemSBRElement } );
						    }

					}

					if (         _RPAustralianRealPropertyItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS103 = decimal.Parse(itemSBRElementList[0].Value);
					}


					if (         _RPAustralianRealPropertyItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS110 = decimal.Parse(itemSBRElementList[0].Value);
					}
}} // end assetTypeDimension ReportPartyTypeDimension

			// Overseas real property: the gains and losses totals go to CGTS111 and CGTS112.
			IEnumerable<SBRContext> _RPOverseasRealPropertyContextList = null;
			SBRContext _RPOverseasRealPropertyContext = null;

			_RPOverseasRealPropertyContextList = contexts.Where(                        c =>
							c.Period != null
							&& c.Period.PeriodType == SBRPeriod_PeriodType.Duration
							&& c.Segment != null
							&& c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
							&& (
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
								)
								&&
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}AssetTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}OverseasRealProperty")
								)
							)
						);
				
			Dictionary<string, IList<SBRElement>> _RPOverseasRealPropertyItemSBRElementMap = new Dictionary<string, IList<SBRElement>>(); // map of Item of SBRElement
			if (_RPOverseasRealPropertyContextList != null && _RPOverseasRealPropertyContextList.Count() > 0)
				{
				_RPOverseasRealPropertyContext = _RPOverseasRealPropertyContextList.First();
				

				_DataView.RPOverseasRealPropertyId = _RPOverseasRealPropertyContext.Id;

				// Identifier
				_DataView.RPOverseasRealPropertyIdentifier = _RPOverseasRealPropertyContext.EntityIdentifier;
					
				// Identifier Scheme
				_DataView.RPOverseasRealPropertyIdentifierScheme = _RPOverseasRealPropertyContext.EntityScheme;

				_DataView.RPOverseasRealPropertyCount = _RPOverseasRealPropertyContextList.Count();
				_DataView.RPOverseasRealPropertyExists = true;
				_DataView.RPOverseasRealPropertyOccurrenceIndex = Array.IndexOf(contexts, _RPOverseasRealPropertyContext) + 1;
				_DataView.RPOverseasRealPropertyLastOccurrenceIndex = Array.IndexOf(contexts, _RPOverseasRealPropertyContextList.Last()) + 1;
				
				if (_DataView.RPOverseasRealPropertyIdentifierScheme == "http://www.pribeza.gov.au/tfn")
				_DataView.RPOverseasRealPropertyIdentifierTFN = _DataView.RPOverseasRealPropertyIdentifier;

				// Start Date
				_DataView.RPOverseasRealPropertyStartDate = ((SBRDurationPeriod)_RPOverseasRealPropertyContext.Period).DurationStartAsDateObject;

				// End Date
				_DataView.RPOverseasRealPropertyEndDate = ((SBRDurationPeriod)_RPOverseasRealPropertyContext.Period).DurationEndAsDateObject;

				_RPOverseasRealPropertyItemSBRElementMap = new Dictionary<string, IList<SBRElement>>();

				for (var i = 0; i < _RPOverseasRealPropertyContextList.Count(); i++) {
					_RPOverseasRealPropertyContext = _RPOverseasRealPropertyContextList.ElementAt(i);
				itemSBRElementList = sbrDocument.ElementsByContextId[_RPOverseasRealPropertyContext.Id];
	
				if (itemSBRElementList != null)
					for (int i1 = 0; i1 < itemSBRElementList.Count(); i1++)
					{
						itemSBRElement = itemSBRElementList[i1];

						if (itemSBRElement == null || itemSBRElement.IsInTuple)
							continue;

						if (_RPOverseasRealPropertyItemSBRElementMap.ContainsKey("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name)) {
							_RPOverseasRealPropertyItemSBRElementMap["{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name].Add(itemSBRElement);
							}
						else {
							_RPOverseasRealPropertyItemSBRElementMap.Add("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name, new List<SBRElement>() { itemSBRElement } );
						    }

					}

					if (         _RPOverseasRealPropertyItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS111 = decimal.Parse(itemSBRElementList[0].Value);
					}


					if (         _RPOverseasRealPropertyItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS112 = decimal.Parse(itemSBRElementList[0].Value);
					}
}} // end assetTypeDimension ReportPartyTypeDimension

			// Capital gains trust distributions. Only the gains total is read, into CGTS113; a
			// losses fact in this context is grouped into the map but never copied.
			IEnumerable<SBRContext> _RPCapitalGainsTrustDistributionsContextList = null;
			SBRContext _RPCapitalGainsTrustDistributionsContext = null;

			_RPCapitalGainsTrustDistributionsContextList = contexts.Where(                        c =>
							c.Period != null
							&& c.Period.PeriodType == SBRPeriod_PeriodType.Duration
							&& c.Segment != null
							&& c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
							&& (
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
								)
								&&
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}AssetTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}CapitalGainsTrustDistributions")
								)
							)
						);
				
			Dictionary<string, IList<SBRElement>> _RPCapitalGainsTrustDistributionsItemSBRElementMap = new Dictionary<string, IList<SBRElement>>(); // map of Item of SBRElement
			if (_RPCapitalGainsTrustDistributionsContextList != null && _RPCapitalGainsTrustDistributionsContextList.Count() > 0)
				{
				_RPCapitalGainsTrustDistributionsContext = _RPCapitalGainsTrustDistributionsContextList.First();
				

				_DataView.RPCapitalGainsTrustDistributionsId = _RPCapitalGainsTrustDistributionsContext.Id;

				// Identifier
				_DataView.RPCapitalGainsTrustDistributionsIdentifier = _RPCapitalGainsTrustDistributionsContext.EntityIdentifier;
					
				// Identifier Scheme
				_DataView.RPCapitalGainsTrustDistributionsIdentifierScheme = _RPCapitalGainsTrustDistributionsContext.EntityScheme;

				_DataView.RPCapitalGainsTrustDistributionsCount = _RPCapitalGainsTrustDistributionsContextList.Count();
				_DataView.RPCapitalGainsTrustDistributionsExists = true;
				_DataView.RPCapitalGainsTrustDistributionsOccurrenceIndex = Array.IndexOf(contexts, _RPCapitalGainsTrustDistributionsContext) + 1;
				_DataView.RPCapitalGainsTrustDistributionsLastOccurrenceIndex = Array.IndexOf(contexts, _RPCapitalGainsTrustDistributionsContextList.Last()) + 1;
				
				if (_DataView.RPCapitalGainsTrustDistributionsIdentifierScheme == "http://www.pribeza.gov.au/tfn")
				_DataView.RPCapitalGainsTrustDistributionsIdentifierTFN = _DataView.RPCapitalGainsTrustDistributionsIdentifier;

				// Start Date
				_DataView.RPCapitalGainsTrustDistributionsStartDate = ((SBRDurationPeriod)_RPCapitalGainsTrustDistributionsContext.Period).DurationStartAsDateObject;

				// End Date
				_DataView.RPCapitalGainsTrustDistributionsEndDate = ((SBRDurationPeriod)_RPCapitalGainsTrustDistributionsContext.Period).DurationEndAsDateObject;

				_RPCapitalGainsTrustDistributionsItemSBRElementMap = new Dictionary<string, IList<SBRElement>>();

				for (var i = 0; i < _RPCapitalGainsTrustDistributionsContextList.Count(); i++) {
					_RPCapitalGainsTrustDistributionsContext = _RPCapitalGainsTrustDistributionsContextList.ElementAt(i);
				itemSBRElementList = sbrDocument.ElementsByContextId[_RPCapitalGainsTrustDistributionsContext.Id];
	
				if (itemSBRElementList != null)
					for (int i1 = 0; i1 < itemSBRElementList.Count(); i1++)
					{
						itemSBRElement = itemSBRElementList[i1];

						if (itemSBRElement == null || itemSBRElement.IsInTuple)
							continue;

						if (_RPCapitalGainsTrustDistributionsItemSBRElementMap.ContainsKey("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name)) {
							_RPCapitalGainsTrustDistributionsItemSBRElementMap["{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name].Add(itemSBRElement);
							}
						else {
							_RPCapitalGainsTrustDistributionsItemSBRElementMap.Add("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name, new List<SBRElement>() { itemSBRElement } );
						    }

					}

					if (         _RPCapitalGainsTrustDistributionsItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS113 = decimal.Parse(itemSBRElementList[0].Value);
					}
}} // end assetTypeDimension ReportPartyTypeDimension

			// Collectables over a duration period: the gains and losses totals go to CGTS114 and
			// CGTS115. The Collectables domain appears again in an instant block below, but that
			// block needs an instant period and three dimensions, so no context matches both.
			IEnumerable<SBRContext> _RPCollectablesContextList = null;
			SBRContext _RPCollectablesContext = null;

			_RPCollectablesContextList = contexts.Where(                        c =>
							c.Period != null
							&& c.Period.PeriodType == SBRPeriod_PeriodType.Duration
							&& c.Segment != null
							&& c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
							&& (
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
								)
								&&
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}AssetTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Collectables")
								)
							)
						);
				
			Dictionary<string, IList<SBRElement>> _RPCollectablesItemSBRElementMap = new Dictionary<string, IList<SBRElement>>(); // map of Item of SBRElement
			if (_RPCollectablesContextList != null && _RPCollectablesContextList.Count() > 0)
				{
				_RPCollectablesContext = _RPCollectablesContextList.First();
				

				_DataView.RPCollectablesId = _RPCollectablesContext.Id;

				// Identifier
				_DataView.RPCollectablesIdentifier = _RPCollectablesContext.EntityIdentifier;
					
				// Identifier Scheme
				_DataView.RPCollectablesIdentifierScheme = _RPCollectablesContext.EntityScheme;

				_DataView.RPCollectablesCount = _RPCollectablesContextList.Count();
				_DataView.RPCollectablesExists = true;
				_DataView.RPCollectablesOccurrenceIndex = Array.IndexOf(contexts, _RPCollectablesContext) + 1;
				_DataView.RPCollectablesLastOccurrenceIndex = Array.IndexOf(contexts, _RPCollectablesContextList.Last()) + 1;
				
				if (_DataView.RPCollectablesIdentifierScheme == "http://www.pribeza.gov.au/tfn")
				_DataView.RPCollectablesIdentifierTFN = _DataView.RPCollectablesIdentifier;

				// Start Date
				_DataView.RPCollectablesStartDate = ((SBRDurationPeriod)_RPCollectablesContext.Period).DurationStartAsDateObject;

				// End Date
				_DataView.RPCollectablesEndDate = ((SBRDurationPeriod)_RPCollectablesContext.Period).DurationEndAsDateObject;

				_RPCollectablesItemSBRElementMap = new Dictionary<string, IList<SBRElement>>();

				for (var i = 0; i < _RPCollectablesContextList.Count(); i++) {
					_RPCollectablesContext = _RPCollectablesContextList.ElementAt(i);
				itemSBRElementList = sbrDocument.ElementsByContextId[_RPCollectablesContext.Id];
	
				if (itemSBRElementList != null)
					for (int i1 = 0; i1 < itemSBRElementList.Count(); i1++)
					{
						itemSBRElement = itemSBRElementList[i1];

						if (itemSBRElement == null || itemSBRElement.IsInTuple)
							continue;

						if (_RPCollectablesItemSBRElementMap.ContainsKey("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name)) {
							_RPCollectablesItemSBRElementMap["{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name].Add(itemSBRElement);
							}
						else {
							_RPCollectablesItemSBRElementMap.Add("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name, new List<SBRElement>() { itemSBRElement } );
						    }

					}

					if (         _RPCollectablesItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS114 = decimal.Parse(itemSBRElementList[0].Value);
					}


					if (         _RPCollectablesItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS115 = decimal.Parse(itemSBRElementList[0].Value);
					}
}} // end assetTypeDimension ReportPartyTypeDimension

			// Other capital assets, matched by the CGTOther domain. This block copies three facts:
			// the gains total, the losses total and deferred relief.
			IEnumerable<SBRContext> _RPOtherCapitalAssetsContextList = null;
			SBRContext _RPOtherCapitalAssetsContext = null;

			_RPOtherCapitalAssetsContextList = contexts.Where(                        c =>
							c.Period != null
							&& c.Period.PeriodType == SBRPeriod_PeriodType.Duration
							&& c.Segment != null
							&& c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
							&& (
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
								)
								&&
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}AssetTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}CGTOther")
								)
							)
						);
				
			Dictionary<string, IList<SBRElement>> _RPOtherCapitalAssetsItemSBRElementMap = new Dictionary<string, IList<SBRElement>>(); // map of Item of SBRElement
			if (_RPOtherCapitalAssetsContextList != null && _RPOtherCapitalAssetsContextList.Count() > 0)
				{
				_RPOtherCapitalAssetsContext = _RPOtherCapitalAssetsContextList.First();
				

				_DataView.RPOtherCapitalAssetsId = _RPOtherCapitalAssetsContext.Id;

				// Identifier
				_DataView.RPOtherCapitalAssetsIdentifier = _RPOtherCapitalAssetsContext.EntityIdentifier;
					
				// Identifier Scheme
				_DataView.RPOtherCapitalAssetsIdentifierScheme = _RPOtherCapitalAssetsContext.EntityScheme;

				_DataView.RPOtherCapitalAssetsCount = _RPOtherCapitalAssetsContextList.Count();
				_DataView.RPOtherCapitalAssetsExists = true;
				_DataView.RPOtherCapitalAssetsOccurrenceIndex = Array.IndexOf(contexts, _RPOtherCapitalAssetsContext) + 1;
				_DataView.RPOtherCapitalAssetsLastOccurrenceIndex = Array.IndexOf(contexts, _RPOtherCapitalAssetsContextList.Last()) + 1;
				
				if (_DataView.RPOtherCapitalAssetsIdentifierScheme == "http://www.pribeza.gov.au/tfn")
				_DataView.RPOtherCapitalAssetsIdentifierTFN = _DataView.RPOtherCapitalAssetsIdentifier;

				// Start Date
				_DataView.RPOtherCapitalAssetsStartDate = ((SBRDurationPeriod)_RPOtherCapitalAssetsContext.Period).DurationStartAsDateObject;

				// End Date
				_DataView.RPOtherCapitalAssetsEndDate = ((SBRDurationPeriod)_RPOtherCapitalAssetsContext.Period).DurationEndAsDateObject;

				_RPOtherCapitalAssetsItemSBRElementMap = new Dictionary<string, IList<SBRElement>>();

				for (var i = 0; i < _RPOtherCapitalAssetsContextList.Count(); i++) {
					_RPOtherCapitalAssetsContext = _RPOtherCapitalAssetsContextList.ElementAt(i);
				itemSBRElementList = sbrDocument.ElementsByContextId[_RPOtherCapitalAssetsContext.Id];
	
				if (itemSBRElementList != null)
					for (int i1 = 0; i1 < itemSBRElementList.Count(); i1++)
					{
						itemSBRElement = itemSBRElementList[i1];

						if (itemSBRElement == null || itemSBRElement.IsInTuple)
							continue;

						if (_RPOtherCapitalAssetsItemSBRElementMap.ContainsKey("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name)) {
							_RPOtherCapitalAssetsItemSBRElementMap["{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name].Add(itemSBRElement);
							}
						else {
							_RPOtherCapitalAssetsItemSBRElementMap.Add("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name, new List<SBRElement>() { itemSBRElement } );
						    }

					}

					if (         _RPOtherCapitalAssetsItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS116 = decimal.Parse(itemSBRElementList[0].Value);
					}


					if (         _RPOtherCapitalAssetsItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS117 = decimal.Parse(itemSBRElementList[0].Value);
					}


					// Deferred relief is read only from this asset type and goes to CGTS163.
					if (         _RPOtherCapitalAssetsItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}CapitalGainsTax.DeferredRelief.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS163 = decimal.Parse(itemSBRElementList[0].Value);
					}
}} // end assetTypeDimension ReportPartyTypeDimension

			// Instant block. It matches instant contexts with three dimensions: the reporting
			// party, the Collectables asset type and Unapplied treatment. It records one instant
			// date instead of start and end dates.
			IEnumerable<SBRContext> _RPCollectablesUnappliedInstantContextList = null;
			SBRContext _RPCollectablesUnappliedInstantContext = null;

			_RPCollectablesUnappliedInstantContextList = contexts.Where(                        c =>
							c.Period != null
							&& c.Period.PeriodType == SBRPeriod_PeriodType.Instant
							&& c.Segment != null
							&& c.Segment.ExplicitOrTypedDimensionDomains.Count == 3
							&& (
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
								)
								&&
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}AssetTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Collectables")
								)
								&&
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}AccountingTreatmentMethodDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Unapplied")
								)
							)
						);
				
			Dictionary<string, IList<SBRElement>> _RPCollectablesUnappliedInstantItemSBRElementMap = new Dictionary<string, IList<SBRElement>>(); // map of Item of SBRElement
			// Guard and first-context handling work as in the duration blocks; only the period
			// data differs.
			if (_RPCollectablesUnappliedInstantContextList != null && _RPCollectablesUnappliedInstantContextList.Count() > 0)
				{
				_RPCollectablesUnappliedInstantContext = _RPCollectablesUnappliedInstantContextList.First();
				

				_DataView.RPCollectablesUnappliedInstantId = _RPCollectablesUnappliedInstantContext.Id;

				// Identifier
				_DataView.RPCollectablesUnappliedInstantIdentifier = _RPCollectablesUnappliedInstantContext.EntityIdentifier;
					
				// Identifier Scheme
				_DataView.RPCollectablesUnappliedInstantIdentifierScheme = _RPCollectablesUnappliedInstantContext.EntityScheme;

				_DataView.RPCollectablesUnappliedInstantCount = _RPCollectablesUnappliedInstantContextList.Count();
				_DataView.RPCollectablesUnappliedInstantExists = true;
				_DataView.RPCollectablesUnappliedInstantOccurrenceIndex = Array.IndexOf(contexts, _RPCollectablesUnappliedInstantContext) + 1;
				_DataView.RPCollectablesUnappliedInstantLastOccurrenceIndex = Array.IndexOf(contexts, _RPCollectablesUnappliedInstantContextList.Last()) + 1;
				
				if (_DataView.RPCollectablesUnappliedInstantIdentifierScheme == "http://www.pribeza.gov.au/tfn")
				_DataView.RPCollectablesUnappliedInstantIdentifierTFN = _DataView.RPCollectablesUnappliedInstantIdentifier;

				// Instant Date
				_DataView.RPCollectablesUnappliedInstantInstantDate = ((SBRInstantPeriod)_RPCollectablesUnappliedInstantContext.Period).InstantAsDateObject;

				_RPCollectablesUnappliedInstantItemSBRElementMap = new Dictionary<string, IList<SBRElement>>();

				for (var i = 0; i < _RPCollectablesUnappliedInstantContextList.Count(); i++) {
					_RPCollectablesUnappliedInstantContext = _RPCollectablesUnappliedInstantContextList.ElementAt(i);
				itemSBRElementList = sbrDocument.ElementsByContextId[_RPCollectablesUnappliedInstantContext.Id];
	
				if (itemSBRElementList != null)
					for (int i1 = 0; i1 < itemSBRElementList.Count(); i1++)
					{
						itemSBRElement = itemSBRElementList[i1];

						if (itemSBRElement == null || itemSBRElement.IsInTuple)
							continue;

						if (_RPCollectablesUnappliedInstantItemSBRElementMap.ContainsKey("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name)) {
							_RPCollectablesUnappliedInstantItemSBRElementMap["{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name].Add(itemSBRElement);
							}
						else {
							_RPCollectablesUnappliedInstantItemSBRElementMap.Add("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name, new List<SBRElement>() { itemSBRElement } );
						    }

					}

					// Net losses carried forward on collectables go to CGTS124.
					if (         _RPCollectablesUnappliedInstantItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.CarriedForward.Net.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS124 = decimal.Parse(itemSBRElementList[0].Value);
					}
}} // end assetTypeDimension accountingMethodTypedDimension ReportPartyTypeDimension

			// Same instant, three-dimension shape for the CGTOther asset type with Unapplied
			// treatment; its carried-forward amount goes to CGTS125.
			IEnumerable<SBRContext> _RPCGTOtherUnappliedInstantContextList = null;
			SBRContext _RPCGTOtherUnappliedInstantContext = null;

			// The Instant period test keeps this block apart from the CGTOther duration block
			// above, which also has a different dimension count.
			_RPCGTOtherUnappliedInstantContextList = contexts.Where(                        c =>
							c.Period != null
							&& c.Period.PeriodType == SBRPeriod_PeriodType.Instant
							&& c.Segment != null
							&& c.Segment.ExplicitOrTypedDimensionDomains.Count == 3
							&& (
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
								)
								&&
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}AssetTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}CGTOther")
								)
								&&
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}AccountingTreatmentMethodDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Unapplied")
								)
							)
						);
				
			Dictionary<string, IList<SBRElement>> _RPCGTOtherUnappliedInstantItemSBRElementMap = new Dictionary<string, IList<SBRElement>>(); // map of Item of SBRElement
			if (_RPCGTOtherUnappliedInstantContextList != null && _RPCGTOtherUnappliedInstantContextList.Count() > 0)
				{
				_RPCGTOtherUnappliedInstantContext = _RPCGTOtherUnappliedInstantContextList.First();
				

				_DataView.RPCGTOtherUnappliedInstantId = _RPCGTOtherUnappliedInstantContext.Id;

				// Identifier
				_DataView.RPCGTOtherUnappliedInstantIdentifier = _RPCGTOtherUnappliedInstantContext.EntityIdentifier;
					
				// Identifier Scheme
				_DataView.RPCGTOtherUnappliedInstantIdentifierScheme = _RPCGTOtherUnappliedInstantContext.EntityScheme;

				_DataView.RPCGTOtherUnappliedInstantCount = _RPCGTOtherUnappliedInstantContextList.Count();
				_DataView.RPCGTOtherUnappliedInstantExists = true;
				_DataView.RPCGTOtherUnappliedInstantOccurrenceIndex = Array.IndexOf(contexts, _RPCGTOtherUnappliedInstantContext) + 1;
				_DataView.RPCGTOtherUnappliedInstantLastOccurrenceIndex = Array.IndexOf(contexts, _RPCGTOtherUnappliedInstantContextList.Last()) + 1;
				
				if (_DataView.RPCGTOtherUnappliedInstantIdentifierScheme == "http://www.pribeza.gov.au/tfn")
				_DataView.RPCGTOtherUnappliedInstantIdentifierTFN = _DataView.RPCGTOtherUnappliedInstantIdentifier;

				// Instant Date
				_DataView.RPCGTOtherUnappliedInstantInstantDate = ((SBRInstantPeriod)_RPCGTOtherUnappliedInstantContext.Period).InstantAsDateObject;

				_RPCGTOtherUnappliedInstantItemSBRElementMap = new Dictionary<string, IList<SBRElement>>();

				for (var i = 0; i < _RPCGTOtherUnappliedInstantContextList.Count(); i++) {
					_RPCGTOtherUnappliedInstantContext = _RPCGTOtherUnappliedInstantContextList.ElementAt(i);
				itemSBRElementList = sbrDocument.ElementsByContextId[_RPCGTOtherUnappliedInstantContext.Id];
	
				if (itemSBRElementList != null)
					for (int i1 = 0; i1 < itemSBRElementList.Count(); i1++)
					{
						itemSBRElement = itemSBRElementList[i1];

						if (itemSBRElement == null || itemSBRElement.IsInTuple)
							continue;

						if (_RPCGTOtherUnappliedInstantItemSBRElementMap.ContainsKey("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name)) {
							_RPCGTOtherUnappliedInstantItemSBRElementMap["{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name].Add(itemSBRElement);
							}
						else {
							_RPCGTOtherUnappliedInstantItemSBRElementMap.Add("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name, new List<SBRElement>() { itemSBRElement } );
						    }

					}

					if (         _RPCGTOtherUnappliedInstantItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.CarriedForward.Net.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS125 = decimal.Parse(itemSBRElementList[0].Value);
					}
}} // end assetTypeDimension accountingMethodTypedDimension ReportPartyTypeDimension

			// AMIT character block. It matches duration contexts with the reporting party and
			// AMITCharacterTypeDimension set to TransfersToOtherClasses, two dimensions in all.
			IEnumerable<SBRContext> _RPTransfersToOtherClassesContextList = null;
			SBRContext _RPTransfersToOtherClassesContext = null;

			_RPTransfersToOtherClassesContextList = contexts.Where(                        c =>
							c.Period != null
							&& c.Period.PeriodType == SBRPeriod_PeriodType.Duration
							&& c.Segment != null
							&& c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
							&& (
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
								)
								&&
								c.Segment.ExplicitOrTypedDimensionDomains.Any(
							        dd =>
									dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
									&& dd.Dimension.EndsWith("}AMITCharacterTypeDimension")
									&& ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}TransfersToOtherClasses")
								)
							)
						);
				
			Dictionary<string, IList<SBRElement>> _RPTransfersToOtherClassesItemSBRElementMap = new Dictionary<string, IList<SBRElement>>(); // map of Item of SBRElement
			if (_RPTransfersToOtherClassesContextList != null && _RPTransfersToOtherClassesContextList.Count() > 0)
				{
				_RPTransfersToOtherClassesContext = _RPTransfersToOtherClassesContextList.First();
				

				_DataView.RPTransfersToOtherClassesId = _RPTransfersToOtherClassesContext.Id;

				// Identifier
				_DataView.RPTransfersToOtherClassesIdentifier = _RPTransfersToOtherClassesContext.EntityIdentifier;
					
				// Identifier Scheme
				_DataView.RPTransfersToOtherClassesIdentifierScheme = _RPTransfersToOtherClassesContext.EntityScheme;

				_DataView.RPTransfersToOtherClassesCount = _RPTransfersToOtherClassesContextList.Count();
				_DataView.RPTransfersToOtherClassesExists = true;
				_DataView.RPTransfersToOtherClassesOccurrenceIndex = Array.IndexOf(contexts, _RPTransfersToOtherClassesContext) + 1;
				_DataView.RPTransfersToOtherClassesLastOccurrenceIndex = Array.IndexOf(contexts, _RPTransfersToOtherClassesContextList.Last()) + 1;
				
				if (_DataView.RPTransfersToOtherClassesIdentifierScheme == "http://www.pribeza.gov.au/tfn")
				_DataView.RPTransfersToOtherClassesIdentifierTFN = _DataView.RPTransfersToOtherClassesIdentifier;

				// Start Date
				_DataView.RPTransfersToOtherClassesStartDate = ((SBRDurationPeriod)_RPTransfersToOtherClassesContext.Period).DurationStartAsDateObject;

				// End Date
				_DataView.RPTransfersToOtherClassesEndDate = ((SBRDurationPeriod)_RPTransfersToOtherClassesContext.Period).DurationEndAsDateObject;

				_RPTransfersToOtherClassesItemSBRElementMap = new Dictionary<string, IList<SBRElement>>();

				for (var i = 0; i < _RPTransfersToOtherClassesContextList.Count(); i++) {
					_RPTransfersToOtherClassesContext = _RPTransfersToOtherClassesContextList.ElementAt(i);
				itemSBRElementList = sbrDocument.ElementsByContextId[_RPTransfersToOtherClassesContext.Id];
	
				if (itemSBRElementList != null)
					for (int i1 = 0; i1 < itemSBRElementList.Count(); i1++)
					{
						itemSBRElement = itemSBRElementList[i1];

						if (itemSBRElement == null || itemSBRElement.IsInTuple)
							continue;

						if (_RPTransfersToOtherClassesItemSBRElementMap.ContainsKey("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name)) {
							_RPTransfersToOtherClassesItemSBRElementMap["{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name].Add(itemSBRElement);
							}
						else {
							_RPTransfersToOtherClassesItemSBRElementMap.Add("{" + itemSBRElement.Namespace + "}" + itemSBRElement.Name, new List<SBRElement>() { itemSBRElement } );
						    }

					}

					// Gains and losses totals for transfers to other classes go to CGTS154 and
					// CGTS155.
					if (         _RPTransfersToOtherClassesItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS154 = decimal.Parse(itemSBRElementList[0].Value);
					}


					if (         _RPTransfersToOtherClassesItemSBRElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out itemSBRElementList) )
					{
						if (!itemSBRElementList[0].IsNil)
					        _DataView.CGTS155 = decimal.Parse(itemSBRElementList[0].Value);
					}
}} // end amitCharacterTypeDimension ReportPartyTypeDimension

			// Returned even when no context matched. Callers can tell which sections were found
			// from the Exists flags, which only the blocks that found a context set to true.
			return _DataView;
		}



	}
}
#pragma warning restore 0108
