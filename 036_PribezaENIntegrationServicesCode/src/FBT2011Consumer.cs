/*
 * Builds an FBT2011 object from a parsed SBRDocument and, when validationMode is true, passes each
 * repeating collection it reads to a matching Validate method that can add entries to the errors
 * list. Consume makes two passes. The INT pass uses duration contexts whose
 * ReportPartyTypeDimension domain ends in "Intermediary", and the RP pass uses those whose domain
 * ends in "ReportingParty"; each pass is skipped entirely when no such context exists. Within a
 * pass, plain facts come from a per-pass map of element lists keyed "{namespace}name". Tuple
 * collections come from the document's populated-element map, narrowed to occurrences whose code
 * child matches and lies in one of that pass's contexts, and only the first match supplies values.
 * A decimal.Parse or DateTime.Parse failure ends the call with an exception, so no DTO is
 * returned.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT
{
using System;
using System.Linq;
using System.Collections.Generic;
using Pribeza.EN.IntegrationServices.CodeGenerationFBT;
using DataContracts;


using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;


/// <summary>
/// Represents a mapper to populate data for the DTO
/// </summary>
public partial class FBT2011Consumer
{

/// <summary>
/// Consumes the SBR document and generates corresponding DTO
/// </summary>
/// <param name="sbrDocument">The object model representation of the incoming SBR document</param>
/// <param name="validationMode">If set to <c>true</c>, validate all collections while consuming</param>
/// <param name="errors">Out collection to contain validation errors (if any)</param>
public FBT2011 Consume(SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
{
// Instantiate the DTO
    FBT2011 dtoFBT2011 = new FBT2011();

// Prepare validation error collection
errors = new List<ProcessMessageDocument>();


// Accessing the document contexts
var flattenedAndSortedContexts = (sbrDocument.ContextsMap.Values).ToArray();


// Check if there is any populated element
var populatedElements = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();


// Prepare lookupable variables for repeating items/custom collections
        SBRElement sbrElement = null;
        // sbrElement (declared just above) and this list are shared out-variables that every
        // lookup in the method writes into, so each TryGetValue replaces what the previous block
        // left. A failed TryGetValue sets the out variable to null, and the && that follows each
        // lookup short-circuits, so IsNil is never read on that null. No block reads one of these
        // variables after a later block has overwritten it.
        IList<SBRElement> sbrElementCollection = null;


                    // Scalar Role: INT
                    IEnumerable<SBRContext> sbrINTContexts = null;
                    // sbrINTContext first holds the representative INT context, whose Id, entity
                    // identifier, scheme and period are copied to the DTO. The element-gathering
                    // loop then reassigns it to each INT context in turn, so after that loop it
                    // refers to the last INT context rather than the first.
                    SBRContext sbrINTContext = null;

           
            // A context is an INT context only when it has a Duration period and a segment with
            // exactly one dimension, and that dimension is explicit, its name ends with
            // "}ReportPartyTypeDimension" and its domain ends with "}Intermediary". Because Count
            // must be 1, Any only ever tests that single dimension, so a context that also carries
            // a second dimension is excluded. The cast to SBRExplicitDimensionDomain runs only
            // after the Explicit check has passed, because && short-circuits. Where is lazy, so
            // every later Count, First, Last, ElementAt and Contains call on sbrINTContexts runs
            // this filter over the array again, keeping array order.
            sbrINTContexts = flattenedAndSortedContexts.Where(c =>
c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
&& c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1
&& c.Segment.ExplicitOrTypedDimensionDomains.Any (
dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
&& ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}Intermediary"))
);


    // CONTEXTS: Repeating
    Dictionary<string, IList<SBRElement>> INTSbrElementsMap = new Dictionary<string, IList<SBRElement>>();
    // Where never yields null, so Count() > 0 is the test that decides. When the document has no
    // INT context, every INT field, INT tuple collection and INT validation call below is skipped,
    // and those DTO properties keep their defaults. The RP pass further down runs whether or not
    // this branch was taken.
    if (sbrINTContexts != null && sbrINTContexts.Count() > 0)
    {
    

    // The first INT context in array order is the representative one. Its Id, identifier, scheme
    // and dates are the values copied, even when several INT contexts exist. Facts, however, are
    // gathered from all INT contexts in the loop further down.
    sbrINTContext = sbrINTContexts.First();

     // INTId keeps the XBRL context Id of the representative context. The Id is text taken from
     // the document, not a position, so it does not change if the contexts are reordered.
     dtoFBT2011.INTId = sbrINTContext.Id;
    
     dtoFBT2011.INTIdentifier = sbrINTContext.EntityIdentifier;
    

     dtoFBT2011.INTIdentifierScheme = sbrINTContext.EntityScheme;
    

     // INTCount counts every qualifying context, not only the representative one. With three INT
     // contexts this is 3, while INTId, INTIdentifier and the dates still describe only the first
     // of them.
     dtoFBT2011.INTCount = sbrINTContexts.Count();
    
     // INTExists is set only inside this branch. A document with no INT context leaves it at the
     // DTO's default, which gives later code one flag to test.
     dtoFBT2011.INTExists = true;
    
     // Occurrence indexes are 1-based positions in flattenedAndSortedContexts. For example, if the
     // array holds an RP context, then an INT context, then another INT context, IndexOf returns 1
     // for the first INT context, so INTOccurrenceIndex becomes 2. Array.IndexOf locates the entry
     // using the element type's Equals.
     dtoFBT2011.INTOccurrenceIndex = Array.IndexOf(flattenedAndSortedContexts, sbrINTContext) + 1;
    
     // Last() reruns the INT filter and takes the final match in array order. Continuing the
     // example above, the second INT context sits at position 2, so INTLastOccurrenceIndex is 3.
     // With a single INT context, both indexes are equal.
     dtoFBT2011.INTLastOccurrenceIndex = Array.IndexOf(flattenedAndSortedContexts, sbrINTContexts.Last()) + 1;
    

    // The ABN copy is made only when the scheme text equals the expected scheme string exactly.
    // String == is ordinal and case-sensitive, so any other scheme, a scheme that differs only in
    // case, or a null scheme leaves INTIdentifierABN unset while INTIdentifier still holds the raw
    // value.
    if (dtoFBT2011.INTIdentifierScheme == "http://www.pribeza.gov.au/abn")
    {
     // INTIdentifierABN receives the same identifier text already stored in INTIdentifier. It is
     // not reformatted or checked here.
     dtoFBT2011.INTIdentifierABN = dtoFBT2011.INTIdentifier;
    }
    

     // The cast relies on the filter above having admitted only contexts whose period type is
     // Duration. The start and end dates come from the representative INT context only, so if
     // later INT contexts carry different periods, the DTO does not show it.
     dtoFBT2011.INTStartDate = ((SBRDurationPeriod)sbrINTContext.Period).DurationStartAsDateObject;
    
     // The end date also comes from DurationEndAsDateObject on the representative context's
     // period. The start and end dates are copied as given, with no check that the start comes
     // before the end.
     dtoFBT2011.INTEndDate = ((SBRDurationPeriod)sbrINTContext.Period).DurationEndAsDateObject;
    

        // V: Retrieve Ancestor elements from Repeating Context
        INTSbrElementsMap = new Dictionary<string, IList<SBRElement>>();
        // Collects the facts of every INT context into INTSbrElementsMap, so the scalar reads
        // further down find a fact whichever INT context carries it. The loop test calls Count()
        // on each iteration, and ElementAt re-enumerates the lazy query, so each pass through the
        // loop filters the context array again. Contexts are still visited in array order, which
        // fixes the order of facts in each list.
        for (int INTContextIndex = 0; INTContextIndex < sbrINTContexts.Count(); INTContextIndex++)
        {
            // ElementAt(INTContextIndex) walks the filtered query from its start each time. The
            // N-th iteration therefore yields the N-th INT context in array order, the same
            // sequence that First and Last used above.
            sbrINTContext = sbrINTContexts.ElementAt(INTContextIndex);
            // Facts are fetched by context Id through the document's ElementsByContextId indexer.
            // The null check below covers a context that maps to a null list.
            var INTElements = sbrDocument.ElementsByContextId[sbrINTContext.Id];

            // V: Store all elements, regardless useful or not, in a map
            // For the time being, all elements (incl duplicates) will be retrieved
            if (INTElements != null)
            {
            // Count() is called on the element collection in every test of the inner loop, and
            // each element is then read by position. The loop therefore keeps the document's order
            // of facts within one context.
            for (int INTElementIndex = 0; INTElementIndex < INTElements.Count(); INTElementIndex++)
                {
                // The element is read by position, so facts enter the map in the order the
                // document lists them for this context.
                SBRElement INTElement = INTElements [INTElementIndex];
                
                // Facts inside tuples are kept out of the map because tuple members are read
                // through the populated-element occurrences further down. Null entries are skipped
                // too, so a gap in the list does not break the loop.
                if (INTElement != null && INTElement.IsInTuple == false)
                {
                // Keys take the form "{namespace}name", the same form as the string literals used
                // by the scalar lookups, so a change to either side must keep the two matching.
                // The key is built from the element's Namespace and Name each time it is used.
                if (INTSbrElementsMap.ContainsKey("{" + INTElement.Namespace + "}" + INTElement.Name))
                {
                    // A repeated name is appended, so duplicates keep their discovery order: first
                    // by context order, then by position within a context. For example,
                    // TaxAgentNumber reported in two INT contexts gives a two-item list, and FBT2
                    // later reads item 0, the value from the earlier context.
                    INTSbrElementsMap["{" + INTElement.Namespace + "}" + INTElement.Name].Add(INTElement);
                }
                else
                {
                    // The first occurrence of a name starts a one-item list. Later facts with the
                    // same key are appended to this list rather than replacing it.
                    INTSbrElementsMap.Add("{" + INTElement.Namespace + "}" + INTElement.Name, new List<SBRElement> { (SBRElement) INTElement});
                }
                }
            }
            }
        }
        

        

                    // DC: DeclarationCollection
                    // DC: Occurrencing Scalar (INT)
                    // DC: Infer iterating scalar context by comparing its parent elements to Report Party
                    IEnumerable<SBRElement> sbrINTDeclarationCollectionOccurrences = null;
                    // Declaration occurrences come from the document-level populated-element map,
                    // not from the INT contexts. This lookup therefore sees every Declaration
                    // tuple in the document, including those reported for RP, and the context test
                    // in the filter below picks out the INT ones.
                    if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Declaration", out sbrElement))
                    {
                        // Occurrences holds every Declaration tuple of that name, in the order the
                        // SBR model supplies them. The same sequence is fetched again by the RP
                        // pass later on.
                        sbrINTDeclarationCollectionOccurrences = sbrElement.Occurrences;
                    }
                    else
                    {
                        // This explicit null assignment matches what TryGetValue already leaves in
                        // sbrElement on a miss. It makes the null test below the single switch for
                        // this collection.
                        sbrINTDeclarationCollectionOccurrences = null;
                    }
                

                    // Only a non-null occurrence list enters this block. The collection-level
                    // Exists and Count describe every Declaration occurrence whatever its context.
                    // The RP pass reads the same occurrences later but never sets these two
                    // properties.
                    if (sbrINTDeclarationCollectionOccurrences != null)
                    {
                        // DC: YES
                        dtoFBT2011.DeclarationCollectionExists = true;
                        // The count covers every occurrence. With two Declaration tuples, one in
                        // an INT context and one in an RP context, this is 2, while the
                        // INT-specific count set below is 1.
                        dtoFBT2011.DeclarationCollectionCount = sbrINTDeclarationCollectionOccurrences.Count();
                

                        // DC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> INTDeclaration_TrueAndCorrect_sbrINTDeclarationCollectionOccurrences = sbrINTDeclarationCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "Declaration.StatementType.Code" &&
                                    te.Value == "TrueAndCorrect" &&
                                    sbrINTContexts.Contains(te.Context)
                                )
                            );
                        // An occurrence matches when one of its children is named
                        // "Declaration.StatementType.Code" (the local name only, without
                        // namespace), has exactly the value "TrueAndCorrect", and belongs to one
                        // of the INT contexts under SBRContext's default equality. An occurrence
                        // with no children never matches. The filter is lazy, so this Count, the
                        // Count, ElementAt and Last below, and the Contains test inside it all
                        // re-evaluate it, rerunning the INT context query each time. When nothing
                        // matches, none of the TrueAndCorrect INT properties is set.
                        if (INTDeclaration_TrueAndCorrect_sbrINTDeclarationCollectionOccurrences != null && INTDeclaration_TrueAndCorrect_sbrINTDeclarationCollectionOccurrences.Count() > 0)
                        {


                            // Only the first matching occurrence supplies field values. Any
                            // further matches are counted and their position is reported, but
                            // their children are not read. sbrElement points at this occurrence
                            // until the first TryGetValue below overwrites it.
                            sbrElement = INTDeclaration_TrueAndCorrect_sbrINTDeclarationCollectionOccurrences.ElementAt(0);
                            // A null PopulatedChildElementsMap is replaced by an empty dictionary.
                            // Every TryGetValue below then fails, and only the Exists, Count and
                            // index properties get set for this occurrence.
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.DeclarationCollection_TrueAndCorrect_INTExists = true;
                            // This counts only the occurrences that passed the TrueAndCorrect and
                            // INT-context test, not the whole Declaration collection counted
                            // above.
                            dtoFBT2011.DeclarationCollection_TrueAndCorrect_INTCount = INTDeclaration_TrueAndCorrect_sbrINTDeclarationCollectionOccurrences.Count();
                            // OccurrenceIndex + 1 gives the 1-based form the DTO uses. For
                            // example, if the matches have OccurrenceIndex 1 and 3, Count is 2,
                            // OccurrenceIndex is 2 and LastOccurrenceIndex is 4. The unmatched
                            // occurrence between them does not change these numbers.
                            dtoFBT2011.DeclarationCollection_TrueAndCorrect_INTOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            // Last() evaluates the filter again and returns the final match in
                            // sequence order. With a single match, this equals the value set on
                            // the line above.
                            dtoFBT2011.DeclarationCollection_TrueAndCorrect_INTLastOccurrenceIndex = INTDeclaration_TrueAndCorrect_sbrINTDeclarationCollectionOccurrences.Last().OccurrenceIndex + 1;


                                // Child lookups use the full "{namespace}name" key, unlike the
                                // filter, which compared local names only. A nil child is treated
                                // the same as a missing one and leaves FBT187 at its default. On a
                                // miss, the shared sbrElement becomes null, and the && stops
                                // before IsNil is read.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Declaration.StatementType.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // FBT187 holds the statement-type code text as found. Given
                                    // the filter above, it is normally "TrueAndCorrect" when the
                                    // child is present and not nil.
                                    dtoFBT2011.FBT187 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The accepted indicator is optional. If it is absent or nil,
                                // FBT219 is left untouched, and the declaration's other properties
                                // are still filled.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Declaration.StatementAccepted.Indicator", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // The indicator text is converted through ToBoolean. The nil
                                    // check above keeps a nil fact from ever reaching that
                                    // conversion.
                                    dtoFBT2011.FBT219 =


                                        ToBoolean(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                // The signature date is read only when present and not nil.
                                // Otherwise FBT218 keeps the DTO's default.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Declaration.Signature.Date", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // DateTime.Parse reads the text with the current thread
                                    // culture and throws FormatException on text it cannot parse.
                                    // That exception leaves Consume, so a bad date in this tuple
                                    // stops the whole mapping and no DTO is returned.
                                    dtoFBT2011.FBT218 =


                                        DateTime.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                // The signatory identifier is the last child copied from the INT
                                // declaration. Like the others, it is read independently, so its
                                // absence does not affect the three fields above.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Declaration.SignatoryIdentifier.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // The signatory text is copied unchanged into FBT217, with no
                                    // trimming or length check here.
                                    dtoFBT2011.FBT217 =


                                        sbrElement.Value


                                    ;
                                }
                            
                        }
                    }
                    

                        // V: Validate DC
                        if (validationMode)
                        {
                            // This runs whenever validationMode is true, even when the document
                            // has no Declaration tuple; in that case the occurrence variable is
                            // null and is passed on as null. The DTO passed in already holds the
                            // INT declaration values set above. The call sits inside the INT
                            // branch, so a document with no INT context gets no INT declaration
                            // validation.
                            ValidateINTDeclarationCollection(errors, sbrINTDeclarationCollectionOccurrences, sbrINTContexts, dtoFBT2011);
                        }
                    

                    // PUNC: PersonUnstructuredNameCollection
                    // PUNC: Occurrencing Scalar (INT)
                    // PUNC: Infer iterating scalar context by comparing its parent elements to Report Party
                    IEnumerable<SBRElement> sbrINTPersonUnstructuredNameCollectionOccurrences = null;
                    // PersonUnstructuredName occurrences also come from the whole document. The
                    // INT context test in the filter below is what restricts them to the INT pass.
                    if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonUnstructuredName", out sbrElement))
                    {
                        sbrINTPersonUnstructuredNameCollectionOccurrences = sbrElement.Occurrences;
                    }
                    else
                    {
                        sbrINTPersonUnstructuredNameCollectionOccurrences = null;
                    }
                

                    // The collection-level flag and count below describe every
                    // PersonUnstructuredName occurrence in the document, not only those tied to an
                    // INT context.
                    if (sbrINTPersonUnstructuredNameCollectionOccurrences != null)
                    {
                        // PUNC: YES
                        dtoFBT2011.PersonUnstructuredNameCollectionExists = true;
                        // Count() enumerates the full occurrence sequence. With three name tuples
                        // in the document, this is 3, however many of them are Contact names in an
                        // INT context.
                        dtoFBT2011.PersonUnstructuredNameCollectionCount = sbrINTPersonUnstructuredNameCollectionOccurrences.Count();
                

                        // PUNC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> INTPersonUnstructuredNameCollection_Contact_sbrINTPersonUnstructuredNameCollectionOccurrences = sbrINTPersonUnstructuredNameCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "PersonUnstructuredName.Usage.Code" &&
                                    te.Value == "Contact" &&
                                    sbrINTContexts.Contains(te.Context)
                                )
                            );
                        // Matches occurrences with a child named
                        // "PersonUnstructuredName.Usage.Code" whose value is exactly "Contact" and
                        // whose context is an INT context. For example, if three occurrences exist
                        // and only the second is a Contact name in an INT context with
                        // OccurrenceIndex 1, Count is 1 and both occurrence indexes are 2.
                        if (INTPersonUnstructuredNameCollection_Contact_sbrINTPersonUnstructuredNameCollectionOccurrences != null && INTPersonUnstructuredNameCollection_Contact_sbrINTPersonUnstructuredNameCollectionOccurrences.Count() > 0)
                        {


                            // The first matching Contact occurrence is the only one whose children
                            // are copied. sbrElement now refers to the occurrence and is replaced
                            // by the first child lookup below.
                            sbrElement = INTPersonUnstructuredNameCollection_Contact_sbrINTPersonUnstructuredNameCollectionOccurrences.ElementAt(0);
                            // The empty-dictionary fallback means an occurrence without populated
                            // children still sets Exists, Count and the indexes, but no name
                            // fields.
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.PersonUnstructuredNameCollection_Contact_INTExists = true;
                            dtoFBT2011.PersonUnstructuredNameCollection_Contact_INTCount = INTPersonUnstructuredNameCollection_Contact_sbrINTPersonUnstructuredNameCollectionOccurrences.Count();
                            // The first and last indexes use the same 1-based conversion as the
                            // declaration block. Here they bound only the Contact matches.
                            dtoFBT2011.PersonUnstructuredNameCollection_Contact_INTOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.PersonUnstructuredNameCollection_Contact_INTLastOccurrenceIndex = INTPersonUnstructuredNameCollection_Contact_sbrINTPersonUnstructuredNameCollectionOccurrences.Last().OccurrenceIndex + 1;


                                // The usage code is copied back from the occurrence's own child
                                // map, looked up by its full namespaced key.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonUnstructuredName.Usage.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // FBT172 receives the usage code text as the document states
                                    // it, so it normally repeats "Contact".
                                    dtoFBT2011.FBT172 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The full name is a single unstructured text. A missing or nil
                                // name leaves FBT129 at its default, while the Contact Exists flag
                                // above is already true.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonUnstructuredName.FullName.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // The name text goes to FBT129 as written, with no splitting
                                    // into parts.
                                    dtoFBT2011.FBT129 =


                                        sbrElement.Value


                                    ;
                                }
                            
                        }
                    }
                    

                        // V: Validate PUNC
                        if (validationMode)
                        {
                            // The INT contexts are passed along with the occurrences, so the
                            // validator can use the same context set that the filter used. The
                            // occurrence sequence may be null here when the document has no
                            // PersonUnstructuredName tuple.
                            ValidateINTPersonUnstructuredNameCollection(errors, sbrINTPersonUnstructuredNameCollectionOccurrences, sbrINTContexts, dtoFBT2011);
                        }
                    

                
                // Verify element exists in the SBR: INT
                if (INTSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Identifiers.TaxAgentNumber.Identifier", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // FBT2 takes item 0 of the INT list for TaxAgentNumber, which is the fact from the earliest
    // INT context that carries one. The nil check looks only at that first item, so if it is nil,
    // FBT2 stays unset even when a later INT context holds a value.
    dtoFBT2011.FBT2 =


        sbrElementCollection[0].Value


    ;

}


                
                // Verify element exists in the SBR: INT
                if (INTSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Identifiers.TaxAgentClientReference.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // Read the same way as FBT2: item 0 of the list gathered for TaxAgentClientReference across
    // all INT contexts, copied as text only when that first fact is not nil.
    dtoFBT2011.FBT130 =


        sbrElementCollection[0].Value


    ;

}


                    // ECTC: ElectronicContactTelephoneCollection
                    // ECTC: Occurrencing Scalar (INT)
                    // ECTC: Infer iterating scalar context by comparing its parent elements to Report Party
                    IEnumerable<SBRElement> sbrINTElectronicContactTelephoneCollectionOccurrences = null;
                    // ElectronicContactTelephone occurrences come from the document-level map. The
                    // RP pass looks up the same occurrences again later, and only the context test
                    // separates the INT telephone from the RP one.
                    if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContactTelephone", out sbrElement))
                    {
                        // These occurrences are examined here against the INT contexts and later
                        // against the RP contexts. The same tuple can only feed one pass, because
                        // its usage-code child has a single context.
                        sbrINTElectronicContactTelephoneCollectionOccurrences = sbrElement.Occurrences;
                    }
                    else
                    {
                        sbrINTElectronicContactTelephoneCollectionOccurrences = null;
                    }
                

                    // The telephone collection's overall Exists and Count are set only in this INT
                    // pass. The RP telephone block further down sets no collection-level
                    // properties.
                    if (sbrINTElectronicContactTelephoneCollectionOccurrences != null)
                    {
                        // ECTC: YES
                        dtoFBT2011.ElectronicContactTelephoneCollectionExists = true;
                        // The count includes telephone tuples of every usage and context. With one
                        // INT and one RP telephone reported, it is 2.
                        dtoFBT2011.ElectronicContactTelephoneCollectionCount = sbrINTElectronicContactTelephoneCollectionOccurrences.Count();
                

                        // ECTC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> INTElectronicContactTelephoneCollection_03_sbrINTElectronicContactTelephoneCollectionOccurrences = sbrINTElectronicContactTelephoneCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "ElectronicContact.Telephone.Usage.Code" &&
                                    te.Value == "03" &&
                                    sbrINTContexts.Contains(te.Context)
                                )
                            );
                        // Matches occurrences whose "ElectronicContact.Telephone.Usage.Code" child
                        // holds exactly the two-character text "03" in an INT context. The
                        // comparison is on text, so a value written as "3" or " 03" would not
                        // match, and nothing would be set.
                        if (INTElectronicContactTelephoneCollection_03_sbrINTElectronicContactTelephoneCollectionOccurrences != null && INTElectronicContactTelephoneCollection_03_sbrINTElectronicContactTelephoneCollectionOccurrences.Count() > 0)
                        {


                            // The first matching INT telephone supplies the values. A second
                            // matching telephone is counted, but its numbers are not copied.
                            sbrElement = INTElectronicContactTelephoneCollection_03_sbrINTElectronicContactTelephoneCollectionOccurrences.ElementAt(0);
                            // With no populated children, the four telephone fields below stay at
                            // their defaults while Exists and Count are still set.
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.ElectronicContactTelephoneCollection_03_INTExists = true;
                            // This count is limited to the telephones that passed the "03" and
                            // INT-context test.
                            dtoFBT2011.ElectronicContactTelephoneCollection_03_INTCount = INTElectronicContactTelephoneCollection_03_sbrINTElectronicContactTelephoneCollectionOccurrences.Count();
                            dtoFBT2011.ElectronicContactTelephoneCollection_03_INTOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            // The last index is the final match's OccurrenceIndex plus one. With
                            // matches at OccurrenceIndex 0 and 2, the DTO gets 1 and 3.
                            dtoFBT2011.ElectronicContactTelephoneCollection_03_INTLastOccurrenceIndex = INTElectronicContactTelephoneCollection_03_sbrINTElectronicContactTelephoneCollectionOccurrences.Last().OccurrenceIndex + 1;


                                // The usage code is copied from the namespaced child map. The
                                // filter above tested the local name
                                // "ElectronicContact.Telephone.Usage.Code".
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.Usage.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT131 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The service line code is optional and read independently of the
                                // usage code.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.ServiceLine.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // FBT132 receives the service line code text unchanged.
                                    dtoFBT2011.FBT132 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The area code is kept as a string, never parsed as a number, so
                                // a value such as "02" keeps its leading zero.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.Area.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // FBT127 stores the area code text exactly as reported.
                                    dtoFBT2011.FBT127 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The minimal number is also copied as text, so leading zeros and
                                // the digit count are kept exactly as reported.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.Minimal.Number", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // FBT128 holds the number text. Area code and number are
                                    // stored in separate properties and are not joined here.
                                    dtoFBT2011.FBT128 =


                                        sbrElement.Value


                                    ;
                                }
                            
                        }
                    }
                    

                        // V: Validate ECTC
                        if (validationMode)
                        {
                            // The telephone validator receives the full occurrence list, or null,
                            // together with the INT contexts. It runs after the INT telephone
                            // fields have been filled on the DTO.
                            ValidateINTElectronicContactTelephoneCollection(errors, sbrINTElectronicContactTelephoneCollectionOccurrences, sbrINTContexts, dtoFBT2011);
                        }
                    
    

    }




                    // Scalar Role: RP
                    IEnumerable<SBRContext> sbrRPContexts = null;
                    // sbrRPContext plays the same role for RP that sbrINTContext played for INT.
                    // It first holds the representative RP context and is later reassigned in the
                    // gathering loop.
                    SBRContext sbrRPContext = null;

           
            // The RP filter matches the INT filter except that the domain must end with
            // "}ReportingParty": a duration period, a single explicit ReportPartyTypeDimension,
            // nothing more. A context with two dimensions is never an RP context, even if one of
            // them is ReportPartyTypeDimension. The query is lazy and is rerun by each later call.
            sbrRPContexts = flattenedAndSortedContexts.Where(c =>
c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
&& c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1
&& c.Segment.ExplicitOrTypedDimensionDomains.Any (
dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
&& dd.Dimension.EndsWith("}ReportPartyTypeDimension")
&& ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}ReportingParty"))
);


    // CONTEXTS: Repeating
    Dictionary<string, IList<SBRElement>> RPSbrElementsMap = new Dictionary<string, IList<SBRElement>>();
    // This block holds everything read for RP. A document with no RP context returns an FBT2011
    // object that holds INT data at most.
    if (sbrRPContexts != null && sbrRPContexts.Count() > 0)
    {
    

    // The first RP context in array order supplies the identity and period values, even when
    // several RP contexts are present.
    sbrRPContext = sbrRPContexts.First();

     // RPId keeps the context Id text of the representative RP context.
     dtoFBT2011.RPId = sbrRPContext.Id;
    
     // RPIdentifier keeps the raw entity identifier. The scheme-specific copies below are made
     // only when the scheme matches.
     dtoFBT2011.RPIdentifier = sbrRPContext.EntityIdentifier;
    

     dtoFBT2011.RPIdentifierScheme = sbrRPContext.EntityScheme;
    

     // RPCount counts every context that passed the RP filter, which can exceed 1 when the
     // document splits RP facts over several duration contexts.
     dtoFBT2011.RPCount = sbrRPContexts.Count();
    
     // RPExists is set only here, so it stays at its default when no RP context exists.
     dtoFBT2011.RPExists = true;
    
     // The 1-based position rule is the same as for INT. For example, if the first RP context is
     // the first entry of the array, IndexOf returns 0 and RPOccurrenceIndex is 1.
     dtoFBT2011.RPOccurrenceIndex = Array.IndexOf(flattenedAndSortedContexts, sbrRPContext) + 1;
    
     // If RP contexts sit at positions 0 and 3 of the array, RPLastOccurrenceIndex is 4, whatever
     // INT contexts lie between them.
     dtoFBT2011.RPLastOccurrenceIndex = Array.IndexOf(flattenedAndSortedContexts, sbrRPContexts.Last()) + 1;
    

    // The two scheme checks cannot both succeed, because the scheme text can equal at most one of
    // the two exact strings. At most one of RPIdentifierTFN and RPIdentifierABN is set, and
    // neither is set for any other scheme, which leaves only RPIdentifier filled.
    if (dtoFBT2011.RPIdentifierScheme == "http://www.pribeza.gov.au/tfn")
    {
     // The TFN copy repeats the raw identifier text. It is not reformatted here.
     dtoFBT2011.RPIdentifierTFN = dtoFBT2011.RPIdentifier;
    }
    

    // The ABN check is independent of the TFN check above and uses the same ordinal,
    // case-sensitive string comparison.
    if (dtoFBT2011.RPIdentifierScheme == "http://www.pribeza.gov.au/abn")
    {
     // RPIdentifierABN gets the same text as RPIdentifier when the scheme matches.
     dtoFBT2011.RPIdentifierABN = dtoFBT2011.RPIdentifier;
    }
    

     // As with INT, the cast depends on the filter having required a Duration period. Only the
     // representative RP context's period is used.
     dtoFBT2011.RPStartDate = ((SBRDurationPeriod)sbrRPContext.Period).DurationStartAsDateObject;
    
     // The end date comes from the representative context too. Other RP contexts' periods are not
     // compared with it.
     dtoFBT2011.RPEndDate = ((SBRDurationPeriod)sbrRPContext.Period).DurationEndAsDateObject;
    

        // V: Retrieve Ancestor elements from Repeating Context
        RPSbrElementsMap = new Dictionary<string, IList<SBRElement>>();
        // Gathers facts from every RP context into RPSbrElementsMap, following the same order
        // rules as the INT loop. Context order comes from the array, and the filter is rerun by
        // each Count() and ElementAt.
        for (int RPContextIndex = 0; RPContextIndex < sbrRPContexts.Count(); RPContextIndex++)
        {
            // Each ElementAt call walks the lazy RP query from its start to reach the context at
            // this loop position.
            sbrRPContext = sbrRPContexts.ElementAt(RPContextIndex);
            // RP facts are fetched by context Id from the document's index. A null list is skipped
            // by the check below.
            var RPElements = sbrDocument.ElementsByContextId[sbrRPContext.Id];

            // V: Store all elements, regardless useful or not, in a map
            // For the time being, all elements (incl duplicates) will be retrieved
            if (RPElements != null)
            {
            // Facts within a context are taken in list order, which becomes their order within
            // each map list.
            for (int RPElementIndex = 0; RPElementIndex < RPElements.Count(); RPElementIndex++)
                {
                // Positional access keeps the order the document gives the facts of this context.
                SBRElement RPElement = RPElements [RPElementIndex];
                
                // Tuple members are excluded here too, so a name that appears both as a plain fact
                // and inside a tuple gets only its plain occurrences in this map.
                if (RPElement != null && RPElement.IsInTuple == false)
                {
                // The key rule is "{namespace}name", matching the literals in the RP lookups
                // below. A rename on either side breaks the lookup silently, leaving the DTO
                // property unset.
                if (RPSbrElementsMap.ContainsKey("{" + RPElement.Namespace + "}" + RPElement.Name))
                {
                    // Repeated RP facts are appended. For example, if two RP contexts both report
                    // Report.Amendment.Indicator, the list has two entries, and FBT234 uses the
                    // one from the earlier context.
                    RPSbrElementsMap["{" + RPElement.Namespace + "}" + RPElement.Name].Add(RPElement);
                }
                else
                {
                    // The first RP fact with a given name starts its own one-item list.
                    RPSbrElementsMap.Add("{" + RPElement.Namespace + "}" + RPElement.Name, new List<SBRElement> { (SBRElement) RPElement});
                }
                }
            }
            }
        }
        
                // Verify element exists in the SBR: RP
                if (RPSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Identifiers.TaxFileNumber.Identifier", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // FBT3 takes the first TaxFileNumber fact found across the RP contexts, as text. Unlike
    // RPIdentifierTFN, this comes from a reported fact, not from the context's entity identifier.
    dtoFBT2011.FBT3 =


        sbrElementCollection[0].Value


    ;

}


                
                // Verify element exists in the SBR: RP
                if (RPSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Identifiers.AustralianBusinessNumber.Identifier", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // FBT4 is the ABN reported as a fact in an RP context. It is independent of RPIdentifierABN,
    // which is copied from the context entity when the scheme matches.
    dtoFBT2011.FBT4 =


        sbrElementCollection[0].Value


    ;

}


                
                // Verify element exists in the SBR: RP
                if (RPSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Report.Amendment.Indicator", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // The amendment indicator is converted through ToBoolean, and only for the first fact in the
    // list when that fact is not nil.
    dtoFBT2011.FBT234 =


        ToBoolean(
        sbrElementCollection[0].Value
        )


    ;

}


                
                // Verify element exists in the SBR: RP
                if (RPSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Report.AmendmentSequence.Number", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // decimal.Parse uses the current culture and the Number style, which allows a sign, a decimal
    // point and group separators. Under an English culture, "2" gives 2 and "1,000" gives 1000.
    // Unreadable text throws FormatException out of Consume.
    dtoFBT2011.FBT235 =


        decimal.Parse(
        sbrElementCollection[0].Value
        )


    ;

}


                
                // Verify element exists in the SBR: RP
                if (RPSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Report.AmendmentType.Code", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // The amendment type code is copied as text without checking it against any code list.
    dtoFBT2011.FBT236 =


        sbrElementCollection[0].Value


    ;

}


                
                // Verify element exists in the SBR: RP
                if (RPSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Report.AmendmentReason.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // The amendment reason text goes to FBT237 unchanged. A nil first fact leaves it unset.
    dtoFBT2011.FBT237 =


        sbrElementCollection[0].Value


    ;

}


                    // CPC: ControllingPartyCollection
                    IEnumerable<SBRElement> sbrRPControllingPartyCollectionOccurrences = null;
                    // ControllingParty occurrences are taken from the document-level map. Unlike
                    // most tuple collections, no context filter is applied to the parent itself.
                    if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ControllingParty", out sbrElement))
                    {
                        // The whole ControllingParty occurrence sequence is kept, but only its
                        // first entry is read below.
                        sbrRPControllingPartyCollectionOccurrences = sbrElement.Occurrences;
                    }
                    else
                    {
                        sbrRPControllingPartyCollectionOccurrences = null;
                    }
                

                    // Everything for the nested person and organisation names, including both "C"
                    // and "P" passes, happens inside this block. Without any ControllingParty
                    // tuple, none of those properties is touched.
                    if (sbrRPControllingPartyCollectionOccurrences != null)
                    {
                        // CPC: YES
                        dtoFBT2011.ControllingPartyCollectionExists = true;
                        // The count covers every ControllingParty occurrence, even though only the
                        // first one's children are read.
                        dtoFBT2011.ControllingPartyCollectionCount = sbrRPControllingPartyCollectionOccurrences.Count();
                

                        // CPC: Single Custom Grouping - Each parent under first RP occurrence shared.
                        var sbrControllingPartySingleOccurrence = sbrRPControllingPartyCollectionOccurrences.ElementAt(0);
                        // Only the first ControllingParty occurrence is read: its populated
                        // children provide the nested PersonNameDetails and
                        // OrganisationNameDetails, so names under a second ControllingParty are
                        // ignored. A null child map falls back to an empty dictionary, which makes
                        // both nested lookups below miss.
                        var sbrControllingPartySingleValues = sbrControllingPartySingleOccurrence.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
                        

                        // PNC: PersonNameDetailsCollection
                        // PNC: Occurrencing Custom Grouping: CPC
                        IEnumerable<SBRElement> sbrRPControllingParty_PersonNameDetailsCollectionOccurrences = null;
                        // This key is looked up in the first ControllingParty's own child map. It
                        // therefore finds names nested under ControllingParty, separate from the
                        // document-level PersonNameDetails lookup made later in the RP pass.
                        if (sbrControllingPartySingleValues.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails", out sbrElement))
                        {
                            // The nested occurrences are kept for two passes, the "C" pass just
                            // below and the "P" pass further down.
                            sbrRPControllingParty_PersonNameDetailsCollectionOccurrences = sbrElement.Occurrences;
                        }
                        else
                        {
                            sbrRPControllingParty_PersonNameDetailsCollectionOccurrences = null;
                        }
                    

                        // The nested person-name flags below are set once, here, and the later "P"
                        // pass reuses this occurrence list without setting them again.
                        if (sbrRPControllingParty_PersonNameDetailsCollectionOccurrences != null)
                        {
                            // PNC: YES
                            dtoFBT2011.ControllingParty_PersonNameDetailsCollectionExists = true;
                            // The nested count covers every PersonNameDetails occurrence under the
                            // first ControllingParty, whatever its codes.
                            dtoFBT2011.ControllingParty_PersonNameDetailsCollectionCount = sbrRPControllingParty_PersonNameDetailsCollectionOccurrences.Count();
                    

                            // PNC: Find occurrences where item is active in SPECIFIED context

                            IEnumerable<SBRElement> ControllingParty_PersonNameDetailsCollection_LGL_Identifier_C_sbrRPControllingParty_PersonNameDetailsCollectionOccurrences = sbrRPControllingParty_PersonNameDetailsCollectionOccurrences
                                .Where(
                                    ce => ce.ChildElements != null
                                    && ce.ChildElements.Any(te =>
                                        te.Name == "PersonNameDetails.PersonNameType.Code" &&
                                        te.Value == "LGL"
                                    )
                                    && ce.ChildElements.Any(te =>
                                        te.Name == "PersonNameDetails.Usage.Code" &&
                                        te.Value == "Identifier"
                                    )
                                    && ce.ChildElements.Any(te =>
                                        te.Name == "PersonNameDetails.Currency.Code" &&
                                        te.Value == "C" &&
                                        sbrRPContexts.Contains(te.Context)
                                    )
                                );
                            // An occurrence needs three children: PersonNameType "LGL", Usage
                            // "Identifier" and Currency "C". Only the Currency child is checked
                            // against the RP contexts; the other two may sit in any context. Each
                            // Any scans the children separately, so the three codes can come from
                            // any children with those local names.
                            if (ControllingParty_PersonNameDetailsCollection_LGL_Identifier_C_sbrRPControllingParty_PersonNameDetailsCollectionOccurrences != null && ControllingParty_PersonNameDetailsCollection_LGL_Identifier_C_sbrRPControllingParty_PersonNameDetailsCollectionOccurrences.Count() > 0)
                            {


                                // The first nested occurrence that meets all three conditions
                                // supplies the name parts. Later matches only raise the count and
                                // the last index.
                                sbrElement = ControllingParty_PersonNameDetailsCollection_LGL_Identifier_C_sbrRPControllingParty_PersonNameDetailsCollectionOccurrences.ElementAt(0);
                                // An occurrence with no populated children still counts as a match
                                // but fills no name parts.
                                var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                                dtoFBT2011.ControllingParty_PersonNameDetailsCollection_LGL_Identifier_C_RPExists = true;
                                dtoFBT2011.ControllingParty_PersonNameDetailsCollection_LGL_Identifier_C_RPCount = ControllingParty_PersonNameDetailsCollection_LGL_Identifier_C_sbrRPControllingParty_PersonNameDetailsCollectionOccurrences.Count();
                                // For example, if the first ControllingParty has nested names at
                                // OccurrenceIndex 0 (a "P" name) and 1 (a "C" name), only the
                                // second matches here. Count is 1, and both indexes are 2.
                                dtoFBT2011.ControllingParty_PersonNameDetailsCollection_LGL_Identifier_C_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                                dtoFBT2011.ControllingParty_PersonNameDetailsCollection_LGL_Identifier_C_RPLastOccurrenceIndex = ControllingParty_PersonNameDetailsCollection_LGL_Identifier_C_sbrRPControllingParty_PersonNameDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                    // The three code children are copied back from the namespaced
                                    // child map. They give FBT150, FBT225 and FBT151 the codes
                                    // this occurrence actually holds.
                                    if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.PersonNameType.Code", out sbrElement) && !sbrElement.IsNil)
                                    {


                                        // FBT150 gets the name-type code text, normally "LGL"
                                        // given the filter.
                                        dtoFBT2011.FBT150 =


                                            sbrElement.Value


                                        ;
                                    }
                                

                                    // The usage code goes to FBT225 unchanged.
                                    if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Usage.Code", out sbrElement) && !sbrElement.IsNil)
                                    {


                                        dtoFBT2011.FBT225 =


                                            sbrElement.Value


                                        ;
                                    }
                                

                                    // The currency code goes to FBT151. Given the filter, it is
                                    // normally "C".
                                    if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Currency.Code", out sbrElement) && !sbrElement.IsNil)
                                    {


                                        dtoFBT2011.FBT151 =


                                            sbrElement.Value


                                        ;
                                    }
                                

                                    // Each name part is read on its own. A missing or nil part,
                                    // such as no title, leaves only that property at its default
                                    // while the other parts are still filled.
                                    if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Title.Text", out sbrElement) && !sbrElement.IsNil)
                                    {


                                        dtoFBT2011.FBT5 =


                                            sbrElement.Value


                                        ;
                                    }
                                

                                    // The suffix goes to FBT7. Note that the property numbers here
                                    // are not in field order: the suffix is FBT7 and the family
                                    // name is FBT6.
                                    if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.NameSuffix.Text", out sbrElement) && !sbrElement.IsNil)
                                    {


                                        dtoFBT2011.FBT7 =


                                            sbrElement.Value


                                        ;
                                    }
                                

                                    // The family name goes to FBT6.
                                    if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.FamilyName.Text", out sbrElement) && !sbrElement.IsNil)
                                    {


                                        dtoFBT2011.FBT6 =


                                            sbrElement.Value


                                        ;
                                    }
                                

                                    // The given name goes to FBT8.
                                    if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.GivenName.Text", out sbrElement) && !sbrElement.IsNil)
                                    {


                                        dtoFBT2011.FBT8 =


                                            sbrElement.Value


                                        ;
                                    }
                                

                                    // The other given name goes to FBT9 as a single text value. It
                                    // is not split here.
                                    if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.OtherGivenName.Text", out sbrElement) && !sbrElement.IsNil)
                                    {


                                        dtoFBT2011.FBT9 =


                                            sbrElement.Value


                                        ;
                                    }
                                
                            }
                        }
                        

                            // V: Validate PNC
                            if (validationMode)
                            {
                                // This validation runs after only the nested "C" pass. The nested
                                // "P" fields further down are filled after this call has already
                                // returned, so the validator never sees them on the DTO.
                                ValidateRPControllingParty_PersonNameDetailsCollection(errors, sbrRPControllingParty_PersonNameDetailsCollectionOccurrences, sbrRPContexts, dtoFBT2011);
                            }
                        

                        // OC: OrganisationNameDetailsCollection
                        // OC: Occurrencing Custom Grouping: CPC
                        IEnumerable<SBRElement> sbrRPControllingParty_OrganisationNameDetailsCollectionOccurrences = null;
                        // Nested organisation names are also looked up only in the first
                        // ControllingParty's child map.
                        if (sbrControllingPartySingleValues.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails", out sbrElement))
                        {
                            // The same nested organisation occurrences are reused by the "P" pass
                            // below.
                            sbrRPControllingParty_OrganisationNameDetailsCollectionOccurrences = sbrElement.Occurrences;
                        }
                        else
                        {
                            sbrRPControllingParty_OrganisationNameDetailsCollectionOccurrences = null;
                        }
                    

                        // The nested organisation Exists and Count are set only once, in this
                        // block.
                        if (sbrRPControllingParty_OrganisationNameDetailsCollectionOccurrences != null)
                        {
                            // OC: YES
                            dtoFBT2011.ControllingParty_OrganisationNameDetailsCollectionExists = true;
                            // This counts every nested organisation occurrence, of any type or
                            // currency.
                            dtoFBT2011.ControllingParty_OrganisationNameDetailsCollectionCount = sbrRPControllingParty_OrganisationNameDetailsCollectionOccurrences.Count();
                    

                            // OC: Find occurrences where item is active in SPECIFIED context

                            IEnumerable<SBRElement> ControllingParty_OrganisationNameDetailsCollection_MN_C_sbrRPControllingParty_OrganisationNameDetailsCollectionOccurrences = sbrRPControllingParty_OrganisationNameDetailsCollectionOccurrences
                                .Where(
                                    ce => ce.ChildElements != null
                                    && ce.ChildElements.Any(te =>
                                        te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" &&
                                        te.Value == "MN"
                                    )
                                    && ce.ChildElements.Any(te =>
                                        te.Name == "OrganisationNameDetails.Currency.Code" &&
                                        te.Value == "C" &&
                                        sbrRPContexts.Contains(te.Context)
                                    )
                                );
                            // Needs an OrganisationalNameType child equal to "MN" and a Currency
                            // child equal to "C" in an RP context. As with the person names, only
                            // the Currency child's context is checked, and an occurrence with no
                            // children never matches.
                            if (ControllingParty_OrganisationNameDetailsCollection_MN_C_sbrRPControllingParty_OrganisationNameDetailsCollectionOccurrences != null && ControllingParty_OrganisationNameDetailsCollection_MN_C_sbrRPControllingParty_OrganisationNameDetailsCollectionOccurrences.Count() > 0)
                            {


                                // The first "MN"/"C" nested organisation supplies the three values
                                // below.
                                sbrElement = ControllingParty_OrganisationNameDetailsCollection_MN_C_sbrRPControllingParty_OrganisationNameDetailsCollectionOccurrences.ElementAt(0);
                                var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                                dtoFBT2011.ControllingParty_OrganisationNameDetailsCollection_MN_C_RPExists = true;
                                dtoFBT2011.ControllingParty_OrganisationNameDetailsCollection_MN_C_RPCount = ControllingParty_OrganisationNameDetailsCollection_MN_C_sbrRPControllingParty_OrganisationNameDetailsCollectionOccurrences.Count();
                                // The 1-based first index of the nested organisation match is
                                // OccurrenceIndex plus one.
                                dtoFBT2011.ControllingParty_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                                dtoFBT2011.ControllingParty_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = ControllingParty_OrganisationNameDetailsCollection_MN_C_sbrRPControllingParty_OrganisationNameDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                    // The name-type code goes to FBT152.
                                    if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.OrganisationalNameType.Code", out sbrElement) && !sbrElement.IsNil)
                                    {


                                        dtoFBT2011.FBT152 =


                                            sbrElement.Value


                                        ;
                                    }
                                

                                    // The currency code goes to FBT176.
                                    if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.Currency.Code", out sbrElement) && !sbrElement.IsNil)
                                    {


                                        dtoFBT2011.FBT176 =


                                            sbrElement.Value


                                        ;
                                    }
                                

                                    // The organisation name text goes to FBT10. It is the only
                                    // non-code value in this group.
                                    if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.OrganisationalName.Text", out sbrElement) && !sbrElement.IsNil)
                                    {


                                        dtoFBT2011.FBT10 =


                                            sbrElement.Value


                                        ;
                                    }
                                
                            }
                        }
                        

                            // V: Validate OC
                            if (validationMode)
                            {
                                // The nested organisation validator runs before the nested "P"
                                // organisation pass below fills its fields.
                                ValidateRPControllingParty_OrganisationNameDetailsCollection(errors, sbrRPControllingParty_OrganisationNameDetailsCollectionOccurrences, sbrRPContexts, dtoFBT2011);
                            }
                        

                        // This is a second pass over the same nested PersonNameDetails
                        // occurrences, now selecting Currency "P". It reuses the list fetched
                        // above, makes no new lookup, and runs only when that list was found.
                        if (sbrRPControllingParty_PersonNameDetailsCollectionOccurrences != null)
                        {
                            // PNC: Find occurrences where item is active in SPECIFIED context

                            IEnumerable<SBRElement> ControllingParty_PersonNameDetailsCollection_LGL_Identifier_P_sbrRPControllingParty_PersonNameDetailsCollectionOccurrences = sbrRPControllingParty_PersonNameDetailsCollectionOccurrences
                                .Where(
                                    ce => ce.ChildElements != null
                                    && ce.ChildElements.Any(te =>
                                        te.Name == "PersonNameDetails.PersonNameType.Code" &&
                                        te.Value == "LGL"
                                    )
                                    && ce.ChildElements.Any(te =>
                                        te.Name == "PersonNameDetails.Usage.Code" &&
                                        te.Value == "Identifier"
                                    )
                                    && ce.ChildElements.Any(te =>
                                        te.Name == "PersonNameDetails.Currency.Code" &&
                                        te.Value == "P" &&
                                        sbrRPContexts.Contains(te.Context)
                                    )
                                );
                            // The conditions match the "C" pass except that the Currency child
                            // must be "P". An occurrence whose Currency children include both "C"
                            // and "P" in RP contexts would pass both filters and fill both sets of
                            // fields.
                            if (ControllingParty_PersonNameDetailsCollection_LGL_Identifier_P_sbrRPControllingParty_PersonNameDetailsCollectionOccurrences != null && ControllingParty_PersonNameDetailsCollection_LGL_Identifier_P_sbrRPControllingParty_PersonNameDetailsCollectionOccurrences.Count() > 0)
                            {


                                // The first nested "P" match supplies FBT168, FBT228, FBT169 and
                                // the name parts FBT49 to FBT53.
                                sbrElement = ControllingParty_PersonNameDetailsCollection_LGL_Identifier_P_sbrRPControllingParty_PersonNameDetailsCollectionOccurrences.ElementAt(0);
                                // The empty fallback again means that a match with no populated
                                // children sets only Exists, Count and the indexes.
                                var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                                dtoFBT2011.ControllingParty_PersonNameDetailsCollection_LGL_Identifier_P_RPExists = true;
                                dtoFBT2011.ControllingParty_PersonNameDetailsCollection_LGL_Identifier_P_RPCount = ControllingParty_PersonNameDetailsCollection_LGL_Identifier_P_sbrRPControllingParty_PersonNameDetailsCollectionOccurrences.Count();
                                // The 1-based index of the first nested "P" match.
                                dtoFBT2011.ControllingParty_PersonNameDetailsCollection_LGL_Identifier_P_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                                dtoFBT2011.ControllingParty_PersonNameDetailsCollection_LGL_Identifier_P_RPLastOccurrenceIndex = ControllingParty_PersonNameDetailsCollection_LGL_Identifier_P_sbrRPControllingParty_PersonNameDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                    // The name-type code goes to FBT168.
                                    if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.PersonNameType.Code", out sbrElement) && !sbrElement.IsNil)
                                    {


                                        dtoFBT2011.FBT168 =


                                            sbrElement.Value


                                        ;
                                    }
                                

                                    // The usage code goes to FBT228.
                                    if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Usage.Code", out sbrElement) && !sbrElement.IsNil)
                                    {


                                        dtoFBT2011.FBT228 =


                                            sbrElement.Value


                                        ;
                                    }
                                

                                    // The currency code, normally "P", goes to FBT169.
                                    if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Currency.Code", out sbrElement) && !sbrElement.IsNil)
                                    {


                                        dtoFBT2011.FBT169 =


                                            sbrElement.Value


                                        ;
                                    }
                                

                                    // The title goes to FBT49.
                                    if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Title.Text", out sbrElement) && !sbrElement.IsNil)
                                    {


                                        dtoFBT2011.FBT49 =


                                            sbrElement.Value


                                        ;
                                    }
                                

                                    // The suffix goes to FBT51. As in the "C" pass, the family
                                    // name (FBT50) has the lower number.
                                    if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.NameSuffix.Text", out sbrElement) && !sbrElement.IsNil)
                                    {


                                        dtoFBT2011.FBT51 =


                                            sbrElement.Value


                                        ;
                                    }
                                

                                    // The family name goes to FBT50.
                                    if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.FamilyName.Text", out sbrElement) && !sbrElement.IsNil)
                                    {


                                        dtoFBT2011.FBT50 =


                                            sbrElement.Value


                                        ;
                                    }
                                

                                    // The given name goes to FBT52.
                                    if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.GivenName.Text", out sbrElement) && !sbrElement.IsNil)
                                    {


                                        dtoFBT2011.FBT52 =


                                            sbrElement.Value


                                        ;
                                    }
                                

                                    // The other given name goes to FBT53.
                                    if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.OtherGivenName.Text", out sbrElement) && !sbrElement.IsNil)
                                    {


                                        dtoFBT2011.FBT53 =


                                            sbrElement.Value


                                        ;
                                    }
                                
                            }
                        }
                        

                        // This is the "P" pass over the nested organisation occurrences. It runs
                        // only when the nested list was found and has no validation call of its
                        // own.
                        if (sbrRPControllingParty_OrganisationNameDetailsCollectionOccurrences != null)
                        {
                            // OC: Find occurrences where item is active in SPECIFIED context

                            IEnumerable<SBRElement> ControllingParty_OrganisationNameDetailsCollection_MN_P_sbrRPControllingParty_OrganisationNameDetailsCollectionOccurrences = sbrRPControllingParty_OrganisationNameDetailsCollectionOccurrences
                                .Where(
                                    ce => ce.ChildElements != null
                                    && ce.ChildElements.Any(te =>
                                        te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" &&
                                        te.Value == "MN"
                                    )
                                    && ce.ChildElements.Any(te =>
                                        te.Name == "OrganisationNameDetails.Currency.Code" &&
                                        te.Value == "P" &&
                                        sbrRPContexts.Contains(te.Context)
                                    )
                                );
                            // This requires type "MN" and Currency "P" in an RP context. With a
                            // "C" and a "P" organisation under the first ControllingParty, each
                            // pass picks its own one.
                            if (ControllingParty_OrganisationNameDetailsCollection_MN_P_sbrRPControllingParty_OrganisationNameDetailsCollectionOccurrences != null && ControllingParty_OrganisationNameDetailsCollection_MN_P_sbrRPControllingParty_OrganisationNameDetailsCollectionOccurrences.Count() > 0)
                            {


                                // The first "MN"/"P" nested organisation supplies FBT184, FBT179
                                // and FBT54.
                                sbrElement = ControllingParty_OrganisationNameDetailsCollection_MN_P_sbrRPControllingParty_OrganisationNameDetailsCollectionOccurrences.ElementAt(0);
                                var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                                dtoFBT2011.ControllingParty_OrganisationNameDetailsCollection_MN_P_RPExists = true;
                                dtoFBT2011.ControllingParty_OrganisationNameDetailsCollection_MN_P_RPCount = ControllingParty_OrganisationNameDetailsCollection_MN_P_sbrRPControllingParty_OrganisationNameDetailsCollectionOccurrences.Count();
                                // The 1-based first index of the nested "P" organisation match.
                                dtoFBT2011.ControllingParty_OrganisationNameDetailsCollection_MN_P_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                                dtoFBT2011.ControllingParty_OrganisationNameDetailsCollection_MN_P_RPLastOccurrenceIndex = ControllingParty_OrganisationNameDetailsCollection_MN_P_sbrRPControllingParty_OrganisationNameDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                    // The name-type code goes to FBT184.
                                    if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.OrganisationalNameType.Code", out sbrElement) && !sbrElement.IsNil)
                                    {


                                        dtoFBT2011.FBT184 =


                                            sbrElement.Value


                                        ;
                                    }
                                

                                    // The currency code goes to FBT179.
                                    if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.Currency.Code", out sbrElement) && !sbrElement.IsNil)
                                    {


                                        dtoFBT2011.FBT179 =


                                            sbrElement.Value


                                        ;
                                    }
                                

                                    // The organisation name goes to FBT54.
                                    if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.OrganisationalName.Text", out sbrElement) && !sbrElement.IsNil)
                                    {


                                        dtoFBT2011.FBT54 =


                                            sbrElement.Value


                                        ;
                                    }
                                
                            }
                        }
                        
                    }
                

                    // PNC: PersonNameDetailsCollection
                    // PNC: Occurrencing Custom Grouping: RP
                    IEnumerable<SBRElement> sbrRPPersonNameDetailsCollectionOccurrences = null;
                    // Here PersonNameDetails is looked up in the document-level map, not in the
                    // first ControllingParty's child map used above. Unlike the nested lookup,
                    // this collection sets no collection-level Exists or Count.
                    if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails", out sbrElement))
                    {
                        // The document-level occurrences feed three selections:
                        // "LGL"/"Identifier"/"C", "LGL"/"Identifier"/"P" and "LGL"/"Contact"/"C".
                        sbrRPPersonNameDetailsCollectionOccurrences = sbrElement.Occurrences;
                    }
                    else
                    {
                        sbrRPPersonNameDetailsCollectionOccurrences = null;
                    }
                

                    // Only the "C" identifier selection is inside this block. The "P" and Contact
                    // selections reuse the same variable in separate blocks further down.
                    if (sbrRPPersonNameDetailsCollectionOccurrences != null)
                    {
                        

                        // PNC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> PersonNameDetailsCollection_LGL_Identifier_C_sbrRPPersonNameDetailsCollectionOccurrences = sbrRPPersonNameDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "PersonNameDetails.PersonNameType.Code" &&
                                    te.Value == "LGL"
                                )
                                && ce.ChildElements.Any(te =>
                                    te.Name == "PersonNameDetails.Usage.Code" &&
                                    te.Value == "Identifier"
                                )
                                && ce.ChildElements.Any(te =>
                                    te.Name == "PersonNameDetails.Currency.Code" &&
                                    te.Value == "C" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // The filter has the same three conditions as the nested "C" pass but runs
                        // on the document-level occurrences, and only the Currency child's context
                        // is tested against RP. For example, with two occurrences where only the
                        // first has Currency "C" in an RP context, Count is 1.
                        if (PersonNameDetailsCollection_LGL_Identifier_C_sbrRPPersonNameDetailsCollectionOccurrences != null && PersonNameDetailsCollection_LGL_Identifier_C_sbrRPPersonNameDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first matching document-level name supplies FBT181, FBT226,
                            // FBT182 and the name parts FBT11 to FBT15.
                            sbrElement = PersonNameDetailsCollection_LGL_Identifier_C_sbrRPPersonNameDetailsCollectionOccurrences.ElementAt(0);
                            // Without populated children, only the Exists, Count and index
                            // properties are set.
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.PersonNameDetailsCollection_LGL_Identifier_C_RPExists = true;
                            dtoFBT2011.PersonNameDetailsCollection_LGL_Identifier_C_RPCount = PersonNameDetailsCollection_LGL_Identifier_C_sbrRPPersonNameDetailsCollectionOccurrences.Count();
                            // 1-based: a match with OccurrenceIndex 0 gives 1.
                            dtoFBT2011.PersonNameDetailsCollection_LGL_Identifier_C_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.PersonNameDetailsCollection_LGL_Identifier_C_RPLastOccurrenceIndex = PersonNameDetailsCollection_LGL_Identifier_C_sbrRPPersonNameDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                // The name-type code goes to FBT181.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.PersonNameType.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT181 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The usage code goes to FBT226.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Usage.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT226 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The currency code goes to FBT182.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Currency.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT182 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The title goes to FBT11.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Title.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT11 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The suffix goes to FBT13, and the family name goes to FBT12 just
                                // below.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.NameSuffix.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT13 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The family name goes to FBT12.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.FamilyName.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT12 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The given name goes to FBT14.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.GivenName.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT14 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The other given name goes to FBT15.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.OtherGivenName.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT15 =


                                        sbrElement.Value


                                    ;
                                }
                            
                        }
                    }
                    

                        // V: Validate PNC
                        if (validationMode)
                        {
                            // This runs after only the "C" identifier selection. The "P" and
                            // Contact person-name fields are filled later, so they are not on the
                            // DTO when the validator runs.
                            ValidateRPPersonNameDetailsCollection(errors, sbrRPPersonNameDetailsCollectionOccurrences, sbrRPContexts, dtoFBT2011);
                        }
                    

                    // OC: OrganisationNameDetailsCollection
                    // OC: Occurrencing Custom Grouping: RP
                    IEnumerable<SBRElement> sbrRPOrganisationNameDetailsCollectionOccurrences = null;
                    // Document-level organisation names feed three selections: "MN"/"C", "MN"/"P"
                    // and "MTR"/"C". Like the document-level person names, this collection sets no
                    // collection-level Exists or Count.
                    if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails", out sbrElement))
                    {
                        // The same occurrence list is reused by the later "MN"/"P" and "MTR"/"C"
                        // blocks.
                        sbrRPOrganisationNameDetailsCollectionOccurrences = sbrElement.Occurrences;
                    }
                    else
                    {
                        sbrRPOrganisationNameDetailsCollectionOccurrences = null;
                    }
                

                    // Only the "MN"/"C" selection lives in this block.
                    if (sbrRPOrganisationNameDetailsCollectionOccurrences != null)
                    {
                        

                        // OC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> OrganisationNameDetailsCollection_MN_C_sbrRPOrganisationNameDetailsCollectionOccurrences = sbrRPOrganisationNameDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" &&
                                    te.Value == "MN"
                                )
                                && ce.ChildElements.Any(te =>
                                    te.Name == "OrganisationNameDetails.Currency.Code" &&
                                    te.Value == "C" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Requires type "MN" and Currency "C" in an RP context. An occurrence
                        // typed "MTR" is left for the "MTR"/"C" selection further down.
                        if (OrganisationNameDetailsCollection_MN_C_sbrRPOrganisationNameDetailsCollectionOccurrences != null && OrganisationNameDetailsCollection_MN_C_sbrRPOrganisationNameDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first "MN"/"C" organisation supplies FBT183, FBT177 and FBT16.
                            sbrElement = OrganisationNameDetailsCollection_MN_C_sbrRPOrganisationNameDetailsCollectionOccurrences.ElementAt(0);
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.OrganisationNameDetailsCollection_MN_C_RPExists = true;
                            dtoFBT2011.OrganisationNameDetailsCollection_MN_C_RPCount = OrganisationNameDetailsCollection_MN_C_sbrRPOrganisationNameDetailsCollectionOccurrences.Count();
                            // The 1-based index of the first "MN"/"C" match.
                            dtoFBT2011.OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = OrganisationNameDetailsCollection_MN_C_sbrRPOrganisationNameDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                // The name-type code goes to FBT183.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.OrganisationalNameType.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT183 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The currency code goes to FBT177.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.Currency.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT177 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The organisation name goes to FBT16.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.OrganisationalName.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT16 =


                                        sbrElement.Value


                                    ;
                                }
                            
                        }
                    }
                    

                        // V: Validate OC
                        if (validationMode)
                        {
                            // The organisation validator runs after the "MN"/"C" fields are set
                            // but before the "MN"/"P" and "MTR"/"C" fields are set.
                            ValidateRPOrganisationNameDetailsCollection(errors, sbrRPOrganisationNameDetailsCollectionOccurrences, sbrRPContexts, dtoFBT2011);
                        }
                    

                    // ADC: AddressDetailsCollection
                    // ADC: Occurrencing Custom Grouping: RP
                    IEnumerable<SBRElement> sbrRPAddressDetailsCollectionOccurrences = null;
                    // AddressDetails occurrences come from the document-level map and feed three
                    // selections: "POS"/"C", "POS"/"P" and "BUS"/"C".
                    if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails", out sbrElement))
                    {
                        // The list is reused unchanged by the later "POS"/"P" and "BUS"/"C"
                        // blocks.
                        sbrRPAddressDetailsCollectionOccurrences = sbrElement.Occurrences;
                    }
                    else
                    {
                        sbrRPAddressDetailsCollectionOccurrences = null;
                    }
                

                    // Unlike the person and organisation names, addresses do set collection-level
                    // Exists and Count.
                    if (sbrRPAddressDetailsCollectionOccurrences != null)
                    {
                        // ADC: YES
                        dtoFBT2011.AddressDetailsCollectionExists = true;
                        // The count covers every address occurrence, whatever its usage or
                        // currency.
                        dtoFBT2011.AddressDetailsCollectionCount = sbrRPAddressDetailsCollectionOccurrences.Count();
                

                        // ADC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> AddressDetailsCollection_POS_C_sbrRPAddressDetailsCollectionOccurrences = sbrRPAddressDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "AddressDetails.Usage.Code" &&
                                    te.Value == "POS"
                                )
                                && ce.ChildElements.Any(te =>
                                    te.Name == "AddressDetails.Currency.Code" &&
                                    te.Value == "C" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Requires a Usage child equal to "POS" and a Currency child equal to "C"
                        // in an RP context. For example, if a document has a "BUS"/"C" and a
                        // "POS"/"C" address, only the second matches here.
                        if (AddressDetailsCollection_POS_C_sbrRPAddressDetailsCollectionOccurrences != null && AddressDetailsCollection_POS_C_sbrRPAddressDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first "POS"/"C" address supplies FBT25, FBT154, FBT153 and FBT17
                            // to FBT24, plus FBT222.
                            sbrElement = AddressDetailsCollection_POS_C_sbrRPAddressDetailsCollectionOccurrences.ElementAt(0);
                            // A matched address with no populated children fills no address
                            // fields.
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.AddressDetailsCollection_POS_C_RPExists = true;
                            dtoFBT2011.AddressDetailsCollection_POS_C_RPCount = AddressDetailsCollection_POS_C_sbrRPAddressDetailsCollectionOccurrences.Count();
                            // The 1-based first index of the "POS"/"C" match.
                            dtoFBT2011.AddressDetailsCollection_POS_C_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.AddressDetailsCollection_POS_C_RPLastOccurrenceIndex = AddressDetailsCollection_POS_C_sbrRPAddressDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                // The overseas indicator is read first and converted through
                                // ToBoolean. It is only converted when present and not nil.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.OverseasAddress.Indicator", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // FBT25 holds the converted overseas flag.
                                    dtoFBT2011.FBT25 =


                                        ToBoolean(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                // The usage code goes to FBT154.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Usage.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT154 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The currency code goes to FBT153.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Currency.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT153 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Line1.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT17 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Line2.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT18 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Line3.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT19 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Line4.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT20 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The locality name goes to FBT21.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.LocalityName.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT21 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The postcode is kept as text, so a leading zero such as in
                                // "0800" is kept. It goes to FBT23, while the state goes to FBT22.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Postcode.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT23 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The state or territory code goes to FBT22.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.StateOrTerritory.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT22 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The country name goes to FBT24.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.CountryName.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT24 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The country code goes to FBT222, a separate property from the
                                // country name text.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Country.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT222 =


                                        sbrElement.Value


                                    ;
                                }
                            
                        }
                    }
                    

                        // V: Validate ADC
                        if (validationMode)
                        {
                            // The address validator runs after only the "POS"/"C" selection. The
                            // "POS"/"P" and "BUS"/"C" fields are set afterwards.
                            ValidateRPAddressDetailsCollection(errors, sbrRPAddressDetailsCollectionOccurrences, sbrRPContexts, dtoFBT2011);
                        }
                    

                    // This is the "P" selection over the document-level person names.
                    if (sbrRPPersonNameDetailsCollectionOccurrences != null)
                    {
                        

                        // PNC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> PersonNameDetailsCollection_LGL_Identifier_P_sbrRPPersonNameDetailsCollectionOccurrences = sbrRPPersonNameDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "PersonNameDetails.PersonNameType.Code" &&
                                    te.Value == "LGL"
                                )
                                && ce.ChildElements.Any(te =>
                                    te.Name == "PersonNameDetails.Usage.Code" &&
                                    te.Value == "Identifier"
                                )
                                && ce.ChildElements.Any(te =>
                                    te.Name == "PersonNameDetails.Currency.Code" &&
                                    te.Value == "P" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Same three conditions as the document-level "C" pass, with Currency "P".
                        // Only the Currency child's context must be an RP context.
                        if (PersonNameDetailsCollection_LGL_Identifier_P_sbrRPPersonNameDetailsCollectionOccurrences != null && PersonNameDetailsCollection_LGL_Identifier_P_sbrRPPersonNameDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first match supplies FBT156, FBT227, FBT157 and the name parts
                            // FBT26 to FBT30.
                            sbrElement = PersonNameDetailsCollection_LGL_Identifier_P_sbrRPPersonNameDetailsCollectionOccurrences.ElementAt(0);
                            // With no populated children, the name parts stay unset.
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.PersonNameDetailsCollection_LGL_Identifier_P_RPExists = true;
                            dtoFBT2011.PersonNameDetailsCollection_LGL_Identifier_P_RPCount = PersonNameDetailsCollection_LGL_Identifier_P_sbrRPPersonNameDetailsCollectionOccurrences.Count();
                            // The 1-based first index of the document-level "P" match.
                            dtoFBT2011.PersonNameDetailsCollection_LGL_Identifier_P_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.PersonNameDetailsCollection_LGL_Identifier_P_RPLastOccurrenceIndex = PersonNameDetailsCollection_LGL_Identifier_P_sbrRPPersonNameDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                // The name-type code goes to FBT156.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.PersonNameType.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT156 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The usage code goes to FBT227.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Usage.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT227 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The currency code goes to FBT157.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Currency.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT157 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The title goes to FBT26.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Title.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT26 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The suffix goes to FBT28, while the family name goes to FBT27.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.NameSuffix.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT28 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The family name goes to FBT27.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.FamilyName.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT27 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The given name goes to FBT29.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.GivenName.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT29 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The other given name goes to FBT30.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.OtherGivenName.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT30 =


                                        sbrElement.Value


                                    ;
                                }
                            
                        }
                    }
                    

                    // This is the "MN"/"P" selection over the document-level organisation names.
                    if (sbrRPOrganisationNameDetailsCollectionOccurrences != null)
                    {
                        

                        // OC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> OrganisationNameDetailsCollection_MN_P_sbrRPOrganisationNameDetailsCollectionOccurrences = sbrRPOrganisationNameDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" &&
                                    te.Value == "MN"
                                )
                                && ce.ChildElements.Any(te =>
                                    te.Name == "OrganisationNameDetails.Currency.Code" &&
                                    te.Value == "P" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Requires type "MN" and Currency "P" in an RP context. An "MN"/"C"
                        // occurrence was already used by the block above and does not match here.
                        if (OrganisationNameDetailsCollection_MN_P_sbrRPOrganisationNameDetailsCollectionOccurrences != null && OrganisationNameDetailsCollection_MN_P_sbrRPOrganisationNameDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first "MN"/"P" match supplies FBT158, FBT178 and FBT31.
                            sbrElement = OrganisationNameDetailsCollection_MN_P_sbrRPOrganisationNameDetailsCollectionOccurrences.ElementAt(0);
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.OrganisationNameDetailsCollection_MN_P_RPExists = true;
                            dtoFBT2011.OrganisationNameDetailsCollection_MN_P_RPCount = OrganisationNameDetailsCollection_MN_P_sbrRPOrganisationNameDetailsCollectionOccurrences.Count();
                            // The 1-based first index of the "MN"/"P" match.
                            dtoFBT2011.OrganisationNameDetailsCollection_MN_P_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.OrganisationNameDetailsCollection_MN_P_RPLastOccurrenceIndex = OrganisationNameDetailsCollection_MN_P_sbrRPOrganisationNameDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                // The name-type code goes to FBT158.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.OrganisationalNameType.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT158 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The currency code goes to FBT178.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.Currency.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT178 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The organisation name goes to FBT31.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.OrganisationalName.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT31 =


                                        sbrElement.Value


                                    ;
                                }
                            
                        }
                    }
                    

                    // This is the "POS"/"P" selection over the document-level addresses.
                    if (sbrRPAddressDetailsCollectionOccurrences != null)
                    {
                        

                        // ADC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> AddressDetailsCollection_POS_P_sbrRPAddressDetailsCollectionOccurrences = sbrRPAddressDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "AddressDetails.Usage.Code" &&
                                    te.Value == "POS"
                                )
                                && ce.ChildElements.Any(te =>
                                    te.Name == "AddressDetails.Currency.Code" &&
                                    te.Value == "P" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Requires Usage "POS" and Currency "P" in an RP context. With one
                        // "POS"/"C" and one "POS"/"P" address, each selection picks a different
                        // occurrence.
                        if (AddressDetailsCollection_POS_P_sbrRPAddressDetailsCollectionOccurrences != null && AddressDetailsCollection_POS_P_sbrRPAddressDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first "POS"/"P" match supplies FBT159, FBT161, FBT160, FBT32 to
                            // FBT39 and FBT223.
                            sbrElement = AddressDetailsCollection_POS_P_sbrRPAddressDetailsCollectionOccurrences.ElementAt(0);
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.AddressDetailsCollection_POS_P_RPExists = true;
                            dtoFBT2011.AddressDetailsCollection_POS_P_RPCount = AddressDetailsCollection_POS_P_sbrRPAddressDetailsCollectionOccurrences.Count();
                            // The 1-based first index of the "POS"/"P" match.
                            dtoFBT2011.AddressDetailsCollection_POS_P_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.AddressDetailsCollection_POS_P_RPLastOccurrenceIndex = AddressDetailsCollection_POS_P_sbrRPAddressDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                // The overseas indicator for this address goes through ToBoolean
                                // into FBT159.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.OverseasAddress.Indicator", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT159 =


                                        ToBoolean(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                // The usage code goes to FBT161.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Usage.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT161 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The currency code goes to FBT160.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Currency.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT160 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Line1.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT32 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Line2.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT33 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Line3.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT34 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Line4.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT35 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The locality name goes to FBT36.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.LocalityName.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT36 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The postcode is text and goes to FBT38. The state goes to FBT37
                                // below.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Postcode.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT38 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The state or territory code goes to FBT37.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.StateOrTerritory.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT37 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The country name goes to FBT39.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.CountryName.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT39 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The country code goes to FBT223.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Country.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT223 =


                                        sbrElement.Value


                                    ;
                                }
                            
                        }
                    }
                    

                    // This is the third selection from the document-level organisation names: type
                    // "MTR" with Currency "C".
                    if (sbrRPOrganisationNameDetailsCollectionOccurrences != null)
                    {
                        

                        // OC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> OrganisationNameDetailsCollection_MTR_C_sbrRPOrganisationNameDetailsCollectionOccurrences = sbrRPOrganisationNameDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" &&
                                    te.Value == "MTR"
                                )
                                && ce.ChildElements.Any(te =>
                                    te.Name == "OrganisationNameDetails.Currency.Code" &&
                                    te.Value == "C" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Requires an OrganisationalNameType child equal to "MTR" and a Currency
                        // child "C" in an RP context. Because each Any test is separate, an
                        // occurrence that had both an "MN" and an "MTR" type child would match
                        // this and the "MN"/"C" selection.
                        if (OrganisationNameDetailsCollection_MTR_C_sbrRPOrganisationNameDetailsCollectionOccurrences != null && OrganisationNameDetailsCollection_MTR_C_sbrRPOrganisationNameDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first "MTR"/"C" match supplies FBT163, FBT180 and FBT40.
                            sbrElement = OrganisationNameDetailsCollection_MTR_C_sbrRPOrganisationNameDetailsCollectionOccurrences.ElementAt(0);
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.OrganisationNameDetailsCollection_MTR_C_RPExists = true;
                            dtoFBT2011.OrganisationNameDetailsCollection_MTR_C_RPCount = OrganisationNameDetailsCollection_MTR_C_sbrRPOrganisationNameDetailsCollectionOccurrences.Count();
                            // The 1-based first index of the "MTR"/"C" match.
                            dtoFBT2011.OrganisationNameDetailsCollection_MTR_C_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.OrganisationNameDetailsCollection_MTR_C_RPLastOccurrenceIndex = OrganisationNameDetailsCollection_MTR_C_sbrRPOrganisationNameDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                // The name-type code, normally "MTR", goes to FBT163.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.OrganisationalNameType.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT163 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The currency code goes to FBT180.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.Currency.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT180 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The organisation name goes to FBT40.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.OrganisationalName.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT40 =


                                        sbrElement.Value


                                    ;
                                }
                            
                        }
                    }
                    

                    // This is the third address selection, usage "BUS" with Currency "C".
                    if (sbrRPAddressDetailsCollectionOccurrences != null)
                    {
                        

                        // ADC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> AddressDetailsCollection_BUS_C_sbrRPAddressDetailsCollectionOccurrences = sbrRPAddressDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "AddressDetails.Usage.Code" &&
                                    te.Value == "BUS"
                                )
                                && ce.ChildElements.Any(te =>
                                    te.Name == "AddressDetails.Currency.Code" &&
                                    te.Value == "C" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Requires Usage "BUS" and Currency "C" in an RP context. A "POS" address
                        // never matches, so the postal and "BUS" fields come from separate
                        // occurrences.
                        if (AddressDetailsCollection_BUS_C_sbrRPAddressDetailsCollectionOccurrences != null && AddressDetailsCollection_BUS_C_sbrRPAddressDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first "BUS"/"C" match supplies FBT164, FBT166, FBT165, FBT41 to
                            // FBT48 and FBT224.
                            sbrElement = AddressDetailsCollection_BUS_C_sbrRPAddressDetailsCollectionOccurrences.ElementAt(0);
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.AddressDetailsCollection_BUS_C_RPExists = true;
                            dtoFBT2011.AddressDetailsCollection_BUS_C_RPCount = AddressDetailsCollection_BUS_C_sbrRPAddressDetailsCollectionOccurrences.Count();
                            // The 1-based first index of the "BUS"/"C" match.
                            dtoFBT2011.AddressDetailsCollection_BUS_C_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.AddressDetailsCollection_BUS_C_RPLastOccurrenceIndex = AddressDetailsCollection_BUS_C_sbrRPAddressDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                // The overseas indicator goes through ToBoolean into FBT164.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.OverseasAddress.Indicator", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT164 =


                                        ToBoolean(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                // The usage code goes to FBT166.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Usage.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT166 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The currency code goes to FBT165.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Currency.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT165 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Line1.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT41 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Line2.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT42 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Line3.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT43 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Line4.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT44 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The locality name goes to FBT45.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.LocalityName.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT45 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The postcode is text and goes to FBT47. The state goes to FBT46.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Postcode.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT47 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The state or territory code goes to FBT46.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.StateOrTerritory.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT46 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The country name goes to FBT48.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.CountryName.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT48 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The country code goes to FBT224.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}AddressDetails.Country.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT224 =


                                        sbrElement.Value


                                    ;
                                }
                            
                        }
                    }
                    

                    // This is the last selection over the document-level person names: type "LGL",
                    // usage "Contact", Currency "C".
                    if (sbrRPPersonNameDetailsCollectionOccurrences != null)
                    {
                        

                        // PNC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> PersonNameDetailsCollection_LGL_Contact_C_sbrRPPersonNameDetailsCollectionOccurrences = sbrRPPersonNameDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "PersonNameDetails.PersonNameType.Code" &&
                                    te.Value == "LGL"
                                )
                                && ce.ChildElements.Any(te =>
                                    te.Name == "PersonNameDetails.Usage.Code" &&
                                    te.Value == "Contact"
                                )
                                && ce.ChildElements.Any(te =>
                                    te.Name == "PersonNameDetails.Currency.Code" &&
                                    te.Value == "C" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Differs from the identifier selections only in requiring Usage
                        // "Contact". A single occurrence with Usage "Identifier" cannot match both
                        // this and the identifier selections unless it carries two usage children.
                        if (PersonNameDetailsCollection_LGL_Contact_C_sbrRPPersonNameDetailsCollectionOccurrences != null && PersonNameDetailsCollection_LGL_Contact_C_sbrRPPersonNameDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first Contact match supplies FBT170, FBT171, FBT191 and the name
                            // parts FBT55 to FBT59.
                            sbrElement = PersonNameDetailsCollection_LGL_Contact_C_sbrRPPersonNameDetailsCollectionOccurrences.ElementAt(0);
                            // A Contact match with no populated children leaves the name parts
                            // unset.
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.PersonNameDetailsCollection_LGL_Contact_C_RPExists = true;
                            dtoFBT2011.PersonNameDetailsCollection_LGL_Contact_C_RPCount = PersonNameDetailsCollection_LGL_Contact_C_sbrRPPersonNameDetailsCollectionOccurrences.Count();
                            // The 1-based first index of the Contact match.
                            dtoFBT2011.PersonNameDetailsCollection_LGL_Contact_C_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.PersonNameDetailsCollection_LGL_Contact_C_RPLastOccurrenceIndex = PersonNameDetailsCollection_LGL_Contact_C_sbrRPPersonNameDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                // The name-type code goes to FBT170.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.PersonNameType.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT170 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The usage code, normally "Contact", goes to FBT171.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Usage.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT171 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The currency code goes to FBT191.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Currency.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT191 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The title goes to FBT55.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Title.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT55 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The suffix goes to FBT57, while the family name goes to FBT56.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.NameSuffix.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT57 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The family name goes to FBT56.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.FamilyName.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT56 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The given name goes to FBT58.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.GivenName.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT58 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The other given name goes to FBT59.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.OtherGivenName.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT59 =


                                        sbrElement.Value


                                    ;
                                }
                            
                        }
                    }
                    


                    // ECTC: ElectronicContactTelephoneCollection
                    // ECTC: Occurrencing Scalar (RP)
                    IEnumerable<SBRElement> sbrRPElectronicContactTelephoneCollectionOccurrences = null;
                    // The same document-level ElectronicContactTelephone occurrences examined by
                    // the INT pass are fetched again, and this time they are tested against the RP
                    // contexts.
                    if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContactTelephone", out sbrElement))
                    {
                        // The RP pass gets the same occurrence sequence as the INT pass. The
                        // difference lies only in the context set used below.
                        sbrRPElectronicContactTelephoneCollectionOccurrences = sbrElement.Occurrences;
                    }
                    else
                    {
                        sbrRPElectronicContactTelephoneCollectionOccurrences = null;
                    }
                

                    // No collection-level Exists or Count is set here. Those properties come only
                    // from the INT pass, so a document with RP telephone data but no INT context
                    // leaves them at their defaults.
                    if (sbrRPElectronicContactTelephoneCollectionOccurrences != null)
                    {
                

                        // ECTC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> RPElectronicContactTelephoneCollection_03_sbrRPElectronicContactTelephoneCollectionOccurrences = sbrRPElectronicContactTelephoneCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "ElectronicContact.Telephone.Usage.Code" &&
                                    te.Value == "03" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Matches a "ElectronicContact.Telephone.Usage.Code" child with the text
                        // "03" in an RP context. If the INT and RP telephones both use "03", the
                        // context test decides which pass gets which.
                        if (RPElectronicContactTelephoneCollection_03_sbrRPElectronicContactTelephoneCollectionOccurrences != null && RPElectronicContactTelephoneCollection_03_sbrRPElectronicContactTelephoneCollectionOccurrences.Count() > 0)
                        {


                            // The first RP "03" telephone supplies FBT134, FBT135, FBT60 and
                            // FBT61.
                            sbrElement = RPElectronicContactTelephoneCollection_03_sbrRPElectronicContactTelephoneCollectionOccurrences.ElementAt(0);
                            // With no populated children, only the RP telephone Exists, Count and
                            // indexes are set.
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.ElectronicContactTelephoneCollection_03_RPExists = true;
                            dtoFBT2011.ElectronicContactTelephoneCollection_03_RPCount = RPElectronicContactTelephoneCollection_03_sbrRPElectronicContactTelephoneCollectionOccurrences.Count();
                            // The 1-based first index of the RP telephone match.
                            dtoFBT2011.ElectronicContactTelephoneCollection_03_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.ElectronicContactTelephoneCollection_03_RPLastOccurrenceIndex = RPElectronicContactTelephoneCollection_03_sbrRPElectronicContactTelephoneCollectionOccurrences.Last().OccurrenceIndex + 1;


                                // The usage code goes to FBT134.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.Usage.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT134 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The service line code goes to FBT135.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.ServiceLine.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT135 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The area code is text, with leading zeros kept, and goes to
                                // FBT60.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.Area.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT60 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The number is text and goes to FBT61.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.Minimal.Number", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT61 =


                                        sbrElement.Value


                                    ;
                                }
                            
                        }
                    }
                    

                        // V: Validate ECTC
                        if (validationMode)
                        {
                            // The RP telephone validator receives the RP contexts. The occurrence
                            // list it gets is the same one the INT validator received.
                            ValidateRPElectronicContactTelephoneCollection(errors, sbrRPElectronicContactTelephoneCollectionOccurrences, sbrRPContexts, dtoFBT2011);
                        }
                    

                    // ECEML: ElectronicContactElectronicMailCollection
                    // ECEML: Occurrencing Scalar (RP)
                    IEnumerable<SBRElement> sbrRPElectronicContactElectronicMailCollectionOccurrences = null;
                    // Electronic mail occurrences are read only in the RP pass.
                    if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContactElectronicMail", out sbrElement))
                    {
                        // The occurrence list is fetched from the document-level map, as for the
                        // other RP tuples.
                        sbrRPElectronicContactElectronicMailCollectionOccurrences = sbrElement.Occurrences;
                    }
                    else
                    {
                        sbrRPElectronicContactElectronicMailCollectionOccurrences = null;
                    }
                

                    // Email does set collection-level Exists and Count, unlike the RP telephone
                    // block.
                    if (sbrRPElectronicContactElectronicMailCollectionOccurrences != null)
                    {
                        // ECEML: YES
                        dtoFBT2011.ElectronicContactElectronicMailCollectionExists = true;
                        // This counts every electronic mail occurrence in the document.
                        dtoFBT2011.ElectronicContactElectronicMailCollectionCount = sbrRPElectronicContactElectronicMailCollectionOccurrences.Count();
                

                        // ECEML: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> RPElectronicContactElectronicMailCollection_03_sbrRPElectronicContactElectronicMailCollectionOccurrences = sbrRPElectronicContactElectronicMailCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "ElectronicContact.ElectronicMail.Usage.Code" &&
                                    te.Value == "03" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Requires a "ElectronicContact.ElectronicMail.Usage.Code" child with the
                        // text "03" in an RP context.
                        if (RPElectronicContactElectronicMailCollection_03_sbrRPElectronicContactElectronicMailCollectionOccurrences != null && RPElectronicContactElectronicMailCollection_03_sbrRPElectronicContactElectronicMailCollectionOccurrences.Count() > 0)
                        {


                            // The first matching email supplies FBT133 and FBT62.
                            sbrElement = RPElectronicContactElectronicMailCollection_03_sbrRPElectronicContactElectronicMailCollectionOccurrences.ElementAt(0);
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.ElectronicContactElectronicMailCollection_03_RPExists = true;
                            dtoFBT2011.ElectronicContactElectronicMailCollection_03_RPCount = RPElectronicContactElectronicMailCollection_03_sbrRPElectronicContactElectronicMailCollectionOccurrences.Count();
                            // The 1-based first index of the email match.
                            dtoFBT2011.ElectronicContactElectronicMailCollection_03_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.ElectronicContactElectronicMailCollection_03_RPLastOccurrenceIndex = RPElectronicContactElectronicMailCollection_03_sbrRPElectronicContactElectronicMailCollectionOccurrences.Last().OccurrenceIndex + 1;


                                // The usage code goes to FBT133.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.ElectronicMail.Usage.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT133 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The address text goes to FBT62 unchanged, with no format check
                                // here.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.ElectronicMail.Address.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT62 =


                                        sbrElement.Value


                                    ;
                                }
                            
                        }
                    }
                    

                        // V: Validate ECEML
                        if (validationMode)
                        {
                            // The email validator runs after FBT133 and FBT62 are set.
                            ValidateRPElectronicContactElectronicMailCollection(errors, sbrRPElectronicContactElectronicMailCollectionOccurrences, sbrRPContexts, dtoFBT2011);
                        }
                    

                
                // Verify element exists in the SBR: RP
                if (RPSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Recipients.Count", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // The recipients count is parsed as decimal, not as an integer type, so text such as "12"
    // gives 12m, and a fractional value would also be accepted here.
    dtoFBT2011.FBT63 =


        decimal.Parse(
        sbrElementCollection[0].Value
        )


    ;

}


                
                // Verify element exists in the SBR: RP
                if (RPSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Report.CompletionHours.Number", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // The completion hours are parsed as decimal, so "1.5" gives 1.5 under a culture that uses '.'
    // as its decimal separator.
    dtoFBT2011.FBT64 =


        decimal.Parse(
        sbrElementCollection[0].Value
        )


    ;

}


                
                // Verify element exists in the SBR: RP
                if (RPSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Lodgment.FinalReturn.Indicator", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // The final-return indicator goes through ToBoolean. Only the first fact across the RP
    // contexts counts.
    dtoFBT2011.FBT65 =


        ToBoolean(
        sbrElementCollection[0].Value
        )


    ;

}


                    // FIAC: FinancialInstitutionAccountCollection
                    IEnumerable<SBRElement> sbrRPFinancialInstitutionAccountCollectionOccurrences = null;
                    // FinancialInstitutionAccount occurrences come from the document-level map.
                    if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}FinancialInstitutionAccount", out sbrElement))
                    {
                        sbrRPFinancialInstitutionAccountCollectionOccurrences = sbrElement.Occurrences;
                    }
                    else
                    {
                        sbrRPFinancialInstitutionAccountCollectionOccurrences = null;
                    }
                

                    // Exists and Count are set for the account collection whenever any occurrence
                    // exists.
                    if (sbrRPFinancialInstitutionAccountCollectionOccurrences != null)
                    {
                        // FIAC: YES
                        dtoFBT2011.FinancialInstitutionAccountCollectionExists = true;
                        // The count covers every account occurrence, even though only the first is
                        // read.
                        dtoFBT2011.FinancialInstitutionAccountCollectionCount = sbrRPFinancialInstitutionAccountCollectionOccurrences.Count();
                

                        // FIAC: Custom Grouping: Scalar or Custom Grouping with just one occurrence.
                        var sbrFinancialInstitutionAccountSingleOccurrence = sbrRPFinancialInstitutionAccountCollectionOccurrences.ElementAt(0);
                        // Only the first account occurrence is read, and unlike the other
                        // collections it is not narrowed by context or by any code. Whatever
                        // account comes first in the sequence supplies FBT229 to FBT233, whichever
                        // context its facts carry.
                        var sbrFinancialInstitutionAccountSingleValues = sbrFinancialInstitutionAccountSingleOccurrence.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
                        


                        // The branch number is copied as text, so leading zeros and any separator
                        // characters stay as reported.
                        if (sbrFinancialInstitutionAccountSingleValues.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}FinancialInstitutionAccount.BankStateBranch.Number", out sbrElement) && !sbrElement.IsNil)
                        {


                            // FBT229 receives the branch number text.
                            dtoFBT2011.FBT229 =


                                sbrElement.Value


                            ;
                        }
                    

                        // The account number is text. It is not parsed, so leading zeros are kept.
                        if (sbrFinancialInstitutionAccountSingleValues.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}FinancialInstitutionAccount.FinancialInstitutionAccount.Number", out sbrElement) && !sbrElement.IsNil)
                        {


                            // FBT230 receives the account number text.
                            dtoFBT2011.FBT230 =


                                sbrElement.Value


                            ;
                        }
                    

                        // The account name goes to FBT231.
                        if (sbrFinancialInstitutionAccountSingleValues.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}FinancialInstitutionAccount.FinancialInstitutionAccountName.Text", out sbrElement) && !sbrElement.IsNil)
                        {


                            dtoFBT2011.FBT231 =


                                sbrElement.Value


                            ;
                        }
                    

                        // The branch name goes to FBT232.
                        if (sbrFinancialInstitutionAccountSingleValues.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}FinancialInstitutionAccount.FinancialInstitutionBranchName.Text", out sbrElement) && !sbrElement.IsNil)
                        {


                            dtoFBT2011.FBT232 =


                                sbrElement.Value


                            ;
                        }
                    

                        // The institution name goes to FBT233.
                        if (sbrFinancialInstitutionAccountSingleValues.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}FinancialInstitutionAccount.FinancialInstitutionName.Text", out sbrElement) && !sbrElement.IsNil)
                        {


                            dtoFBT2011.FBT233 =


                                sbrElement.Value


                            ;
                        }
                    
                    }
                    

                

                
                // Verify element exists in the SBR: RP
                if (RPSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Type1Aggregate.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // Each RP scalar amount follows the same pattern: item 0 of its RP map list, a nil check, then
    // decimal.Parse. If two RP contexts both report this amount, only the one from the context
    // earlier in the array is parsed.
    dtoFBT2011.FBT66 =


        decimal.Parse(
        sbrElementCollection[0].Value
        )


    ;

}


                
                // Verify element exists in the SBR: RP
                if (RPSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}FringeBenefitsTax.Type1Aggregate.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // FBT67 is parsed independently of FBT66. No sum or cross-check between the two is made here.
    dtoFBT2011.FBT67 =


        decimal.Parse(
        sbrElementCollection[0].Value
        )


    ;

}


                
                // Verify element exists in the SBR: RP
                if (RPSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Type2Aggregate.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // FBT68 is parsed from the first fact of its list.
    dtoFBT2011.FBT68 =


        decimal.Parse(
        sbrElementCollection[0].Value
        )


    ;

}


                
                // Verify element exists in the SBR: RP
                if (RPSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}FringeBenefitsTax.Type2Aggregate.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // FBT69 is parsed from the first fact of its list.
    dtoFBT2011.FBT69 =


        decimal.Parse(
        sbrElementCollection[0].Value
        )


    ;

}


                
                // Verify element exists in the SBR: RP
                if (RPSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.AggregateNonExempt.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // FBT70 is parsed with decimal.Parse in the current culture.
    dtoFBT2011.FBT70 =


        decimal.Parse(
        sbrElementCollection[0].Value
        )


    ;

}


                
                // Verify element exists in the SBR: RP
                if (RPSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.TaxableTotal.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // FBT71 is copied as parsed. It is not compared with any other amount here.
    dtoFBT2011.FBT71 =


        decimal.Parse(
        sbrElementCollection[0].Value
        )


    ;

}


                
                // Verify element exists in the SBR: RP
                if (RPSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}FringeBenefitsTax.Payable.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // FBT72 is parsed from its first fact.
    dtoFBT2011.FBT72 =


        decimal.Parse(
        sbrElementCollection[0].Value
        )


    ;

}


                
                // Verify element exists in the SBR: RP
                if (RPSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}FringeBenefitsTax.NonRebatableAggregate.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // FBT73 is parsed from its first fact.
    dtoFBT2011.FBT73 =


        decimal.Parse(
        sbrElementCollection[0].Value
        )


    ;

}


                
                // Verify element exists in the SBR: RP
                if (RPSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}FringeBenefitsTax.Rebate.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // FBT74 is parsed from its first fact.
    dtoFBT2011.FBT74 =


        decimal.Parse(
        sbrElementCollection[0].Value
        )


    ;

}


                
                // Verify element exists in the SBR: RP
                if (RPSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}FringeBenefitsTax.Liability.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // FBT75 is parsed as decimal. A negative value such as "-5" is accepted because the Number
    // style allows a leading sign.
    dtoFBT2011.FBT75 =


        decimal.Parse(
        sbrElementCollection[0].Value
        )


    ;

}


                
                // Verify element exists in the SBR: RP
                if (RPSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}FringeBenefitsTax.LiabilityInstalmentsTotal.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // FBT76 is parsed from its first fact.
    dtoFBT2011.FBT76 =


        decimal.Parse(
        sbrElementCollection[0].Value
        )


    ;

}


                
                // Verify element exists in the SBR: RP
                if (RPSbrElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}FringeBenefitsTax.AdjustmentDue.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                {

    // FBT77 is the last scalar amount read before the provided-benefit collection.
    dtoFBT2011.FBT77 =


        decimal.Parse(
        sbrElementCollection[0].Value
        )


    ;

}


                    // PFBTBFC: ProvidedFringeBenefitsDetailsCollection
                    IEnumerable<SBRElement> sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences = null;
                    // ProvidedFringeBenefitsDetails occurrences come from the document-level map.
                    // One list then feeds fourteen selections, one per type code: A, B, C, D, E,
                    // F, G, H, J, K, L, M, N and P.
                    if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ProvidedFringeBenefitsDetails", out sbrElement))
                    {
                        // All fourteen type blocks below read from this same occurrence sequence.
                        sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences = sbrElement.Occurrences;
                    }
                    else
                    {
                        sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences = null;
                    }
                

                    // Only this first block sets the collection-level Exists and Count. The B to P
                    // blocks test only for a non-null list.
                    if (sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null)
                    {
                        // PFBTBFC: YES
                        dtoFBT2011.ProvidedFringeBenefitsDetailsCollectionExists = true;
                        // The count includes occurrences of every type code.
                        dtoFBT2011.ProvidedFringeBenefitsDetailsCollectionCount = sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count();
                

                        // PFBTBFC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> ProvidedFringeBenefitsDetailsCollection_A_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences = sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "Remuneration.FringeBenefits.Type.Code" &&
                                    te.Value == "A" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Each type block matches occurrences whose
                        // "Remuneration.FringeBenefits.Type.Code" child has exactly the given
                        // letter and sits in an RP context, here "A". With two "A" occurrences,
                        // both count, but only the first supplies FBT78 to FBT81 and FBT192.
                        if (ProvidedFringeBenefitsDetailsCollection_A_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null && ProvidedFringeBenefitsDetailsCollection_A_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first "A" occurrence is read. Each type block has its own
                            // variable, so the blocks do not affect each other.
                            sbrElement = ProvidedFringeBenefitsDetailsCollection_A_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.ElementAt(0);
                            // A type occurrence with no populated children sets only Exists, Count
                            // and indexes.
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_A_RPExists = true;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_A_RPCount = ProvidedFringeBenefitsDetailsCollection_A_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count();
                            // The 1-based first index of the "A" match.
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_A_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            // Last() reruns the "A" filter. If "A" occurrences have
                            // OccurrenceIndex 0 and 5, the DTO gets 1 and 6.
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_A_RPLastOccurrenceIndex = ProvidedFringeBenefitsDetailsCollection_A_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                // The type code, normally "A", goes to FBT136.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Type.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT136 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.ItemsProvided.Number", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // ItemsProvided is parsed as decimal into FBT78.
                                    dtoFBT2011.FBT78 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitGrossTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // The gross taxable amount goes to FBT79.
                                    dtoFBT2011.FBT79 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.EmployeeContribution.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // The employee contribution goes to FBT80.
                                    dtoFBT2011.FBT80 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Reduction.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // The reduction goes to FBT192. For type "A", reduction uses
                                    // the FBT19x range while the other amounts use FBT78 to FBT81.
                                    dtoFBT2011.FBT192 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitNetTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // The net taxable amount goes to FBT81. It is parsed as
                                    // reported, not derived from the gross amount minus the
                                    // contribution.
                                    dtoFBT2011.FBT81 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            
                        }
                    }
                    

                        // V: Validate PFBTBFC
                        if (validationMode)
                        {
                            // The provided-benefit validator runs after only the "A" block. The B
                            // to P fields are filled after it returns.
                            ValidateRPProvidedFringeBenefitsDetailsCollection(errors, sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences, sbrRPContexts, dtoFBT2011);
                        }
                    

                    // PFBTBFC: ProvidedFringeBenefitsDetailsCollection
                    // PFBTBFC: Occurrencing Scalar (RP)
                    if (sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null)
                    {
                        

                        // PFBTBFC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> ProvidedFringeBenefitsDetailsCollection_B_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences = sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "Remuneration.FringeBenefits.Type.Code" &&
                                    te.Value == "B" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Selects type "B" occurrences in an RP context. Their values go to
                        // FBT137, FBT82 to FBT85 and FBT193.
                        if (ProvidedFringeBenefitsDetailsCollection_B_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null && ProvidedFringeBenefitsDetailsCollection_B_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first "B" occurrence supplies the values.
                            sbrElement = ProvidedFringeBenefitsDetailsCollection_B_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.ElementAt(0);
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_B_RPExists = true;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_B_RPCount = ProvidedFringeBenefitsDetailsCollection_B_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count();
                            // The 1-based first index of the "B" match.
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_B_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_B_RPLastOccurrenceIndex = ProvidedFringeBenefitsDetailsCollection_B_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Type.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // The type code goes to FBT137.
                                    dtoFBT2011.FBT137 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.ItemsProvided.Number", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Items goes to FBT82.
                                    dtoFBT2011.FBT82 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitGrossTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Gross goes to FBT83.
                                    dtoFBT2011.FBT83 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.EmployeeContribution.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Contribution goes to FBT84.
                                    dtoFBT2011.FBT84 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Reduction.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Reduction goes to FBT193.
                                    dtoFBT2011.FBT193 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitNetTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Net goes to FBT85.
                                    dtoFBT2011.FBT85 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            
                        }
                    }
                    

                    // PFBTBFC: ProvidedFringeBenefitsDetailsCollection
                    // PFBTBFC: Occurrencing Scalar (RP)
                    if (sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null)
                    {
                        

                        // PFBTBFC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> ProvidedFringeBenefitsDetailsCollection_C_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences = sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "Remuneration.FringeBenefits.Type.Code" &&
                                    te.Value == "C" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Selects type "C" occurrences. This "C" is the Type.Code value, compared
                        // on the type child only, so it has no link to the Currency "C" used by
                        // the name and address filters.
                        if (ProvidedFringeBenefitsDetailsCollection_C_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null && ProvidedFringeBenefitsDetailsCollection_C_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first "C" occurrence supplies FBT138, FBT86, FBT87, FBT194,
                            // FBT88 and FBT89.
                            sbrElement = ProvidedFringeBenefitsDetailsCollection_C_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.ElementAt(0);
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_C_RPExists = true;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_C_RPCount = ProvidedFringeBenefitsDetailsCollection_C_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count();
                            // The 1-based first index of the "C" match.
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_C_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_C_RPLastOccurrenceIndex = ProvidedFringeBenefitsDetailsCollection_C_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Type.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // The type code goes to FBT138.
                                    dtoFBT2011.FBT138 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.ItemsProvided.Number", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Items goes to FBT86.
                                    dtoFBT2011.FBT86 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitGrossTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Gross goes to FBT87.
                                    dtoFBT2011.FBT87 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.EmployeeContribution.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // For type "C", the contribution goes to FBT194, not to an
                                    // FBT8x property. The mapping differs between types, so check
                                    // the target before copying a block.
                                    dtoFBT2011.FBT194 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Reduction.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Reduction goes to FBT88.
                                    dtoFBT2011.FBT88 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitNetTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Net goes to FBT89.
                                    dtoFBT2011.FBT89 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            
                        }
                    }
                    

                    // PFBTBFC: ProvidedFringeBenefitsDetailsCollection
                    // PFBTBFC: Occurrencing Scalar (RP)
                    if (sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null)
                    {
                        

                        // PFBTBFC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> ProvidedFringeBenefitsDetailsCollection_D_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences = sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "Remuneration.FringeBenefits.Type.Code" &&
                                    te.Value == "D" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Selects type "D". Items, contribution and reduction go to FBT195, FBT196
                        // and FBT197, while gross and net go to FBT90 and FBT91.
                        if (ProvidedFringeBenefitsDetailsCollection_D_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null && ProvidedFringeBenefitsDetailsCollection_D_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first "D" occurrence supplies the values.
                            sbrElement = ProvidedFringeBenefitsDetailsCollection_D_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.ElementAt(0);
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_D_RPExists = true;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_D_RPCount = ProvidedFringeBenefitsDetailsCollection_D_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count();
                            // The 1-based first index of the "D" match.
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_D_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_D_RPLastOccurrenceIndex = ProvidedFringeBenefitsDetailsCollection_D_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Type.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // The type code goes to FBT139.
                                    dtoFBT2011.FBT139 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.ItemsProvided.Number", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Items goes to FBT195.
                                    dtoFBT2011.FBT195 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitGrossTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Gross goes to FBT90.
                                    dtoFBT2011.FBT90 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.EmployeeContribution.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Contribution goes to FBT196.
                                    dtoFBT2011.FBT196 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Reduction.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Reduction goes to FBT197.
                                    dtoFBT2011.FBT197 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitNetTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Net goes to FBT91.
                                    dtoFBT2011.FBT91 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            
                        }
                    }
                    

                    // PFBTBFC: ProvidedFringeBenefitsDetailsCollection
                    // PFBTBFC: Occurrencing Scalar (RP)
                    if (sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null)
                    {
                        

                        // PFBTBFC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> ProvidedFringeBenefitsDetailsCollection_E_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences = sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "Remuneration.FringeBenefits.Type.Code" &&
                                    te.Value == "E" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Selects type "E". Items goes to FBT198, and the remaining amounts go to
                        // FBT92 to FBT95.
                        if (ProvidedFringeBenefitsDetailsCollection_E_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null && ProvidedFringeBenefitsDetailsCollection_E_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first "E" occurrence supplies the values.
                            sbrElement = ProvidedFringeBenefitsDetailsCollection_E_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.ElementAt(0);
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_E_RPExists = true;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_E_RPCount = ProvidedFringeBenefitsDetailsCollection_E_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count();
                            // The 1-based first index of the "E" match.
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_E_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_E_RPLastOccurrenceIndex = ProvidedFringeBenefitsDetailsCollection_E_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Type.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // The type code goes to FBT140.
                                    dtoFBT2011.FBT140 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.ItemsProvided.Number", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Items goes to FBT198.
                                    dtoFBT2011.FBT198 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitGrossTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Gross goes to FBT92.
                                    dtoFBT2011.FBT92 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.EmployeeContribution.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Contribution goes to FBT93.
                                    dtoFBT2011.FBT93 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Reduction.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Reduction goes to FBT94.
                                    dtoFBT2011.FBT94 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitNetTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Net goes to FBT95.
                                    dtoFBT2011.FBT95 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            
                        }
                    }
                    

                    // PFBTBFC: ProvidedFringeBenefitsDetailsCollection
                    // PFBTBFC: Occurrencing Scalar (RP)
                    if (sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null)
                    {
                        

                        // PFBTBFC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> ProvidedFringeBenefitsDetailsCollection_F_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences = sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "Remuneration.FringeBenefits.Type.Code" &&
                                    te.Value == "F" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Selects type "F". Reduction goes to FBT199, and the remaining amounts go
                        // to FBT96 to FBT99.
                        if (ProvidedFringeBenefitsDetailsCollection_F_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null && ProvidedFringeBenefitsDetailsCollection_F_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first "F" occurrence supplies the values.
                            sbrElement = ProvidedFringeBenefitsDetailsCollection_F_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.ElementAt(0);
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_F_RPExists = true;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_F_RPCount = ProvidedFringeBenefitsDetailsCollection_F_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count();
                            // The 1-based first index of the "F" match.
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_F_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_F_RPLastOccurrenceIndex = ProvidedFringeBenefitsDetailsCollection_F_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Type.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // The type code goes to FBT141.
                                    dtoFBT2011.FBT141 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.ItemsProvided.Number", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Items goes to FBT96.
                                    dtoFBT2011.FBT96 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitGrossTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Gross goes to FBT97.
                                    dtoFBT2011.FBT97 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.EmployeeContribution.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Contribution goes to FBT98.
                                    dtoFBT2011.FBT98 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Reduction.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Reduction goes to FBT199.
                                    dtoFBT2011.FBT199 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitNetTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Net goes to FBT99.
                                    dtoFBT2011.FBT99 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            
                        }
                    }
                    

                    // PFBTBFC: ProvidedFringeBenefitsDetailsCollection
                    // PFBTBFC: Occurrencing Scalar (RP)
                    if (sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null)
                    {
                        

                        // PFBTBFC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> ProvidedFringeBenefitsDetailsCollection_G_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences = sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "Remuneration.FringeBenefits.Type.Code" &&
                                    te.Value == "G" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Selects type "G". Contribution goes to FBT200, and the other amounts go
                        // to FBT100 to FBT103.
                        if (ProvidedFringeBenefitsDetailsCollection_G_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null && ProvidedFringeBenefitsDetailsCollection_G_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first "G" occurrence supplies the values.
                            sbrElement = ProvidedFringeBenefitsDetailsCollection_G_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.ElementAt(0);
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_G_RPExists = true;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_G_RPCount = ProvidedFringeBenefitsDetailsCollection_G_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count();
                            // The 1-based first index of the "G" match.
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_G_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_G_RPLastOccurrenceIndex = ProvidedFringeBenefitsDetailsCollection_G_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Type.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // The type code goes to FBT142.
                                    dtoFBT2011.FBT142 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.ItemsProvided.Number", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Items goes to FBT100.
                                    dtoFBT2011.FBT100 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitGrossTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Gross goes to FBT101.
                                    dtoFBT2011.FBT101 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.EmployeeContribution.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Contribution goes to FBT200.
                                    dtoFBT2011.FBT200 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Reduction.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Reduction goes to FBT102.
                                    dtoFBT2011.FBT102 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitNetTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Net goes to FBT103.
                                    dtoFBT2011.FBT103 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            
                        }
                    }
                    

                    // PFBTBFC: ProvidedFringeBenefitsDetailsCollection
                    // PFBTBFC: Occurrencing Scalar (RP)
                    if (sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null)
                    {
                        

                        // PFBTBFC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> ProvidedFringeBenefitsDetailsCollection_H_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences = sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "Remuneration.FringeBenefits.Type.Code" &&
                                    te.Value == "H" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Selects type "H". Items goes to FBT201, and the amounts go to FBT104 to
                        // FBT107. No block selects type "I"; the next selection is "J".
                        if (ProvidedFringeBenefitsDetailsCollection_H_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null && ProvidedFringeBenefitsDetailsCollection_H_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first "H" occurrence supplies the values.
                            sbrElement = ProvidedFringeBenefitsDetailsCollection_H_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.ElementAt(0);
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_H_RPExists = true;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_H_RPCount = ProvidedFringeBenefitsDetailsCollection_H_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count();
                            // The 1-based first index of the "H" match.
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_H_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_H_RPLastOccurrenceIndex = ProvidedFringeBenefitsDetailsCollection_H_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Type.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // The type code goes to FBT143.
                                    dtoFBT2011.FBT143 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.ItemsProvided.Number", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Items goes to FBT201.
                                    dtoFBT2011.FBT201 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitGrossTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Gross goes to FBT104.
                                    dtoFBT2011.FBT104 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.EmployeeContribution.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Contribution goes to FBT105.
                                    dtoFBT2011.FBT105 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Reduction.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Reduction goes to FBT106.
                                    dtoFBT2011.FBT106 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitNetTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Net goes to FBT107.
                                    dtoFBT2011.FBT107 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            
                        }
                    }
                    

                    // PFBTBFC: ProvidedFringeBenefitsDetailsCollection
                    // PFBTBFC: Occurrencing Scalar (RP)
                    if (sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null)
                    {
                        

                        // PFBTBFC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> ProvidedFringeBenefitsDetailsCollection_J_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences = sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "Remuneration.FringeBenefits.Type.Code" &&
                                    te.Value == "J" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Selects type "J". Items goes to FBT202, and the amounts go to FBT108 to
                        // FBT111.
                        if (ProvidedFringeBenefitsDetailsCollection_J_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null && ProvidedFringeBenefitsDetailsCollection_J_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first "J" occurrence supplies the values.
                            sbrElement = ProvidedFringeBenefitsDetailsCollection_J_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.ElementAt(0);
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_J_RPExists = true;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_J_RPCount = ProvidedFringeBenefitsDetailsCollection_J_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count();
                            // The 1-based first index of the "J" match.
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_J_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_J_RPLastOccurrenceIndex = ProvidedFringeBenefitsDetailsCollection_J_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Type.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // The type code goes to FBT144.
                                    dtoFBT2011.FBT144 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.ItemsProvided.Number", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Items goes to FBT202.
                                    dtoFBT2011.FBT202 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitGrossTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Gross goes to FBT108.
                                    dtoFBT2011.FBT108 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.EmployeeContribution.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Contribution goes to FBT109.
                                    dtoFBT2011.FBT109 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Reduction.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Reduction goes to FBT110.
                                    dtoFBT2011.FBT110 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitNetTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Net goes to FBT111.
                                    dtoFBT2011.FBT111 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            
                        }
                    }
                    

                    // PFBTBFC: ProvidedFringeBenefitsDetailsCollection
                    // PFBTBFC: Occurrencing Scalar (RP)
                    if (sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null)
                    {
                        

                        // PFBTBFC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> ProvidedFringeBenefitsDetailsCollection_K_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences = sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "Remuneration.FringeBenefits.Type.Code" &&
                                    te.Value == "K" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Selects type "K". Items goes to FBT203, and the amounts go to FBT112 to
                        // FBT115.
                        if (ProvidedFringeBenefitsDetailsCollection_K_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null && ProvidedFringeBenefitsDetailsCollection_K_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first "K" occurrence supplies the values.
                            sbrElement = ProvidedFringeBenefitsDetailsCollection_K_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.ElementAt(0);
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_K_RPExists = true;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_K_RPCount = ProvidedFringeBenefitsDetailsCollection_K_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count();
                            // The 1-based first index of the "K" match.
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_K_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_K_RPLastOccurrenceIndex = ProvidedFringeBenefitsDetailsCollection_K_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Type.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // The type code goes to FBT145.
                                    dtoFBT2011.FBT145 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.ItemsProvided.Number", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Items goes to FBT203.
                                    dtoFBT2011.FBT203 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitGrossTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Gross goes to FBT112.
                                    dtoFBT2011.FBT112 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.EmployeeContribution.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Contribution goes to FBT113.
                                    dtoFBT2011.FBT113 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Reduction.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Reduction goes to FBT114.
                                    dtoFBT2011.FBT114 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitNetTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Net goes to FBT115.
                                    dtoFBT2011.FBT115 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            
                        }
                    }
                    

                    // PFBTBFC: ProvidedFringeBenefitsDetailsCollection
                    // PFBTBFC: Occurrencing Scalar (RP)
                    if (sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null)
                    {
                        

                        // PFBTBFC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> ProvidedFringeBenefitsDetailsCollection_L_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences = sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "Remuneration.FringeBenefits.Type.Code" &&
                                    te.Value == "L" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Selects type "L". Items, contribution and reduction go to FBT204, FBT205
                        // and FBT206, and gross and net go to FBT116 and FBT117.
                        if (ProvidedFringeBenefitsDetailsCollection_L_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null && ProvidedFringeBenefitsDetailsCollection_L_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first "L" occurrence supplies the values.
                            sbrElement = ProvidedFringeBenefitsDetailsCollection_L_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.ElementAt(0);
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_L_RPExists = true;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_L_RPCount = ProvidedFringeBenefitsDetailsCollection_L_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count();
                            // The 1-based first index of the "L" match.
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_L_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_L_RPLastOccurrenceIndex = ProvidedFringeBenefitsDetailsCollection_L_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Type.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // The type code goes to FBT146.
                                    dtoFBT2011.FBT146 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.ItemsProvided.Number", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Items goes to FBT204.
                                    dtoFBT2011.FBT204 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitGrossTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Gross goes to FBT116.
                                    dtoFBT2011.FBT116 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.EmployeeContribution.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Contribution goes to FBT205.
                                    dtoFBT2011.FBT205 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Reduction.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Reduction goes to FBT206.
                                    dtoFBT2011.FBT206 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitNetTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Net goes to FBT117.
                                    dtoFBT2011.FBT117 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            
                        }
                    }
                    

                    // PFBTBFC: ProvidedFringeBenefitsDetailsCollection
                    // PFBTBFC: Occurrencing Scalar (RP)
                    if (sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null)
                    {
                        

                        // PFBTBFC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> ProvidedFringeBenefitsDetailsCollection_M_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences = sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "Remuneration.FringeBenefits.Type.Code" &&
                                    te.Value == "M" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Selects type "M". Items goes to FBT207, and the amounts go to FBT118 to
                        // FBT121.
                        if (ProvidedFringeBenefitsDetailsCollection_M_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null && ProvidedFringeBenefitsDetailsCollection_M_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first "M" occurrence supplies the values.
                            sbrElement = ProvidedFringeBenefitsDetailsCollection_M_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.ElementAt(0);
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_M_RPExists = true;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_M_RPCount = ProvidedFringeBenefitsDetailsCollection_M_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count();
                            // The 1-based first index of the "M" match.
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_M_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_M_RPLastOccurrenceIndex = ProvidedFringeBenefitsDetailsCollection_M_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Type.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // The type code goes to FBT147.
                                    dtoFBT2011.FBT147 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.ItemsProvided.Number", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Items goes to FBT207.
                                    dtoFBT2011.FBT207 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitGrossTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Gross goes to FBT118.
                                    dtoFBT2011.FBT118 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.EmployeeContribution.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Contribution goes to FBT119.
                                    dtoFBT2011.FBT119 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Reduction.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Reduction goes to FBT120.
                                    dtoFBT2011.FBT120 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitNetTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Net goes to FBT121.
                                    dtoFBT2011.FBT121 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            
                        }
                    }
                    

                    // PFBTBFC: ProvidedFringeBenefitsDetailsCollection
                    // PFBTBFC: Occurrencing Scalar (RP)
                    if (sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null)
                    {
                        

                        // PFBTBFC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> ProvidedFringeBenefitsDetailsCollection_N_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences = sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "Remuneration.FringeBenefits.Type.Code" &&
                                    te.Value == "N" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Selects type "N". Items and reduction go to FBT208 and FBT209, and
                        // gross, contribution and net go to FBT122, FBT123 and FBT124.
                        if (ProvidedFringeBenefitsDetailsCollection_N_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null && ProvidedFringeBenefitsDetailsCollection_N_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first "N" occurrence supplies the values.
                            sbrElement = ProvidedFringeBenefitsDetailsCollection_N_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.ElementAt(0);
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_N_RPExists = true;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_N_RPCount = ProvidedFringeBenefitsDetailsCollection_N_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count();
                            // The 1-based first index of the "N" match.
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_N_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_N_RPLastOccurrenceIndex = ProvidedFringeBenefitsDetailsCollection_N_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Type.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // The type code goes to FBT148.
                                    dtoFBT2011.FBT148 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.ItemsProvided.Number", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Items goes to FBT208.
                                    dtoFBT2011.FBT208 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitGrossTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Gross goes to FBT122.
                                    dtoFBT2011.FBT122 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.EmployeeContribution.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Contribution goes to FBT123.
                                    dtoFBT2011.FBT123 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Reduction.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Reduction goes to FBT209.
                                    dtoFBT2011.FBT209 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitNetTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Net goes to FBT124.
                                    dtoFBT2011.FBT124 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            
                        }
                    }
                    

                    // PFBTBFC: ProvidedFringeBenefitsDetailsCollection
                    // PFBTBFC: Occurrencing Scalar (RP)
                    if (sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null)
                    {
                        

                        // PFBTBFC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> ProvidedFringeBenefitsDetailsCollection_P_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences = sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "Remuneration.FringeBenefits.Type.Code" &&
                                    te.Value == "P" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Selects type "P", the last provided-benefit type; no block selects "O".
                        // Items, contribution and reduction go to FBT210, FBT211 and FBT212, and
                        // gross and net go to FBT125 and FBT126.
                        if (ProvidedFringeBenefitsDetailsCollection_P_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences != null && ProvidedFringeBenefitsDetailsCollection_P_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count() > 0)
                        {


                            // The first "P" occurrence supplies the values.
                            sbrElement = ProvidedFringeBenefitsDetailsCollection_P_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.ElementAt(0);
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_P_RPExists = true;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_P_RPCount = ProvidedFringeBenefitsDetailsCollection_P_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Count();
                            // The 1-based first index of the "P" match.
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_P_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.ProvidedFringeBenefitsDetailsCollection_P_RPLastOccurrenceIndex = ProvidedFringeBenefitsDetailsCollection_P_sbrRPProvidedFringeBenefitsDetailsCollectionOccurrences.Last().OccurrenceIndex + 1;


                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Type.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // The type code goes to FBT149.
                                    dtoFBT2011.FBT149 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.ItemsProvided.Number", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Items goes to FBT210.
                                    dtoFBT2011.FBT210 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitGrossTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Gross goes to FBT125.
                                    dtoFBT2011.FBT125 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.EmployeeContribution.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Contribution goes to FBT211.
                                    dtoFBT2011.FBT211 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Reduction.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Reduction goes to FBT212.
                                    dtoFBT2011.FBT212 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitNetTaxable.Amount", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // Net goes to FBT126.
                                    dtoFBT2011.FBT126 =


                                        decimal.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            
                        }
                    }
                    

                    // DC: DeclarationCollection
                    // DC: Occurrencing Scalar (RP)
                    IEnumerable<SBRElement> sbrRPDeclarationCollectionOccurrences = null;
                    // The same document-level Declaration occurrences read by the INT pass are
                    // fetched again and now tested against the RP contexts.
                    if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Declaration", out sbrElement))
                    {
                        // This is the same Declaration sequence the INT pass received, so both
                        // passes examine the same tuples.
                        sbrRPDeclarationCollectionOccurrences = sbrElement.Occurrences;
                    }
                    else
                    {
                        sbrRPDeclarationCollectionOccurrences = null;
                    }
                

                    // No collection-level Declaration Exists or Count is set here. Those come only
                    // from the INT pass, so without an INT context they keep their defaults even
                    // when an RP declaration is present.
                    if (sbrRPDeclarationCollectionOccurrences != null)
                    {
                

                        // DC: Find occurrences where item is active in SPECIFIED context

                        IEnumerable<SBRElement> DeclarationCollection_TrueAndCorrect_sbrRPDeclarationCollectionOccurrences = sbrRPDeclarationCollectionOccurrences
                            .Where(
                                ce => ce.ChildElements != null
                                && ce.ChildElements.Any(te =>
                                    te.Name == "Declaration.StatementType.Code" &&
                                    te.Value == "TrueAndCorrect" &&
                                    sbrRPContexts.Contains(te.Context)
                                )
                            );
                        // Requires a "Declaration.StatementType.Code" child equal to
                        // "TrueAndCorrect" in an RP context. A declaration whose statement child
                        // sits in an INT context fed FBT187 to FBT217 earlier and is not picked
                        // here.
                        if (DeclarationCollection_TrueAndCorrect_sbrRPDeclarationCollectionOccurrences != null && DeclarationCollection_TrueAndCorrect_sbrRPDeclarationCollectionOccurrences.Count() > 0)
                        {


                            // The first RP "TrueAndCorrect" declaration supplies FBT185, FBT215,
                            // FBT214 and FBT213.
                            sbrElement = DeclarationCollection_TrueAndCorrect_sbrRPDeclarationCollectionOccurrences.ElementAt(0);
                            // With no populated children, only Exists, Count and indexes are set
                            // for the RP declaration.
                            var sbrChildElementsMap = sbrElement.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

                            dtoFBT2011.DeclarationCollection_TrueAndCorrect_RPExists = true;
                            dtoFBT2011.DeclarationCollection_TrueAndCorrect_RPCount = DeclarationCollection_TrueAndCorrect_sbrRPDeclarationCollectionOccurrences.Count();
                            // The 1-based first index of the RP declaration match.
                            dtoFBT2011.DeclarationCollection_TrueAndCorrect_RPOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
                            dtoFBT2011.DeclarationCollection_TrueAndCorrect_RPLastOccurrenceIndex = DeclarationCollection_TrueAndCorrect_sbrRPDeclarationCollectionOccurrences.Last().OccurrenceIndex + 1;


                                // The statement type code goes to FBT185.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Declaration.StatementType.Code", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT185 =


                                        sbrElement.Value


                                    ;
                                }
                            

                                // The accepted indicator goes through ToBoolean into FBT215.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Declaration.StatementAccepted.Indicator", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT215 =


                                        ToBoolean(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Declaration.Signature.Date", out sbrElement) && !sbrElement.IsNil)
                                {


                                    // The signature date is parsed with DateTime.Parse in the
                                    // current culture, and a FormatException here also ends
                                    // Consume without a result. It goes to FBT214.
                                    dtoFBT2011.FBT214 =


                                        DateTime.Parse(
                                        sbrElement.Value
                                        )


                                    ;
                                }
                            

                                // The signatory identifier text goes to FBT213.
                                if (sbrChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Declaration.SignatoryIdentifier.Text", out sbrElement) && !sbrElement.IsNil)
                                {


                                    dtoFBT2011.FBT213 =


                                        sbrElement.Value


                                    ;
                                }
                            
                        }
                    }
                    

                        // V: Validate DC
                        if (validationMode)
                        {
                            // This is the last call in the RP pass. It runs whenever
                            // validationMode is true, with null passed on when the document has no
                            // Declaration tuple. Afterwards the method returns the DTO, whose
                            // errors list holds whatever the validators added.
                            ValidateRPDeclarationCollection(errors, sbrRPDeclarationCollectionOccurrences, sbrRPContexts, dtoFBT2011);
                        }
                    
    

    }



// Return
    return dtoFBT2011;

}


}
}
