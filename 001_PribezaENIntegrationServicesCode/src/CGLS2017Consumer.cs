/*
 * Turns a parsed business-reporting document into a CGLS2017 report object. Consume first copies
 * the document's contexts into an array. It then runs a series of independent sections, each one a
 * query that picks contexts by period type and by their exact set of explicit dimension and domain
 * pairs. For each match it records the context's id, identifier, scheme, counts, one-based
 * positions and dates, then builds a dictionary keyed by {namespace}name from
 * sbrDocument.ElementsByContextId and copies the first non-nil fact of each known key into a
 * numbered report field, parsing it as a decimal, a boolean or a fraction. In validation mode the
 * shared errors list is filled by two protected virtual hooks, and DeriveSbrElementLocation builds
 * the path each message points at.
 */
#region 3rd-Party Supplied
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;
using DocumentInterfaces;
using DataContracts;


using Au.Gov.Sbr.Xbrl.Metadata;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl;
#endregion

namespace Pribeza.EN.IntegrationServices.CodeGenerationCGLS
{
    /// <summary>
    /// Holds no instance state apart from one static field, so one instance can consume many
    /// documents in turn. Derived classes change validation by overriding the two protected virtual
    /// hooks, while the field mapping inside Consume stays fixed.
    /// </summary>
    public class CGLS2017Consumer
    {
        static Regex StripWhitespace = new Regex(@"\s*");

        /// <summary>
        /// Parses a fact value into a nullable bool that accepts the digits 0 and 1 as well as the
        /// words true and false. For example " 1 " gives true, "False" gives false, and "yes", an
        /// empty string or null give null, so callers store null instead of getting an exception.
        /// </summary>
        static bool? ToBoolean(string str) {
            // A null value becomes an empty string before trimming, so the checks below never see
            // null; an empty string fails both tests and reaches the null result.
            str = (str ?? String.Empty).Trim();

            // The digits are tested first because bool.TryParse accepts only the words.
            // Convert.ToInt32 turns "1" into 1, and Convert.ToBoolean maps any non-zero integer to
            // true, so "1" gives true and "0" gives false.
            if (str == "0" || str == "1") {
                return Convert.ToBoolean(Convert.ToInt32(str));
            }

            bool value;

            // bool.TryParse ignores case, so "TRUE", "True" and "true" all succeed here.
            if (bool.TryParse(str, out value)) {
                return value;
            }

            // Any other text ends up as null; the report field then stays null and the input is
            // not flagged as an error.
            return null;
        }

        static string GetValueOrEmpty(bool? val) {
            if (val == null) {
                return string.Empty;
            }

            return val.ToString();
        }

        static string GetValueOrEmpty(DateTime? val) {
            if (val == null) {
                return string.Empty;
            }

            return val.ToString();
        }

        /// <summary>
        /// Builds a path-like location for an element by walking up through ParentTuple
        /// recursively. For example, a child with prefix tns and OccurrenceIndex 0 inside a tns
        /// tuple with OccurrenceIndex 1 gives /xbrli:xbrl/tns:&lt;tuple name&gt;[2]/tns:&lt;child
        /// name&gt; when called with false. The leaf gets a [n] index only if addOccurrenceIndex is
        /// true.
        /// </summary>
        static string DeriveSbrElementLocation(
                                    SBRElement sbrElement
                                  , bool addOccurrenceIndex = false)
        {
            // A null element, including a null ParentTuple reached during the recursion, produces
            // only the root segment. The recursion therefore always ends with a path that starts
            // at the root.
            if(sbrElement == null)
                return "/xbrli:xbrl";

            // OccurrenceIndex is zero-based, but the bracket index in the path is one-based, so an
            // element at OccurrenceIndex 0 is written as [1].
            int csIndex = sbrElement.OccurrenceIndex + 1;
                
            string location = null;
            // Tuple ancestors always get a bracket index, because the recursive call below passes
            // true. The leaf element gets one only when the caller asks for it.
            if (addOccurrenceIndex)
                location = "/"+sbrElement.NamespacePrefix + ":" + sbrElement.Name + "["+csIndex+"]";
            else
                location = "/"+sbrElement.NamespacePrefix + ":" + sbrElement.Name;

            // A tuple member puts the full path of its parent tuple in front of its own segment. A
            // top-level element is placed directly under the root. Either way, the path contains
            // /xbrli:xbrl exactly once, at the start.
            if (sbrElement.IsInTuple)
                location = DeriveSbrElementLocation(sbrElement.ParentTuple, true) + location;
            else
                location = "/xbrli:xbrl" + location;

            return location;
        }

        static Boolean IsMatch(Nullable<Int32> field, String expression, RegexOptions options = RegexOptions.None)
        {
            if(!field.HasValue)
                return false;

            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);            
        }        

        static Boolean IsMatch(String field, String expression, RegexOptions options = RegexOptions.None)
        {            
            if(field == null)
                return false;

            return Regex.IsMatch(field, expression, options);            
        }
        
        
        ///<summary>
        ///As per XBRL spec: https://www.xbrl.org/Specification/XBRL-2.1/REC-2003-12-31/XBRL-2.1-REC-2003-12-31+corrected-errata-2013-02-20.html#_4.6, all Dates in the XBRL Documents need not be handled in DateTime.
        ///strings in this format {CCYY-MM-DD} are also valid dates.
        ///this method will handle both cases
        ///</summary>
        public DateTime AsDate(string dateAsString)
        {
            
            // DateTime.MinValue is the fallback value. A null or unparsable string returns
            // MinValue instead of throwing, so callers must compare the result with MinValue to
            // tell a failure from a real date.
            DateTime value = DateTime.MinValue;

            DateTime dt;
            // DateTime.TryParse follows the current culture. An ISO date such as 2017-06-30 parses
            // to midnight on that day, and a string that includes a time keeps that time.
            if(DateTime.TryParse(dateAsString, out dt))
            {
                value =  dt;

            }

            return value;
        }
        

        /// <summary>
        /// A shorthand that maps without validation. It passes false for validationMode and throws
        /// away the error list, so neither validation hook runs and only the report is returned.
        /// </summary>
        public CGLS2017 Consume(SBRDocument sbrDocument)
        {

            // Needed only to receive the out argument of the full overload; the list it receives
            // is not read afterwards.
            List<ProcessMessageDocument> errors = null;

            return Consume(
                sbrDocument
                , false
                , out errors
            );
        }
        
