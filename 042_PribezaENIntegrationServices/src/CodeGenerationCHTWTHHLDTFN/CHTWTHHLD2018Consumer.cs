/*
 * Turns a parsed SBR XBRL instance document into a flat CHTWTHHLD2018 report object. The main
 * Consume overload takes the document's contexts as an array and can run an overridable validation
 * hook. It then works through five context groups in a fixed order: reporting party, its postal
 * address, trustee, intermediary declaration and reporting-party declaration. For each group it
 * picks contexts by period type and by their exact set of explicit dimension domains, and records
 * the first match's id, entity identifier, scheme, period and 1-based array positions. It then
 * merges the non-tuple facts of every matching context into a map keyed by "{namespace}name" and
 * copies selected facts into numbered report fields. The groups share only the context array, the
 * source document, one reused out variable and the report being filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCHTWTHHLDTFN
{
    /// <summary>
    /// Has no instance fields, so one instance can be reused across calls; each Consume call builds
    /// and returns a new report and a new error list.
    /// </summary>
    public class CHTWTHHLD2018Consumer
    {
        /// <summary>
        /// The pattern matches any run of whitespace, including zero-length runs, so replacing its
        /// matches with an empty string removes every whitespace character from the input.
        /// </summary>
        private static readonly Regex StripWhitespace = new Regex(@"\s*");

        /// <summary>
        /// Returns a nullable bool so that text which is neither a 0/1 digit nor a boolean word
        /// gives null rather than throwing. Examples: " 1 " trims to "1", Convert.ToInt32 gives 1
        /// and the result is true; "False" is not "0" or "1", so Boolean.TryParse handles it
        /// case-insensitively and gives false; "yes" and null both end as null.
        /// </summary>
        private static bool? ToBoolean(string str)
        {
            bool parsedLogicalValue;
            // DEV NOTE: We standardise on "0" and "1" for the XBRL Boolean value, however should still be able to parse a
            // text string "true" as true and "false" as false, so apply a check for this too. Likewise, some programmatic
            // processes will consume what should be xs:Boolean data (e.g. true or false) and represent it as xs:Integer.
            var val = (str ?? "").Trim();
            return (val == "0" || val == "1")
                       ? Convert.ToBoolean(Convert.ToInt32(val))
                       : Boolean.TryParse(val, out parsedLogicalValue)
                             ? (bool?) parsedLogicalValue  // DEV NOTE: Use cast, otherwise ternary operator throws a compilation error with new [nullable] return type.
                             : null;
        }

        /// <summary>
        /// Formats a nullable bool for display: null gives an empty string, otherwise bool.ToString
        /// gives "True" or "False".
        /// </summary>
        private static string GetValueOrEmpty(bool? val)
        {
            return val == null ? String.Empty : val.Value.ToString();
        }

        /// <summary>
        /// Same rule for dates: null gives an empty string, otherwise DateTime.ToString formats the
        /// value with the current culture's default pattern.
        /// </summary>
        private static string GetValueOrEmpty(DateTime? val)
        {
            return val == null ? String.Empty : val.Value.ToString();
        }

        /// <summary>
        /// Builds an XPath-style location for an element by walking up its parent tuples. Only
        /// ancestors get an occurrence predicate unless the caller asks for one on the leaf.
        /// Example: element x:A inside tuple x:T whose OccurrenceIndex is 0 gives
        /// "/xbrli:xbrl/x:T[1]/x:A".
        /// </summary>
        private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
        {
            // A null element, which is also where the recursion ends if a tuple has no parent,
            // maps to the document root path.
            if (sbrElement == null)
                return "/xbrli:xbrl";

            // OccurrenceIndex is zero-based and XPath positions start at 1, so index 2 becomes the
            // predicate [3].
            var fragmentOrderOccurrenceIndex = sbrElement.OccurrenceIndex + 1;
            var expression = addOccurrenceIndex
                                 ? (sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + fragmentOrderOccurrenceIndex + "]")
                                 : (sbrElement.NamespacePrefix + ":" + sbrElement.Name);
            if (sbrElement.IsInTuple)
            {
                // Recursion passes true so that every enclosing tuple is qualified with its
                // position, which keeps the path unique when a tuple repeats.
                return DeriveSbrElementLocation(sbrElement.ParentTuple, true) + "/" + expression;
            }
            return "/xbrli:xbrl/" + expression;
        }

        /// <summary>
        /// The int is turned into text with Convert.ToString and then tested against the pattern; a
        /// null field never matches. Example: 2018 against "^\d{4}$" returns true.
        /// </summary>
        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
                return false;
            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        /// <summary>
        /// A null string never matches, so callers need no separate null check before applying a
        /// pattern.
        /// </summary>
        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
                return false;
            return Regex.IsMatch(field, expression, options);
        }

        /// <summary>
        /// Returns the parsed date when DateTime.TryParse succeeds with the current culture, and
        /// DateTime.MinValue when it fails, including for null or empty input.
        /// </summary>
        public DateTime AsDate(string dateAsString)
        {
            var parsedDate = DateTime.MinValue;

            if (DateTime.TryParse(dateAsString, out parsedDate))
                return parsedDate;

            return parsedDate;
        }

        /// <summary>
        /// Convenience overload with validation turned off; the error list is created but thrown
        /// away, so callers that need errors must use the three-argument overload.
        /// </summary>
        public CHTWTHHLD2018 Consume(SBRDocument sbrDocument)
        {
            List<ProcessMessageDocument> errors;
            return Consume(sbrDocument, false, out errors);
        }

        /// <summary>
        /// Extension point with an empty body: a subclass can override it to append messages to
        /// errors. It is called only in validation mode and before any field is mapped, so it sees
        /// the raw document and cannot rely on the report's contents.
        /// </summary>
        protected virtual void ValidateUnsupportedRules(
                SBRDocument sbrDocument, 
                IDictionary<string, SBRElement> populatedReportElementsMap, 
                SBRContext[] contextArray, 
                List<ProcessMessageDocument> errors)
        { }

        /// <summary>
        /// Always returns a report, even when no context matches; a group with no matching contexts
        /// leaves its fields as the new report had them, including its Exists flag. Facts are
        /// copied with decimal.Parse and DateTime.Parse, so badly formed amounts or dates throw
        /// instead of being added to errors.
        /// </summary>
        public CHTWTHHLD2018 Consume(SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
        {
            var returnReport = new CHTWTHHLD2018();
            errors = new List<ProcessMessageDocument>();

            // An array snapshot lets Array.IndexOf turn each matched context into a position;
            // every OccurrenceIndex field below is that position plus one.
            var contextArray = sbrDocument.ContextsMap.Values.ToArray();

            // Falls back to an empty dictionary so the validation hook never gets a null map.
            var populatedReportElementsMap = (sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>());

            if (validationMode)
                ValidateUnsupportedRules(sbrDocument, populatedReportElementsMap, contextArray, errors);

            // sbrElements is the shared out target for every TryGetValue below; each lookup
            // overwrites it, so it holds only the most recent lookup's list.
            IList<SBRElement> sbrElements = null;
            IEnumerable<SBRContext> matchedContexts = null;
            SBRContext matchedContext = null;
            // Reporting-party contexts: a duration period with exactly one dimension,
            // ReportPartyTypeDimension set to ReportingParty. The count of one is what keeps the
            // postal and declaration contexts out, since they also carry the ReportingParty domain
            // but add a second dimension. EndsWith on the "}"-prefixed names matches the local
            // name whatever the namespace, and the cast to SBRExplicitDimensionDomain runs only
            // after the Explicit type check has passed.
            matchedContexts = contextArray.Where(
                        c => c.Period != null 
                          && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                          && c.Segment != null 
                          && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1
                          && c.Segment.ExplicitOrTypedDimensionDomains.Any(
                               dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                   && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                   && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")));
            // Starts empty so that the variable is always assigned, even when no reporting-party
            // context is found.
            var factMap = new Dictionary<string, IList<SBRElement>>();

            // Each later group has its own filter, first context and fact map, so facts from one
            // party never leak into another party's fields.
            IEnumerable<SBRContext> POSContextArray;
            SBRContext POSContext;
            Dictionary<string, IList<SBRElement>> POSFactMap;

            IEnumerable<SBRContext> TrusteeContextArray;
            SBRContext TrusteeContext;
            Dictionary<string, IList<SBRElement>> TrusteeFactMap;

            IEnumerable<SBRContext> INTTrueAndCorrectContextArray;
            SBRContext INTTrueAndCorrectContext;
            Dictionary<string, IList<SBRElement>> INTTrueAndCorrectFactMap;

            IEnumerable<SBRContext> RPTrueAndCorrectContextArray;
            SBRContext RPTrueAndCorrectContext;
            Dictionary<string, IList<SBRElement>> RPTrueAndCorrectFactMap;

            // matchedContexts is a deferred LINQ query; Count, First, Last and ElementAt each run
            // the filter again over the array, which stays unchanged throughout the method.
            if (matchedContexts != null && matchedContexts.Count() > 0)
            {
                matchedContext = matchedContexts.First();
                returnReport.RPId = matchedContext.Id;
                returnReport.RPIdentifier = matchedContext.EntityIdentifier;
                returnReport.RPIdentifierScheme = matchedContext.EntityScheme;
                returnReport.RPCount = matchedContexts.Count();
                returnReport.RPExists = true;
                // Example: if the matches sit at array positions 2 and 5, RPOccurrenceIndex is 3,
                // RPLastOccurrenceIndex is 6 and RPCount is 2.
                returnReport.RPOccurrenceIndex = Array.IndexOf(contextArray, matchedContext) + 1;
                returnReport.RPLastOccurrenceIndex = Array.IndexOf(contextArray, matchedContexts.Last()) + 1;
                // The TFN field is filled only when the scheme equals this exact string; any other
                // scheme leaves it unset while RPIdentifier still holds the value.
                if (returnReport.RPIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                {
                    returnReport.RPIdentifierTFN = returnReport.RPIdentifier;
                }
                // The cast holds because the filter required PeriodType Duration; the dates come
                // from the first matching context only.
                returnReport.RPStartDate = ((SBRDurationPeriod) matchedContext.Period).DurationStartAsDateObject;
                returnReport.RPEndDate = ((SBRDurationPeriod) matchedContext.Period).DurationEndAsDateObject;
                // The map collects facts from every matching context, not just the first, before
                // the field lookups read it.
                factMap = new Dictionary<string, IList<SBRElement>>();
                // Each pass adds one context's facts and then repeats the field lookups. Because
                // lists only grow and element [0] is read, a field ends up with the value from the
                // earliest context, in array order, that holds that fact.
                for (var occMap = 0; occMap < matchedContexts.Count(); occMap++)
                {
                    matchedContext = matchedContexts.ElementAt(occMap);
                    // Facts are looked up by context id, so only facts reported against this
                    // context are merged.
                    var matchedSbrElements = sbrDocument.ElementsByContextId[matchedContext.Id];
                    if (matchedSbrElements != null && matchedSbrElements.Count() > 0)
                    {
                        for (var i = 0; i < matchedSbrElements.Count(); i++)
                        {
                            var sbrElement = matchedSbrElements[i];
                            if (sbrElement != null)
                            {
                                // Tuple children are skipped; only top-level facts reach the map,
                                // so a field never takes its value from inside a tuple.
                                if (!sbrElement.IsInTuple)
                                {
                                    // The key uses the "{namespace}name" form, which the lookups
                                    // below must match exactly, including the namespace.
                                    if (factMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                                    {
                                        factMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                                    }
                                    else
                                    {
                                        factMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement> { sbrElement });
                                    }
                                }
                            }
                        }
                    }
                    // These copy the context period and identifier into numbered fields. They are
                    // set again on every pass but always from the first match, so the values do
                    // not change.
                    returnReport.CHTWTHHLD55 = returnReport.RPStartDate;
                    returnReport.CHTWTHHLD56 = returnReport.RPEndDate;
                    returnReport.CHTWTHHLD68 = returnReport.RPIdentifier;
                    // A fact whose first occurrence is marked nil leaves the field unset, even if
                    // a later context holds a non-nil value.
                    if (factMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}OrganisationNameDetails.OrganisationalName.Text", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD2 = (sbrElements[0].Value);
                    }
                    if (factMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}Identifiers.AustralianBusinessNumber.Identifier", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD80 = (sbrElements[0].Value);
                    }
                    // decimal.Parse uses the current culture and throws on text that is not a
                    // number, so a badly formed amount ends the whole Consume call.
                    if (factMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}IncomeTax.PayAsYouGoWithholding.TaxWithheld.Amount", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD10 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (factMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}IncomeTax.PayAsYouGoWithholding.PaymentGross.Amount", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD9 = decimal.Parse(sbrElements[0].Value);
                    }
                }
            }
            POSContextArray = null;
            POSContext = null;
            // Postal-address contexts need exactly two dimensions: ReportingParty on
            // ReportPartyTypeDimension and POS on AddressUsageDimension. A context with any third
            // dimension is not selected.
            POSContextArray = contextArray.Where(
                        c => c.Period != null 
                          && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                          && c.Segment != null 
                          && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                          && (c.Segment.ExplicitOrTypedDimensionDomains.Any(
                               dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                   && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                   && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty"))
                          && c.Segment.ExplicitOrTypedDimensionDomains.Any(
                               dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                   && dd.Dimension.EndsWith("}AddressUsageDimension")
                                   && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}POS"))));
            // As above, the map starts empty so it is assigned even when no postal context exists.
            POSFactMap = new Dictionary<string, IList<SBRElement>>();

            if (POSContextArray != null && POSContextArray.Count() > 0)
            {
                POSContext = POSContextArray.First();
                returnReport.RPPostalId = POSContext.Id;
                returnReport.RPPostalIdentifier = POSContext.EntityIdentifier;
                returnReport.RPPostalIdentifierScheme = POSContext.EntityScheme;
                returnReport.RPPostalCount = POSContextArray.Count();
                returnReport.RPPostalExists = true;
                // Positions are found in the full context array, so they can be compared directly
                // with the reporting party's indexes.
                returnReport.RPPostalOccurrenceIndex = Array.IndexOf(contextArray, POSContext) + 1;
                returnReport.RPPostalLastOccurrenceIndex = Array.IndexOf(contextArray, POSContextArray.Last()) + 1;
                // The postal group keeps its own TFN copy, under the same exact-scheme rule as the
                // reporting party.
                if (returnReport.RPPostalIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                {
                    returnReport.RPPostalIdentifierTFN = returnReport.RPPostalIdentifier;
                }
                returnReport.RPPostalStartDate = ((SBRDurationPeriod) POSContext.Period).DurationStartAsDateObject;
                returnReport.RPPostalEndDate = ((SBRDurationPeriod) POSContext.Period).DurationEndAsDateObject;
                POSFactMap = new Dictionary<string, IList<SBRElement>>();
                // Facts from all postal contexts merge into one map, and the earliest occurrence
                // of each address fact wins.
                for (var occpos = 0; occpos < POSContextArray.Count(); occpos++)
                {
                    POSContext = POSContextArray.ElementAt(occpos);
                    var POSSbrElements = sbrDocument.ElementsByContextId[POSContext.Id];
                    if (POSSbrElements != null && POSSbrElements.Count() > 0)
                    {
                        for (var i = 0; i < POSSbrElements.Count(); i++)
                        {
                            var sbrElement = POSSbrElements[i];
                            if (sbrElement != null)
                            {
                                if (!sbrElement.IsInTuple)
                                {
                                    if (POSFactMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                                    {
                                        POSFactMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                                    }
                                    else
                                    {
                                        POSFactMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement> { sbrElement });
                                    }
                                }
                            }
                        }
                    }
                    // Address lines, locality, state, postcode and country are copied as raw text
                    // with no parsing, so they cannot throw on odd content.
                    if (POSFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}AddressDetails.Line1.Text", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD3 = (sbrElements[0].Value);
                    }
                    if (POSFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}AddressDetails.Line2.Text", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD4 = (sbrElements[0].Value);
                    }
                    if (POSFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}AddressDetails.LocalityName.Text", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD5 = (sbrElements[0].Value);
                    }
                    if (POSFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}AddressDetails.StateOrTerritory.Code", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD6 = (sbrElements[0].Value);
                    }
                    if (POSFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}AddressDetails.Postcode.Text", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD7 = (sbrElements[0].Value);
                    }
                    if (POSFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}AddressDetails.Country.Code", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD8 = (sbrElements[0].Value);
                    }
                }
            }
            TrusteeContextArray = null;
            TrusteeContext = null;
            // This group selects single-dimension contexts with the Trustee domain and fills the
            // Trustee fields.
            TrusteeContextArray = contextArray.Where(
                        c => c.Period != null 
                          && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                          && c.Segment != null 
                          && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1
                          && c.Segment.ExplicitOrTypedDimensionDomains.Any(
                               dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                   && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                   && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Trustee")));
            // The trustee group uses the single-dimension rule like the reporting party, so a
            // Trustee context with a second dimension is ignored here.
            TrusteeFactMap = new Dictionary<string, IList<SBRElement>>();

            if (TrusteeContextArray != null && TrusteeContextArray.Count() > 0)
            {
                TrusteeContext = TrusteeContextArray.First();
                returnReport.TrusteeId = TrusteeContext.Id;
                returnReport.TrusteeIdentifier = TrusteeContext.EntityIdentifier;
                returnReport.TrusteeIdentifierScheme = TrusteeContext.EntityScheme;
                // TrusteeCount counts every matching context, while the identifier, scheme and
                // dates come from the first one only.
                returnReport.TrusteeCount = TrusteeContextArray.Count();
                returnReport.TrusteeExists = true;
                returnReport.TrusteeOccurrenceIndex = Array.IndexOf(contextArray, TrusteeContext) + 1;
                returnReport.TrusteeLastOccurrenceIndex = Array.IndexOf(contextArray, TrusteeContextArray.Last()) + 1;
                // Unlike the reporting party, the trustee identifier is copied only for this
                // scheme and into TrusteeIdentifierID, not a TFN field.
                if (returnReport.TrusteeIdentifierScheme == "http://www.sbr.gov.au/id")
                {
                    returnReport.TrusteeIdentifierID = returnReport.TrusteeIdentifier;
                }
                returnReport.TrusteeStartDate = ((SBRDurationPeriod) TrusteeContext.Period).DurationStartAsDateObject;
                returnReport.TrusteeEndDate = ((SBRDurationPeriod) TrusteeContext.Period).DurationEndAsDateObject;
                TrusteeFactMap = new Dictionary<string, IList<SBRElement>>();
                // Every trustee context adds to one map; the earliest context that holds a fact
                // supplies the value.
                for (var occTrustee = 0; occTrustee < TrusteeContextArray.Count(); occTrustee++)
                {
                    TrusteeContext = TrusteeContextArray.ElementAt(occTrustee);
                    var TrusteeSbrElements = sbrDocument.ElementsByContextId[TrusteeContext.Id];
                    if (TrusteeSbrElements != null && TrusteeSbrElements.Count() > 0)
                    {
                        for (var i = 0; i < TrusteeSbrElements.Count(); i++)
                        {
                            var sbrElement = TrusteeSbrElements[i];
                            if (sbrElement != null)
                            {
                                if (!sbrElement.IsInTuple)
                                {
                                    if (TrusteeFactMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                                    {
                                        TrusteeFactMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                                    }
                                    else
                                    {
                                        TrusteeFactMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement> { sbrElement });
                                    }
                                }
                            }
                        }
                    }
                    // The same element names as in other groups go to different fields here: the
                    // trustee's telephone, name parts, organisation name and ABN each get their
                    // own numbers.
                    if (TrusteeFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}ElectronicContact.Telephone.Area.Code", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD18 = (sbrElements[0].Value);
                    }
                    if (TrusteeFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}ElectronicContact.Telephone.Minimal.Number", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD19 = (sbrElements[0].Value);
                    }
                    if (TrusteeFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}PersonNameDetails.Title.Text", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD11 = (sbrElements[0].Value);
                    }
                    if (TrusteeFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}PersonNameDetails.FamilyName.Text", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD12 = (sbrElements[0].Value);
                    }
                    if (TrusteeFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}PersonNameDetails.NameSuffix.Text", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD13 = (sbrElements[0].Value);
                    }
                    if (TrusteeFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}PersonNameDetails.GivenName.Text", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD14 = (sbrElements[0].Value);
                    }
                    if (TrusteeFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}PersonNameDetails.OtherGivenName.Text", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD15 = (sbrElements[0].Value);
                    }
                    // The same organisation-name element that fills CHTWTHHLD2 in the
                    // reporting-party group fills CHTWTHHLD16 here, because each group reads only
                    // its own fact map.
                    if (TrusteeFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}OrganisationNameDetails.OrganisationalName.Text", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD16 = (sbrElements[0].Value);
                    }
                    if (TrusteeFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}Identifiers.AustralianBusinessNumber.Identifier", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD17 = (sbrElements[0].Value);
                    }
                }
            }
            INTTrueAndCorrectContextArray = null;
            INTTrueAndCorrectContext = null;
            // Intermediary declaration contexts need exactly two dimensions: Intermediary on
            // ReportPartyTypeDimension and TrueAndCorrect on DeclarationTypeDimension.
            INTTrueAndCorrectContextArray = contextArray.Where(
                        c => c.Period != null 
                          && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                          && c.Segment != null 
                          && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                          && (c.Segment.ExplicitOrTypedDimensionDomains.Any(
                               dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                   && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                   && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Intermediary"))
                          && c.Segment.ExplicitOrTypedDimensionDomains.Any(
                               dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                   && dd.Dimension.EndsWith("}DeclarationTypeDimension")
                                   && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}TrueAndCorrect"))));
            // Starts empty so the variable is assigned even when no intermediary declaration is
            // present.
            INTTrueAndCorrectFactMap = new Dictionary<string, IList<SBRElement>>();

            if (INTTrueAndCorrectContextArray != null && INTTrueAndCorrectContextArray.Count() > 0)
            {
                INTTrueAndCorrectContext = INTTrueAndCorrectContextArray.First();
                returnReport.INTTrueAndCorrectId = INTTrueAndCorrectContext.Id;
                returnReport.INTTrueAndCorrectIdentifier = INTTrueAndCorrectContext.EntityIdentifier;
                returnReport.INTTrueAndCorrectIdentifierScheme = INTTrueAndCorrectContext.EntityScheme;
                returnReport.INTTrueAndCorrectCount = INTTrueAndCorrectContextArray.Count();
                returnReport.INTTrueAndCorrectExists = true;
                returnReport.INTTrueAndCorrectOccurrenceIndex = Array.IndexOf(contextArray, INTTrueAndCorrectContext) + 1;
                returnReport.INTTrueAndCorrectLastOccurrenceIndex = Array.IndexOf(contextArray, INTTrueAndCorrectContextArray.Last()) + 1;
                // The ABN copy happens only for this exact scheme string; the raw identifier is
                // kept either way.
                if (returnReport.INTTrueAndCorrectIdentifierScheme == "http://www.abr.gov.au/abn")
                {
                    returnReport.INTTrueAndCorrectIdentifierABN = returnReport.INTTrueAndCorrectIdentifier;
                }
                returnReport.INTTrueAndCorrectStartDate = ((SBRDurationPeriod) INTTrueAndCorrectContext.Period).DurationStartAsDateObject;
                returnReport.INTTrueAndCorrectEndDate = ((SBRDurationPeriod) INTTrueAndCorrectContext.Period).DurationEndAsDateObject;
                INTTrueAndCorrectFactMap = new Dictionary<string, IList<SBRElement>>();
                // Facts from all intermediary declaration contexts merge, and the earliest
                // occurrence of each fact is used.
                for (var occTrueAndCorrect = 0; occTrueAndCorrect < INTTrueAndCorrectContextArray.Count(); occTrueAndCorrect++)
                {
                    INTTrueAndCorrectContext = INTTrueAndCorrectContextArray.ElementAt(occTrueAndCorrect);
                    var INTTrueAndCorrectSbrElements = sbrDocument.ElementsByContextId[INTTrueAndCorrectContext.Id];
                    if (INTTrueAndCorrectSbrElements != null && INTTrueAndCorrectSbrElements.Count() > 0)
                    {
                        for (var i = 0; i < INTTrueAndCorrectSbrElements.Count(); i++)
                        {
                            var sbrElement = INTTrueAndCorrectSbrElements[i];
                            if (sbrElement != null)
                            {
                                if (!sbrElement.IsInTuple)
                                {
                                    if (INTTrueAndCorrectFactMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                                    {
                                        INTTrueAndCorrectFactMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                                    }
                                    else
                                    {
                                        INTTrueAndCorrectFactMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement> { sbrElement });
                                    }
                                }
                            }
                        }
                    }
                    // D8.INTTrueAndCorrect.identifier-val
                    returnReport.CHTWTHHLD83 = returnReport.INTTrueAndCorrectIdentifier;
                    // Declarant name, position, phone and tax agent number are copied as raw text.
                    if (INTTrueAndCorrectFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}PersonUnstructuredName.FullName.Text", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD84 = (sbrElements[0].Value);
                    }
                    if (INTTrueAndCorrectFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}PersonNameDetails.Position.Text", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD85 = (sbrElements[0].Value);
                    }
                    if (INTTrueAndCorrectFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}ElectronicContact.Telephone.Area.Code", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD86 = (sbrElements[0].Value);
                    }
                    if (INTTrueAndCorrectFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}ElectronicContact.Telephone.Minimal.Number", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD87 = (sbrElements[0].Value);
                    }
                    if (INTTrueAndCorrectFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}Identifiers.TaxAgentNumber.Identifier", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD88 = (sbrElements[0].Value);
                    }
                    // DateTime.Parse uses the current culture and throws on unparseable text,
                    // which stops the whole Consume call.
                    if (INTTrueAndCorrectFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}Declaration.Signature.Date", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD89 = DateTime.Parse(sbrElements[0].Value);
                    }
                    // ToBoolean accepts 0/1 as well as true/false, and yields null for anything
                    // else instead of throwing.
                    if (INTTrueAndCorrectFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}Declaration.StatementAccepted.Indicator", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD90 = ToBoolean(sbrElements[0].Value);
                    }
                    if (INTTrueAndCorrectFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}Declaration.SignatoryIdentifier.Text", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD91 = (sbrElements[0].Value);
                    }
                }
            }
            RPTrueAndCorrectContextArray = null;
            RPTrueAndCorrectContext = null;
            // The reporting-party declaration uses the same TrueAndCorrect dimension as the
            // intermediary one but with the ReportingParty domain. Its results go to the
            // RPTrueAndCorrect fields.
            RPTrueAndCorrectContextArray = contextArray.Where(
                        c => c.Period != null 
                          && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                          && c.Segment != null 
                          && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                          && (c.Segment.ExplicitOrTypedDimensionDomains.Any(
                               dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                   && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                   && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty"))
                          && c.Segment.ExplicitOrTypedDimensionDomains.Any(
                               dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                   && dd.Dimension.EndsWith("}DeclarationTypeDimension")
                                   && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}TrueAndCorrect"))));
            // Starts empty so the variable is assigned even when no reporting-party declaration
            // exists.
            RPTrueAndCorrectFactMap = new Dictionary<string, IList<SBRElement>>();

            if (RPTrueAndCorrectContextArray != null && RPTrueAndCorrectContextArray.Count() > 0)
            {
                RPTrueAndCorrectContext = RPTrueAndCorrectContextArray.First();
                returnReport.RPTrueAndCorrectId = RPTrueAndCorrectContext.Id;
                returnReport.RPTrueAndCorrectIdentifier = RPTrueAndCorrectContext.EntityIdentifier;
                returnReport.RPTrueAndCorrectIdentifierScheme = RPTrueAndCorrectContext.EntityScheme;
                returnReport.RPTrueAndCorrectCount = RPTrueAndCorrectContextArray.Count();
                returnReport.RPTrueAndCorrectExists = true;
                returnReport.RPTrueAndCorrectOccurrenceIndex = Array.IndexOf(contextArray, RPTrueAndCorrectContext) + 1;
                returnReport.RPTrueAndCorrectLastOccurrenceIndex = Array.IndexOf(contextArray, RPTrueAndCorrectContextArray.Last()) + 1;
                // The TFN copy uses the same exact scheme string as the reporting-party and postal
                // groups.
                if (returnReport.RPTrueAndCorrectIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                {
                    returnReport.RPTrueAndCorrectIdentifierTFN = returnReport.RPTrueAndCorrectIdentifier;
                }
                returnReport.RPTrueAndCorrectStartDate = ((SBRDurationPeriod) RPTrueAndCorrectContext.Period).DurationStartAsDateObject;
                returnReport.RPTrueAndCorrectEndDate = ((SBRDurationPeriod) RPTrueAndCorrectContext.Period).DurationEndAsDateObject;
                RPTrueAndCorrectFactMap = new Dictionary<string, IList<SBRElement>>();
                // Facts from every matching declaration context merge; the earliest occurrence of
                // each fact supplies the value.
                for (var occRPTrueAndCorrect = 0; occRPTrueAndCorrect < RPTrueAndCorrectContextArray.Count(); occRPTrueAndCorrect++)
                {
                    RPTrueAndCorrectContext = RPTrueAndCorrectContextArray.ElementAt(occRPTrueAndCorrect);
                    var RPTrueAndCorrectSbrElements = sbrDocument.ElementsByContextId[RPTrueAndCorrectContext.Id];
                    if (RPTrueAndCorrectSbrElements != null && RPTrueAndCorrectSbrElements.Count() > 0)
                    {
                        for (var i = 0; i < RPTrueAndCorrectSbrElements.Count(); i++)
                        {
                            var sbrElement = RPTrueAndCorrectSbrElements[i];
                            if (sbrElement != null)
                            {
                                if (!sbrElement.IsInTuple)
                                {
                                    if (RPTrueAndCorrectFactMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                                    {
                                        RPTrueAndCorrectFactMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                                    }
                                    else
                                    {
                                        RPTrueAndCorrectFactMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement> { sbrElement });
                                    }
                                }
                            }
                        }
                    }
                    // The declaration's context identifier, not a fact value, fills this field, on
                    // every pass from the first matching context.
                    returnReport.CHTWTHHLD82 = returnReport.RPTrueAndCorrectIdentifier;
                    // The same element names as in the intermediary declaration go to a separate
                    // set of field numbers here, so both declarations can be kept side by side.
                    if (RPTrueAndCorrectFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}PersonUnstructuredName.FullName.Text", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD73 = (sbrElements[0].Value);
                    }
                    if (RPTrueAndCorrectFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}PersonNameDetails.Position.Text", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD74 = (sbrElements[0].Value);
                    }
                    if (RPTrueAndCorrectFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}ElectronicContact.Telephone.Area.Code", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD75 = (sbrElements[0].Value);
                    }
                    if (RPTrueAndCorrectFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}ElectronicContact.Telephone.Minimal.Number", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD79 = (sbrElements[0].Value);
                    }
                    if (RPTrueAndCorrectFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}Identifiers.TaxAgentNumber.Identifier", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD76 = (sbrElements[0].Value);
                    }
                    // The signature date is parsed with DateTime.Parse, so text it cannot read
                    // throws here as well.
                    if (RPTrueAndCorrectFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}Declaration.Signature.Date", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD77 = DateTime.Parse(sbrElements[0].Value);
                    }
                    // An unrecognised indicator value leaves the field null rather than false.
                    if (RPTrueAndCorrectFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}Declaration.StatementAccepted.Indicator", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD78 = ToBoolean(sbrElements[0].Value);
                    }
                    if (RPTrueAndCorrectFactMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}Declaration.SignatoryIdentifier.Text", out sbrElements))
                    {
                        if (sbrElements[0].IsNil == false)
                            returnReport.CHTWTHHLD81 = (sbrElements[0].Value);
                    }
                }
            }
            // The groups are independent: any of them can be missing while the others are filled,
            // and each one's Exists flag shows whether it was found.
            return returnReport;
        }
    }
}
