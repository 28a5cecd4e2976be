/*
 * Maps a parsed SBR instance document onto one PTR2019 object and, when asked, gathers validation
 * errors along the way. Consume sorts the document's contexts into fixed groups by period type and
 * by the explicit dimension domains on each segment. For each group it builds a map from
 * "{namespace}name" to the non-tuple facts of every context in that group, then copies the first
 * fact under each key into a typed result field. Tuple data such as declarations, names,
 * addresses, telephones and distribution statements comes instead from the populated-child maps,
 * filtered by code values and by whether a child's context belongs to the group.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DataContracts;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;

namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
    public partial class PTR2019Consumer
    {
        /// <summary>
        /// Fills one PTR2019 in a single top-to-bottom pass: INT first, then plain RP, then each
        /// dimensioned RP group. errors is assigned before any other work, so callers always
        /// receive a list. Exceptions from decimal.Parse, int.Parse or DateTime.Parse are not
        /// caught here; they leave Consume and are not recorded in errors.
        /// </summary>
        public PTR2019 Consume(SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
        {
            // A field keeps its default unless a matching context or fact is found. An absent
            // section therefore shows up as false Exists flags, zero counts and unset values, not
            // as an error.
            PTR2019 result = new PTR2019();
            // A fresh list on every call. When validationMode is false nothing adds to it, and it
            // is returned empty.
            errors = new List<ProcessMessageDocument>();

            // The contexts are copied into an array so that Array.IndexOf can turn a context into
            // a position for the OccurrenceIndex fields. Positions follow the order in which
            // ContextsMap yields its values.
            SBRContext[] contexts = sbrDocument.ContextsMap.Values.ToArray();
            // Falls back to an empty map when the document has none. Each TryGetValue for a
            // top-level tuple collection below then simply misses instead of dereferencing null.
            IDictionary<string, SBRElement> PopulatedChildElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

            if (validationMode)
            {
                // Runs before any field is read, against the raw document, the child map and the
                // context array. It receives errors to append to and does not receive result.
                ValidateUnsupportedRules(sbrDocument, PopulatedChildElementsMap, contexts, errors);
            }

            // Shared scratch variables. Every TryGetValue below writes its out value into one of
            // these two, so each value must be used before the next lookup overwrites it. element
            // carries a single tuple or child, and elements carries a fact list from a per-group
            // map.
            SBRElement element = null;
            IList<SBRElement> elements = null;

            //INT group header node's Report Party
            #region "Processing of context INT"
            IEnumerable<SBRContext> sbrINTContexts = null;
            SBRContext sbrINTContext = null;
            // Selects INT contexts: a duration period, and a segment holding exactly one
            // dimension, which must be an explicit ReportPartyTypeDimension whose domain ends in
            // "}Intermediary". A context with that domain plus any second dimension has a count of
            // 2 and is left out. The query is deferred, so every later Count, First, Last,
            // ElementAt or Contains on it scans contexts again.
            sbrINTContexts = (from c in contexts where c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && (c.Segment.ExplicitOrTypedDimensionDomains.Count == 1) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Intermediary")))) select c);
            // Initialised even when no INT context exists, so the variable is never null. It is
            // replaced by a fresh dictionary once matching contexts are found.
            Dictionary<string, IList<SBRElement>> DataFactMapINT =  new Dictionary<string, IList<SBRElement>>();
            // Count() forces the deferred query. With zero matches the whole INT section is
            // skipped, including its tuple collections and validation calls, and every INT field
            // keeps its default.
            if (sbrINTContexts != null && sbrINTContexts.Count() > 0)
            {
                // The header fields (id, identifier, scheme, period) come only from the first
                // matching context. Later INT contexts add facts to the map but never change these
                // values.
                sbrINTContext = sbrINTContexts.First();

                result.INTId = sbrINTContext.Id;
                result.INTIdentifier = sbrINTContext.EntityIdentifier;
                result.INTIdentifierScheme = sbrINTContext.EntityScheme;
                // Counts every matching INT context. A value of 2 shows a duplicate INT context,
                // even though only the first one supplies the header.
                result.INTCount = sbrINTContexts.Count<SBRContext>();
                result.INTExists = true;
                // Positions are one-based: an INT context at array index 0 gives 1, and one at
                // index 4 gives 5. The next line does the same for the last match, so with a
                // single INT context both values are equal.
                result.INTOccurrenceIndex = Array.IndexOf(contexts, sbrINTContext) + 1;
                result.INTLastOccurrenceIndex = Array.IndexOf(contexts, sbrINTContexts.Last<SBRContext>()) + 1;
                // The identifier is copied to the ABN field only when the scheme equals the ABN
                // scheme literal exactly, including case. Any other scheme leaves INTIdentifierABN
                // at its default, while INTIdentifier still holds the raw value.
                if (result.INTIdentifierScheme == @"http://www.pribeza.gov.au/abn")
                {
                    result.INTIdentifierABN = result.INTIdentifier;
                }
                // The cast to SBRDurationPeriod is valid because the query admits only duration
                // periods. Start and end dates come from the first INT context only.
                result.INTStartDate = ((SBRDurationPeriod)sbrINTContext.Period).DurationStartAsDateObject;
                result.INTEndDate = ((SBRDurationPeriod)sbrINTContext.Period).DurationEndAsDateObject;
                DataFactMapINT = new Dictionary<string, IList<SBRElement>>();
                
                // One pass per INT context. The map is never cleared between passes, so it
                // accumulates the facts of all INT contexts. Every read, collection block and
                // validation call in the loop body runs again on each pass, against the map as it
                // stands at that point.
                for (int k=0;k < sbrINTContexts.Count<SBRContext>();k++)
                {
                    // ElementAt(k) re-runs the deferred query up to position k, which gives the
                    // k-th INT context in array order.
                    sbrINTContext = sbrINTContexts.ElementAt(k);
                    // Fetches the facts recorded for this context id. A null list means the
                    // context carries no facts, and only the field reads below run for this pass.
                    IList<SBRElement> elementListFromFactMap = sbrDocument.ElementsByContextId[sbrINTContext.Id];
                    if (elementListFromFactMap != null)
                    {
                        // Walks the facts in their stored order. That order decides which fact
                        // sits at index 0 of each key's list.
                        for (int i=0; i<elementListFromFactMap.Count<SBRElement>();i++ )
                        {
                            SBRElement elem = elementListFromFactMap[i];

                            // Skips null entries and facts that belong to a tuple. Tuple content
                            // is read separately through the populated-child maps, so it never
                            // enters DataFactMapINT.
                            if (elem!=null && !elem.IsInTuple)
                            {
                                // Keys take the form "{namespace}name", the same form as every
                                // lookup string below. A later fact with the same key, from this
                                // or an earlier INT context, is appended, so each list keeps
                                // first-seen order.
                                if (DataFactMapINT.ContainsKey("{" + elem.Namespace + "}" + elem.Name))
                                {
                                    DataFactMapINT["{" + elem.Namespace + "}" + elem.Name].Add(elem);
                                }
                                else
                                {
                                    // The first fact seen for a key starts a new one-element list.
                                    DataFactMapINT.Add("{" + elem.Namespace + "}" + elem.Name, new List<SBRElement>() { elem });
                                }
                            }


                        }
                    }

                    //PTR170
                    if (DataFactMapINT.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Identifiers.TaxAgentClientReference.Text", out elements) && !elements[0].IsNil)
                    {
                        // Only elements[0] is read. With several INT contexts, that is the fact
                        // from the earliest context that reported this key. If that first fact is
                        // nil the field stays unset, even when a later duplicate has a value.
                        result.PTR170 = elements[0].Value;
                    }

                    //PTR2
                    if (DataFactMapINT.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Identifiers.TaxAgentNumber.Identifier", out elements) && !elements[0].IsNil)
                    {
                        // Follows the same first-fact rule. The value is stored as text without
                        // parsing.
                        result.PTR2 = elements[0].Value;
                    }


                    //Code for Child Collection Element: Declaration

                    IEnumerable<SBRElement> declarationElements;
                    // The Declaration collection comes from the document-level child map, not from
                    // the INT fact map, so the lookup is the same on every INT pass. Only the
                    // context test inside the filter ties it to INT.
                    if (PopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration", out element))
                    {
                        // Occurrences lists each Declaration tuple instance in the document.
                        declarationElements = element.Occurrences;
                    }
                    else
                    {
                        declarationElements = null;
                    }
                    // A null collection skips all Declaration reading for INT, but the validation
                    // call after this block still runs.
                    if (declarationElements != null)
                    {
                        // Exists and Count describe every Declaration tuple, whatever its
                        // statement type or context. The INT-specific TrueAndCorrect counts are
                        // set separately below.
                        result.DeclarationCollectionExists = true;
                        result.DeclarationCollectionCount = declarationElements.Count<SBRElement>();

                        // Keeps Declaration tuples with a StatementType.Code child equal to
                        // "TrueAndCorrect" whose own context is one of the INT contexts. A tuple
                        // whose code child sits in an RP context is left for the RP pass, which
                        // applies the same test against RP contexts.
                        IEnumerable<SBRElement> childelementsFilteredByCode = from ce in declarationElements
                                                                             where ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "Declaration.StatementType.Code" && te.Value == "TrueAndCorrect" && sbrINTContexts.Contains(te.Context))
                                                                             select ce;

                        // Count() enumerates the filter. When nothing matches, the TrueAndCorrect
                        // INT fields and the nested signatory name stay unset, and the nested
                        // validation is skipped.
                        if (childelementsFilteredByCode != null && childelementsFilteredByCode.Count() > 0)
                        {

                            #region"Collection Declaration: special handling of duplicate elements for INT"

                            // Only the first matching tuple supplies values. Further matches are
                            // reflected only in the count and the last index.
                            SBRElement parentElement = childelementsFilteredByCode.ElementAt(0);
                            // A tuple without populated children yields an empty map, so every
                            // field lookup below misses without error.
                            IDictionary<string, SBRElement> populatedChildrenColumnsMap = parentElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            //Onetime Occurrence Index (Position) and Occurrence Count (existance) fields
                            result.DeclarationCollection_TrueAndCorrect_INTExists = true;
                            // The number of TrueAndCorrect tuples found in INT contexts. A value
                            // of 2 records that the declaration appears twice.
                            result.DeclarationCollection_TrueAndCorrect_INTCount = childelementsFilteredByCode.Count();
                            // OccurrenceIndex on the element is zero-based, and adding 1 gives a
                            // position. With matches at tuple indexes 1 and 3, this line gives 2
                            // and the last-index line gives 4.
                            result.DeclarationCollection_TrueAndCorrect_INTOccurrenceIndex = parentElement.OccurrenceIndex + 1;
                            result.DeclarationCollection_TrueAndCorrect_INTLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;

                            //PTR296
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.StatementType.Code", out element) && !element.IsNil)
                            {
                                // Stores the statement type code as text. For the chosen tuple it
                                // is always "TrueAndCorrect", because the filter required that
                                // child value.
                                result.PTR296 = element.Value;
                            }


                            //PTR295
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.StatementAccepted.Indicator", out element) && !element.IsNil)
                            {
                                // The accepted indicator is converted by this class's ToBoolean
                                // helper, not by bool.Parse.
                                result.PTR295 = this.ToBoolean(element.Value);
                            }


                            //PTR298
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.Statement.Text", out element) && !element.IsNil)
                            {
                                result.PTR298 = element.Value;
                            }


                            //PTR294
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.Signature.Date", out element) && !element.IsNil)
                            {
                                // DateTime.Parse uses the current culture and throws on text it
                                // cannot read. The exception is not caught here and ends Consume.
                                result.PTR294 = DateTime.Parse(element.Value);
                            }


                            //PTR297
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.SignatoryIdentifier.Text", out element) && !element.IsNil)
                            {
                                // The signatory identifier is copied as text. It comes from the
                                // same first matching tuple as the date and statement above.
                                result.PTR297 = element.Value;
                            }


                            //Code for Child Collection Element: PersonUnstructuredName

                            IEnumerable<SBRElement> childelementsFilteredByPersonUnstructuredName;
                            // Looks for PersonUnstructuredName tuples inside the chosen
                            // Declaration tuple only. This set is separate from the document-level
                            // PersonUnstructuredName collection read later for contacts.
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonUnstructuredName", out element))
                            {
                                childelementsFilteredByPersonUnstructuredName = element.Occurrences;
                            }
                            else
                            {
                                childelementsFilteredByPersonUnstructuredName = null;
                            }
                            // When the declaration has no nested names, the flags stay unset, but
                            // the nested validation below still runs and receives null.
                            if (childelementsFilteredByPersonUnstructuredName != null)
                            {
                                // Exists and Count cover every name nested under the first
                                // TrueAndCorrect declaration, whatever its usage code.
                                result.Declaration_PersonUnstructuredNameCollectionExists = true;
                                result.Declaration_PersonUnstructuredNameCollectionCount = childelementsFilteredByPersonUnstructuredName.Count<SBRElement>();

                                // Keeps nested names whose Usage.Code child is
                                // "DeclarationSignatory" and lies in an INT context. Names with
                                // other usage codes under the same declaration are ignored.
                                IEnumerable<SBRElement> childelementsPersonUnstructuredNameFilteredByCode = from ce in childelementsFilteredByPersonUnstructuredName
                                                                                     where ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "PersonUnstructuredName.Usage.Code" && te.Value == "DeclarationSignatory" && sbrINTContexts.Contains(te.Context))
                                                                                     select ce;

                                if (childelementsPersonUnstructuredNameFilteredByCode != null && childelementsPersonUnstructuredNameFilteredByCode.Count() > 0)
                                {


                                    // The first signatory name supplies PTR313 and PTR314. Any
                                    // further signatory names are only counted.
                                    SBRElement parentPersonUnstructuredNameElement = childelementsPersonUnstructuredNameFilteredByCode.ElementAt(0);
                                    IDictionary<string, SBRElement> populatedChildrenPersonUnstructuredNameColumnsMap = parentPersonUnstructuredNameElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                                    //Onetime Occurrence Index (Position) and Occurrence Count (existance) fields
                                    result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTExists = true;
                                    result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTCount = childelementsPersonUnstructuredNameFilteredByCode.Count();
                                    // Adds 1 to the zero-based OccurrenceIndex, so the first
                                    // nested name gives 1 and the third gives 3.
                                    result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTOccurrenceIndex = parentPersonUnstructuredNameElement.OccurrenceIndex + 1;
                                    result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTLastOccurrenceIndex = childelementsPersonUnstructuredNameFilteredByCode.Last().OccurrenceIndex + 1;

                                    //PTR313
                                    if (populatedChildrenPersonUnstructuredNameColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonUnstructuredName.Usage.Code", out element) && !element.IsNil)
                                    {
                                        // Holds the usage code, which is always
                                        // "DeclarationSignatory" because of the filter.
                                        result.PTR313 = element.Value;
                                    }


                                    //PTR314
                                    if (populatedChildrenPersonUnstructuredNameColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonUnstructuredName.FullName.Text", out element) && !element.IsNil)
                                    {
                                        // The full name is copied unchanged as text.
                                        result.PTR314 = element.Value;
                                    }

                                }

                            }

                            if (validationMode)
                            {
                                // Runs only when a TrueAndCorrect INT declaration was found. It
                                // receives the unfiltered nested names (possibly null), the INT
                                // contexts and the result filled so far, and it runs once per INT
                                // pass.
                                ValidateINTDeclaration_PersonUnstructuredNameCollection(errors, childelementsFilteredByPersonUnstructuredName, sbrINTContexts, result);
                            }
                            #endregion


                        }

                    }


                    //Code for Child Collection Element: Declaration

                    if (validationMode)
                    {
                        // Runs on every INT pass, whether or not Declaration tuples exist.
                        // declarationElements is passed as null when the document has none.
                        ValidateINTDeclarationCollection(errors, declarationElements, sbrINTContexts, result);
                    }


                    //Code for Child Collection Element: PersonUnstructuredName

                    IEnumerable<SBRElement> personUnstructuredNameElements;
                    // This is the document-level PersonUnstructuredName collection, distinct from
                    // the names nested inside Declaration tuples above.
                    if (PopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonUnstructuredName", out element))
                    {
                        personUnstructuredNameElements = element.Occurrences;
                    }
                    else
                    {
                        personUnstructuredNameElements = null;
                    }
                    // An absent collection leaves the contact name fields unset. The validation
                    // call after this block still runs.
                    if (personUnstructuredNameElements != null)
                    {
                        // The flags and count span all top-level PersonUnstructuredName tuples,
                        // regardless of usage code or context.
                        result.PersonUnstructuredNameCollectionExists = true;
                        result.PersonUnstructuredNameCollectionCount = personUnstructuredNameElements.Count<SBRElement>();

                        // Keeps names whose Usage.Code child is "Contact" and lies in an INT
                        // context. Top-level names with any other usage code are not matched here.
                        IEnumerable<SBRElement> childelementsFilteredByCode = from ce in personUnstructuredNameElements
                                                                             where ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "PersonUnstructuredName.Usage.Code" && te.Value == "Contact" && sbrINTContexts.Contains(te.Context))
                                                                             select ce;

                        if (childelementsFilteredByCode != null && childelementsFilteredByCode.Count() > 0)
                        {

                            #region"Collection PersonUnstructuredName: special handling of duplicate elements for INT"

                            // The first contact name wins. PTR171 and PTR242 come from it alone.
                            SBRElement parentElement = childelementsFilteredByCode.ElementAt(0);
                            IDictionary<string, SBRElement> populatedChildrenColumnsMap = parentElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            //Onetime Occurrence Index (Position) and Occurrence Count (existance) fields
                            result.PersonUnstructuredNameCollection_Contact_INTExists = true;
                            result.PersonUnstructuredNameCollection_Contact_INTCount = childelementsFilteredByCode.Count();
                            // Converts the zero-based OccurrenceIndex to a one-based position. For
                            // example, a match at index 0 gives 1.
                            result.PersonUnstructuredNameCollection_Contact_INTOccurrenceIndex = parentElement.OccurrenceIndex + 1;
                            result.PersonUnstructuredNameCollection_Contact_INTLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;

                            //PTR171
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonUnstructuredName.Usage.Code", out element) && !element.IsNil)
                            {
                                // Holds the usage code, fixed at "Contact" by the filter.
                                result.PTR171 = element.Value;
                            }


                            //PTR242
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonUnstructuredName.FullName.Text", out element) && !element.IsNil)
                            {
                                result.PTR242 = element.Value;
                            }

                            #endregion


                        }

                    }

                    //Code for Child Collection Element: PersonUnstructuredName

                    if (validationMode)
                    {
                        // Validation receives the unfiltered collection or null, the INT contexts
                        // and the result filled so far.
                        ValidateINTPersonUnstructuredNameCollection(errors, personUnstructuredNameElements, sbrINTContexts, result);
                    }


                    //Code for Child Collection Element: ElectronicContactTelephone

                    IEnumerable<SBRElement> electronicContactTelephoneElements;
                    // Telephone tuples come from the document-level child map, the same way as the
                    // other top-level collections.
                    if (PopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}ElectronicContactTelephone", out element))
                    {
                        electronicContactTelephoneElements = element.Occurrences;
                    }
                    else
                    {
                        electronicContactTelephoneElements = null;
                    }
                    if (electronicContactTelephoneElements != null)
                    {
                        result.ElectronicContactTelephoneCollectionExists = true;
                        // The count covers every telephone tuple, whatever its usage code or
                        // context.
                        result.ElectronicContactTelephoneCollectionCount = electronicContactTelephoneElements.Count<SBRElement>();

                        // Keeps telephones whose ElectronicContact.Telephone.Usage.Code child
                        // equals "03" exactly and lies in an INT context. The comparison is on the
                        // exact text, so "3" or " 03" would not match.
                        IEnumerable<SBRElement> childelementsFilteredByCode = from ce in electronicContactTelephoneElements
                                                                             where ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "ElectronicContact.Telephone.Usage.Code" && te.Value == "03" && sbrINTContexts.Contains(te.Context))
                                                                             select ce;

                        if (childelementsFilteredByCode != null && childelementsFilteredByCode.Count() > 0)
                        {

                            #region"Collection ElectronicContactTelephone: special handling of duplicate elements for INT"

                            // Only the first matching telephone supplies PTR245, PTR244, PTR172
                            // and PTR173.
                            SBRElement parentElement = childelementsFilteredByCode.ElementAt(0);
                            IDictionary<string, SBRElement> populatedChildrenColumnsMap = parentElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            //Onetime Occurrence Index (Position) and Occurrence Count (existance) fields
                            result.ElectronicContactTelephoneCollection_03_INTExists = true;
                            result.ElectronicContactTelephoneCollection_03_INTCount = childelementsFilteredByCode.Count();
                            result.ElectronicContactTelephoneCollection_03_INTOccurrenceIndex = parentElement.OccurrenceIndex + 1;
                            result.ElectronicContactTelephoneCollection_03_INTLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;

                            //PTR245
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}ElectronicContact.Telephone.Usage.Code", out element) && !element.IsNil)
                            {
                                // Stores the usage code, which is always "03" because of the
                                // filter.
                                result.PTR245 = element.Value;
                            }


                            //PTR244
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}ElectronicContact.Telephone.ServiceLine.Code", out element) && !element.IsNil)
                            {
                                result.PTR244 = element.Value;
                            }


                            //PTR172
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}ElectronicContact.Telephone.Area.Code", out element) && !element.IsNil)
                            {
                                // The area code is kept as text, so leading zeros are preserved.
                                result.PTR172 = element.Value;
                            }


                            //PTR173
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}ElectronicContact.Telephone.Minimal.Number", out element) && !element.IsNil)
                            {
                                // The number is kept as text for the same reason, with no numeric
                                // parsing.
                                result.PTR173 = element.Value;
                            }

                            #endregion


                        }

                    }

                    //Code for Child Collection Element: ElectronicContactTelephone

                    if (validationMode)
                    {
                        // Runs once per INT pass with the unfiltered telephones or null.
                        ValidateINTElectronicContactTelephoneCollection(errors, electronicContactTelephoneElements, sbrINTContexts, result);
                    }



                }
            }
            #endregion

            //RP group header node's Report Party
            #region "Processing of context RP"
            IEnumerable<SBRContext> sbrRPContexts = null;
            SBRContext sbrRPContext = null;
            // Selects RP contexts: a duration period with exactly one dimension, an explicit
            // ReportPartyTypeDimension whose domain ends in "}ReportingParty". Contexts that add a
            // production, jurisdiction, arrangement, asset or balance dimension have two or three
            // dimensions and fall into the later RP groups instead.
            sbrRPContexts = (from c in contexts where c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && (c.Segment.ExplicitOrTypedDimensionDomains.Count == 1) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))) select c);
            Dictionary<string, IList<SBRElement>> DataFactMapRP =  new Dictionary<string, IList<SBRElement>>();
            // With no plain RP context, the whole RP section is skipped. That includes the
            // organisation names, addresses, MailRecipient, StatementOfDistribution items and the
            // RP declaration.
            if (sbrRPContexts != null && sbrRPContexts.Count() > 0)
            {
                // The header values come from the first RP context in array order.
                sbrRPContext = sbrRPContexts.First();

                result.RPId = sbrRPContext.Id;
                result.RPIdentifier = sbrRPContext.EntityIdentifier;
                result.RPIdentifierScheme = sbrRPContext.EntityScheme;
                // Counts every plain RP context. A value of 2 shows a duplicate.
                result.RPCount = sbrRPContexts.Count<SBRContext>();
                result.RPExists = true;
                // One-based position in the context array: an RP context at index 1 gives 2. The
                // last-index line does the same for the final match.
                result.RPOccurrenceIndex = Array.IndexOf(contexts, sbrRPContext) + 1;
                result.RPLastOccurrenceIndex = Array.IndexOf(contexts, sbrRPContexts.Last<SBRContext>()) + 1;
                // The identifier is copied to the TFN field only when the scheme matches the TFN
                // scheme literal exactly. Otherwise RPIdentifierTFN stays unset while RPIdentifier
                // keeps the raw value.
                if (result.RPIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
                {
                    result.RPIdentifierTFN = result.RPIdentifier;
                }
                // The cast holds because the query admits only duration periods. Both dates come
                // from the first RP context.
                result.RPStartDate = ((SBRDurationPeriod)sbrRPContext.Period).DurationStartAsDateObject;
                result.RPEndDate = ((SBRDurationPeriod)sbrRPContext.Period).DurationEndAsDateObject;
                DataFactMapRP = new Dictionary<string, IList<SBRElement>>();
                
                // Uses the same accumulate-and-read pattern as the INT section. The map grows over
                // passes, and every read, collection block and validation call below repeats on
                // each pass.
                for (int k=0;k < sbrRPContexts.Count<SBRContext>();k++)
                {
                    sbrRPContext = sbrRPContexts.ElementAt(k);
                    // Facts recorded against this RP context id.
                    IList<SBRElement> elementListFromFactMap = sbrDocument.ElementsByContextId[sbrRPContext.Id];
                    if (elementListFromFactMap != null)
                    {
                        for (int i=0; i<elementListFromFactMap.Count<SBRElement>();i++ )
                        {
                            SBRElement elem = elementListFromFactMap[i];

                            // Tuple facts are left to the populated-child maps. Only plain facts
                            // enter DataFactMapRP.
                            if (elem!=null && !elem.IsInTuple)
                            {
                                // Groups facts under "{namespace}name". Duplicates from several RP
                                // contexts share one list in first-seen order, so later reads take
                                // the earliest one.
                                if (DataFactMapRP.ContainsKey("{" + elem.Namespace + "}" + elem.Name))
                                {
                                    DataFactMapRP["{" + elem.Namespace + "}" + elem.Name].Add(elem);
                                }
                                else
                                {
                                    DataFactMapRP.Add("{" + elem.Namespace + "}" + elem.Name, new List<SBRElement>() { elem });
                                }
                            }


                        }
                    }

                    //PTR5
                    result.PTR5 = result.RPIdentifier;

                    //PTR1
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Report.TargetFinancial.Year", out elements) && !elements[0].IsNil)
                    {
                        // int.Parse throws on text that is not a whole number in range, such as a
                        // year written with a decimal point. The exception leaves Consume.
                        result.PTR1 = int.Parse(elements[0].Value);
                    }


                    //PTR7
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Identifiers.AustralianBusinessNumber.Identifier", out elements) && !elements[0].IsNil)
                    {
                        // This ABN is a separate fact stored as text. PTR5 just above is copied
                        // from the RP context's entity identifier, not from a fact.
                        result.PTR7 = elements[0].Value;
                    }


                    //PTR316
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Report.Amendment.Indicator", out elements) && !elements[0].IsNil)
                    {
                        // The amendment indicator is converted with this class's ToBoolean helper.
                        result.PTR316 = this.ToBoolean(elements[0].Value);
                    }


                    //PTR319
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Report.AmendmentSequence.Number", out elements) && !elements[0].IsNil)
                    {
                        // Parsed with decimal.Parse in the current culture. For example, "2" gives
                        // 2.
                        result.PTR319 = decimal.Parse(elements[0].Value);
                    }


                    //PTR317
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Report.AmendmentType.Code", out elements) && !elements[0].IsNil)
                    {
                        // The amendment type code is stored as text.
                        result.PTR317 = elements[0].Value;
                    }


                    //PTR318
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Report.AmendmentReason.Text", out elements) && !elements[0].IsNil)
                    {
                        result.PTR318 = elements[0].Value;
                    }


                    //Code for Child Collection Element: OrganisationNameDetails

                    IEnumerable<SBRElement> organisationNameDetailsElements;
                    // The top-level OrganisationNameDetails tuples are fetched once here. Three
                    // filters below reuse them: MN with C, P with MN, and later MTR with C.
                    if (PopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails", out element))
                    {
                        organisationNameDetailsElements = element.Occurrences;
                    }
                    else
                    {
                        organisationNameDetailsElements = null;
                    }
                    // An absent collection skips only the MN/C reading. The later filters check
                    // for null on their own.
                    if (organisationNameDetailsElements != null)
                    {
                        // Exists and Count span every organisation name tuple, whatever its type,
                        // currency or context.
                        result.OrganisationNameDetailsCollectionExists = true;
                        result.OrganisationNameDetailsCollectionCount = organisationNameDetailsElements.Count<SBRElement>();

                        // Keeps tuples with an OrganisationalNameType.Code child of "MN" and a
                        // Currency.Code child of "C". Only the Currency child must sit in an RP
                        // context; the type code child is matched on name and value alone. A tuple
                        // with type MN and currency P fails here and is picked up by the second
                        // filter.
                        IEnumerable<SBRElement> childelementsFilteredByCode = from ce in organisationNameDetailsElements
                                                                             where ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" && te.Value == "MN") && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.Currency.Code" && te.Value == "C" && sbrRPContexts.Contains(te.Context))
                                                                             select ce;

                        if (childelementsFilteredByCode != null && childelementsFilteredByCode.Count() > 0)
                        {

                            #region"Collection OrganisationNameDetails: special handling of duplicate elements for RP"

                            // The first MN/C tuple supplies PTR229, PTR261 and PTR6. Any extra
                            // matches only raise the count.
                            SBRElement parentElement = childelementsFilteredByCode.ElementAt(0);
                            IDictionary<string, SBRElement> populatedChildrenColumnsMap = parentElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            //Onetime Occurrence Index (Position) and Occurrence Count (existance) fields
                            result.OrganisationNameDetailsCollection_MN_C_RPExists = true;
                            // The number of MN/C tuples. A value above 1 records a duplicate
                            // current main name.
                            result.OrganisationNameDetailsCollection_MN_C_RPCount = childelementsFilteredByCode.Count();
                            // Positions come from the zero-based OccurrenceIndex. Matches at
                            // indexes 0 and 2 give 1 here and 3 on the next line.
                            result.OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = parentElement.OccurrenceIndex + 1;
                            result.OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;

                            //PTR229
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.OrganisationalNameType.Code", out element) && !element.IsNil)
                            {
                                result.PTR229 = element.Value;
                            }


                            //PTR261
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.Currency.Code", out element) && !element.IsNil)
                            {
                                result.PTR261 = element.Value;
                            }


                            //PTR6
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.OrganisationalName.Text", out element) && !element.IsNil)
                            {
                                // The organisation name text is stored unchanged.
                                result.PTR6 = element.Value;
                            }

                            #endregion


                        }

                    }

                    //Code for Child Collection Element: OrganisationNameDetails

                    if (validationMode)
                    {
                        // Called with the whole unfiltered collection or null, on every RP pass.
                        ValidateRPOrganisationNameDetailsCollection(errors, organisationNameDetailsElements, sbrRPContexts, result);
                    }


                    //Code for Child Collection Element: OrganisationNameDetails

                    if (organisationNameDetailsElements != null)
                    {
                        // A second filter over the same tuples: Currency.Code "P" together with
                        // OrganisationalNameType.Code "MN". Here the context test sits on the type
                        // code child, not the currency child, the reverse of the first filter.
                        IEnumerable<SBRElement> childelementsFilteredByCode = from ce in organisationNameDetailsElements
                                                                             where ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.Currency.Code" && te.Value == "P") && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" && te.Value == "MN" && sbrRPContexts.Contains(te.Context))
                                                                             select ce;

                        if (childelementsFilteredByCode != null && childelementsFilteredByCode.Count() > 0)
                        {

                            #region"Collection OrganisationNameDetails: special handling of duplicate elements for RP"

                            // The first P/MN tuple supplies PTR230, PTR262 and PTR8.
                            SBRElement parentElement = childelementsFilteredByCode.ElementAt(0);
                            IDictionary<string, SBRElement> populatedChildrenColumnsMap = parentElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            //Onetime Occurrence Index (Position) and Occurrence Count (existance) fields
                            result.OrganisationNameDetailsCollection_P_MN_RPExists = true;
                            // Counts the P/MN matches independently of the MN/C count above.
                            result.OrganisationNameDetailsCollection_P_MN_RPCount = childelementsFilteredByCode.Count();
                            result.OrganisationNameDetailsCollection_P_MN_RPOccurrenceIndex = parentElement.OccurrenceIndex + 1;
                            result.OrganisationNameDetailsCollection_P_MN_RPLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;

                            //PTR230
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.OrganisationalNameType.Code", out element) && !element.IsNil)
                            {
                                result.PTR230 = element.Value;
                            }


                            //PTR262
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.Currency.Code", out element) && !element.IsNil)
                            {
                                result.PTR262 = element.Value;
                            }


                            //PTR8
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.OrganisationalName.Text", out element) && !element.IsNil)
                            {
                                // The name text from the P/MN tuple is stored unchanged.
                                result.PTR8 = element.Value;
                            }

                            #endregion


                        }

                    }

                    //Code for Child Collection Element: OrganisationNameDetails

                    if (validationMode)
                    {
                        // A separate validation entry point for this second organisation name
                        // view, again given the unfiltered tuples.
                        ValidateRPOrganisationNameDetailsCollection1(errors, organisationNameDetailsElements, sbrRPContexts, result);
                    }


                    //Code for Child Collection Element: AddressDetails

                    IEnumerable<SBRElement> addressDetailsElements;
                    // The top-level AddressDetails tuples are fetched once and reused by three
                    // filters: POS with C, POS with P, and later BUS with C.
                    if (PopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails", out element))
                    {
                        addressDetailsElements = element.Occurrences;
                    }
                    else
                    {
                        addressDetailsElements = null;
                    }
                    if (addressDetailsElements != null)
                    {
                        // Exists and Count span every address tuple, whatever its usage, currency
                        // or context.
                        result.AddressDetailsCollectionExists = true;
                        result.AddressDetailsCollectionCount = addressDetailsElements.Count<SBRElement>();

                        // Keeps addresses with Usage.Code "POS" and Currency.Code "C". The context
                        // test applies only to the currency child. A POS address with currency P
                        // is excluded here and is read by the second filter.
                        IEnumerable<SBRElement> childelementsFilteredByCode = from ce in addressDetailsElements
                                                                             where ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "AddressDetails.Usage.Code" && te.Value == "POS") && ce.ChildElements.Any(te => te.Name == "AddressDetails.Currency.Code" && te.Value == "C" && sbrRPContexts.Contains(te.Context))
                                                                             select ce;

                        if (childelementsFilteredByCode != null && childelementsFilteredByCode.Count() > 0)
                        {

                            #region"Collection AddressDetails: special handling of duplicate elements for RP"

                            // Only the first POS/C address fills PTR216 through PTR302. Further
                            // matches only change the count and last index.
                            SBRElement parentElement = childelementsFilteredByCode.ElementAt(0);
                            IDictionary<string, SBRElement> populatedChildrenColumnsMap = parentElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            //Onetime Occurrence Index (Position) and Occurrence Count (existance) fields
                            result.AddressDetailsCollection_POS_C_RPExists = true;
                            // The number of POS/C addresses. A value of 2 signals a duplicate.
                            result.AddressDetailsCollection_POS_C_RPCount = childelementsFilteredByCode.Count();
                            result.AddressDetailsCollection_POS_C_RPOccurrenceIndex = parentElement.OccurrenceIndex + 1;
                            result.AddressDetailsCollection_POS_C_RPLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;

                            //PTR216
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.OverseasAddress.Indicator", out element) && !element.IsNil)
                            {
                                // The overseas indicator is converted by ToBoolean. The remaining
                                // address parts are copied as text.
                                result.PTR216 = this.ToBoolean(element.Value);
                            }


                            //PTR223
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Usage.Code", out element) && !element.IsNil)
                            {
                                result.PTR223 = element.Value;
                            }


                            //PTR226
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Currency.Code", out element) && !element.IsNil)
                            {
                                result.PTR226 = element.Value;
                            }


                            //PTR9
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line1.Text", out element) && !element.IsNil)
                            {
                                result.PTR9 = element.Value;
                            }


                            //PTR211
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line2.Text", out element) && !element.IsNil)
                            {
                                result.PTR211 = element.Value;
                            }


                            //PTR214
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line3.Text", out element) && !element.IsNil)
                            {
                                result.PTR214 = element.Value;
                            }


                            //PTR215
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line4.Text", out element) && !element.IsNil)
                            {
                                result.PTR215 = element.Value;
                            }


                            //PTR10
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.LocalityName.Text", out element) && !element.IsNil)
                            {
                                result.PTR10 = element.Value;
                            }


                            //PTR12
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Postcode.Text", out element) && !element.IsNil)
                            {
                                // The postcode is kept as text, which preserves leading zeros.
                                result.PTR12 = element.Value;
                            }


                            //PTR11
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.StateOrTerritory.Code", out element) && !element.IsNil)
                            {
                                result.PTR11 = element.Value;
                            }


                            //PTR13
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.CountryName.Text", out element) && !element.IsNil)
                            {
                                result.PTR13 = element.Value;
                            }


                            //PTR302
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Country.Code", out element) && !element.IsNil)
                            {
                                // The country code is stored as text, separately from the country
                                // name above it.
                                result.PTR302 = element.Value;
                            }

                            #endregion


                        }

                    }

                    //Code for Child Collection Element: AddressDetails

                    if (validationMode)
                    {
                        // Validation for the POS/C view receives the unfiltered addresses or null.
                        ValidateRPAddressDetailsCollection(errors, addressDetailsElements, sbrRPContexts, result);
                    }


                    //Code for Child Collection Element: AddressDetails

                    if (addressDetailsElements != null)
                    {
                        // A second view of the same addresses: Usage.Code "POS" with Currency.Code
                        // "P". As in the first view, the context test applies to the currency
                        // child.
                        IEnumerable<SBRElement> childelementsFilteredByCode = from ce in addressDetailsElements
                                                                             where ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "AddressDetails.Usage.Code" && te.Value == "POS") && ce.ChildElements.Any(te => te.Name == "AddressDetails.Currency.Code" && te.Value == "P" && sbrRPContexts.Contains(te.Context))
                                                                             select ce;

                        if (childelementsFilteredByCode != null && childelementsFilteredByCode.Count() > 0)
                        {

                            #region"Collection AddressDetails: special handling of duplicate elements for RP"

                            // The first POS/P address fills PTR219 through PTR303.
                            SBRElement parentElement = childelementsFilteredByCode.ElementAt(0);
                            IDictionary<string, SBRElement> populatedChildrenColumnsMap = parentElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            //Onetime Occurrence Index (Position) and Occurrence Count (existance) fields
                            result.AddressDetailsCollection_POS_P_RPExists = true;
                            // Counts POS/P matches separately from POS/C.
                            result.AddressDetailsCollection_POS_P_RPCount = childelementsFilteredByCode.Count();
                            result.AddressDetailsCollection_POS_P_RPOccurrenceIndex = parentElement.OccurrenceIndex + 1;
                            result.AddressDetailsCollection_POS_P_RPLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;

                            //PTR219
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.OverseasAddress.Indicator", out element) && !element.IsNil)
                            {
                                // The overseas indicator is converted by ToBoolean.
                                result.PTR219 = this.ToBoolean(element.Value);
                            }


                            //PTR224
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Usage.Code", out element) && !element.IsNil)
                            {
                                result.PTR224 = element.Value;
                            }


                            //PTR227
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Currency.Code", out element) && !element.IsNil)
                            {
                                result.PTR227 = element.Value;
                            }


                            //PTR14
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line1.Text", out element) && !element.IsNil)
                            {
                                result.PTR14 = element.Value;
                            }


                            //PTR212
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line2.Text", out element) && !element.IsNil)
                            {
                                result.PTR212 = element.Value;
                            }


                            //PTR217
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line3.Text", out element) && !element.IsNil)
                            {
                                result.PTR217 = element.Value;
                            }


                            //PTR218
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line4.Text", out element) && !element.IsNil)
                            {
                                result.PTR218 = element.Value;
                            }


                            //PTR15
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.LocalityName.Text", out element) && !element.IsNil)
                            {
                                result.PTR15 = element.Value;
                            }


                            //PTR17
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Postcode.Text", out element) && !element.IsNil)
                            {
                                // The postcode is kept as text.
                                result.PTR17 = element.Value;
                            }


                            //PTR16
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.StateOrTerritory.Code", out element) && !element.IsNil)
                            {
                                result.PTR16 = element.Value;
                            }


                            //PTR18
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.CountryName.Text", out element) && !element.IsNil)
                            {
                                result.PTR18 = element.Value;
                            }


                            //PTR303
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Country.Code", out element) && !element.IsNil)
                            {
                                result.PTR303 = element.Value;
                            }

                            #endregion


                        }

                    }

                    //Code for Child Collection Element: AddressDetails

                    if (validationMode)
                    {
                        // A separate validation entry point for the POS/P view.
                        ValidateRPAddressDetailsCollection1(errors, addressDetailsElements, sbrRPContexts, result);
                    }


                    //Code for Child Collection Element: MailRecipient

                    IEnumerable<SBRElement> mailRecipientElements;
                    // MailRecipient tuples come from the document-level child map.
                    if (PopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}MailRecipient", out element))
                    {
                        mailRecipientElements = element.Occurrences;
                    }
                    else
                    {
                        mailRecipientElements = null;
                    }
                    if (mailRecipientElements != null)
                    {
                        // Exists and Count cover every MailRecipient occurrence.
                        result.MailRecipientCollectionExists = true;
                        result.MailRecipientCollectionCount = mailRecipientElements.Count<SBRElement>();

                        // Takes the first MailRecipient occurrence with no code or context filter.
                        // Later MailRecipient occurrences are counted above but not read.
                        SBRElement parentElement = mailRecipientElements.ElementAt(0);
                        // Falls back to an empty map so the nested lookups below miss cleanly.
                        IDictionary<string, SBRElement> populatedChildrenColumnsMap = parentElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                        //Code for Child Collection Element: PersonNameDetails

                        IEnumerable<SBRElement> childelementsFilteredByPersonNameDetails;
                        // PersonNameDetails nested in that first MailRecipient. This set is
                        // separate from the PersonNameDetails nested in each
                        // StatementOfDistribution item.
                        if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails", out element))
                        {
                            childelementsFilteredByPersonNameDetails = element.Occurrences;
                        }
                        else
                        {
                            childelementsFilteredByPersonNameDetails = null;
                        }
                        if (childelementsFilteredByPersonNameDetails != null)
                        {
                            // Exists and Count cover every nested person name under the first
                            // MailRecipient.
                            result.MailRecipient_PersonNameDetailsCollectionExists = true;
                            result.MailRecipient_PersonNameDetailsCollectionCount = childelementsFilteredByPersonNameDetails.Count<SBRElement>();

                            // Keeps nested person names with Usage.Code "MailRecipient" and
                            // PersonNameType.Code "LGL". The context test applies only to the type
                            // code child.
                            IEnumerable<SBRElement> childelementsFilteredByCode = from ce in childelementsFilteredByPersonNameDetails
                                                                                 where ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "PersonNameDetails.Usage.Code" && te.Value == "MailRecipient") && ce.ChildElements.Any(te => te.Name == "PersonNameDetails.PersonNameType.Code" && te.Value == "LGL" && sbrRPContexts.Contains(te.Context))
                                                                                 select ce;

                            if (childelementsFilteredByCode != null && childelementsFilteredByCode.Count() > 0)
                            {

                                #region"Collection PersonNameDetails: special handling of duplicate elements for RP group: MailRecipient parent, expecting only 1 duplicate element"

                                // The first match supplies PTR231 through PTR23.
                                SBRElement parentChildElement = childelementsFilteredByCode.ElementAt(0);
                                IDictionary<string, SBRElement> populatedChildrenChildColumnsMap = parentChildElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                                //Onetime Occurrence Index (Position) and Occurrence Count (existance) fields
                                result.MailRecipient_PersonNameDetailsCollection_MailRecipient_LGL_RPExists = true;
                                // The number of matching nested person names.
                                result.MailRecipient_PersonNameDetailsCollection_MailRecipient_LGL_RPCount = childelementsFilteredByCode.Count();
                                // Zero-based OccurrenceIndex plus 1. A single match at index 0
                                // gives 1 for both this and the last index.
                                result.MailRecipient_PersonNameDetailsCollection_MailRecipient_LGL_RPOccurrenceIndex = parentChildElement.OccurrenceIndex + 1;
                                result.MailRecipient_PersonNameDetailsCollection_MailRecipient_LGL_RPLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;

                                //PTR231
                                if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.PersonNameType.Code", out element) && !element.IsNil)
                                {
                                    result.PTR231 = element.Value;
                                }


                                //PTR232
                                if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.Usage.Code", out element) && !element.IsNil)
                                {
                                    result.PTR232 = element.Value;
                                }


                                //PTR233
                                if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.Currency.Code", out element) && !element.IsNil)
                                {
                                    result.PTR233 = element.Value;
                                }


                                //PTR19
                                if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.Title.Text", out element) && !element.IsNil)
                                {
                                    result.PTR19 = element.Value;
                                }


                                //PTR21
                                if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.NameSuffix.Text", out element) && !element.IsNil)
                                {
                                    result.PTR21 = element.Value;
                                }


                                //PTR20
                                if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.FamilyName.Text", out element) && !element.IsNil)
                                {
                                    // The family name is copied as text. The title, suffix and
                                    // given names around it follow the same pattern.
                                    result.PTR20 = element.Value;
                                }


                                //PTR22
                                if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.GivenName.Text", out element) && !element.IsNil)
                                {
                                    result.PTR22 = element.Value;
                                }


                                //PTR23
                                if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.OtherGivenName.Text", out element) && !element.IsNil)
                                {
                                    result.PTR23 = element.Value;
                                }

                                #endregion


                            }

                        }

                        //Code for Child Collection Element: PersonNameDetails

                        if (validationMode)
                        {
                            // Runs on each RP pass whenever a MailRecipient exists, with the
                            // unfiltered nested names or null.
                            ValidateRPMailRecipient_PersonNameDetailsCollection(errors, childelementsFilteredByPersonNameDetails, sbrRPContexts, result);
                        }


                        //Code for Child Collection Element: OrganisationNameDetails

                        IEnumerable<SBRElement> childelementsFilteredByOrganisationNameDetails;
                        // OrganisationNameDetails nested in the first MailRecipient. This set is
                        // different from the document-level organisation names read earlier.
                        if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails", out element))
                        {
                            childelementsFilteredByOrganisationNameDetails = element.Occurrences;
                        }
                        else
                        {
                            childelementsFilteredByOrganisationNameDetails = null;
                        }
                        if (childelementsFilteredByOrganisationNameDetails != null)
                        {
                            // Exists and Count cover all nested organisation names under the
                            // MailRecipient.
                            result.MailRecipient_OrganisationNameDetailsCollectionExists = true;
                            result.MailRecipient_OrganisationNameDetailsCollectionCount = childelementsFilteredByOrganisationNameDetails.Count<SBRElement>();

                            // Applies the same MN/C test as the top-level organisation name
                            // filter, including the context test on the Currency child, but to the
                            // nested set.
                            IEnumerable<SBRElement> childelementsFilteredByCode = from ce in childelementsFilteredByOrganisationNameDetails
                                                                                 where ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" && te.Value == "MN") && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.Currency.Code" && te.Value == "C" && sbrRPContexts.Contains(te.Context))
                                                                                 select ce;

                            if (childelementsFilteredByCode != null && childelementsFilteredByCode.Count() > 0)
                            {

                                #region"Collection OrganisationNameDetails: special handling of duplicate elements for RP group: MailRecipient parent, expecting only 1 duplicate element"

                                // The first nested MN/C name supplies PTR234, PTR280 and PTR24.
                                SBRElement parentChildElement = childelementsFilteredByCode.ElementAt(0);
                                IDictionary<string, SBRElement> populatedChildrenChildColumnsMap = parentChildElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                                //Onetime Occurrence Index (Position) and Occurrence Count (existance) fields
                                result.MailRecipient_OrganisationNameDetailsCollection_MN_C_RPExists = true;
                                // Counts matches within the MailRecipient only, independent of the
                                // top-level MN/C count.
                                result.MailRecipient_OrganisationNameDetailsCollection_MN_C_RPCount = childelementsFilteredByCode.Count();
                                result.MailRecipient_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = parentChildElement.OccurrenceIndex + 1;
                                result.MailRecipient_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;

                                //PTR234
                                if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.OrganisationalNameType.Code", out element) && !element.IsNil)
                                {
                                    result.PTR234 = element.Value;
                                }


                                //PTR280
                                if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.Currency.Code", out element) && !element.IsNil)
                                {
                                    result.PTR280 = element.Value;
                                }


                                //PTR24
                                if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.OrganisationalName.Text", out element) && !element.IsNil)
                                {
                                    result.PTR24 = element.Value;
                                }

                                #endregion


                            }

                        }

                        //Code for Child Collection Element: OrganisationNameDetails

                        if (validationMode)
                        {
                            // Validation for the nested organisation names receives the unfiltered
                            // set or null.
                            ValidateRPMailRecipient_OrganisationNameDetailsCollection(errors, childelementsFilteredByOrganisationNameDetails, sbrRPContexts, result);
                        }



                        //PTR25
                        if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Identifiers.AustralianBusinessNumber.Identifier", out element) && !element.IsNil)
                        {
                            // The ABN is read from the MailRecipient's own children. It is
                            // distinct from the reporting party ABN in PTR7.
                            result.PTR25 = element.Value;
                        }


                    }


                    //PTR26
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Elections.InterposedEntityElectionStatus.Year", out elements) && !elements[0].IsNil)
                    {
                        // int.Parse throws on text that is not a whole number.
                        result.PTR26 = int.Parse(elements[0].Value);
                    }


                    //PTR27
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Elections.InterposedEntityElectionRevocation.Code", out elements) && !elements[0].IsNil)
                    {
                        // The revocation code is stored as text.
                        result.PTR27 = elements[0].Value;
                    }


                    //PTR29
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Lodgment.FinalReturn.Indicator", out elements) && !elements[0].IsNil)
                    {
                        // Indicator facts in this run are converted with ToBoolean, each from the
                        // first fact under its key in DataFactMapRP.
                        result.PTR29 = this.ToBoolean(elements[0].Value);
                    }


                    //PTR30
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationDetails.MainIncomeActivity.Description", out elements) && !elements[0].IsNil)
                    {
                        // The activity description is copied as text.
                        result.PTR30 = elements[0].Value;
                    }


                    //PTR31
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationDetails.OrganisationIndustry2006Extended.Code", out elements) && !elements[0].IsNil)
                    {
                        // The industry code is kept as text, not parsed as a number.
                        result.PTR31 = elements[0].Value;
                    }


                    //PTR32
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationDetails.ActivityEvent.Code", out elements) && !elements[0].IsNil)
                    {
                        result.PTR32 = elements[0].Value;
                    }


                    //PTR33
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationDetails.TaxConsolidationStatus.Indicator", out elements) && !elements[0].IsNil)
                    {
                        result.PTR33 = this.ToBoolean(elements[0].Value);
                    }


                    //PTR355
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationDetails.SignificantGlobalEntityStatus.Indicator", out elements) && !elements[0].IsNil)
                    {
                        result.PTR355 = this.ToBoolean(elements[0].Value);
                    }


                    //PTR34
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.InternetSales.Indicator", out elements) && !elements[0].IsNil)
                    {
                        result.PTR34 = this.ToBoolean(elements[0].Value);
                    }


                    //PTR108
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}InternationalDealings.RelatedPartiesTransactionsExcessAggregateValue.Indicator", out elements) && !elements[0].IsNil)
                    {
                        result.PTR108 = this.ToBoolean(elements[0].Value);
                    }


                    //PTR277
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Liabilities.ThinCapitalisation.ProvisionsApplied.Indicator", out elements) && !elements[0].IsNil)
                    {
                        result.PTR277 = this.ToBoolean(elements[0].Value);
                    }


                    //PTR109
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}InternationalDealings.TransactionsWithTaxHavenCountries.Indicator", out elements) && !elements[0].IsNil)
                    {
                        result.PTR109 = this.ToBoolean(elements[0].Value);
                    }


                    //PTR110
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.PersonalServicesIncomeIncluded.Indicator", out elements) && !elements[0].IsNil)
                    {
                        result.PTR110 = this.ToBoolean(elements[0].Value);
                    }


                    //PTR265
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.PersonalServicesIncome.Total.Amount", out elements) && !elements[0].IsNil)
                    {
                        // Amount facts are parsed with decimal.Parse in the current culture. A
                        // value such as "-125.50" is kept exactly.
                        result.PTR265 = decimal.Parse(elements[0].Value);
                    }


                    //PTR266
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.PersonalServicesIncome.Deduction.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR266 = decimal.Parse(elements[0].Value);
                    }


                    //PTR268
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.PersonalServicesIncome.IndividualResultsTestSatisfied.Indicator", out elements) && !elements[0].IsNil)
                    {
                        result.PTR268 = this.ToBoolean(elements[0].Value);
                    }


                    //PTR271
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.PersonalServicesIncome.IndividualPersonalServiceBusinessDeterminationHeld.Indicator", out elements) && !elements[0].IsNil)
                    {
                        result.PTR271 = this.ToBoolean(elements[0].Value);
                    }


                    //PTR276
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.PersonalServicesIncome.UnrelatedClientsTestSatisfied.Indicator", out elements) && !elements[0].IsNil)
                    {
                        result.PTR276 = this.ToBoolean(elements[0].Value);
                    }


                    //PTR272
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.PersonalServicesIncome.EmploymentTestSatisfied.Indicator", out elements) && !elements[0].IsNil)
                    {
                        result.PTR272 = this.ToBoolean(elements[0].Value);
                    }


                    //PTR275
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.PersonalServicesIncome.BusinessPremisesTestSatisfied.Indicator", out elements) && !elements[0].IsNil)
                    {
                        result.PTR275 = this.ToBoolean(elements[0].Value);
                    }


                    //Code for Child Collection Element: OrganisationNameDetails

                    if (organisationNameDetailsElements != null)
                    {
                        // A third view of the top-level organisation names, read after the RP
                        // scalar facts: type "MTR" with currency "C", with the context test on the
                        // currency child.
                        IEnumerable<SBRElement> childelementsFilteredByCode = from ce in organisationNameDetailsElements
                                                                             where ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" && te.Value == "MTR") && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.Currency.Code" && te.Value == "C" && sbrRPContexts.Contains(te.Context))
                                                                             select ce;

                        if (childelementsFilteredByCode != null && childelementsFilteredByCode.Count() > 0)
                        {

                            #region"Collection OrganisationNameDetails: special handling of duplicate elements for RP"

                            // The first MTR/C tuple supplies PTR273, PTR274 and PTR116.
                            SBRElement parentElement = childelementsFilteredByCode.ElementAt(0);
                            IDictionary<string, SBRElement> populatedChildrenColumnsMap = parentElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            //Onetime Occurrence Index (Position) and Occurrence Count (existance) fields
                            result.OrganisationNameDetailsCollection_MTR_C_RPExists = true;
                            // The number of MTR/C tuples.
                            result.OrganisationNameDetailsCollection_MTR_C_RPCount = childelementsFilteredByCode.Count();
                            result.OrganisationNameDetailsCollection_MTR_C_RPOccurrenceIndex = parentElement.OccurrenceIndex + 1;
                            result.OrganisationNameDetailsCollection_MTR_C_RPLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;

                            //PTR273
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.OrganisationalNameType.Code", out element) && !element.IsNil)
                            {
                                result.PTR273 = element.Value;
                            }


                            //PTR274
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.Currency.Code", out element) && !element.IsNil)
                            {
                                result.PTR274 = element.Value;
                            }


                            //PTR116
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.OrganisationalName.Text", out element) && !element.IsNil)
                            {
                                result.PTR116 = element.Value;
                            }

                            #endregion


                        }

                    }

                    //Code for Child Collection Element: OrganisationNameDetails

                    if (validationMode)
                    {
                        // A third validation entry point for organisation names, again with the
                        // unfiltered tuples.
                        ValidateRPOrganisationNameDetailsCollection2(errors, organisationNameDetailsElements, sbrRPContexts, result);
                    }


                    //Code for Child Collection Element: AddressDetails

                    if (addressDetailsElements != null)
                    {
                        // A third view of the top-level addresses: Usage.Code "BUS" with
                        // Currency.Code "C", with the context test on the currency child.
                        IEnumerable<SBRElement> childelementsFilteredByCode = from ce in addressDetailsElements
                                                                             where ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "AddressDetails.Usage.Code" && te.Value == "BUS") && ce.ChildElements.Any(te => te.Name == "AddressDetails.Currency.Code" && te.Value == "C" && sbrRPContexts.Contains(te.Context))
                                                                             select ce;

                        if (childelementsFilteredByCode != null && childelementsFilteredByCode.Count() > 0)
                        {

                            #region"Collection AddressDetails: special handling of duplicate elements for RP"

                            // The first BUS/C address fills PTR222 through PTR304.
                            SBRElement parentElement = childelementsFilteredByCode.ElementAt(0);
                            IDictionary<string, SBRElement> populatedChildrenColumnsMap = parentElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            //Onetime Occurrence Index (Position) and Occurrence Count (existance) fields
                            result.AddressDetailsCollection_BUS_C_RPExists = true;
                            // Counts BUS/C addresses only.
                            result.AddressDetailsCollection_BUS_C_RPCount = childelementsFilteredByCode.Count();
                            result.AddressDetailsCollection_BUS_C_RPOccurrenceIndex = parentElement.OccurrenceIndex + 1;
                            result.AddressDetailsCollection_BUS_C_RPLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;

                            //PTR222
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.OverseasAddress.Indicator", out element) && !element.IsNil)
                            {
                                // The overseas indicator is converted by ToBoolean.
                                result.PTR222 = this.ToBoolean(element.Value);
                            }


                            //PTR225
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Usage.Code", out element) && !element.IsNil)
                            {
                                result.PTR225 = element.Value;
                            }


                            //PTR228
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Currency.Code", out element) && !element.IsNil)
                            {
                                result.PTR228 = element.Value;
                            }


                            //PTR117
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line1.Text", out element) && !element.IsNil)
                            {
                                result.PTR117 = element.Value;
                            }


                            //PTR213
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line2.Text", out element) && !element.IsNil)
                            {
                                result.PTR213 = element.Value;
                            }


                            //PTR220
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line3.Text", out element) && !element.IsNil)
                            {
                                result.PTR220 = element.Value;
                            }


                            //PTR221
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line4.Text", out element) && !element.IsNil)
                            {
                                result.PTR221 = element.Value;
                            }


                            //PTR118
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.LocalityName.Text", out element) && !element.IsNil)
                            {
                                result.PTR118 = element.Value;
                            }


                            //PTR120
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Postcode.Text", out element) && !element.IsNil)
                            {
                                // The postcode is kept as text.
                                result.PTR120 = element.Value;
                            }


                            //PTR119
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.StateOrTerritory.Code", out element) && !element.IsNil)
                            {
                                result.PTR119 = element.Value;
                            }


                            //PTR263
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.CountryName.Text", out element) && !element.IsNil)
                            {
                                result.PTR263 = element.Value;
                            }


                            //PTR304
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Country.Code", out element) && !element.IsNil)
                            {
                                result.PTR304 = element.Value;
                            }

                            #endregion


                        }

                    }

                    //Code for Child Collection Element: AddressDetails

                    if (validationMode)
                    {
                        // Validation for the BUS/C address view.
                        ValidateRPAddressDetailsCollection2(errors, addressDetailsElements, sbrRPContexts, result);
                    }


                    //PTR122
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.Purchases.AndOtherCosts.Amount", out elements) && !elements[0].IsNil)
                    {
                        // The RP expense and asset amounts that follow are each the first fact
                        // under their key, parsed with decimal.Parse.
                        result.PTR122 = decimal.Parse(elements[0].Value);
                    }


                    //PTR127
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Remuneration.WagesAndSalaries.Total.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR127 = decimal.Parse(elements[0].Value);
                    }


                    //PTR128
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Remuneration.WagesAndSalariesAction.Code", out elements) && !elements[0].IsNil)
                    {
                        // The action code is stored as text, unlike the amounts around it.
                        result.PTR128 = elements[0].Value;
                    }


                    //PTR129
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Remuneration.PaymentToRelatedPartiesGross.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR129 = decimal.Parse(elements[0].Value);
                    }


                    //PTR136
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Remuneration.FringeBenefits.EmployeeContribution.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR136 = decimal.Parse(elements[0].Value);
                    }


                    //PTR140
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Elections.TradingStock.Indicator", out elements) && !elements[0].IsNil)
                    {
                        // The trading stock election is converted by ToBoolean.
                        result.PTR140 = this.ToBoolean(elements[0].Value);
                    }


                    //PTR130
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.DepreciatingAssets.IntangibleFirstDeducted.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR130 = decimal.Parse(elements[0].Value);
                    }


                    //PTR131
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.DepreciatingAssets.OtherFirstDeducted.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR131 = decimal.Parse(elements[0].Value);
                    }


                    //PTR283
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Assets.PropertyPlantAndEquipment.DepreciatingAssets.FirstDeductedSelfAssessedEffectiveLife.Indicator", out elements) && !elements[0].IsNil)
                    {
                        // The depreciating asset indicators are converted by ToBoolean.
                        result.PTR283 = this.ToBoolean(elements[0].Value);
                    }


                    //PTR278
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Assets.PropertyPlantAndEquipment.DepreciatingAssets.EffectiveLifeRecalculation.Indicator", out elements) && !elements[0].IsNil)
                    {
                        result.PTR278 = this.ToBoolean(elements[0].Value);
                    }


                    //PTR279
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Assets.DepreciatingAssets.AdjustableValuesTotal.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR279 = decimal.Parse(elements[0].Value);
                    }


                    //PTR282
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.DepreciatingAssets.IntangibleBalancingAdjustment.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR282 = decimal.Parse(elements[0].Value);
                    }


                    //PTR281
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.DepreciatingAssets.IntangibleBalancingAdjustment.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR281 = decimal.Parse(elements[0].Value);
                    }


                    //PTR132
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Assets.DepreciatingAssets.IntangibleTerminationValue.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR132 = decimal.Parse(elements[0].Value);
                    }


                    //PTR133
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Assets.DepreciatingAssets.OtherTerminationValue.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR133 = decimal.Parse(elements[0].Value);
                    }


                    //PTR134
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.ProjectPoolAllowableDeduction.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR134 = decimal.Parse(elements[0].Value);
                    }


                    //PTR135
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.CapitalExpenditureSpecifiedAllowableDeduction.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR135 = decimal.Parse(elements[0].Value);
                    }


                    //PTR248
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}TaxOffsetClaim.NationalRentalAffordabilitySchemeEntitlement.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR248 = decimal.Parse(elements[0].Value);
                    }


                    //PTR254
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.Investment.FinancialIncomeOrLossNet.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR254 = decimal.Parse(elements[0].Value);
                    }


                    //PTR255
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.RentalIncomeOrLossNet.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR255 = decimal.Parse(elements[0].Value);
                    }


                    //Code for Child Collection Element: StatementOfDistribution

                    IEnumerable<SBRElement> statementOfDistributionElements;
                    // StatementOfDistribution tuples. Unlike the single-value collections above,
                    // every occurrence becomes its own result item.
                    if (PopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}StatementOfDistribution", out element))
                    {
                        statementOfDistributionElements = element.Occurrences;
                    }
                    else
                    {
                        statementOfDistributionElements = null;
                    }
                    if (statementOfDistributionElements != null)
                    {
                        // Exists and Count cover every distribution occurrence.
                        result.StatementOfDistributionCollectionExists = true;
                        result.StatementOfDistributionCollectionCount = statementOfDistributionElements.Count<SBRElement>();
                        if (statementOfDistributionElements != null && statementOfDistributionElements.Count<SBRElement>() > 0)
                        {
                            // The list is created only when there is at least one occurrence. With
                            // zero occurrences, Exists is true, Count is 0 and the list stays
                            // unset.
                            result.StatementOfDistributionCollection = new List<PTR2019.StatementOfDistribution>();
                            // Count and ElementAt are re-evaluated on each iteration. i is the
                            // tuple's zero-based position in Occurrences.
                            for (int i = 0; i < statementOfDistributionElements.Count<SBRElement>(); i++)
                            {
                                SBRElement parentElement = statementOfDistributionElements.ElementAt(i);
                                // Each item's fields come from this occurrence's own child map, so
                                // values never carry over from one item to the next.
                                IDictionary<string, SBRElement> populatedChildrenColumnsMap = parentElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                                // A new item for each occurrence.
                                PTR2019.StatementOfDistribution dataItemPTR2019 = new PTR2019.StatementOfDistribution();
                                // The item is added before its fields are filled, so it appears in
                                // the list even if every lookup below misses.
                                result.StatementOfDistributionCollection.Add(dataItemPTR2019);
                                //Occurrence Index (Position) field
                                dataItemPTR2019.OccurrenceIndex = i + 1;

                                //PTR284
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonDemographicDetails.Birth.Date", out element) && !element.IsNil)
                                {
                                    // The birth date is parsed with DateTime.Parse. Unreadable
                                    // text throws and ends Consume.
                                    dataItemPTR2019.PTR284 = DateTime.Parse(element.Value);
                                }




                                //Code for Child Collection Element: PersonNameDetails

                                IEnumerable<SBRElement> childelementsFilteredByPersonNameDetails;
                                // Person names nested in this distribution item only. The outer
                                // element variable is overwritten again by the later lookups for
                                // this item.
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails", out element))
                                {
                                    childelementsFilteredByPersonNameDetails = element.Occurrences;
                                }
                                else
                                {
                                    childelementsFilteredByPersonNameDetails = null;
                                }
                                if (childelementsFilteredByPersonNameDetails != null)
                                {
                                    // Exists and Count are set on the item, not on result.
                                    dataItemPTR2019.StatementOfDistribution_PersonNameDetailsCollectionExists = true;
                                    dataItemPTR2019.StatementOfDistribution_PersonNameDetailsCollectionCount = childelementsFilteredByPersonNameDetails.Count<SBRElement>();

                                    // Keeps nested names with PersonNameType.Code "LGL" and
                                    // Usage.Code "Contact". Only the usage code child must be in
                                    // an RP context.
                                    IEnumerable<SBRElement> childelementsFilteredByCode = from ce in childelementsFilteredByPersonNameDetails
                                                                                         where ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "PersonNameDetails.PersonNameType.Code" && te.Value == "LGL") && ce.ChildElements.Any(te => te.Name == "PersonNameDetails.Usage.Code" && te.Value == "Contact" && sbrRPContexts.Contains(te.Context))
                                                                                         select ce;

                                    if (childelementsFilteredByCode != null && childelementsFilteredByCode.Count() > 0)
                                    {

                                        #region"Collection PersonNameDetails: special handling of duplicate elements for RP group: StatementOfDistribution parent, expecting only 1 duplicate element"

                                        // The first matching name fills PTR235 through PTR148 on
                                        // this item.
                                        SBRElement parentChildElement = childelementsFilteredByCode.ElementAt(0);
                                        IDictionary<string, SBRElement> populatedChildrenChildColumnsMap = parentChildElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                                        //Onetime Occurrence Index (Position) and Occurrence Count (existance) fields
                                        dataItemPTR2019.StatementOfDistribution_PersonNameDetailsCollection_LGL_Contact_RPExists = true;
                                        // Counts matches within this one item. Another item's
                                        // names do not contribute.
                                        dataItemPTR2019.StatementOfDistribution_PersonNameDetailsCollection_LGL_Contact_RPCount = childelementsFilteredByCode.Count();
                                        // Position within this item's nested names. A match at
                                        // index 0 gives 1.
                                        dataItemPTR2019.StatementOfDistribution_PersonNameDetailsCollection_LGL_Contact_RPOccurrenceIndex = parentChildElement.OccurrenceIndex + 1;
                                        dataItemPTR2019.StatementOfDistribution_PersonNameDetailsCollection_LGL_Contact_RPLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;

                                        //PTR235
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.PersonNameType.Code", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR235 = element.Value;
                                        }


                                        //PTR310
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.Usage.Code", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR310 = element.Value;
                                        }


                                        //PTR267
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.Currency.Code", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR267 = element.Value;
                                        }


                                        //PTR311
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.Title.Text", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR311 = element.Value;
                                        }


                                        //PTR312
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.NameSuffix.Text", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR312 = element.Value;
                                        }


                                        //PTR146
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.FamilyName.Text", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR146 = element.Value;
                                        }


                                        //PTR147
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.GivenName.Text", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR147 = element.Value;
                                        }


                                        //PTR148
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.OtherGivenName.Text", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR148 = element.Value;
                                        }

                                        #endregion


                                    }

                                }

                                //Code for Child Collection Element: PersonNameDetails

                                if (validationMode)
                                {
                                    // Called once per distribution item with that item's
                                    // unfiltered names or null. It is passed result, not the item
                                    // being built.
                                    ValidateRPStatementOfDistribution_PersonNameDetailsCollection(errors, childelementsFilteredByPersonNameDetails, sbrRPContexts, result);
                                }


                                //PTR246
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Remuneration.PartnerWithNoControlAndShareDisposalInPartnershipIncome.Indicator", out element) && !element.IsNil)
                                {
                                    // The indicator on the distribution item is converted with
                                    // ToBoolean.
                                    dataItemPTR2019.PTR246 = this.ToBoolean(element.Value);
                                }




                                //Code for Child Collection Element: AddressDetails

                                IEnumerable<SBRElement> childelementsFilteredByAddressDetails;
                                // Address tuples nested in this item. The same set is filtered
                                // twice: first for "RES" and later for "BUS" usage.
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails", out element))
                                {
                                    childelementsFilteredByAddressDetails = element.Occurrences;
                                }
                                else
                                {
                                    childelementsFilteredByAddressDetails = null;
                                }
                                if (childelementsFilteredByAddressDetails != null)
                                {
                                    // Exists and Count cover all addresses nested in this item.
                                    dataItemPTR2019.StatementOfDistribution_AddressDetailsCollectionExists = true;
                                    dataItemPTR2019.StatementOfDistribution_AddressDetailsCollectionCount = childelementsFilteredByAddressDetails.Count<SBRElement>();

                                    // Keeps nested addresses with Usage.Code "RES" and
                                    // Currency.Code "C". The context test applies to the currency
                                    // child.
                                    IEnumerable<SBRElement> childelementsFilteredByCode = from ce in childelementsFilteredByAddressDetails
                                                                                         where ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "AddressDetails.Usage.Code" && te.Value == "RES") && ce.ChildElements.Any(te => te.Name == "AddressDetails.Currency.Code" && te.Value == "C" && sbrRPContexts.Contains(te.Context))
                                                                                         select ce;

                                    if (childelementsFilteredByCode != null && childelementsFilteredByCode.Count() > 0)
                                    {

                                        #region"Collection AddressDetails: special handling of duplicate elements for RP group: StatementOfDistribution parent, expecting only 1 duplicate element"

                                        // The first RES/C address fills PTR329 through PTR337 on
                                        // the item.
                                        SBRElement parentChildElement = childelementsFilteredByCode.ElementAt(0);
                                        IDictionary<string, SBRElement> populatedChildrenChildColumnsMap = parentChildElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                                        //Onetime Occurrence Index (Position) and Occurrence Count (existance) fields
                                        dataItemPTR2019.StatementOfDistribution_AddressDetailsCollection_RES_C_RPExists = true;
                                        // The number of RES/C addresses within this item.
                                        dataItemPTR2019.StatementOfDistribution_AddressDetailsCollection_RES_C_RPCount = childelementsFilteredByCode.Count();
                                        dataItemPTR2019.StatementOfDistribution_AddressDetailsCollection_RES_C_RPOccurrenceIndex = parentChildElement.OccurrenceIndex + 1;
                                        dataItemPTR2019.StatementOfDistribution_AddressDetailsCollection_RES_C_RPLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;

                                        //PTR329
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.OverseasAddress.Indicator", out element) && !element.IsNil)
                                        {
                                            // The overseas indicator is converted by ToBoolean.
                                            // The address lines and codes are copied as text.
                                            dataItemPTR2019.PTR329 = this.ToBoolean(element.Value);
                                        }


                                        //PTR330
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Usage.Code", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR330 = element.Value;
                                        }


                                        //PTR331
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Currency.Code", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR331 = element.Value;
                                        }


                                        //PTR332
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line1.Text", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR332 = element.Value;
                                        }


                                        //PTR333
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line2.Text", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR333 = element.Value;
                                        }


                                        //PTR339
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line3.Text", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR339 = element.Value;
                                        }


                                        //PTR340
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line4.Text", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR340 = element.Value;
                                        }


                                        //PTR334
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.LocalityName.Text", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR334 = element.Value;
                                        }


                                        //PTR335
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Postcode.Text", out element) && !element.IsNil)
                                        {
                                            // The postcode is kept as text.
                                            dataItemPTR2019.PTR335 = element.Value;
                                        }


                                        //PTR336
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.StateOrTerritory.Code", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR336 = element.Value;
                                        }


                                        //PTR341
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.CountryName.Text", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR341 = element.Value;
                                        }


                                        //PTR337
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Country.Code", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR337 = element.Value;
                                        }

                                        #endregion


                                    }

                                }

                                //Code for Child Collection Element: AddressDetails

                                if (validationMode)
                                {
                                    // Validation for the RES view receives this item's unfiltered
                                    // addresses or null.
                                    ValidateRPStatementOfDistribution_AddressDetailsCollection(errors, childelementsFilteredByAddressDetails, sbrRPContexts, result);
                                }


                                //Code for Child Collection Element: OrganisationNameDetails

                                IEnumerable<SBRElement> childelementsFilteredByOrganisationNameDetails;
                                // Organisation names nested in this distribution item.
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails", out element))
                                {
                                    childelementsFilteredByOrganisationNameDetails = element.Occurrences;
                                }
                                else
                                {
                                    childelementsFilteredByOrganisationNameDetails = null;
                                }
                                if (childelementsFilteredByOrganisationNameDetails != null)
                                {
                                    // Exists and Count cover this item's nested organisation
                                    // names.
                                    dataItemPTR2019.StatementOfDistribution_OrganisationNameDetailsCollectionExists = true;
                                    dataItemPTR2019.StatementOfDistribution_OrganisationNameDetailsCollectionCount = childelementsFilteredByOrganisationNameDetails.Count<SBRElement>();

                                    // The MN/C test applied to this item's nested names, with the
                                    // context test on the currency child.
                                    IEnumerable<SBRElement> childelementsFilteredByCode = from ce in childelementsFilteredByOrganisationNameDetails
                                                                                         where ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" && te.Value == "MN") && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.Currency.Code" && te.Value == "C" && sbrRPContexts.Contains(te.Context))
                                                                                         select ce;

                                    if (childelementsFilteredByCode != null && childelementsFilteredByCode.Count() > 0)
                                    {

                                        #region"Collection OrganisationNameDetails: special handling of duplicate elements for RP group: StatementOfDistribution parent, expecting only 1 duplicate element"

                                        // The first match supplies PTR236, PTR269 and PTR149 on
                                        // the item.
                                        SBRElement parentChildElement = childelementsFilteredByCode.ElementAt(0);
                                        IDictionary<string, SBRElement> populatedChildrenChildColumnsMap = parentChildElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                                        //Onetime Occurrence Index (Position) and Occurrence Count (existance) fields
                                        dataItemPTR2019.StatementOfDistribution_OrganisationNameDetailsCollection_MN_C_RPExists = true;
                                        // Counts matches within this item only.
                                        dataItemPTR2019.StatementOfDistribution_OrganisationNameDetailsCollection_MN_C_RPCount = childelementsFilteredByCode.Count();
                                        dataItemPTR2019.StatementOfDistribution_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = parentChildElement.OccurrenceIndex + 1;
                                        dataItemPTR2019.StatementOfDistribution_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;

                                        //PTR236
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.OrganisationalNameType.Code", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR236 = element.Value;
                                        }


                                        //PTR269
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.Currency.Code", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR269 = element.Value;
                                        }


                                        //PTR149
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.OrganisationalName.Text", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR149 = element.Value;
                                        }

                                        #endregion


                                    }

                                }

                                //Code for Child Collection Element: OrganisationNameDetails

                                if (validationMode)
                                {
                                    // Validation for the nested organisation names receives the
                                    // unfiltered set or null.
                                    ValidateRPStatementOfDistribution_OrganisationNameDetailsCollection(errors, childelementsFilteredByOrganisationNameDetails, sbrRPContexts, result);
                                }


                                //PTR285
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Identifiers.AustralianBusinessNumber.Identifier", out element) && !element.IsNil)
                                {
                                    // The item's ABN is stored as text.
                                    dataItemPTR2019.PTR285 = element.Value;
                                }




                                //Code for Child Collection Element: AddressDetails

                                if (childelementsFilteredByAddressDetails != null)
                                {
                                    // A second pass over this item's addresses: Usage.Code "BUS"
                                    // with Currency.Code "C". The set was fetched above and is
                                    // null when the item has no addresses.
                                    IEnumerable<SBRElement> childelementsFilteredByCode = from ce in childelementsFilteredByAddressDetails
                                                                                         where ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "AddressDetails.Usage.Code" && te.Value == "BUS") && ce.ChildElements.Any(te => te.Name == "AddressDetails.Currency.Code" && te.Value == "C" && sbrRPContexts.Contains(te.Context))
                                                                                         select ce;

                                    if (childelementsFilteredByCode != null && childelementsFilteredByCode.Count() > 0)
                                    {

                                        #region"Collection AddressDetails: special handling of duplicate elements for RP group: StatementOfDistribution parent, expecting only 1 duplicate element"

                                        // The first BUS/C address fills PTR240 through PTR308 on
                                        // the item.
                                        SBRElement parentChildElement = childelementsFilteredByCode.ElementAt(0);
                                        IDictionary<string, SBRElement> populatedChildrenChildColumnsMap = parentChildElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                                        //Onetime Occurrence Index (Position) and Occurrence Count (existance) fields
                                        dataItemPTR2019.StatementOfDistribution_AddressDetailsCollection_BUS_C_RPExists = true;
                                        // Counts BUS/C addresses within this item.
                                        dataItemPTR2019.StatementOfDistribution_AddressDetailsCollection_BUS_C_RPCount = childelementsFilteredByCode.Count();
                                        dataItemPTR2019.StatementOfDistribution_AddressDetailsCollection_BUS_C_RPOccurrenceIndex = parentChildElement.OccurrenceIndex + 1;
                                        dataItemPTR2019.StatementOfDistribution_AddressDetailsCollection_BUS_C_RPLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;

                                        //PTR240
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.OverseasAddress.Indicator", out element) && !element.IsNil)
                                        {
                                            // The overseas indicator is converted by ToBoolean.
                                            dataItemPTR2019.PTR240 = this.ToBoolean(element.Value);
                                        }


                                        //PTR237
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Usage.Code", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR237 = element.Value;
                                        }


                                        //PTR270
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Currency.Code", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR270 = element.Value;
                                        }


                                        //PTR151
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line1.Text", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR151 = element.Value;
                                        }


                                        //PTR152
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line2.Text", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR152 = element.Value;
                                        }


                                        //PTR238
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line3.Text", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR238 = element.Value;
                                        }


                                        //PTR239
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line4.Text", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR239 = element.Value;
                                        }


                                        //PTR153
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.LocalityName.Text", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR153 = element.Value;
                                        }


                                        //PTR155
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Postcode.Text", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR155 = element.Value;
                                        }


                                        //PTR154
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.StateOrTerritory.Code", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR154 = element.Value;
                                        }


                                        //PTR156
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.CountryName.Text", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR156 = element.Value;
                                        }


                                        //PTR308
                                        if (populatedChildrenChildColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Country.Code", out element) && !element.IsNil)
                                        {
                                            dataItemPTR2019.PTR308 = element.Value;
                                        }

                                        #endregion


                                    }

                                }

                                //Code for Child Collection Element: AddressDetails

                                if (validationMode)
                                {
                                    // A separate validation entry point for the BUS view, given
                                    // the same unfiltered address set as the RES view.
                                    ValidateRPStatementOfDistribution_AddressDetailsCollection1(errors, childelementsFilteredByAddressDetails, sbrRPContexts, result);
                                }


                                //PTR157
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Identifiers.TaxFileNumber.Identifier", out element) && !element.IsNil)
                                {
                                    // The item's tax file number is kept as text.
                                    dataItemPTR2019.PTR157 = element.Value;
                                }


                                //PTR158
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.BeneficiaryShare.Amount", out element))
                                {
                                    // Walks every occurrence of the beneficiary share amount under
                                    // this item rather than picking one by position. The lookup
                                    // that fetched them does not check IsNil; that check is made
                                    // per occurrence.
                                    foreach (var element_iterator in element.Occurrences)
                                    {
                                        // Cast to SBRElement before the context checks.
                                        SBRElement sbrelement = (SBRElement)element_iterator;

                                        // Only non-nil occurrences whose context carries exactly
                                        // two dimensions qualify.
                                        if (!sbrelement.IsNil && sbrelement.Context!=null && sbrelement.Context.Segment.ExplicitOrTypedDimensionDomains.Count==2)
                                        {
                                            // Picks the occurrence whose explicit domain ends in
                                            // "}PrimaryProduction" or ":PrimaryProduction", so
                                            // both a braced namespace and a prefixed name are
                                            // accepted. A "NonPrimaryProduction" domain does not
                                            // match, because the character before
                                            // "PrimaryProduction" there is "n", not "}" or ":".
                                            if (sbrelement.Context.Segment.ExplicitOrTypedDimensionDomains.OfType<SBRExplicitDimensionDomain>().ToList().FindIndex(p => p.Domain.EndsWith("}PrimaryProduction") || p.Domain.EndsWith(":PrimaryProduction")) > -1)
                                            {
                                                // The assignment sits inside the loop, so when
                                                // several occurrences qualify, the last one in
                                                // Occurrences order is kept.
                                                dataItemPTR2019.PTR158 = decimal.Parse(sbrelement.Value);
                                            }
                                        }
                                    }
                                }


                                //PTR159
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.BeneficiaryShare.Amount", out element))
                                {
                                    // A second walk over the same occurrences, this time for the
                                    // non-primary share.
                                    foreach (var element_iterator in element.Occurrences)
                                    {
                                        SBRElement sbrelement = (SBRElement)element_iterator;

                                        // Applies the same non-nil and two-dimension rules as the
                                        // primary walk.
                                        if (!sbrelement.IsNil && sbrelement.Context!=null && sbrelement.Context.Segment.ExplicitOrTypedDimensionDomains.Count==2)
                                        {
                                            // Matches domains ending in "}NonPrimaryProduction" or
                                            // ":NonPrimaryProduction". A plain "PrimaryProduction"
                                            // domain, with "}" or ":" right before
                                            // "PrimaryProduction", does not end with either
                                            // suffix.
                                            if (sbrelement.Context.Segment.ExplicitOrTypedDimensionDomains.OfType<SBRExplicitDimensionDomain>().ToList().FindIndex(p => p.Domain.EndsWith("}NonPrimaryProduction") || p.Domain.EndsWith(":NonPrimaryProduction")) > -1)
                                            {
                                                // The last qualifying occurrence wins, as for
                                                // PTR158.
                                                dataItemPTR2019.PTR159 = decimal.Parse(sbrelement.Value);
                                            }
                                        }
                                    }
                                }


                                //PTR160
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.PayAsYouGoWithholding.CreditForTaxWithheldWhereABNNotQuoted.Amount", out element) && !element.IsNil)
                                {
                                    // The remaining item amounts are read from this occurrence's
                                    // child map with decimal.Parse, one value each, and skipped
                                    // when nil.
                                    dataItemPTR2019.PTR160 = decimal.Parse(element.Value);
                                }


                                //PTR324
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.DistributionFranked.Amount", out element) && !element.IsNil)
                                {
                                    dataItemPTR2019.PTR324 = decimal.Parse(element.Value);
                                }


                                //PTR161
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.FrankingCredits.ReceivedFromAustralianCompanies.Amount", out element) && !element.IsNil)
                                {
                                    dataItemPTR2019.PTR161 = decimal.Parse(element.Value);
                                }


                                //PTR162
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.PayAsYouGoWithholding.CreditForAmountsWithheldWhereTFNNotQuoted.Amount", out element) && !element.IsNil)
                                {
                                    dataItemPTR2019.PTR162 = decimal.Parse(element.Value);
                                }


                                //PTR321
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.PayAsYouGoWithholding.CreditForTaxWithheldFromCloselyHeldTrust.Amount", out element) && !element.IsNil)
                                {
                                    dataItemPTR2019.PTR321 = decimal.Parse(element.Value);
                                }


                                //PTR351
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.PayAsYouGoWithholding.CreditForAmountsWithheldFromForeignResidents.Amount", out element) && !element.IsNil)
                                {
                                    dataItemPTR2019.PTR351 = decimal.Parse(element.Value);
                                }


                                //PTR353
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.SmallBusinessEntityNet.Amount", out element) && !element.IsNil)
                                {
                                    dataItemPTR2019.PTR353 = decimal.Parse(element.Value);
                                }


                                //PTR164
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.FrankingCredits.ReceivedFromNewZealandCompanies.Amount", out element) && !element.IsNil)
                                {
                                    dataItemPTR2019.PTR164 = decimal.Parse(element.Value);
                                }


                                //PTR249
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}TaxOffsetClaim.NationalRentalAffordabilitySchemeEntitlement.Amount", out element) && !element.IsNil)
                                {
                                    dataItemPTR2019.PTR249 = decimal.Parse(element.Value);
                                }


                                //PTR256
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.Investment.FinancialIncomeOrLossNet.Amount", out element) && !element.IsNil)
                                {
                                    dataItemPTR2019.PTR256 = decimal.Parse(element.Value);
                                }


                                //PTR257
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.RentalIncomeOrLossNet.Amount", out element) && !element.IsNil)
                                {
                                    dataItemPTR2019.PTR257 = decimal.Parse(element.Value);
                                }


                                //PTR342
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.ExplorationCreditsDistributed.Amount", out element) && !element.IsNil)
                                {
                                    dataItemPTR2019.PTR342 = decimal.Parse(element.Value);
                                }

                            } //for loop

                        } //if count non 0.

                    }


                    //Code for Child Collection Element: Declaration

                    IEnumerable<SBRElement> declarationElements;
                    // Declaration tuples are fetched again for the RP pass. This block does not
                    // set DeclarationCollectionExists or DeclarationCollectionCount; those are set
                    // only in the INT section.
                    if (PopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration", out element))
                    {
                        declarationElements = element.Occurrences;
                    }
                    else
                    {
                        declarationElements = null;
                    }
                    if (declarationElements != null)
                    {

                        // The same TrueAndCorrect test as the INT section, but against RP
                        // contexts. A tuple whose StatementType child is in an INT context is
                        // never read here.
                        IEnumerable<SBRElement> childelementsFilteredByCode = from ce in declarationElements
                                                                             where ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "Declaration.StatementType.Code" && te.Value == "TrueAndCorrect" && sbrRPContexts.Contains(te.Context))
                                                                             select ce;

                        if (childelementsFilteredByCode != null && childelementsFilteredByCode.Count() > 0)
                        {

                            #region"Collection Declaration: special handling of duplicate elements for RP"

                            // The first RP TrueAndCorrect declaration supplies PTR291 through
                            // PTR292.
                            SBRElement parentElement = childelementsFilteredByCode.ElementAt(0);
                            IDictionary<string, SBRElement> populatedChildrenColumnsMap = parentElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            //Onetime Occurrence Index (Position) and Occurrence Count (existance) fields
                            result.DeclarationCollection_TrueAndCorrect_RPExists = true;
                            // The number of TrueAndCorrect declarations in RP contexts.
                            result.DeclarationCollection_TrueAndCorrect_RPCount = childelementsFilteredByCode.Count();
                            // Zero-based OccurrenceIndex plus 1. A declaration at tuple index 1
                            // gives 2.
                            result.DeclarationCollection_TrueAndCorrect_RPOccurrenceIndex = parentElement.OccurrenceIndex + 1;
                            result.DeclarationCollection_TrueAndCorrect_RPLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;

                            //PTR291
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.StatementType.Code", out element) && !element.IsNil)
                            {
                                result.PTR291 = element.Value;
                            }


                            //PTR290
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.StatementAccepted.Indicator", out element) && !element.IsNil)
                            {
                                // Acceptance is converted by ToBoolean.
                                result.PTR290 = this.ToBoolean(element.Value);
                            }


                            //PTR293
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.Statement.Text", out element) && !element.IsNil)
                            {
                                result.PTR293 = element.Value;
                            }


                            //PTR289
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.Signature.Date", out element) && !element.IsNil)
                            {
                                // DateTime.Parse throws on an unreadable signature date.
                                result.PTR289 = DateTime.Parse(element.Value);
                            }


                            //PTR292
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.SignatoryIdentifier.Text", out element) && !element.IsNil)
                            {
                                result.PTR292 = element.Value;
                            }


                            //Code for Child Collection Element: PersonUnstructuredName

                            IEnumerable<SBRElement> childelementsFilteredByPersonUnstructuredName;
                            // Names nested in the first RP TrueAndCorrect declaration. Unlike the
                            // INT pass, no collection Exists or Count is recorded for them.
                            if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonUnstructuredName", out element))
                            {
                                childelementsFilteredByPersonUnstructuredName = element.Occurrences;
                            }
                            else
                            {
                                childelementsFilteredByPersonUnstructuredName = null;
                            }
                            if (childelementsFilteredByPersonUnstructuredName != null)
                            {

                                // Keeps nested names with the "DeclarationSignatory" usage code in
                                // an RP context.
                                IEnumerable<SBRElement> childelementsPersonUnstructuredNameFilteredByCode = from ce in childelementsFilteredByPersonUnstructuredName
                                                                                     where ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "PersonUnstructuredName.Usage.Code" && te.Value == "DeclarationSignatory" && sbrRPContexts.Contains(te.Context))
                                                                                     select ce;

                                if (childelementsPersonUnstructuredNameFilteredByCode != null && childelementsPersonUnstructuredNameFilteredByCode.Count() > 0)
                                {


                                    // The first RP signatory name supplies PTR260 and PTR264.
                                    SBRElement parentPersonUnstructuredNameElement = childelementsPersonUnstructuredNameFilteredByCode.ElementAt(0);
                                    IDictionary<string, SBRElement> populatedChildrenPersonUnstructuredNameColumnsMap = parentPersonUnstructuredNameElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                                    //Onetime Occurrence Index (Position) and Occurrence Count (existance) fields
                                    result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPExists = true;
                                    // The number of signatory names under the RP declaration.
                                    result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPCount = childelementsPersonUnstructuredNameFilteredByCode.Count();
                                    result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPOccurrenceIndex = parentPersonUnstructuredNameElement.OccurrenceIndex + 1;
                                    result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPLastOccurrenceIndex = childelementsPersonUnstructuredNameFilteredByCode.Last().OccurrenceIndex + 1;

                                    //PTR260
                                    if (populatedChildrenPersonUnstructuredNameColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonUnstructuredName.Usage.Code", out element) && !element.IsNil)
                                    {
                                        result.PTR260 = element.Value;
                                    }


                                    //PTR264
                                    if (populatedChildrenPersonUnstructuredNameColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonUnstructuredName.FullName.Text", out element) && !element.IsNil)
                                    {
                                        result.PTR264 = element.Value;
                                    }

                                }

                            }

                            if (validationMode)
                            {
                                // Runs only when an RP TrueAndCorrect declaration exists, with the
                                // unfiltered nested names or null.
                                ValidateRPDeclaration_PersonUnstructuredNameCollection(errors, childelementsFilteredByPersonUnstructuredName, sbrRPContexts, result);
                            }
                            #endregion


                        }

                    }


                    //Code for Child Collection Element: Declaration

                    if (validationMode)
                    {
                        // Runs on every RP pass, with null when the document has no Declaration
                        // tuples.
                        ValidateRPDeclarationCollection(errors, declarationElements, sbrRPContexts, result);
                    }


                    //PTR169
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Report.CompletionHours.Number", out elements) && !elements[0].IsNil)
                    {
                        // Completion hours are parsed as decimal, so fractional values such as
                        // "1.5" are kept.
                        result.PTR169 = decimal.Parse(elements[0].Value);
                    }


                    //PTR315
                    if (DataFactMapRP.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}RegulatoryDisclosures.GeneralInformationAboutFinancialStatements.Text", out elements) && !elements[0].IsNil)
                    {
                        // The disclosure text is copied as text.
                        result.PTR315 = elements[0].Value;
                    }

                } //for loop

            }
            #endregion


            #region "Processing of context RP Prim"
            IEnumerable<SBRContext> sbrRPPrimContexts = null;
            SBRContext sbrRPPrimContext = null;
            // Selects contexts with exactly two dimensions: ReportPartyTypeDimension ending
            // "}ReportingParty" and IndustryProductionTypeDimension ending "}PrimaryProduction".
            // Any other second dimension, or a third one, excludes the context.
            sbrRPPrimContexts = (from c in contexts where c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && (c.Segment.ExplicitOrTypedDimensionDomains.Count == 2) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}IndustryProductionTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}PrimaryProduction")))) select c);
            Dictionary<string, IList<SBRElement>> DataFactMapRPPrim =  new Dictionary<string, IList<SBRElement>>();
            // Without a matching context the header fields of this group keep their defaults.
            if (sbrRPPrimContexts != null && sbrRPPrimContexts.Count() > 0)
            {
                sbrRPPrimContext = sbrRPPrimContexts.First();

                // Header values come from the first matching context.
                result.RPPrimId = sbrRPPrimContext.Id;
                result.RPPrimIdentifier = sbrRPPrimContext.EntityIdentifier;
                result.RPPrimIdentifierScheme = sbrRPPrimContext.EntityScheme;
                // Counts all matching contexts.
                result.RPPrimCount = sbrRPPrimContexts.Count<SBRContext>();
                result.RPPrimExists = true;
                // One-based array position. A match at index 2 gives 3.
                result.RPPrimOccurrenceIndex = Array.IndexOf(contexts, sbrRPPrimContext) + 1;
                result.RPPrimLastOccurrenceIndex = Array.IndexOf(contexts, sbrRPPrimContexts.Last<SBRContext>()) + 1;
                // The TFN is copied only on an exact scheme match.
                if (result.RPPrimIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
                {
                    result.RPPrimIdentifierTFN = result.RPPrimIdentifier;
                }
                // The cast is valid because only duration periods pass the query.
                result.RPPrimStartDate = ((SBRDurationPeriod)sbrRPPrimContext.Period).DurationStartAsDateObject;
                result.RPPrimEndDate = ((SBRDurationPeriod)sbrRPPrimContext.Period).DurationEndAsDateObject;
                DataFactMapRPPrim = new Dictionary<string, IList<SBRElement>>();
                
                // Builds the fact map for these contexts. This section reads no fields from it, so
                // only the header fields above are set.
                for (int k=0;k < sbrRPPrimContexts.Count<SBRContext>();k++)
                {
                    sbrRPPrimContext = sbrRPPrimContexts.ElementAt(k);
                    // Facts for the current context id.
                    IList<SBRElement> elementListFromFactMap = sbrDocument.ElementsByContextId[sbrRPPrimContext.Id];
                    if (elementListFromFactMap != null)
                    {
                        for (int i=0; i<elementListFromFactMap.Count<SBRElement>();i++ )
                        {
                            SBRElement elem = elementListFromFactMap[i];

                            // Non-tuple facts only, under "{namespace}name" keys.
                            if (elem!=null && !elem.IsInTuple)
                            {
                                if (DataFactMapRPPrim.ContainsKey("{" + elem.Namespace + "}" + elem.Name))
                                {
                                    DataFactMapRPPrim["{" + elem.Namespace + "}" + elem.Name].Add(elem);
                                }
                                else
                                {
                                    DataFactMapRPPrim.Add("{" + elem.Namespace + "}" + elem.Name, new List<SBRElement>() { elem });
                                }
                            }


                        }
                    }

                } //for loop

            }

            #endregion


            #region "Processing of context RP NonPrim"
            IEnumerable<SBRContext> sbrRPNonPrimContexts = null;
            SBRContext sbrRPNonPrimContext = null;
            // Two dimensions: the reporting party and IndustryProductionTypeDimension ending
            // "}NonPrimaryProduction". The "}" at the start of each suffix keeps primary and
            // non-primary contexts apart.
            sbrRPNonPrimContexts = (from c in contexts where c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && (c.Segment.ExplicitOrTypedDimensionDomains.Count == 2) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}IndustryProductionTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}NonPrimaryProduction")))) select c);
            Dictionary<string, IList<SBRElement>> DataFactMapRPNonPrim =  new Dictionary<string, IList<SBRElement>>();
            // When nothing matches, the NonPrim header fields stay unset.
            if (sbrRPNonPrimContexts != null && sbrRPNonPrimContexts.Count() > 0)
            {
                sbrRPNonPrimContext = sbrRPNonPrimContexts.First();

                // Header values come from the first matching context.
                result.RPNonPrimId = sbrRPNonPrimContext.Id;
                result.RPNonPrimIdentifier = sbrRPNonPrimContext.EntityIdentifier;
                result.RPNonPrimIdentifierScheme = sbrRPNonPrimContext.EntityScheme;
                result.RPNonPrimCount = sbrRPNonPrimContexts.Count<SBRContext>();
                result.RPNonPrimExists = true;
                // One-based array position of the first match.
                result.RPNonPrimOccurrenceIndex = Array.IndexOf(contexts, sbrRPNonPrimContext) + 1;
                result.RPNonPrimLastOccurrenceIndex = Array.IndexOf(contexts, sbrRPNonPrimContexts.Last<SBRContext>()) + 1;
                // The TFN is copied only on an exact scheme match.
                if (result.RPNonPrimIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
                {
                    result.RPNonPrimIdentifierTFN = result.RPNonPrimIdentifier;
                }
                result.RPNonPrimStartDate = ((SBRDurationPeriod)sbrRPNonPrimContext.Period).DurationStartAsDateObject;
                result.RPNonPrimEndDate = ((SBRDurationPeriod)sbrRPNonPrimContext.Period).DurationEndAsDateObject;
                DataFactMapRPNonPrim = new Dictionary<string, IList<SBRElement>>();
                
                // Builds the group's fact map. No result field is read from it in this section.
                for (int k=0;k < sbrRPNonPrimContexts.Count<SBRContext>();k++)
                {
                    sbrRPNonPrimContext = sbrRPNonPrimContexts.ElementAt(k);
                    IList<SBRElement> elementListFromFactMap = sbrDocument.ElementsByContextId[sbrRPNonPrimContext.Id];
                    if (elementListFromFactMap != null)
                    {
                        for (int i=0; i<elementListFromFactMap.Count<SBRElement>();i++ )
                        {
                            SBRElement elem = elementListFromFactMap[i];

                            if (elem!=null && !elem.IsInTuple)
                            {
                                if (DataFactMapRPNonPrim.ContainsKey("{" + elem.Namespace + "}" + elem.Name))
                                {
                                    DataFactMapRPNonPrim["{" + elem.Namespace + "}" + elem.Name].Add(elem);
                                }
                                else
                                {
                                    DataFactMapRPNonPrim.Add("{" + elem.Namespace + "}" + elem.Name, new List<SBRElement>() { elem });
                                }
                            }


                        }
                    }

                } //for loop

            }

            #endregion


            #region "Processing of context RP JAUS"
            IEnumerable<SBRContext> sbrRPJAUSContexts = null;
            SBRContext sbrRPJAUSContext = null;
            // Two dimensions: the reporting party and InternationalJurisdictionDimension ending
            // "}Australian". A context that also has a production type has three dimensions and
            // goes to JAUS Prim or JAUS NonPrim instead.
            sbrRPJAUSContexts = (from c in contexts where c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && (c.Segment.ExplicitOrTypedDimensionDomains.Count == 2) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}InternationalJurisdictionDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Australian")))) select c);
            Dictionary<string, IList<SBRElement>> DataFactMapRPJAUS =  new Dictionary<string, IList<SBRElement>>();
            // Without a JAUS context, all the JAUS amounts and the OtherAustralianIncome and
            // OtherDeductions items are skipped.
            if (sbrRPJAUSContexts != null && sbrRPJAUSContexts.Count() > 0)
            {
                sbrRPJAUSContext = sbrRPJAUSContexts.First();

                // Header values come from the first JAUS context.
                result.RPJAUSId = sbrRPJAUSContext.Id;
                result.RPJAUSIdentifier = sbrRPJAUSContext.EntityIdentifier;
                result.RPJAUSIdentifierScheme = sbrRPJAUSContext.EntityScheme;
                // Counts all JAUS contexts.
                result.RPJAUSCount = sbrRPJAUSContexts.Count<SBRContext>();
                result.RPJAUSExists = true;
                // One-based position. A JAUS context at index 5 gives 6.
                result.RPJAUSOccurrenceIndex = Array.IndexOf(contexts, sbrRPJAUSContext) + 1;
                result.RPJAUSLastOccurrenceIndex = Array.IndexOf(contexts, sbrRPJAUSContexts.Last<SBRContext>()) + 1;
                // The TFN is copied only on an exact scheme match.
                if (result.RPJAUSIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
                {
                    result.RPJAUSIdentifierTFN = result.RPJAUSIdentifier;
                }
                result.RPJAUSStartDate = ((SBRDurationPeriod)sbrRPJAUSContext.Period).DurationStartAsDateObject;
                result.RPJAUSEndDate = ((SBRDurationPeriod)sbrRPJAUSContext.Period).DurationEndAsDateObject;
                DataFactMapRPJAUS = new Dictionary<string, IList<SBRElement>>();
                
                // Accumulates facts across JAUS contexts. Each read below repeats on every pass
                // against the growing map.
                for (int k=0;k < sbrRPJAUSContexts.Count<SBRContext>();k++)
                {
                    sbrRPJAUSContext = sbrRPJAUSContexts.ElementAt(k);
                    // Facts recorded against this JAUS context id.
                    IList<SBRElement> elementListFromFactMap = sbrDocument.ElementsByContextId[sbrRPJAUSContext.Id];
                    if (elementListFromFactMap != null)
                    {
                        for (int i=0; i<elementListFromFactMap.Count<SBRElement>();i++ )
                        {
                            SBRElement elem = elementListFromFactMap[i];

                            if (elem!=null && !elem.IsInTuple)
                            {
                                // Duplicate keys append, so elements[0] is the earliest JAUS fact.
                                if (DataFactMapRPJAUS.ContainsKey("{" + elem.Namespace + "}" + elem.Name))
                                {
                                    DataFactMapRPJAUS["{" + elem.Namespace + "}" + elem.Name].Add(elem);
                                }
                                else
                                {
                                    DataFactMapRPJAUS.Add("{" + elem.Namespace + "}" + elem.Name, new List<SBRElement>() { elem });
                                }
                            }


                        }
                    }

                    //PTR45
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.ForeignResidentWithholding.Amount", out elements) && !elements[0].IsNil)
                    {
                        // Each JAUS amount is the first fact under its key across all JAUS
                        // contexts, parsed with decimal.Parse.
                        result.PTR45 = decimal.Parse(elements[0].Value);
                    }


                    //PTR46
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Remuneration.WagesAndSalaries.PaymentsContractorAndConsultant.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR46 = decimal.Parse(elements[0].Value);
                    }


                    //PTR47
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}SuperannuationContribution.EmployerContributions.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR47 = decimal.Parse(elements[0].Value);
                    }


                    //PTR343
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.Operating.CostOfSales.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR343 = decimal.Parse(elements[0].Value);
                    }


                    //PTR344
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.Operating.BadDebts.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR344 = decimal.Parse(elements[0].Value);
                    }


                    //PTR50
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.Operating.LeaseTotal.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR50 = decimal.Parse(elements[0].Value);
                    }


                    //PTR345
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.Operating.Rent.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR345 = decimal.Parse(elements[0].Value);
                    }


                    //PTR346
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.Operating.Interest.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR346 = decimal.Parse(elements[0].Value);
                    }


                    //PTR347
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.Royalties.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR347 = decimal.Parse(elements[0].Value);
                    }


                    //PTR54
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.DepreciationandAmortisation.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR54 = decimal.Parse(elements[0].Value);
                    }


                    //PTR348
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.Operating.MotorVehicle.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR348 = decimal.Parse(elements[0].Value);
                    }


                    //PTR56
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.Operating.MotorVehicleTypeOrClaimMethod.Code", out elements) && !elements[0].IsNil)
                    {
                        // The claim method code is stored as text.
                        result.PTR56 = elements[0].Value;
                    }


                    //PTR349
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.Operating.RepairsAndMaintenance.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR349 = decimal.Parse(elements[0].Value);
                    }


                    //PTR58
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.DeductibleOtherTotal.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR58 = decimal.Parse(elements[0].Value);
                    }


                    //PTR59
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.ReconciliationAdjustmentTotal.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR59 = decimal.Parse(elements[0].Value);
                    }


                    //PTR328
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.ReconciliationAdjustmentTotal.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR328 = decimal.Parse(elements[0].Value);
                    }


                    //PTR352
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.SmallBusinessEntityNet.Amount", out elements) && !elements[0].IsNil)
                    {
                        // Same element name as PTR353 on distribution items, but read from the
                        // JAUS fact map. The context group decides which field receives it.
                        result.PTR352 = decimal.Parse(elements[0].Value);
                    }


                    //PTR63
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.PayAsYouGoWithholding.CreditForTaxWithheldWhereABNNotQuoted.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR63 = decimal.Parse(elements[0].Value);
                    }


                    //PTR350
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.PayAsYouGoWithholding.CreditForAmountsWithheldFromForeignResidents.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR350 = decimal.Parse(elements[0].Value);
                    }


                    //PTR73
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.PayAsYouGoWithholding.CreditForTaxWithheldWhereABNNotQuotedShareReceivedIndirectly.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR73 = decimal.Parse(elements[0].Value);
                    }


                    //PTR74
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.FrankingCredits.FrankingCreditShareReceivedIndirectly.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR74 = decimal.Parse(elements[0].Value);
                    }


                    //PTR75
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.PayAsYouGoWithholding.CreditForAmountsWithheldFromInterestAndDividendsWhereTFNNotQuotedShareReceivedIndirectly.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR75 = decimal.Parse(elements[0].Value);
                    }


                    //PTR320
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.PayAsYouGoWithholding.CreditForTaxWithheldFromCloselyHeldTrustShareReceivedIndirectly.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR320 = decimal.Parse(elements[0].Value);
                    }


                    //PTR76
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}InternationalDealings.CreditForTaxWithheldFromForeignResidentWithholdingShareReceivedIndirectly.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR76 = decimal.Parse(elements[0].Value);
                    }


                    //PTR77
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.Operating.RentalIncomeGross.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR77 = decimal.Parse(elements[0].Value);
                    }


                    //PTR78
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.Interest.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR78 = decimal.Parse(elements[0].Value);
                    }


                    //PTR79
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.CapitalWorksDeduction.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR79 = decimal.Parse(elements[0].Value);
                    }


                    //PTR80
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.Deduction.RentalIncomeDeductionsOtherThanInterestAndCapitalWorks.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR80 = decimal.Parse(elements[0].Value);
                    }


                    //PTR81
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.ForestryManagedInvestmentScheme.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR81 = decimal.Parse(elements[0].Value);
                    }


                    //PTR82
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.Interest.Gross.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR82 = decimal.Parse(elements[0].Value);
                    }


                    //PTR83
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.TFNAmountsWithheldFromGrossInterest.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR83 = decimal.Parse(elements[0].Value);
                    }


                    //PTR84
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.DividendsUnfranked.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR84 = decimal.Parse(elements[0].Value);
                    }


                    //PTR85
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.DividendsFranked.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR85 = decimal.Parse(elements[0].Value);
                    }


                    //PTR86
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.FrankingCredits.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR86 = decimal.Parse(elements[0].Value);
                    }


                    //PTR87
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.DividendsTFNAmountsWithheld.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR87 = decimal.Parse(elements[0].Value);
                    }


                    //Code for Child Collection Element: OtherAustralianIncome

                    IEnumerable<SBRElement> otherAustralianIncomeElements;
                    // OtherAustralianIncome tuples from the document-level child map. Every
                    // occurrence becomes an item, with no code or context filter.
                    if (PopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OtherAustralianIncome", out element))
                    {
                        otherAustralianIncomeElements = element.Occurrences;
                    }
                    else
                    {
                        otherAustralianIncomeElements = null;
                    }
                    if (otherAustralianIncomeElements != null)
                    {
                        // Exists and Count cover all occurrences.
                        result.OtherAustralianIncomeCollectionExists = true;
                        result.OtherAustralianIncomeCollectionCount = otherAustralianIncomeElements.Count<SBRElement>();
                        if (otherAustralianIncomeElements != null && otherAustralianIncomeElements.Count<SBRElement>() > 0)
                        {
                            // The list is created only for a non-empty collection.
                            result.OtherAustralianIncomeCollection = new List<PTR2019.OtherAustralianIncome>();
                            // One iteration per occurrence. Count and ElementAt are re-evaluated
                            // each time.
                            for (int i = 0; i < otherAustralianIncomeElements.Count<SBRElement>(); i++)
                            {
                                SBRElement parentElement = otherAustralianIncomeElements.ElementAt(i);
                                IDictionary<string, SBRElement> populatedChildrenColumnsMap = parentElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                                // A new item for each occurrence.
                                PTR2019.OtherAustralianIncome dataItemPTR2019 = new PTR2019.OtherAustralianIncome();
                                // The item is added before filling, so it is listed even when both
                                // lookups miss.
                                result.OtherAustralianIncomeCollection.Add(dataItemPTR2019);
                                //Occurrence Index (Position) field
                                dataItemPTR2019.OccurrenceIndex = i + 1;

                                //PTR88
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.Other.Description", out element) && !element.IsNil)
                                {
                                    // The description is copied as text from this occurrence's
                                    // child map.
                                    dataItemPTR2019.PTR88 = element.Value;
                                }


                                //PTR89
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.Other.Amount", out element) && !element.IsNil)
                                {
                                    // The amount is parsed with decimal.Parse.
                                    dataItemPTR2019.PTR89 = decimal.Parse(element.Value);
                                }

                            } //for loop

                        } //if count non 0.

                    }


                    //PTR90
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.AustralianInvestmentAllowableDeduction.Amount", out elements) && !elements[0].IsNil)
                    {
                        // The investment deduction is the first JAUS fact under its key.
                        result.PTR90 = decimal.Parse(elements[0].Value);
                    }


                    //PTR91
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.ForestryManagedInvestmentSchemeDeduction.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR91 = decimal.Parse(elements[0].Value);
                    }


                    //Code for Child Collection Element: OtherDeductions

                    IEnumerable<SBRElement> otherDeductionsElements;
                    // OtherDeductions is handled the same way as OtherAustralianIncome: one item
                    // per occurrence, unfiltered.
                    if (PopulatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OtherDeductions", out element))
                    {
                        otherDeductionsElements = element.Occurrences;
                    }
                    else
                    {
                        otherDeductionsElements = null;
                    }
                    if (otherDeductionsElements != null)
                    {
                        // Exists and Count cover every OtherDeductions occurrence.
                        result.OtherDeductionsCollectionExists = true;
                        result.OtherDeductionsCollectionCount = otherDeductionsElements.Count<SBRElement>();
                        if (otherDeductionsElements != null && otherDeductionsElements.Count<SBRElement>() > 0)
                        {
                            // The list is created only when at least one occurrence exists.
                            result.OtherDeductionsCollection = new List<PTR2019.OtherDeductions>();
                            for (int i = 0; i < otherDeductionsElements.Count<SBRElement>(); i++)
                            {
                                SBRElement parentElement = otherDeductionsElements.ElementAt(i);
                                IDictionary<string, SBRElement> populatedChildrenColumnsMap = parentElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                                // A new item for each occurrence.
                                PTR2019.OtherDeductions dataItemPTR2019 = new PTR2019.OtherDeductions();
                                // The item is added before its fields are filled.
                                result.OtherDeductionsCollection.Add(dataItemPTR2019);
                                //Occurrence Index (Position) field
                                dataItemPTR2019.OccurrenceIndex = i + 1;

                                //PTR95
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.DeductibleOther.Text", out element) && !element.IsNil)
                                {
                                    // The deduction label is kept as text.
                                    dataItemPTR2019.PTR95 = element.Value;
                                }


                                //PTR96
                                if (populatedChildrenColumnsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.DeductibleOther.Amount", out element) && !element.IsNil)
                                {
                                    // The deduction amount is parsed with decimal.Parse.
                                    dataItemPTR2019.PTR96 = decimal.Parse(element.Value);
                                }

                            } //for loop

                        } //if count non 0.

                    }


                    //PTR97
                    if (DataFactMapRPJAUS.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.Net.Amount", out elements) && !elements[0].IsNil)
                    {
                        // Net income for the JAUS group. The same element name fills PTR61, PTR62
                        // and PTR105 from other groups.
                        result.PTR97 = decimal.Parse(elements[0].Value);
                    }

                } //for loop

            }

            #endregion


            #region "Processing of context RP JAUS Prim"
            IEnumerable<SBRContext> sbrRPJAUSPrimContexts = null;
            SBRContext sbrRPJAUSPrimContext = null;
            // Three dimensions: the reporting party, the Australian jurisdiction and
            // PrimaryProduction. All three must be present as explicit dimensions, and no fourth
            // is allowed.
            sbrRPJAUSPrimContexts = (from c in contexts where c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && (c.Segment.ExplicitOrTypedDimensionDomains.Count == 3) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}InternationalJurisdictionDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Australian")))) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}IndustryProductionTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}PrimaryProduction")))) select c);
            Dictionary<string, IList<SBRElement>> DataFactMapRPJAUSPrim =  new Dictionary<string, IList<SBRElement>>();
            // Without a match, the amounts in this group stay unset.
            if (sbrRPJAUSPrimContexts != null && sbrRPJAUSPrimContexts.Count() > 0)
            {
                sbrRPJAUSPrimContext = sbrRPJAUSPrimContexts.First();

                // Header values come from the first matching context.
                result.RPJAUSPrimId = sbrRPJAUSPrimContext.Id;
                result.RPJAUSPrimIdentifier = sbrRPJAUSPrimContext.EntityIdentifier;
                result.RPJAUSPrimIdentifierScheme = sbrRPJAUSPrimContext.EntityScheme;
                result.RPJAUSPrimCount = sbrRPJAUSPrimContexts.Count<SBRContext>();
                result.RPJAUSPrimExists = true;
                // One-based position of the first match in the context array.
                result.RPJAUSPrimOccurrenceIndex = Array.IndexOf(contexts, sbrRPJAUSPrimContext) + 1;
                result.RPJAUSPrimLastOccurrenceIndex = Array.IndexOf(contexts, sbrRPJAUSPrimContexts.Last<SBRContext>()) + 1;
                // The TFN is copied only on an exact scheme match.
                if (result.RPJAUSPrimIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
                {
                    result.RPJAUSPrimIdentifierTFN = result.RPJAUSPrimIdentifier;
                }
                result.RPJAUSPrimStartDate = ((SBRDurationPeriod)sbrRPJAUSPrimContext.Period).DurationStartAsDateObject;
                result.RPJAUSPrimEndDate = ((SBRDurationPeriod)sbrRPJAUSPrimContext.Period).DurationEndAsDateObject;
                DataFactMapRPJAUSPrim = new Dictionary<string, IList<SBRElement>>();
                
                // Facts of all matching contexts are merged, and reads repeat on each pass.
                for (int k=0;k < sbrRPJAUSPrimContexts.Count<SBRContext>();k++)
                {
                    sbrRPJAUSPrimContext = sbrRPJAUSPrimContexts.ElementAt(k);
                    IList<SBRElement> elementListFromFactMap = sbrDocument.ElementsByContextId[sbrRPJAUSPrimContext.Id];
                    if (elementListFromFactMap != null)
                    {
                        for (int i=0; i<elementListFromFactMap.Count<SBRElement>();i++ )
                        {
                            SBRElement elem = elementListFromFactMap[i];

                            if (elem!=null && !elem.IsInTuple)
                            {
                                if (DataFactMapRPJAUSPrim.ContainsKey("{" + elem.Namespace + "}" + elem.Name))
                                {
                                    DataFactMapRPJAUSPrim["{" + elem.Namespace + "}" + elem.Name].Add(elem);
                                }
                                else
                                {
                                    DataFactMapRPJAUSPrim.Add("{" + elem.Namespace + "}" + elem.Name, new List<SBRElement>() { elem });
                                }
                            }


                        }
                    }

                    //PTR35
                    if (DataFactMapRPJAUSPrim.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Remuneration.ABNNotQuotedPaymentGross.Amount", out elements) && !elements[0].IsNil)
                    {
                        // Shares its element name with PTR36. The context group picks the target
                        // field.
                        result.PTR35 = decimal.Parse(elements[0].Value);
                    }


                    //PTR39
                    if (DataFactMapRPJAUSPrim.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}GovernmentFunding.GovernmentIndustryPaymentsAssessable.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR39 = decimal.Parse(elements[0].Value);
                    }


                    //PTR258
                    if (DataFactMapRPJAUSPrim.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}GovernmentFunding.GovernmentIndustryPaymentsAssessable.Indicator", out elements) && !elements[0].IsNil)
                    {
                        // The indicator is converted by ToBoolean.
                        result.PTR258 = this.ToBoolean(elements[0].Value);
                    }


                    //PTR43
                    if (DataFactMapRPJAUSPrim.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.Other.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR43 = decimal.Parse(elements[0].Value);
                    }


                    //PTR61
                    if (DataFactMapRPJAUSPrim.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.Net.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR61 = decimal.Parse(elements[0].Value);
                    }


                    //PTR65
                    if (DataFactMapRPJAUSPrim.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.PartnershipDistributionGross.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR65 = decimal.Parse(elements[0].Value);
                    }


                    //PTR66
                    if (DataFactMapRPJAUSPrim.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.TrustShareNet.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR66 = decimal.Parse(elements[0].Value);
                    }


                    //PTR299
                    if (DataFactMapRPJAUSPrim.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Party.TrustType.Code", out elements) && !elements[0].IsNil)
                    {
                        // The trust type code is kept as text. PTR327 holds the same element for
                        // the non-primary group.
                        result.PTR299 = elements[0].Value;
                    }


                    //PTR68
                    if (DataFactMapRPJAUSPrim.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.DistributionDeductionsOther.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR68 = decimal.Parse(elements[0].Value);
                    }

                } //for loop

            }

            #endregion


            #region "Processing of context RP JAUS NonPrim"
            IEnumerable<SBRContext> sbrRPJAUSNonPrimContexts = null;
            SBRContext sbrRPJAUSNonPrimContext = null;
            // Three dimensions: the reporting party, the Australian jurisdiction and
            // NonPrimaryProduction.
            sbrRPJAUSNonPrimContexts = (from c in contexts where c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && (c.Segment.ExplicitOrTypedDimensionDomains.Count == 3) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}InternationalJurisdictionDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Australian")))) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}IndustryProductionTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}NonPrimaryProduction")))) select c);
            Dictionary<string, IList<SBRElement>> DataFactMapRPJAUSNonPrim =  new Dictionary<string, IList<SBRElement>>();
            // Without a match, this group's amounts stay unset.
            if (sbrRPJAUSNonPrimContexts != null && sbrRPJAUSNonPrimContexts.Count() > 0)
            {
                sbrRPJAUSNonPrimContext = sbrRPJAUSNonPrimContexts.First();

                // Header values come from the first matching context.
                result.RPJAUSNonPrimId = sbrRPJAUSNonPrimContext.Id;
                result.RPJAUSNonPrimIdentifier = sbrRPJAUSNonPrimContext.EntityIdentifier;
                result.RPJAUSNonPrimIdentifierScheme = sbrRPJAUSNonPrimContext.EntityScheme;
                result.RPJAUSNonPrimCount = sbrRPJAUSNonPrimContexts.Count<SBRContext>();
                result.RPJAUSNonPrimExists = true;
                // One-based position of the first match.
                result.RPJAUSNonPrimOccurrenceIndex = Array.IndexOf(contexts, sbrRPJAUSNonPrimContext) + 1;
                result.RPJAUSNonPrimLastOccurrenceIndex = Array.IndexOf(contexts, sbrRPJAUSNonPrimContexts.Last<SBRContext>()) + 1;
                // The TFN is copied only on an exact scheme match.
                if (result.RPJAUSNonPrimIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
                {
                    result.RPJAUSNonPrimIdentifierTFN = result.RPJAUSNonPrimIdentifier;
                }
                result.RPJAUSNonPrimStartDate = ((SBRDurationPeriod)sbrRPJAUSNonPrimContext.Period).DurationStartAsDateObject;
                result.RPJAUSNonPrimEndDate = ((SBRDurationPeriod)sbrRPJAUSNonPrimContext.Period).DurationEndAsDateObject;
                DataFactMapRPJAUSNonPrim = new Dictionary<string, IList<SBRElement>>();
                
                // Merges facts across matching contexts.
                for (int k=0;k < sbrRPJAUSNonPrimContexts.Count<SBRContext>();k++)
                {
                    sbrRPJAUSNonPrimContext = sbrRPJAUSNonPrimContexts.ElementAt(k);
                    IList<SBRElement> elementListFromFactMap = sbrDocument.ElementsByContextId[sbrRPJAUSNonPrimContext.Id];
                    if (elementListFromFactMap != null)
                    {
                        for (int i=0; i<elementListFromFactMap.Count<SBRElement>();i++ )
                        {
                            SBRElement elem = elementListFromFactMap[i];

                            if (elem!=null && !elem.IsInTuple)
                            {
                                if (DataFactMapRPJAUSNonPrim.ContainsKey("{" + elem.Namespace + "}" + elem.Name))
                                {
                                    DataFactMapRPJAUSNonPrim["{" + elem.Namespace + "}" + elem.Name].Add(elem);
                                }
                                else
                                {
                                    DataFactMapRPJAUSNonPrim.Add("{" + elem.Namespace + "}" + elem.Name, new List<SBRElement>() { elem });
                                }
                            }


                        }
                    }

                    //PTR36
                    if (DataFactMapRPJAUSNonPrim.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Remuneration.ABNNotQuotedPaymentGross.Amount", out elements) && !elements[0].IsNil)
                    {
                        // Non-primary counterpart of PTR35, from the same element name.
                        result.PTR36 = decimal.Parse(elements[0].Value);
                    }


                    //PTR38
                    if (DataFactMapRPJAUSNonPrim.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Remuneration.PaymentToForeignResidentGross.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR38 = decimal.Parse(elements[0].Value);
                    }


                    //PTR41
                    if (DataFactMapRPJAUSNonPrim.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}GovernmentFunding.GovernmentIndustryPaymentsAssessable.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR41 = decimal.Parse(elements[0].Value);
                    }


                    //PTR259
                    if (DataFactMapRPJAUSNonPrim.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}GovernmentFunding.GovernmentIndustryPaymentsAssessable.Indicator", out elements) && !elements[0].IsNil)
                    {
                        // The indicator is converted by ToBoolean.
                        result.PTR259 = this.ToBoolean(elements[0].Value);
                    }


                    //PTR44
                    if (DataFactMapRPJAUSNonPrim.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.Other.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR44 = decimal.Parse(elements[0].Value);
                    }


                    //PTR62
                    if (DataFactMapRPJAUSNonPrim.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.Net.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR62 = decimal.Parse(elements[0].Value);
                    }


                    //PTR69
                    if (DataFactMapRPJAUSNonPrim.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.PartnershipDistributionLessForeignIncome.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR69 = decimal.Parse(elements[0].Value);
                    }


                    //PTR70
                    if (DataFactMapRPJAUSNonPrim.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.TrustShareNetExcludeNetCapitalGainsAndForeignIncomeAndDistributionFranked.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR70 = decimal.Parse(elements[0].Value);
                    }


                    //PTR327
                    if (DataFactMapRPJAUSNonPrim.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Party.TrustType.Code", out elements) && !elements[0].IsNil)
                    {
                        // The trust type code is stored as text.
                        result.PTR327 = elements[0].Value;
                    }


                    //PTR72
                    if (DataFactMapRPJAUSNonPrim.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.DistributionDeductionsOther.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR72 = decimal.Parse(elements[0].Value);
                    }


                    //PTR322
                    if (DataFactMapRPJAUSNonPrim.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.TrustDistributionFranked.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR322 = decimal.Parse(elements[0].Value);
                    }


                    //PTR323
                    if (DataFactMapRPJAUSNonPrim.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.Deduction.TrustDistributionFranked.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR323 = decimal.Parse(elements[0].Value);
                    }

                } //for loop

            }

            #endregion


            #region "Processing of context RP JFOREIGN"
            IEnumerable<SBRContext> sbrRPJFOREIGNContexts = null;
            SBRContext sbrRPJFOREIGNContext = null;
            // Two dimensions: the reporting party and InternationalJurisdictionDimension ending
            // "}Foreign". The CFC groups below add a third dimension and are therefore excluded
            // here.
            sbrRPJFOREIGNContexts = (from c in contexts where c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && (c.Segment.ExplicitOrTypedDimensionDomains.Count == 2) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}InternationalJurisdictionDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Foreign")))) select c);
            Dictionary<string, IList<SBRElement>> DataFactMapRPJFOREIGN =  new Dictionary<string, IList<SBRElement>>();
            // Without a foreign context, the foreign income fields stay unset.
            if (sbrRPJFOREIGNContexts != null && sbrRPJFOREIGNContexts.Count() > 0)
            {
                sbrRPJFOREIGNContext = sbrRPJFOREIGNContexts.First();

                // Header values come from the first matching context.
                result.RPJFOREIGNId = sbrRPJFOREIGNContext.Id;
                result.RPJFOREIGNIdentifier = sbrRPJFOREIGNContext.EntityIdentifier;
                result.RPJFOREIGNIdentifierScheme = sbrRPJFOREIGNContext.EntityScheme;
                result.RPJFOREIGNCount = sbrRPJFOREIGNContexts.Count<SBRContext>();
                result.RPJFOREIGNExists = true;
                // One-based position of the first foreign context.
                result.RPJFOREIGNOccurrenceIndex = Array.IndexOf(contexts, sbrRPJFOREIGNContext) + 1;
                result.RPJFOREIGNLastOccurrenceIndex = Array.IndexOf(contexts, sbrRPJFOREIGNContexts.Last<SBRContext>()) + 1;
                // The TFN is copied only on an exact scheme match.
                if (result.RPJFOREIGNIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
                {
                    result.RPJFOREIGNIdentifierTFN = result.RPJFOREIGNIdentifier;
                }
                result.RPJFOREIGNStartDate = ((SBRDurationPeriod)sbrRPJFOREIGNContext.Period).DurationStartAsDateObject;
                result.RPJFOREIGNEndDate = ((SBRDurationPeriod)sbrRPJFOREIGNContext.Period).DurationEndAsDateObject;
                DataFactMapRPJFOREIGN = new Dictionary<string, IList<SBRElement>>();
                
                // Merges facts over all foreign contexts.
                for (int k=0;k < sbrRPJFOREIGNContexts.Count<SBRContext>();k++)
                {
                    sbrRPJFOREIGNContext = sbrRPJFOREIGNContexts.ElementAt(k);
                    IList<SBRElement> elementListFromFactMap = sbrDocument.ElementsByContextId[sbrRPJFOREIGNContext.Id];
                    if (elementListFromFactMap != null)
                    {
                        for (int i=0; i<elementListFromFactMap.Count<SBRElement>();i++ )
                        {
                            SBRElement elem = elementListFromFactMap[i];

                            if (elem!=null && !elem.IsInTuple)
                            {
                                if (DataFactMapRPJFOREIGN.ContainsKey("{" + elem.Namespace + "}" + elem.Name))
                                {
                                    DataFactMapRPJFOREIGN["{" + elem.Namespace + "}" + elem.Name].Add(elem);
                                }
                                else
                                {
                                    DataFactMapRPJFOREIGN.Add("{" + elem.Namespace + "}" + elem.Name, new List<SBRElement>() { elem });
                                }
                            }


                        }
                    }

                    //PTR102
                    if (DataFactMapRPJFOREIGN.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.InternationalDealings.AttributedForeignIncomeForeignTrustorControlledForeignCompanyorTransferorTrust.Indicator", out elements) && !elements[0].IsNil)
                    {
                        // The indicator is converted by ToBoolean.
                        result.PTR102 = this.ToBoolean(elements[0].Value);
                    }


                    //PTR104
                    if (DataFactMapRPJFOREIGN.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.Other.Amount", out elements) && !elements[0].IsNil)
                    {
                        // The foreign group's Income.Other amount, distinct from PTR43 and PTR44
                        // in the JAUS groups.
                        result.PTR104 = decimal.Parse(elements[0].Value);
                    }


                    //PTR105
                    if (DataFactMapRPJFOREIGN.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.Net.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR105 = decimal.Parse(elements[0].Value);
                    }


                    //PTR106
                    if (DataFactMapRPJFOREIGN.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.InternationalDealings.TaxOffset.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR106 = decimal.Parse(elements[0].Value);
                    }


                    //PTR107
                    if (DataFactMapRPJFOREIGN.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}IncomeTax.FrankingCredits.ReceivedFromNewZealandCompanies.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR107 = decimal.Parse(elements[0].Value);
                    }


                    //PTR137
                    if (DataFactMapRPJFOREIGN.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.Interest.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR137 = decimal.Parse(elements[0].Value);
                    }


                    //PTR138
                    if (DataFactMapRPJFOREIGN.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.Royalties.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR138 = decimal.Parse(elements[0].Value);
                    }

                } //for loop

            }

            #endregion


            #region "Processing of context RP TOFA"
            IEnumerable<SBRContext> sbrRPTOFAContexts = null;
            SBRContext sbrRPTOFAContext = null;
            // Two dimensions: the reporting party and FinancialArrangementTypeDimension ending
            // "}TOFA".
            sbrRPTOFAContexts = (from c in contexts where c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && (c.Segment.ExplicitOrTypedDimensionDomains.Count == 2) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}FinancialArrangementTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}TOFA")))) select c);
            Dictionary<string, IList<SBRElement>> DataFactMapRPTOFA =  new Dictionary<string, IList<SBRElement>>();
            // Without a match, PTR251 and PTR252 stay unset.
            if (sbrRPTOFAContexts != null && sbrRPTOFAContexts.Count() > 0)
            {
                sbrRPTOFAContext = sbrRPTOFAContexts.First();

                // Header values come from the first matching context.
                result.RPTOFAId = sbrRPTOFAContext.Id;
                result.RPTOFAIdentifier = sbrRPTOFAContext.EntityIdentifier;
                result.RPTOFAIdentifierScheme = sbrRPTOFAContext.EntityScheme;
                result.RPTOFACount = sbrRPTOFAContexts.Count<SBRContext>();
                result.RPTOFAExists = true;
                // One-based position of the first match.
                result.RPTOFAOccurrenceIndex = Array.IndexOf(contexts, sbrRPTOFAContext) + 1;
                result.RPTOFALastOccurrenceIndex = Array.IndexOf(contexts, sbrRPTOFAContexts.Last<SBRContext>()) + 1;
                // The TFN is copied only on an exact scheme match.
                if (result.RPTOFAIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
                {
                    result.RPTOFAIdentifierTFN = result.RPTOFAIdentifier;
                }
                result.RPTOFAStartDate = ((SBRDurationPeriod)sbrRPTOFAContext.Period).DurationStartAsDateObject;
                result.RPTOFAEndDate = ((SBRDurationPeriod)sbrRPTOFAContext.Period).DurationEndAsDateObject;
                DataFactMapRPTOFA = new Dictionary<string, IList<SBRElement>>();
                
                // Merges facts over the matching contexts.
                for (int k=0;k < sbrRPTOFAContexts.Count<SBRContext>();k++)
                {
                    sbrRPTOFAContext = sbrRPTOFAContexts.ElementAt(k);
                    IList<SBRElement> elementListFromFactMap = sbrDocument.ElementsByContextId[sbrRPTOFAContext.Id];
                    if (elementListFromFactMap != null)
                    {
                        for (int i=0; i<elementListFromFactMap.Count<SBRElement>();i++ )
                        {
                            SBRElement elem = elementListFromFactMap[i];

                            if (elem!=null && !elem.IsInTuple)
                            {
                                if (DataFactMapRPTOFA.ContainsKey("{" + elem.Namespace + "}" + elem.Name))
                                {
                                    DataFactMapRPTOFA["{" + elem.Namespace + "}" + elem.Name].Add(elem);
                                }
                                else
                                {
                                    DataFactMapRPTOFA.Add("{" + elem.Namespace + "}" + elem.Name, new List<SBRElement>() { elem });
                                }
                            }


                        }
                    }

                    //PTR251
                    if (DataFactMapRPTOFA.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.GainsTotal.Amount", out elements) && !elements[0].IsNil)
                    {
                        // Gains total, parsed with decimal.Parse.
                        result.PTR251 = decimal.Parse(elements[0].Value);
                    }


                    //PTR252
                    if (DataFactMapRPTOFA.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.LossesTotal.Amount", out elements) && !elements[0].IsNil)
                    {
                        // Losses total, parsed with decimal.Parse.
                        result.PTR252 = decimal.Parse(elements[0].Value);
                    }

                } //for loop

            }

            #endregion


            #region "Processing of context RP JFOREIGN CFC Unlisted Country"
            IEnumerable<SBRContext> sbrRPJFOREIGNCFCUnlistedCountryContexts = null;
            SBRContext sbrRPJFOREIGNCFCUnlistedCountryContext = null;
            // Three dimensions: the reporting party, the Foreign jurisdiction and
            // CountryOfResidencyCFCClassificationDimension ending "}UnlistedCountry".
            sbrRPJFOREIGNCFCUnlistedCountryContexts = (from c in contexts where c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && (c.Segment.ExplicitOrTypedDimensionDomains.Count == 3) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}InternationalJurisdictionDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Foreign")))) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}CountryOfResidencyCFCClassificationDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}UnlistedCountry")))) select c);
            Dictionary<string, IList<SBRElement>> DataFactMapRPJFOREIGNCFCUnlistedCountry =  new Dictionary<string, IList<SBRElement>>();
            // Without a match, PTR100 stays unset.
            if (sbrRPJFOREIGNCFCUnlistedCountryContexts != null && sbrRPJFOREIGNCFCUnlistedCountryContexts.Count() > 0)
            {
                sbrRPJFOREIGNCFCUnlistedCountryContext = sbrRPJFOREIGNCFCUnlistedCountryContexts.First();

                // Result fields for this group use the shorter CFCUC stem, not the variable's
                // name.
                result.RPJFOREIGNCFCUCId = sbrRPJFOREIGNCFCUnlistedCountryContext.Id;
                result.RPJFOREIGNCFCUCIdentifier = sbrRPJFOREIGNCFCUnlistedCountryContext.EntityIdentifier;
                result.RPJFOREIGNCFCUCIdentifierScheme = sbrRPJFOREIGNCFCUnlistedCountryContext.EntityScheme;
                result.RPJFOREIGNCFCUCCount = sbrRPJFOREIGNCFCUnlistedCountryContexts.Count<SBRContext>();
                result.RPJFOREIGNCFCUCExists = true;
                // One-based position of the first match.
                result.RPJFOREIGNCFCUCOccurrenceIndex = Array.IndexOf(contexts, sbrRPJFOREIGNCFCUnlistedCountryContext) + 1;
                result.RPJFOREIGNCFCUCLastOccurrenceIndex = Array.IndexOf(contexts, sbrRPJFOREIGNCFCUnlistedCountryContexts.Last<SBRContext>()) + 1;
                // The TFN is copied only on an exact scheme match.
                if (result.RPJFOREIGNCFCUCIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
                {
                    result.RPJFOREIGNCFCUCIdentifierTFN = result.RPJFOREIGNCFCUCIdentifier;
                }
                result.RPJFOREIGNCFCUCStartDate = ((SBRDurationPeriod)sbrRPJFOREIGNCFCUnlistedCountryContext.Period).DurationStartAsDateObject;
                result.RPJFOREIGNCFCUCEndDate = ((SBRDurationPeriod)sbrRPJFOREIGNCFCUnlistedCountryContext.Period).DurationEndAsDateObject;
                DataFactMapRPJFOREIGNCFCUnlistedCountry = new Dictionary<string, IList<SBRElement>>();
                
                // Merges facts over the matching contexts.
                for (int k=0;k < sbrRPJFOREIGNCFCUnlistedCountryContexts.Count<SBRContext>();k++)
                {
                    sbrRPJFOREIGNCFCUnlistedCountryContext = sbrRPJFOREIGNCFCUnlistedCountryContexts.ElementAt(k);
                    IList<SBRElement> elementListFromFactMap = sbrDocument.ElementsByContextId[sbrRPJFOREIGNCFCUnlistedCountryContext.Id];
                    if (elementListFromFactMap != null)
                    {
                        for (int i=0; i<elementListFromFactMap.Count<SBRElement>();i++ )
                        {
                            SBRElement elem = elementListFromFactMap[i];

                            if (elem!=null && !elem.IsInTuple)
                            {
                                if (DataFactMapRPJFOREIGNCFCUnlistedCountry.ContainsKey("{" + elem.Namespace + "}" + elem.Name))
                                {
                                    DataFactMapRPJFOREIGNCFCUnlistedCountry["{" + elem.Namespace + "}" + elem.Name].Add(elem);
                                }
                                else
                                {
                                    DataFactMapRPJFOREIGNCFCUnlistedCountry.Add("{" + elem.Namespace + "}" + elem.Name, new List<SBRElement>() { elem });
                                }
                            }


                        }
                    }

                    //PTR100
                    if (DataFactMapRPJFOREIGNCFCUnlistedCountry.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.InternationalDealings.Attributed.Amount", out elements) && !elements[0].IsNil)
                    {
                        // Attributed amount for this group. The same element in the listed-country
                        // group fills PTR98.
                        result.PTR100 = decimal.Parse(elements[0].Value);
                    }

                } //for loop

            }

            #endregion


            #region "Processing of context RP JFOREIGN CFC Listed Country"
            IEnumerable<SBRContext> sbrRPJFOREIGNCFCLCListedCountryContexts = null;
            SBRContext sbrRPJFOREIGNCFCLCListedCountryContext = null;
            // Like the unlisted group, but the classification domain must end in "}ListedCountry".
            // An "UnlistedCountry" domain does not end in that suffix, so the two groups do not
            // overlap.
            sbrRPJFOREIGNCFCLCListedCountryContexts = (from c in contexts where c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && (c.Segment.ExplicitOrTypedDimensionDomains.Count == 3) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}InternationalJurisdictionDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Foreign")))) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}CountryOfResidencyCFCClassificationDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ListedCountry")))) select c);
            Dictionary<string, IList<SBRElement>> DataFactMapRPJFOREIGNCFCLListedCountry =  new Dictionary<string, IList<SBRElement>>();
            // Without a match, PTR98 stays unset.
            if (sbrRPJFOREIGNCFCLCListedCountryContexts != null && sbrRPJFOREIGNCFCLCListedCountryContexts.Count() > 0)
            {
                sbrRPJFOREIGNCFCLCListedCountryContext = sbrRPJFOREIGNCFCLCListedCountryContexts.First();

                // Result fields use the CFCLC stem.
                result.RPJFOREIGNCFCLCId = sbrRPJFOREIGNCFCLCListedCountryContext.Id;
                result.RPJFOREIGNCFCLCIdentifier = sbrRPJFOREIGNCFCLCListedCountryContext.EntityIdentifier;
                result.RPJFOREIGNCFCLCIdentifierScheme = sbrRPJFOREIGNCFCLCListedCountryContext.EntityScheme;
                result.RPJFOREIGNCFCLCCount = sbrRPJFOREIGNCFCLCListedCountryContexts.Count<SBRContext>();
                result.RPJFOREIGNCFCLCExists = true;
                // One-based position of the first match.
                result.RPJFOREIGNCFCLCOccurrenceIndex = Array.IndexOf(contexts, sbrRPJFOREIGNCFCLCListedCountryContext) + 1;
                result.RPJFOREIGNCFCLCLastOccurrenceIndex = Array.IndexOf(contexts, sbrRPJFOREIGNCFCLCListedCountryContexts.Last<SBRContext>()) + 1;
                // The TFN is copied only on an exact scheme match.
                if (result.RPJFOREIGNCFCLCIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
                {
                    result.RPJFOREIGNCFCLCIdentifierTFN = result.RPJFOREIGNCFCLCIdentifier;
                }
                result.RPJFOREIGNCFCLCStartDate = ((SBRDurationPeriod)sbrRPJFOREIGNCFCLCListedCountryContext.Period).DurationStartAsDateObject;
                result.RPJFOREIGNCFCLCEndDate = ((SBRDurationPeriod)sbrRPJFOREIGNCFCLCListedCountryContext.Period).DurationEndAsDateObject;
                DataFactMapRPJFOREIGNCFCLListedCountry = new Dictionary<string, IList<SBRElement>>();
                
                // Merges facts over the matching contexts.
                for (int k=0;k < sbrRPJFOREIGNCFCLCListedCountryContexts.Count<SBRContext>();k++)
                {
                    sbrRPJFOREIGNCFCLCListedCountryContext = sbrRPJFOREIGNCFCLCListedCountryContexts.ElementAt(k);
                    IList<SBRElement> elementListFromFactMap = sbrDocument.ElementsByContextId[sbrRPJFOREIGNCFCLCListedCountryContext.Id];
                    if (elementListFromFactMap != null)
                    {
                        for (int i=0; i<elementListFromFactMap.Count<SBRElement>();i++ )
                        {
                            SBRElement elem = elementListFromFactMap[i];

                            if (elem!=null && !elem.IsInTuple)
                            {
                                if (DataFactMapRPJFOREIGNCFCLListedCountry.ContainsKey("{" + elem.Namespace + "}" + elem.Name))
                                {
                                    DataFactMapRPJFOREIGNCFCLListedCountry["{" + elem.Namespace + "}" + elem.Name].Add(elem);
                                }
                                else
                                {
                                    DataFactMapRPJFOREIGNCFCLListedCountry.Add("{" + elem.Namespace + "}" + elem.Name, new List<SBRElement>() { elem });
                                }
                            }


                        }
                    }

                    //PTR98
                    if (DataFactMapRPJFOREIGNCFCLListedCountry.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Income.InternationalDealings.Attributed.Amount", out elements) && !elements[0].IsNil)
                    {
                        // Attributed amount for listed countries, parsed with decimal.Parse.
                        result.PTR98 = decimal.Parse(elements[0].Value);
                    }

                } //for loop

            }

            #endregion


            #region "Processing of context RP ClosingInstant"
            IEnumerable<SBRContext> sbrRPClosingInstantContexts = null;
            SBRContext sbrRPClosingInstantContext = null;
            // Uses an instant period instead of a duration, with two dimensions: the reporting
            // party and OpeningAndClosingBalanceDimension ending "}Closing".
            sbrRPClosingInstantContexts = (from c in contexts where c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Instant && c.Segment != null && (c.Segment.ExplicitOrTypedDimensionDomains.Count == 2) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}OpeningAndClosingBalanceDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Closing")))) select c);
            Dictionary<string, IList<SBRElement>> DataFactMapRPClosingInstant =  new Dictionary<string, IList<SBRElement>>();
            // Without a closing context, the balance fields stay unset.
            if (sbrRPClosingInstantContexts != null && sbrRPClosingInstantContexts.Count() > 0)
            {
                sbrRPClosingInstantContext = sbrRPClosingInstantContexts.First();

                // Header values come from the first matching context.
                result.RPClosingInstantId = sbrRPClosingInstantContext.Id;
                result.RPClosingInstantIdentifier = sbrRPClosingInstantContext.EntityIdentifier;
                result.RPClosingInstantIdentifierScheme = sbrRPClosingInstantContext.EntityScheme;
                result.RPClosingInstantCount = sbrRPClosingInstantContexts.Count<SBRContext>();
                result.RPClosingInstantExists = true;
                // One-based position of the first match.
                result.RPClosingInstantOccurrenceIndex = Array.IndexOf(contexts, sbrRPClosingInstantContext) + 1;
                result.RPClosingInstantLastOccurrenceIndex = Array.IndexOf(contexts, sbrRPClosingInstantContexts.Last<SBRContext>()) + 1;
                // The TFN is copied only on an exact scheme match.
                if (result.RPClosingInstantIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
                {
                    result.RPClosingInstantIdentifierTFN = result.RPClosingInstantIdentifier;
                }
                // Instant contexts carry a single date, so this group records one InstantDate
                // instead of start and end dates. The cast holds because the query requires an
                // instant period.
                result.RPClosingInstantInstantDate = ((SBRInstantPeriod)sbrRPClosingInstantContext.Period).InstantAsDateObject;
                DataFactMapRPClosingInstant = new Dictionary<string, IList<SBRElement>>();
                
                // Merges facts over the closing contexts.
                for (int k=0;k < sbrRPClosingInstantContexts.Count<SBRContext>();k++)
                {
                    sbrRPClosingInstantContext = sbrRPClosingInstantContexts.ElementAt(k);
                    IList<SBRElement> elementListFromFactMap = sbrDocument.ElementsByContextId[sbrRPClosingInstantContext.Id];
                    if (elementListFromFactMap != null)
                    {
                        for (int i=0; i<elementListFromFactMap.Count<SBRElement>();i++ )
                        {
                            SBRElement elem = elementListFromFactMap[i];

                            if (elem!=null && !elem.IsInTuple)
                            {
                                if (DataFactMapRPClosingInstant.ContainsKey("{" + elem.Namespace + "}" + elem.Name))
                                {
                                    DataFactMapRPClosingInstant["{" + elem.Namespace + "}" + elem.Name].Add(elem);
                                }
                                else
                                {
                                    DataFactMapRPClosingInstant.Add("{" + elem.Namespace + "}" + elem.Name, new List<SBRElement>() { elem });
                                }
                            }


                        }
                    }

                    //PTR111
                    if (DataFactMapRPClosingInstant.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Assets.CurrentTotal.Amount", out elements) && !elements[0].IsNil)
                    {
                        // Closing balances, each the first fact under its key, parsed as decimal.
                        result.PTR111 = decimal.Parse(elements[0].Value);
                    }


                    //PTR112
                    if (DataFactMapRPClosingInstant.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Assets.Total.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR112 = decimal.Parse(elements[0].Value);
                    }


                    //PTR113
                    if (DataFactMapRPClosingInstant.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Liabilities.CurrentTotal.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR113 = decimal.Parse(elements[0].Value);
                    }


                    //PTR114
                    if (DataFactMapRPClosingInstant.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Liabilities.Total.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR114 = decimal.Parse(elements[0].Value);
                    }


                    //PTR123
                    if (DataFactMapRPClosingInstant.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Assets.Inventories.Total.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR123 = decimal.Parse(elements[0].Value);
                    }


                    //PTR124
                    if (DataFactMapRPClosingInstant.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Assets.Inventories.ValuationMethod.Code", out elements) && !elements[0].IsNil)
                    {
                        // The valuation method code is kept as text.
                        result.PTR124 = elements[0].Value;
                    }


                    //PTR125
                    if (DataFactMapRPClosingInstant.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Assets.TradeandReceivablesOther.Amount", out elements) && !elements[0].IsNil)
                    {
                        result.PTR125 = decimal.Parse(elements[0].Value);
                    }


                    //PTR126
                    if (DataFactMapRPClosingInstant.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Liabilities.TradeAndOtherPayablesTotal.Amount", out elements) && !elements[0].IsNil)
                    {
                        // The payables total is parsed with decimal.Parse.
                        result.PTR126 = decimal.Parse(elements[0].Value);
                    }

                } //for loop

            }

            #endregion


            #region "Processing of context RP OpeningInstant"
            IEnumerable<SBRContext> sbrRPOpeningInstantContexts = null;
            SBRContext sbrRPOpeningInstantContext = null;
            // Same as the closing group, but the domain must end in "}Opening".
            sbrRPOpeningInstantContexts = (from c in contexts where c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Instant && c.Segment != null && (c.Segment.ExplicitOrTypedDimensionDomains.Count == 2) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}OpeningAndClosingBalanceDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Opening")))) select c);
            Dictionary<string, IList<SBRElement>> DataFactMapRPOpeningInstant =  new Dictionary<string, IList<SBRElement>>();
            // Without an opening context, PTR121 stays unset.
            if (sbrRPOpeningInstantContexts != null && sbrRPOpeningInstantContexts.Count() > 0)
            {
                sbrRPOpeningInstantContext = sbrRPOpeningInstantContexts.First();

                // Header values come from the first matching context.
                result.RPOpeningInstantId = sbrRPOpeningInstantContext.Id;
                result.RPOpeningInstantIdentifier = sbrRPOpeningInstantContext.EntityIdentifier;
                result.RPOpeningInstantIdentifierScheme = sbrRPOpeningInstantContext.EntityScheme;
                result.RPOpeningInstantCount = sbrRPOpeningInstantContexts.Count<SBRContext>();
                result.RPOpeningInstantExists = true;
                // One-based position of the first match.
                result.RPOpeningInstantOccurrenceIndex = Array.IndexOf(contexts, sbrRPOpeningInstantContext) + 1;
                result.RPOpeningInstantLastOccurrenceIndex = Array.IndexOf(contexts, sbrRPOpeningInstantContexts.Last<SBRContext>()) + 1;
                // The TFN is copied only on an exact scheme match.
                if (result.RPOpeningInstantIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
                {
                    result.RPOpeningInstantIdentifierTFN = result.RPOpeningInstantIdentifier;
                }
                // A single instant date, cast from the instant period that the query requires.
                result.RPOpeningInstantInstantDate = ((SBRInstantPeriod)sbrRPOpeningInstantContext.Period).InstantAsDateObject;
                DataFactMapRPOpeningInstant = new Dictionary<string, IList<SBRElement>>();
                
                // Merges facts over the opening contexts.
                for (int k=0;k < sbrRPOpeningInstantContexts.Count<SBRContext>();k++)
                {
                    sbrRPOpeningInstantContext = sbrRPOpeningInstantContexts.ElementAt(k);
                    IList<SBRElement> elementListFromFactMap = sbrDocument.ElementsByContextId[sbrRPOpeningInstantContext.Id];
                    if (elementListFromFactMap != null)
                    {
                        for (int i=0; i<elementListFromFactMap.Count<SBRElement>();i++ )
                        {
                            SBRElement elem = elementListFromFactMap[i];

                            if (elem!=null && !elem.IsInTuple)
                            {
                                if (DataFactMapRPOpeningInstant.ContainsKey("{" + elem.Namespace + "}" + elem.Name))
                                {
                                    DataFactMapRPOpeningInstant["{" + elem.Namespace + "}" + elem.Name].Add(elem);
                                }
                                else
                                {
                                    DataFactMapRPOpeningInstant.Add("{" + elem.Namespace + "}" + elem.Name, new List<SBRElement>() { elem });
                                }
                            }


                        }
                    }

                    //PTR121
                    if (DataFactMapRPOpeningInstant.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Assets.Inventories.Total.Amount", out elements) && !elements[0].IsNil)
                    {
                        // Opening inventories total. The same element in the closing group fills
                        // PTR123.
                        result.PTR121 = decimal.Parse(elements[0].Value);
                    }

                } //for loop

            }

            #endregion


            #region "Processing of context RP LowCost"
            IEnumerable<SBRContext> sbrRPLowCostContexts = null;
            SBRContext sbrRPLowCostContext = null;
            // Two dimensions: the reporting party and SmallBusinessDepreciatingAssetTypeDimension
            // ending "}LowCost".
            sbrRPLowCostContexts = (from c in contexts where c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && (c.Segment.ExplicitOrTypedDimensionDomains.Count == 2) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}SmallBusinessDepreciatingAssetTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}LowCost")))) select c);
            Dictionary<string, IList<SBRElement>> DataFactMapRPLowCost =  new Dictionary<string, IList<SBRElement>>();
            // Without a match, PTR141 stays unset.
            if (sbrRPLowCostContexts != null && sbrRPLowCostContexts.Count() > 0)
            {
                sbrRPLowCostContext = sbrRPLowCostContexts.First();

                // Header values come from the first matching context.
                result.RPLowCostId = sbrRPLowCostContext.Id;
                result.RPLowCostIdentifier = sbrRPLowCostContext.EntityIdentifier;
                result.RPLowCostIdentifierScheme = sbrRPLowCostContext.EntityScheme;
                result.RPLowCostCount = sbrRPLowCostContexts.Count<SBRContext>();
                result.RPLowCostExists = true;
                // One-based position of the first match.
                result.RPLowCostOccurrenceIndex = Array.IndexOf(contexts, sbrRPLowCostContext) + 1;
                result.RPLowCostLastOccurrenceIndex = Array.IndexOf(contexts, sbrRPLowCostContexts.Last<SBRContext>()) + 1;
                // The TFN is copied only on an exact scheme match.
                if (result.RPLowCostIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
                {
                    result.RPLowCostIdentifierTFN = result.RPLowCostIdentifier;
                }
                result.RPLowCostStartDate = ((SBRDurationPeriod)sbrRPLowCostContext.Period).DurationStartAsDateObject;
                result.RPLowCostEndDate = ((SBRDurationPeriod)sbrRPLowCostContext.Period).DurationEndAsDateObject;
                DataFactMapRPLowCost = new Dictionary<string, IList<SBRElement>>();
                
                // Merges facts over the matching contexts.
                for (int k=0;k < sbrRPLowCostContexts.Count<SBRContext>();k++)
                {
                    sbrRPLowCostContext = sbrRPLowCostContexts.ElementAt(k);
                    IList<SBRElement> elementListFromFactMap = sbrDocument.ElementsByContextId[sbrRPLowCostContext.Id];
                    if (elementListFromFactMap != null)
                    {
                        for (int i=0; i<elementListFromFactMap.Count<SBRElement>();i++ )
                        {
                            SBRElement elem = elementListFromFactMap[i];

                            if (elem!=null && !elem.IsInTuple)
                            {
                                if (DataFactMapRPLowCost.ContainsKey("{" + elem.Namespace + "}" + elem.Name))
                                {
                                    DataFactMapRPLowCost["{" + elem.Namespace + "}" + elem.Name].Add(elem);
                                }
                                else
                                {
                                    DataFactMapRPLowCost.Add("{" + elem.Namespace + "}" + elem.Name, new List<SBRElement>() { elem });
                                }
                            }


                        }
                    }

                    //PTR141
                    if (DataFactMapRPLowCost.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.DepreciatingAssets.SmallBusinessEntity.Amount", out elements) && !elements[0].IsNil)
                    {
                        // Same element name as PTR142. Facts in LowCost contexts are routed here.
                        result.PTR141 = decimal.Parse(elements[0].Value);
                    }

                } //for loop

            }

            #endregion


            #region "Processing of context RP GeneralPool"
            IEnumerable<SBRContext> sbrRPGeneralPoolContexts = null;
            SBRContext sbrRPGeneralPoolContext = null;
            // The same dimension as LowCost, but the domain must end in "}GeneralPool".
            sbrRPGeneralPoolContexts = (from c in contexts where c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && (c.Segment.ExplicitOrTypedDimensionDomains.Count == 2) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}SmallBusinessDepreciatingAssetTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}GeneralPool")))) select c);
            Dictionary<string, IList<SBRElement>> DataFactMapRPGeneralPool =  new Dictionary<string, IList<SBRElement>>();
            // Without a match, PTR142 stays unset.
            if (sbrRPGeneralPoolContexts != null && sbrRPGeneralPoolContexts.Count() > 0)
            {
                sbrRPGeneralPoolContext = sbrRPGeneralPoolContexts.First();

                // Header values come from the first matching context.
                result.RPGeneralPoolId = sbrRPGeneralPoolContext.Id;
                result.RPGeneralPoolIdentifier = sbrRPGeneralPoolContext.EntityIdentifier;
                result.RPGeneralPoolIdentifierScheme = sbrRPGeneralPoolContext.EntityScheme;
                result.RPGeneralPoolCount = sbrRPGeneralPoolContexts.Count<SBRContext>();
                result.RPGeneralPoolExists = true;
                // One-based position of the first match.
                result.RPGeneralPoolOccurrenceIndex = Array.IndexOf(contexts, sbrRPGeneralPoolContext) + 1;
                result.RPGeneralPoolLastOccurrenceIndex = Array.IndexOf(contexts, sbrRPGeneralPoolContexts.Last<SBRContext>()) + 1;
                // The TFN is copied only on an exact scheme match.
                if (result.RPGeneralPoolIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
                {
                    result.RPGeneralPoolIdentifierTFN = result.RPGeneralPoolIdentifier;
                }
                result.RPGeneralPoolStartDate = ((SBRDurationPeriod)sbrRPGeneralPoolContext.Period).DurationStartAsDateObject;
                result.RPGeneralPoolEndDate = ((SBRDurationPeriod)sbrRPGeneralPoolContext.Period).DurationEndAsDateObject;
                DataFactMapRPGeneralPool = new Dictionary<string, IList<SBRElement>>();
                
                // Merges facts over the matching contexts.
                for (int k=0;k < sbrRPGeneralPoolContexts.Count<SBRContext>();k++)
                {
                    sbrRPGeneralPoolContext = sbrRPGeneralPoolContexts.ElementAt(k);
                    IList<SBRElement> elementListFromFactMap = sbrDocument.ElementsByContextId[sbrRPGeneralPoolContext.Id];
                    if (elementListFromFactMap != null)
                    {
                        for (int i=0; i<elementListFromFactMap.Count<SBRElement>();i++ )
                        {
                            SBRElement elem = elementListFromFactMap[i];

                            if (elem!=null && !elem.IsInTuple)
                            {
                                if (DataFactMapRPGeneralPool.ContainsKey("{" + elem.Namespace + "}" + elem.Name))
                                {
                                    DataFactMapRPGeneralPool["{" + elem.Namespace + "}" + elem.Name].Add(elem);
                                }
                                else
                                {
                                    DataFactMapRPGeneralPool.Add("{" + elem.Namespace + "}" + elem.Name, new List<SBRElement>() { elem });
                                }
                            }


                        }
                    }

                    //PTR142
                    if (DataFactMapRPGeneralPool.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Expense.DepreciatingAssets.SmallBusinessEntity.Amount", out elements) && !elements[0].IsNil)
                    {
                        // General pool amount, parsed with decimal.Parse from this group's own
                        // map.
                        result.PTR142 = decimal.Parse(elements[0].Value);
                    }

                } //for loop

            }

            #endregion

            // Returns whatever was found. errors was filled through the out parameter as each part
            // was read.
            return result;
        }

    }
}