        /// <summary>
        /// An extension point that runs once per Consume call, only in validation mode, and before
        /// any report field is set. The base version does nothing. An override gets the full
        /// populated-element map and every context, and can add to errors without relying on any
        /// value that Consume maps later.
        /// </summary>
        protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument
                                                      , IDictionary<String, SBRElement> populatedReportElementsMap
                                                      , SBRContext[] contextArray
                                                      , List<ProcessMessageDocument> errors)
        {

        }

        /// <summary>
        /// The main mapping. Each section below runs a query over the contexts, records the first
        /// match's metadata on the report, and copies non-nil facts from the matching contexts into
        /// numbered fields. The sections do not depend on one another, so a document without a
        /// given kind of context leaves that section's fields at their defaults.
        /// </summary>
        public CGLS2017 Consume(SBRDocument sbrDocument
                              , bool validationMode
                              , out List<ProcessMessageDocument> errors)
        {
            // A new report is built on every call. A field is assigned only when a matching
            // context and a non-nil fact for it both exist; every other field keeps the default
            // the type gives it.
            CGLS2017 report = new CGLS2017();
            // The error list is always created, even when validationMode is false, so callers
            // receive an empty list rather than null.
            errors = new List<ProcessMessageDocument>();

            // The contexts are copied into an array once. The array's order comes from the map's
            // Values and defines every OccurrenceIndex below, because each one is computed with
            // Array.IndexOf on this array.
            SBRContext[] contextArray = sbrDocument.ContextsMap.Values.ToArray();

            // A null map from the document is replaced by an empty one, so the tuple lookup and
            // the first validation hook can use TryGetValue without a null check.
            IDictionary<String, SBRElement> populatedMapById = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<String, SBRElement>();
            // This runs before any mapping, so an override cannot see anything Consume assigns
            // afterwards.
            if(validationMode)
                ValidateUnsupportedRules(sbrDocument, populatedMapById, contextArray, errors);                
                        
            // A shared out variable for lookups that return a single element or tuple. Each
            // TryGetValue overwrites it, and a miss resets it to null.
            SBRElement                         sbrElementOccurrences               = null;
            // A shared out variable for the per-context fact dictionaries. Every field assignment
            // below reads only its first entry, sbrElements[0], so the order in which elements
            // were added decides which value is used.
            IList<SBRElement>                  sbrElements                         = null;
            
            //RP
            IEnumerable<SBRContext>            sbrRPContexts                       = null;
            // Each pair below holds a deferred query and a current context. The context variable
            // first holds the first match, used for the report-level header fields, and is then
            // reassigned as the loop walks through the matches.
            SBRContext                         sbrRPContext                        = null;
            //TrfrCtxt
            IEnumerable<SBRContext>            sbrTRCRCTRContexts                  = null;
            SBRContext                         sbrTRCRCTRContext                   = null;
            //JECtxt
            IEnumerable<SBRContext>            sbrJECTRContexts                    = null;
            SBRContext                         sbrJECTRContext                     = null;
            //RPCOT
            IEnumerable<SBRContext>            sbrRPCOTPContexts                   = null;
            SBRContext                         sbrRPCOTPContext                    = null;
            IEnumerable<SBRContext>            sbrRPCOTFContexts                   = null;
            SBRContext                         sbrRPCOTFContext                    = null;
            IEnumerable<SBRContext>            sbrRPCOTTContexts                   = null;
            SBRContext                         sbrRPCOTTContext                    = null;
            //RPCD
            IEnumerable<SBRContext>            sbrRPGPRContexts                    = null;
            SBRContext                         sbrRPGPRContext                     = null;            
            IEnumerable<SBRContext>            sbrRPTRFRDContexts                  = null;
            SBRContext                         sbrRPTRFRDContext                   = null;
            IEnumerable<SBRContext>            sbrRPToTlContexts                   = null;
            SBRContext                         sbrRPToTlContext                    = null;
            IEnumerable<SBRContext>            sbrRPGPR2Contexts                   = null;
            SBRContext                         sbrRPGPR2Context                    = null;
            IEnumerable<SBRContext>            sbrRPTRF2RDContexts                 = null;
            SBRContext                         sbrRPTRF2RDContext                  = null;
            IEnumerable<SBRContext>            sbrRP2ToTlContexts                  = null;
            SBRContext                         sbrRP2ToTlContext                   = null;
            IEnumerable<SBRContext>            sbrRP2Y0GPRContexts                 = null;
            SBRContext                         sbrRP2Y0GPRContext                  = null;
            IEnumerable<SBRContext>            sbrRP2TRFRD2Contexts                = null;
            SBRContext                         sbrRP2TRFRD2Context                 = null;
            IEnumerable<SBRContext>            sbrRP2OTl2Contexts                  = null;
            SBRContext                         sbrRP2OTl2Context                   = null;
            IEnumerable<SBRContext>            sbrRPCTFP3Contexts                  = null;
            SBRContext                         sbrRPCTFP3Context                   = null;
            IEnumerable<SBRContext>            sbrRPCTFP4PContexts                 = null;
            SBRContext                         sbrRPCTFP4PContext                  = null;
            
            //Report Party
            sbrRPContexts =
                from c in contextArray
                where c.Period != null
                && c.Period.PeriodType      == SBRPeriod_PeriodType.Duration //Ps: duration
                && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1
                && c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}ReportingParty"))
                select c;

            // The query above keeps duration contexts whose segment has exactly one dimension,
            // ReportPartyTypeDimension, with domain ReportingParty. Because the suffix includes
            // the closing brace, the whole local name after the namespace must match. The cast
            // inside Any is reached only after DimensionType is Explicit, because && stops early.
            // The query is deferred, so every Count, First, Last and ElementAt call runs the
            // filter over contextArray again.
            if(sbrRPContexts != null && sbrRPContexts.Count() > 0)
            {
                // The first match in array order supplies the report-level id, identifier, scheme
                // and dates. Later matches affect only the count and the last index.
                sbrRPContext = sbrRPContexts.First();
                report.RPId = sbrRPContext.Id;
                report.RPIdentifier = sbrRPContext.EntityIdentifier;
                report.RPIdentifierScheme = sbrRPContext.EntityScheme;
                // RPCount counts every matching context, not distinct entities, so two
                // ReportingParty contexts for the same entity still give 2.
                report.RPCount = sbrRPContexts.Count();
                report.RPExists = true;
                // The index is a one-based position in contextArray. If the RP matches sit at
                // zero-based positions 1 and 3 of a five-context array, RPOccurrenceIndex is 2 and
                // RPLastOccurrenceIndex is 4.
                report.RPOccurrenceIndex = Array.IndexOf(contextArray, sbrRPContext) + 1;          
                // Last() runs the query again and returns the final match. With a single match,
                // both indexes are equal.
                report.RPLastOccurrenceIndex = Array.IndexOf(contextArray, sbrRPContexts.Last()) + 1;    

                // The identifier is copied into the TFN field only when the scheme string is
                // exactly equal to this value. Any other scheme leaves RPIdentifierTFN unassigned,
                // while RPIdentifier still holds the identifier.
                if (report.RPIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    report.RPIdentifierTFN = report.RPIdentifier;

                // The cast to SBRDurationPeriod cannot fail for a match, because the query admits
                // only Duration periods. The start and end dates come from the first match only.
                report.RPStartDate = ((SBRDurationPeriod) sbrRPContext.Period).DurationStartAsDateObject;
                report.RPEndDate = ((SBRDurationPeriod) sbrRPContext.Period).DurationEndAsDateObject;


                
                // This dictionary is created once for all RP contexts and never cleared, so facts
                // from every matching context pile up under the same key in context order. Every
                // read takes element [0]. So when two RP contexts both report a fact, the value
                // from the earlier context wins, even though each assignment is repeated on every
                // pass.
                IDictionary<string,IList<SBRElement>> rpElements = new Dictionary<string,IList<SBRElement>>();
                // The loop visits each matching context in contextArray order. ElementAt runs the
                // filter again to fetch the n-th match, and the loop bound calls Count() again on
                // every pass.
                for(int rpCtxtIndex = 0; rpCtxtIndex < sbrRPContexts.Count(); rpCtxtIndex++)
                {
                    sbrRPContext = sbrRPContexts.ElementAt(rpCtxtIndex);

                    // Facts are fetched from the document's per-context index by context id. A
                    // null list skips the gathering step, but the field reads below still run
                    // against whatever earlier passes collected.
                    var ele = sbrDocument.ElementsByContextId[sbrRPContext.Id];
                    if(ele != null)
                    {
                        for(int i = 0; i < ele.Count(); i++)
                        {
                            var eleInner = ele[i];

                            // Elements inside tuples are left out, so a tuple child cannot be
                            // mistaken for a top-level fact of the same name. Tuple content is
                            // read later from the tuple's own child map.
                            if(eleInner != null && eleInner.IsInTuple == false)
                            {
                                // Keys have the form {namespace}name, which is exactly the form of
                                // the literal keys in the TryGetValue calls below. A new name
                                // starts a one-item list, and a repeated name is appended to that
                                // list.
                                if(rpElements.ContainsKey("{" + eleInner.Namespace + "}" + eleInner.Name))
                                {
                                    rpElements["{" + eleInner.Namespace + "}" + eleInner.Name].Add(eleInner);
                                }
                                else
                                {
                                    rpElements.Add("{" + eleInner.Namespace + "}" + eleInner.Name, new List<SBRElement> { eleInner });
                                }
                            }       
                        }//end inner for
                    }

                    // CGLS1 takes the entity identifier of the first RP context, not a fact value.
                    // It is set to the same value again on every pass.
                    report.CGLS1 = report.RPIdentifier;
                    // A missing key leaves CGLS3 untouched. When the key is found, only the first
                    // collected element is read, and a nil element is skipped, so the field keeps
                    // its default.
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Identifiers.AustralianBusinessNumber.Identifier", out sbrElements))
                    { 
                        if(!sbrElements[0].IsNil)
                            report.CGLS3 = sbrElements[0].Value;
                    }
                        
// The OrganisationNameDetails tuple is looked up in the document-level map, not in the RP
// dictionary, because tuple members were filtered out of that dictionary. The tuple's Occurrences
// are then taken as the instances to examine.
IEnumerable<SBRElement> organisationNameDetailsCollection = null;
if (populatedMapById.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}OrganisationNameDetails", out sbrElementOccurrences))
{
    organisationNameDetailsCollection = sbrElementOccurrences.Occurrences;
}
else
{
    // Without such a tuple the collection stays null. That skips the MN block below and makes the
    // validation hook return without adding anything.
    organisationNameDetailsCollection = null;
}

                    // Holds the first tuple that qualifies as the MN name. It is reset to null
                    // each time the RP loop comes round.
                    SBRElement tupleCollectionMNFirst = null;

                    if(organisationNameDetailsCollection != null)
                    {
                        // These two values describe all OrganisationNameDetails instances that
                        // were found, before the MN filter is applied, so the count includes
                        // tuples with any name type code.
                        report.OrganisationNameDetailsCollectionExists = true;

                        report.OrganisationNameDetailsCollectionCount = organisationNameDetailsCollection.Count();
                        // Keeps only tuples that have a child code element whose value is exactly
                        // MN and whose context is one of the RP contexts. Contains compares
                        // context objects against the deferred RP query, which runs again for each
                        // child it checks.
                        var tupleCollectionMN =
                                        from ce in organisationNameDetailsCollection
                                        where ce.ChildElements != null
                                        && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.OrganisationalNameType.Code"
                                                                 && te.Value == "MN" 
                                                                 && sbrRPContexts.Contains(te.Context))
                                        select ce;
                        
                        // A query result is never null, so the Count check alone decides here.
                        // With three tuples of which the second and third have code MN in an RP
                        // context, the count is 2.
                        if(tupleCollectionMN != null && tupleCollectionMN.Count() > 0)
                        {
                            // Only the first qualifying tuple supplies CGLS100 and CGLS2. Any
                            // later MN tuples add to the count and the last index, but their
                            // values are never read.
                            tupleCollectionMNFirst = tupleCollectionMN.ElementAt(0);
                           
                            // A tuple with no populated child map is treated as empty, so both
                            // reads below simply miss and leave their fields unset.
                            IDictionary<String, SBRElement> tupleElementsMapById = tupleCollectionMNFirst.PopulatedChildElementsMap ?? new Dictionary<String,SBRElement>();

                            report.OrganisationNameDetailsCollection_MN_RPExists = true;
                            report.OrganisationNameDetailsCollection_MN_RPCount = tupleCollectionMN.Count();
                            // These indexes come from the tuple's own zero-based OccurrenceIndex,
                            // not from contextArray. A first MN tuple at OccurrenceIndex 1 gives
                            // 2, and a last one at 2 gives 3.
                            report.OrganisationNameDetailsCollection_MN_RPOccurrenceIndex = tupleCollectionMNFirst.OccurrenceIndex + 1;          
                            report.OrganisationNameDetailsCollection_MN_RPLastOccurrenceIndex = tupleCollectionMN.Last().OccurrenceIndex + 1; 
                                                         
                            // The shared single-element out variable is reused for the tuple's
                            // children. A nil child leaves its report field unset.
                            if(tupleElementsMapById.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}OrganisationNameDetails.OrganisationalNameType.Code", out sbrElementOccurrences))
                            { 
                                if(!sbrElementOccurrences.IsNil)
                                    report.CGLS100 = sbrElementOccurrences.Value;
                            }
                            // The organisation name text goes to CGLS2 under the same first-tuple
                            // and nil rules as the code.
                            if(tupleElementsMapById.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}OrganisationNameDetails.OrganisationalName.Text", out sbrElementOccurrences))
                            { 
                                if(!sbrElementOccurrences.IsNil)
                                    report.CGLS2 = sbrElementOccurrences.Value;
                            }
                        }//ens MN

                    }

                    // This call sits inside the RP loop, so with two RP contexts it runs twice
                    // over the same tuple collection. Each run adds its own messages to errors.
                    if(validationMode)
                    {
                        ValidateRPOrganisationNameDetailsCollection(
                            errors,
                            organisationNameDetailsCollection,
                            sbrRPContexts,
                            report
                        );
                    }
                    // Indicator facts go through ToBoolean, so 0, 1, true and false are accepted.
                    // Any other text stores null instead of raising an error.
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.TransferredLossUtilisedApportionmentRulesApplied.Indicator", out sbrElements))
                    { 
                        if(!sbrElements[0].IsNil)
                            report.CGLS35 = ToBoolean(sbrElements[0].Value);
                    }
                    // Same rule as the indicator above; a nil element leaves CGLS36 unset, whereas
                    // unreadable text sets it to null.
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.TransferredLossCancelledByHeadCompany.Indicator", out sbrElements))
                    { 
                        if(!sbrElements[0].IsNil)
                            report.CGLS36 = ToBoolean(sbrElements[0].Value);
                    }
                    // Amounts use decimal.Parse, which follows the current culture. For example
                    // "1234.56" becomes 1234.56m. Text it cannot read throws FormatException,
                    // which leaves Consume without returning a report.
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.CarriedForward.BusinessContinuityTestPassed.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS117 = decimal.Parse(sbrElements[0].Value);
					}
                    // The capital loss amount for the same test goes to CGLS118. The field numbers
                    // do not follow the order of the keys, so any change must keep each key paired
                    // with its own field.
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Capital.Losses.CarriedForward.BusinessContinuityTestPassedNet.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS118 = decimal.Parse(sbrElements[0].Value);
					}
                    // The deducted amounts for the case where the ownership test failed and the
                    // continuity test passed go to CGLS115 for tax losses and CGLS116 for capital
                    // losses.
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.DeductedOwnershipTestFailContinuityTestPass.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS115 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Capital.Losses.DeductedOwnershipTestFailContinuityTestPass.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS116 = decimal.Parse(sbrElements[0].Value);
					}
                    // The complying superannuation class amounts fill CGLS119 and CGLS120 under
                    // the same first-element and nil rules.
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.CarriedForward.ComplyingSuperannuationClass.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS119 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Capital.Losses.CarriedForward.ComplyingSuperannuationClassNet.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS120 = decimal.Parse(sbrElements[0].Value);
					}
                    // Three controlled foreign company amounts follow and map to CGLS82, CGLS69
                    // and CGLS70, an order unrelated to their numbers.
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.ControlledForeignCompany.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS82 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.ControlledForeignCompanyDeducted.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS69 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.CarriedForward.ControlledForeignCompany.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS70 = decimal.Parse(sbrElements[0].Value);
					}
                    // The balance brought forward from the prior year goes to CGLS83. Like every
                    // amount here, it is copied as reported and is not checked against the other
                    // values.
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.BalanceOfTaxLossesBroughtForwardFromPriorYear.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS83 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.Uplift.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS104 = decimal.Parse(sbrElements[0].Value);
					}
                    // The amounts transferred from joining entities under the named subdivision
                    // and those with a nil available fraction fill CGLS85 and CGLS94.
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.TransferredFromJoiningEntitiesUnderSubdivision707A.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS85 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.TransferredWithNilAvailableFractionApplied.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS94 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.ForgivenDebtNet.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS86 = decimal.Parse(sbrElements[0].Value);
					}
                    // The incurred, excess franking offset conversion, exempt income and forgone
                    // amounts fill CGLS87 to CGLS90 in that order.
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.Incurred.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS87 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.ConversionOfExcessFrankingOffsets.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS88 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.ExemptIncomeNet.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS89 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.Forgone.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS90 = decimal.Parse(sbrElements[0].Value);
					}
                    // Tax.Losses.Total.Amount is stored as reported in CGLS91. The code neither
                    // calculates it from the component amounts above nor compares it with them.
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.Total.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS91 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.TransferredOut.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS92 = decimal.Parse(sbrElements[0].Value);
					}
                    // This is the last RP fact. The loop then moves to the next RP context and
                    // repeats every assignment, reading from the still-growing dictionary.
                    if(rpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS93 = decimal.Parse(sbrElements[0].Value);
					}
                }//end for rp context index

            }//end if rp context count == 0
            
            //TrfrCtxt
            
            sbrTRCRCTRContexts =
                from c in contextArray
                where c.Period != null
                && c.Period.PeriodType      == SBRPeriod_PeriodType.Duration //Ps: duration
                && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1
                && c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}Transferor"))
                select c;

            // This query matches duration contexts whose single ReportPartyTypeDimension has
            // domain Transferor. Unlike the RP section, each match becomes its own entry in
            // TRFRContextCollection instead of being merged into report-level fields.
            if(sbrTRCRCTRContexts.Count() > 0)
            {
    

                IDictionary<string,IList<SBRElement>> trcrctrElements = new Dictionary<string,IList<SBRElement>>();

                // The collection is created only when at least one Transferor context exists. With
                // none, TRFRContextCollection keeps whatever value a new report gives it.
                report.TRFRContextCollection = new List<CGLS2017.TRFRContext>();

                

                for(int trfrCtxtIndex = 0; trfrCtxtIndex < sbrTRCRCTRContexts.Count(); trfrCtxtIndex++)
                {
                    sbrTRCRCTRContext = sbrTRCRCTRContexts.ElementAt(trfrCtxtIndex);

                    // Each entry is added to the list before it is filled. The list holds a
                    // reference to the object, so the assignments that follow appear in the stored
                    // entry.
                    CGLS2017.TRFRContext trfrCtxt = new CGLS2017.TRFRContext();
                    report.TRFRContextCollection.Add(trfrCtxt);

                    trfrCtxt.Id = sbrTRCRCTRContext.Id;
                    trfrCtxt.Identifier = sbrTRCRCTRContext.EntityIdentifier;
                    trfrCtxt.IdentifierScheme = sbrTRCRCTRContext.EntityScheme;

                    // Count is the total number of Transferor contexts and is the same in every
                    // entry, while OccurrenceIndex differs from entry to entry.
                    trfrCtxt.Count = sbrTRCRCTRContexts.Count();
                    trfrCtxt.Exists = true;
                    // A Transferor context at zero-based array position 4 gets OccurrenceIndex 5.
                    // LastOccurrenceIndex points at the final Transferor context in every entry.
                    trfrCtxt.OccurrenceIndex = Array.IndexOf(contextArray, sbrTRCRCTRContext) + 1;       
                    trfrCtxt.LastOccurrenceIndex = Array.IndexOf(contextArray, sbrTRCRCTRContexts.Last()) + 1;       

                    // The TFN copy works per entry, under the same exact-scheme rule as the
                    // report-level contexts.
                    if (trfrCtxt.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                        trfrCtxt.IdentifierTFN = trfrCtxt.Identifier;
    
                    // The duration cast cannot fail, because the query admits only Duration
                    // periods. Each entry gets the dates of its own context.
                    trfrCtxt.StartDate = ((SBRDurationPeriod) sbrTRCRCTRContext.Period).DurationStartAsDateObject;
                    trfrCtxt.EndDate = ((SBRDurationPeriod) sbrTRCRCTRContext.Period).DurationEndAsDateObject;

                    // A new dictionary for each context keeps each entry's facts separate, so the
                    // [0] reads below see only this context's elements.
                    trcrctrElements = new Dictionary<string,IList<SBRElement>>();
                    var eleInner = sbrDocument.ElementsByContextId[sbrTRCRCTRContext.Id];
                    if(eleInner != null)
                    {
                        for(int i = 0; i < eleInner.Count(); i++)
                        {
                            var eleInnerInner = eleInner[i];

                            // Unlike the RP sections, there is no IsInTuple filter here, so tuple
                            // members reported in this context are collected too.
                            if(eleInnerInner != null)
                            {
                                if(trcrctrElements.ContainsKey("{" + eleInnerInner.Namespace + "}" + eleInnerInner.Name))
                                {
                                    trcrctrElements["{" + eleInnerInner.Namespace + "}" + eleInnerInner.Name].Add(eleInnerInner);
                                }
                                else
                                {
                                    trcrctrElements.Add("{" + eleInnerInner.Namespace + "}" + eleInnerInner.Name, new List<SBRElement> { eleInnerInner });
                                }
                            }
    
                        }//end inner for
                    }

                    // CGLS14 and CGLS29 below both receive the context's identifier, so each entry
                    // carries it twice under two field numbers.
                    trfrCtxt.CGLS14 = trfrCtxt.Identifier;
                    // For a fraction fact, the ratio is Numerator divided by Denominator, and both
                    // parts are stored as well. Each of the three has its own identical nil check,
                    // so a nil fact leaves all three fields unset together.
                    if(trcrctrElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.TransferredDeducted.Fraction", out sbrElements))
                    { 
                        if(!sbrElements[0].IsNil)
						    trfrCtxt.CGLS108 = sbrElements[0].Numerator / sbrElements[0].Denominator;
                        if(!sbrElements[0].IsNil)
						    trfrCtxt.CGLS108Numerator = sbrElements[0].Numerator;
                        if(!sbrElements[0].IsNil)
						    trfrCtxt.CGLS108Denominator = sbrElements[0].Denominator;
					}
                    // The transferred deducted amount for this context goes to CGLS109 on this
                    // entry only, parsed under the same culture rule as the other amounts.
                    if(trcrctrElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.TransferredDeducted.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							trfrCtxt.CGLS109 = decimal.Parse(sbrElements[0].Value);
					}
                    trfrCtxt.CGLS29 = trfrCtxt.Identifier;
                    // The capital loss fraction follows the same three-part pattern into CGLS113
                    // and its numerator and denominator fields.
                    if(trcrctrElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Capital.Losses.TransferredApplied.Fraction", out sbrElements))
                    { 
                        if(!sbrElements[0].IsNil)
						    trfrCtxt.CGLS113 = sbrElements[0].Numerator / sbrElements[0].Denominator;
                        if(!sbrElements[0].IsNil)
						    trfrCtxt.CGLS113Numerator = sbrElements[0].Numerator;
                        if(!sbrElements[0].IsNil)
						    trfrCtxt.CGLS113Denominator = sbrElements[0].Denominator;
					}
                    // The capital amount applied for this context goes to CGLS114 on the same
                    // entry.
                    if(trcrctrElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Capital.Losses.TransferredApplied.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							trfrCtxt.CGLS114 = decimal.Parse(sbrElements[0].Value);
					}
                }//end for trfrCtxt index

            }//end if trfrCtxt context count == 0
            
            //JECtxt

            sbrJECTRContexts =
                from c in contextArray
                where c.Period != null
                && c.Period.PeriodType      == SBRPeriod_PeriodType.Duration //Ps: duration
                && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1
                && c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}JoiningEntity"))
                select c;

            // Joining-entity contexts use the single ReportPartyTypeDimension with domain
            // JoiningEntity. Each one becomes a JEContext entry, built the same way as the
            // Transferor entries.
            if(sbrJECTRContexts.Count() > 0)
            {
                            

                IDictionary<string,IList<SBRElement>> jectrElements = new Dictionary<string,IList<SBRElement>>();

                // As with Transferor entries, the list exists only when at least one JoiningEntity
                // context matched.
                report.JEContextCollection = new List<CGLS2017.JEContext>();
                
                for(int jectrIndex = 0; jectrIndex < sbrJECTRContexts.Count(); jectrIndex++)
                {
                    sbrJECTRContext = sbrJECTRContexts.ElementAt(jectrIndex);

                    CGLS2017.JEContext jectxt = new CGLS2017.JEContext();
                    report.JEContextCollection.Add(jectxt);

                    jectxt.Id = sbrJECTRContext.Id;
                    jectxt.Identifier = sbrJECTRContext.EntityIdentifier;
                    jectxt.IdentifierScheme = sbrJECTRContext.EntityScheme;
                    
                    // Count repeats the total in every entry, and OccurrenceIndex gives each
                    // entry's one-based position in contextArray.
                    jectxt.Count = sbrJECTRContexts.Count();
                    jectxt.Exists = true;
                    jectxt.OccurrenceIndex = Array.IndexOf(contextArray, sbrJECTRContext) + 1;          
                    jectxt.LastOccurrenceIndex = Array.IndexOf(contextArray, sbrJECTRContexts.Last()) + 1; 
                    
                    // The TFN field is filled only when the scheme matches exactly; otherwise only
                    // Identifier holds the value.
                    if (jectxt.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                        jectxt.IdentifierTFN = jectxt.Identifier;
                    
                    jectxt.StartDate = ((SBRDurationPeriod) sbrJECTRContext.Period).DurationStartAsDateObject;
                    jectxt.EndDate = ((SBRDurationPeriod) sbrJECTRContext.Period).DurationEndAsDateObject;

                    // The dictionary is rebuilt for each joining entity, so amounts never leak
                    // from one entry to the next.
                    jectrElements = new Dictionary<string,IList<SBRElement>>();
                    
                    var eleInnerJECTR = sbrDocument.ElementsByContextId[sbrJECTRContext.Id];
                    if(eleInnerJECTR != null)
                    {
                        for(int i = 0; i < eleInnerJECTR.Count(); i++)
                        {
                            var eleInnerInnerJECTR = eleInnerJECTR[i];

                            // There is no IsInTuple filter here either, so tuple members in this
                            // context are gathered along with top-level facts.
                            if(eleInnerInnerJECTR != null)
                            {
                                if(jectrElements.ContainsKey("{" + eleInnerInnerJECTR.Namespace + "}" + eleInnerInnerJECTR.Name))
                                {
                                    jectrElements["{" + eleInnerInnerJECTR.Namespace + "}" + eleInnerInnerJECTR.Name].Add(eleInnerInnerJECTR);
                                }
                                else
                                {
                                    jectrElements.Add("{" + eleInnerInnerJECTR.Namespace + "}" + eleInnerInnerJECTR.Name, new List<SBRElement> { eleInnerInnerJECTR });
                                }
                            }
                        }//end inner for
                    }
                    // CGLS37 repeats the entity identifier, so every entry names its joining
                    // entity next to its amount.
                    jectxt.CGLS37 = jectxt.Identifier;
                    // The cancelled-by-head-company amount goes to CGLS38 on this entry. The RP
                    // section reads an indicator with a similar name into CGLS36 at report level
                    // instead.
                    if(jectrElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.TransferredLossCancelledByHeadCompany.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							jectxt.CGLS38 = decimal.Parse(sbrElements[0].Value);
					}
                }//end for ref jectr index
            }//end if jectr context count == 0
            
            
            //RPCOT
            //COT Passed
            sbrRPCOTPContexts =
                from c in contextArray
                where c.Period != null
                && c.Period.PeriodType      == SBRPeriod_PeriodType.Duration //Ps: duration
                && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}ReportingParty")))
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}MajorityOwnershipAndControlTestsTypeDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}COTPassed")))
                select c;

            // COT Passed contexts need exactly two dimensions: ReportingParty on
            // ReportPartyTypeDimension and COTPassed on
            // MajorityOwnershipAndControlTestsTypeDimension. A context with a third dimension, or
            // with only one of the two, is excluded. The closing brace in the suffix stops
            // COTPassed from matching COTFailedBCTPassed.
            if(sbrRPCOTPContexts != null && sbrRPCOTPContexts.Count() > 0)
            {
                // The header fields come from the first match, as in the RP section, and the count
                // covers every match.
                sbrRPCOTPContext = sbrRPCOTPContexts.First();
                report.RPCOTPId = sbrRPCOTPContext.Id;
                report.RPCOTPIdentifier = sbrRPCOTPContext.EntityIdentifier;
                report.RPCOTPIdentifierScheme = sbrRPCOTPContext.EntityScheme;
                report.RPCOTPCount = sbrRPCOTPContexts.Count();
                report.RPCOTPExists = true;
                report.RPCOTPOccurrenceIndex = Array.IndexOf(contextArray, sbrRPCOTPContext) + 1;          
                report.RPCOTPLastOccurrenceIndex = Array.IndexOf(contextArray, sbrRPCOTPContexts.Last()) + 1; 
                
                if (report.RPCOTPIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    report.RPCOTPIdentifierTFN = report.RPCOTPIdentifier;
                
                // The duration cast cannot fail, because the query requires a Duration period.
                report.RPCOTPStartDate = ((SBRDurationPeriod) sbrRPCOTPContext.Period).DurationStartAsDateObject;
                report.RPCOTPEndDate = ((SBRDurationPeriod) sbrRPCOTPContext.Period).DurationEndAsDateObject;

                
                // As in the RP section, one dictionary collects facts from every COT Passed
                // context, so the earliest context's element stays at [0] for every key.
                IDictionary<string,IList<SBRElement>> rpcotpElements = new Dictionary<string,IList<SBRElement>>();
                for(int rpcotpCtxtIndex = 0; rpcotpCtxtIndex < sbrRPCOTPContexts.Count(); rpcotpCtxtIndex++)
                {
                    sbrRPCOTPContext = sbrRPCOTPContexts.ElementAt(rpcotpCtxtIndex);

                    var eleInnerRPCOTP = sbrDocument.ElementsByContextId[sbrRPCOTPContext.Id];
                    if(eleInnerRPCOTP != null)
                    {
                        for(int i = 0; i < eleInnerRPCOTP.Count(); i++)
                        {
                            var eleInnerInnerRPCOTP = eleInnerRPCOTP[i];

                            // The IsInTuple filter is back, so only top-level facts are considered
                            // in all the reporting-party sections.
                            if(eleInnerInnerRPCOTP != null && eleInnerInnerRPCOTP.IsInTuple == false)
                            {
                                if(rpcotpElements.ContainsKey("{" + eleInnerInnerRPCOTP.Namespace + "}" + eleInnerInnerRPCOTP.Name))
                                {
                                    rpcotpElements["{" + eleInnerInnerRPCOTP.Namespace + "}" + eleInnerInnerRPCOTP.Name].Add(eleInnerInnerRPCOTP);
                                }
                                else
                                {
                                    rpcotpElements.Add("{" + eleInnerInnerRPCOTP.Namespace + "}" + eleInnerInnerRPCOTP.Name, new List<SBRElement> { eleInnerInnerRPCOTP });
                                }
                            }
                        }//end inner for
                    }
                    
                    // Four facts are read here, and the next two sections read the same four keys
                    // into different fields. COT Passed fills CGLS5, CGLS8, CGLS20 and CGLS23; COT
                    // Failed BCT Passed fills CGLS6, CGLS9, CGLS21 and CGLS24; COT Trust fills
                    // CGLS7, CGLS10, CGLS22 and CGLS25.
                    if(rpcotpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.TransferredFromJoiningEntitiesIncludingHeadCompany.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS5 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rpcotpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.TransferredFromJoiningEntitiesAfterConsolidation.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS8 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rpcotpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Capital.Losses.TransferredFromJoiningEntitiesIncludingHeadCompanyNet.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS20 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rpcotpElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Capital.Losses.TransferredFromJoiningEntitiesAfterConsolidation.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS23 = decimal.Parse(sbrElements[0].Value);
					}
                }//end for rpcotp context index
                
            }//end if rpcotp context count == 0

            //COT Failed BCT Passed
            sbrRPCOTFContexts =
                from c in contextArray
                where c.Period != null
                && c.Period.PeriodType      == SBRPeriod_PeriodType.Duration //Ps: duration
                && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}ReportingParty")))
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}MajorityOwnershipAndControlTestsTypeDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}COTFailedBCTPassed")))
                select c;

            // Same shape as COT Passed, but the ownership-test domain must be COTFailedBCTPassed.
            // The two dimensions must be the only ones on the context.
            if(sbrRPCOTFContexts != null && sbrRPCOTFContexts.Count() > 0)
            {
                // The first COT Failed BCT Passed context gives the RPCOTF header fields; the
                // count and last index cover every such context.
                sbrRPCOTFContext = sbrRPCOTFContexts.First();
                report.RPCOTFId = sbrRPCOTFContext.Id;
                report.RPCOTFIdentifier = sbrRPCOTFContext.EntityIdentifier;
                report.RPCOTFIdentifierScheme = sbrRPCOTFContext.EntityScheme;
                report.RPCOTFCount = sbrRPCOTFContexts.Count();
                report.RPCOTFExists = true;
                report.RPCOTFOccurrenceIndex = Array.IndexOf(contextArray, sbrRPCOTFContext) + 1;          
                report.RPCOTFLastOccurrenceIndex = Array.IndexOf(contextArray, sbrRPCOTFContexts.Last()) + 1; 
                
                if (report.RPCOTFIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    report.RPCOTFIdentifierTFN = report.RPCOTFIdentifier;
                
                report.RPCOTFStartDate = ((SBRDurationPeriod) sbrRPCOTFContext.Period).DurationStartAsDateObject;
                report.RPCOTFEndDate = ((SBRDurationPeriod) sbrRPCOTFContext.Period).DurationEndAsDateObject;

                
                // This dictionary also spans every matching context, so [0] always holds the
                // element from the earliest one.
                IDictionary<string,IList<SBRElement>> rpcotfElements = new Dictionary<string,IList<SBRElement>>();
                for(int rpcotfCtxtIndex = 0; rpcotfCtxtIndex < sbrRPCOTFContexts.Count(); rpcotfCtxtIndex++)
                {
                    sbrRPCOTFContext = sbrRPCOTFContexts.ElementAt(rpcotfCtxtIndex);

                    var eleInnerRPCOTF = sbrDocument.ElementsByContextId[sbrRPCOTFContext.Id];
                    if(eleInnerRPCOTF != null)
                    {
                        for(int i = 0; i < eleInnerRPCOTF.Count(); i++)
                        {
                            var eleInnerInnerRPCOTF = eleInnerRPCOTF[i];

                            if(eleInnerInnerRPCOTF != null && eleInnerInnerRPCOTF.IsInTuple == false)
                            {
                                if(rpcotfElements.ContainsKey("{" + eleInnerInnerRPCOTF.Namespace + "}" + eleInnerInnerRPCOTF.Name))
                                {
                                    rpcotfElements["{" + eleInnerInnerRPCOTF.Namespace + "}" + eleInnerInnerRPCOTF.Name].Add(eleInnerInnerRPCOTF);
                                }
                                else
                                {
                                    rpcotfElements.Add("{" + eleInnerInnerRPCOTF.Namespace + "}" + eleInnerInnerRPCOTF.Name, new List<SBRElement> { eleInnerInnerRPCOTF });
                                }
                            }
                        }//end inner for
                    }
                    
                    // The same key as the COT Passed section is read here, but into CGLS6. The
                    // field is chosen by the context's domain, not by the fact name.
                    if(rpcotfElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.TransferredFromJoiningEntitiesIncludingHeadCompany.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS6 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rpcotfElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.TransferredFromJoiningEntitiesAfterConsolidation.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS9 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rpcotfElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Capital.Losses.TransferredFromJoiningEntitiesIncludingHeadCompanyNet.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS21 = decimal.Parse(sbrElements[0].Value);
					}
                    // The capital amount after consolidation lands in CGLS24 for this
                    // ownership-test outcome.
                    if(rpcotfElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Capital.Losses.TransferredFromJoiningEntitiesAfterConsolidation.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS24 = decimal.Parse(sbrElements[0].Value);
					}
                }//end for rpcotf context index

            }//end if rpcotf context count == 0

            //COT Trust
            sbrRPCOTTContexts =
                from c in contextArray
                where c.Period != null
                && c.Period.PeriodType      == SBRPeriod_PeriodType.Duration //Ps: duration
                && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}ReportingParty")))
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}MajorityOwnershipAndControlTestsTypeDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}COTTrust")))
                select c;

            // The COT Trust section uses the same pair of dimensions with domain COTTrust. Because
            // of the brace in the suffix, a domain that merely ends in Trust without it does not
            // match.
            if(sbrRPCOTTContexts != null && sbrRPCOTTContexts.Count() > 0)
            {
                // The first COT Trust context gives the RPCOTT header fields.
                sbrRPCOTTContext = sbrRPCOTTContexts.First();
                report.RPCOTTId = sbrRPCOTTContext.Id;
                report.RPCOTTIdentifier = sbrRPCOTTContext.EntityIdentifier;
                report.RPCOTTIdentifierScheme = sbrRPCOTTContext.EntityScheme;
                report.RPCOTTCount = sbrRPCOTTContexts.Count();
                report.RPCOTTExists = true;
                report.RPCOTTOccurrenceIndex = Array.IndexOf(contextArray, sbrRPCOTTContext) + 1;          
                report.RPCOTTLastOccurrenceIndex = Array.IndexOf(contextArray, sbrRPCOTTContexts.Last()) + 1; 
                
                if (report.RPCOTTIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    report.RPCOTTIdentifierTFN = report.RPCOTTIdentifier;
                
                report.RPCOTTStartDate = ((SBRDurationPeriod) sbrRPCOTTContext.Period).DurationStartAsDateObject;
                report.RPCOTTEndDate = ((SBRDurationPeriod) sbrRPCOTTContext.Period).DurationEndAsDateObject;

                
                // One dictionary covers all COT Trust contexts, with the same
                // earliest-element-wins reads.
                IDictionary<string,IList<SBRElement>> rpcottElements = new Dictionary<string,IList<SBRElement>>();
                for(int rpcottCtxtIndex = 0; rpcottCtxtIndex < sbrRPCOTTContexts.Count(); rpcottCtxtIndex++)
                {
                    sbrRPCOTTContext = sbrRPCOTTContexts.ElementAt(rpcottCtxtIndex);

                    var eleInnerRPCOTT = sbrDocument.ElementsByContextId[sbrRPCOTTContext.Id];
                    if(eleInnerRPCOTT != null)
                    {
                        for(int i = 0; i < eleInnerRPCOTT.Count(); i++)
                        {
                            var eleInnerInnerRPCOTT = eleInnerRPCOTT[i];

                            if(eleInnerInnerRPCOTT != null && eleInnerInnerRPCOTT.IsInTuple == false)
                            {
                                if(rpcottElements.ContainsKey("{" + eleInnerInnerRPCOTT.Namespace + "}" + eleInnerInnerRPCOTT.Name))
                                {
                                    rpcottElements["{" + eleInnerInnerRPCOTT.Namespace + "}" + eleInnerInnerRPCOTT.Name].Add(eleInnerInnerRPCOTT);
                                }
                                else
                                {
                                    rpcottElements.Add("{" + eleInnerInnerRPCOTT.Namespace + "}" + eleInnerInnerRPCOTT.Name, new List<SBRElement> { eleInnerInnerRPCOTT });
                                }
                            }
                        }//end inner for
                    }
                    
                    // The trust variants of the four transfer amounts fill CGLS7, CGLS10, CGLS22
                    // and CGLS25.
                    if(rpcottElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.TransferredFromJoiningEntitiesIncludingHeadCompany.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS7 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rpcottElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.TransferredFromJoiningEntitiesAfterConsolidation.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS10 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rpcottElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Capital.Losses.TransferredFromJoiningEntitiesIncludingHeadCompanyNet.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS22 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rpcottElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Capital.Losses.TransferredFromJoiningEntitiesAfterConsolidation.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS25 = decimal.Parse(sbrElements[0].Value);
					}
                }//end for rpcott context index

            }//end if rpcott context count == 0

            
            //RPCD
            //Before application of group rules
            sbrRPGPRContexts =
                from c in contextArray
                where c.Period != null
                && c.Period.PeriodType      == SBRPeriod_PeriodType.Duration //Ps: duration
                && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}ReportingParty")))
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}LossGenerationSourceDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}Group")))
                select c;

            // Group contexts combine ReportingParty with LossGenerationSourceDimension set to
            // Group, over a duration period. The instant Group contexts further down come from a
            // separate query and fill separate fields, so one context can never feed both.
            if(sbrRPGPRContexts != null && sbrRPGPRContexts.Count() > 0)
            {
                // Header fields use the RPGRP prefix even though the variables say GPR; both refer
                // to this Group section.
                sbrRPGPRContext = sbrRPGPRContexts.First();
                report.RPGRPId = sbrRPGPRContext.Id;
                report.RPGRPIdentifier = sbrRPGPRContext.EntityIdentifier;
                report.RPGRPIdentifierScheme = sbrRPGPRContext.EntityScheme;
                report.RPGRPCount = sbrRPGPRContexts.Count();
                report.RPGRPExists = true;
                report.RPGRPOccurrenceIndex = Array.IndexOf(contextArray, sbrRPGPRContext) + 1;          
                report.RPGRPLastOccurrenceIndex = Array.IndexOf(contextArray, sbrRPGPRContexts.Last()) + 1; 
                
                if (report.RPGRPIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    report.RPGRPIdentifierTFN = report.RPGRPIdentifier;
                
                report.RPGRPStartDate = ((SBRDurationPeriod) sbrRPGPRContext.Period).DurationStartAsDateObject;
                report.RPGRPEndDate = ((SBRDurationPeriod) sbrRPGPRContext.Period).DurationEndAsDateObject;

                
                // The shared dictionary again makes the earliest Group context's element win for
                // each key.
                IDictionary<string,IList<SBRElement>> rpgprElements = new Dictionary<string,IList<SBRElement>>();
                for(int rpgprCtxtIndex = 0; rpgprCtxtIndex < sbrRPGPRContexts.Count(); rpgprCtxtIndex++)
                {
                    sbrRPGPRContext = sbrRPGPRContexts.ElementAt(rpgprCtxtIndex);

                    var eleInnerRPGPR = sbrDocument.ElementsByContextId[sbrRPGPRContext.Id];
                    if(eleInnerRPGPR != null)
                    {
                        for(int i = 0; i < eleInnerRPGPR.Count(); i++)
                        {
                            var eleInnerInnerRPGPR = eleInnerRPGPR[i];

                            if(eleInnerInnerRPGPR != null && eleInnerInnerRPGPR.IsInTuple == false)
                            {
                                if(rpgprElements.ContainsKey("{" + eleInnerInnerRPGPR.Namespace + "}" + eleInnerInnerRPGPR.Name))
                                {
                                    rpgprElements["{" + eleInnerInnerRPGPR.Namespace + "}" + eleInnerInnerRPGPR.Name].Add(eleInnerInnerRPGPR);
                                }
                                else
                                {
                                    rpgprElements.Add("{" + eleInnerInnerRPGPR.Namespace + "}" + eleInnerInnerRPGPR.Name, new List<SBRElement> { eleInnerInnerRPGPR });
                                }
                            }
                        }//end inner for
                    }

                    // The same three keys are read in the Group, Transferred and Total sections.
                    // Group fills CGLS105, CGLS17 and CGLS110; Transferred fills CGLS106, CGLS18
                    // and CGLS111; Total fills CGLS107, CGLS19 and CGLS112.
                    if(rpgprElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.Deducted.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS105 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rpgprElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.CarriedForward.Total.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS17 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rpgprElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Capital.Losses.AppliedNet.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS110 = decimal.Parse(sbrElements[0].Value);
					}
                }//end for rpgpr context index
                
            }//end if rpgpr context count == 0
            
            //RP corporate and non-corporate tax consolidated and MEC groups
            sbrRPTRFRDContexts =
                from c in contextArray
                where c.Period != null
                && c.Period.PeriodType      == SBRPeriod_PeriodType.Duration //Ps: duration
                && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}ReportingParty")))
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}LossGenerationSourceDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}Transferred")))
                select c;

            // The Transferred section matches the same two dimensions with
            // LossGenerationSourceDimension domain Transferred, again for duration periods only.
            if(sbrRPTRFRDContexts != null && sbrRPTRFRDContexts.Count() > 0)
            {
                // The first Transferred context supplies the RPTRFD header fields.
                sbrRPTRFRDContext = sbrRPTRFRDContexts.First();
                report.RPTRFDId = sbrRPTRFRDContext.Id;
                report.RPTRFDIdentifier = sbrRPTRFRDContext.EntityIdentifier;
                report.RPTRFDIdentifierScheme = sbrRPTRFRDContext.EntityScheme;
                report.RPTRFDCount = sbrRPTRFRDContexts.Count();
                report.RPTRFDExists = true;
                report.RPTRFDOccurrenceIndex = Array.IndexOf(contextArray, sbrRPTRFRDContext) + 1;          
                report.RPTRFDLastOccurrenceIndex = Array.IndexOf(contextArray, sbrRPTRFRDContexts.Last()) + 1; 
                
                if (report.RPTRFDIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    report.RPTRFDIdentifierTFN = report.RPTRFDIdentifier;
                
                report.RPTRFDStartDate = ((SBRDurationPeriod) sbrRPTRFRDContext.Period).DurationStartAsDateObject;
                report.RPTRFDEndDate = ((SBRDurationPeriod) sbrRPTRFRDContext.Period).DurationEndAsDateObject;

                
                IDictionary<string,IList<SBRElement>> rptrfdElements = new Dictionary<string,IList<SBRElement>>();
                for(int rptrfdCtxtIndex = 0; rptrfdCtxtIndex < sbrRPTRFRDContexts.Count(); rptrfdCtxtIndex++)
                {
                    sbrRPTRFRDContext = sbrRPTRFRDContexts.ElementAt(rptrfdCtxtIndex);

                    var eleInnerRPTRFD = sbrDocument.ElementsByContextId[sbrRPTRFRDContext.Id];
                    if(eleInnerRPTRFD != null)
                    {
                        for(int i = 0; i < eleInnerRPTRFD.Count(); i++)
                        {
                            var eleInnerInnerRPTRFD = eleInnerRPTRFD[i];

                            if(eleInnerInnerRPTRFD != null && eleInnerInnerRPTRFD.IsInTuple == false)
                            {
                                if(rptrfdElements.ContainsKey("{" + eleInnerInnerRPTRFD.Namespace + "}" + eleInnerInnerRPTRFD.Name))
                                {
                                    rptrfdElements["{" + eleInnerInnerRPTRFD.Namespace + "}" + eleInnerInnerRPTRFD.Name].Add(eleInnerInnerRPTRFD);
                                }
                                else
                                {
                                    rptrfdElements.Add("{" + eleInnerInnerRPTRFD.Namespace + "}" + eleInnerInnerRPTRFD.Name, new List<SBRElement> { eleInnerInnerRPTRFD });
                                }
                            }
                        }//end inner for
                    }

                    // The transferred deducted amount goes to CGLS106, which pairs with CGLS105
                    // from the Group section.
                    if(rptrfdElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.Deducted.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS106 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rptrfdElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.CarriedForward.Total.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS18 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rptrfdElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Capital.Losses.AppliedNet.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS111 = decimal.Parse(sbrElements[0].Value);
					}
                }//end for rptrfd context index
                
            }//end if rptrfd context count == 0
            
            //RP total
            sbrRPToTlContexts =
                from c in contextArray
                where c.Period != null
                && c.Period.PeriodType      == SBRPeriod_PeriodType.Duration //Ps: duration
                && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}ReportingParty")))
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}LossGenerationSourceDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}Total")))
                select c;

            // The Total section uses domain Total with the ReportingParty dimension. Its values
            // come from the document as reported and are not summed from the Group and Transferred
            // sections.
            if(sbrRPToTlContexts != null && sbrRPToTlContexts.Count() > 0)
            {
                // The first Total context supplies the RPTOT header fields.
                sbrRPToTlContext = sbrRPToTlContexts.First();
                report.RPTOTId = sbrRPToTlContext.Id;
                report.RPTOTIdentifier = sbrRPToTlContext.EntityIdentifier;
                report.RPTOTIdentifierScheme = sbrRPToTlContext.EntityScheme;
                report.RPTOTCount = sbrRPToTlContexts.Count();
                report.RPTOTExists = true;
                report.RPTOTOccurrenceIndex = Array.IndexOf(contextArray, sbrRPToTlContext) + 1;          
                report.RPTOTLastOccurrenceIndex = Array.IndexOf(contextArray, sbrRPToTlContexts.Last()) + 1; 
                
                if (report.RPTOTIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    report.RPTOTIdentifierTFN = report.RPTOTIdentifier;
                
                report.RPTOTStartDate = ((SBRDurationPeriod) sbrRPToTlContext.Period).DurationStartAsDateObject;
                report.RPTOTEndDate = ((SBRDurationPeriod) sbrRPToTlContext.Period).DurationEndAsDateObject;

                
                IDictionary<string,IList<SBRElement>> rptotElements = new Dictionary<string,IList<SBRElement>>();
                for(int rptotCtxtIndex = 0; rptotCtxtIndex < sbrRPToTlContexts.Count(); rptotCtxtIndex++)
                {
                    sbrRPToTlContext = sbrRPToTlContexts.ElementAt(rptotCtxtIndex);

                    var eleInnerRPTOT = sbrDocument.ElementsByContextId[sbrRPToTlContext.Id];
                    if(eleInnerRPTOT != null)
                    {
                        for(int i = 0; i < eleInnerRPTOT.Count(); i++)
                        {
                            var eleInnerInnerRPTOT = eleInnerRPTOT[i];

                            if(eleInnerInnerRPTOT != null && eleInnerInnerRPTOT.IsInTuple == false)
                            {
                                if(rptotElements.ContainsKey("{" + eleInnerInnerRPTOT.Namespace + "}" + eleInnerInnerRPTOT.Name))
                                {
                                    rptotElements["{" + eleInnerInnerRPTOT.Namespace + "}" + eleInnerInnerRPTOT.Name].Add(eleInnerInnerRPTOT);
                                }
                                else
                                {
                                    rptotElements.Add("{" + eleInnerInnerRPTOT.Namespace + "}" + eleInnerInnerRPTOT.Name, new List<SBRElement> { eleInnerInnerRPTOT });
                                }
                            }
                        }//end inner for
                    }
                    
                    // The total deducted amount goes to CGLS107, with CGLS19 and CGLS112 following
                    // for the other two keys.
                    if(rptotElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.Deducted.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS107 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rptotElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.CarriedForward.Total.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS19 = decimal.Parse(sbrElements[0].Value);
					}
                    if(rptotElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Capital.Losses.AppliedNet.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS112 = decimal.Parse(sbrElements[0].Value);
					}
                }//end for rptot context index
                
            }//end if rptot context count == 0

            //RPCD
            //Instant
            //Before application of group rules
            sbrRPGPR2Contexts =
                from c in contextArray
                where c.Period != null
                && c.Period.PeriodType      == SBRPeriod_PeriodType.Instant //Ps: instant
                && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}ReportingParty")))
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}LossGenerationSourceDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}Group")))
                select c;

            // This section uses the same dimensions as the duration Group section, but the period
            // must be an instant. A context therefore qualifies for one of the two Group queries
            // at most.
            if(sbrRPGPR2Contexts != null && sbrRPGPR2Contexts.Count() > 0)
            {
                sbrRPGPR2Context = sbrRPGPR2Contexts.First();
                report.RPGRPInstantId = sbrRPGPR2Context.Id;
                report.RPGRPInstantIdentifier = sbrRPGPR2Context.EntityIdentifier;
                report.RPGRPInstantIdentifierScheme = sbrRPGPR2Context.EntityScheme;
                report.RPGRPInstantCount = sbrRPGPR2Contexts.Count();
                report.RPGRPInstantExists = true;
                report.RPGRPInstantOccurrenceIndex = Array.IndexOf(contextArray, sbrRPGPR2Context) + 1;          
                report.RPGRPInstantLastOccurrenceIndex = Array.IndexOf(contextArray, sbrRPGPR2Contexts.Last()) + 1; 
                
                if (report.RPGRPInstantIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    report.RPGRPInstantIdentifierTFN = report.RPGRPInstantIdentifier;
                
                // An instant context has a single date, so the cast is to SBRInstantPeriod and
                // only the instant date is stored; no start or end date is set.
                report.RPGRPInstantInstantDate = ((SBRInstantPeriod) sbrRPGPR2Context.Period).InstantAsDateObject;

                
                // The dictionary spans all instant Group contexts, and its [0] entry comes from
                // the earliest of them.
                IDictionary<string,IList<SBRElement>> rpgpr2Elements = new Dictionary<string,IList<SBRElement>>();
                for(int rpgpr2CtxtIndex = 0; rpgpr2CtxtIndex < sbrRPGPR2Contexts.Count(); rpgpr2CtxtIndex++)
                {
                    sbrRPGPR2Context = sbrRPGPR2Contexts.ElementAt(rpgpr2CtxtIndex);

                    var eleInnerRPGPR2 = sbrDocument.ElementsByContextId[sbrRPGPR2Context.Id];
                    if(eleInnerRPGPR2 != null)
                    {
                        for(int i = 0; i < eleInnerRPGPR2.Count(); i++)
                        {
                            var eleInnerInnerRPGPR2 = eleInnerRPGPR2[i];

                            if(eleInnerInnerRPGPR2 != null && eleInnerInnerRPGPR2.IsInTuple == false)
                            {
                                if(rpgpr2Elements.ContainsKey("{" + eleInnerInnerRPGPR2.Namespace + "}" + eleInnerInnerRPGPR2.Name))
                                {
                                    rpgpr2Elements["{" + eleInnerInnerRPGPR2.Namespace + "}" + eleInnerInnerRPGPR2.Name].Add(eleInnerInnerRPGPR2);
                                }
                                else
                                {
                                    rpgpr2Elements.Add("{" + eleInnerInnerRPGPR2.Namespace + "}" + eleInnerInnerRPGPR2.Name, new List<SBRElement> { eleInnerInnerRPGPR2 });
                                }
                            }
                        }//end inner for
                    }
                    
                    // Only the net capital loss carried forward is read for instant contexts:
                    // Group gives CGLS32, Transferred gives CGLS33 and Total gives CGLS34.
                    if(rpgpr2Elements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Capital.Losses.CarriedForward.Net.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS32 = decimal.Parse(sbrElements[0].Value);
					}
                }//end for rpgpr context index
                
            }//end if rpgpr context count == 0
            
            //RP corporate and non-corporate tax consolidated and MEC groups
            //Instant
            sbrRPTRF2RDContexts =
                from c in contextArray
                where c.Period != null
                && c.Period.PeriodType      == SBRPeriod_PeriodType.Instant //Ps: instant
                && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}ReportingParty")))
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}LossGenerationSourceDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}Transferred")))
                select c;

            // The instant Transferred section pairs ReportingParty with
            // LossGenerationSourceDimension domain Transferred, for instant periods only.
            if(sbrRPTRF2RDContexts != null && sbrRPTRF2RDContexts.Count() > 0)
            {
                sbrRPTRF2RDContext = sbrRPTRF2RDContexts.First();
                report.RPTRFDInstantId = sbrRPTRF2RDContext.Id;
                report.RPTRFDInstantIdentifier = sbrRPTRF2RDContext.EntityIdentifier;
                report.RPTRFDInstantIdentifierScheme = sbrRPTRF2RDContext.EntityScheme;
                report.RPTRFDInstantCount = sbrRPTRF2RDContexts.Count();
                report.RPTRFDInstantExists = true;
                report.RPTRFDInstantOccurrenceIndex = Array.IndexOf(contextArray, sbrRPTRF2RDContext) + 1;          
                report.RPTRFDInstantLastOccurrenceIndex = Array.IndexOf(contextArray, sbrRPTRF2RDContexts.Last()) + 1; 
                
                if (report.RPTRFDInstantIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    report.RPTRFDInstantIdentifierTFN = report.RPTRFDInstantIdentifier;
                
                // Only the instant date is recorded for this section, taken from its first
                // matching context.
                report.RPTRFDInstantInstantDate = ((SBRInstantPeriod) sbrRPTRF2RDContext.Period).InstantAsDateObject;

                
                IDictionary<string,IList<SBRElement>> rptrf2rdElements = new Dictionary<string,IList<SBRElement>>();
                for(int rptrf2rdCtxtIndex = 0; rptrf2rdCtxtIndex < sbrRPTRF2RDContexts.Count(); rptrf2rdCtxtIndex++)
                {
                    sbrRPTRF2RDContext = sbrRPTRF2RDContexts.ElementAt(rptrf2rdCtxtIndex);

                    var eleInnerRPTRF2RD = sbrDocument.ElementsByContextId[sbrRPTRF2RDContext.Id];
                    if(eleInnerRPTRF2RD != null)
                    {
                        for(int i = 0; i < eleInnerRPTRF2RD.Count(); i++)
                        {
                            var eleInnerInnerRPTRF2RD = eleInnerRPTRF2RD[i];

                            if(eleInnerInnerRPTRF2RD != null && eleInnerInnerRPTRF2RD.IsInTuple == false)
                            {
                                if(rptrf2rdElements.ContainsKey("{" + eleInnerInnerRPTRF2RD.Namespace + "}" + eleInnerInnerRPTRF2RD.Name))
                                {
                                    rptrf2rdElements["{" + eleInnerInnerRPTRF2RD.Namespace + "}" + eleInnerInnerRPTRF2RD.Name].Add(eleInnerInnerRPTRF2RD);
                                }
                                else
                                {
                                    rptrf2rdElements.Add("{" + eleInnerInnerRPTRF2RD.Namespace + "}" + eleInnerInnerRPTRF2RD.Name, new List<SBRElement> { eleInnerInnerRPTRF2RD });
                                }
                            }
                        }//end inner for
                    }
                    // The carried-forward net capital amount for the transferred source goes to
                    // CGLS33.
                    if(rptrf2rdElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Capital.Losses.CarriedForward.Net.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS33 = decimal.Parse(sbrElements[0].Value);
					}
                }//end for rptrf2rd context index
                
            }//end if rptrf2rd context count == 0
            
            //RP total - Instant
            sbrRP2ToTlContexts =
                from c in contextArray
                where c.Period != null
                && c.Period.PeriodType      == SBRPeriod_PeriodType.Instant //Ps: instant
                && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}ReportingParty")))
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}LossGenerationSourceDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}Total")))
                select c;

            // The instant Total section completes the three instant loss-source sections, using
            // domain Total.
            if(sbrRP2ToTlContexts != null && sbrRP2ToTlContexts.Count() > 0)
            {
                sbrRP2ToTlContext = sbrRP2ToTlContexts.First();
                report.RPTOTInstantId = sbrRP2ToTlContext.Id;
                report.RPTOTInstantIdentifier = sbrRP2ToTlContext.EntityIdentifier;
                report.RPTOTInstantIdentifierScheme = sbrRP2ToTlContext.EntityScheme;
                report.RPTOTInstantCount = sbrRP2ToTlContexts.Count();
                report.RPTOTInstantExists = true;
                report.RPTOTInstantOccurrenceIndex = Array.IndexOf(contextArray, sbrRP2ToTlContext) + 1;          
                report.RPTOTInstantLastOccurrenceIndex = Array.IndexOf(contextArray, sbrRP2ToTlContexts.Last()) + 1; 
                
                if (report.RPTOTInstantIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    report.RPTOTInstantIdentifierTFN = report.RPTOTInstantIdentifier;
                
                // Only the first instant Total context's date is kept, even when several match.
                report.RPTOTInstantInstantDate = ((SBRInstantPeriod) sbrRP2ToTlContext.Period).InstantAsDateObject;

                
                IDictionary<string,IList<SBRElement>> rp2totElements = new Dictionary<string,IList<SBRElement>>();
                for(int rp2totCtxtIndex = 0; rp2totCtxtIndex < sbrRP2ToTlContexts.Count(); rp2totCtxtIndex++)
                {
                    sbrRP2ToTlContext = sbrRP2ToTlContexts.ElementAt(rp2totCtxtIndex);

                    var eleInnerRP2TOT = sbrDocument.ElementsByContextId[sbrRP2ToTlContext.Id];
                    if(eleInnerRP2TOT != null)
                    {
                        for(int i = 0; i < eleInnerRP2TOT.Count(); i++)
                        {
                            var eleInnerInnerRP2TOT = eleInnerRP2TOT[i];

                            if(eleInnerInnerRP2TOT != null && eleInnerInnerRP2TOT.IsInTuple == false)
                            {
                                if(rp2totElements.ContainsKey("{" + eleInnerInnerRP2TOT.Namespace + "}" + eleInnerInnerRP2TOT.Name))
                                {
                                    rp2totElements["{" + eleInnerInnerRP2TOT.Namespace + "}" + eleInnerInnerRP2TOT.Name].Add(eleInnerInnerRP2TOT);
                                }
                                else
                                {
                                    rp2totElements.Add("{" + eleInnerInnerRP2TOT.Namespace + "}" + eleInnerInnerRP2TOT.Name, new List<SBRElement> { eleInnerInnerRP2TOT });
                                }
                            }
                        }//end inner for
                    }
                    
                    // CGLS34 holds the total carried-forward net capital amount as reported, with
                    // no check against CGLS32 and CGLS33.
                    if(rp2totElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Capital.Losses.CarriedForward.Net.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS34 = decimal.Parse(sbrElements[0].Value);
					}
                }//end for rp2tot context index
                
            }//end if rp2tot context count == 0

            //RPCD
            //Y0 BCT Fail
            //Y0
            sbrRP2Y0GPRContexts =
                from c in contextArray
                where c.Period != null
                && c.Period.PeriodType      == SBRPeriod_PeriodType.Duration //Ps: duration
                && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}ReportingParty")))
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}RelativePeriodDurationDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}Y0")))
                select c;

            // The relative-year sections pair ReportingParty with RelativePeriodDurationDimension
            // over duration periods. The closing brace stops }Y0 from matching Y0Minus1 and the
            // other longer domains, so each year lands in exactly one section.
            if(sbrRP2Y0GPRContexts != null && sbrRP2Y0GPRContexts.Count() > 0)
            {
                // The first Y0 context supplies the RPY0 header fields, including its start and
                // end dates.
                sbrRP2Y0GPRContext = sbrRP2Y0GPRContexts.First();
                report.RPY0Id = sbrRP2Y0GPRContext.Id;
                report.RPY0Identifier = sbrRP2Y0GPRContext.EntityIdentifier;
                report.RPY0IdentifierScheme = sbrRP2Y0GPRContext.EntityScheme;
                report.RPY0Count = sbrRP2Y0GPRContexts.Count();
                report.RPY0Exists = true;
                report.RPY0OccurrenceIndex = Array.IndexOf(contextArray, sbrRP2Y0GPRContext) + 1;          
                report.RPY0LastOccurrenceIndex = Array.IndexOf(contextArray, sbrRP2Y0GPRContexts.Last()) + 1; 
                
                if (report.RPY0IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    report.RPY0IdentifierTFN = report.RPY0Identifier;
                
                report.RPY0StartDate = ((SBRDurationPeriod) sbrRP2Y0GPRContext.Period).DurationStartAsDateObject;
                report.RPY0EndDate = ((SBRDurationPeriod) sbrRP2Y0GPRContext.Period).DurationEndAsDateObject;

                
                // The shared dictionary makes the earliest Y0 context's element the one read
                // below.
                IDictionary<string,IList<SBRElement>> rp2y0gprElements = new Dictionary<string,IList<SBRElement>>();
                for(int rpy0gprCtxtIndex = 0; rpy0gprCtxtIndex < sbrRP2Y0GPRContexts.Count(); rpy0gprCtxtIndex++)
                {
                    sbrRP2Y0GPRContext = sbrRP2Y0GPRContexts.ElementAt(rpy0gprCtxtIndex);

                    var eleInnerRP2Y0GPR = sbrDocument.ElementsByContextId[sbrRP2Y0GPRContext.Id];
                    if(eleInnerRP2Y0GPR != null)
                    {
                        for(int i = 0; i < eleInnerRP2Y0GPR.Count(); i++)
                        {
                            var eleInnerInnerRP2Y0GPR = eleInnerRP2Y0GPR[i];

                            if(eleInnerInnerRP2Y0GPR != null && eleInnerInnerRP2Y0GPR.IsInTuple == false)
                            {
                                if(rp2y0gprElements.ContainsKey("{" + eleInnerInnerRP2Y0GPR.Namespace + "}" + eleInnerInnerRP2Y0GPR.Name))
                                {
                                    rp2y0gprElements["{" + eleInnerInnerRP2Y0GPR.Namespace + "}" + eleInnerInnerRP2Y0GPR.Name].Add(eleInnerInnerRP2Y0GPR);
                                }
                                else
                                {
                                    rp2y0gprElements.Add("{" + eleInnerInnerRP2Y0GPR.Namespace + "}" + eleInnerInnerRP2Y0GPR.Name, new List<SBRElement> { eleInnerInnerRP2Y0GPR });
                                }
                            }
                        }//end inner for
                    }
                    
                    // The same continuity-test-fail key is read for each relative year: Y0 gives
                    // CGLS39, Y0Minus1 gives CGLS40, Y0Minus2 gives CGLS41, Y0Minus3 gives CGLS42
                    // and Y0Minus4Plus gives CGLS43.
                    if(rp2y0gprElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.TransferredContinuityTestFail.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS39 = decimal.Parse(sbrElements[0].Value);
					}
                }//end for rp2y0gpr context index
                
            }//end if rp2y0gpr context count == 0
            

            //Y0-1
            sbrRP2TRFRD2Contexts =
                from c in contextArray
                where c.Period != null
                && c.Period.PeriodType      == SBRPeriod_PeriodType.Duration //Ps: duration
                && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}ReportingParty")))
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}RelativePeriodDurationDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}Y0Minus1")))
                select c;

            // This section matches domain Y0Minus1. A context with Y0Minus10 would not match,
            // because the suffix must be the whole local name after the brace.
            if(sbrRP2TRFRD2Contexts != null && sbrRP2TRFRD2Contexts.Count() > 0)
            {
                // The first Y0Minus1 context supplies the RPY0Minus1 header fields.
                sbrRP2TRFRD2Context = sbrRP2TRFRD2Contexts.First();
                report.RPY0Minus1Id = sbrRP2TRFRD2Context.Id;
                report.RPY0Minus1Identifier = sbrRP2TRFRD2Context.EntityIdentifier;
                report.RPY0Minus1IdentifierScheme = sbrRP2TRFRD2Context.EntityScheme;
                report.RPY0Minus1Count = sbrRP2TRFRD2Contexts.Count();
                report.RPY0Minus1Exists = true;
                report.RPY0Minus1OccurrenceIndex = Array.IndexOf(contextArray, sbrRP2TRFRD2Context) + 1;          
                report.RPY0Minus1LastOccurrenceIndex = Array.IndexOf(contextArray, sbrRP2TRFRD2Contexts.Last()) + 1; 
                
                if (report.RPY0Minus1IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    report.RPY0Minus1IdentifierTFN = report.RPY0Minus1Identifier;
                
                report.RPY0Minus1StartDate = ((SBRDurationPeriod) sbrRP2TRFRD2Context.Period).DurationStartAsDateObject;
                report.RPY0Minus1EndDate = ((SBRDurationPeriod) sbrRP2TRFRD2Context.Period).DurationEndAsDateObject;

                
                IDictionary<string,IList<SBRElement>> rp2trfrd2Elements = new Dictionary<string,IList<SBRElement>>();
                for(int rpy0minus1trfrdCtxtIndex = 0; rpy0minus1trfrdCtxtIndex < sbrRP2TRFRD2Contexts.Count(); rpy0minus1trfrdCtxtIndex++)
                {
                    sbrRP2TRFRD2Context = sbrRP2TRFRD2Contexts.ElementAt(rpy0minus1trfrdCtxtIndex);

                    var eleInnerRP2TRFRD2 = sbrDocument.ElementsByContextId[sbrRP2TRFRD2Context.Id];
                    if(eleInnerRP2TRFRD2 != null)
                    {
                        for(int i = 0; i < eleInnerRP2TRFRD2.Count(); i++)
                        {
                            var eleInnerInnerRP2TRFRD2 = eleInnerRP2TRFRD2[i];

                            if(eleInnerInnerRP2TRFRD2 != null && eleInnerInnerRP2TRFRD2.IsInTuple == false)
                            {
                                if(rp2trfrd2Elements.ContainsKey("{" + eleInnerInnerRP2TRFRD2.Namespace + "}" + eleInnerInnerRP2TRFRD2.Name))
                                {
                                    rp2trfrd2Elements["{" + eleInnerInnerRP2TRFRD2.Namespace + "}" + eleInnerInnerRP2TRFRD2.Name].Add(eleInnerInnerRP2TRFRD2);
                                }
                                else
                                {
                                    rp2trfrd2Elements.Add("{" + eleInnerInnerRP2TRFRD2.Namespace + "}" + eleInnerInnerRP2TRFRD2.Name, new List<SBRElement> { eleInnerInnerRP2TRFRD2 });
                                }
                            }
                        }//end inner for
                    }
                    
                    // The amount for the year before Y0 goes to CGLS40.
                    if(rp2trfrd2Elements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.TransferredContinuityTestFail.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS40 = decimal.Parse(sbrElements[0].Value);
					}
                }//end for rp2trfrd2 context index
                
            }//end if rp2trfrd2 context count == 0

            //Y0-2
            sbrRP2OTl2Contexts =
                from c in contextArray
                where c.Period != null
                && c.Period.PeriodType      == SBRPeriod_PeriodType.Duration //Ps: duration
                && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}ReportingParty")))
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}RelativePeriodDurationDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}Y0Minus2")))
                select c;

            // This section matches domain Y0Minus2 under the same two-dimension rule.
            if(sbrRP2OTl2Contexts != null && sbrRP2OTl2Contexts.Count() > 0)
            {
                // The first Y0Minus2 context supplies the RPY0Minus2 header fields and dates.
                sbrRP2OTl2Context = sbrRP2OTl2Contexts.First();
                report.RPY0Minus2Id = sbrRP2OTl2Context.Id;
                report.RPY0Minus2Identifier = sbrRP2OTl2Context.EntityIdentifier;
                report.RPY0Minus2IdentifierScheme = sbrRP2OTl2Context.EntityScheme;
                report.RPY0Minus2Count = sbrRP2OTl2Contexts.Count();
                report.RPY0Minus2Exists = true;
                report.RPY0Minus2OccurrenceIndex = Array.IndexOf(contextArray, sbrRP2OTl2Context) + 1;          
                report.RPY0Minus2LastOccurrenceIndex = Array.IndexOf(contextArray, sbrRP2OTl2Contexts.Last()) + 1; 
                
                if (report.RPY0Minus2IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    report.RPY0Minus2IdentifierTFN = report.RPY0Minus2Identifier;
                
                report.RPY0Minus2StartDate = ((SBRDurationPeriod) sbrRP2OTl2Context.Period).DurationStartAsDateObject;
                report.RPY0Minus2EndDate = ((SBRDurationPeriod) sbrRP2OTl2Context.Period).DurationEndAsDateObject;
                
                IDictionary<string,IList<SBRElement>> rp2tot2Elements = new Dictionary<string,IList<SBRElement>>();
                for(int rpy0minus2totCtxtIndex = 0; rpy0minus2totCtxtIndex < sbrRP2OTl2Contexts.Count(); rpy0minus2totCtxtIndex++)
                {
                    sbrRP2OTl2Context = sbrRP2OTl2Contexts.ElementAt(rpy0minus2totCtxtIndex);

                    var eleInnerRP2TOT2 = sbrDocument.ElementsByContextId[sbrRP2OTl2Context.Id];
                    if(eleInnerRP2TOT2 != null)
                    {
                        for(int i = 0; i < eleInnerRP2TOT2.Count(); i++)
                        {
                            var eleInnerInnerRP2TOT2 = eleInnerRP2TOT2[i];

                            if(eleInnerInnerRP2TOT2 != null && eleInnerInnerRP2TOT2.IsInTuple == false)
                            {
                                if(rp2tot2Elements.ContainsKey("{" + eleInnerInnerRP2TOT2.Namespace + "}" + eleInnerInnerRP2TOT2.Name))
                                {
                                    rp2tot2Elements["{" + eleInnerInnerRP2TOT2.Namespace + "}" + eleInnerInnerRP2TOT2.Name].Add(eleInnerInnerRP2TOT2);
                                }
                                else
                                {
                                    rp2tot2Elements.Add("{" + eleInnerInnerRP2TOT2.Namespace + "}" + eleInnerInnerRP2TOT2.Name, new List<SBRElement> { eleInnerInnerRP2TOT2 });
                                }
                            }
                        }//end inner for
                    }
                    
                    // The amount for two years before Y0 goes to CGLS41.
                    if(rp2tot2Elements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.TransferredContinuityTestFail.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS41 = decimal.Parse(sbrElements[0].Value);
					}
                }//end for rp2tot context index
                
            }//end if rp2tot context count == 0

            //Y0-3
            sbrRPCTFP3Contexts =
                from c in contextArray
                where c.Period != null
                && c.Period.PeriodType      == SBRPeriod_PeriodType.Duration //Ps: duration
                && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}ReportingParty")))
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}RelativePeriodDurationDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}Y0Minus3")))
                select c;

            // This section matches domain Y0Minus3.
            if(sbrRPCTFP3Contexts != null && sbrRPCTFP3Contexts.Count() > 0)
            {
                // The first Y0Minus3 context supplies the RPY0Minus3 header fields.
                sbrRPCTFP3Context = sbrRPCTFP3Contexts.First();
                report.RPY0Minus3Id = sbrRPCTFP3Context.Id;
                report.RPY0Minus3Identifier = sbrRPCTFP3Context.EntityIdentifier;
                report.RPY0Minus3IdentifierScheme = sbrRPCTFP3Context.EntityScheme;
                report.RPY0Minus3Count = sbrRPCTFP3Contexts.Count();
                report.RPY0Minus3Exists = true;
                report.RPY0Minus3OccurrenceIndex = Array.IndexOf(contextArray, sbrRPCTFP3Context) + 1;          
                report.RPY0Minus3LastOccurrenceIndex = Array.IndexOf(contextArray, sbrRPCTFP3Contexts.Last()) + 1; 
                
                if (report.RPY0Minus3IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    report.RPY0Minus3IdentifierTFN = report.RPY0Minus3Identifier;
                
                report.RPY0Minus3StartDate = ((SBRDurationPeriod) sbrRPCTFP3Context.Period).DurationStartAsDateObject;
                report.RPY0Minus3EndDate = ((SBRDurationPeriod) sbrRPCTFP3Context.Period).DurationEndAsDateObject;

                
                IDictionary<string,IList<SBRElement>> rpgprY0Minus3Elements = new Dictionary<string,IList<SBRElement>>();
                for(int rpgprY0Minus3CtxtIndex = 0; rpgprY0Minus3CtxtIndex < sbrRPCTFP3Contexts.Count(); rpgprY0Minus3CtxtIndex++)
                {
                    sbrRPCTFP3Context = sbrRPCTFP3Contexts.ElementAt(rpgprY0Minus3CtxtIndex);

                    var eleInnerRPCTFP3 = sbrDocument.ElementsByContextId[sbrRPCTFP3Context.Id];
                    if(eleInnerRPCTFP3 != null)
                    {
                        for(int i = 0; i < eleInnerRPCTFP3.Count(); i++)
                        {
                            var eleInnerInnerRPCTFP3 = eleInnerRPCTFP3[i];

                            if(eleInnerInnerRPCTFP3 != null && eleInnerInnerRPCTFP3.IsInTuple == false)
                            {
                                if(rpgprY0Minus3Elements.ContainsKey("{" + eleInnerInnerRPCTFP3.Namespace + "}" + eleInnerInnerRPCTFP3.Name))
                                {
                                    rpgprY0Minus3Elements["{" + eleInnerInnerRPCTFP3.Namespace + "}" + eleInnerInnerRPCTFP3.Name].Add(eleInnerInnerRPCTFP3);
                                }
                                else
                                {
                                    rpgprY0Minus3Elements.Add("{" + eleInnerInnerRPCTFP3.Namespace + "}" + eleInnerInnerRPCTFP3.Name, new List<SBRElement> { eleInnerInnerRPCTFP3 });
                                }
                            }
                        }//end inner for
                    }
                    
                    // The amount for three years before Y0 goes to CGLS42.
                    if(rpgprY0Minus3Elements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.TransferredContinuityTestFail.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS42 = decimal.Parse(sbrElements[0].Value);
					}
                }//end for rpgprY0Minus3 context index
                
            }//end if rpgprY0Minus3 context count == 0
            

            //Y0-4 plus
            sbrRPCTFP4PContexts =
                from c in contextArray
                where c.Period != null
                && c.Period.PeriodType      == SBRPeriod_PeriodType.Duration //Ps: duration
                && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}ReportingParty")))
                && (c.Segment.ExplicitOrTypedDimensionDomains
                        .Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                && dd.Dimension.EndsWith("}RelativePeriodDurationDimension")
                                && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}Y0Minus4Plus")))
                select c;

            // This section matches domain Y0Minus4Plus, a single bucket for four or more years
            // before Y0.
            if(sbrRPCTFP4PContexts != null && sbrRPCTFP4PContexts.Count() > 0)
            {
                // The first Y0Minus4Plus context supplies the RPY0Minus4P header fields.
                sbrRPCTFP4PContext = sbrRPCTFP4PContexts.First();
                report.RPY0Minus4PId = sbrRPCTFP4PContext.Id;
                report.RPY0Minus4PIdentifier = sbrRPCTFP4PContext.EntityIdentifier;
                report.RPY0Minus4PIdentifierScheme = sbrRPCTFP4PContext.EntityScheme;
                report.RPY0Minus4PCount = sbrRPCTFP4PContexts.Count();
                report.RPY0Minus4PExists = true;
                report.RPY0Minus4POccurrenceIndex = Array.IndexOf(contextArray, sbrRPCTFP4PContext) + 1;          
                report.RPY0Minus4PLastOccurrenceIndex = Array.IndexOf(contextArray, sbrRPCTFP4PContexts.Last()) + 1; 
                
                if (report.RPY0Minus4PIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    report.RPY0Minus4PIdentifierTFN = report.RPY0Minus4PIdentifier;
                
                report.RPY0Minus4PStartDate = ((SBRDurationPeriod) sbrRPCTFP4PContext.Period).DurationStartAsDateObject;
                report.RPY0Minus4PEndDate = ((SBRDurationPeriod) sbrRPCTFP4PContext.Period).DurationEndAsDateObject;

                
                IDictionary<string,IList<SBRElement>> rpgpry0PlusElements = new Dictionary<string,IList<SBRElement>>();
                for(int rpgpry0PlusCtxtIndex = 0; rpgpry0PlusCtxtIndex < sbrRPCTFP4PContexts.Count(); rpgpry0PlusCtxtIndex++)
                {
                    sbrRPCTFP4PContext = sbrRPCTFP4PContexts.ElementAt(rpgpry0PlusCtxtIndex);

                    var eleInnerRPCTFP4P = sbrDocument.ElementsByContextId[sbrRPCTFP4PContext.Id];
                    if(eleInnerRPCTFP4P != null)
                    {
                        for(int i = 0; i < eleInnerRPCTFP4P.Count(); i++)
                        {
                            var eleInnerInnerRPCTFP4P = eleInnerRPCTFP4P[i];

                            if(eleInnerInnerRPCTFP4P != null && eleInnerInnerRPCTFP4P.IsInTuple == false)
                            {
                                if(rpgpry0PlusElements.ContainsKey("{" + eleInnerInnerRPCTFP4P.Namespace + "}" + eleInnerInnerRPCTFP4P.Name))
                                {
                                    rpgpry0PlusElements["{" + eleInnerInnerRPCTFP4P.Namespace + "}" + eleInnerInnerRPCTFP4P.Name].Add(eleInnerInnerRPCTFP4P);
                                }
                                else
                                {
                                    rpgpry0PlusElements.Add("{" + eleInnerInnerRPCTFP4P.Namespace + "}" + eleInnerInnerRPCTFP4P.Name, new List<SBRElement> { eleInnerInnerRPCTFP4P });
                                }
                            }
                        }//end inner for
                    }
                    
                    // The amount for the four-plus-year bucket goes to CGLS43, the last field this
                    // method assigns.
                    if(rpgpry0PlusElements.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}Tax.Losses.TransferredContinuityTestFail.Amount", out sbrElements))
					{ 
						if(!sbrElements[0].IsNil)
							report.CGLS43 = decimal.Parse(sbrElements[0].Value);
					}
                }//end for rpgpry0Plus context index
                
            }//end if rpgpry0Plus context count == 0
            


            // Fields whose contexts or facts were not found keep their defaults. In validation
            // mode, the messages collected along the way are already in errors.
            return report;
        }

        /// <summary>
        /// Checks each OrganisationNameDetails tuple whose first child belongs to one of the given
        /// contexts. It adds the 410049 error when the tuple's name type code is present but is not
        /// exactly MN. The report parameter is not read here.
        /// </summary>
        protected virtual void ValidateRPOrganisationNameDetailsCollection(
            List<ProcessMessageDocument> errors,
            IEnumerable<SBRElement> tupleCollection,
            IEnumerable<SBRContext> contexts, 
            CGLS2017 report
        )
        {
            // A null collection, meaning the document had no such tuple, produces no messages.
            if(tupleCollection != null)
            {
                
                foreach(SBRElement collectionEle in tupleCollection)
                {
                    // Only the first child's context is tested, so a tuple is judged by the
                    // context of its first element. A tuple with no children, or a null context
                    // set, is skipped.
                    if(collectionEle.ChildElements != null && collectionEle.ChildElements.Count > 0
                            && contexts != null && contexts.Contains(collectionEle.ChildElements[0].Context))
                    {
                        
                        IDictionary<String, SBRElement> tupleElementsMapById = collectionEle.PopulatedChildElementsMap;
                        
                        SBRElement eleOganisationalNameDetailsCode = null;
                        String OrganisationalNameDetailsCode = null;
                        
                        // A missing or nil code element leaves the code null, and the blank check
                        // below then lets the tuple through without a message.
                        if(tupleElementsMapById.TryGetValue("{http://www.sbr.gov.au/pribeza/cgls}OrganisationNameDetails.OrganisationalNameType.Code", out eleOganisationalNameDetailsCode))
                        { 
                            if(!eleOganisationalNameDetailsCode.IsNil)
                                OrganisationalNameDetailsCode = eleOganisationalNameDetailsCode.Value;
                        }

                        // A blank or missing code raises nothing. Any other value that is not
                        // exactly MN raises the error, because the comparison is ordinal and
                        // case-sensitive with no trimming, so "mn" and " MN " are both reported.
                        // For example, a code of XX adds one error carrying XX as the CGLS100
                        // parameter.
                        if (!string.IsNullOrWhiteSpace(OrganisationalNameDetailsCode) && (OrganisationalNameDetailsCode != "MN"))
                        {
                            // The message is raised only after a code was read, so its location is
                            // normally built from that code element, for example
                            // /xbrli:xbrl/tns:<tuple name>[1]/tns:<code name>. Severity is Error,
                            // and the parameters carry the rule identifier and the code value that
                            // was found.
                            errors.Add(
                                new ProcessMessageDocument()
                                {
                                    Code = "CMN.PRIBEZA.GEN.410049",
                                    Severity = ProcessMessageSeverity.Error,
                                    Description = "Organisation Name Type Code must be 'MN'",
                                    Location = (eleOganisationalNameDetailsCode == null?DeriveSbrElementLocation(collectionEle, true) + "/tns:OrganisationNameDetails.OrganisationalNameType.Code":DeriveSbrElementLocation(eleOganisationalNameDetailsCode, false)),
                                    Parameters = new ProcessMessageParameters
                                    {
                                        new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410049"}
                                        , new ProcessMessageParameter{Name = "CGLS100", Value = OrganisationalNameDetailsCode}
                                    }
                                }
                            );
                        }//ens Name type not MN
                    }  
                } 
            }
        }
        
        
    }
}
