/*
 * Maps a parsed XBRL document (SBRDocument) onto a new LS2017 object whose properties hold the
 * form's values. Consume sorts the document's contexts into fifteen groups by period type
 * (duration or instant) and by the relative-period domain on the reporting-party dimension. For
 * each group that has matches, it records the first context's Id, identifier, scheme and dates,
 * plus the group's count and its 1-based positions. It then merges the non-tuple facts of every
 * matching context into a name-keyed map and copies selected facts into LS fields, parsing amounts
 * with decimal.Parse and indicators with ToBoolean. Groups run one after another, share only
 * scratch locals and the result object, and write disjoint sets of properties. When validationMode
 * is true, the overridable ValidateUnsupportedRules hook runs first and receives the same errors
 * list that is handed back to the caller.
 */
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Pribeza.EN.IntegrationServices.CodeGenerationLS
{
    /// <summary>
    /// Holds no instance fields; its only static field is a read-only Regex. Each Consume call
    /// therefore builds its own LS2017 and its own errors list, and nothing carries over from one
    /// document to the next.
    /// </summary>
    public class LS2017Consumer
    {
    	/// <summary>
    	/// Turns a fact's text into a nullable bool. A null input is treated as an empty string,
    	/// and surrounding whitespace is trimmed. The literals 0 and 1 are handled as numbers, and
    	/// any other text goes to bool.TryParse, which accepts true or false in any letter case.
    	/// Text that matches neither form, such as "yes" or "", gives null instead of throwing. A
    	/// malformed indicator therefore stores null in its LS field rather than aborting Consume.
    	/// </summary>
    	private static bool? ToBoolean(string str)
        {
			// Worked case: " 1 " trims to "1", Convert.ToInt32 gives 1, and Convert.ToBoolean(1)
			// gives true. "0" gives false the same way. Because of the exact-match test, "01" or
			// "2" skip this branch and then fail TryParse, so they give null.
			if ((str ?? "").Trim() == "0" || (str ?? "").Trim() == "1")
				return Convert.ToBoolean(Convert.ToInt32((str ?? "").Trim()));

			// TryParse assigns result in every case, but the value is read only when the parse
			// succeeds.
			bool result;
			// The cast on null makes the conditional's type bool?, which lets the failure branch
			// return null next to a plain bool. Example: "False" parses to false, while "no"
			// returns null.
			return bool.TryParse((str ?? "").Trim(), out result) ? result : (bool?)null;
		}
		
		/// <summary>
		/// Formats a nullable bool for output. A value prints through bool.ToString as "True" or
		/// "False", and a missing value becomes an empty string instead of null.
		/// </summary>
		private static string GetValueOrEmpty(bool? val)
		{
			return val.HasValue ? val.ToString() : string.Empty;
		}
		
		/// <summary>
		/// Date counterpart of the bool overload. A value uses DateTime's default ToString, so its
		/// text follows the current culture, and a missing value becomes an empty string.
		/// </summary>
		private static string GetValueOrEmpty(DateTime? val)
		{
			return val.HasValue ? val.ToString() : string.Empty;
		}
		
		/// <summary>
		/// Matches any run of whitespace, including zero-length runs. Used with Regex.Replace and
		/// an empty replacement, it removes every whitespace character from a string. It is built
		/// once and shared by all calls, so the pattern is not re-parsed each time.
		/// </summary>
		private static readonly Regex StripWhitespace = new Regex(@"\s*");
		
		/// <summary>
		/// Builds an XPath-style location for an element, always rooted at /xbrli:xbrl. Each step
		/// is prefix:name. Elements inside tuples reach the root by recursing through ParentTuple.
		/// Every ancestor step carries a 1-based position, because the recursive call passes
		/// addOccurrenceIndex true. Example: element ls:X inside tuple ls:T, where the tuple's
		/// OccurrenceIndex is 1 and the tuple is not itself in a tuple, gives
		/// /xbrli:xbrl/ls:T[2]/ls:X.
		/// </summary>
		private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
		{
			// A null element yields just the root step. This also covers a tuple member whose
			// ParentTuple is null: the recursion lands here, and the member's path becomes
			// /xbrli:xbrl/prefix:name.
			if(sbrElement == null)
				return "/xbrli:xbrl";

			// OccurrenceIndex starts at zero, while XPath positions start at 1, hence the +1. The
			// first occurrence prints as [1].
			int occurrenceIndex = sbrElement.OccurrenceIndex + 1;

			// The position is appended only when asked for. A top-level call therefore leaves its
			// own last step unindexed, while every ancestor step gets one.
			string location = (addOccurrenceIndex == false)
					  ? "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name
					  : "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + occurrenceIndex + "]";

			// Tuple members are prefixed with their parent's full path, and top-level elements are
			// prefixed with the root. The root is therefore added exactly once, at the outermost
			// ancestor.
			if (sbrElement.IsInTuple)
				location = DeriveSbrElementLocation(sbrElement.ParentTuple, addOccurrenceIndex: true) + location;
			else
				location = "/xbrli:xbrl" + location;

			return location;
		}
		/// <summary>
		/// Regex test on a nullable int. A missing value counts as no match. Otherwise the number's
		/// decimal text is matched, so 2017 against ^\d{4}$ is true and 123 is false.
		/// </summary>
		private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
		{
			// Returning early keeps .Value from being read on an empty nullable, which would throw
			// InvalidOperationException.
			if (field.HasValue == false)
				return false;
	
			// options defaults to RegexOptions.None, so matching is case-sensitive unless the
			// caller passes a flag.
			return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
	    }
	
		/// <summary>
		/// String overload with the same rule: null never matches, which keeps Regex.IsMatch from
		/// receiving a null input. An empty string is still tested, so a pattern such as ^$ matches
		/// it.
		/// </summary>
		private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
		{
			if (field == null)
				return false;
	
			return Regex.IsMatch(field, expression, options);
		}
	    
	    /// <summary>
	    /// Parses text with DateTime.TryParse under the current culture. Unreadable or null text
	    /// returns DateTime.MinValue instead of throwing. A result of MinValue therefore means
	    /// either that the text could not be read or that it held that date itself.
	    /// </summary>
	    public DateTime AsDate(string dateAsString)
		{
			var dateValue = DateTime.MinValue;

			DateTime outDateValue;
			// TryParse's output is copied only on success. The MinValue default survives any
			// failed parse.
			if (DateTime.TryParse(dateAsString, out outDateValue))
			    dateValue = outDateValue;

			return dateValue;
		}
	    
	    /// <summary>
	    /// Convenience overload that runs without validation. ValidateUnsupportedRules is not
	    /// called, and the errors list is discarded, so only the filled LS2017 comes back.
	    /// </summary>
	    public LS2017 Consume(SBRDocument sbrDocument)
	    {
			List<ProcessMessageDocument> errors;
			// Passing false here is what skips the validation hook in the main overload.
			return this.Consume(sbrDocument, false, out errors);
		}
		
		/// <summary>
		/// Extension point for subclasses; the base version does nothing. Consume calls it only in
		/// validation mode and before any field is filled. It passes the document, its populated
		/// child map (already replaced by an empty map if null), the context array, and the errors
		/// list that Consume returns. Anything a subclass adds to that list reaches the caller
		/// through the out parameter.
		/// </summary>
		protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, SBRElement> populatedReportElementsMap,
			SBRContext[] contextArray, List<ProcessMessageDocument> errors) {}
		
		/// <summary>
		/// Fills a new LS2017 in fifteen passes over the document's contexts, one pass per context
		/// group. Each pass filters the contexts and records metadata from the first match. It then
		/// merges every match's non-tuple facts into a map keyed by name and copies chosen facts
		/// into LS fields. A group with no matching context is skipped, and its properties keep the
		/// values a fresh LS2017 has. If an amount is not numeric, decimal.Parse throws, Consume
		/// ends with that exception, and no partial result is returned.
		/// </summary>
		public LS2017 Consume(SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
		{
			var lS2017 = new LS2017();
			// errors is assigned before anything else, so with validation off the caller gets an
			// empty list.
			errors = new List<ProcessMessageDocument>();

			// Snapshot of all contexts in the order ContextsMap.Values yields them. Every
			// OccurrenceIndex below is a 1-based position in this array, so this order defines the
			// reported positions.
			var contextArray = sbrDocument.ContextsMap.Values.ToArray();
			// A document with no populated child elements gets an empty map, so later TryGetValue
			// calls simply miss instead of failing on null.
			var populatedReportElementsMap = (sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>());
			// Validation runs before extraction, so the hook sees the document as given and does
			// not see any LS2017 values.
			if (validationMode)
				this.ValidateUnsupportedRules(sbrDocument, populatedReportElementsMap, contextArray, errors);

			// Scratch variables reused by every lookup. TryGetValue always writes its out
			// argument, so a miss resets them and no value leaks from one lookup into the next.
			SBRElement sbrElement = null;
			IList<SBRElement> sbrElementArray = null;
			
			// collErcRPContext first holds a group's first context and is then reused as the
			// loop's current context. Each group reassigns it from First() before reading it, so
			// nothing from the previous group is used.
			IEnumerable<SBRContext> collectionContextsMap = null;
			SBRContext collErcRPContext = null;

				// Group 1: duration contexts with exactly one dimension, which must be the
				// explicit ReportPartyTypeDimension with a domain ending in ReportingParty. The
				// DimensionType test comes first, so the cast to SBRExplicitDimensionDomain runs
				// only on explicit members. Matching on the "}Name" suffix checks the local name
				// of a {namespace}Name string, whatever the namespace. Where is lazy, so Count(),
				// First(), Last() and ElementAt() below each run this filter over contextArray
				// again.
				collectionContextsMap = contextArray
				.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration &&
		                                    c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1 &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty"))
		             );

					// Starts empty. It is replaced by a fresh map once the group has matches, and
					// stays empty when it has none.
					IDictionary<string, IList<SBRElement>> collReportElementsMap = new Dictionary<string, IList<SBRElement>>();
					if (collectionContextsMap != null && collectionContextsMap.Count() > 0)
					{
						// Only the first matching context supplies the Id, identifier, scheme and
						// dates. Later matches contribute facts only.
						collErcRPContext = collectionContextsMap.First();
						
						lS2017.RPId = collErcRPContext.Id;
						lS2017.RPIdentifier = collErcRPContext.EntityIdentifier;
						lS2017.RPIdentifierScheme = collErcRPContext.EntityScheme;
						// RPCount counts every matching context, not the facts found in them.
						lS2017.RPCount = collectionContextsMap.Count();
            			lS2017.RPExists = true;
						// IndexOf is zero-based, so +1 reports positions from 1. Example:
						// contextArray [A, B, C] with B and C matching gives RPCount 2,
						// RPOccurrenceIndex 2 and RPLastOccurrenceIndex 3. Both contexts come from
						// contextArray itself, so IndexOf finds them.
						lS2017.RPOccurrenceIndex = Array.IndexOf(contextArray, collErcRPContext) + 1;
				        lS2017.RPLastOccurrenceIndex = Array.IndexOf(contextArray, collectionContextsMap.Last()) + 1;
				        
        				// The identifier is copied to RPIdentifierTFN only when the scheme equals
        				// one fixed scheme string exactly; string == compares ordinally and
        				// case-sensitively. Any other scheme leaves that property as constructed.
        				if (lS2017.RPIdentifierScheme == "http://www.pribeza.gov.au/tfn")
							lS2017.RPIdentifierTFN = lS2017.RPIdentifier;
						// This cast relies on the filter having admitted only Duration periods.
						// The start and end dates come from the first match, even if later matches
						// carry other dates.
						lS2017.RPStartDate = ((SBRDurationPeriod)collErcRPContext.Period).DurationStartAsDateObject;
				        lS2017.RPEndDate = ((SBRDurationPeriod)collErcRPContext.Period).DurationEndAsDateObject;
						
						collReportElementsMap = new Dictionary<string, IList<SBRElement>>();
        
						// Merges the facts of every matching context. The field assignments below
						// sit inside this loop, so they run again after each context is merged.
						for (int i = 0; i < collectionContextsMap.Count(); i++)
						{
							collErcRPContext = collectionContextsMap.ElementAt(i);
							// Facts are fetched by context Id. A null list for a context
							// contributes nothing, and the loop moves on to the field lookups.
							var nextCollReportElementsMap = sbrDocument.ElementsByContextId[collErcRPContext.Id];
							if (nextCollReportElementsMap != null)
							{
								for (int j = 0; j < nextCollReportElementsMap.Count(); j++)
								{
									var element = nextCollReportElementsMap[j];
									// Null entries and tuple members are left out, so only
									// top-level facts are keyed by name here. The one tuple this
									// method reads, OrganisationNameDetails, is taken from
									// populatedReportElementsMap instead.
									if (element != null && !element.IsInTuple)
									{
										// Keys have the form {namespace}name, which matches the
										// literals used in the lookups. Repeated names build a
										// list in context order, then in document order, so index
										// 0 is the first fact seen for that name. Example: the
										// same amount in contexts B and C gives a two-item list
										// whose [0] is B's fact.
										if (collReportElementsMap.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        					collReportElementsMap["{" + element.Namespace + "}" + element.Name].Add(element);
										else
											collReportElementsMap.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
									}
								}
							}
							
        					// LS1 repeats the identifier of the group's first context, which was
        					// already stored in RPIdentifier above.
        					lS2017.LS1 = lS2017.RPIdentifier;
        					// Each lookup of this shape reads only element [0] and skips facts
        					// marked nil. Once a name first appears, [0] no longer changes, so
        					// later passes of the loop assign the same value again. A later
        					// context can only supply a name that the earlier contexts lacked.
        					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Identifiers.AustralianBusinessNumber.Identifier", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS3 = sbrElementArray[0].Value;
			
        					// OrganisationNameDetails comes from the document-level
        					// populatedReportElementsMap, not from the group's merged facts. Its
        					// values therefore do not depend on which contexts matched, and
        					// reading it on each pass gives the same result.
        					if (populatedReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}OrganisationNameDetails", out sbrElement))
						{
            					var sbrOccurrences = sbrElement.Occurrences;
            					if (sbrOccurrences != null)
            					{
			                		lS2017.OrganisationNameDetailsCollectionExists = true;
			                		// The count covers all tuple occurrences, but only the first
			                		// occurrence's children are read into LS75 and LS2.
			                		lS2017.OrganisationNameDetailsCollectionCount = sbrOccurrences.Count();
			 
									// A first occurrence with no populated children gets an empty
									// map, so both lookups below miss and LS75 and LS2 stay unset.
									IDictionary<string, SBRElement> collReportElementsMap_OrganisationNameDetails = sbrOccurrences.ElementAt(0).PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>(); 
                    
						// sbrElement is reused here. After this call it refers to the child fact
						// or is null, and no longer to the tuple.
						if (collReportElementsMap_OrganisationNameDetails.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}OrganisationNameDetails.OrganisationalNameType.Code", out sbrElement) && !sbrElement.IsNil)
							lS2017.LS75 = sbrElement.Value;

						
						if (collReportElementsMap_OrganisationNameDetails.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}OrganisationNameDetails.OrganisationalName.Text", out sbrElement) && !sbrElement.IsNil)
							lS2017.LS2 = sbrElement.Value;
					}
				}
			
					
					// Indicators go through ToBoolean, so any text other than 0, 1, true or false
					// stores null instead of failing.
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.CurrentYearLossProvisionsApply.Indicator", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS24 = ToBoolean(sbrElementArray[0].Value);
			
					// Amounts use decimal.Parse with the current culture. Text that is not a
					// number throws FormatException, which ends the whole Consume call.
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.DeductedOwnershipTestFailContinuityTestPass.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS20 = decimal.Parse(sbrElementArray[0].Value);
			
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Capital.Losses.DeductedOwnershipTestFailContinuityTestPass.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS21 = decimal.Parse(sbrElementArray[0].Value);
			
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.CarriedForward.BusinessContinuityTestPassed.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS22 = decimal.Parse(sbrElementArray[0].Value);
			
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Capital.Losses.CarriedForward.BusinessContinuityTestPassedNet.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS80 = decimal.Parse(sbrElementArray[0].Value);
			
					// Each indicator is read on its own. No rule here ties one indicator's value
					// to whether a related amount is read.
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.ChangeOfOwnershipOrControlAfterReferenceTime.Indicator", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS25 = ToBoolean(sbrElementArray[0].Value);
			
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.MaximumNetAssetValueTestPassedAtChangeoverTime.Indicator", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS26 = ToBoolean(sbrElementArray[0].Value);
			
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.UnrealisedNetLossAtChangeoverTime.Indicator", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS27 = ToBoolean(sbrElementArray[0].Value);
			
					// The unrealised net loss Indicator and Amount are separate facts with
					// separate keys; either one can be filled without the other.
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.UnrealisedNetLossAtChangeoverTime.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS28 = decimal.Parse(sbrElementArray[0].Value);
			
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.CarriedForward.ComplyingSuperannuationClass.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS81 = decimal.Parse(sbrElementArray[0].Value);
			
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Capital.Losses.CarriedForward.ComplyingSuperannuationClassNet.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS82 = decimal.Parse(sbrElementArray[0].Value);
			
					// The three foreign company loss amounts are copied independently. No total or
					// cross-check between them is computed here.
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.ControlledForeignCompany.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS64 = decimal.Parse(sbrElementArray[0].Value);
			
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.ControlledForeignCompanyDeducted.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS44 = decimal.Parse(sbrElementArray[0].Value);
			
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.CarriedForward.ControlledForeignCompany.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS45 = decimal.Parse(sbrElementArray[0].Value);
			
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.BalanceOfTaxLossesBroughtForwardFromPriorYear.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS65 = decimal.Parse(sbrElementArray[0].Value);
			
					// Keys must match the {namespace}name strings built during the merge exactly,
					// because the default string comparer of this Dictionary is ordinal and
					// case-sensitive.
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.Uplift.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS79 = decimal.Parse(sbrElementArray[0].Value);
			
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.ForgivenDebtNet.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS67 = decimal.Parse(sbrElementArray[0].Value);
			
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.Incurred.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS68 = decimal.Parse(sbrElementArray[0].Value);
			
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.ConversionOfExcessFrankingOffsets.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS69 = decimal.Parse(sbrElementArray[0].Value);
			
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.ExemptIncomeNet.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS70 = decimal.Parse(sbrElementArray[0].Value);
			
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.Forgone.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS71 = decimal.Parse(sbrElementArray[0].Value);
			
					// LS72 is copied as reported. Nothing here adds up the other loss amounts to
					// compare against it.
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.Total.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS72 = decimal.Parse(sbrElementArray[0].Value);
			
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.TransferredOut.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS73 = decimal.Parse(sbrElementArray[0].Value);
			
					// Last lookup of group 1. The braces that follow close the merge loop and then
					// the group's if.
					if (collReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS74 = decimal.Parse(sbrElementArray[0].Value);
						}
				}
			// Group 2: duration contexts with exactly two dimensions, the reporting party and a
			// RelativePeriodDurationDimension whose domain ends in Y0. The test is
			// EndsWith("}Y0"), so a domain such as {ns}Y0Minus1 does not match. Groups 2 to 8
			// therefore select disjoint sets of contexts, and the Count check keeps them apart
			// from group 1's single-dimension contexts.
			var collectionContextsMap2 = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration &&
		                                    c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}RelativePeriodDurationDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Y0"))
		             );

					IDictionary<string, IList<SBRElement>> collReportElementsMap2 = new Dictionary<string, IList<SBRElement>>();
					// The same metadata and merge steps as group 1 follow, writing to the RPY0
					// properties.
					if (collectionContextsMap2 != null && collectionContextsMap2.Count() > 0)
					{
						collErcRPContext = collectionContextsMap2.First();
						
						lS2017.RPY0Id = collErcRPContext.Id;
						lS2017.RPY0Identifier = collErcRPContext.EntityIdentifier;
						lS2017.RPY0IdentifierScheme = collErcRPContext.EntityScheme;
						// RPY0Count can exceed 1 when several Y0 duration contexts exist; their
						// facts all merge into one map.
						lS2017.RPY0Count = collectionContextsMap2.Count();
            			lS2017.RPY0Exists = true;
						// Positions are again 1-based indexes into the full contextArray, not into
						// the Y0 matches.
						lS2017.RPY0OccurrenceIndex = Array.IndexOf(contextArray, collErcRPContext) + 1;
				        lS2017.RPY0LastOccurrenceIndex = Array.IndexOf(contextArray, collectionContextsMap2.Last()) + 1;
				        
        				if (lS2017.RPY0IdentifierScheme == "http://www.pribeza.gov.au/tfn")
							lS2017.RPY0IdentifierTFN = lS2017.RPY0Identifier;
						// The start and end dates come from the first Y0 context only.
						lS2017.RPY0StartDate = ((SBRDurationPeriod)collErcRPContext.Period).DurationStartAsDateObject;
				        lS2017.RPY0EndDate = ((SBRDurationPeriod)collErcRPContext.Period).DurationEndAsDateObject;
						
						collReportElementsMap2 = new Dictionary<string, IList<SBRElement>>();
        
						// As in group 1, the lookups below sit inside this loop and repeat after
						// each context is merged.
						for (int i = 0; i < collectionContextsMap2.Count(); i++)
						{
							collErcRPContext = collectionContextsMap2.ElementAt(i);
							var nextCollReportElementsMap = sbrDocument.ElementsByContextId[collErcRPContext.Id];
							if (nextCollReportElementsMap != null)
							{
								for (int j = 0; j < nextCollReportElementsMap.Count(); j++)
								{
									var element = nextCollReportElementsMap[j];
									if (element != null && !element.IsInTuple)
									{
										if (collReportElementsMap2.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        					collReportElementsMap2["{" + element.Namespace + "}" + element.Name].Add(element);
										else
											collReportElementsMap2.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
									}
								}
							}
							
					
					// Groups 2 to 8 read this same fact name, and the context group alone decides
					// the target field. Y0 goes to LS5 here, and the later duration groups use
					// LS6, LS7, LS8, LS9, LS49 and LS50.
					if (collReportElementsMap2.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.CarriedForward.Total.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS5 = decimal.Parse(sbrElementArray[0].Value);
			
					// Indicator for the same period. Groups 3 to 7 store their indicator in LS16,
					// LS17, LS18, LS19 and LS53, and group 8 reads none.
					if (collReportElementsMap2.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.CarriedForward.ContinuityOfMajorityOwnershipTestPassed.Indicator", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS15 = ToBoolean(sbrElementArray[0].Value);
						}
				}
			// Group 3: the same shape as group 2, but for the Y0Minus1 domain.
			var collectionContextsMap3 = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration &&
		                                    c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}RelativePeriodDurationDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Y0Minus1"))
		             );

					IDictionary<string, IList<SBRElement>> collReportElementsMap3 = new Dictionary<string, IList<SBRElement>>();
					if (collectionContextsMap3 != null && collectionContextsMap3.Count() > 0)
					{
						collErcRPContext = collectionContextsMap3.First();
						
						lS2017.RPY0Minus1Id = collErcRPContext.Id;
						lS2017.RPY0Minus1Identifier = collErcRPContext.EntityIdentifier;
						lS2017.RPY0Minus1IdentifierScheme = collErcRPContext.EntityScheme;
						lS2017.RPY0Minus1Count = collectionContextsMap3.Count();
            			lS2017.RPY0Minus1Exists = true;
						lS2017.RPY0Minus1OccurrenceIndex = Array.IndexOf(contextArray, collErcRPContext) + 1;
				        lS2017.RPY0Minus1LastOccurrenceIndex = Array.IndexOf(contextArray, collectionContextsMap3.Last()) + 1;
				        
        				if (lS2017.RPY0Minus1IdentifierScheme == "http://www.pribeza.gov.au/tfn")
							lS2017.RPY0Minus1IdentifierTFN = lS2017.RPY0Minus1Identifier;
						// The dates belong to the first Y0Minus1 context and are kept apart from
						// the Y0 dates stored by group 2.
						lS2017.RPY0Minus1StartDate = ((SBRDurationPeriod)collErcRPContext.Period).DurationStartAsDateObject;
				        lS2017.RPY0Minus1EndDate = ((SBRDurationPeriod)collErcRPContext.Period).DurationEndAsDateObject;
						
						collReportElementsMap3 = new Dictionary<string, IList<SBRElement>>();
        
						for (int i = 0; i < collectionContextsMap3.Count(); i++)
						{
							collErcRPContext = collectionContextsMap3.ElementAt(i);
							var nextCollReportElementsMap = sbrDocument.ElementsByContextId[collErcRPContext.Id];
							if (nextCollReportElementsMap != null)
							{
								for (int j = 0; j < nextCollReportElementsMap.Count(); j++)
								{
									var element = nextCollReportElementsMap[j];
									if (element != null && !element.IsInTuple)
									{
										if (collReportElementsMap3.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        					collReportElementsMap3["{" + element.Namespace + "}" + element.Name].Add(element);
										else
											collReportElementsMap3.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
									}
								}
							}
							
					
					// Facts here come only from Y0Minus1 contexts, so a Y0 value with the same
					// name cannot reach LS6.
					if (collReportElementsMap3.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.CarriedForward.Total.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS6 = decimal.Parse(sbrElementArray[0].Value);
			
					if (collReportElementsMap3.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.CarriedForward.ContinuityOfMajorityOwnershipTestPassed.Indicator", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS16 = ToBoolean(sbrElementArray[0].Value);
						}
				}
			// Group 4: the same shape, for the Y0Minus2 domain.
			var collectionContextsMap4 = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration &&
		                                    c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}RelativePeriodDurationDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Y0Minus2"))
		             );

					IDictionary<string, IList<SBRElement>> collReportElementsMap4 = new Dictionary<string, IList<SBRElement>>();
					if (collectionContextsMap4 != null && collectionContextsMap4.Count() > 0)
					{
						collErcRPContext = collectionContextsMap4.First();
						
						lS2017.RPY0Minus2Id = collErcRPContext.Id;
						lS2017.RPY0Minus2Identifier = collErcRPContext.EntityIdentifier;
						lS2017.RPY0Minus2IdentifierScheme = collErcRPContext.EntityScheme;
						lS2017.RPY0Minus2Count = collectionContextsMap4.Count();
            			lS2017.RPY0Minus2Exists = true;
						lS2017.RPY0Minus2OccurrenceIndex = Array.IndexOf(contextArray, collErcRPContext) + 1;
				        lS2017.RPY0Minus2LastOccurrenceIndex = Array.IndexOf(contextArray, collectionContextsMap4.Last()) + 1;
				        
        				if (lS2017.RPY0Minus2IdentifierScheme == "http://www.pribeza.gov.au/tfn")
							lS2017.RPY0Minus2IdentifierTFN = lS2017.RPY0Minus2Identifier;
						lS2017.RPY0Minus2StartDate = ((SBRDurationPeriod)collErcRPContext.Period).DurationStartAsDateObject;
				        lS2017.RPY0Minus2EndDate = ((SBRDurationPeriod)collErcRPContext.Period).DurationEndAsDateObject;
						
						collReportElementsMap4 = new Dictionary<string, IList<SBRElement>>();
        
						for (int i = 0; i < collectionContextsMap4.Count(); i++)
						{
							collErcRPContext = collectionContextsMap4.ElementAt(i);
							var nextCollReportElementsMap = sbrDocument.ElementsByContextId[collErcRPContext.Id];
							if (nextCollReportElementsMap != null)
							{
								for (int j = 0; j < nextCollReportElementsMap.Count(); j++)
								{
									var element = nextCollReportElementsMap[j];
									if (element != null && !element.IsInTuple)
									{
										if (collReportElementsMap4.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        					collReportElementsMap4["{" + element.Namespace + "}" + element.Name].Add(element);
										else
											collReportElementsMap4.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
									}
								}
							}
							
					
					// Only Y0Minus2 facts fill LS7 and LS17.
					if (collReportElementsMap4.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.CarriedForward.Total.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS7 = decimal.Parse(sbrElementArray[0].Value);
			
					if (collReportElementsMap4.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.CarriedForward.ContinuityOfMajorityOwnershipTestPassed.Indicator", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS17 = ToBoolean(sbrElementArray[0].Value);
						}
				}
			// Group 5: the same shape, for the Y0Minus3 domain.
			var collectionContextsMap5 = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration &&
		                                    c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}RelativePeriodDurationDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Y0Minus3"))
		             );

					IDictionary<string, IList<SBRElement>> collReportElementsMap5 = new Dictionary<string, IList<SBRElement>>();
					if (collectionContextsMap5 != null && collectionContextsMap5.Count() > 0)
					{
						collErcRPContext = collectionContextsMap5.First();
						
						lS2017.RPY0Minus3Id = collErcRPContext.Id;
						lS2017.RPY0Minus3Identifier = collErcRPContext.EntityIdentifier;
						lS2017.RPY0Minus3IdentifierScheme = collErcRPContext.EntityScheme;
						lS2017.RPY0Minus3Count = collectionContextsMap5.Count();
            			lS2017.RPY0Minus3Exists = true;
						lS2017.RPY0Minus3OccurrenceIndex = Array.IndexOf(contextArray, collErcRPContext) + 1;
				        lS2017.RPY0Minus3LastOccurrenceIndex = Array.IndexOf(contextArray, collectionContextsMap5.Last()) + 1;
				        
        				if (lS2017.RPY0Minus3IdentifierScheme == "http://www.pribeza.gov.au/tfn")
							lS2017.RPY0Minus3IdentifierTFN = lS2017.RPY0Minus3Identifier;
						lS2017.RPY0Minus3StartDate = ((SBRDurationPeriod)collErcRPContext.Period).DurationStartAsDateObject;
				        lS2017.RPY0Minus3EndDate = ((SBRDurationPeriod)collErcRPContext.Period).DurationEndAsDateObject;
						
						collReportElementsMap5 = new Dictionary<string, IList<SBRElement>>();
        
						for (int i = 0; i < collectionContextsMap5.Count(); i++)
						{
							collErcRPContext = collectionContextsMap5.ElementAt(i);
							var nextCollReportElementsMap = sbrDocument.ElementsByContextId[collErcRPContext.Id];
							if (nextCollReportElementsMap != null)
							{
								for (int j = 0; j < nextCollReportElementsMap.Count(); j++)
								{
									var element = nextCollReportElementsMap[j];
									if (element != null && !element.IsInTuple)
									{
										if (collReportElementsMap5.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        					collReportElementsMap5["{" + element.Namespace + "}" + element.Name].Add(element);
										else
											collReportElementsMap5.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
									}
								}
							}
							
					
					// Only Y0Minus3 facts fill LS8 and LS18.
					if (collReportElementsMap5.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.CarriedForward.Total.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS8 = decimal.Parse(sbrElementArray[0].Value);
			
					if (collReportElementsMap5.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.CarriedForward.ContinuityOfMajorityOwnershipTestPassed.Indicator", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS18 = ToBoolean(sbrElementArray[0].Value);
						}
				}
			// Group 6: the same shape, for the Y0Minus4 domain.
			var collectionContextsMap6 = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration &&
		                                    c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}RelativePeriodDurationDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Y0Minus4"))
		             );

					IDictionary<string, IList<SBRElement>> collReportElementsMap6 = new Dictionary<string, IList<SBRElement>>();
					if (collectionContextsMap6 != null && collectionContextsMap6.Count() > 0)
					{
						collErcRPContext = collectionContextsMap6.First();
						
						lS2017.RPY0Minus4Id = collErcRPContext.Id;
						lS2017.RPY0Minus4Identifier = collErcRPContext.EntityIdentifier;
						lS2017.RPY0Minus4IdentifierScheme = collErcRPContext.EntityScheme;
						lS2017.RPY0Minus4Count = collectionContextsMap6.Count();
            			lS2017.RPY0Minus4Exists = true;
						lS2017.RPY0Minus4OccurrenceIndex = Array.IndexOf(contextArray, collErcRPContext) + 1;
				        lS2017.RPY0Minus4LastOccurrenceIndex = Array.IndexOf(contextArray, collectionContextsMap6.Last()) + 1;
				        
        				if (lS2017.RPY0Minus4IdentifierScheme == "http://www.pribeza.gov.au/tfn")
							lS2017.RPY0Minus4IdentifierTFN = lS2017.RPY0Minus4Identifier;
						lS2017.RPY0Minus4StartDate = ((SBRDurationPeriod)collErcRPContext.Period).DurationStartAsDateObject;
				        lS2017.RPY0Minus4EndDate = ((SBRDurationPeriod)collErcRPContext.Period).DurationEndAsDateObject;
						
						collReportElementsMap6 = new Dictionary<string, IList<SBRElement>>();
        
						for (int i = 0; i < collectionContextsMap6.Count(); i++)
						{
							collErcRPContext = collectionContextsMap6.ElementAt(i);
							var nextCollReportElementsMap = sbrDocument.ElementsByContextId[collErcRPContext.Id];
							if (nextCollReportElementsMap != null)
							{
								for (int j = 0; j < nextCollReportElementsMap.Count(); j++)
								{
									var element = nextCollReportElementsMap[j];
									if (element != null && !element.IsInTuple)
									{
										if (collReportElementsMap6.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        					collReportElementsMap6["{" + element.Namespace + "}" + element.Name].Add(element);
										else
											collReportElementsMap6.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
									}
								}
							}
							
					
					// Only Y0Minus4 facts fill LS9 and LS19.
					if (collReportElementsMap6.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.CarriedForward.Total.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS9 = decimal.Parse(sbrElementArray[0].Value);
			
					if (collReportElementsMap6.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.CarriedForward.ContinuityOfMajorityOwnershipTestPassed.Indicator", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS19 = ToBoolean(sbrElementArray[0].Value);
						}
				}
			// Group 7: the same shape, for the Y0Minus5Plus domain. Its results go to the
			// RPY0Minus5P properties.
			var collectionContextsMap7 = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration &&
		                                    c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}RelativePeriodDurationDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Y0Minus5Plus"))
		             );

					IDictionary<string, IList<SBRElement>> collReportElementsMap7 = new Dictionary<string, IList<SBRElement>>();
					if (collectionContextsMap7 != null && collectionContextsMap7.Count() > 0)
					{
						collErcRPContext = collectionContextsMap7.First();
						
						lS2017.RPY0Minus5PId = collErcRPContext.Id;
						lS2017.RPY0Minus5PIdentifier = collErcRPContext.EntityIdentifier;
						lS2017.RPY0Minus5PIdentifierScheme = collErcRPContext.EntityScheme;
						lS2017.RPY0Minus5PCount = collectionContextsMap7.Count();
            			lS2017.RPY0Minus5PExists = true;
						lS2017.RPY0Minus5POccurrenceIndex = Array.IndexOf(contextArray, collErcRPContext) + 1;
				        lS2017.RPY0Minus5PLastOccurrenceIndex = Array.IndexOf(contextArray, collectionContextsMap7.Last()) + 1;
				        
        				if (lS2017.RPY0Minus5PIdentifierScheme == "http://www.pribeza.gov.au/tfn")
							lS2017.RPY0Minus5PIdentifierTFN = lS2017.RPY0Minus5PIdentifier;
						lS2017.RPY0Minus5PStartDate = ((SBRDurationPeriod)collErcRPContext.Period).DurationStartAsDateObject;
				        lS2017.RPY0Minus5PEndDate = ((SBRDurationPeriod)collErcRPContext.Period).DurationEndAsDateObject;
						
						collReportElementsMap7 = new Dictionary<string, IList<SBRElement>>();
        
						for (int i = 0; i < collectionContextsMap7.Count(); i++)
						{
							collErcRPContext = collectionContextsMap7.ElementAt(i);
							var nextCollReportElementsMap = sbrDocument.ElementsByContextId[collErcRPContext.Id];
							if (nextCollReportElementsMap != null)
							{
								for (int j = 0; j < nextCollReportElementsMap.Count(); j++)
								{
									var element = nextCollReportElementsMap[j];
									if (element != null && !element.IsInTuple)
									{
										if (collReportElementsMap7.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        					collReportElementsMap7["{" + element.Namespace + "}" + element.Name].Add(element);
										else
											collReportElementsMap7.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
									}
								}
							}
							
					
					// Y0Minus5Plus totals land in LS49 and the matching indicator in LS53, outside
					// the LS5 to LS9 sequence.
					if (collReportElementsMap7.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.CarriedForward.Total.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS49 = decimal.Parse(sbrElementArray[0].Value);
			
					if (collReportElementsMap7.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.CarriedForward.ContinuityOfMajorityOwnershipTestPassed.Indicator", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS53 = ToBoolean(sbrElementArray[0].Value);
						}
				}
			// Group 8: the same shape, for a domain whose local name after the closing brace is
			// exactly All.
			var collectionContextsMap8 = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration &&
		                                    c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}RelativePeriodDurationDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}All"))
		             );

					IDictionary<string, IList<SBRElement>> collReportElementsMap8 = new Dictionary<string, IList<SBRElement>>();
					if (collectionContextsMap8 != null && collectionContextsMap8.Count() > 0)
					{
						collErcRPContext = collectionContextsMap8.First();
						
						lS2017.RPALLId = collErcRPContext.Id;
						lS2017.RPALLIdentifier = collErcRPContext.EntityIdentifier;
						lS2017.RPALLIdentifierScheme = collErcRPContext.EntityScheme;
						lS2017.RPALLCount = collectionContextsMap8.Count();
            			lS2017.RPALLExists = true;
						lS2017.RPALLOccurrenceIndex = Array.IndexOf(contextArray, collErcRPContext) + 1;
				        lS2017.RPALLLastOccurrenceIndex = Array.IndexOf(contextArray, collectionContextsMap8.Last()) + 1;
				        
        				if (lS2017.RPALLIdentifierScheme == "http://www.pribeza.gov.au/tfn")
							lS2017.RPALLIdentifierTFN = lS2017.RPALLIdentifier;
						lS2017.RPALLStartDate = ((SBRDurationPeriod)collErcRPContext.Period).DurationStartAsDateObject;
				        lS2017.RPALLEndDate = ((SBRDurationPeriod)collErcRPContext.Period).DurationEndAsDateObject;
						
						collReportElementsMap8 = new Dictionary<string, IList<SBRElement>>();
        
						for (int i = 0; i < collectionContextsMap8.Count(); i++)
						{
							collErcRPContext = collectionContextsMap8.ElementAt(i);
							var nextCollReportElementsMap = sbrDocument.ElementsByContextId[collErcRPContext.Id];
							if (nextCollReportElementsMap != null)
							{
								for (int j = 0; j < nextCollReportElementsMap.Count(); j++)
								{
									var element = nextCollReportElementsMap[j];
									if (element != null && !element.IsInTuple)
									{
										if (collReportElementsMap8.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        					collReportElementsMap8["{" + element.Namespace + "}" + element.Name].Add(element);
										else
											collReportElementsMap8.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
									}
								}
							}
							
					
					// Only the carried-forward total is read for this group, into LS50.
					if (collReportElementsMap8.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Tax.Losses.CarriedForward.Total.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS50 = decimal.Parse(sbrElementArray[0].Value);
						}
				}
			// Group 9: instant contexts with the same two dimensions and the Y0 domain. The period
			// type differs from groups 2 to 8, so these contexts never overlap them, even though
			// they test the same dimensions and domains.
			var collectionContextsMap9 = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Instant &&
		                                    c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}RelativePeriodDurationDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Y0"))
		             );

					IDictionary<string, IList<SBRElement>> collReportElementsMap9 = new Dictionary<string, IList<SBRElement>>();
					if (collectionContextsMap9 != null && collectionContextsMap9.Count() > 0)
					{
						collErcRPContext = collectionContextsMap9.First();
						
						lS2017.RPY0InstantId = collErcRPContext.Id;
						lS2017.RPY0InstantIdentifier = collErcRPContext.EntityIdentifier;
						lS2017.RPY0InstantIdentifierScheme = collErcRPContext.EntityScheme;
						lS2017.RPY0InstantCount = collectionContextsMap9.Count();
            			lS2017.RPY0InstantExists = true;
						lS2017.RPY0InstantOccurrenceIndex = Array.IndexOf(contextArray, collErcRPContext) + 1;
				        lS2017.RPY0InstantLastOccurrenceIndex = Array.IndexOf(contextArray, collectionContextsMap9.Last()) + 1;
				        
        				if (lS2017.RPY0InstantIdentifierScheme == "http://www.pribeza.gov.au/tfn")
							lS2017.RPY0InstantIdentifierTFN = lS2017.RPY0InstantIdentifier;
						// An instant has no start or end, so the single date is stored in
						// RPY0InstantInstantDate. The cast relies on the Instant filter above.
						lS2017.RPY0InstantInstantDate = ((SBRInstantPeriod)collErcRPContext.Period).InstantAsDateObject;
						
						collReportElementsMap9 = new Dictionary<string, IList<SBRElement>>();
        
						for (int i = 0; i < collectionContextsMap9.Count(); i++)
						{
							collErcRPContext = collectionContextsMap9.ElementAt(i);
							var nextCollReportElementsMap = sbrDocument.ElementsByContextId[collErcRPContext.Id];
							if (nextCollReportElementsMap != null)
							{
								for (int j = 0; j < nextCollReportElementsMap.Count(); j++)
								{
									var element = nextCollReportElementsMap[j];
									if (element != null && !element.IsInTuple)
									{
										if (collReportElementsMap9.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        					collReportElementsMap9["{" + element.Namespace + "}" + element.Name].Add(element);
										else
											collReportElementsMap9.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
									}
								}
							}
							
					
					// Groups 9 to 15 each read only the net capital loss amount, into LS10, LS11,
					// LS12, LS13, LS14, LS51 and LS52 for Y0, Y0Minus1, Y0Minus2, Y0Minus3,
					// Y0Minus4, Y0Minus5Plus and All respectively.
					if (collReportElementsMap9.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Capital.Losses.CarriedForward.Net.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS10 = decimal.Parse(sbrElementArray[0].Value);
						}
				}
			// Group 10: instant contexts for the Y0Minus1 domain.
			var collectionContextsMap10 = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Instant &&
		                                    c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}RelativePeriodDurationDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Y0Minus1"))
		             );

					IDictionary<string, IList<SBRElement>> collReportElementsMap10 = new Dictionary<string, IList<SBRElement>>();
					if (collectionContextsMap10 != null && collectionContextsMap10.Count() > 0)
					{
						collErcRPContext = collectionContextsMap10.First();
						
						lS2017.RPY0Minus1InstantId = collErcRPContext.Id;
						lS2017.RPY0Minus1InstantIdentifier = collErcRPContext.EntityIdentifier;
						lS2017.RPY0Minus1InstantIdentifierScheme = collErcRPContext.EntityScheme;
						lS2017.RPY0Minus1InstantCount = collectionContextsMap10.Count();
            			lS2017.RPY0Minus1InstantExists = true;
						lS2017.RPY0Minus1InstantOccurrenceIndex = Array.IndexOf(contextArray, collErcRPContext) + 1;
				        lS2017.RPY0Minus1InstantLastOccurrenceIndex = Array.IndexOf(contextArray, collectionContextsMap10.Last()) + 1;
				        
        				if (lS2017.RPY0Minus1InstantIdentifierScheme == "http://www.pribeza.gov.au/tfn")
							lS2017.RPY0Minus1InstantIdentifierTFN = lS2017.RPY0Minus1InstantIdentifier;
						// The cast to SBRInstantPeriod depends on the Instant test in this group's
						// filter.
						lS2017.RPY0Minus1InstantInstantDate = ((SBRInstantPeriod)collErcRPContext.Period).InstantAsDateObject;
						
						collReportElementsMap10 = new Dictionary<string, IList<SBRElement>>();
        
						for (int i = 0; i < collectionContextsMap10.Count(); i++)
						{
							collErcRPContext = collectionContextsMap10.ElementAt(i);
							var nextCollReportElementsMap = sbrDocument.ElementsByContextId[collErcRPContext.Id];
							if (nextCollReportElementsMap != null)
							{
								for (int j = 0; j < nextCollReportElementsMap.Count(); j++)
								{
									var element = nextCollReportElementsMap[j];
									if (element != null && !element.IsInTuple)
									{
										if (collReportElementsMap10.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        					collReportElementsMap10["{" + element.Namespace + "}" + element.Name].Add(element);
										else
											collReportElementsMap10.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
									}
								}
							}
							
					
					if (collReportElementsMap10.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Capital.Losses.CarriedForward.Net.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS11 = decimal.Parse(sbrElementArray[0].Value);
						}
				}
			// Group 11: instant contexts for the Y0Minus2 domain.
			var collectionContextsMap11 = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Instant &&
		                                    c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}RelativePeriodDurationDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Y0Minus2"))
		             );

					IDictionary<string, IList<SBRElement>> collReportElementsMap11 = new Dictionary<string, IList<SBRElement>>();
					if (collectionContextsMap11 != null && collectionContextsMap11.Count() > 0)
					{
						collErcRPContext = collectionContextsMap11.First();
						
						lS2017.RPY0Minus2InstantId = collErcRPContext.Id;
						lS2017.RPY0Minus2InstantIdentifier = collErcRPContext.EntityIdentifier;
						lS2017.RPY0Minus2InstantIdentifierScheme = collErcRPContext.EntityScheme;
						lS2017.RPY0Minus2InstantCount = collectionContextsMap11.Count();
            			lS2017.RPY0Minus2InstantExists = true;
						lS2017.RPY0Minus2InstantOccurrenceIndex = Array.IndexOf(contextArray, collErcRPContext) + 1;
				        lS2017.RPY0Minus2InstantLastOccurrenceIndex = Array.IndexOf(contextArray, collectionContextsMap11.Last()) + 1;
				        
        				if (lS2017.RPY0Minus2InstantIdentifierScheme == "http://www.pribeza.gov.au/tfn")
							lS2017.RPY0Minus2InstantIdentifierTFN = lS2017.RPY0Minus2InstantIdentifier;
						lS2017.RPY0Minus2InstantInstantDate = ((SBRInstantPeriod)collErcRPContext.Period).InstantAsDateObject;
						
						collReportElementsMap11 = new Dictionary<string, IList<SBRElement>>();
        
						for (int i = 0; i < collectionContextsMap11.Count(); i++)
						{
							collErcRPContext = collectionContextsMap11.ElementAt(i);
							var nextCollReportElementsMap = sbrDocument.ElementsByContextId[collErcRPContext.Id];
							if (nextCollReportElementsMap != null)
							{
								for (int j = 0; j < nextCollReportElementsMap.Count(); j++)
								{
									var element = nextCollReportElementsMap[j];
									if (element != null && !element.IsInTuple)
									{
										if (collReportElementsMap11.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        					collReportElementsMap11["{" + element.Namespace + "}" + element.Name].Add(element);
										else
											collReportElementsMap11.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
									}
								}
							}
							
					
					if (collReportElementsMap11.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Capital.Losses.CarriedForward.Net.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS12 = decimal.Parse(sbrElementArray[0].Value);
						}
				}
			// Group 12: instant contexts for the Y0Minus3 domain.
			var collectionContextsMap12 = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Instant &&
		                                    c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}RelativePeriodDurationDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Y0Minus3"))
		             );

					IDictionary<string, IList<SBRElement>> collReportElementsMap12 = new Dictionary<string, IList<SBRElement>>();
					if (collectionContextsMap12 != null && collectionContextsMap12.Count() > 0)
					{
						collErcRPContext = collectionContextsMap12.First();
						
						lS2017.RPY0Minus3InstantId = collErcRPContext.Id;
						lS2017.RPY0Minus3InstantIdentifier = collErcRPContext.EntityIdentifier;
						lS2017.RPY0Minus3InstantIdentifierScheme = collErcRPContext.EntityScheme;
						lS2017.RPY0Minus3InstantCount = collectionContextsMap12.Count();
            			lS2017.RPY0Minus3InstantExists = true;
						lS2017.RPY0Minus3InstantOccurrenceIndex = Array.IndexOf(contextArray, collErcRPContext) + 1;
				        lS2017.RPY0Minus3InstantLastOccurrenceIndex = Array.IndexOf(contextArray, collectionContextsMap12.Last()) + 1;
				        
        				if (lS2017.RPY0Minus3InstantIdentifierScheme == "http://www.pribeza.gov.au/tfn")
							lS2017.RPY0Minus3InstantIdentifierTFN = lS2017.RPY0Minus3InstantIdentifier;
						lS2017.RPY0Minus3InstantInstantDate = ((SBRInstantPeriod)collErcRPContext.Period).InstantAsDateObject;
						
						collReportElementsMap12 = new Dictionary<string, IList<SBRElement>>();
        
						for (int i = 0; i < collectionContextsMap12.Count(); i++)
						{
							collErcRPContext = collectionContextsMap12.ElementAt(i);
							var nextCollReportElementsMap = sbrDocument.ElementsByContextId[collErcRPContext.Id];
							if (nextCollReportElementsMap != null)
							{
								for (int j = 0; j < nextCollReportElementsMap.Count(); j++)
								{
									var element = nextCollReportElementsMap[j];
									if (element != null && !element.IsInTuple)
									{
										if (collReportElementsMap12.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        					collReportElementsMap12["{" + element.Namespace + "}" + element.Name].Add(element);
										else
											collReportElementsMap12.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
									}
								}
							}
							
					
					if (collReportElementsMap12.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Capital.Losses.CarriedForward.Net.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS13 = decimal.Parse(sbrElementArray[0].Value);
						}
				}
			// Group 13: instant contexts for the Y0Minus4 domain.
			var collectionContextsMap13 = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Instant &&
		                                    c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}RelativePeriodDurationDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Y0Minus4"))
		             );

					IDictionary<string, IList<SBRElement>> collReportElementsMap13 = new Dictionary<string, IList<SBRElement>>();
					if (collectionContextsMap13 != null && collectionContextsMap13.Count() > 0)
					{
						collErcRPContext = collectionContextsMap13.First();
						
						lS2017.RPY0Minus4InstantId = collErcRPContext.Id;
						lS2017.RPY0Minus4InstantIdentifier = collErcRPContext.EntityIdentifier;
						lS2017.RPY0Minus4InstantIdentifierScheme = collErcRPContext.EntityScheme;
						lS2017.RPY0Minus4InstantCount = collectionContextsMap13.Count();
            			lS2017.RPY0Minus4InstantExists = true;
						lS2017.RPY0Minus4InstantOccurrenceIndex = Array.IndexOf(contextArray, collErcRPContext) + 1;
				        lS2017.RPY0Minus4InstantLastOccurrenceIndex = Array.IndexOf(contextArray, collectionContextsMap13.Last()) + 1;
				        
        				if (lS2017.RPY0Minus4InstantIdentifierScheme == "http://www.pribeza.gov.au/tfn")
							lS2017.RPY0Minus4InstantIdentifierTFN = lS2017.RPY0Minus4InstantIdentifier;
						lS2017.RPY0Minus4InstantInstantDate = ((SBRInstantPeriod)collErcRPContext.Period).InstantAsDateObject;
						
						collReportElementsMap13 = new Dictionary<string, IList<SBRElement>>();
        
						for (int i = 0; i < collectionContextsMap13.Count(); i++)
						{
							collErcRPContext = collectionContextsMap13.ElementAt(i);
							var nextCollReportElementsMap = sbrDocument.ElementsByContextId[collErcRPContext.Id];
							if (nextCollReportElementsMap != null)
							{
								for (int j = 0; j < nextCollReportElementsMap.Count(); j++)
								{
									var element = nextCollReportElementsMap[j];
									if (element != null && !element.IsInTuple)
									{
										if (collReportElementsMap13.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        					collReportElementsMap13["{" + element.Namespace + "}" + element.Name].Add(element);
										else
											collReportElementsMap13.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
									}
								}
							}
							
					
					if (collReportElementsMap13.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Capital.Losses.CarriedForward.Net.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS14 = decimal.Parse(sbrElementArray[0].Value);
						}
				}
			// Group 14: instant contexts for the Y0Minus5Plus domain, written to the
			// RPY0Minus5PInstant properties.
			var collectionContextsMap14 = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Instant &&
		                                    c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}RelativePeriodDurationDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Y0Minus5Plus"))
		             );

					IDictionary<string, IList<SBRElement>> collReportElementsMap14 = new Dictionary<string, IList<SBRElement>>();
					if (collectionContextsMap14 != null && collectionContextsMap14.Count() > 0)
					{
						collErcRPContext = collectionContextsMap14.First();
						
						lS2017.RPY0Minus5PInstantId = collErcRPContext.Id;
						lS2017.RPY0Minus5PInstantIdentifier = collErcRPContext.EntityIdentifier;
						lS2017.RPY0Minus5PInstantIdentifierScheme = collErcRPContext.EntityScheme;
						lS2017.RPY0Minus5PInstantCount = collectionContextsMap14.Count();
            			lS2017.RPY0Minus5PInstantExists = true;
						lS2017.RPY0Minus5PInstantOccurrenceIndex = Array.IndexOf(contextArray, collErcRPContext) + 1;
				        lS2017.RPY0Minus5PInstantLastOccurrenceIndex = Array.IndexOf(contextArray, collectionContextsMap14.Last()) + 1;
				        
        				if (lS2017.RPY0Minus5PInstantIdentifierScheme == "http://www.pribeza.gov.au/tfn")
							lS2017.RPY0Minus5PInstantIdentifierTFN = lS2017.RPY0Minus5PInstantIdentifier;
						lS2017.RPY0Minus5PInstantInstantDate = ((SBRInstantPeriod)collErcRPContext.Period).InstantAsDateObject;
						
						collReportElementsMap14 = new Dictionary<string, IList<SBRElement>>();
        
						for (int i = 0; i < collectionContextsMap14.Count(); i++)
						{
							collErcRPContext = collectionContextsMap14.ElementAt(i);
							var nextCollReportElementsMap = sbrDocument.ElementsByContextId[collErcRPContext.Id];
							if (nextCollReportElementsMap != null)
							{
								for (int j = 0; j < nextCollReportElementsMap.Count(); j++)
								{
									var element = nextCollReportElementsMap[j];
									if (element != null && !element.IsInTuple)
									{
										if (collReportElementsMap14.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        					collReportElementsMap14["{" + element.Namespace + "}" + element.Name].Add(element);
										else
											collReportElementsMap14.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
									}
								}
							}
							
					
					if (collReportElementsMap14.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Capital.Losses.CarriedForward.Net.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS51 = decimal.Parse(sbrElementArray[0].Value);
						}
				}
			// Group 15: instant contexts for the All domain.
			var collectionContextsMap15 = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Instant &&
		                                    c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) &&
		                                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}RelativePeriodDurationDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}All"))
		             );

					IDictionary<string, IList<SBRElement>> collReportElementsMap15 = new Dictionary<string, IList<SBRElement>>();
					if (collectionContextsMap15 != null && collectionContextsMap15.Count() > 0)
					{
						collErcRPContext = collectionContextsMap15.First();
						
						lS2017.RPALLInstantId = collErcRPContext.Id;
						lS2017.RPALLInstantIdentifier = collErcRPContext.EntityIdentifier;
						lS2017.RPALLInstantIdentifierScheme = collErcRPContext.EntityScheme;
						lS2017.RPALLInstantCount = collectionContextsMap15.Count();
            			lS2017.RPALLInstantExists = true;
						lS2017.RPALLInstantOccurrenceIndex = Array.IndexOf(contextArray, collErcRPContext) + 1;
				        lS2017.RPALLInstantLastOccurrenceIndex = Array.IndexOf(contextArray, collectionContextsMap15.Last()) + 1;
				        
        				if (lS2017.RPALLInstantIdentifierScheme == "http://www.pribeza.gov.au/tfn")
							lS2017.RPALLInstantIdentifierTFN = lS2017.RPALLInstantIdentifier;
						lS2017.RPALLInstantInstantDate = ((SBRInstantPeriod)collErcRPContext.Period).InstantAsDateObject;
						
						collReportElementsMap15 = new Dictionary<string, IList<SBRElement>>();
        
						for (int i = 0; i < collectionContextsMap15.Count(); i++)
						{
							collErcRPContext = collectionContextsMap15.ElementAt(i);
							var nextCollReportElementsMap = sbrDocument.ElementsByContextId[collErcRPContext.Id];
							if (nextCollReportElementsMap != null)
							{
								for (int j = 0; j < nextCollReportElementsMap.Count(); j++)
								{
									var element = nextCollReportElementsMap[j];
									if (element != null && !element.IsInTuple)
									{
										if (collReportElementsMap15.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        					collReportElementsMap15["{" + element.Namespace + "}" + element.Name].Add(element);
										else
											collReportElementsMap15.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
									}
								}
							}
							
					
					// Final lookup. Every group has now been tried, whether or not it matched
					// anything.
					if (collReportElementsMap15.TryGetValue("{http://www.sbr.gov.au/pribeza/ls}Capital.Losses.CarriedForward.Net.Amount", out sbrElementArray) && !sbrElementArray[0].IsNil)
						lS2017.LS52 = decimal.Parse(sbrElementArray[0].Value);
						}
				}

			// The result is returned even when no context matched. In that case this method has
			// set no Exists flag, and every property keeps the value a new LS2017 starts with.
			return lS2017;
		}
	}
}
