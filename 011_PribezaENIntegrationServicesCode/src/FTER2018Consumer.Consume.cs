/*
 * Maps a parsed SBR XBRL instance onto a flat FTER2018 result object and, when asked, collects
 * validation messages along the way. Consume first picks the contexts whose single explicit
 * ReportPartyTypeDimension member ends in Intermediary, then those ending in ReportingParty. For
 * each party it records the identifier, scheme, period and 1-based context positions, and gathers
 * that party's non-tuple facts into a map keyed by "{namespace}name". Tuple groups are read from
 * the document's populated-element map, narrowed by child code values and by context, and copied
 * into results or into nested child objects. When validationMode is true, the partial class's
 * Validate methods run after each group is read and append to errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFTER
{
    /// <summary>
    /// Data consumer for {http://www.sbr.gov.au/pribeza/fter}FTER version 2018-02.
    /// </summary>
    public partial class FTER2018Consumer
    {
        /// <summary>
        /// Consumes an SBR document for {http://www.sbr.gov.au/pribeza/fter}FTER version 2018-02.
        /// </summary>
        /// <param name="sbrDocument">The SBR document being consumed.</param>
        /// <param name="validationMode">true if executing in validation mode, otherwise false.</param>
        /// <param name="errors">When in validation mode, any validation error messages encountered are added to this List.</param>
        /// <returns>A new {http://www.sbr.gov.au/pribeza/fter}FTER 2018-02 object.</returns>
        public FTER2018
            Consume(
                Au.Gov.Sbr.Xbrl.Document.SBRDocument sbrDocument,
                bool validationMode,
                out List<DataContracts.ProcessMessageDocument> errors)
        {
            // A fresh result object is made per call. Any property whose source fact is absent,
            // nil or filtered out keeps the type's default value.
            FTER2018 results = new FTER2018();
            // This is assigned before any branching, so the out parameter is always set and
            // non-null. That holds even when validationMode is false and nothing is added to it.
            errors = new List<DataContracts.ProcessMessageDocument>();

            // This is an array snapshot of the contexts, in the order ContextsMap.Values yields
            // them. The 1-based context occurrence indexes computed later are positions in this
            // array, so any change to its order changes every reported index.
            Au.Gov.Sbr.Xbrl.Metadata.SBRContext[] contextsDocOrder = sbrDocument.ContextsMap.Values.ToArray();
            // Falls back to an empty dictionary when the document has no populated child elements.
            // Every later TryGetValue on this map then simply misses instead of dereferencing
            // null.
            IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

            if (validationMode)
            {
                // Runs before any field is read and is handed the whole document. Any messages it
                // adds therefore come ahead of those from the per-group validators called later.
                ValidateUnsupportedRules(sbrDocument, populatedElementsMap, contextsDocOrder, errors);
            }

            // One out-variable is shared by every TryGetValue below, and each lookup overwrites
            // it. Its value must be used right after the call that set it, never carried across
            // lookups.
            Au.Gov.Sbr.Xbrl.Metadata.SBRElement element = null;
            // Receives the list of same-QName facts from the per-party flat maps. Only elements[0]
            // is ever read from it.
            IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> elements;

            IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> sbrINTContexts = null;
            Au.Gov.Sbr.Xbrl.Metadata.SBRContext sbrINTContext = null;
            // A deferred LINQ query. A context qualifies only with a Duration period and a segment
            // of exactly one dimension, which must be explicit, end in }ReportPartyTypeDimension
            // and have a domain ending in }Intermediary. Matching the suffix after the closing
            // brace accepts any namespace. The cast to SBRExplicitDimensionDomain runs only after
            // the Explicit test passes, because && short-circuits. Each Count(), First(), Last()
            // or ElementAt() below re-runs this filter over the array.
            sbrINTContexts = contextsDocOrder.Where(c =>
                c.Period != null &&
                c.Period.PeriodType == SBRPeriod_PeriodType.Duration &&
                c.Segment != null &&
                c.Segment.ExplicitOrTypedDimensionDomains.Count == 1 &&
                c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit &&
                    dd.Dimension.EndsWith("}ReportPartyTypeDimension") &&
                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Intermediary"))
                    );

            // Created up front so the map exists even when no INT context matches; in that case no
            // INT facts are ever added to it.
            Dictionary<string, IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>> elementsINTByQName = new Dictionary<string,IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
            // Count() > 0 gates the whole INT section. With no matching context, every INT
            // property, including INTExists, keeps its default.
            if (sbrINTContexts != null && sbrINTContexts.Count() > 0)
            {
                // Set the context values
                sbrINTContext = sbrINTContexts.First();
                // The Id, identifier and scheme come from the first matching context only, even
                // when several contexts pass the filter.
                results.INTId = sbrINTContext.Id;
                results.INTIdentifier = sbrINTContext.EntityIdentifier;
                results.INTIdentifierScheme = sbrINTContext.EntityScheme;
                // Counts how many contexts passed the filter. For contexts [A, INT1, B, INT2] it
                // stores 2.
                results.INTCount = sbrINTContexts.Count();
                results.INTExists = true;
                // Positions are 1-based. For the array [A, INT1, B, INT2], the first match has
                // IndexOf 1, stored as 2. The next statement, using the last match, gets 3 and
                // stores 4.
                results.INTOccurrenceIndex = Array.IndexOf(contextsDocOrder, sbrINTContext) + 1;
                results.INTLastOccurrenceIndex = Array.IndexOf(contextsDocOrder, sbrINTContexts.Last()) + 1;

                // INTIdentifierABN is set only when the scheme string equals this exact URI,
                // compared ordinally and case-sensitively. Any other scheme leaves it at its
                // default, while INTIdentifier still holds the raw value.
                if (results.INTIdentifierScheme == "http://www.pribeza.gov.au/abn")
                {
                    results.INTIdentifierABN = results.INTIdentifier;
                }
                // The cast relies on the context filter having admitted only Duration period
                // types. Start and end dates are taken from the first matching context, not from
                // later ones.
                results.INTStartDate = ((SBRDurationPeriod)sbrINTContext.Period).DurationStartAsDateObject;
                results.INTEndDate = ((SBRDurationPeriod)sbrINTContext.Period).DurationEndAsDateObject;

                elementsINTByQName = new Dictionary<string, IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();

                // Retrieve the elements for this entity
                for (int i1 = 0; i1 < sbrINTContexts.Count(); i1++)
                {
                    // ElementAt re-runs the deferred context filter and walks to position i1 on
                    // every pass. Iteration order is the order of the contexts array.
                    sbrINTContext = sbrINTContexts.ElementAt(i1);
                    // Fetches the facts recorded against this context's Id. A stored null list is
                    // skipped by the test that follows.
                    IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> elementList = sbrDocument.ElementsByContextId[sbrINTContext.Id];
                    if (elementList != null)
                    {
                        // For an IList, the LINQ Count extension returns the list's own Count, so
                        // this bound is the list length.
                        for (int i2 = 0; i2 < elementList.Count<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>(); i2++)
                        {
                            var item = elementList[i2];
                            // Null entries and facts flagged IsInTuple are skipped, so only
                            // standalone facts reach the QName map. Grouped values are read later
                            // through the occurrence collections of populatedElementsMap and their
                            // child maps.
                            if (item != null && !item.IsInTuple)
                            {
                                // Keys take the form "{namespace}name". Facts with the same key
                                // from several INT contexts are appended in context order, then
                                // list order. As a result, elements[0] read later is the earliest
                                // such fact.
                                if (elementsINTByQName.ContainsKey("{" + item.Namespace + "}" + item.Name))
                                {
                                    elementsINTByQName["{" + item.Namespace + "}" + item.Name].Add(item);
                                }
                                else
                                {
                                    elementsINTByQName.Add("{" + item.Namespace + "}" + item.Name, new List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> { item });
                                }
                            }
                        }
                    }

                    // Nillable entity has no child elements
                    // Collection exists
                    IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> Declaration;
                    // Declaration is looked up document-wide in populatedElementsMap, not per
                    // context. The INT-context restriction is applied afterwards, inside the group
                    // filter.
                    if (populatedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration", out element))
                    {
                        Declaration = element.Occurrences;
                    }
                    else
                    {
                        Declaration = null;
                    }
                    // Finding the key is enough to set the Exists flag and the raw occurrence
                    // count. That happens even when none of the occurrences passes the filter
                    // below.
                    if (Declaration != null)
                    {
                        results.DeclarationCollectionExists = true;
                        results.DeclarationCollectionCount = Declaration.Count();
                        // Keeps occurrences with a child whose local name is
                        // Declaration.StatementType.Code, whose value is TrueAndCorrect, and whose
                        // context is one of the INT contexts. Child names are compared without
                        // their namespace. Declarations with any other statement type are ignored
                        // for this slot.
                        IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> DeclarationGroup = Declaration
                            .Where(ce =>
                                        ce.ChildElements != null &&
                                        ce.ChildElements.Any(te => te.Name == "Declaration.StatementType.Code" && te.Value == "TrueAndCorrect" &&
                                        sbrINTContexts.Contains(te.Context)));

                        //complex entity has child elements
                        if (DeclarationGroup != null && DeclarationGroup.Count() > 0)
                        {
                            // Only the first matching occurrence supplies field values. Later
                            // matches affect just the count and last-index properties.
                            var entity = DeclarationGroup.ElementAt(0);
                            // A null child map is replaced by an empty one, so every field read
                            // below simply misses rather than failing.
                            IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap = entity.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

                            // Collection exists
                            results.DeclarationCollection_TrueAndCorrect_INTExists = true;
                            // Counts only the TrueAndCorrect matches in INT contexts, unlike
                            // DeclarationCollectionCount above, which counts every Declaration
                            // occurrence.
                            results.DeclarationCollection_TrueAndCorrect_INTCount = DeclarationGroup.Count();
                            // Stored 1-based: an element OccurrenceIndex of 0 is reported as 1.
                            results.DeclarationCollection_TrueAndCorrect_INTOccurrenceIndex = entity.OccurrenceIndex + 1;
                            // Last() re-evaluates the filter. With matches at OccurrenceIndex 0, 2
                            // and 5, this stores 6 while the first-index property holds 1.
                            results.DeclarationCollection_TrueAndCorrect_INTLastOccurrenceIndex = DeclarationGroup.Last().OccurrenceIndex + 1;

                            // Each field is copied only when its child is present and not nil. A
                            // nil child leaves the property at its default instead of storing its
                            // text.
                            if (childElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.StatementType.Code", out element) && !element.IsNil)
                                results.FTER159 = element.Value;
                            // The indicator text is converted through ToBoolean, which is defined
                            // elsewhere in this partial class.
                            if (childElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.StatementAccepted.Indicator", out element) && !element.IsNil)
                                results.FTER160 = ToBoolean(element.Value);
                            if (childElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.Statement.Text", out element) && !element.IsNil)
                                results.FTER161 = element.Value;
                            // DateTime.Parse reads with the current culture and throws
                            // FormatException on text it cannot interpret. There is no catch here,
                            // so the exception leaves Consume.
                            if (childElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.Signature.Date", out element) && !element.IsNil)
                                results.FTER162 = DateTime.Parse(element.Value);
                            if (childElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.SignatoryIdentifier.Text", out element) && !element.IsNil)
                                results.FTER163 = element.Value;

                            // Nillable entity has no child elements
                            // Collection exists
                            IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> PersonUnstructuredName;
                            // Looked up in the selected declaration's own child map. This name
                            // block is therefore nested under that TrueAndCorrect declaration, not
                            // taken from the document root.
                            if (childElementMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonUnstructuredName", out element))
                            {
                                PersonUnstructuredName = element.Occurrences;
                            }
                            else
                            {
                                PersonUnstructuredName = null;
                            }
                            if (PersonUnstructuredName != null)
                            {
                                // The flag and raw count describe every name occurrence under this
                                // declaration, before the usage-code filter.
                                results.Declaration_PersonUnstructuredNameCollectionExists = true;
                                results.Declaration_PersonUnstructuredNameCollectionCount = PersonUnstructuredName.Count();
                                // Selects name entries whose PersonUnstructuredName.Usage.Code is
                                // DeclarationSignatory in an INT context. A Contact entry under
                                // the same declaration is not picked here.
                                IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> PersonUnstructuredNameGroup = PersonUnstructuredName
                                    .Where(ce =>
                                                ce.ChildElements != null &&
                                                ce.ChildElements.Any(te => te.Name == "PersonUnstructuredName.Usage.Code" && te.Value == "DeclarationSignatory" &&
                                                sbrINTContexts.Contains(te.Context)));

                                //complex entity has child elements
                                if (PersonUnstructuredNameGroup != null && PersonUnstructuredNameGroup.Count() > 0)
                                {
                                    // As with the declaration, only the first matching signatory
                                    // name supplies FTER164 and FTER165.
                                    var entity1 = PersonUnstructuredNameGroup.ElementAt(0);
                                    IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap1 = entity1.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

                                    // Collection exists
                                    results.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTExists = true;
                                    results.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTCount = PersonUnstructuredNameGroup.Count();
                                    results.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTOccurrenceIndex = entity1.OccurrenceIndex + 1;
                                    results.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTLastOccurrenceIndex = PersonUnstructuredNameGroup.Last().OccurrenceIndex + 1;

                                    if (childElementMap1.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonUnstructuredName.Usage.Code", out element) && !element.IsNil)
                                        results.FTER164 = element.Value;
                                    if (childElementMap1.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonUnstructuredName.FullName.Text", out element) && !element.IsNil)
                                        results.FTER165 = element.Value;
                                }

                            }

                            if (validationMode)
                            {
                                // Called whether or not the name collection was found, so the
                                // validator receives null when the key is missing. The call is
                                // reached only when a TrueAndCorrect declaration matched.
                                ValidateINTDeclaration_PersonUnstructuredNameCollection(errors, PersonUnstructuredName, sbrINTContexts, results);
                            }

                        }

                    }


                    if (validationMode)
                    {
                        // Runs once for every INT context pass, possibly with Declaration null.
                        // Messages from the nested signatory validator are therefore appended
                        // before these declaration-level ones.
                        ValidateINTDeclarationCollection(errors, Declaration, sbrINTContexts, results);
                    }

                    #region FTER2 = Identifiers.TaxAgentNumber.Identifier
                    // Reads from the flat QName map as filled for the contexts processed so far.
                    // Only the first fact counts: if it is nil, FTER2 stays unset even when a
                    // later duplicate has a value.
                    if (elementsINTByQName.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Identifiers.TaxAgentNumber.Identifier", out elements) && !elements[0].IsNil)
                        results.FTER2 = elements[0].Value;
                    #endregion

                    // Nillable entity has no child elements
                    // Collection exists
                    IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> PersonUnstructuredName1;
                    // A separate lookup of PersonUnstructuredName from the document root. It is
                    // distinct from the declaration-nested lookup above, which read the
                    // declaration's own child map.
                    if (populatedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonUnstructuredName", out element))
                    {
                        PersonUnstructuredName1 = element.Occurrences;
                    }
                    else
                    {
                        PersonUnstructuredName1 = null;
                    }
                    if (PersonUnstructuredName1 != null)
                    {
                        results.PersonUnstructuredNameCollectionExists = true;
                        results.PersonUnstructuredNameCollectionCount = PersonUnstructuredName1.Count();
                        // Picks name entries with usage code Contact in an INT context. Their
                        // values go to FTER156 and FTER82 rather than to the signatory fields.
                        IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> PersonUnstructuredNameGroup1 = PersonUnstructuredName1
                            .Where(ce =>
                                        ce.ChildElements != null &&
                                        ce.ChildElements.Any(te => te.Name == "PersonUnstructuredName.Usage.Code" && te.Value == "Contact" &&
                                        sbrINTContexts.Contains(te.Context)));

                        //complex entity has child elements
                        if (PersonUnstructuredNameGroup1 != null && PersonUnstructuredNameGroup1.Count() > 0)
                        {
                            var entity2 = PersonUnstructuredNameGroup1.ElementAt(0);
                            IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap2 = entity2.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

                            // Collection exists
                            results.PersonUnstructuredNameCollection_Contact_INTExists = true;
                            results.PersonUnstructuredNameCollection_Contact_INTCount = PersonUnstructuredNameGroup1.Count();
                            results.PersonUnstructuredNameCollection_Contact_INTOccurrenceIndex = entity2.OccurrenceIndex + 1;
                            results.PersonUnstructuredNameCollection_Contact_INTLastOccurrenceIndex = PersonUnstructuredNameGroup1.Last().OccurrenceIndex + 1;

                            if (childElementMap2.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonUnstructuredName.Usage.Code", out element) && !element.IsNil)
                                results.FTER156 = element.Value;
                            if (childElementMap2.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonUnstructuredName.FullName.Text", out element) && !element.IsNil)
                                results.FTER82 = element.Value;
                        }

                    }

                    if (validationMode)
                    {
                        // Receives the root-level name occurrences or null, not just the Contact
                        // subset, after the Contact fields have been written to results.
                        ValidateINTPersonUnstructuredNameCollection(errors, PersonUnstructuredName1, sbrINTContexts, results);
                    }

                    // Nillable entity has no child elements
                    // Collection exists
                    IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> ElectronicContactTelephone;
                    // Telephone entries are looked up document-wide and narrowed afterwards by
                    // usage code and INT context.
                    if (populatedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}ElectronicContactTelephone", out element))
                    {
                        ElectronicContactTelephone = element.Occurrences;
                    }
                    else
                    {
                        ElectronicContactTelephone = null;
                    }
                    if (ElectronicContactTelephone != null)
                    {
                        results.ElectronicContactTelephoneCollectionExists = true;
                        results.ElectronicContactTelephoneCollectionCount = ElectronicContactTelephone.Count();
                        // The usage code is compared as the exact string "03", so text such as "3"
                        // or " 03" does not match.
                        IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> ElectronicContactTelephoneGroup03 = ElectronicContactTelephone
                            .Where(ce =>
                                        ce.ChildElements != null &&
                                        ce.ChildElements.Any(te => te.Name == "ElectronicContact.Telephone.Usage.Code" && te.Value == "03" &&
                                        sbrINTContexts.Contains(te.Context)));

                        //complex entity has child elements
                        if (ElectronicContactTelephoneGroup03 != null && ElectronicContactTelephoneGroup03.Count() > 0)
                        {
                            var entity3 = ElectronicContactTelephoneGroup03.ElementAt(0);
                            IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap3 = entity3.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

                            // Collection exists
                            results.ElectronicContactTelephoneCollection_03_INTExists = true;
                            results.ElectronicContactTelephoneCollection_03_INTCount = ElectronicContactTelephoneGroup03.Count();
                            results.ElectronicContactTelephoneCollection_03_INTOccurrenceIndex = entity3.OccurrenceIndex + 1;
                            results.ElectronicContactTelephoneCollection_03_INTLastOccurrenceIndex = ElectronicContactTelephoneGroup03.Last().OccurrenceIndex + 1;

                            // All four telephone parts are copied as text, with no numeric
                            // conversion, so leading zeros are kept.
                            if (childElementMap3.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}ElectronicContact.Telephone.Usage.Code", out element) && !element.IsNil)
                                results.FTER157 = element.Value;
                            if (childElementMap3.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}ElectronicContact.Telephone.ServiceLine.Code", out element) && !element.IsNil)
                                results.FTER158 = element.Value;
                            if (childElementMap3.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}ElectronicContact.Telephone.Area.Code", out element) && !element.IsNil)
                                results.FTER83 = element.Value;
                            if (childElementMap3.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}ElectronicContact.Telephone.Minimal.Number", out element) && !element.IsNil)
                                results.FTER84 = element.Value;
                        }

                    }

                    if (validationMode)
                    {
                        // Receives the unfiltered telephone occurrences or null, together with
                        // results already holding the 03 fields.
                        ValidateINTElectronicContactTelephoneCollection(errors, ElectronicContactTelephone, sbrINTContexts, results);
                    }

                }
            }
            IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> sbrRPContexts = null;
            Au.Gov.Sbr.Xbrl.Metadata.SBRContext sbrRPContext = null;
            // Same shape as the INT filter, except the single ReportPartyTypeDimension member must
            // end in }ReportingParty. A context carrying two dimensions fails the Count == 1 test
            // and is excluded from both party filters.
            sbrRPContexts = contextsDocOrder.Where(c =>
                c.Period != null &&
                c.Period.PeriodType == SBRPeriod_PeriodType.Duration &&
                c.Segment != null &&
                c.Segment.ExplicitOrTypedDimensionDomains.Count == 1 &&
                c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit &&
                    dd.Dimension.EndsWith("}ReportPartyTypeDimension") &&
                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty"))
                    );

            Dictionary<string, IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>> elementsRPByQName = new Dictionary<string, IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
            // Gates the RP section. It does not depend on the INT section, so a document with only
            // RP contexts still fills every RP field.
            if (sbrRPContexts != null && sbrRPContexts.Count() > 0)
            {
                // Set the context values
                sbrRPContext = sbrRPContexts.First();
                results.RPId = sbrRPContext.Id;
                results.RPIdentifier = sbrRPContext.EntityIdentifier;
                results.RPIdentifierScheme = sbrRPContext.EntityScheme;
                results.RPCount = sbrRPContexts.Count();
                results.RPExists = true;
                // Computed as for INT: the position in the shared contexts array plus one. INT and
                // RP indexes therefore count in the same sequence.
                results.RPOccurrenceIndex = Array.IndexOf(contextsDocOrder, sbrRPContext) + 1;
                results.RPLastOccurrenceIndex = Array.IndexOf(contextsDocOrder, sbrRPContexts.Last()) + 1;

                // RPIdentifierTFN is copied only for this exact scheme string. RPIdentifier itself
                // is kept whatever the scheme.
                if (results.RPIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                {
                    results.RPIdentifierTFN = results.RPIdentifier;
                }
                // As with INT, the dates come from the first RP context, and the cast relies on
                // the Duration test in the filter.
                results.RPStartDate = ((SBRDurationPeriod)sbrRPContext.Period).DurationStartAsDateObject;
                results.RPEndDate = ((SBRDurationPeriod)sbrRPContext.Period).DurationEndAsDateObject;

                elementsRPByQName = new Dictionary<string, IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();

                // Retrieve the elements for this entity
                for (int i2 = 0; i2 < sbrRPContexts.Count(); i2++)
                {
                    // Everything from here to the end of the loop body runs once per RP context.
                    // It reads the flat map as filled by this and the earlier RP contexts.
                    sbrRPContext = sbrRPContexts.ElementAt(i2);
                    // Facts are fetched by this RP context's Id. The same tuple and null
                    // exclusions as in the INT loop apply before the map is filled.
                    IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> elementList = sbrDocument.ElementsByContextId[sbrRPContext.Id];
                    if (elementList != null)
                    {
                        for (int i3 = 0; i3 < elementList.Count<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>(); i3++)
                        {
                            var item = elementList[i3];
                            if (item != null && !item.IsInTuple)
                            {
                                // As in the INT map, duplicates are appended in context order.
                                // elements[0] in each lookup below is therefore the earliest fact
                                // with that QName.
                                if (elementsRPByQName.ContainsKey("{" + item.Namespace + "}" + item.Name))
                                {
                                    elementsRPByQName["{" + item.Namespace + "}" + item.Name].Add(item);
                                }
                                else
                                {
                                    elementsRPByQName.Add("{" + item.Namespace + "}" + item.Name, new List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> { item });
                                }
                            }
                        }
                    }

                    #region FTER3 = RP.Identifier
                    // FTER3 copies the identifier taken from the first RP context's entity; it is
                    // not read from any fact.
                    results.FTER3 = results.RPIdentifier;
                    #endregion
                    #region FTER170 = Identifiers.AustralianBusinessNumber.Identifier
                    // Only the first fact is used. If two RP contexts each report this identifier,
                    // the earlier context's value wins, because facts were appended in context
                    // order.
                    if (elementsRPByQName.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Identifiers.AustralianBusinessNumber.Identifier", out elements) && !elements[0].IsNil)
                        results.FTER170 = elements[0].Value;
                    #endregion
                    #region FTER1 = Lodgment.PeriodYear.Year
                    // Int32.Parse throws FormatException on non-integer text and OverflowException
                    // beyond Int32 range. Either exception leaves Consume.
                    if (elementsRPByQName.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Lodgment.PeriodYear.Year", out elements) && !elements[0].IsNil)
                        results.FTER1 = Int32.Parse(elements[0].Value);
                    #endregion
                    #region FTER95 = Elections.FamilyTrustElectionRevocation.Code
                    if (elementsRPByQName.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Elections.FamilyTrustElectionRevocation.Code", out elements) && !elements[0].IsNil)
                        results.FTER95 = elements[0].Value;
                    #endregion
                    #region FTER85 = Report.CompletionHours.Number
                    // Decimal.Parse uses the current culture, so the decimal separator it accepts
                    // depends on the host's settings.
                    if (elementsRPByQName.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Report.CompletionHours.Number", out elements) && !elements[0].IsNil)
                        results.FTER85 = Decimal.Parse(elements[0].Value);
                    #endregion

                    // Nillable entity has no child elements
                    // Collection exists
                    IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> OrganisationNameDetails;
                    // Fetched once here and reused later for the MN/P name group, so both name
                    // groups draw on the same occurrences.
                    if (populatedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails", out element))
                    {
                        OrganisationNameDetails = element.Occurrences;
                    }
                    else
                    {
                        OrganisationNameDetails = null;
                    }
                    if (OrganisationNameDetails != null)
                    {
                        results.OrganisationNameDetailsCollectionExists = true;
                        results.OrganisationNameDetailsCollectionCount = OrganisationNameDetails.Count();
                        // An occurrence qualifies when one child has OrganisationalNameType.Code
                        // MN and one child has Currency.Code C with a context among the RP
                        // contexts. The context test is attached to the currency child's
                        // predicate.
                        IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> OrganisationNameDetailsGroup = OrganisationNameDetails
                            .Where(ce =>
                                        ce.ChildElements != null &&
                                        ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" && te.Value == "MN") &&
                                        ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.Currency.Code" && te.Value == "C" &&
                                        sbrRPContexts.Contains(te.Context)));

                        //complex entity has child elements
                        if (OrganisationNameDetailsGroup != null && OrganisationNameDetailsGroup.Count() > 0)
                        {
                            // The first MN/C occurrence supplies the name fields, and its child
                            // map is read as below.
                            var entity4 = OrganisationNameDetailsGroup.ElementAt(0);
                            IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap4 = entity4.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

                            // Collection exists
                            results.OrganisationNameDetailsCollection_MN_C_RPExists = true;
                            results.OrganisationNameDetailsCollection_MN_C_RPCount = OrganisationNameDetailsGroup.Count();
                            results.OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = entity4.OccurrenceIndex + 1;
                            results.OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = OrganisationNameDetailsGroup.Last().OccurrenceIndex + 1;

                            // FTER103 and FTER102 take the type and currency code children of the
                            // selected occurrence, and FTER4 takes its name text.
                            if (childElementMap4.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.OrganisationalNameType.Code", out element) && !element.IsNil)
                                results.FTER103 = element.Value;
                            if (childElementMap4.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.Currency.Code", out element) && !element.IsNil)
                                results.FTER102 = element.Value;
                            if (childElementMap4.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.OrganisationalName.Text", out element) && !element.IsNil)
                                results.FTER4 = element.Value;
                        }

                    }

                    if (validationMode)
                    {
                        // Validates the name occurrences for the current-name case. The
                        // previous-name group has its own validator, called further down with the
                        // same occurrences.
                        ValidateRPOrganisationNameDetailsCollection(errors, OrganisationNameDetails, sbrRPContexts, results);
                    }

                    // Nillable entity has some child elements
                    // Collection exists
                    IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> AddressDetails;
                    if (populatedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails", out element))
                    {
                        // Unlike the other groups, address occurrences are pre-filtered. An
                        // occurrence is kept only if it has more than four children and at least
                        // one of its first five children has a non-null Value. For example, an
                        // occurrence with six children, all with null values, is dropped.
                        AddressDetails = element.Occurrences
                          .Where(x => x.ChildElements.Count > 4 && (x.ChildElements[0].Value != null || x.ChildElements[1].Value != null || x.ChildElements[2].Value != null || x.ChildElements[3].Value != null || x.ChildElements[4].Value != null));
                    }
                    else
                    {
                        AddressDetails = null;
                    }
                    if (AddressDetails != null)
                    {
                        results.AddressDetailsCollectionExists = true;
                        // Because the pre-filter can drop everything,
                        // AddressDetailsCollectionExists may be true while
                        // AddressDetailsCollectionCount is 0.
                        results.AddressDetailsCollectionCount = AddressDetails.Count();
                        // Matches current postal addresses: usage POS plus currency C in an RP
                        // context. The same pre-filtered sequence is filtered again later for the
                        // POS/P group.
                        IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> AddressDetailsGroup = AddressDetails
                            .Where(ce =>
                                        ce.ChildElements != null &&
                                        ce.ChildElements.Any(te => te.Name == "AddressDetails.Usage.Code" && te.Value == "POS") &&
                                        ce.ChildElements.Any(te => te.Name == "AddressDetails.Currency.Code" && te.Value == "C" &&
                                        sbrRPContexts.Contains(te.Context)));

                        //complex entity has child elements
                        if (AddressDetailsGroup != null && AddressDetailsGroup.Count() > 0)
                        {
                            // Only the first POS/C address is mapped. The pre-filter and this
                            // filter are both deferred and are evaluated again by Count(),
                            // ElementAt() and Last().
                            var entity5 = AddressDetailsGroup.ElementAt(0);
                            IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap5 = entity5.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

                            // Collection exists
                            results.AddressDetailsCollection_POS_C_RPExists = true;
                            results.AddressDetailsCollection_POS_C_RPCount = AddressDetailsGroup.Count();
                            results.AddressDetailsCollection_POS_C_RPOccurrenceIndex = entity5.OccurrenceIndex + 1;
                            results.AddressDetailsCollection_POS_C_RPLastOccurrenceIndex = AddressDetailsGroup.Last().OccurrenceIndex + 1;

                            // The overseas flag goes through ToBoolean. Every other address part
                            // is kept as text, including postcode and country code.
                            if (childElementMap5.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.OverseasAddress.Indicator", out element) && !element.IsNil)
                                results.FTER114 = ToBoolean(element.Value);
                            if (childElementMap5.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Usage.Code", out element) && !element.IsNil)
                                results.FTER105 = element.Value;
                            if (childElementMap5.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Currency.Code", out element) && !element.IsNil)
                                results.FTER104 = element.Value;
                            if (childElementMap5.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line1.Text", out element) && !element.IsNil)
                                results.FTER5 = element.Value;
                            if (childElementMap5.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line2.Text", out element) && !element.IsNil)
                                results.FTER110 = element.Value;
                            if (childElementMap5.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line3.Text", out element) && !element.IsNil)
                                results.FTER111 = element.Value;
                            if (childElementMap5.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line4.Text", out element) && !element.IsNil)
                                results.FTER112 = element.Value;
                            if (childElementMap5.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.LocalityName.Text", out element) && !element.IsNil)
                                results.FTER6 = element.Value;
                            if (childElementMap5.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Postcode.Text", out element) && !element.IsNil)
                                results.FTER8 = element.Value;
                            if (childElementMap5.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.StateOrTerritory.Code", out element) && !element.IsNil)
                                results.FTER7 = element.Value;
                            if (childElementMap5.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.CountryName.Text", out element) && !element.IsNil)
                                results.FTER9 = element.Value;
                            if (childElementMap5.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Country.Code", out element) && !element.IsNil)
                                results.FTER113 = element.Value;
                        }
                    }

                    if (validationMode)
                    {
                        // Receives the pre-filtered address sequence, or null when the key was
                        // absent.
                        ValidateRPAddressDetailsCollection(errors, AddressDetails, sbrRPContexts, results);
                    }

                    // Nillable entity has no child elements
                    // Collection exists
                    if (OrganisationNameDetails != null)
                    {
                        // Same source occurrences as the MN/C group, now selecting currency P. No
                        // Exists or raw Count flags are set here, because the current-name block
                        // already set them from this collection.
                        IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> OrganisationNameDetailsGroup = OrganisationNameDetails
                            .Where(ce =>
                                        ce.ChildElements != null &&
                                        ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" && te.Value == "MN") &&
                                        ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.Currency.Code" && te.Value == "P" &&
                                        sbrRPContexts.Contains(te.Context)));

                        //complex entity has child elements
                        if (OrganisationNameDetailsGroup != null && OrganisationNameDetailsGroup.Count() > 0)
                        {
                            // The first MN/P occurrence fills FTER107, FTER106 and FTER10, a set
                            // of properties separate from the current-name fields.
                            var entity6 = OrganisationNameDetailsGroup.ElementAt(0);
                            IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap6 = entity6.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

                            // Collection exists
                            results.OrganisationNameDetailsCollection_MN_P_RPExists = true;
                            results.OrganisationNameDetailsCollection_MN_P_RPCount = OrganisationNameDetailsGroup.Count();
                            results.OrganisationNameDetailsCollection_MN_P_RPOccurrenceIndex = entity6.OccurrenceIndex + 1;
                            results.OrganisationNameDetailsCollection_MN_P_RPLastOccurrenceIndex = OrganisationNameDetailsGroup.Last().OccurrenceIndex + 1;

                            if (childElementMap6.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.OrganisationalNameType.Code", out element) && !element.IsNil)
                                results.FTER107 = element.Value;
                            if (childElementMap6.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.Currency.Code", out element) && !element.IsNil)
                                results.FTER106 = element.Value;
                            if (childElementMap6.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.OrganisationalName.Text", out element) && !element.IsNil)
                                results.FTER10 = element.Value;
                        }

                    }

                    if (validationMode)
                    {
                        // Receives the same OrganisationNameDetails occurrences as the earlier
                        // validator, after the previous-name fields are set.
                        ValidateRPOrganisationNameDetailsCollection1(errors, OrganisationNameDetails, sbrRPContexts, results);
                    }

                    // Nillable entity has some child elements
                    // Collection exists
                    if (AddressDetails != null)
                    {
                        // Previous postal addresses: usage POS with currency P, drawn from the
                        // already pre-filtered address sequence.
                        IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> AddressDetailsGroup = AddressDetails
                            .Where(ce =>
                                        ce.ChildElements != null &&
                                        ce.ChildElements.Any(te => te.Name == "AddressDetails.Usage.Code" && te.Value == "POS") &&
                                        ce.ChildElements.Any(te => te.Name == "AddressDetails.Currency.Code" && te.Value == "P" &&
                                        sbrRPContexts.Contains(te.Context)));

                        //complex entity has child elements
                        if (AddressDetailsGroup != null && AddressDetailsGroup.Count() > 0)
                        {
                            var entity7 = AddressDetailsGroup.ElementAt(0);
                            IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap7 = entity7.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

                            // Collection exists
                            results.AddressDetailsCollection_POS_P_RPExists = true;
                            results.AddressDetailsCollection_POS_P_RPCount = AddressDetailsGroup.Count();
                            results.AddressDetailsCollection_POS_P_RPOccurrenceIndex = entity7.OccurrenceIndex + 1;
                            results.AddressDetailsCollection_POS_P_RPLastOccurrenceIndex = AddressDetailsGroup.Last().OccurrenceIndex + 1;

                            // The mapping mirrors the current-address block but writes a separate
                            // set of FTER properties, so both addresses can sit on results at
                            // once.
                            if (childElementMap7.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.OverseasAddress.Indicator", out element) && !element.IsNil)
                                results.FTER119 = ToBoolean(element.Value);
                            if (childElementMap7.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Usage.Code", out element) && !element.IsNil)
                                results.FTER109 = element.Value;
                            if (childElementMap7.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Currency.Code", out element) && !element.IsNil)
                                results.FTER108 = element.Value;
                            if (childElementMap7.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line1.Text", out element) && !element.IsNil)
                                results.FTER11 = element.Value;
                            if (childElementMap7.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line2.Text", out element) && !element.IsNil)
                                results.FTER115 = element.Value;
                            if (childElementMap7.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line3.Text", out element) && !element.IsNil)
                                results.FTER116 = element.Value;
                            if (childElementMap7.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line4.Text", out element) && !element.IsNil)
                                results.FTER117 = element.Value;
                            if (childElementMap7.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.LocalityName.Text", out element) && !element.IsNil)
                                results.FTER12 = element.Value;
                            if (childElementMap7.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Postcode.Text", out element) && !element.IsNil)
                                results.FTER14 = element.Value;
                            if (childElementMap7.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.StateOrTerritory.Code", out element) && !element.IsNil)
                                results.FTER13 = element.Value;
                            if (childElementMap7.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.CountryName.Text", out element) && !element.IsNil)
                                results.FTER15 = element.Value;
                            if (childElementMap7.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Country.Code", out element) && !element.IsNil)
                                results.FTER118 = element.Value;
                        }
                    }

                    if (validationMode)
                    {
                        // Receives the pre-filtered address sequence again, now with both the
                        // POS/C and POS/P fields populated.
                        ValidateRPAddressDetailsCollection1(errors, AddressDetails, sbrRPContexts, results);
                    }

                    #region FTER16 = Residency.CentralManagementAndControlOutsideAustralia.Indicator
                    // Indicator facts from the flat RP map go through ToBoolean. A nil first fact
                    // leaves FTER16 at its default.
                    if (elementsRPByQName.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Residency.CentralManagementAndControlOutsideAustralia.Indicator", out elements) && !elements[0].IsNil)
                        results.FTER16 = ToBoolean(elements[0].Value);
                    #endregion
                    #region FTER17 = Residency.CentralManagementAndControlOutsideAustraliaFullPeriod.Indicator
                    if (elementsRPByQName.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Residency.CentralManagementAndControlOutsideAustraliaFullPeriod.Indicator", out elements) && !elements[0].IsNil)
                        results.FTER17 = ToBoolean(elements[0].Value);
                    #endregion

                    // Nillable entity has no child elements
                    // Collection exists
                    IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> PeriodDetails;
                    // PeriodDetails from the document root feeds two groups: the part-period list
                    // built here and the substituted accounting period read further down.
                    if (populatedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PeriodDetails", out element))
                    {
                        PeriodDetails = element.Occurrences;
                    }
                    else
                    {
                        PeriodDetails = null;
                    }
                    if (PeriodDetails != null)
                    {
                        results.PeriodDetailsCollectionExists = true;
                        results.PeriodDetailsCollectionCount = PeriodDetails.Count();
                        // A present but empty occurrence set leaves the part-period list property
                        // unassigned. A non-empty set always gets a list, which may end up empty
                        // if nothing matches.
                        if (PeriodDetails.Count() > 0)
                        {
                            // Keeps every occurrence whose Period.Type.Code is
                            // ControlOutsideAustraliaPartPeriod in an RP context. Unlike the
                            // single-slot groups, all matches become entries.
                            IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> PeriodDetailsGroupControlOutsideAustraliaPartPeriod = PeriodDetails
                                .Where(ce =>
                                            ce.ChildElements != null &&
                                            ce.ChildElements.Any(te => te.Name == "Period.Type.Code" && te.Value == "ControlOutsideAustraliaPartPeriod" &&
                                            sbrRPContexts.Contains(te.Context)));

                            //complex entity has child elements
                            results.PeriodDetailsControlOutsideAustraliaPartPeriodRPCollection = new List<FTER2018.PeriodDetailsControlOutsideAustraliaPartPeriodRP>();
                            // Each pass re-runs the deferred filter through Count() and
                            // ElementAt(i4). Entries are produced in the filter's order.
                            for (int i4 = 0; i4 < PeriodDetailsGroupControlOutsideAustraliaPartPeriod.Count(); i4++)
                            {
                                var entity8 = PeriodDetailsGroupControlOutsideAustraliaPartPeriod.ElementAt(i4);
                                IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap8 = entity8.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
                                // The child object is added to the list before its fields are
                                // filled. List order therefore equals match order, even if some
                                // fields turn out missing.
                                FTER2018.PeriodDetailsControlOutsideAustraliaPartPeriodRP childGroup8 = new FTER2018.PeriodDetailsControlOutsideAustraliaPartPeriodRP();
                                results.PeriodDetailsControlOutsideAustraliaPartPeriodRPCollection.Add(childGroup8);

                                if (childElementMap8.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Period.Type.Code", out element) && !element.IsNil)
                                    childGroup8.FTER88 = element.Value;
                                // Start and end dates are parsed independently. A missing or nil
                                // end leaves FTER19 at its default while FTER18 is still set.
                                if (childElementMap8.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Period.Start.Date", out element) && !element.IsNil)
                                    childGroup8.FTER18 = DateTime.Parse(element.Value);
                                if (childElementMap8.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Period.End.Date", out element) && !element.IsNil)
                                    childGroup8.FTER19 = DateTime.Parse(element.Value);
                            }
                        }
                    }

                    // Nillable entity has some child elements
                    // Collection exists
                    IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> Trustee;
                    // Every Trustee occurrence becomes a FTER2018.Trustee entry. No usage-code or
                    // context filter is applied to the trustee itself.
                    if (populatedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Trustee", out element))
                    {
                        Trustee = element.Occurrences;
                    }
                    else
                    {
                        Trustee = null;
                    }
                    if (Trustee != null)
                    {
                        results.TrusteeCollectionExists = true;
                        results.TrusteeCollectionCount = Trustee.Count();
                        if (Trustee != null && Trustee.Count() > 0)
                        {
                            // The list is created only when at least one trustee occurrence
                            // exists. Otherwise TrusteeCollection keeps its default.
                            results.TrusteeCollection = new List<FTER2018.Trustee>();
                            for (int i5 = 0; i5 < Trustee.Count(); i5++)
                            {
                                var entity9 = Trustee.ElementAt(i5);
                                IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap9 = entity9.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
                                FTER2018.Trustee childGroup9 = new FTER2018.Trustee();
                                results.TrusteeCollection.Add(childGroup9);

                                // OccurrenceIndex here is the loop position plus one, so the third
                                // trustee gets 3. It is not taken from the element's own
                                // OccurrenceIndex.
                                childGroup9.OccurrenceIndex = i5 + 1;

                                // Identifier fields are read from this trustee's own child map,
                                // not from the flat RP map, so they belong to this trustee alone.
                                if (childElementMap9.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Identifiers.TaxFileNumber.Identifier", out element) && !element.IsNil)
                                    childGroup9.FTER20 = element.Value;
                                if (childElementMap9.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Identifiers.TaxFileNumberInexistent.Indicator", out element) && !element.IsNil)
                                    childGroup9.FTER21 = ToBoolean(element.Value);

                                // Nillable entity has no child elements
                                // Collection exists
                                IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> Trustee_PersonNameDetails;
                                // Nested lookups use childElementMap9, the current trustee's
                                // children, so each trustee gets its own name, organisation,
                                // address and period groups.
                                if (childElementMap9.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails", out element))
                                {
                                    Trustee_PersonNameDetails = element.Occurrences;
                                }
                                else
                                {
                                    Trustee_PersonNameDetails = null;
                                }
                                if (Trustee_PersonNameDetails != null)
                                {
                                    childGroup9.Trustee_PersonNameDetailsCollectionExists = true;
                                    childGroup9.Trustee_PersonNameDetailsCollectionCount = Trustee_PersonNameDetails.Count();
                                    // A person name qualifies only with three separate child
                                    // matches: name type LGL, usage Contact, and currency C in an
                                    // RP context.
                                    IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> Trustee_PersonNameDetailsGroup = Trustee_PersonNameDetails
                                        .Where(ce =>
                                                    ce.ChildElements != null &&
                                                    ce.ChildElements.Any(te => te.Name == "PersonNameDetails.PersonNameType.Code" && te.Value == "LGL") &&
                                                    ce.ChildElements.Any(te => te.Name == "PersonNameDetails.Usage.Code" && te.Value == "Contact") &&
                                                    ce.ChildElements.Any(te => te.Name == "PersonNameDetails.Currency.Code" && te.Value == "C" &&
                                                    sbrRPContexts.Contains(te.Context)));

                                    //complex entity has child elements
                                    if (Trustee_PersonNameDetailsGroup != null && Trustee_PersonNameDetailsGroup.Count() > 0)
                                    {
                                        // Only the first qualifying name per trustee is mapped
                                        // onto childGroup9.
                                        var entity10 = Trustee_PersonNameDetailsGroup.ElementAt(0);
                                        IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap10 = entity10.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

                                        // Collection exists
                                        childGroup9.Trustee_PersonNameDetailsCollection_LGL_Contact_C_RPExists = true;
                                        childGroup9.Trustee_PersonNameDetailsCollection_LGL_Contact_C_RPCount = Trustee_PersonNameDetailsGroup.Count();
                                        childGroup9.Trustee_PersonNameDetailsCollection_LGL_Contact_C_RPOccurrenceIndex = entity10.OccurrenceIndex + 1;
                                        childGroup9.Trustee_PersonNameDetailsCollection_LGL_Contact_C_RPLastOccurrenceIndex = Trustee_PersonNameDetailsGroup.Last().OccurrenceIndex + 1;

                                        if (childElementMap10.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.PersonNameType.Code", out element) && !element.IsNil)
                                            childGroup9.FTER120 = element.Value;
                                        if (childElementMap10.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.Usage.Code", out element) && !element.IsNil)
                                            childGroup9.FTER121 = element.Value;
                                        if (childElementMap10.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.Currency.Code", out element) && !element.IsNil)
                                            childGroup9.FTER122 = element.Value;
                                        if (childElementMap10.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.Title.Text", out element) && !element.IsNil)
                                            childGroup9.FTER22 = element.Value;
                                        if (childElementMap10.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.NameSuffix.Text", out element) && !element.IsNil)
                                            childGroup9.FTER24 = element.Value;
                                        if (childElementMap10.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.FamilyName.Text", out element) && !element.IsNil)
                                            childGroup9.FTER23 = element.Value;
                                        if (childElementMap10.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.GivenName.Text", out element) && !element.IsNil)
                                            childGroup9.FTER25 = element.Value;
                                        if (childElementMap10.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.OtherGivenName.Text", out element) && !element.IsNil)
                                            childGroup9.FTER26 = element.Value;
                                    }

                                }

                                if (validationMode)
                                {
                                    // Invoked once per trustee, with that trustee's person-name
                                    // occurrences or null when it has none.
                                    ValidateRPTrustee_PersonNameDetailsCollection(errors, Trustee_PersonNameDetails, sbrRPContexts, results);
                                }

                                // Nillable entity has no child elements
                                // Collection exists
                                IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> Trustee_OrganisationNameDetails;
                                // An organisation trustee's name uses the same MN plus C rule as
                                // the reporting party's current name.
                                if (childElementMap9.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails", out element))
                                {
                                    Trustee_OrganisationNameDetails = element.Occurrences;
                                }
                                else
                                {
                                    Trustee_OrganisationNameDetails = null;
                                }
                                if (Trustee_OrganisationNameDetails != null)
                                {
                                    childGroup9.Trustee_OrganisationNameDetailsCollectionExists = true;
                                    childGroup9.Trustee_OrganisationNameDetailsCollectionCount = Trustee_OrganisationNameDetails.Count();
                                    IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> Trustee_OrganisationNameDetailsGroup = Trustee_OrganisationNameDetails
                                        .Where(ce =>
                                                    ce.ChildElements != null &&
                                                    ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" && te.Value == "MN") &&
                                                    ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.Currency.Code" && te.Value == "C" &&
                                                    sbrRPContexts.Contains(te.Context)));

                                    //complex entity has child elements
                                    if (Trustee_OrganisationNameDetailsGroup != null && Trustee_OrganisationNameDetailsGroup.Count() > 0)
                                    {
                                        var entity11 = Trustee_OrganisationNameDetailsGroup.ElementAt(0);
                                        IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap11 = entity11.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

                                        // Collection exists
                                        childGroup9.Trustee_OrganisationNameDetailsCollection_MN_C_RPExists = true;
                                        childGroup9.Trustee_OrganisationNameDetailsCollection_MN_C_RPCount = Trustee_OrganisationNameDetailsGroup.Count();
                                        childGroup9.Trustee_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = entity11.OccurrenceIndex + 1;
                                        childGroup9.Trustee_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = Trustee_OrganisationNameDetailsGroup.Last().OccurrenceIndex + 1;

                                        if (childElementMap11.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.OrganisationalNameType.Code", out element) && !element.IsNil)
                                            childGroup9.FTER132 = element.Value;
                                        if (childElementMap11.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.Currency.Code", out element) && !element.IsNil)
                                            childGroup9.FTER133 = element.Value;
                                        if (childElementMap11.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.OrganisationalName.Text", out element) && !element.IsNil)
                                            childGroup9.FTER27 = element.Value;
                                    }

                                }

                                if (validationMode)
                                {
                                    // Called once per trustee, after that trustee's organisation
                                    // name fields are set.
                                    ValidateRPTrustee_OrganisationNameDetailsCollection(errors, Trustee_OrganisationNameDetails, sbrRPContexts, results);
                                }

                                #region FTER86 = Identifiers.AustralianCompanyNumber.Identifier
                                // Company and registered body identifiers are independent text
                                // children of the trustee, so both, either or neither may be set.
                                if (childElementMap9.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Identifiers.AustralianCompanyNumber.Identifier", out element) && !element.IsNil)
                                    childGroup9.FTER86 = element.Value;
                                #endregion
                                #region FTER29 = Identifiers.AustralianRegisteredBodyNumber.Identifier
                                if (childElementMap9.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Identifiers.AustralianRegisteredBodyNumber.Identifier", out element) && !element.IsNil)
                                    childGroup9.FTER29 = element.Value;
                                #endregion

                                // Nillable entity has some child elements
                                // Collection exists
                                IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> Trustee_AddressDetails;
                                // Trustee addresses get no child-count pre-filter, unlike the root
                                // AddressDetails lookup. Only the POS/C filter below applies.
                                if (childElementMap9.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails", out element))
                                {
                                    Trustee_AddressDetails = element.Occurrences;
                                }
                                else
                                {
                                    Trustee_AddressDetails = null;
                                }
                                if (Trustee_AddressDetails != null)
                                {
                                    childGroup9.Trustee_AddressDetailsCollectionExists = true;
                                    childGroup9.Trustee_AddressDetailsCollectionCount = Trustee_AddressDetails.Count();
                                    // Same current postal rule as the reporting party: usage POS
                                    // and currency C in an RP context.
                                    IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> Trustee_AddressDetailsGroup = Trustee_AddressDetails
                                        .Where(ce =>
                                                    ce.ChildElements != null &&
                                                    ce.ChildElements.Any(te => te.Name == "AddressDetails.Usage.Code" && te.Value == "POS") &&
                                                    ce.ChildElements.Any(te => te.Name == "AddressDetails.Currency.Code" && te.Value == "C" &&
                                                    sbrRPContexts.Contains(te.Context)));

                                    //complex entity has child elements
                                    if (Trustee_AddressDetailsGroup != null && Trustee_AddressDetailsGroup.Count() > 0)
                                    {
                                        var entity12 = Trustee_AddressDetailsGroup.ElementAt(0);
                                        IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap12 = entity12.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

                                        // Collection exists
                                        childGroup9.Trustee_AddressDetailsCollection_POS_C_RPExists = true;
                                        childGroup9.Trustee_AddressDetailsCollection_POS_C_RPCount = Trustee_AddressDetailsGroup.Count();
                                        childGroup9.Trustee_AddressDetailsCollection_POS_C_RPOccurrenceIndex = entity12.OccurrenceIndex + 1;
                                        childGroup9.Trustee_AddressDetailsCollection_POS_C_RPLastOccurrenceIndex = Trustee_AddressDetailsGroup.Last().OccurrenceIndex + 1;

                                        // The field numbering differs from the party's address
                                        // block, but the conversion rules are the same: the
                                        // indicator through ToBoolean, the rest as text.
                                        if (childElementMap12.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.OverseasAddress.Indicator", out element) && !element.IsNil)
                                            childGroup9.FTER126 = ToBoolean(element.Value);
                                        if (childElementMap12.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Usage.Code", out element) && !element.IsNil)
                                            childGroup9.FTER128 = element.Value;
                                        if (childElementMap12.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Currency.Code", out element) && !element.IsNil)
                                            childGroup9.FTER127 = element.Value;
                                        if (childElementMap12.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line1.Text", out element) && !element.IsNil)
                                            childGroup9.FTER30 = element.Value;
                                        if (childElementMap12.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line2.Text", out element) && !element.IsNil)
                                            childGroup9.FTER31 = element.Value;
                                        if (childElementMap12.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line3.Text", out element) && !element.IsNil)
                                            childGroup9.FTER123 = element.Value;
                                        if (childElementMap12.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line4.Text", out element) && !element.IsNil)
                                            childGroup9.FTER124 = element.Value;
                                        if (childElementMap12.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.LocalityName.Text", out element) && !element.IsNil)
                                            childGroup9.FTER32 = element.Value;
                                        if (childElementMap12.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Postcode.Text", out element) && !element.IsNil)
                                            childGroup9.FTER34 = element.Value;
                                        if (childElementMap12.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.StateOrTerritory.Code", out element) && !element.IsNil)
                                            childGroup9.FTER33 = element.Value;
                                        if (childElementMap12.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.CountryName.Text", out element) && !element.IsNil)
                                            childGroup9.FTER35 = element.Value;
                                        if (childElementMap12.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Country.Code", out element) && !element.IsNil)
                                            childGroup9.FTER125 = element.Value;
                                    }
                                }

                                if (validationMode)
                                {
                                    // The per-trustee address validator runs even when the trustee
                                    // has no address, in which case it receives null.
                                    ValidateRPTrustee_AddressDetailsCollection(errors, Trustee_AddressDetails, sbrRPContexts, results);
                                }

                                #region FTER36 = Residency.TaxPurposesPersonStatus.Indicator
                                // The trustee's residency indicators go through ToBoolean and land
                                // on childGroup9, not on results.
                                if (childElementMap9.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Residency.TaxPurposesPersonStatus.Indicator", out element) && !element.IsNil)
                                    childGroup9.FTER36 = ToBoolean(element.Value);
                                #endregion
                                #region FTER37 = Residency.NonResidentFullPeriod.Indicator
                                if (childElementMap9.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Residency.NonResidentFullPeriod.Indicator", out element) && !element.IsNil)
                                    childGroup9.FTER37 = ToBoolean(element.Value);
                                #endregion

                                // Nillable entity has no child elements
                                // Collection exists
                                IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> Trustee_PeriodDetails;
                                // Trustee periods follow the part-period pattern: every
                                // NonResidentPartPeriod match becomes a list entry on this
                                // trustee.
                                if (childElementMap9.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PeriodDetails", out element))
                                {
                                    Trustee_PeriodDetails = element.Occurrences;
                                }
                                else
                                {
                                    Trustee_PeriodDetails = null;
                                }
                                if (Trustee_PeriodDetails != null)
                                {
                                    childGroup9.Trustee_PeriodDetailsCollectionExists = true;
                                    childGroup9.Trustee_PeriodDetailsCollectionCount = Trustee_PeriodDetails.Count();
                                    // An empty occurrence set leaves the trustee's period list
                                    // unassigned. A non-empty one gets a list, possibly empty
                                    // after filtering.
                                    if (Trustee_PeriodDetails.Count() > 0)
                                    {
                                        IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> Trustee_PeriodDetailsGroupNonResidentPartPeriod = Trustee_PeriodDetails
                                            .Where(ce =>
                                                        ce.ChildElements != null &&
                                                        ce.ChildElements.Any(te => te.Name == "Period.Type.Code" && te.Value == "NonResidentPartPeriod" &&
                                                        sbrRPContexts.Contains(te.Context)));

                                        //complex entity has child elements
                                        childGroup9.Trustee_PeriodDetailsNonResidentPartPeriodRPCollection = new List<FTER2018.Trustee.Trustee_PeriodDetailsNonResidentPartPeriodRP>();
                                        for (int i6 = 0; i6 < Trustee_PeriodDetailsGroupNonResidentPartPeriod.Count(); i6++)
                                        {
                                            var entity13 = Trustee_PeriodDetailsGroupNonResidentPartPeriod.ElementAt(i6);
                                            IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap13 = entity13.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
                                            // Entries are instances of the nested type
                                            // FTER2018.Trustee.Trustee_PeriodDetailsNonResidentPartPeriodRP,
                                            // appended in filter order.
                                            FTER2018.Trustee.Trustee_PeriodDetailsNonResidentPartPeriodRP childGroup13 = new FTER2018.Trustee.Trustee_PeriodDetailsNonResidentPartPeriodRP();
                                            childGroup9.Trustee_PeriodDetailsNonResidentPartPeriodRPCollection.Add(childGroup13);

                                            if (childElementMap13.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Period.Type.Code", out element) && !element.IsNil)
                                                childGroup13.FTER90 = element.Value;
                                            // Parsed with DateTime.Parse, so unreadable text
                                            // throws out of Consume and stops the whole mapping.
                                            if (childElementMap13.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Period.Start.Date", out element) && !element.IsNil)
                                                childGroup13.FTER38 = DateTime.Parse(element.Value);
                                            if (childElementMap13.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Period.End.Date", out element) && !element.IsNil)
                                                childGroup13.FTER39 = DateTime.Parse(element.Value);
                                        }
                                    }
                                }

                            }

                        }
                    }

                    #region FTER40 = Elections.FamilyTrustElectionStatus.Year
                    // Read from the flat RP map after the trustee block. Like the other flat
                    // facts, only the first occurrence is considered.
                    if (elementsRPByQName.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Elections.FamilyTrustElectionStatus.Year", out elements) && !elements[0].IsNil)
                        results.FTER40 = Int32.Parse(elements[0].Value);
                    #endregion

                    // Nillable entity has no child elements
                    // Collection exists
                    if (PeriodDetails != null)
                    {
                        // Reuses the root PeriodDetails occurrences but keeps only
                        // SubstitutedAccountingPeriod in an RP context. Only the first match then
                        // fills FTER89, FTER41 and FTER42.
                        IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> PeriodDetailsGroupSubstitutedAccountingPeriod = PeriodDetails
                            .Where(ce =>
                                        ce.ChildElements != null &&
                                        ce.ChildElements.Any(te => te.Name == "Period.Type.Code" && te.Value == "SubstitutedAccountingPeriod" &&
                                        sbrRPContexts.Contains(te.Context)));

                        //complex entity has child elements
                        if (PeriodDetailsGroupSubstitutedAccountingPeriod != null && PeriodDetailsGroupSubstitutedAccountingPeriod.Count() > 0)
                        {
                            var entity14 = PeriodDetailsGroupSubstitutedAccountingPeriod.ElementAt(0);
                            IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap14 = entity14.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

                            // Collection exists
                            results.PeriodDetailsCollection_SubstitutedAccountingPeriod_RPExists = true;
                            // Counts the substituted-period matches only, not all PeriodDetails
                            // occurrences, which PeriodDetailsCollectionCount already holds.
                            results.PeriodDetailsCollection_SubstitutedAccountingPeriod_RPCount = PeriodDetailsGroupSubstitutedAccountingPeriod.Count();
                            results.PeriodDetailsCollection_SubstitutedAccountingPeriod_RPOccurrenceIndex = entity14.OccurrenceIndex + 1;
                            results.PeriodDetailsCollection_SubstitutedAccountingPeriod_RPLastOccurrenceIndex = PeriodDetailsGroupSubstitutedAccountingPeriod.Last().OccurrenceIndex + 1;

                            if (childElementMap14.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Period.Type.Code", out element) && !element.IsNil)
                                results.FTER89 = element.Value;
                            if (childElementMap14.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Period.Start.Date", out element) && !element.IsNil)
                                results.FTER41 = DateTime.Parse(element.Value);
                            if (childElementMap14.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Period.End.Date", out element) && !element.IsNil)
                                results.FTER42 = DateTime.Parse(element.Value);
                        }
                    }

                    if (validationMode)
                    {
                        // The PeriodDetails validator runs here, after both the part-period list
                        // and the substituted period have been read.
                        ValidateRPPeriodDetailsCollection1(errors, PeriodDetails, sbrRPContexts, results);
                    }

                    #region FTER43 = Elections.Commencement.Date
                    // Parsed with DateTime.Parse and the current culture. A nil first fact leaves
                    // FTER43 unset.
                    if (elementsRPByQName.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Elections.Commencement.Date", out elements) && !elements[0].IsNil)
                        results.FTER43 = DateTime.Parse(elements[0].Value);
                    #endregion

                    // Nillable entity has no child elements
                    // Collection exists
                    IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> SpecifiedIndividual;
                    // SpecifiedIndividual is mapped straight onto results rather than into a child
                    // list.
                    if (populatedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}SpecifiedIndividual", out element))
                    {
                        SpecifiedIndividual = element.Occurrences;
                    }
                    else
                    {
                        SpecifiedIndividual = null;
                    }
                    if (SpecifiedIndividual != null)
                    {
                        results.SpecifiedIndividualCollectionExists = true;
                        results.SpecifiedIndividualCollectionCount = SpecifiedIndividual.Count();

                        // Only the first occurrence is read. Further occurrences raise
                        // SpecifiedIndividualCollectionCount but contribute no values.
                        IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap15 = SpecifiedIndividual.ElementAt(0).PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
                        if (childElementMap15.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Identifiers.TaxFileNumber.Identifier", out element) && !element.IsNil)
                            results.FTER44 = element.Value;
                        if (childElementMap15.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Identifiers.TaxFileNumberInexistent.Indicator", out element) && !element.IsNil)
                            results.FTER45 = ToBoolean(element.Value);
                        // The birth date is parsed with DateTime.Parse like the other date fields
                        // and lands in FTER46.
                        if (childElementMap15.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonDemographicDetails.Birth.Date", out element) && !element.IsNil)
                            results.FTER46 = DateTime.Parse(element.Value);

                        // Nillable entity has no child elements
                        // Collection exists
                        IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> SpecifiedIndividual_PersonNameDetails;
                        // Name and address groups are taken from the first specified individual's
                        // own children.
                        if (childElementMap15.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails", out element))
                        {
                            SpecifiedIndividual_PersonNameDetails = element.Occurrences;
                        }
                        else
                        {
                            SpecifiedIndividual_PersonNameDetails = null;
                        }
                        if (SpecifiedIndividual_PersonNameDetails != null)
                        {
                            results.SpecifiedIndividual_PersonNameDetailsCollectionExists = true;
                            results.SpecifiedIndividual_PersonNameDetailsCollectionCount = SpecifiedIndividual_PersonNameDetails.Count();
                            // Same LGL, Contact and C rule as the trustee person name, but the
                            // fields land on results.
                            IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> SpecifiedIndividual_PersonNameDetailsGroup = SpecifiedIndividual_PersonNameDetails
                                .Where(ce =>
                                            ce.ChildElements != null &&
                                            ce.ChildElements.Any(te => te.Name == "PersonNameDetails.PersonNameType.Code" && te.Value == "LGL") &&
                                            ce.ChildElements.Any(te => te.Name == "PersonNameDetails.Usage.Code" && te.Value == "Contact") &&
                                            ce.ChildElements.Any(te => te.Name == "PersonNameDetails.Currency.Code" && te.Value == "C" &&
                                            sbrRPContexts.Contains(te.Context)));

                            //complex entity has child elements
                            if (SpecifiedIndividual_PersonNameDetailsGroup != null && SpecifiedIndividual_PersonNameDetailsGroup.Count() > 0)
                            {
                                var entity15 = SpecifiedIndividual_PersonNameDetailsGroup.ElementAt(0);
                                IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap16 = entity15.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

                                // Collection exists
                                results.SpecifiedIndividual_PersonNameDetailsCollection_LGL_Contact_C_RPExists = true;
                                results.SpecifiedIndividual_PersonNameDetailsCollection_LGL_Contact_C_RPCount = SpecifiedIndividual_PersonNameDetailsGroup.Count();
                                results.SpecifiedIndividual_PersonNameDetailsCollection_LGL_Contact_C_RPOccurrenceIndex = entity15.OccurrenceIndex + 1;
                                results.SpecifiedIndividual_PersonNameDetailsCollection_LGL_Contact_C_RPLastOccurrenceIndex = SpecifiedIndividual_PersonNameDetailsGroup.Last().OccurrenceIndex + 1;

                                if (childElementMap16.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.PersonNameType.Code", out element) && !element.IsNil)
                                    results.FTER129 = element.Value;
                                if (childElementMap16.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.Usage.Code", out element) && !element.IsNil)
                                    results.FTER130 = element.Value;
                                if (childElementMap16.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.Currency.Code", out element) && !element.IsNil)
                                    results.FTER131 = element.Value;
                                if (childElementMap16.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.Title.Text", out element) && !element.IsNil)
                                    results.FTER47 = element.Value;
                                if (childElementMap16.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.NameSuffix.Text", out element) && !element.IsNil)
                                    results.FTER51 = element.Value;
                                if (childElementMap16.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.FamilyName.Text", out element) && !element.IsNil)
                                    results.FTER50 = element.Value;
                                if (childElementMap16.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.GivenName.Text", out element) && !element.IsNil)
                                    results.FTER48 = element.Value;
                                if (childElementMap16.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.OtherGivenName.Text", out element) && !element.IsNil)
                                    results.FTER49 = element.Value;
                            }

                        }

                        if (validationMode)
                        {
                            // Sits inside the SpecifiedIndividual branch, so it is called only
                            // when that collection was found.
                            ValidateRPSpecifiedIndividual_PersonNameDetailsCollection(errors, SpecifiedIndividual_PersonNameDetails, sbrRPContexts, results);
                        }

                        // Nillable entity has some child elements
                        // Collection exists
                        IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> SpecifiedIndividual_AddressDetails;
                        if (childElementMap15.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails", out element))
                        {
                            SpecifiedIndividual_AddressDetails = element.Occurrences;
                        }
                        else
                        {
                            SpecifiedIndividual_AddressDetails = null;
                        }
                        if (SpecifiedIndividual_AddressDetails != null)
                        {
                            results.SpecifiedIndividual_AddressDetailsCollectionExists = true;
                            results.SpecifiedIndividual_AddressDetailsCollectionCount = SpecifiedIndividual_AddressDetails.Count();
                            // A residential address is selected: usage RES with currency C in an
                            // RP context, unlike the POS rule used for the party, trustees and
                            // interposed entities.
                            IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> SpecifiedIndividual_AddressDetailsGroup = SpecifiedIndividual_AddressDetails
                                .Where(ce =>
                                            ce.ChildElements != null &&
                                            ce.ChildElements.Any(te => te.Name == "AddressDetails.Usage.Code" && te.Value == "RES") &&
                                            ce.ChildElements.Any(te => te.Name == "AddressDetails.Currency.Code" && te.Value == "C" &&
                                            sbrRPContexts.Contains(te.Context)));

                            //complex entity has child elements
                            if (SpecifiedIndividual_AddressDetailsGroup != null && SpecifiedIndividual_AddressDetailsGroup.Count() > 0)
                            {
                                var entity16 = SpecifiedIndividual_AddressDetailsGroup.ElementAt(0);
                                IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap17 = entity16.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

                                // Collection exists
                                results.SpecifiedIndividual_AddressDetailsCollection_RES_C_RPExists = true;
                                results.SpecifiedIndividual_AddressDetailsCollection_RES_C_RPCount = SpecifiedIndividual_AddressDetailsGroup.Count();
                                results.SpecifiedIndividual_AddressDetailsCollection_RES_C_RPOccurrenceIndex = entity16.OccurrenceIndex + 1;
                                results.SpecifiedIndividual_AddressDetailsCollection_RES_C_RPLastOccurrenceIndex = SpecifiedIndividual_AddressDetailsGroup.Last().OccurrenceIndex + 1;

                                // Same conversion pattern as the other address blocks: the
                                // indicator through ToBoolean, every other part as text.
                                if (childElementMap17.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.OverseasAddress.Indicator", out element) && !element.IsNil)
                                    results.FTER138 = ToBoolean(element.Value);
                                if (childElementMap17.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Usage.Code", out element) && !element.IsNil)
                                    results.FTER139 = element.Value;
                                if (childElementMap17.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Currency.Code", out element) && !element.IsNil)
                                    results.FTER140 = element.Value;
                                if (childElementMap17.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line1.Text", out element) && !element.IsNil)
                                    results.FTER52 = element.Value;
                                if (childElementMap17.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line2.Text", out element) && !element.IsNil)
                                    results.FTER134 = element.Value;
                                if (childElementMap17.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line3.Text", out element) && !element.IsNil)
                                    results.FTER135 = element.Value;
                                if (childElementMap17.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line4.Text", out element) && !element.IsNil)
                                    results.FTER136 = element.Value;
                                if (childElementMap17.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.LocalityName.Text", out element) && !element.IsNil)
                                    results.FTER53 = element.Value;
                                if (childElementMap17.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Postcode.Text", out element) && !element.IsNil)
                                    results.FTER55 = element.Value;
                                if (childElementMap17.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.StateOrTerritory.Code", out element) && !element.IsNil)
                                    results.FTER54 = element.Value;
                                if (childElementMap17.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.CountryName.Text", out element) && !element.IsNil)
                                    results.FTER56 = element.Value;
                                if (childElementMap17.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Country.Code", out element) && !element.IsNil)
                                    results.FTER137 = element.Value;
                            }
                        }

                        if (validationMode)
                        {
                            // Like the name validator, it is reached only when a specified
                            // individual exists.
                            ValidateRPSpecifiedIndividual_AddressDetailsCollection(errors, SpecifiedIndividual_AddressDetails, sbrRPContexts, results);
                        }
                    }

                    #region FTER57 = Elections.Revocation.Date
                    // Revocation facts come from the flat RP map. The date goes through
                    // DateTime.Parse and the year facts below through Int32.Parse.
                    if (elementsRPByQName.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Elections.Revocation.Date", out elements) && !elements[0].IsNil)
                        results.FTER57 = DateTime.Parse(elements[0].Value);
                    #endregion
                    #region FTER96 = Elections.FamilyTrustRevocationStatusEffective.Year
                    if (elementsRPByQName.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Elections.FamilyTrustRevocationStatusEffective.Year", out elements) && !elements[0].IsNil)
                        results.FTER96 = Int32.Parse(elements[0].Value);
                    #endregion
                    #region FTER58 = Elections.NotificationOfElectionBeingRevoked.Year
                    if (elementsRPByQName.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Elections.NotificationOfElectionBeingRevoked.Year", out elements) && !elements[0].IsNil)
                        results.FTER58 = Int32.Parse(elements[0].Value);
                    #endregion
                    #region FTER60 = Identifiers.TaxFileNumber.Identifier
                    // These TFN fields come from the flat map. A TFN fact flagged IsInTuple was
                    // excluded from that map and cannot land here.
                    if (elementsRPByQName.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Identifiers.TaxFileNumber.Identifier", out elements) && !elements[0].IsNil)
                        results.FTER60 = elements[0].Value;
                    #endregion
                    #region FTER61 = Identifiers.TaxFileNumberInexistent.Indicator
                    if (elementsRPByQName.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Identifiers.TaxFileNumberInexistent.Indicator", out elements) && !elements[0].IsNil)
                        results.FTER61 = ToBoolean(elements[0].Value);
                    #endregion

                    // Nillable entity has no child elements
                    // Collection exists
                    IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> InterposedEntity;
                    // Every interposed entity occurrence becomes a FTER2018.InterposedEntity, in
                    // the order Occurrences yields them.
                    if (populatedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}InterposedEntity", out element))
                    {
                        InterposedEntity = element.Occurrences;
                    }
                    else
                    {
                        InterposedEntity = null;
                    }
                    if (InterposedEntity != null)
                    {
                        results.InterposedEntityCollectionExists = true;
                        results.InterposedEntityCollectionCount = InterposedEntity.Count();
                        if (InterposedEntity != null && InterposedEntity.Count() > 0)
                        {
                            // Created only inside the non-empty branch. With zero occurrences,
                            // InterposedEntityCollection keeps its default.
                            results.InterposedEntityCollection = new List<FTER2018.InterposedEntity>();
                            for (int i7 = 0; i7 < InterposedEntity.Count(); i7++)
                            {
                                var entity17 = InterposedEntity.ElementAt(i7);
                                // Reuses the name childElementMap17 from the specified individual
                                // block. The scopes do not overlap, so this one is the current
                                // interposed entity's child map.
                                IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap17 = entity17.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
                                FTER2018.InterposedEntity childGroup17 = new FTER2018.InterposedEntity();
                                results.InterposedEntityCollection.Add(childGroup17);

                                // 1-based loop position, as with trustees.
                                childGroup17.OccurrenceIndex = i7 + 1;

                                // Party.Type.Code is copied as text, and nothing in this method
                                // branches on its value.
                                if (childElementMap17.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Party.Type.Code", out element) && !element.IsNil)
                                    childGroup17.FTER62 = element.Value;
                                if (childElementMap17.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Identifiers.TaxFileNumber.Identifier", out element) && !element.IsNil)
                                    childGroup17.FTER64 = element.Value;
                                if (childElementMap17.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Identifiers.TaxFileNumberInexistent.Indicator", out element) && !element.IsNil)
                                    childGroup17.FTER63 = ToBoolean(element.Value);

                                // Nillable entity has no child elements
                                // Collection exists
                                IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> InterposedEntity_OrganisationNameDetails;
                                if (childElementMap17.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails", out element))
                                {
                                    InterposedEntity_OrganisationNameDetails = element.Occurrences;
                                }
                                else
                                {
                                    InterposedEntity_OrganisationNameDetails = null;
                                }
                                if (InterposedEntity_OrganisationNameDetails != null)
                                {
                                    childGroup17.InterposedEntity_OrganisationNameDetailsCollectionExists = true;
                                    childGroup17.InterposedEntity_OrganisationNameDetailsCollectionCount = InterposedEntity_OrganisationNameDetails.Count();
                                    // Interposed entity names use the same MN plus C rule as the
                                    // trustee organisation name.
                                    IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> InterposedEntity_OrganisationNameDetailsGroup = InterposedEntity_OrganisationNameDetails
                                        .Where(ce =>
                                                    ce.ChildElements != null &&
                                                    ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" && te.Value == "MN") &&
                                                    ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.Currency.Code" && te.Value == "C" &&
                                                    sbrRPContexts.Contains(te.Context)));

                                    //complex entity has child elements
                                    if (InterposedEntity_OrganisationNameDetailsGroup != null && InterposedEntity_OrganisationNameDetailsGroup.Count() > 0)
                                    {
                                        var entity18 = InterposedEntity_OrganisationNameDetailsGroup.ElementAt(0);
                                        IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap18 = entity18.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

                                        // Collection exists
                                        childGroup17.InterposedEntity_OrganisationNameDetailsCollection_MN_C_RPExists = true;
                                        childGroup17.InterposedEntity_OrganisationNameDetailsCollection_MN_C_RPCount = InterposedEntity_OrganisationNameDetailsGroup.Count();
                                        childGroup17.InterposedEntity_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = entity18.OccurrenceIndex + 1;
                                        childGroup17.InterposedEntity_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = InterposedEntity_OrganisationNameDetailsGroup.Last().OccurrenceIndex + 1;

                                        if (childElementMap18.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.OrganisationalNameType.Code", out element) && !element.IsNil)
                                            childGroup17.FTER151 = element.Value;
                                        if (childElementMap18.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.Currency.Code", out element) && !element.IsNil)
                                            childGroup17.FTER152 = element.Value;
                                        if (childElementMap18.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.OrganisationalName.Text", out element) && !element.IsNil)
                                            childGroup17.FTER65 = element.Value;
                                    }

                                }

                                if (validationMode)
                                {
                                    // Called once per interposed entity, with its organisation
                                    // name occurrences or null.
                                    ValidateRPInterposedEntity_OrganisationNameDetailsCollection(errors, InterposedEntity_OrganisationNameDetails, sbrRPContexts, results);
                                }

                                #region FTER87 = Identifiers.AustralianCompanyNumber.Identifier
                                if (childElementMap17.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Identifiers.AustralianCompanyNumber.Identifier", out element) && !element.IsNil)
                                    childGroup17.FTER87 = element.Value;
                                #endregion
                                #region FTER67 = Identifiers.AustralianRegisteredBodyNumber.Identifier
                                if (childElementMap17.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Identifiers.AustralianRegisteredBodyNumber.Identifier", out element) && !element.IsNil)
                                    childGroup17.FTER67 = element.Value;
                                #endregion

                                // Nillable entity has some child elements
                                // Collection exists
                                IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> InterposedEntity_AddressDetails;
                                // The interposed entity address gets no child-count pre-filter.
                                // The POS/C filter below is the only selection.
                                if (childElementMap17.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails", out element))
                                {
                                    InterposedEntity_AddressDetails = element.Occurrences;
                                }
                                else
                                {
                                    InterposedEntity_AddressDetails = null;
                                }
                                if (InterposedEntity_AddressDetails != null)
                                {
                                    childGroup17.InterposedEntity_AddressDetailsCollectionExists = true;
                                    childGroup17.InterposedEntity_AddressDetailsCollectionCount = InterposedEntity_AddressDetails.Count();
                                    IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> InterposedEntity_AddressDetailsGroup = InterposedEntity_AddressDetails
                                        .Where(ce =>
                                                    ce.ChildElements != null &&
                                                    ce.ChildElements.Any(te => te.Name == "AddressDetails.Usage.Code" && te.Value == "POS") &&
                                                    ce.ChildElements.Any(te => te.Name == "AddressDetails.Currency.Code" && te.Value == "C" &&
                                                    sbrRPContexts.Contains(te.Context)));

                                    //complex entity has child elements
                                    if (InterposedEntity_AddressDetailsGroup != null && InterposedEntity_AddressDetailsGroup.Count() > 0)
                                    {
                                        var entity19 = InterposedEntity_AddressDetailsGroup.ElementAt(0);
                                        IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap19 = entity19.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

                                        // Collection exists
                                        childGroup17.InterposedEntity_AddressDetailsCollection_POS_C_RPExists = true;
                                        childGroup17.InterposedEntity_AddressDetailsCollection_POS_C_RPCount = InterposedEntity_AddressDetailsGroup.Count();
                                        childGroup17.InterposedEntity_AddressDetailsCollection_POS_C_RPOccurrenceIndex = entity19.OccurrenceIndex + 1;
                                        childGroup17.InterposedEntity_AddressDetailsCollection_POS_C_RPLastOccurrenceIndex = InterposedEntity_AddressDetailsGroup.Last().OccurrenceIndex + 1;

                                        if (childElementMap19.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.OverseasAddress.Indicator", out element) && !element.IsNil)
                                            childGroup17.FTER146 = ToBoolean(element.Value);
                                        if (childElementMap19.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Usage.Code", out element) && !element.IsNil)
                                            childGroup17.FTER147 = element.Value;
                                        if (childElementMap19.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Currency.Code", out element) && !element.IsNil)
                                            childGroup17.FTER155 = element.Value;
                                        if (childElementMap19.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line1.Text", out element) && !element.IsNil)
                                            childGroup17.FTER68 = element.Value;
                                        if (childElementMap19.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line2.Text", out element) && !element.IsNil)
                                            childGroup17.FTER69 = element.Value;
                                        if (childElementMap19.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line3.Text", out element) && !element.IsNil)
                                            childGroup17.FTER143 = element.Value;
                                        if (childElementMap19.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line4.Text", out element) && !element.IsNil)
                                            childGroup17.FTER144 = element.Value;
                                        if (childElementMap19.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.LocalityName.Text", out element) && !element.IsNil)
                                            childGroup17.FTER70 = element.Value;
                                        if (childElementMap19.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Postcode.Text", out element) && !element.IsNil)
                                            childGroup17.FTER72 = element.Value;
                                        if (childElementMap19.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.StateOrTerritory.Code", out element) && !element.IsNil)
                                            childGroup17.FTER71 = element.Value;
                                        if (childElementMap19.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.CountryName.Text", out element) && !element.IsNil)
                                            childGroup17.FTER73 = element.Value;
                                        if (childElementMap19.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Country.Code", out element) && !element.IsNil)
                                            childGroup17.FTER145 = element.Value;
                                    }
                                }

                                if (validationMode)
                                {
                                    // Called once per interposed entity, after its address fields
                                    // are written.
                                    ValidateRPInterposedEntity_AddressDetailsCollection(errors, InterposedEntity_AddressDetails, sbrRPContexts, results);
                                }

                            }

                        }
                    }

                    // Nillable entity has no child elements
                    // Collection exists
                    IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> DeclarationOfTrustee;
                    // Each DeclarationOfTrustee occurrence is mapped to a child object. Each one
                    // nests a person name, an organisation name and a declaration that has its own
                    // signatory name.
                    if (populatedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}DeclarationOfTrustee", out element))
                    {
                        DeclarationOfTrustee = element.Occurrences;
                    }
                    else
                    {
                        DeclarationOfTrustee = null;
                    }
                    if (DeclarationOfTrustee != null)
                    {
                        results.DeclarationOfTrusteeCollectionExists = true;
                        results.DeclarationOfTrusteeCollectionCount = DeclarationOfTrustee.Count();
                        if (DeclarationOfTrustee != null && DeclarationOfTrustee.Count() > 0)
                        {
                            // The list exists only when there is at least one occurrence. Each
                            // entry's OccurrenceIndex is its loop position plus one.
                            results.DeclarationOfTrusteeCollection = new List<FTER2018.DeclarationOfTrustee>();
                            for (int i8 = 0; i8 < DeclarationOfTrustee.Count(); i8++)
                            {
                                var entity20 = DeclarationOfTrustee.ElementAt(i8);
                                IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap20 = entity20.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
                                FTER2018.DeclarationOfTrustee childGroup20 = new FTER2018.DeclarationOfTrustee();
                                results.DeclarationOfTrusteeCollection.Add(childGroup20);

                                childGroup20.OccurrenceIndex = i8 + 1;

                                // Nillable entity has no child elements
                                // Collection exists
                                IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> DeclarationOfTrustee_PersonNameDetails;
                                if (childElementMap20.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails", out element))
                                {
                                    DeclarationOfTrustee_PersonNameDetails = element.Occurrences;
                                }
                                else
                                {
                                    DeclarationOfTrustee_PersonNameDetails = null;
                                }
                                if (DeclarationOfTrustee_PersonNameDetails != null)
                                {
                                    childGroup20.DeclarationOfTrustee_PersonNameDetailsCollectionExists = true;
                                    childGroup20.DeclarationOfTrustee_PersonNameDetailsCollectionCount = DeclarationOfTrustee_PersonNameDetails.Count();
                                    // A signatory person name requires three child matches: type
                                    // LGL, usage DeclarationSignatory, and currency C in an RP
                                    // context.
                                    IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> DeclarationOfTrustee_PersonNameDetailsGroup = DeclarationOfTrustee_PersonNameDetails
                                        .Where(ce =>
                                                    ce.ChildElements != null &&
                                                    ce.ChildElements.Any(te => te.Name == "PersonNameDetails.PersonNameType.Code" && te.Value == "LGL") &&
                                                    ce.ChildElements.Any(te => te.Name == "PersonNameDetails.Usage.Code" && te.Value == "DeclarationSignatory") &&
                                                    ce.ChildElements.Any(te => te.Name == "PersonNameDetails.Currency.Code" && te.Value == "C" &&
                                                    sbrRPContexts.Contains(te.Context)));

                                    //complex entity has child elements
                                    if (DeclarationOfTrustee_PersonNameDetailsGroup != null && DeclarationOfTrustee_PersonNameDetailsGroup.Count() > 0)
                                    {
                                        var entity21 = DeclarationOfTrustee_PersonNameDetailsGroup.ElementAt(0);
                                        IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap21 = entity21.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

                                        // Collection exists
                                        childGroup20.DeclarationOfTrustee_PersonNameDetailsCollection_LGL_DeclarationSignatory_C_RPExists = true;
                                        childGroup20.DeclarationOfTrustee_PersonNameDetailsCollection_LGL_DeclarationSignatory_C_RPCount = DeclarationOfTrustee_PersonNameDetailsGroup.Count();
                                        childGroup20.DeclarationOfTrustee_PersonNameDetailsCollection_LGL_DeclarationSignatory_C_RPOccurrenceIndex = entity21.OccurrenceIndex + 1;
                                        childGroup20.DeclarationOfTrustee_PersonNameDetailsCollection_LGL_DeclarationSignatory_C_RPLastOccurrenceIndex = DeclarationOfTrustee_PersonNameDetailsGroup.Last().OccurrenceIndex + 1;

                                        if (childElementMap21.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.PersonNameType.Code", out element) && !element.IsNil)
                                            childGroup20.FTER148 = element.Value;
                                        if (childElementMap21.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.Usage.Code", out element) && !element.IsNil)
                                            childGroup20.FTER149 = element.Value;
                                        if (childElementMap21.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.Currency.Code", out element) && !element.IsNil)
                                            childGroup20.FTER150 = element.Value;
                                        if (childElementMap21.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.Title.Text", out element) && !element.IsNil)
                                            childGroup20.FTER74 = element.Value;
                                        if (childElementMap21.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.NameSuffix.Text", out element) && !element.IsNil)
                                            childGroup20.FTER76 = element.Value;
                                        if (childElementMap21.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.FamilyName.Text", out element) && !element.IsNil)
                                            childGroup20.FTER75 = element.Value;
                                        if (childElementMap21.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.GivenName.Text", out element) && !element.IsNil)
                                            childGroup20.FTER77 = element.Value;
                                        if (childElementMap21.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.OtherGivenName.Text", out element) && !element.IsNil)
                                            childGroup20.FTER78 = element.Value;
                                    }

                                }

                                if (validationMode)
                                {
                                    // Called once per DeclarationOfTrustee entry, with that
                                    // entry's person-name occurrences or null.
                                    ValidateRPDeclarationOfTrustee_PersonNameDetailsCollection(errors, DeclarationOfTrustee_PersonNameDetails, sbrRPContexts, results);
                                }

                                // Nillable entity has no child elements
                                // Collection exists
                                IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> DeclarationOfTrustee_OrganisationNameDetails;
                                if (childElementMap20.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails", out element))
                                {
                                    DeclarationOfTrustee_OrganisationNameDetails = element.Occurrences;
                                }
                                else
                                {
                                    DeclarationOfTrustee_OrganisationNameDetails = null;
                                }
                                if (DeclarationOfTrustee_OrganisationNameDetails != null)
                                {
                                    childGroup20.DeclarationOfTrustee_OrganisationNameDetailsCollectionExists = true;
                                    childGroup20.DeclarationOfTrustee_OrganisationNameDetailsCollectionCount = DeclarationOfTrustee_OrganisationNameDetails.Count();
                                    // Same MN plus C rule as the other organisation names, applied
                                    // to this entry's children.
                                    IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> DeclarationOfTrustee_OrganisationNameDetailsGroup = DeclarationOfTrustee_OrganisationNameDetails
                                        .Where(ce =>
                                                    ce.ChildElements != null &&
                                                    ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" && te.Value == "MN") &&
                                                    ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.Currency.Code" && te.Value == "C" &&
                                                    sbrRPContexts.Contains(te.Context)));

                                    //complex entity has child elements
                                    if (DeclarationOfTrustee_OrganisationNameDetailsGroup != null && DeclarationOfTrustee_OrganisationNameDetailsGroup.Count() > 0)
                                    {
                                        var entity22 = DeclarationOfTrustee_OrganisationNameDetailsGroup.ElementAt(0);
                                        IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap22 = entity22.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

                                        // Collection exists
                                        childGroup20.DeclarationOfTrustee_OrganisationNameDetailsCollection_MN_C_RPExists = true;
                                        childGroup20.DeclarationOfTrustee_OrganisationNameDetailsCollection_MN_C_RPCount = DeclarationOfTrustee_OrganisationNameDetailsGroup.Count();
                                        childGroup20.DeclarationOfTrustee_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = entity22.OccurrenceIndex + 1;
                                        childGroup20.DeclarationOfTrustee_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = DeclarationOfTrustee_OrganisationNameDetailsGroup.Last().OccurrenceIndex + 1;

                                        if (childElementMap22.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.OrganisationalNameType.Code", out element) && !element.IsNil)
                                            childGroup20.FTER153 = element.Value;
                                        if (childElementMap22.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.Currency.Code", out element) && !element.IsNil)
                                            childGroup20.FTER154 = element.Value;
                                        if (childElementMap22.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.OrganisationalName.Text", out element) && !element.IsNil)
                                            childGroup20.FTER79 = element.Value;
                                    }

                                }

                                if (validationMode)
                                {
                                    ValidateRPDeclarationOfTrustee_OrganisationNameDetailsCollection(errors, DeclarationOfTrustee_OrganisationNameDetails, sbrRPContexts, results);
                                }

                                // Nillable entity has no child elements
                                // Collection exists
                                IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> DeclarationOfTrustee_Declaration;
                                // This Declaration is read from the entry's own children. It is
                                // independent of the INT Declaration read earlier from the
                                // document root.
                                if (childElementMap20.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration", out element))
                                {
                                    DeclarationOfTrustee_Declaration = element.Occurrences;
                                }
                                else
                                {
                                    DeclarationOfTrustee_Declaration = null;
                                }
                                if (DeclarationOfTrustee_Declaration != null)
                                {
                                    childGroup20.DeclarationOfTrustee_DeclarationCollectionExists = true;
                                    childGroup20.DeclarationOfTrustee_DeclarationCollectionCount = DeclarationOfTrustee_Declaration.Count();
                                    // Same TrueAndCorrect rule as the INT declaration, but the
                                    // statement type child must be in an RP context.
                                    IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> DeclarationOfTrustee_DeclarationGroup = DeclarationOfTrustee_Declaration
                                        .Where(ce =>
                                                    ce.ChildElements != null &&
                                                    ce.ChildElements.Any(te => te.Name == "Declaration.StatementType.Code" && te.Value == "TrueAndCorrect" &&
                                                    sbrRPContexts.Contains(te.Context)));

                                    //complex entity has child elements
                                    if (DeclarationOfTrustee_DeclarationGroup != null && DeclarationOfTrustee_DeclarationGroup.Count() > 0)
                                    {
                                        var entity23 = DeclarationOfTrustee_DeclarationGroup.ElementAt(0);
                                        IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap23 = entity23.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

                                        // Collection exists
                                        childGroup20.DeclarationOfTrustee_DeclarationCollection_TrueAndCorrect_RPExists = true;
                                        childGroup20.DeclarationOfTrustee_DeclarationCollection_TrueAndCorrect_RPCount = DeclarationOfTrustee_DeclarationGroup.Count();
                                        childGroup20.DeclarationOfTrustee_DeclarationCollection_TrueAndCorrect_RPOccurrenceIndex = entity23.OccurrenceIndex + 1;
                                        childGroup20.DeclarationOfTrustee_DeclarationCollection_TrueAndCorrect_RPLastOccurrenceIndex = DeclarationOfTrustee_DeclarationGroup.Last().OccurrenceIndex + 1;

                                        // FTER169 goes through ToBoolean and FTER168 through
                                        // DateTime.Parse; the remaining declaration fields stay
                                        // text.
                                        if (childElementMap23.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.StatementType.Code", out element) && !element.IsNil)
                                            childGroup20.FTER99 = element.Value;
                                        if (childElementMap23.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.StatementAccepted.Indicator", out element) && !element.IsNil)
                                            childGroup20.FTER169 = ToBoolean(element.Value);
                                        if (childElementMap23.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.Statement.Text", out element) && !element.IsNil)
                                            childGroup20.FTER101 = element.Value;
                                        if (childElementMap23.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.Signature.Date", out element) && !element.IsNil)
                                            childGroup20.FTER168 = DateTime.Parse(element.Value);
                                        if (childElementMap23.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.SignatoryIdentifier.Text", out element) && !element.IsNil)
                                            childGroup20.FTER100 = element.Value;

                                        // Nillable entity has no child elements
                                        // Collection exists
                                        IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> DeclarationOfTrustee_Declaration_PersonUnstructuredName;
                                        // The third level of nesting: the signatory name under the
                                        // selected declaration's children.
                                        if (childElementMap23.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonUnstructuredName", out element))
                                        {
                                            DeclarationOfTrustee_Declaration_PersonUnstructuredName = element.Occurrences;
                                        }
                                        else
                                        {
                                            DeclarationOfTrustee_Declaration_PersonUnstructuredName = null;
                                        }
                                        if (DeclarationOfTrustee_Declaration_PersonUnstructuredName != null)
                                        {
                                            childGroup20.DeclarationOfTrustee_Declaration_PersonUnstructuredNameCollectionExists = true;
                                            childGroup20.DeclarationOfTrustee_Declaration_PersonUnstructuredNameCollectionCount = DeclarationOfTrustee_Declaration_PersonUnstructuredName.Count();
                                            // Keeps names with usage DeclarationSignatory in an RP
                                            // context, and only the first is mapped.
                                            IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> DeclarationOfTrustee_Declaration_PersonUnstructuredNameGroup = DeclarationOfTrustee_Declaration_PersonUnstructuredName
                                                .Where(ce =>
                                                            ce.ChildElements != null &&
                                                            ce.ChildElements.Any(te => te.Name == "PersonUnstructuredName.Usage.Code" && te.Value == "DeclarationSignatory" &&
                                                            sbrRPContexts.Contains(te.Context)));

                                            //complex entity has child elements
                                            if (DeclarationOfTrustee_Declaration_PersonUnstructuredNameGroup != null && DeclarationOfTrustee_Declaration_PersonUnstructuredNameGroup.Count() > 0)
                                            {
                                                var entity24 = DeclarationOfTrustee_Declaration_PersonUnstructuredNameGroup.ElementAt(0);
                                                IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> childElementMap24 = entity24.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();

                                                // Collection exists
                                                childGroup20.DeclarationOfTrustee_Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPExists = true;
                                                childGroup20.DeclarationOfTrustee_Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPCount = DeclarationOfTrustee_Declaration_PersonUnstructuredNameGroup.Count();
                                                childGroup20.DeclarationOfTrustee_Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPOccurrenceIndex = entity24.OccurrenceIndex + 1;
                                                childGroup20.DeclarationOfTrustee_Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPLastOccurrenceIndex = DeclarationOfTrustee_Declaration_PersonUnstructuredNameGroup.Last().OccurrenceIndex + 1;

                                                if (childElementMap24.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonUnstructuredName.Usage.Code", out element) && !element.IsNil)
                                                    childGroup20.FTER167 = element.Value;
                                                if (childElementMap24.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonUnstructuredName.FullName.Text", out element) && !element.IsNil)
                                                    childGroup20.FTER166 = element.Value;
                                            }

                                        }

                                        if (validationMode)
                                        {
                                            // Reached only when a TrueAndCorrect declaration
                                            // matched for this DeclarationOfTrustee entry.
                                            ValidateRPDeclarationOfTrustee_Declaration_PersonUnstructuredNameCollection(errors, DeclarationOfTrustee_Declaration_PersonUnstructuredName, sbrRPContexts, results);
                                        }

                                    }

                                }

                                if (validationMode)
                                {
                                    // Runs for each DeclarationOfTrustee entry, with that entry's
                                    // declaration occurrences or null, after the nested signatory
                                    // validator.
                                    ValidateRPDeclarationOfTrustee_DeclarationCollection(errors, DeclarationOfTrustee_Declaration, sbrRPContexts, results);
                                }

                            }

                        }
                    }
                }
            }
            // Returned after both party sections have run. errors was filled in place only by the
            // validators, so it is empty whenever validationMode is false.
            return results;
        }

    }
}
