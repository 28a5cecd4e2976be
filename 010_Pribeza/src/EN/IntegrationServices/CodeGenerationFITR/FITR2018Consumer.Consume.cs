/*
 * Builds a FITR2018 object from a parsed XBRL document by reading each fact through its namespaced
 * element name. Consume sorts the document's contexts into kinds by period type and by the
 * explicit dimension domains on their segment. For each kind, it gathers the non-tuple facts of
 * those contexts into a map keyed by name and copies them into typed fields. Grouped data such as
 * names, addresses and declarations is read by walking container elements from the top-level map
 * and picking occurrences whose child codes match fixed values. When validationMode is true, the
 * partial class's Validate methods append messages to errors as each part is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFITR 
{
	public partial class FITR2018Consumer 
	{
		
		/// <summary>
		/// Returns a new FITR2018 built from sbrDocument and always assigns a new list to errors.
		/// Consumption runs the same way whatever validationMode is; the flag only adds the
		/// validation calls. Text that int.Parse, decimal.Parse or DateTime.Parse cannot read
		/// throws out of this method, and the partly filled result is not returned. Fields whose
		/// facts are absent or nil keep the values FITR2018 gets when it is constructed.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code.")]
		public FITR2018 Consume([global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="Generated code.")] Au.Gov.Sbr.Xbrl.Document.SBRDocument sbrDocument, bool validationMode, out List<DataContracts.ProcessMessageDocument> errors) {
			// The single result object. Every region below writes into it only when its kind of
			// context is present, so a document with no Intermediary contexts leaves all INT
			// fields at their defaults.
			FITR2018 consumedFITR2018 = new FITR2018();
			// Scratch variable shared by every container lookup. It is overwritten before each
			// use, either with a container's Occurrences or with null, so no value carries from
			// one container to the next.
			System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> elements;
			
			// Created before any other work so validators always have a list to append to, even
			// when the document yields no data.
			errors = new System.Collections.Generic.List<DataContracts.ProcessMessageDocument>();
			
			// Snapshot of all contexts. Each region reports its contexts' positions in this array,
			// one-based, through Array.IndexOf, so the order of this array decides every
			// OccurrenceIndex and LastOccurrenceIndex set from contexts.
			Au.Gov.Sbr.Xbrl.Metadata.SBRContext[] sbrContexts = sbrDocument.ContextsMap.Values.ToArray();
			// A document with no populated top-level elements gets an empty dictionary here, so
			// every TryGetValue against it simply misses instead of failing on null.
			System.Collections.Generic.IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> sbrTopLevelElements = sbrDocument.PopulatedChildElementsMap ?? new System.Collections.Generic.Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
			
			// Runs before any field is consumed and sees the raw document, the top-level map and
			// every context, not only the kinds this method picks out.
			if (validationMode) {
				this.ValidateUnsupportedRules(sbrDocument, sbrTopLevelElements, sbrContexts, errors);
			}
			
			// Reused as the out target of nearly every TryGetValue below. A failed lookup sets it
			// to null, so code must not rely on its value across lookups.
			Au.Gov.Sbr.Xbrl.Metadata.SBRElement element = null;
			// Out target for name-map lookups. Each list in the map holds one or more facts with
			// the same qualified name, in the order they were met.
			System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> dataItems = null;
			
			#region <Process Duration Intermediary contexts> - INT
			
			System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> sbrINTContexts = null;
			Au.Gov.Sbr.Xbrl.Metadata.SBRContext sbrIntermediaryContext = null;
			// Keeps Duration contexts whose segment has exactly one dimension: an explicit
			// ReportPartyTypeDimension whose domain ends with "}Intermediary". EndsWith on the
			// text after the closing brace accepts any namespace prefix. The cast to
			// SBRExplicitDimensionDomain is reached only after DimensionType tests Explicit,
			// because && stops early. The query is deferred, so each Count(), First(), Last(),
			// ElementAt() and Contains() below runs the filter over sbrContexts again.
			sbrINTContexts = sbrContexts.Where(c => c.Period != null && c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1 && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Intermediary")));
			
			// This first map is replaced before it is filled, and each later region assigns a
			// fresh one before gathering its own facts.
			System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>> elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
			
			// Count() > 0 runs the deferred filter once to see if any Intermediary context exists.
			// When none does, the whole region is skipped and all INT and Intermediary-context
			// fields stay unset.
			if (sbrINTContexts != null && sbrINTContexts.Count() > 0) {
				// There should be only one Intermediary context.
				sbrIntermediaryContext = sbrINTContexts.First();
			
				// Identity fields come from the first matching context only. With several
				// Intermediary contexts, the others are reflected only in INTCount and
				// INTLastOccurrenceIndex.
				consumedFITR2018.INTId = sbrIntermediaryContext.Id;
				consumedFITR2018.INTIdentifier = sbrIntermediaryContext.EntityIdentifier;
				consumedFITR2018.INTIdentifierScheme = sbrIntermediaryContext.EntityScheme;
				consumedFITR2018.INTCount = sbrINTContexts.Count();
				consumedFITR2018.INTExists = true;
				// Array.IndexOf gives a zero-based position, so one is added. If sbrContexts holds
				// an RP context at 0 and the Intermediary context at 1, INTOccurrenceIndex becomes
				// 2. IndexOf cannot return -1 here because the context was drawn from the same
				// array.
				consumedFITR2018.INTOccurrenceIndex = Array.IndexOf(sbrContexts, sbrIntermediaryContext) + 1;
				// Last() re-runs the filter and takes its final match. With only one Intermediary
				// context, this equals INTOccurrenceIndex; with matches at positions 1 and 4 it
				// becomes 5.
				consumedFITR2018.INTLastOccurrenceIndex = Array.IndexOf(sbrContexts, sbrINTContexts.Last()) + 1;
			
				// INTIdentifierABN is copied only when the entity scheme string equals the ABN
				// scheme URI exactly. Any other scheme leaves it unset, while INTIdentifier still
				// holds the raw identifier.
				if (consumedFITR2018.INTIdentifierScheme == "http://www.pribeza.gov.au/abn") {
					consumedFITR2018.INTIdentifierABN = consumedFITR2018.INTIdentifier;
				}
			
				// The cast holds because the filter above admits only Duration periods. Start and
				// end dates come from the first Intermediary context.
				consumedFITR2018.INTStartDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrIntermediaryContext.Period).DurationStartAsDateObject;
				consumedFITR2018.INTEndDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrIntermediaryContext.Period).DurationEndAsDateObject;
			
			
				// Consume facts not in tuple
				elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
				// Walks every Intermediary context in filter order. The name map is not cleared
				// between passes, so on pass i it holds the non-tuple facts of contexts 0 to i,
				// and all the reads below run again each pass. Since facts are appended,
				// dataItems[0] stays the fact from the earliest context that had that name, so
				// later passes only fill names still missing. The validation calls inside the loop
				// also run once per pass.
				for (int i = 0; i < sbrINTContexts.Count(); i++) {
					sbrIntermediaryContext = sbrINTContexts.ElementAt(i);
					// Gets this context's facts by its id. A null list is skipped, and the
					// container reads below still run for this pass.
					System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> elementsInContext = sbrDocument.ElementsByContextId[sbrIntermediaryContext.Id];
					if (elementsInContext != null) {
						for (int j = 0; j < elementsInContext.Count(); j++) {
							Au.Gov.Sbr.Xbrl.Metadata.SBRElement factElement = elementsInContext[j];
							// Facts inside a tuple are left out of the name map. They are read
							// instead through container occurrences such as Declaration and
							// PersonNameDetails, whose child elements are matched by code values.
							if (factElement != null && !factElement.IsInTuple) {
								// The key has the form "{namespace}Name". A fact with Namespace N
								// and Name Income.Taxable.Amount becomes
								// "{N}Income.Taxable.Amount", the same form as the literal keys in
								// the TryGetValue calls below. A repeated name is appended to the
								// existing list instead of replacing it.
								if (elementsByNameMap.ContainsKey("{" + factElement.Namespace + "}" + factElement.Name)) {
									elementsByNameMap["{" + factElement.Namespace + "}" + factElement.Name].Add(factElement);
								}
								else {
									elementsByNameMap.Add("{" + factElement.Namespace + "}" + factElement.Name, new System.Collections.Generic.List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>() {factElement});
								}
							}
						}
			
					}
			
			
					// Select element container occurrence with the highest level
					if (sbrTopLevelElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration", out element)) {
						elements = element.Occurrences;
					} else {
						elements = null;
					}
					if (elements != null) {
						// Exists and Count describe every Declaration occurrence in the document.
						// Two declarations, one for each party, give DeclarationCollectionCount 2
						// even though only one can match the Intermediary test.
						consumedFITR2018.DeclarationCollectionExists = true;
						consumedFITR2018.DeclarationCollectionCount = elements.Count();
			
						// Additional item occurence criteria meet
						var matchingElements = elements.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "Declaration.StatementType.Code" && te.Value == "TrueAndCorrect" && sbrINTContexts.Contains(te.Context)));
						if (matchingElements != null && matchingElements.Count() > 0) {
							// Only the first matching occurrence feeds the FITR fields. Count and
							// LastOccurrenceIndex record the spread of all the matches.
							element = matchingElements.ElementAt(0);
							IDictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedElementChildrenMap = element.PopulatedChildElementsMap ?? new Dictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
			
							consumedFITR2018.DeclarationCollection_TrueAndCorrect_INTExists = true;
							consumedFITR2018.DeclarationCollection_TrueAndCorrect_INTCount = matchingElements.Count();
							// OccurrenceIndex on the element is zero-based. If occurrences 0 and 2
							// match, this gives 1 and the LastOccurrenceIndex line gives 3.
							consumedFITR2018.DeclarationCollection_TrueAndCorrect_INTOccurrenceIndex = element.OccurrenceIndex + 1;
							consumedFITR2018.DeclarationCollection_TrueAndCorrect_INTLastOccurrenceIndex = matchingElements.Last().OccurrenceIndex + 1;
			
							// Each lookup reuses element as its out variable, so after this line
							// element no longer refers to the matched Declaration. A missing key
							// or a fact marked nil leaves the field unset. This reads the same
							// child that the match above tested.
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.StatementType.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR164 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.StatementAccepted.Indicator",out element) && !element.IsNil) {
								// The conversion is left to the class's ToBoolean helper. The nil
								// check comes first, so the helper never sees a nil fact.
								consumedFITR2018.FITR165 = ToBoolean(element.Value.ToString()); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.Statement.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR124 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.Signature.Date",out element) && !element.IsNil) {
								// DateTime.Parse reads the text by the current culture's rules.
								// Text it cannot parse throws FormatException, which nothing in
								// this method catches.
								consumedFITR2018.FITR125 = DateTime.Parse(element.Value.ToString()); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.SignatoryIdentifier.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR163 = element.Value.ToString(); //TEXT
							}
			
							System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElements;
							// PersonUnstructuredName is looked up among the matched declaration's
							// own children, not at top level. Only names nested in that
							// declaration are seen here.
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonUnstructuredName",out element)) {
								childElements = element.Occurrences;
							} else {
								childElements = null;
							}
							if (childElements != null) {
								// These count every nested name occurrence under the matched
								// declaration, before any usage code or context test.
								consumedFITR2018.Declaration_PersonUnstructuredNameCollectionExists = true;
								consumedFITR2018.Declaration_PersonUnstructuredNameCollectionCount = childElements.Count();
			
								// A nested name matches when its Usage.Code child is
								// DeclarationSignatory and sits in an Intermediary context. The
								// first such occurrence fills FITR168 and FITR169.
								var matchingChildElements = childElements.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "PersonUnstructuredName.Usage.Code" && te.Value == "DeclarationSignatory" && sbrINTContexts.Contains(te.Context)));
								if (matchingChildElements != null && matchingChildElements.Count() > 0) {
									element = matchingChildElements.ElementAt(0);
									IDictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedChildElementChildrenMap = element.PopulatedChildElementsMap ?? new Dictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
			
									consumedFITR2018.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTExists = true;
									consumedFITR2018.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTCount = matchingChildElements.Count();
									consumedFITR2018.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTOccurrenceIndex = element.OccurrenceIndex + 1;
									consumedFITR2018.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTLastOccurrenceIndex = matchingChildElements.Last().OccurrenceIndex + 1;
			
									if (populatedChildElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonUnstructuredName.Usage.Code",out element) && !element.IsNil) {
										consumedFITR2018.FITR168 = element.Value.ToString(); //TEXT
									}
									if (populatedChildElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonUnstructuredName.FullName.Text",out element) && !element.IsNil) {
										consumedFITR2018.FITR169 = element.Value.ToString(); //TEXT
									}
								}
							}
			
							// Reached only when a TrueAndCorrect Intermediary declaration was
							// found. The validator gets childElements even when it is null because
							// the declaration had no nested names.
							if (validationMode) {
								this.ValidateINTDeclaration_PersonUnstructuredNameCollection(errors, childElements, sbrINTContexts, consumedFITR2018);
							}
						}
					}
			
			
			
					// Check if it is appropriate to perform model validations
					if (validationMode) {
						// Called whether or not the Declaration container exists, so the validator
						// may receive null elements. It runs on every pass of the context loop.
						this.ValidateINTDeclarationCollection(errors, elements, sbrINTContexts, consumedFITR2018);
					}
			
			
					// Select element container occurrence with the highest level
					if (sbrTopLevelElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails", out element)) {
						elements = element.Occurrences;
					} else {
						elements = null;
					}
					if (elements != null) {
						consumedFITR2018.PersonNameDetailsCollectionExists = true;
						consumedFITR2018.PersonNameDetailsCollectionCount = elements.Count();
			
						// Additional item occurence criteria meet
						var matchingElements = elements.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "PersonNameDetails.PersonNameType.Code" && te.Value == "LGL") && ce.ChildElements.Any(te => te.Name == "PersonNameDetails.Usage.Code" && te.Value == "Contact") && ce.ChildElements.Any(te => te.Name == "PersonNameDetails.Currency.Code" && te.Value == "C" && sbrINTContexts.Contains(te.Context)));
						if (matchingElements != null && matchingElements.Count() > 0) {
							element = matchingElements.ElementAt(0);
							// A matched occurrence with no populated children gets an empty map.
							// All the reads below then miss, while the Exists and index fields are
							// still set.
							IDictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedElementChildrenMap = element.PopulatedChildElementsMap ?? new Dictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
			
							consumedFITR2018.PersonNameDetailsCollection_LGL_Contact_C_INTExists = true;
							consumedFITR2018.PersonNameDetailsCollection_LGL_Contact_C_INTCount = matchingElements.Count();
							consumedFITR2018.PersonNameDetailsCollection_LGL_Contact_C_INTOccurrenceIndex = element.OccurrenceIndex + 1;
							consumedFITR2018.PersonNameDetailsCollection_LGL_Contact_C_INTLastOccurrenceIndex = matchingElements.Last().OccurrenceIndex + 1;
			
							// FITR153, FITR155 and FITR154 read back the three codes used to
							// select this occurrence. The name parts that follow are optional and
							// stay unset when absent or nil.
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.PersonNameType.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR153 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Usage.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR155 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Currency.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR154 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Title.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR111 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.NameSuffix.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR113 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.FamilyName.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR112 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.GivenName.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR114 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.OtherGivenName.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR115 = element.Value.ToString(); //TEXT
							}
			
						}
					}
			
			
			
					// Check if it is appropriate to perform model validations
					if (validationMode) {
						// Gets the full PersonNameDetails occurrence list, or null. Any context
						// filtering is left to the validator, which receives sbrINTContexts.
						this.ValidateINTPersonNameDetailsCollection(errors, elements, sbrINTContexts, consumedFITR2018);
					}
			
			
					// Select element container occurrence with the highest level
					if (sbrTopLevelElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails", out element)) {
						elements = element.Occurrences;
					} else {
						elements = null;
					}
					// When the container exists, its collection-level Exists and Count are set
					// only in this Intermediary pass. The RP pass below reads the same container
					// but sets only its own RP-matched fields.
					if (elements != null) {
						consumedFITR2018.OrganisationNameDetailsCollectionExists = true;
						consumedFITR2018.OrganisationNameDetailsCollectionCount = elements.Count();
			
						// Additional item occurence criteria meet
						var matchingElements = elements.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" && te.Value == "MN") && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.Currency.Code" && te.Value == "C" && sbrINTContexts.Contains(te.Context)));
						if (matchingElements != null && matchingElements.Count() > 0) {
							element = matchingElements.ElementAt(0);
							IDictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedElementChildrenMap = element.PopulatedChildElementsMap ?? new Dictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
			
							consumedFITR2018.OrganisationNameDetailsCollection_MN_C_INTExists = true;
							consumedFITR2018.OrganisationNameDetailsCollection_MN_C_INTCount = matchingElements.Count();
							consumedFITR2018.OrganisationNameDetailsCollection_MN_C_INTOccurrenceIndex = element.OccurrenceIndex + 1;
							consumedFITR2018.OrganisationNameDetailsCollection_MN_C_INTLastOccurrenceIndex = matchingElements.Last().OccurrenceIndex + 1;
			
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalNameType.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR159 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.Currency.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR198 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalName.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR116 = element.Value.ToString(); //TEXT
							}
			
						}
					}
			
			
			
					// Check if it is appropriate to perform model validations
					if (validationMode) {
						// Runs on every pass of the Intermediary context loop with the same
						// arguments, after the organisation name fields have been set.
						this.ValidateINTOrganisationNameDetailsCollection(errors, elements, sbrINTContexts, consumedFITR2018);
					}
			
			
					// Select element container occurrence with the highest level
					if (sbrTopLevelElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContactTelephone", out element)) {
						elements = element.Occurrences;
					} else {
						elements = null;
					}
					if (elements != null) {
						consumedFITR2018.ElectronicContactTelephoneCollectionExists = true;
						consumedFITR2018.ElectronicContactTelephoneCollectionCount = elements.Count();
			
						// Additional item occurence criteria meet
						var matchingElements = elements.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "ElectronicContact.Telephone.Usage.Code" && te.Value == "03" && sbrINTContexts.Contains(te.Context)));
						if (matchingElements != null && matchingElements.Count() > 0) {
							element = matchingElements.ElementAt(0);
							IDictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedElementChildrenMap = element.PopulatedChildElementsMap ?? new Dictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
			
							consumedFITR2018.ElectronicContactTelephoneCollection_03_INTExists = true;
							consumedFITR2018.ElectronicContactTelephoneCollection_03_INTCount = matchingElements.Count();
							consumedFITR2018.ElectronicContactTelephoneCollection_03_INTOccurrenceIndex = element.OccurrenceIndex + 1;
							consumedFITR2018.ElectronicContactTelephoneCollection_03_INTLastOccurrenceIndex = matchingElements.Last().OccurrenceIndex + 1;
			
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Usage.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR156 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.ServiceLine.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR157 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Area.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR117 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Minimal.Number",out element) && !element.IsNil) {
								consumedFITR2018.FITR118 = element.Value.ToString(); //TEXT
							}
			
						}
					}
			
			
			
					// Check if it is appropriate to perform model validations
					if (validationMode) {
						// The validator receives every ElectronicContactTelephone occurrence, or
						// null, along with the Intermediary contexts and the partly filled result.
						this.ValidateINTElectronicContactTelephoneCollection(errors, elements, sbrINTContexts, consumedFITR2018);
					}
			
					// TryGetValue succeeds only for names added above, and every list there was
					// created holding one fact, so dataItems[0] always exists. The first fact in
					// context order is used; later duplicates stay in the list but are ignored.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Identifiers.TaxAgentClientReference.Text",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR119 = dataItems[0].Value.ToString(); //TEXT
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Identifiers.TaxAgentNumber.Identifier",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR2 = dataItems[0].Value.ToString(); //TEXT
					}
				}
			}
			
			#endregion
			
			#region <Process Duration ReportingParty contexts> - RP
			
			System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> sbrRPContexts = null;
			Au.Gov.Sbr.Xbrl.Metadata.SBRContext sbrReportingPartyContext = null;
			// Same test as the Intermediary filter, with a domain ending in "}ReportingParty".
			// Requiring exactly one dimension leaves out RP contexts that also carry a
			// jurisdiction, arrangement, balance, CFC or investor dimension. Those are picked up
			// by the later regions, which require a count of 2 or 3.
			sbrRPContexts = sbrContexts.Where(c => c.Period != null && c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1 && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")));
			
			// The map is replaced before this region gathers facts, so no Intermediary fact can be
			// read as an RP fact.
			elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
			
			if (sbrRPContexts != null && sbrRPContexts.Count() > 0) {
				// There should be only one ReportingParty context.
				sbrReportingPartyContext = sbrRPContexts.First();
			
				consumedFITR2018.RPId = sbrReportingPartyContext.Id;
				consumedFITR2018.RPIdentifier = sbrReportingPartyContext.EntityIdentifier;
				consumedFITR2018.RPIdentifierScheme = sbrReportingPartyContext.EntityScheme;
				consumedFITR2018.RPCount = sbrRPContexts.Count();
				consumedFITR2018.RPExists = true;
				// As with the Intermediary context, IndexOf + 1 turns the zero-based array
				// position into a one-based index. The first RP context at position 0 gives
				// RPOccurrenceIndex 1.
				consumedFITR2018.RPOccurrenceIndex = Array.IndexOf(sbrContexts, sbrReportingPartyContext) + 1;
				consumedFITR2018.RPLastOccurrenceIndex = Array.IndexOf(sbrContexts, sbrRPContexts.Last()) + 1;
			
				// RPIdentifierTFN is copied only when the scheme string equals the TFN scheme URI
				// exactly. Any other scheme leaves it unset, while RPIdentifier keeps the raw
				// value.
				if (consumedFITR2018.RPIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
					consumedFITR2018.RPIdentifierTFN = consumedFITR2018.RPIdentifier;
				}
			
				// The cast holds because only Duration periods pass the RP filter. The dates come
				// from the first RP context.
				consumedFITR2018.RPStartDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrReportingPartyContext.Period).DurationStartAsDateObject;
				consumedFITR2018.RPEndDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrReportingPartyContext.Period).DurationEndAsDateObject;
			
			
				// Consume facts not in tuple
				elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
				// Same gathering loop as the Intermediary pass. The map grows across passes, and
				// every read below repeats on each pass, including the container walks and
				// validation calls.
				for (int i = 0; i < sbrRPContexts.Count(); i++) {
					sbrReportingPartyContext = sbrRPContexts.ElementAt(i);
					System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> elementsInContext = sbrDocument.ElementsByContextId[sbrReportingPartyContext.Id];
					if (elementsInContext != null) {
						for (int j = 0; j < elementsInContext.Count(); j++) {
							Au.Gov.Sbr.Xbrl.Metadata.SBRElement factElement = elementsInContext[j];
							if (factElement != null && !factElement.IsInTuple) {
								if (elementsByNameMap.ContainsKey("{" + factElement.Namespace + "}" + factElement.Name)) {
									elementsByNameMap["{" + factElement.Namespace + "}" + factElement.Name].Add(factElement);
								}
								else {
									elementsByNameMap.Add("{" + factElement.Namespace + "}" + factElement.Name, new System.Collections.Generic.List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>() {factElement});
								}
							}
						}
			
					}
			
					// FITR5 comes from the context's entity identifier, not from a fact. It is set
					// on every pass from RPIdentifier, which always holds the first RP context's
					// identifier.
					consumedFITR2018.FITR5 = consumedFITR2018.RPIdentifier;
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Report.TargetFinancial.Year",out dataItems) && !dataItems[0].IsNil) {
						// int.Parse is called without format or culture arguments. A year such as
						// "2018" gives 2018, while text with a decimal point or letters throws
						// FormatException.
						consumedFITR2018.FITR1 = int.Parse(dataItems[0].Value.ToString());
					}
			
			
					// Select element container occurrence with the highest level
					if (sbrTopLevelElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails", out element)) {
						elements = element.Occurrences;
					} else {
						elements = null;
					}
					// Unlike the Intermediary pass, this block sets no collection-level Exists or
					// Count for OrganisationNameDetails. Only the RP-matched fields below are
					// filled.
					if (elements != null) {
			
						// Additional item occurence criteria meet
						var matchingElements = elements.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" && te.Value == "MN") && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.Currency.Code" && te.Value == "C" && sbrRPContexts.Contains(te.Context)));
						if (matchingElements != null && matchingElements.Count() > 0) {
							element = matchingElements.ElementAt(0);
							IDictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedElementChildrenMap = element.PopulatedChildElementsMap ?? new Dictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
			
							consumedFITR2018.OrganisationNameDetailsCollection_MN_C_RPExists = true;
							consumedFITR2018.OrganisationNameDetailsCollection_MN_C_RPCount = matchingElements.Count();
							consumedFITR2018.OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = element.OccurrenceIndex + 1;
							consumedFITR2018.OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = matchingElements.Last().OccurrenceIndex + 1;
			
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalNameType.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR151 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.Currency.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR192 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalName.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR6 = element.Value.ToString(); //TEXT
							}
			
						}
					}
			
			
			
					// Check if it is appropriate to perform model validations
					if (validationMode) {
						// Gets the whole OrganisationNameDetails occurrence list, or null, with
						// the RP contexts. It runs once for each RP context pass.
						this.ValidateRPOrganisationNameDetailsCollection(errors, elements, sbrRPContexts, consumedFITR2018);
					}
			
					// This ABN is a non-tuple RP fact. The trustee's ABN, read later from the
					// Trustee container, goes to FITR13 instead.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Identifiers.AustralianBusinessNumber.Identifier",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR7 = dataItems[0].Value.ToString(); //TEXT
					}
			
			
					// Select element container occurrence with the highest level
					if (sbrTopLevelElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails", out element)) {
						elements = element.Occurrences;
					} else {
						elements = null;
					}
					if (elements != null) {
						// AddressDetails is read only in the RP pass, so its collection-level
						// Exists and Count are set here.
						consumedFITR2018.AddressDetailsCollectionExists = true;
						consumedFITR2018.AddressDetailsCollectionCount = elements.Count();
			
						// Additional item occurence criteria meet
						var matchingElements = elements.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "AddressDetails.Usage.Code" && te.Value == "POS") && ce.ChildElements.Any(te => te.Name == "AddressDetails.Currency.Code" && te.Value == "C" && sbrRPContexts.Contains(te.Context)));
						if (matchingElements != null && matchingElements.Count() > 0) {
							element = matchingElements.ElementAt(0);
							IDictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedElementChildrenMap = element.PopulatedChildElementsMap ?? new Dictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
			
							consumedFITR2018.AddressDetailsCollection_POS_C_RPExists = true;
							consumedFITR2018.AddressDetailsCollection_POS_C_RPCount = matchingElements.Count();
							consumedFITR2018.AddressDetailsCollection_POS_C_RPOccurrenceIndex = element.OccurrenceIndex + 1;
							consumedFITR2018.AddressDetailsCollection_POS_C_RPLastOccurrenceIndex = matchingElements.Last().OccurrenceIndex + 1;
			
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.OverseasAddress.Indicator",out element) && !element.IsNil) {
								// The overseas flag goes through ToBoolean. The text fields after
								// it are copied as strings with no trimming or checking.
								consumedFITR2018.FITR143 = ToBoolean(element.Value.ToString()); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Usage.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR144 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Currency.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR145 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Line1.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR8 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Line2.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR146 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Line3.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR147 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Line4.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR148 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.LocalityName.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR9 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Postcode.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR11 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.StateOrTerritory.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR10 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.CountryName.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR149 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Country.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR150 = element.Value.ToString(); //TEXT
							}
			
						}
					}
			
			
			
					// Check if it is appropriate to perform model validations
					if (validationMode) {
						// Called with every AddressDetails occurrence, or null if there is no
						// container, after the POS address fields are set.
						this.ValidateRPAddressDetailsCollection(errors, elements, sbrRPContexts, consumedFITR2018);
					}
			
					// Amendment facts are plain non-tuple facts in the RP contexts. Each one is
					// independent, so a reason or type can be present without the indicator.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Report.Amendment.Indicator",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR171 = ToBoolean(dataItems[0].Value.ToString()); //TEXT
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Report.AmendmentSequence.Number",out dataItems) && !dataItems[0].IsNil) {
						// decimal.Parse uses the current culture with default number styles. These
						// accept a sign, thousands separators and a decimal point but not an
						// exponent. "3" gives 3m, and "1E2" throws.
						consumedFITR2018.FITR174 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Report.AmendmentReason.Text",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR173 = dataItems[0].Value.ToString(); //TEXT
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Report.AmendmentType.Code",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR172 = dataItems[0].Value.ToString(); //TEXT
					}
			
			
					// Select element container occurrence with the highest level
					if (sbrTopLevelElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Trustee", out element)) {
						elements = element.Occurrences;
					} else {
						elements = null;
					}
					if (elements != null) {
						consumedFITR2018.TrusteeCollectionExists = true;
						consumedFITR2018.TrusteeCollectionCount = elements.Count();
			
						// Trustee is read from its first occurrence only, with no code or context
						// test. ElementAt(0) needs Occurrences to hold at least one item. The
						// child map is kept for the nested name and the ABN read below.
						IDictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedElementChildrenMap = elements.ElementAt(0).PopulatedChildElementsMap ?? new Dictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
			
						System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElements;
						// Nested OrganisationNameDetails is looked up under the first trustee
						// only. Names under later trustee occurrences are not seen.
						if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails",out element)) {
							childElements = element.Occurrences;
						} else {
							childElements = null;
						}
						if (childElements != null) {
							consumedFITR2018.Trustee_OrganisationNameDetailsCollectionExists = true;
							consumedFITR2018.Trustee_OrganisationNameDetailsCollectionCount = childElements.Count();
			
							// Additional item occurence criteria meet
							var matchingChildElements = childElements.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" && te.Value == "MN") && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.Currency.Code" && te.Value == "C" && sbrRPContexts.Contains(te.Context)));
							if (matchingChildElements != null && matchingChildElements.Count() > 0) {
								element = matchingChildElements.ElementAt(0);
								IDictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedChildElementChildrenMap = element.PopulatedChildElementsMap ?? new Dictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
			
								consumedFITR2018.Trustee_OrganisationNameDetailsCollection_MN_C_RPExists = true;
								consumedFITR2018.Trustee_OrganisationNameDetailsCollection_MN_C_RPCount = matchingChildElements.Count();
								consumedFITR2018.Trustee_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = element.OccurrenceIndex + 1;
								consumedFITR2018.Trustee_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = matchingChildElements.Last().OccurrenceIndex + 1;
			
								if (populatedChildElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalNameType.Code",out element) && !element.IsNil) {
									consumedFITR2018.FITR152 = element.Value.ToString(); //TEXT
								}
								if (populatedChildElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.Currency.Code",out element) && !element.IsNil) {
									consumedFITR2018.FITR194 = element.Value.ToString(); //TEXT
								}
								if (populatedChildElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalName.Text",out element) && !element.IsNil) {
									consumedFITR2018.FITR12 = element.Value.ToString(); //TEXT
								}
			
							}
						}
			
						if (validationMode) {
							// Runs whenever a Trustee container exists, even if childElements is
							// null because the trustee has no nested name.
							this.ValidateRPTrustee_OrganisationNameDetailsCollection(errors, childElements, sbrRPContexts, consumedFITR2018);
						}
			
						// Read from the trustee's own children, so this ABN lands in FITR13 and is
						// kept apart from the RP-level ABN fact in FITR7.
						if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Identifiers.AustralianBusinessNumber.Identifier",out element) && !element.IsNil) {
							consumedFITR2018.FITR13 = element.Value.ToString(); //TEXT
						}
			
					}
			
			
					// Select element container occurrence with the highest level
					if (sbrTopLevelElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}FinancialInstitutionAccount", out element)) {
						elements = element.Occurrences;
					} else {
						elements = null;
					}
					if (elements != null) {
						consumedFITR2018.FinancialInstitutionAccountCollectionExists = true;
						consumedFITR2018.FinancialInstitutionAccountCollectionCount = elements.Count();
			
						// Only the first account occurrence is read, with no context or code test.
						// As with Trustee, ElementAt(0) needs at least one occurrence.
						IDictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedElementChildrenMap = elements.ElementAt(0).PopulatedChildElementsMap ?? new Dictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
			
						if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}FinancialInstitutionAccount.BankStateBranch.Number",out element) && !element.IsNil) {
							consumedFITR2018.FITR176 = element.Value.ToString(); //TEXT
						}
						if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}FinancialInstitutionAccount.FinancialInstitutionAccount.Number",out element) && !element.IsNil) {
							consumedFITR2018.FITR177 = element.Value.ToString(); //TEXT
						}
						if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}FinancialInstitutionAccount.FinancialInstitutionAccountName.Text",out element) && !element.IsNil) {
							consumedFITR2018.FITR178 = element.Value.ToString(); //TEXT
						}
						if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}FinancialInstitutionAccount.FinancialInstitutionBranchName.Text",out element) && !element.IsNil) {
							consumedFITR2018.FITR179 = element.Value.ToString(); //TEXT
						}
						if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}FinancialInstitutionAccount.FinancialInstitutionName.Text",out element) && !element.IsNil) {
							consumedFITR2018.FITR180 = element.Value.ToString(); //TEXT
						}
			
					}
			
					// From here the RP section reads flat facts from the name map, each guarded by
					// the same TryGetValue and IsNil test.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Party.Type.Code",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR14 = dataItems[0].Value.ToString(); //TEXT
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}SuperannuationFundDetails.AustralianSuperannuationFundStatus.Indicator",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR15 = ToBoolean(dataItems[0].Value.ToString()); //TEXT
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}SuperannuationFundDetails.FundBenefitStructure.Code",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR16 = dataItems[0].Value.ToString(); //TEXT
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationDetails.Establishment.Date",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR18 = DateTime.Parse(dataItems[0].Value.ToString()); //TEXT
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationDetails.OperationCease.Indicator",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR19 = ToBoolean(dataItems[0].Value.ToString()); //TEXT
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationDetails.OrganisationActivityStatusEnd.Date",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR20 = DateTime.Parse(dataItems[0].Value.ToString()); //TEXT
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationDetails.SignificantGlobalEntityStatus.Indicator",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR212 = ToBoolean(dataItems[0].Value.ToString()); //TEXT
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}CapitalGainsTax.Event.Indicator",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR21 = ToBoolean(dataItems[0].Value.ToString()); //TEXT
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}CapitalGainsTax.ExemptionOrRolloverApplied.Indicator",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR203 = ToBoolean(dataItems[0].Value.ToString()); //TEXT
					}
					// Reads every fact under this name, not only the first, and adds each non-nil
					// value in map order. The list is created whenever the name exists, so it can
					// end up empty if every fact is nil. On each later pass it is recreated and
					// refilled from the grown map.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}CapitalGainsTax.ExemptionOrRolloverApplied.Code",out dataItems)) {
						consumedFITR2018.FITR204Collection = new System.Collections.Generic.List<String>();
						// Any exception raised while walking or converting the facts is caught and
						// dropped. Values added before it stay in FITR204Collection, and the rest
						// of Consume carries on.
						try {
							foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement dataItem in dataItems){
								if (!dataItem.IsNil) {
									consumedFITR2018.FITR204Collection.Add(dataItem.Value.ToString());
								}
							}
						} catch(Exception) {
						}
					}
					// Amount facts are parsed with decimal.Parse, which keeps every digit given.
					// "1500.75" becomes 1500.75m with no rounding.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.CapitalGainsNet.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR23 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.RentLeasingHiringGross.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR24 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.Interest.Gross.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR25 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.ForestryManagedInvestmentScheme.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR26 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.FrankingCredits.ReceivedFromNewZealandCompanies.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR29 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Equity.InternationalDealings.ForeignFundTransfers.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR30 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}InternationalDealings.ForeignFundTransfers.Count",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR31 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Remuneration.ABNNotQuotedPaymentGross.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR32 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.PartnershipDistributionGross.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR33 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.DividendsUnfranked.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR34 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.DividendsFranked.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR35 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.FrankingCredits.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR36 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.TrustDistributionUnfranked.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR37 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.TrustDistributionFranked.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR38 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.FrankingCredits.FrankingCreditShareReceivedIndirectly.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR39 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.TrustDistributionOther.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR40 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}SuperannuationContribution.EmployerAssessable.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR41 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}SuperannuationContribution.PersonalAssessable.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR42 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}SuperannuationContribution.EmployerContributionsTaxFileNumberNotQuoted.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR43 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}SuperannuationContribution.ContributionsExcludedByTrustee.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR44 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}SuperannuationContribution.ReducedContributions.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR45 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}SuperannuationContribution.LiabilityTransferToLifeInsuranceCompanyOrPooledSuperannuationTrustAssessable.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR46 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.ForeignExchangeGains.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR186 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.Other.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR47 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					// Code facts like this one are copied as text without checking them against
					// any list of codes.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.Other.Code",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR48 = dataItems[0].Value.ToString(); //TEXT
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.AssessableIncomeDueToFundTaxStatusChange.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR49 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.NonArmsLengthOtherNet.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR50 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}TaxConcession.PensionIncomeExemptDeduction.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR200 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Remuneration.WagesandSalaries.Payments.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR54 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.CapitalWorksDeduction.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR55 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.DepreciationAllowableDeduction.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR56 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.PremiumsDeathOrDisability.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR57 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.DeathBenefitLumpSumIncrease.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR58 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.Investment.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR59 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.Operating.ManagementExpense.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR190 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.Operating.AdministrativeExpense.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR188 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.ForestryManagedInvestmentSchemeDeduction.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR61 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.ForeignExchangeLosses.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR187 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.DeductibleOther.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR62 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.DeductibleOther.Code",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR63 = dataItems[0].Value.ToString(); //TEXT
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.Deduction.TaxLossesDeducted.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR64 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					// Taxable income and the tax totals after it are copied exactly as reported.
					// Nothing here recomputes or cross-checks them against the income and expense
					// amounts above.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.Taxable.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR65 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TotalTaxOnTaxableIncome.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR182 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TFNNotQuotedContributionsTax.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR181 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TaxableGross.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR66 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.InternationalDealings.TaxOffset.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR67 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TaxOffsetsAndRebatesTotal.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR68 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TaxOffsetNonRefundableNonCarryForward.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR189 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.SubtotalTaxPayable.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR183 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TaxOffsetNonRefundableCarryForward.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR215 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TaxOffsetCarriedForwardSubTotal.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR216 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.FrankingCredits.Refundable.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR73 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TaxOffsetTFNNotQuoted.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR131 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TaxOffsetEntitlementForNationalRentalAffordabilityScheme.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR133 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TaxOffsetExplorationCredits.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR206 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TotalRefundableTaxOffsets.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR184 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					// Each of these tax amounts is read alone. A missing one leaves its field
					// unset instead of zero, so code reading the result can tell absent from 0.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.Payable.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR199 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}InternationalDealings.AAMInterestSection102.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR69 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.Interest.EarlyPaymentCredit.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR70 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.PayAsYouGoWithholding.CreditForAmountsWithheldFromForeignResidents.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR71 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.PayAsYouGoWithholding.CreditForAmountsWithheldTFNNotQuotedAndABNNotQuoted.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR72 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.PayAsYouGoWithholding.CreditForTaxWithheldFromCloselyHeldTrustShareReceivedIndirectly.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR175 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TaxOffsetCalculatedInterestTFNNotQuoted.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR132 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.PayAsYouGoWithholding.CreditForCapitalGainsWithheldFromForeignResidents.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR209 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.Deduction.CreditsEligibleTotal.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR201 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TotalRemainderOfRefundableTaxOffsets.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR185 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.LiabilityInstalmentsTotal.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR74 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					// This total is copied as reported, like every amount in this section. It is
					// not derived from the instalments or offsets read before it.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.PayableOrRefundableTotal.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR75 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Equity.NetAssetsCalculated.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR83 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					// This indicator is a flat fact. The Transferee occurrences that follow are
					// read whatever its value is.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.Superannuation.TransferredAssessable.Indicator",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR84 = ToBoolean(dataItems[0].Value.ToString()); //TEXT
					}
			
			
					// Select element container occurrence with the highest level
					if (sbrTopLevelElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Transferee", out element)) {
						elements = element.Occurrences;
					} else {
						elements = null;
					}
					if (elements != null) {
						consumedFITR2018.TransfereeCollectionExists = true;
						consumedFITR2018.TransfereeCollectionCount = elements.Count();
			
						// The list is created only when at least one occurrence exists. A
						// container with zero occurrences leaves TransfereeCollection at its
						// default while Exists is true and Count is 0.
						if (elements != null && elements.Count() > 0) {
							consumedFITR2018.TransfereeCollection = new System.Collections.Generic.List<FITR2018.Transferee>();
							for (int j = 0; j < elements.Count(); j++) {
								// Each occurrence gets a new Transferee object, added to the list
								// before its fields are filled, so list order follows occurrence
								// order.
								IDictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedElementChildrenMap = elements.ElementAt(j).PopulatedChildElementsMap ?? new Dictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
								FITR2018.Transferee TransfereeCollection = new FITR2018.Transferee();
								consumedFITR2018.TransfereeCollection.Add(TransfereeCollection);
								// One-based position in the occurrence list. The third transferee
								// gets OccurrenceIndex 3.
								TransfereeCollection.OccurrenceIndex = j + 1;
			
								System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElements;
								if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails",out element)) {
									childElements = element.Occurrences;
								} else {
									childElements = null;
								}
								if (childElements != null) {
									// These flags live on the current Transferee object, so each
									// transferee reports its own nested name count.
									TransfereeCollection.Transferee_OrganisationNameDetailsCollectionExists = true;
									TransfereeCollection.Transferee_OrganisationNameDetailsCollectionCount = childElements.Count();
			
									// Additional item occurence criteria meet
									var matchingChildElements = childElements.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" && te.Value == "MN") && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.Currency.Code" && te.Value == "C" && sbrRPContexts.Contains(te.Context)));
									if (matchingChildElements != null && matchingChildElements.Count() > 0) {
										element = matchingChildElements.ElementAt(0);
										IDictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedChildElementChildrenMap = element.PopulatedChildElementsMap ?? new Dictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
			
										TransfereeCollection.Transferee_OrganisationNameDetailsCollection_MN_C_RPExists = true;
										TransfereeCollection.Transferee_OrganisationNameDetailsCollection_MN_C_RPCount = matchingChildElements.Count();
										TransfereeCollection.Transferee_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = element.OccurrenceIndex + 1;
										TransfereeCollection.Transferee_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = matchingChildElements.Last().OccurrenceIndex + 1;
			
										if (populatedChildElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalNameType.Code",out element) && !element.IsNil) {
											TransfereeCollection.FITR170 = element.Value.ToString(); //TEXT
										}
										if (populatedChildElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.Currency.Code",out element) && !element.IsNil) {
											TransfereeCollection.FITR196 = element.Value.ToString(); //TEXT
										}
										if (populatedChildElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalName.Text",out element) && !element.IsNil) {
											TransfereeCollection.FITR85 = element.Value.ToString(); //TEXT
										}
			
									}
								}
			
								if (validationMode) {
									// Runs once for each transferee occurrence, on every RP pass.
									// It is passed the whole consumedFITR2018, not the current
									// Transferee object.
									this.ValidateRPTransferee_OrganisationNameDetailsCollection(errors, childElements, sbrRPContexts, consumedFITR2018);
								}
			
								if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Identifiers.AustralianBusinessNumber.Identifier",out element) && !element.IsNil) {
									TransfereeCollection.FITR86 = element.Value.ToString(); //TEXT
								}
								// Transferee amounts are parsed per occurrence. An unreadable
								// value throws out of Consume even if other transferees parse
								// cleanly.
								if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.Superannuation.TransferredAssessable.Amount",out element) && !element.IsNil) {
									TransfereeCollection.FITR87 = decimal.Parse(element.Value.ToString()); //DECIMAL
								}
								if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.Superannuation.MarketValueTransfer.Amount",out element) && !element.IsNil) {
									TransfereeCollection.FITR88 = decimal.Parse(element.Value.ToString()); //DECIMAL
								}
							}
						}
			
					}
			
			
					// This total is a flat RP fact. Nothing here compares it with the sum of the
					// per-transferee market values read above.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.Superannuation.MarketValueTotal.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR89 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					// Each international dealings indicator is converted alone by ToBoolean. A nil
					// or missing fact leaves its field unset.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}InternationalDealings.RelatedPartiesTransactions.Indicator",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR90 = ToBoolean(dataItems[0].Value.ToString()); //TEXT
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}InternationalDealings.RelatedPartiesTransactionsExcessAggregateValue.Indicator",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR91 = ToBoolean(dataItems[0].Value.ToString()); //TEXT
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}InternationalDealings.DirectOrIndirectOverseasInterest.Indicator",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR92 = ToBoolean(dataItems[0].Value.ToString()); //TEXT
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}InternationalDealings.ForeignSourceIncomeExcessAggregateValue.Indicator",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR93 = ToBoolean(dataItems[0].Value.ToString()); //TEXT
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}InternationalDealings.TransactionsWithTaxHavenCountries.Indicator",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR94 = ToBoolean(dataItems[0].Value.ToString()); //TEXT
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}TaxConcession.ClaimedExemptCurrentPensionIncomeAndCertificateObtained.Indicator",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR95 = ToBoolean(dataItems[0].Value.ToString()); //TEXT
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.Deduction.ClaimedDeathOrDisabilityDeductionWhichRequiresCertificate.Indicator",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR96 = ToBoolean(dataItems[0].Value.ToString()); //TEXT
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.Deduction.ClaimedDeathOrDisabilityDeductionCertificateObtained.Indicator",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR97 = ToBoolean(dataItems[0].Value.ToString()); //TEXT
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}SuperannuationPayment.PaymentsToContributingEmployersAndAssociates.Indicator",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR98 = ToBoolean(dataItems[0].Value.ToString()); //TEXT
					}
			
			
			
					// Select element container occurrence with the highest level
					if (sbrTopLevelElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration", out element)) {
						elements = element.Occurrences;
					} else {
						elements = null;
					}
					if (elements != null) {
			
						// Additional item occurence criteria meet
						var matchingElements = elements.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "Declaration.StatementType.Code" && te.Value == "TrueAndCorrect" && sbrRPContexts.Contains(te.Context)));
						if (matchingElements != null && matchingElements.Count() > 0) {
							element = matchingElements.ElementAt(0);
							IDictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedElementChildrenMap = element.PopulatedChildElementsMap ?? new Dictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
			
							consumedFITR2018.DeclarationCollection_TrueAndCorrect_RPExists = true;
							consumedFITR2018.DeclarationCollection_TrueAndCorrect_RPCount = matchingElements.Count();
							consumedFITR2018.DeclarationCollection_TrueAndCorrect_RPOccurrenceIndex = element.OccurrenceIndex + 1;
							consumedFITR2018.DeclarationCollection_TrueAndCorrect_RPLastOccurrenceIndex = matchingElements.Last().OccurrenceIndex + 1;
			
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.StatementType.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR161 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.StatementAccepted.Indicator",out element) && !element.IsNil) {
								consumedFITR2018.FITR162 = ToBoolean(element.Value.ToString()); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.Statement.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR122 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.Signature.Date",out element) && !element.IsNil) {
								// Same DateTime.Parse as the Intermediary declaration date. The RP
								// signature date goes to FITR123.
								consumedFITR2018.FITR123 = DateTime.Parse(element.Value.ToString()); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.SignatoryIdentifier.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR160 = element.Value.ToString(); //TEXT
							}
			
							System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElements;
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonUnstructuredName",out element)) {
								childElements = element.Occurrences;
							} else {
								childElements = null;
							}
							// The RP pass sets no Exists or Count for the nested name collection.
							// Only the DeclarationSignatory match fields below are set.
							if (childElements != null) {
								var matchingChildElements = childElements.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "PersonUnstructuredName.Usage.Code" && te.Value == "DeclarationSignatory" && sbrRPContexts.Contains(te.Context)));
								if (matchingChildElements != null && matchingChildElements.Count() > 0) {
									element = matchingChildElements.ElementAt(0);
									IDictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedChildElementChildrenMap = element.PopulatedChildElementsMap ?? new Dictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
			
									consumedFITR2018.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPExists = true;
									consumedFITR2018.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPCount = matchingChildElements.Count();
									consumedFITR2018.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPOccurrenceIndex = element.OccurrenceIndex + 1;
									consumedFITR2018.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPLastOccurrenceIndex = matchingChildElements.Last().OccurrenceIndex + 1;
			
									if (populatedChildElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonUnstructuredName.Usage.Code",out element) && !element.IsNil) {
										consumedFITR2018.FITR166 = element.Value.ToString(); //TEXT
									}
									if (populatedChildElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonUnstructuredName.FullName.Text",out element) && !element.IsNil) {
										consumedFITR2018.FITR167 = element.Value.ToString(); //TEXT
									}
								}
							}
			
							if (validationMode) {
								// Runs only when an RP TrueAndCorrect declaration was found, and
								// may receive null childElements.
								this.ValidateRPDeclaration_PersonUnstructuredNameCollection(errors, childElements, sbrRPContexts, consumedFITR2018);
							}
						}
					}
			
			
			
					// Check if it is appropriate to perform model validations
					if (validationMode) {
						// Runs on every RP pass with all Declaration occurrences, or null, whether
						// or not an RP declaration matched.
						this.ValidateRPDeclarationCollection(errors, elements, sbrRPContexts, consumedFITR2018);
					}
			
			
					// Select element container occurrence with the highest level
					if (sbrTopLevelElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails", out element)) {
						elements = element.Occurrences;
					} else {
						elements = null;
					}
					if (elements != null) {
			
						// Additional item occurence criteria meet
						var matchingElements = elements.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "PersonNameDetails.PersonNameType.Code" && te.Value == "LGL") && ce.ChildElements.Any(te => te.Name == "PersonNameDetails.Usage.Code" && te.Value == "Contact") && ce.ChildElements.Any(te => te.Name == "PersonNameDetails.Currency.Code" && te.Value == "C" && sbrRPContexts.Contains(te.Context)));
						if (matchingElements != null && matchingElements.Count() > 0) {
							element = matchingElements.ElementAt(0);
							IDictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedElementChildrenMap = element.PopulatedChildElementsMap ?? new Dictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
			
							consumedFITR2018.PersonNameDetailsCollection_LGL_Contact_C_RPExists = true;
							consumedFITR2018.PersonNameDetailsCollection_LGL_Contact_C_RPCount = matchingElements.Count();
							consumedFITR2018.PersonNameDetailsCollection_LGL_Contact_C_RPOccurrenceIndex = element.OccurrenceIndex + 1;
							consumedFITR2018.PersonNameDetailsCollection_LGL_Contact_C_RPLastOccurrenceIndex = matchingElements.Last().OccurrenceIndex + 1;
			
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.PersonNameType.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR138 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Usage.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR140 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Currency.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR139 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Title.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR102 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.NameSuffix.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR104 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.FamilyName.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR103 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.GivenName.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR105 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.OtherGivenName.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR106 = element.Value.ToString(); //TEXT
							}
			
						}
					}
			
			
			
					// Check if it is appropriate to perform model validations
					if (validationMode) {
						// Gets the full PersonNameDetails occurrence list, or null, with the RP
						// contexts. It runs once for each RP context pass.
						this.ValidateRPPersonNameDetailsCollection(errors, elements, sbrRPContexts, consumedFITR2018);
					}
			
			
					// Select element container occurrence with the highest level
					if (sbrTopLevelElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContactTelephone", out element)) {
						elements = element.Occurrences;
					} else {
						elements = null;
					}
					if (elements != null) {
			
						// Additional item occurence criteria meet
						var matchingElements = elements.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "ElectronicContact.Telephone.Usage.Code" && te.Value == "03" && sbrRPContexts.Contains(te.Context)));
						if (matchingElements != null && matchingElements.Count() > 0) {
							element = matchingElements.ElementAt(0);
							IDictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedElementChildrenMap = element.PopulatedChildElementsMap ?? new Dictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
			
							consumedFITR2018.ElectronicContactTelephoneCollection_03_RPExists = true;
							consumedFITR2018.ElectronicContactTelephoneCollection_03_RPCount = matchingElements.Count();
							consumedFITR2018.ElectronicContactTelephoneCollection_03_RPOccurrenceIndex = element.OccurrenceIndex + 1;
							consumedFITR2018.ElectronicContactTelephoneCollection_03_RPLastOccurrenceIndex = matchingElements.Last().OccurrenceIndex + 1;
			
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Usage.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR141 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.ServiceLine.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR142 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Area.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR107 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Minimal.Number",out element) && !element.IsNil) {
								consumedFITR2018.FITR108 = element.Value.ToString(); //TEXT
							}
			
						}
					}
			
			
			
					// Check if it is appropriate to perform model validations
					if (validationMode) {
						this.ValidateRPElectronicContactTelephoneCollection(errors, elements, sbrRPContexts, consumedFITR2018);
					}
			
			
					// Select element container occurrence with the highest level
					if (sbrTopLevelElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContactElectronicMail", out element)) {
						elements = element.Occurrences;
					} else {
						elements = null;
					}
					if (elements != null) {
						// ElectronicContactElectronicMail is read only in the RP pass, so its
						// collection-level Exists and Count are set here.
						consumedFITR2018.ElectronicContactElectronicMailCollectionExists = true;
						consumedFITR2018.ElectronicContactElectronicMailCollectionCount = elements.Count();
			
						// Additional item occurence criteria meet
						var matchingElements = elements.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "ElectronicContact.ElectronicMail.Usage.Code" && te.Value == "03" && sbrRPContexts.Contains(te.Context)));
						if (matchingElements != null && matchingElements.Count() > 0) {
							element = matchingElements.ElementAt(0);
							IDictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedElementChildrenMap = element.PopulatedChildElementsMap ?? new Dictionary<String, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
			
							consumedFITR2018.ElectronicContactElectronicMailCollection_03_RPExists = true;
							consumedFITR2018.ElectronicContactElectronicMailCollection_03_RPCount = matchingElements.Count();
							consumedFITR2018.ElectronicContactElectronicMailCollection_03_RPOccurrenceIndex = element.OccurrenceIndex + 1;
							consumedFITR2018.ElectronicContactElectronicMailCollection_03_RPLastOccurrenceIndex = matchingElements.Last().OccurrenceIndex + 1;
			
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.ElectronicMail.Usage.Code",out element) && !element.IsNil) {
								consumedFITR2018.FITR158 = element.Value.ToString(); //TEXT
							}
							if (populatedElementChildrenMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.ElectronicMail.Address.Text",out element) && !element.IsNil) {
								consumedFITR2018.FITR109 = element.Value.ToString(); //TEXT
							}
			
						}
					}
			
			
			
					// Check if it is appropriate to perform model validations
					if (validationMode) {
						// Called with every email occurrence, or null, after the email fields are
						// set. It runs once for each RP pass.
						this.ValidateRPElectronicContactElectronicMailCollection(errors, elements, sbrRPContexts, consumedFITR2018);
					}
			
					// Completion hours are parsed as a decimal, so a fractional value such as
					// "2.5" is kept.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Report.CompletionHours.Number",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR110 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}RegulatoryDisclosures.GeneralInformationAboutFinancialStatements.Text",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR202 = dataItems[0].Value.ToString(); //TEXT
					}
			
				}
			}
			
			#endregion
			
			#region <Process Instant ReportingParty contexts> - RPInstant
			
			System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> sbrInstantRPContexts = null;
			Au.Gov.Sbr.Xbrl.Metadata.SBRContext sbrInstantRPContext = null;
			// Same single-dimension ReportingParty test as the Duration RP region, but for Instant
			// periods. Period type alone separates these contexts from the Duration RP ones.
			sbrInstantRPContexts = sbrContexts.Where(c => c.Period != null && c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Instant && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1 && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")));
			
			elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
			
			// Each later region follows the same pattern: pick the first matching context for
			// identity, scheme and period fields, record count and indexes, then gather and read
			// non-tuple facts.
			if (sbrInstantRPContexts != null && sbrInstantRPContexts.Count() > 0) {
				// There should be only one Instant context.
				sbrInstantRPContext = sbrInstantRPContexts.First();
			
				consumedFITR2018.RPInstantId = sbrInstantRPContext.Id;
				consumedFITR2018.RPInstantIdentifier = sbrInstantRPContext.EntityIdentifier;
				consumedFITR2018.RPInstantIdentifierScheme = sbrInstantRPContext.EntityScheme;
				consumedFITR2018.RPInstantCount = sbrInstantRPContexts.Count();
				consumedFITR2018.RPInstantExists = true;
				consumedFITR2018.RPInstantOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantRPContext) + 1;
				consumedFITR2018.RPInstantLastOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantRPContexts.Last()) + 1;
			
				if (consumedFITR2018.RPInstantIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
					consumedFITR2018.RPInstantIdentifierTFN = consumedFITR2018.RPInstantIdentifier;
				}
			
				// The cast holds because the filter admits only Instant periods. This region has a
				// single instant date instead of a start and end date.
				consumedFITR2018.RPInstantInstantDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRInstantPeriod) sbrInstantRPContext.Period).InstantAsDateObject;
			
			
				// Consume facts not in tuple
				elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
				// Even though only one fact is read, the gathering loop still runs over every
				// instant RP context.
				for (int i = 0; i < sbrInstantRPContexts.Count(); i++) {
					sbrInstantRPContext = sbrInstantRPContexts.ElementAt(i);
					System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> elementsInContext = sbrDocument.ElementsByContextId[sbrInstantRPContext.Id];
					if (elementsInContext != null) {
						for (int j = 0; j < elementsInContext.Count(); j++) {
							Au.Gov.Sbr.Xbrl.Metadata.SBRElement factElement = elementsInContext[j];
							if (factElement != null && !factElement.IsInTuple) {
								if (elementsByNameMap.ContainsKey("{" + factElement.Namespace + "}" + factElement.Name)) {
									elementsByNameMap["{" + factElement.Namespace + "}" + factElement.Name].Add(factElement);
								}
								else {
									elementsByNameMap.Add("{" + factElement.Namespace + "}" + factElement.Name, new System.Collections.Generic.List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>() {factElement});
								}
							}
						}
			
					}
			
			
			
					// A member count is stored as a decimal, so text like "12" gives 12m, and a
					// non-numeric value throws.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationControl.RegisteredMember.Count",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR208 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
			
				}
			}
			
			#endregion
			
			#region <Process Duration Australian jurisdiction contexts> - RPJAUS
			
			System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> sbrInstantRP_JAUSContexts = null;
			Au.Gov.Sbr.Xbrl.Metadata.SBRContext sbrInstantRP_JAUSContext = null;
			// Needs exactly two explicit dimensions: ReportPartyTypeDimension ending in
			// "}ReportingParty" and InternationalJurisdictionDimension ending in "}Australian". A
			// context with a third dimension fails the count test and is not read here.
			sbrInstantRP_JAUSContexts = sbrContexts.Where(c => c.Period != null && c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}InternationalJurisdictionDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Australian")));
			
			elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
			
			// With no Australian-jurisdiction contexts, the whole region is skipped and FITR52
			// stays unset.
			if (sbrInstantRP_JAUSContexts != null && sbrInstantRP_JAUSContexts.Count() > 0) {
				// There should be only one context of this kind.
				sbrInstantRP_JAUSContext = sbrInstantRP_JAUSContexts.First();
			
				consumedFITR2018.RPJAUSId = sbrInstantRP_JAUSContext.Id;
				consumedFITR2018.RPJAUSIdentifier = sbrInstantRP_JAUSContext.EntityIdentifier;
				consumedFITR2018.RPJAUSIdentifierScheme = sbrInstantRP_JAUSContext.EntityScheme;
				consumedFITR2018.RPJAUSCount = sbrInstantRP_JAUSContexts.Count();
				consumedFITR2018.RPJAUSExists = true;
				consumedFITR2018.RPJAUSOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantRP_JAUSContext) + 1;
				consumedFITR2018.RPJAUSLastOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantRP_JAUSContexts.Last()) + 1;
			
				if (consumedFITR2018.RPJAUSIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
					consumedFITR2018.RPJAUSIdentifierTFN = consumedFITR2018.RPJAUSIdentifier;
				}
			
				// The cast holds because only Duration periods pass. The dates come from the first
				// matching context.
				consumedFITR2018.RPJAUSStartDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrInstantRP_JAUSContext.Period).DurationStartAsDateObject;
				consumedFITR2018.RPJAUSEndDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrInstantRP_JAUSContext.Period).DurationEndAsDateObject;
			
			
				// Consume facts not in tuple
				elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
				for (int i = 0; i < sbrInstantRP_JAUSContexts.Count(); i++) {
					sbrInstantRP_JAUSContext = sbrInstantRP_JAUSContexts.ElementAt(i);
					System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> elementsInContext = sbrDocument.ElementsByContextId[sbrInstantRP_JAUSContext.Id];
					if (elementsInContext != null) {
						for (int j = 0; j < elementsInContext.Count(); j++) {
							Au.Gov.Sbr.Xbrl.Metadata.SBRElement factElement = elementsInContext[j];
							if (factElement != null && !factElement.IsInTuple) {
								if (elementsByNameMap.ContainsKey("{" + factElement.Namespace + "}" + factElement.Name)) {
									elementsByNameMap["{" + factElement.Namespace + "}" + factElement.Name].Add(factElement);
								}
								else {
									elementsByNameMap.Add("{" + factElement.Namespace + "}" + factElement.Name, new System.Collections.Generic.List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>() {factElement});
								}
							}
						}
			
					}
			
			
			
					// The same element name is read again in the foreign-jurisdiction region into
					// FITR53. The fresh map per region keeps the two values apart by context.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.Interest.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR52 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
			
				}
			}
			
			#endregion
			
			#region <Process Duration Foreign jurisdiction contexts> - RPJFOREIGN
			
			System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> sbrInstantRP_JFOREIGNContexts = null;
			Au.Gov.Sbr.Xbrl.Metadata.SBRContext sbrInstantRP_JFOREIGNContext = null;
			// Like the Australian filter, except that the jurisdiction domain must end in
			// "}Foreign". The two regions cannot share a context, because each needs a different
			// domain on the same dimension.
			sbrInstantRP_JFOREIGNContexts = sbrContexts.Where(c => c.Period != null && c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}InternationalJurisdictionDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Foreign")));
			
			elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
			
			// With no foreign-jurisdiction contexts, the whole region is skipped and FITR27,
			// FITR28 and FITR53 stay unset.
			if (sbrInstantRP_JFOREIGNContexts != null && sbrInstantRP_JFOREIGNContexts.Count() > 0) {
				// There should be only one context of this kind.
				sbrInstantRP_JFOREIGNContext = sbrInstantRP_JFOREIGNContexts.First();
			
				consumedFITR2018.RPJFOREIGNId = sbrInstantRP_JFOREIGNContext.Id;
				consumedFITR2018.RPJFOREIGNIdentifier = sbrInstantRP_JFOREIGNContext.EntityIdentifier;
				consumedFITR2018.RPJFOREIGNIdentifierScheme = sbrInstantRP_JFOREIGNContext.EntityScheme;
				consumedFITR2018.RPJFOREIGNCount = sbrInstantRP_JFOREIGNContexts.Count();
				consumedFITR2018.RPJFOREIGNExists = true;
				consumedFITR2018.RPJFOREIGNOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantRP_JFOREIGNContext) + 1;
				consumedFITR2018.RPJFOREIGNLastOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantRP_JFOREIGNContexts.Last()) + 1;
			
				if (consumedFITR2018.RPJFOREIGNIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
					consumedFITR2018.RPJFOREIGNIdentifierTFN = consumedFITR2018.RPJFOREIGNIdentifier;
				}
			
				consumedFITR2018.RPJFOREIGNStartDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrInstantRP_JFOREIGNContext.Period).DurationStartAsDateObject;
				consumedFITR2018.RPJFOREIGNEndDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrInstantRP_JFOREIGNContext.Period).DurationEndAsDateObject;
			
			
				// Consume facts not in tuple
				elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
				for (int i = 0; i < sbrInstantRP_JFOREIGNContexts.Count(); i++) {
					sbrInstantRP_JFOREIGNContext = sbrInstantRP_JFOREIGNContexts.ElementAt(i);
					System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> elementsInContext = sbrDocument.ElementsByContextId[sbrInstantRP_JFOREIGNContext.Id];
					if (elementsInContext != null) {
						for (int j = 0; j < elementsInContext.Count(); j++) {
							Au.Gov.Sbr.Xbrl.Metadata.SBRElement factElement = elementsInContext[j];
							if (factElement != null && !factElement.IsInTuple) {
								if (elementsByNameMap.ContainsKey("{" + factElement.Namespace + "}" + factElement.Name)) {
									elementsByNameMap["{" + factElement.Namespace + "}" + factElement.Name].Add(factElement);
								}
								else {
									elementsByNameMap.Add("{" + factElement.Namespace + "}" + factElement.Name, new System.Collections.Generic.List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>() {factElement});
								}
							}
						}
			
					}
			
			
			
					// Gross and net amounts come from foreign-jurisdiction facts only. The same
					// names in other contexts never reach this map.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.Gross.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR27 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.Net.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR28 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.Interest.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR53 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
			
				}
			}
			
			#endregion
			
			#region <Process Duration TOFA contexts> - RPTOFA
			
			System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> sbrInstantTOFAContexts = null;
			Au.Gov.Sbr.Xbrl.Metadata.SBRContext sbrInstantTOFAContext = null;
			// Needs ReportingParty plus a FinancialArrangementTypeDimension whose domain ends in
			// "}TOFA", two dimensions in all, on a Duration period.
			sbrInstantTOFAContexts = sbrContexts.Where(c => c.Period != null && c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}FinancialArrangementTypeDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}TOFA")));
			
			elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
			
			if (sbrInstantTOFAContexts != null && sbrInstantTOFAContexts.Count() > 0) {
				// There should be only one context of this kind.
				sbrInstantTOFAContext = sbrInstantTOFAContexts.First();
			
				consumedFITR2018.RPTOFAId = sbrInstantTOFAContext.Id;
				consumedFITR2018.RPTOFAIdentifier = sbrInstantTOFAContext.EntityIdentifier;
				consumedFITR2018.RPTOFAIdentifierScheme = sbrInstantTOFAContext.EntityScheme;
				consumedFITR2018.RPTOFACount = sbrInstantTOFAContexts.Count();
				consumedFITR2018.RPTOFAExists = true;
				consumedFITR2018.RPTOFAOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantTOFAContext) + 1;
				consumedFITR2018.RPTOFALastOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantTOFAContexts.Last()) + 1;
			
				if (consumedFITR2018.RPTOFAIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
					consumedFITR2018.RPTOFAIdentifierTFN = consumedFITR2018.RPTOFAIdentifier;
				}
			
				consumedFITR2018.RPTOFAStartDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrInstantTOFAContext.Period).DurationStartAsDateObject;
				consumedFITR2018.RPTOFAEndDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrInstantTOFAContext.Period).DurationEndAsDateObject;
			
			
				// Consume facts not in tuple
				elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
				for (int i = 0; i < sbrInstantTOFAContexts.Count(); i++) {
					sbrInstantTOFAContext = sbrInstantTOFAContexts.ElementAt(i);
					System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> elementsInContext = sbrDocument.ElementsByContextId[sbrInstantTOFAContext.Id];
					if (elementsInContext != null) {
						for (int j = 0; j < elementsInContext.Count(); j++) {
							Au.Gov.Sbr.Xbrl.Metadata.SBRElement factElement = elementsInContext[j];
							if (factElement != null && !factElement.IsInTuple) {
								if (elementsByNameMap.ContainsKey("{" + factElement.Namespace + "}" + factElement.Name)) {
									elementsByNameMap["{" + factElement.Namespace + "}" + factElement.Name].Add(factElement);
								}
								else {
									elementsByNameMap.Add("{" + factElement.Namespace + "}" + factElement.Name, new System.Collections.Generic.List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>() {factElement});
								}
							}
						}
			
					}
			
			
			
					// Gains and losses totals come only from TOFA contexts. Each is parsed alone,
					// and nothing nets them against each other.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.GainsTotal.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR134 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.LossesTotal.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR135 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
			
				}
			}
			
			#endregion
			
			#region <Process Duration Closing contexts> - RPClosing
			
			System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> sbrInstantClosingContexts = null;
			Au.Gov.Sbr.Xbrl.Metadata.SBRContext sbrInstantClosingContext = null;
			// Duration contexts with ReportingParty plus OpeningAndClosingBalanceDimension ending
			// in "}Closing". The next region uses the same dimensions with Instant periods.
			sbrInstantClosingContexts = sbrContexts.Where(c => c.Period != null && c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}OpeningAndClosingBalanceDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Closing")));
			
			elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
			
			if (sbrInstantClosingContexts != null && sbrInstantClosingContexts.Count() > 0) {
				// There should be only one context of this kind.
				sbrInstantClosingContext = sbrInstantClosingContexts.First();
			
				consumedFITR2018.RPClosingId = sbrInstantClosingContext.Id;
				consumedFITR2018.RPClosingIdentifier = sbrInstantClosingContext.EntityIdentifier;
				consumedFITR2018.RPClosingIdentifierScheme = sbrInstantClosingContext.EntityScheme;
				consumedFITR2018.RPClosingCount = sbrInstantClosingContexts.Count();
				consumedFITR2018.RPClosingExists = true;
				consumedFITR2018.RPClosingOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantClosingContext) + 1;
				consumedFITR2018.RPClosingLastOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantClosingContexts.Last()) + 1;
			
				if (consumedFITR2018.RPClosingIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
					consumedFITR2018.RPClosingIdentifierTFN = consumedFITR2018.RPClosingIdentifier;
				}
			
				consumedFITR2018.RPClosingStartDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrInstantClosingContext.Period).DurationStartAsDateObject;
				consumedFITR2018.RPClosingEndDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrInstantClosingContext.Period).DurationEndAsDateObject;
			
			
				// Consume facts not in tuple
				elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
				for (int i = 0; i < sbrInstantClosingContexts.Count(); i++) {
					sbrInstantClosingContext = sbrInstantClosingContexts.ElementAt(i);
					System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> elementsInContext = sbrDocument.ElementsByContextId[sbrInstantClosingContext.Id];
					if (elementsInContext != null) {
						for (int j = 0; j < elementsInContext.Count(); j++) {
							Au.Gov.Sbr.Xbrl.Metadata.SBRElement factElement = elementsInContext[j];
							if (factElement != null && !factElement.IsInTuple) {
								if (elementsByNameMap.ContainsKey("{" + factElement.Namespace + "}" + factElement.Name)) {
									elementsByNameMap["{" + factElement.Namespace + "}" + factElement.Name].Add(factElement);
								}
								else {
									elementsByNameMap.Add("{" + factElement.Namespace + "}" + factElement.Name, new System.Collections.Generic.List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>() {factElement});
								}
							}
						}
			
					}
			
			
			
					// The carried-forward tax losses total comes only from Duration
					// closing-balance contexts.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR76 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
			
				}
			}
			
			#endregion
			
			#region <Process Instant Closing contexts> - RPClosingInstant
			
			System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> sbrInstantClosingInstantContexts = null;
			Au.Gov.Sbr.Xbrl.Metadata.SBRContext sbrInstantClosingInstantContext = null;
			// Same two-dimension test as the Duration closing region, with the period type set to
			// Instant. The same context can therefore never be consumed by both regions.
			sbrInstantClosingInstantContexts = sbrContexts.Where(c => c.Period != null && c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Instant && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}OpeningAndClosingBalanceDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Closing")));
			
			elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
			
			if (sbrInstantClosingInstantContexts != null && sbrInstantClosingInstantContexts.Count() > 0) {
				// There should be only one Instant context.
				sbrInstantClosingInstantContext = sbrInstantClosingInstantContexts.First();
			
				consumedFITR2018.RPClosingInstantId = sbrInstantClosingInstantContext.Id;
				consumedFITR2018.RPClosingInstantIdentifier = sbrInstantClosingInstantContext.EntityIdentifier;
				consumedFITR2018.RPClosingInstantIdentifierScheme = sbrInstantClosingInstantContext.EntityScheme;
				consumedFITR2018.RPClosingInstantCount = sbrInstantClosingInstantContexts.Count();
				consumedFITR2018.RPClosingInstantExists = true;
				consumedFITR2018.RPClosingInstantOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantClosingInstantContext) + 1;
				consumedFITR2018.RPClosingInstantLastOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantClosingInstantContexts.Last()) + 1;
			
				if (consumedFITR2018.RPClosingInstantIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
					consumedFITR2018.RPClosingInstantIdentifierTFN = consumedFITR2018.RPClosingInstantIdentifier;
				}
			
				// Instant cast, holding because only Instant periods pass the filter above.
				consumedFITR2018.RPClosingInstantInstantDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRInstantPeriod) sbrInstantClosingInstantContext.Period).InstantAsDateObject;
			
			
				// Consume facts not in tuple
				elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
				for (int i = 0; i < sbrInstantClosingInstantContexts.Count(); i++) {
					sbrInstantClosingInstantContext = sbrInstantClosingInstantContexts.ElementAt(i);
					System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> elementsInContext = sbrDocument.ElementsByContextId[sbrInstantClosingInstantContext.Id];
					if (elementsInContext != null) {
						for (int j = 0; j < elementsInContext.Count(); j++) {
							Au.Gov.Sbr.Xbrl.Metadata.SBRElement factElement = elementsInContext[j];
							if (factElement != null && !factElement.IsInTuple) {
								if (elementsByNameMap.ContainsKey("{" + factElement.Namespace + "}" + factElement.Name)) {
									elementsByNameMap["{" + factElement.Namespace + "}" + factElement.Name].Add(factElement);
								}
								else {
									elementsByNameMap.Add("{" + factElement.Namespace + "}" + factElement.Name, new System.Collections.Generic.List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>() {factElement});
								}
							}
						}
			
					}
			
			
			
					// Net capital losses carried forward come only from Instant closing-balance
					// contexts.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Capital.Losses.CarriedForward.Net.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR207 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
			
				}
			}
			
			#endregion
			
			#region <Process Duration listed country CFC contexts> - RPCFCLC
			
			System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> sbrInstantClosingCFCLContexts = null;
			Au.Gov.Sbr.Xbrl.Metadata.SBRContext sbrInstantClosingCFCLContext = null;
			// ReportingParty plus CountryOfResidencyCFCClassificationDimension ending in
			// "}ListedCountry", on a Duration period with exactly two dimensions.
			sbrInstantClosingCFCLContexts = sbrContexts.Where(c => c.Period != null && c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}CountryOfResidencyCFCClassificationDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ListedCountry")));
			
			elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
			
			if (sbrInstantClosingCFCLContexts != null && sbrInstantClosingCFCLContexts.Count() > 0) {
				// There should be only one context of this kind.
				sbrInstantClosingCFCLContext = sbrInstantClosingCFCLContexts.First();
			
				consumedFITR2018.RPCFCLCId = sbrInstantClosingCFCLContext.Id;
				consumedFITR2018.RPCFCLCIdentifier = sbrInstantClosingCFCLContext.EntityIdentifier;
				consumedFITR2018.RPCFCLCIdentifierScheme = sbrInstantClosingCFCLContext.EntityScheme;
				consumedFITR2018.RPCFCLCCount = sbrInstantClosingCFCLContexts.Count();
				consumedFITR2018.RPCFCLCExists = true;
				consumedFITR2018.RPCFCLCOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantClosingCFCLContext) + 1;
				consumedFITR2018.RPCFCLCLastOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantClosingCFCLContexts.Last()) + 1;
			
				if (consumedFITR2018.RPCFCLCIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
					consumedFITR2018.RPCFCLCIdentifierTFN = consumedFITR2018.RPCFCLCIdentifier;
				}
			
				consumedFITR2018.RPCFCLCStartDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrInstantClosingCFCLContext.Period).DurationStartAsDateObject;
				consumedFITR2018.RPCFCLCEndDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrInstantClosingCFCLContext.Period).DurationEndAsDateObject;
			
			
				// Consume facts not in tuple
				elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
				for (int i = 0; i < sbrInstantClosingCFCLContexts.Count(); i++) {
					sbrInstantClosingCFCLContext = sbrInstantClosingCFCLContexts.ElementAt(i);
					System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> elementsInContext = sbrDocument.ElementsByContextId[sbrInstantClosingCFCLContext.Id];
					if (elementsInContext != null) {
						for (int j = 0; j < elementsInContext.Count(); j++) {
							Au.Gov.Sbr.Xbrl.Metadata.SBRElement factElement = elementsInContext[j];
							if (factElement != null && !factElement.IsInTuple) {
								if (elementsByNameMap.ContainsKey("{" + factElement.Namespace + "}" + factElement.Name)) {
									elementsByNameMap["{" + factElement.Namespace + "}" + factElement.Name].Add(factElement);
								}
								else {
									elementsByNameMap.Add("{" + factElement.Namespace + "}" + factElement.Name, new System.Collections.Generic.List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>() {factElement});
								}
							}
						}
			
					}
			
			
			
					// The same attributed income element is read in the unlisted-country region
					// into FITR80. Listed-country facts go to FITR78.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.InternationalDealings.Attributed.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR78 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
			
				}
			}
			
			#endregion
			
			#region <Process Duration unlisted country CFC contexts> - RPCFCUC
			
			System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> sbrInstantClosingCFCUContexts = null;
			Au.Gov.Sbr.Xbrl.Metadata.SBRContext sbrInstantClosingCFCUContext = null;
			// Same shape as the listed-country filter, with the CFC domain ending in
			// "}UnlistedCountry".
			sbrInstantClosingCFCUContexts = sbrContexts.Where(c => c.Period != null && c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}CountryOfResidencyCFCClassificationDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}UnlistedCountry")));
			
			elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
			
			if (sbrInstantClosingCFCUContexts != null && sbrInstantClosingCFCUContexts.Count() > 0) {
				// There should be only one context of this kind.
				sbrInstantClosingCFCUContext = sbrInstantClosingCFCUContexts.First();
			
				consumedFITR2018.RPCFCUCId = sbrInstantClosingCFCUContext.Id;
				consumedFITR2018.RPCFCUCIdentifier = sbrInstantClosingCFCUContext.EntityIdentifier;
				consumedFITR2018.RPCFCUCIdentifierScheme = sbrInstantClosingCFCUContext.EntityScheme;
				consumedFITR2018.RPCFCUCCount = sbrInstantClosingCFCUContexts.Count();
				consumedFITR2018.RPCFCUCExists = true;
				consumedFITR2018.RPCFCUCOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantClosingCFCUContext) + 1;
				consumedFITR2018.RPCFCUCLastOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantClosingCFCUContexts.Last()) + 1;
			
				if (consumedFITR2018.RPCFCUCIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
					consumedFITR2018.RPCFCUCIdentifierTFN = consumedFITR2018.RPCFCUCIdentifier;
				}
			
				consumedFITR2018.RPCFCUCStartDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrInstantClosingCFCUContext.Period).DurationStartAsDateObject;
				consumedFITR2018.RPCFCUCEndDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrInstantClosingCFCUContext.Period).DurationEndAsDateObject;
			
			
				// Consume facts not in tuple
				elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
				for (int i = 0; i < sbrInstantClosingCFCUContexts.Count(); i++) {
					sbrInstantClosingCFCUContext = sbrInstantClosingCFCUContexts.ElementAt(i);
					System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> elementsInContext = sbrDocument.ElementsByContextId[sbrInstantClosingCFCUContext.Id];
					if (elementsInContext != null) {
						for (int j = 0; j < elementsInContext.Count(); j++) {
							Au.Gov.Sbr.Xbrl.Metadata.SBRElement factElement = elementsInContext[j];
							if (factElement != null && !factElement.IsInTuple) {
								if (elementsByNameMap.ContainsKey("{" + factElement.Namespace + "}" + factElement.Name)) {
									elementsByNameMap["{" + factElement.Namespace + "}" + factElement.Name].Add(factElement);
								}
								else {
									elementsByNameMap.Add("{" + factElement.Namespace + "}" + factElement.Name, new System.Collections.Generic.List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>() {factElement});
								}
							}
						}
			
					}
			
			
			
					// Reads the same element name as the listed-country region. Only facts in
					// unlisted-country contexts reach this map, so the value goes to FITR80.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.InternationalDealings.Attributed.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR80 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
			
				}
			}
			
			#endregion
			
			#region <Process Duration LimitedPartners contexts> - RPLimitedPartners
			
			System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> sbrInstantClosingLPContexts = null;
			Au.Gov.Sbr.Xbrl.Metadata.SBRContext sbrInstantClosingLPContext = null;
			// ReportingParty plus EarlyInvestorDimension ending in "}LimitedPartners", exactly two
			// dimensions. The previous-year variant needs three dimensions and is handled
			// separately.
			sbrInstantClosingLPContexts = sbrContexts.Where(c => c.Period != null && c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}EarlyInvestorDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}LimitedPartners")));
			
			elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
			
			if (sbrInstantClosingLPContexts != null && sbrInstantClosingLPContexts.Count() > 0) {
				// There should be only one context of this kind.
				sbrInstantClosingLPContext = sbrInstantClosingLPContexts.First();
			
				consumedFITR2018.RPLimitedPartnersId = sbrInstantClosingLPContext.Id;
				consumedFITR2018.RPLimitedPartnersIdentifier = sbrInstantClosingLPContext.EntityIdentifier;
				consumedFITR2018.RPLimitedPartnersIdentifierScheme = sbrInstantClosingLPContext.EntityScheme;
				consumedFITR2018.RPLimitedPartnersCount = sbrInstantClosingLPContexts.Count();
				consumedFITR2018.RPLimitedPartnersExists = true;
				consumedFITR2018.RPLimitedPartnersOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantClosingLPContext) + 1;
				consumedFITR2018.RPLimitedPartnersLastOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantClosingLPContexts.Last()) + 1;
			
				if (consumedFITR2018.RPLimitedPartnersIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
					consumedFITR2018.RPLimitedPartnersIdentifierTFN = consumedFITR2018.RPLimitedPartnersIdentifier;
				}
			
				consumedFITR2018.RPLimitedPartnersStartDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrInstantClosingLPContext.Period).DurationStartAsDateObject;
				consumedFITR2018.RPLimitedPartnersEndDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrInstantClosingLPContext.Period).DurationEndAsDateObject;
			
			
				// Consume facts not in tuple
				elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
				for (int i = 0; i < sbrInstantClosingLPContexts.Count(); i++) {
					sbrInstantClosingLPContext = sbrInstantClosingLPContexts.ElementAt(i);
					System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> elementsInContext = sbrDocument.ElementsByContextId[sbrInstantClosingLPContext.Id];
					if (elementsInContext != null) {
						for (int j = 0; j < elementsInContext.Count(); j++) {
							Au.Gov.Sbr.Xbrl.Metadata.SBRElement factElement = elementsInContext[j];
							if (factElement != null && !factElement.IsInTuple) {
								if (elementsByNameMap.ContainsKey("{" + factElement.Namespace + "}" + factElement.Name)) {
									elementsByNameMap["{" + factElement.Namespace + "}" + factElement.Name].Add(factElement);
								}
								else {
									elementsByNameMap.Add("{" + factElement.Namespace + "}" + factElement.Name, new System.Collections.Generic.List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>() {factElement});
								}
							}
						}
			
					}
			
			
			
					// This element name is read in four regions: limited partners, investor and
					// the previous-year form of each. Here it lands in FITR213.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}TaxOffsetClaim.NonRefundableOther.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR213 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
			
				}
			}
			
			#endregion
			
			#region <Process Duration Investor contexts> - RPInvestor
			
			System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> sbrInstantClosingPPContexts = null;
			Au.Gov.Sbr.Xbrl.Metadata.SBRContext sbrInstantClosingPPContext = null;
			// ReportingParty plus EarlyInvestorDimension ending in "}Investor", exactly two
			// dimensions, on a Duration period.
			sbrInstantClosingPPContexts = sbrContexts.Where(c => c.Period != null && c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}EarlyInvestorDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Investor")));
			
			elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
			
			if (sbrInstantClosingPPContexts != null && sbrInstantClosingPPContexts.Count() > 0) {
				// There should be only one context of this kind.
				sbrInstantClosingPPContext = sbrInstantClosingPPContexts.First();
			
				consumedFITR2018.RPInvestorId = sbrInstantClosingPPContext.Id;
				consumedFITR2018.RPInvestorIdentifier = sbrInstantClosingPPContext.EntityIdentifier;
				consumedFITR2018.RPInvestorIdentifierScheme = sbrInstantClosingPPContext.EntityScheme;
				consumedFITR2018.RPInvestorCount = sbrInstantClosingPPContexts.Count();
				consumedFITR2018.RPInvestorExists = true;
				consumedFITR2018.RPInvestorOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantClosingPPContext) + 1;
				consumedFITR2018.RPInvestorLastOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantClosingPPContexts.Last()) + 1;
			
				if (consumedFITR2018.RPInvestorIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
					consumedFITR2018.RPInvestorIdentifierTFN = consumedFITR2018.RPInvestorIdentifier;
				}
			
				consumedFITR2018.RPInvestorStartDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrInstantClosingPPContext.Period).DurationStartAsDateObject;
				consumedFITR2018.RPInvestorEndDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrInstantClosingPPContext.Period).DurationEndAsDateObject;
			
			
				// Consume facts not in tuple
				elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
				for (int i = 0; i < sbrInstantClosingPPContexts.Count(); i++) {
					sbrInstantClosingPPContext = sbrInstantClosingPPContexts.ElementAt(i);
					System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> elementsInContext = sbrDocument.ElementsByContextId[sbrInstantClosingPPContext.Id];
					if (elementsInContext != null) {
						for (int j = 0; j < elementsInContext.Count(); j++) {
							Au.Gov.Sbr.Xbrl.Metadata.SBRElement factElement = elementsInContext[j];
							if (factElement != null && !factElement.IsInTuple) {
								if (elementsByNameMap.ContainsKey("{" + factElement.Namespace + "}" + factElement.Name)) {
									elementsByNameMap["{" + factElement.Namespace + "}" + factElement.Name].Add(factElement);
								}
								else {
									elementsByNameMap.Add("{" + factElement.Namespace + "}" + factElement.Name, new System.Collections.Generic.List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>() {factElement});
								}
							}
						}
			
					}
			
			
			
					// Investor facts for the current period go to FITR214.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}TaxOffsetClaim.NonRefundableOther.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR214 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
			
				}
			}
			
			#endregion
			
			#region <Process Duration previous year Investor contexts> - RPInvestorYPrevious
			
			System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> sbrInstantClosingPreviousPPContexts = null;
			Au.Gov.Sbr.Xbrl.Metadata.SBRContext sbrInstantClosingPreviousPPContext = null;
			// Needs three dimensions: ReportingParty, EarlyInvestorDimension ending in
			// "}Investor", and RelativePeriodDurationDimension ending in "}YPrevious". The count
			// of 3 keeps these contexts out of the two-dimension Investor region.
			sbrInstantClosingPreviousPPContexts = sbrContexts.Where(c => c.Period != null && c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 3 && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}EarlyInvestorDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Investor")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}RelativePeriodDurationDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}YPrevious")));
			
			elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
			
			if (sbrInstantClosingPreviousPPContexts != null && sbrInstantClosingPreviousPPContexts.Count() > 0) {
				// There should be only one context of this kind.
				sbrInstantClosingPreviousPPContext = sbrInstantClosingPreviousPPContexts.First();
			
				consumedFITR2018.RPInvestorYPreviousId = sbrInstantClosingPreviousPPContext.Id;
				consumedFITR2018.RPInvestorYPreviousIdentifier = sbrInstantClosingPreviousPPContext.EntityIdentifier;
				consumedFITR2018.RPInvestorYPreviousIdentifierScheme = sbrInstantClosingPreviousPPContext.EntityScheme;
				consumedFITR2018.RPInvestorYPreviousCount = sbrInstantClosingPreviousPPContexts.Count();
				consumedFITR2018.RPInvestorYPreviousExists = true;
				consumedFITR2018.RPInvestorYPreviousOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantClosingPreviousPPContext) + 1;
				consumedFITR2018.RPInvestorYPreviousLastOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantClosingPreviousPPContexts.Last()) + 1;
			
				if (consumedFITR2018.RPInvestorYPreviousIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
					consumedFITR2018.RPInvestorYPreviousIdentifierTFN = consumedFITR2018.RPInvestorYPreviousIdentifier;
				}
			
				consumedFITR2018.RPInvestorYPreviousStartDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrInstantClosingPreviousPPContext.Period).DurationStartAsDateObject;
				consumedFITR2018.RPInvestorYPreviousEndDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrInstantClosingPreviousPPContext.Period).DurationEndAsDateObject;
			
			
				// Consume facts not in tuple
				elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
				for (int i = 0; i < sbrInstantClosingPreviousPPContexts.Count(); i++) {
					sbrInstantClosingPreviousPPContext = sbrInstantClosingPreviousPPContexts.ElementAt(i);
					System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> elementsInContext = sbrDocument.ElementsByContextId[sbrInstantClosingPreviousPPContext.Id];
					if (elementsInContext != null) {
						for (int j = 0; j < elementsInContext.Count(); j++) {
							Au.Gov.Sbr.Xbrl.Metadata.SBRElement factElement = elementsInContext[j];
							if (factElement != null && !factElement.IsInTuple) {
								if (elementsByNameMap.ContainsKey("{" + factElement.Namespace + "}" + factElement.Name)) {
									elementsByNameMap["{" + factElement.Namespace + "}" + factElement.Name].Add(factElement);
								}
								else {
									elementsByNameMap.Add("{" + factElement.Namespace + "}" + factElement.Name, new System.Collections.Generic.List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>() {factElement});
								}
							}
						}
			
					}
			
			
			
					// Previous-year investor facts go to FITR218.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}TaxOffsetClaim.NonRefundableOther.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR218 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
			
				}
			}
			
			#endregion
			
			#region <Process Duration previous year LimitedPartners contexts> - RPLimitedPartnersYPrevious
			
			System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> sbrInstantClosingPreviousLPContexts = null;
			Au.Gov.Sbr.Xbrl.Metadata.SBRContext sbrInstantClosingPreviousLPContext = null;
			// Same three-dimension shape as the previous-year investor filter, with the investor
			// domain ending in "}LimitedPartners".
			sbrInstantClosingPreviousLPContexts = sbrContexts.Where(c => c.Period != null && c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 3 && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}EarlyInvestorDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}LimitedPartners")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}RelativePeriodDurationDimension") && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}YPrevious")));
			
			elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
			
			if (sbrInstantClosingPreviousLPContexts != null && sbrInstantClosingPreviousLPContexts.Count() > 0) {
				// There should be only one context of this kind.
				sbrInstantClosingPreviousLPContext = sbrInstantClosingPreviousLPContexts.First();
			
				consumedFITR2018.RPLimitedPartnersYPreviousId = sbrInstantClosingPreviousLPContext.Id;
				consumedFITR2018.RPLimitedPartnersYPreviousIdentifier = sbrInstantClosingPreviousLPContext.EntityIdentifier;
				consumedFITR2018.RPLimitedPartnersYPreviousIdentifierScheme = sbrInstantClosingPreviousLPContext.EntityScheme;
				consumedFITR2018.RPLimitedPartnersYPreviousCount = sbrInstantClosingPreviousLPContexts.Count();
				consumedFITR2018.RPLimitedPartnersYPreviousExists = true;
				consumedFITR2018.RPLimitedPartnersYPreviousOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantClosingPreviousLPContext) + 1;
				consumedFITR2018.RPLimitedPartnersYPreviousLastOccurrenceIndex = Array.IndexOf(sbrContexts, sbrInstantClosingPreviousLPContexts.Last()) + 1;
			
				if (consumedFITR2018.RPLimitedPartnersYPreviousIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
					consumedFITR2018.RPLimitedPartnersYPreviousIdentifierTFN = consumedFITR2018.RPLimitedPartnersYPreviousIdentifier;
				}
			
				consumedFITR2018.RPLimitedPartnersYPreviousStartDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrInstantClosingPreviousLPContext.Period).DurationStartAsDateObject;
				consumedFITR2018.RPLimitedPartnersYPreviousEndDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod) sbrInstantClosingPreviousLPContext.Period).DurationEndAsDateObject;
			
			
				// Consume facts not in tuple
				elementsByNameMap = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
			
				for (int i = 0; i < sbrInstantClosingPreviousLPContexts.Count(); i++) {
					sbrInstantClosingPreviousLPContext = sbrInstantClosingPreviousLPContexts.ElementAt(i);
					System.Collections.Generic.IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> elementsInContext = sbrDocument.ElementsByContextId[sbrInstantClosingPreviousLPContext.Id];
					if (elementsInContext != null) {
						for (int j = 0; j < elementsInContext.Count(); j++) {
							Au.Gov.Sbr.Xbrl.Metadata.SBRElement factElement = elementsInContext[j];
							if (factElement != null && !factElement.IsInTuple) {
								if (elementsByNameMap.ContainsKey("{" + factElement.Namespace + "}" + factElement.Name)) {
									elementsByNameMap["{" + factElement.Namespace + "}" + factElement.Name].Add(factElement);
								}
								else {
									elementsByNameMap.Add("{" + factElement.Namespace + "}" + factElement.Name, new System.Collections.Generic.List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>() {factElement});
								}
							}
						}
			
					}
			
			
			
					// Previous-year limited-partner facts go to FITR217.
					if (elementsByNameMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}TaxOffsetClaim.NonRefundableOther.Amount",out dataItems) && !dataItems[0].IsNil) {
						consumedFITR2018.FITR217 = decimal.Parse(dataItems[0].Value.ToString()); //DECIMAL
					}
			
				}
			}
			
			#endregion
			
			// The result holds whatever the regions above found. Validation messages, if any, are
			// in errors, which the caller reads alongside this object.
			return consumedFITR2018;
		}
	}
}
