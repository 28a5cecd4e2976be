/*
 * Maps an SBR XBRL instance document onto a WRE2017 data object. Consume first sorts the
 * document's contexts by the shape of their segment. The reporting-party context, which has a
 * single explicit ReportPartyTypeDimension member, feeds the top-level WRE fields. Contexts that
 * add one typed sequence dimension (car, travel, clothing, education or other work-related) each
 * yield one record in the matching collection. For each selected context, the facts reported under
 * it are grouped by a {namespace}name key, and the first non-nil fact for each known element is
 * copied into a numbered field, either as text or parsed as a decimal. A virtual hook lets a
 * subclass add validation errors before any mapping happens, and the remaining static helpers
 * convert text, nullables and element positions without keeping state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;
using System.Text.RegularExpressions;
using System.Collections;
using System.Xml;
using System.Globalization;

using DataContracts;


/* Suppress warning given by Visual Studio
    "Warning CS1591: Missing XML comment for publicly visible type or member 'RuleBase.ValidateRXXX(RuleBase.RuleContext)'"
 */
#pragma warning disable 1591


namespace Pribeza.EN.IntegrationServices.CodeGenerationWRE
{
    /// <summary>
    /// Declares no fields, so each Consume call builds its result only from its own locals and the
    /// document passed in.
    /// </summary>
    public class WRE2017Consumer
    {
        /// <summary>
        /// Reads a loosely formatted flag: null becomes an empty string, whitespace is trimmed, "0"
        /// and "1" map to false and true, and anything else goes through bool.TryParse. For
        /// example, " 1 " gives true, "False" gives false, and "yes" or an empty string gives null
        /// instead of throwing.
        /// </summary>
        private static bool? ToBoolean(string str)
        {
            bool output;
            var input = (str ?? "").Trim();
            // Convert.ToInt32 on "0" or "1" gives 0 or 1, and Convert.ToBoolean turns any non-zero
            // int into true.
            if (input == "0" || input == "1") return Convert.ToBoolean(Convert.ToInt32(input));
            return bool.TryParse(input, out output) ? output : (bool?)null;
        }

        /// <summary>
        /// Returns "True" or "False" for a value and an empty string for null, so callers can
        /// concatenate the result without a null check.
        /// </summary>
        private static string GetValueOrEmpty(bool? val)
        {
            if (!val.HasValue) return string.Empty;
            return val.ToString();
        }

        /// <summary>
        /// Uses DateTime.ToString with no format, so the text follows the current culture. A
        /// missing date gives an empty string rather than null.
        /// </summary>
        private static string GetValueOrEmpty(DateTime? val)
        {
            if (!val.HasValue) return string.Empty;
            return val.ToString();
        }

        /// <summary>
        /// Builds an XPath-style location for an element by walking up through its parent tuples,
        /// each ancestor tuple carrying a one-based position in brackets. For an element p:b inside
        /// tuple p:t whose OccurrenceIndex is 0, the parent call returns "/xbrli:xbrl/p:t[1]" and
        /// the result is "/xbrli:xbrl/p:t[1]/p:b". A null element yields just the root
        /// "/xbrli:xbrl".
        /// </summary>
        private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
        {   
            // Set initial XBRL instance namespace
            if( sbrElement == null ) {return "/xbrli:xbrl";}

            // Adding 1 to make it non-zero based
            int occurrencePosition = sbrElement.OccurrenceIndex + 1;
            string location = null;           
            
            // Only recursive calls for parent tuples pass true, so the leaf element gets no
            // position predicate unless the caller asks for one.
            if(addOccurrenceIndex)
            {
                location = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + occurrencePosition + "]";                
            }
            else
            {                
                location = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;
            }

            if(sbrElement.IsInTuple)
            {
                // The recursion ends at the first ancestor that is not itself in a tuple, and that
                // ancestor's branch adds the "/xbrli:xbrl" root. A parent tuple of null also ends
                // it, returning the bare root.
                location = DeriveSbrElementLocation(sbrElement.ParentTuple, true) + location;
            }
            else
            {
                location = "/xbrli:xbrl" + location;
            }

            return location;                       
        }

        /// <summary>
        /// Tests a nullable int against a regular expression through its text form; null never
        /// matches.
        /// </summary>
        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if(field == null)
            {
                return false;
            }
            else
            {
                // The pattern is not anchored by this method, so it matches anywhere in the digits
                // unless the expression anchors it. For example, 2017 matches "^20" and "17" but
                // not "^17".
                return Regex.IsMatch(Convert.ToString(field), expression, options);
            }
        }

        /// <summary>
        /// Returns false for a null string instead of letting Regex.IsMatch throw, and otherwise
        /// passes the options straight through.
        /// </summary>
        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if(field == null)
            {
                return false;
            }
            else
            {
                return Regex.IsMatch(field, expression, options);
            }
        }

        /// <summary>
        /// Parses with DateTime.TryParse using the current culture. Text that does not parse,
        /// including null, yields DateTime.MinValue, which callers cannot tell apart from a real
        /// MinValue.
        /// </summary>
        public DateTime AsDate(string dateAsString)
        {
            DateTime output = DateTime.MinValue;

            DateTime parsedDate;
            if (DateTime.TryParse(dateAsString, out parsedDate)) output = parsedDate;

            return output;
        }
        
        /// <summary>
        /// Convenience overload that runs with validation off and discards the error list, which in
        /// that mode holds only what the mapping itself produces.
        /// </summary>
        public WRE2017 Consume(SBRDocument sbrDocument)
        {
            List<ProcessMessageDocument> errors = null;
            return this.Consume(sbrDocument, false, out errors);
        }

        /// <summary>
        /// Extension point called only in validation mode, before any field is mapped. The base
        /// version adds nothing, and an override appends ProcessMessageDocument entries to the
        /// shared errors list it receives.
        /// </summary>
        protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, SBRElement> populatedReportElementsMap, SBRContext[] contextArray, List<ProcessMessageDocument> errors)
        {
            // do nothing
            return;
        }

        /// <summary>
        /// The errors list is always created here, so callers get a non-null list even when nothing
        /// is reported. Exceptions from casts or decimal.Parse are not caught and end the call with
        /// no result.
        /// </summary>
        public WRE2017 Consume(SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
        {
            WRE2017 wre = new WRE2017();

            errors = new List<ProcessMessageDocument>(); 

            // OccurrenceIndex values computed below are one-based positions in this array, so they
            // follow the enumeration order of ContextsMap.Values.
            SBRContext[] contextArray = sbrDocument.ContextsMap.Values.ToArray();

            // Get the populated elements
            var populatedReportElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

            // Get list of errors for unsupported rules based on the populated XBRL Instance map, contexts etc.
            if (validationMode) ValidateUnsupportedRules(sbrDocument, populatedReportElementsMap, contextArray, errors);

            IList<SBRElement> sbrElementList = null;
            XmlNamespaceManager _xmlNamespaceManager;
            XmlNode _xmlNode;

            // Selects reporting-party contexts: a duration period, a segment with exactly one
            // dimension member, and that member explicit on a ReportPartyTypeDimension with a
            // ReportingParty domain. The EndsWith checks compare only the local part after the
            // closing brace of the {namespace}name strings.
            var contextRPs = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1 && 
                c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")));

            var sbrElementMapByPrefixedNameAndRPContextId = new Dictionary<string, IList<SBRElement>>();

            // When no context qualifies, every RP field keeps the default set by WRE2017 and
            // RPExists is not set here.
            if(contextRPs != null && contextRPs.Count() > 0)
            {
                // The first qualifying context in array order supplies the identity and dates.
                // RPCount records how many qualify, and RPLastOccurrenceIndex records where the
                // last one sits; for example, matches at array positions 0 and 3 give
                // RPOccurrenceIndex 1 and RPLastOccurrenceIndex 4.
                var contextRP = contextRPs.First();

                wre.RPId = contextRP.Id;
                wre.RPIdentifier = contextRP.EntityIdentifier;
                wre.RPIdentifierScheme = contextRP.EntityScheme;
                wre.RPCount = contextRPs.Count();
                wre.RPExists = true;
                wre.RPOccurrenceIndex = Array.IndexOf(contextArray, contextRP) + 1;
                wre.RPLastOccurrenceIndex = Array.IndexOf(contextArray, contextRPs.Last()) + 1;

                // RPIdentifierTFN is filled only when the scheme string is an exact,
                // case-sensitive match; any other scheme leaves it unset.
                if (wre.RPIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                {
                    wre.RPIdentifierTFN = wre.RPIdentifier;
                }
                // The cast to SBRDurationPeriod relies on the filter having kept only Duration
                // periods; a Duration period of another class would throw InvalidCastException.
                wre.RPStartDate = ((SBRDurationPeriod)contextRP.Period).DurationStartAsDateObject;
                wre.RPEndDate = ((SBRDurationPeriod)contextRP.Period).DurationEndAsDateObject;
                // This map is created once, before the loop, so facts from every reporting-party
                // context accumulate in the same lists. Index [0] below is therefore the earliest
                // fact added across all those contexts.
                sbrElementMapByPrefixedNameAndRPContextId = new Dictionary<string, IList<SBRElement>>();

                // contextRPs is a deferred LINQ query, so each Count(), ElementAt and Last call
                // re-runs the filter over contextArray. The results stay stable because the array
                // is not changed.
                for(int idx = 0; idx < contextRPs.Count(); idx++)
                {
                    contextRP = contextRPs.ElementAt(idx);

                    // Facts are looked up by context id; a null list is skipped, so a context with
                    // no facts still counts toward RPCount.
                    sbrElementList = sbrDocument.ElementsByContextId[contextRP.Id];

                    if (sbrElementList != null)
                    {
                        for (int j = 0; j < sbrElementList.Count(); j++)
                        {
                            SBRElement sbrElement = sbrElementList[j];

                            // Facts inside tuples are left out, so only top-level facts reach the
                            // name map; tuple contents are not mapped by this method.
                            if (sbrElement == null || sbrElement.IsInTuple) continue;

                            // The key is the element's namespace in braces followed by its local
                            // name, so elements with the same name in different namespaces stay
                            // separate. Duplicates of one name are appended in document order.
                            if (sbrElementMapByPrefixedNameAndRPContextId.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                sbrElementMapByPrefixedNameAndRPContextId["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                sbrElementMapByPrefixedNameAndRPContextId.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement> { sbrElement });
                            }
                        }
                    }
                    // These three copies and the lookups below run on every loop pass. Because the
                    // map only grows and index [0] never changes once set, repeated passes write
                    // the same values again.
                    wre.WRE56 = wre.RPStartDate;
                    wre.WRE57 = wre.RPEndDate;
                    wre.WRE58 = wre.RPIdentifier;
                    // A nil fact leaves the target field at its default, the same as an absent
                    // fact. Only the first fact for a name is used, even when several exist.
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.CarReason.Description", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        wre.WRE12 = (string)(sbrElementList[0].Value);
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.TravelReason.Description", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        wre.WRE24 = (string)(sbrElementList[0].Value);
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.ClothingReason.Description", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        wre.WRE31 = (string)(sbrElementList[0].Value);
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.EducationReason.Description", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        wre.WRE38 = (string)(sbrElementList[0].Value);
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.EducationReduction.Amount", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        // decimal.Parse reads the text with the invariant culture. Text that
                        // is not a number throws FormatException, and that stops the whole Consume
                        // call, so no partial result is returned.
                        wre.WRE46 = decimal.Parse((string)(sbrElementList[0].Value), CultureInfo.InvariantCulture);
                    }
                    // decimal.Parse without a culture argument reads the text with the current
                    // thread culture, unlike the invariant-culture parse of WRE46 just above.
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.EducationNet.Amount", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        wre.WRE47 = decimal.Parse((string)(sbrElementList[0].Value));
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.WorkRelatedReasonOther.Description", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        wre.WRE49 = (string)(sbrElementList[0].Value);
                    }
                }
            }

            // Car contexts need exactly two dimension members: the same explicit reporting-party
            // member and a typed CarSequenceDimension member. A reporting-party context therefore
            // never appears in both this set and contextRPs.
            var contextCars = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 &&
                (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) &&
                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed && dd.Dimension.EndsWith("}CarSequenceDimension")))
            );

            // The map is reset so that reporting-party facts cannot be found while mapping car
            // contexts.
            sbrElementMapByPrefixedNameAndRPContextId = new Dictionary<string, IList<SBRElement>>();

            // The collection is created only when at least one car context exists, so with no car
            // contexts this method never assigns RPCarSeqNumContextCollection.
            if (contextCars != null && contextCars.Count() > 0)
            {
                // collect data for "Additional Information for CAR" context
                wre.RPCarSeqNumContextCollection = new List<WRE2017.RPCarSeqNumContext>();

                for (int contextIdx = 0; contextIdx < contextCars.Count(); contextIdx++)
                {
                    var contextCar = contextCars.ElementAt(contextIdx);

                    // The record is added to the collection before its fields are filled, so
                    // records keep the order in which the contexts appear in contextArray.
                    var rpCarSeqNumContext = new WRE2017.RPCarSeqNumContext();
                    wre.RPCarSeqNumContextCollection.Add(rpCarSeqNumContext);

                    rpCarSeqNumContext.Id = contextCar.Id;
                    rpCarSeqNumContext.Identifier = contextCar.EntityIdentifier;
                    rpCarSeqNumContext.IdentifierScheme = contextCar.EntityScheme;
                    // Count is the total number of car contexts, and it is the same on every
                    // record; OccurrenceIndex is this context's own one-based array position.
                    rpCarSeqNumContext.Count = contextCars.Count();
                    rpCarSeqNumContext.Exists = true;
                    rpCarSeqNumContext.OccurrenceIndex = Array.IndexOf(contextArray, contextCar) + 1;
                    rpCarSeqNumContext.LastOccurrenceIndex = Array.IndexOf(contextArray, contextCars.Last()) + 1;

                    if (rpCarSeqNumContext.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    {
                        rpCarSeqNumContext.IdentifierTFN = rpCarSeqNumContext.Identifier;
                    }
                    rpCarSeqNumContext.StartDate = ((SBRDurationPeriod)contextCar.Period).DurationStartAsDateObject;
                    rpCarSeqNumContext.EndDate = ((SBRDurationPeriod)contextCar.Period).DurationEndAsDateObject;
                    // The raw XML segment node is queried directly, because the typed member's
                    // value is element content rather than a domain QName.
                    var contextSegmentNode = contextCar.Segment.Segment;
                    // Binding the xbrldi prefix in a manager built on the segment's own name table
                    // lets the XPath below resolve that prefix.
                    _xmlNamespaceManager = new XmlNamespaceManager(contextSegmentNode.OwnerDocument.NameTable);
                    _xmlNamespaceManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");

                    // contains() matches the dimension attribute by substring, so any QName
                    // holding CarSequenceDimension is accepted whatever its prefix. The trimmed
                    // InnerText becomes the sequence value, and when no node is found the value
                    // stays null.
                    _xmlNode = contextSegmentNode.SelectSingleNode(@"xbrldi:typedMember[contains(@dimension, 'CarSequenceDimension')]", _xmlNamespaceManager);
                    if (_xmlNode != null)
                        rpCarSeqNumContext.CarSequenceDimensionValue = _xmlNode.InnerText.Trim();

                    // A fresh map per car context keeps each record's facts to its own context;
                    // without the reset, a second car would read the first car's values at index
                    // [0].
                    sbrElementMapByPrefixedNameAndRPContextId = new Dictionary<string, IList<SBRElement>>();

                    // Each context's facts come from ElementsByContextId, keyed by the same Id
                    // stored on the record above.
                    sbrElementList = sbrDocument.ElementsByContextId[contextCar.Id];

                    if (sbrElementList != null)
                    {
                        for (var j = 0; j < sbrElementList.Count(); j++)
                        {
                            SBRElement sbrElement = sbrElementList[j];

                            if (sbrElement == null || sbrElement.IsInTuple) continue;

                            if (sbrElementMapByPrefixedNameAndRPContextId.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                sbrElementMapByPrefixedNameAndRPContextId["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                sbrElementMapByPrefixedNameAndRPContextId.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement> { sbrElement });
                            }
                        }
                    }
                    // WRE60 repeats the typed sequence value, so it is null when the segment had
                    // no matching typedMember.
                    rpCarSeqNumContext.WRE60 = rpCarSeqNumContext.CarSequenceDimensionValue;
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}Assets.CarMakeModel.Description", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpCarSeqNumContext.WRE13 = (string)(sbrElementList[0].Value);
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.CarCalculationMethod.Code", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpCarSeqNumContext.WRE15 = (string)(sbrElementList[0].Value);
                    }
                    // Percent values are parsed as plain decimals from the fact text, with no
                    // scaling; "85" becomes 85m.
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.CarLogBookMethodBusinessUseRecorded.Percent", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpCarSeqNumContext.WRE16 = decimal.Parse((string)(sbrElementList[0].Value));
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.CarLogBookMethodBusinessUseClaimed.Percent", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpCarSeqNumContext.WRE17 = decimal.Parse((string)(sbrElementList[0].Value));
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.CarBusinessKilometres.Number", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpCarSeqNumContext.WRE18 = decimal.Parse((string)(sbrElementList[0].Value));
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.CarStandardEvidenceCalculation.Code", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpCarSeqNumContext.WRE20 = (string)(sbrElementList[0].Value);
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.CarStandardEvidenceCalculationOther.Description", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpCarSeqNumContext.WRE21 = (string)(sbrElementList[0].Value);
                    }
                    // As with the other decimal fields, non-numeric text throws here and aborts
                    // the whole Consume call, discarding records already built.
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.Car.Amount", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpCarSeqNumContext.WRE22 = decimal.Parse((string)(sbrElementList[0].Value));
                    }
                }
            } //  if (contextCars != null && contextCars.Count() > 0) { // collect data into WRE2017.RPCarSeqNumContext for "RPCarSeqNumContext" context.

            // Travel contexts use the same two-member shape as cars, with a typed
            // TravelSequenceDimension member instead. A context carrying both a car and a travel
            // member would have three members and would match neither set.
            var contextTravels = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 &&
                (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) &&
                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed && dd.Dimension.EndsWith("}TravelSequenceDimension")))
            );

            // RPTrvlSeqNumContextCollection is assigned only when a travel context exists.
            if (contextTravels != null && contextTravels.Count() > 0)
            {
                // collect data for "Additional Information for TRAVEL" context
                wre.RPTrvlSeqNumContextCollection = new List<WRE2017.RPTrvlSeqNumContext>();

                for (int contextIdx = 0; contextIdx < contextTravels.Count(); contextIdx++)
                {
                    var contextTravel = contextTravels.ElementAt(contextIdx);

                    var rpTrvlSeqNumContext = new WRE2017.RPTrvlSeqNumContext();
                    wre.RPTrvlSeqNumContextCollection.Add(rpTrvlSeqNumContext);

                    rpTrvlSeqNumContext.Id = contextTravel.Id;
                    rpTrvlSeqNumContext.Identifier = contextTravel.EntityIdentifier;
                    rpTrvlSeqNumContext.IdentifierScheme = contextTravel.EntityScheme;
                    // Every travel record carries the full travel-context count, while
                    // OccurrenceIndex and LastOccurrenceIndex are positions in the shared
                    // contextArray, not within the travel set.
                    rpTrvlSeqNumContext.Count = contextTravels.Count();
                    rpTrvlSeqNumContext.Exists = true;
                    rpTrvlSeqNumContext.OccurrenceIndex = Array.IndexOf(contextArray, contextTravel) + 1;
                    rpTrvlSeqNumContext.LastOccurrenceIndex = Array.IndexOf(contextArray, contextTravels.Last()) + 1;

                    if (rpTrvlSeqNumContext.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    {
                        rpTrvlSeqNumContext.IdentifierTFN = rpTrvlSeqNumContext.Identifier;
                    }
                    rpTrvlSeqNumContext.StartDate = ((SBRDurationPeriod)contextTravel.Period).DurationStartAsDateObject;
                    rpTrvlSeqNumContext.EndDate = ((SBRDurationPeriod)contextTravel.Period).DurationEndAsDateObject;
                    var contextSegmentNode = contextTravel.Segment.Segment;
                    _xmlNamespaceManager = new XmlNamespaceManager(contextSegmentNode.OwnerDocument.NameTable);
                    _xmlNamespaceManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");

                    // The travel sequence value is read the same way as for cars: first
                    // typedMember whose dimension attribute contains the name, with the inner text
                    // trimmed.
                    _xmlNode = contextSegmentNode.SelectSingleNode(@"xbrldi:typedMember[contains(@dimension, 'TravelSequenceDimension')]", _xmlNamespaceManager);
                    if (_xmlNode != null)
                        rpTrvlSeqNumContext.TravelSequenceDimensionValue = _xmlNode.InnerText.Trim();

                    // The map is rebuilt for each travel context so that facts from an earlier
                    // travel record or from the car section are not read.
                    sbrElementMapByPrefixedNameAndRPContextId = new Dictionary<string, IList<SBRElement>>();

                    sbrElementList = sbrDocument.ElementsByContextId[contextTravel.Id];

                    if (sbrElementList != null)
                    {
                        for (var j = 0; j < sbrElementList.Count(); j++)
                        {
                            SBRElement sbrElement = sbrElementList[j];

                            if (sbrElement == null || sbrElement.IsInTuple) continue;

                            if (sbrElementMapByPrefixedNameAndRPContextId.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                sbrElementMapByPrefixedNameAndRPContextId["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                sbrElementMapByPrefixedNameAndRPContextId.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement> { sbrElement });
                            }
                        }
                    }
                    // WRE61 mirrors the travel sequence value and may be null.
                    rpTrvlSeqNumContext.WRE61 = rpTrvlSeqNumContext.TravelSequenceDimensionValue;
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.TravelCategory.Code", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpTrvlSeqNumContext.WRE25 = (string)(sbrElementList[0].Value);
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.TravelCategoryOther.Description", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpTrvlSeqNumContext.WRE26 = (string)(sbrElementList[0].Value);
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.TravelStandardEvidenceCalculation.Code", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpTrvlSeqNumContext.WRE27 = (string)(sbrElementList[0].Value);
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.TravelStandardEvidenceCalculationOther.Description", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpTrvlSeqNumContext.WRE28 = (string)(sbrElementList[0].Value);
                    }
                    // Travel.Amount is the only decimal field in this record; the others are
                    // copied as raw strings, with no check on their codes.
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.Travel.Amount", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpTrvlSeqNumContext.WRE29 = decimal.Parse((string)(sbrElementList[0].Value));
                    }
                }
            } //  if (contextTravels != null && contextTravels.Count() > 0) { // collect data into WRE2017.RPTrvlSeqNumContext for "RPTrvlSeqNumContext" context.

            // Clothing contexts are chosen by the same rule with a typed ClothingSequenceDimension
            // member.
            var contextClothings = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 &&
                (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) &&
                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed && dd.Dimension.EndsWith("}ClothingSequenceDimension")))
            );

            // RPClthngSeqNumContextCollection is created only when a clothing context is present.
            if (contextClothings != null && contextClothings.Count() > 0)
            {
                // collect data for "Additional Information for CLOTHING" context
                wre.RPClthngSeqNumContextCollection = new List<WRE2017.RPClthngSeqNumContext>();

                for (int contextIdx = 0; contextIdx < contextClothings.Count(); contextIdx++)
                {
                    var contextClothing = contextClothings.ElementAt(contextIdx);

                    var rpClthngSeqNumContext = new WRE2017.RPClthngSeqNumContext();
                    wre.RPClthngSeqNumContextCollection.Add(rpClthngSeqNumContext);

                    rpClthngSeqNumContext.Id = contextClothing.Id;
                    rpClthngSeqNumContext.Identifier = contextClothing.EntityIdentifier;
                    rpClthngSeqNumContext.IdentifierScheme = contextClothing.EntityScheme;
                    rpClthngSeqNumContext.Count = contextClothings.Count();
                    rpClthngSeqNumContext.Exists = true;
                    rpClthngSeqNumContext.OccurrenceIndex = Array.IndexOf(contextArray, contextClothing) + 1;
                    rpClthngSeqNumContext.LastOccurrenceIndex = Array.IndexOf(contextArray, contextClothings.Last()) + 1;

                    if (rpClthngSeqNumContext.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    {
                        rpClthngSeqNumContext.IdentifierTFN = rpClthngSeqNumContext.Identifier;
                    }
                    rpClthngSeqNumContext.StartDate = ((SBRDurationPeriod)contextClothing.Period).DurationStartAsDateObject;
                    rpClthngSeqNumContext.EndDate = ((SBRDurationPeriod)contextClothing.Period).DurationEndAsDateObject;
                    var contextSegmentNode = contextClothing.Segment.Segment;
                    _xmlNamespaceManager = new XmlNamespaceManager(contextSegmentNode.OwnerDocument.NameTable);
                    _xmlNamespaceManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");

                    // The sequence value comes from the typedMember whose dimension attribute
                    // contains ClothingSequenceDimension; if there is none, the value and WRE62
                    // stay null.
                    _xmlNode = contextSegmentNode.SelectSingleNode(@"xbrldi:typedMember[contains(@dimension, 'ClothingSequenceDimension')]", _xmlNamespaceManager);
                    if (_xmlNode != null)
                        rpClthngSeqNumContext.ClothingSequenceDimensionValue = _xmlNode.InnerText.Trim();

                    // The reset per clothing context keeps index [0] pointing at this context's
                    // own first fact.
                    sbrElementMapByPrefixedNameAndRPContextId = new Dictionary<string, IList<SBRElement>>();

                    sbrElementList = sbrDocument.ElementsByContextId[contextClothing.Id];

                    if (sbrElementList != null)
                    {
                        for (var j = 0; j < sbrElementList.Count(); j++)
                        {
                            SBRElement sbrElement = sbrElementList[j];

                            if (sbrElement == null || sbrElement.IsInTuple) continue;

                            if (sbrElementMapByPrefixedNameAndRPContextId.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                sbrElementMapByPrefixedNameAndRPContextId["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                sbrElementMapByPrefixedNameAndRPContextId.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement> { sbrElement });
                            }
                        }
                    }
                    // WRE62 copies the clothing sequence value before the element lookups run.
                    rpClthngSeqNumContext.WRE62 = rpClthngSeqNumContext.ClothingSequenceDimensionValue;
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.ClothingCategory.Code", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpClthngSeqNumContext.WRE32 = (string)(sbrElementList[0].Value);
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.ClothingCategoryOther.Description", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpClthngSeqNumContext.WRE33 = (string)(sbrElementList[0].Value);
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.ClothingStandardEvidenceCalculation.Code", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpClthngSeqNumContext.WRE34 = (string)(sbrElementList[0].Value);
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.ClothingStandardEvidenceCalculationOther.Description", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpClthngSeqNumContext.WRE35 = (string)(sbrElementList[0].Value);
                    }
                    // Clothing.Amount is parsed with the current culture like the other amounts;
                    // nil or absent facts leave WRE36 at its default.
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.Clothing.Amount", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpClthngSeqNumContext.WRE36 = decimal.Parse((string)(sbrElementList[0].Value));
                    }
                }
            } //  if (contextClothings != null && contextClothings.Count() > 0) { // collect data into WRE2017.RPClthngSeqNumContext for "RPClthngSeqNumContext" context.

            // Education contexts are chosen by the same two-member rule with a typed
            // EducationSequenceDimension member.
            var contextEdus = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 &&
                (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) &&
                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed && dd.Dimension.EndsWith("}EducationSequenceDimension")))
            );

            // RPEduSeqNumContextCollection is assigned only when at least one education context
            // exists.
            if (contextEdus != null && contextEdus.Count() > 0)
            {
                // collect data for "Additional Information for EDUCATIONAL_EXPENSE" context
                wre.RPEduSeqNumContextCollection = new List<WRE2017.RPEduSeqNumContext>();

                for (int contextIdx = 0; contextIdx < contextEdus.Count(); contextIdx++)
                {
                    var contextEdu = contextEdus.ElementAt(contextIdx);

                    var rpEduSeqNumContext = new WRE2017.RPEduSeqNumContext();
                    wre.RPEduSeqNumContextCollection.Add(rpEduSeqNumContext);

                    rpEduSeqNumContext.Id = contextEdu.Id;
                    rpEduSeqNumContext.Identifier = contextEdu.EntityIdentifier;
                    rpEduSeqNumContext.IdentifierScheme = contextEdu.EntityScheme;
                    rpEduSeqNumContext.Count = contextEdus.Count();
                    rpEduSeqNumContext.Exists = true;
                    rpEduSeqNumContext.OccurrenceIndex = Array.IndexOf(contextArray, contextEdu) + 1;
                    rpEduSeqNumContext.LastOccurrenceIndex = Array.IndexOf(contextArray, contextEdus.Last()) + 1;

                    if (rpEduSeqNumContext.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    {
                        rpEduSeqNumContext.IdentifierTFN = rpEduSeqNumContext.Identifier;
                    }
                    rpEduSeqNumContext.StartDate = ((SBRDurationPeriod)contextEdu.Period).DurationStartAsDateObject;
                    rpEduSeqNumContext.EndDate = ((SBRDurationPeriod)contextEdu.Period).DurationEndAsDateObject;
                    var contextSegmentNode = contextEdu.Segment.Segment;
                    _xmlNamespaceManager = new XmlNamespaceManager(contextSegmentNode.OwnerDocument.NameTable);
                    _xmlNamespaceManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");

                    // The education sequence value is taken from the first matching typedMember,
                    // trimmed; a missing node leaves it null.
                    _xmlNode = contextSegmentNode.SelectSingleNode(@"xbrldi:typedMember[contains(@dimension, 'EducationSequenceDimension')]", _xmlNamespaceManager);
                    if (_xmlNode != null)
                        rpEduSeqNumContext.EducationSequenceDimensionValue = _xmlNode.InnerText.Trim();

                    // A new map for each education context stops course and institution names from
                    // carrying over between records.
                    sbrElementMapByPrefixedNameAndRPContextId = new Dictionary<string, IList<SBRElement>>();

                    sbrElementList = sbrDocument.ElementsByContextId[contextEdu.Id];

                    if (sbrElementList != null)
                    {
                        for (var j = 0; j < sbrElementList.Count(); j++)
                        {
                            SBRElement sbrElement = sbrElementList[j];

                            if (sbrElement == null || sbrElement.IsInTuple) continue;

                            if (sbrElementMapByPrefixedNameAndRPContextId.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                sbrElementMapByPrefixedNameAndRPContextId["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                sbrElementMapByPrefixedNameAndRPContextId.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement> { sbrElement });
                            }
                        }
                    }
                    // WRE63 mirrors the education sequence value; the course and institution names
                    // below come from the Identifiers namespace elements.
                    rpEduSeqNumContext.WRE63 = rpEduSeqNumContext.EducationSequenceDimensionValue;
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}Identifiers.CourseName.Text", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpEduSeqNumContext.WRE39 = (string)(sbrElementList[0].Value);
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}Identifiers.InstitutionName.Text", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpEduSeqNumContext.WRE40 = (string)(sbrElementList[0].Value);
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.EducationCategory.Code", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpEduSeqNumContext.WRE41 = (string)(sbrElementList[0].Value);
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.EducationCategoryOther.Description", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpEduSeqNumContext.WRE42 = (string)(sbrElementList[0].Value);
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.EducationStandardEvidenceCalculation.Code", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpEduSeqNumContext.WRE43 = (string)(sbrElementList[0].Value);
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.EducationStandardEvidenceCalculationOther.Description", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpEduSeqNumContext.WRE44 = (string)(sbrElementList[0].Value);
                    }
                    // Only Education.Amount is numeric here; the category and evidence codes are
                    // stored as given.
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.Education.Amount", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpEduSeqNumContext.WRE45 = decimal.Parse((string)(sbrElementList[0].Value));
                    }
                }
            } //  if (contextEdus != null && contextEdus.Count() > 0) { // collect data into WRE2017.RPEduSeqNumContext for "RPEduSeqNumContext" context.

            // The last group selects contexts whose typed member is
            // OtherWorkRelatedSequenceDimension, again alongside the single explicit
            // reporting-party member.
            var contextOTHWRs = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 &&
                (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) &&
                    c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed && dd.Dimension.EndsWith("}OtherWorkRelatedSequenceDimension")))
            );

            // RPOTHWRSeqNumContextCollection is assigned only when such a context exists.
            if (contextOTHWRs != null && contextOTHWRs.Count() > 0)
            {
                // collect data for "Additional Information for OTHER_WORK_RELATED_EXPENSE" context
                wre.RPOTHWRSeqNumContextCollection = new List<WRE2017.RPOTHWRSeqNumContext>();

                for (int contextIdx = 0; contextIdx < contextOTHWRs.Count(); contextIdx++)
                {
                    var contextOTHWR = contextOTHWRs.ElementAt(contextIdx);

                    var rpOTHWRSeqNumContext = new WRE2017.RPOTHWRSeqNumContext();
                    wre.RPOTHWRSeqNumContextCollection.Add(rpOTHWRSeqNumContext);

                    rpOTHWRSeqNumContext.Id = contextOTHWR.Id;
                    rpOTHWRSeqNumContext.Identifier = contextOTHWR.EntityIdentifier;
                    rpOTHWRSeqNumContext.IdentifierScheme = contextOTHWR.EntityScheme;
                    rpOTHWRSeqNumContext.Count = contextOTHWRs.Count();
                    rpOTHWRSeqNumContext.Exists = true;
                    rpOTHWRSeqNumContext.OccurrenceIndex = Array.IndexOf(contextArray, contextOTHWR) + 1;
                    rpOTHWRSeqNumContext.LastOccurrenceIndex = Array.IndexOf(contextArray, contextOTHWRs.Last()) + 1;

                    if (rpOTHWRSeqNumContext.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    {
                        rpOTHWRSeqNumContext.IdentifierTFN = rpOTHWRSeqNumContext.Identifier;
                    }
                    rpOTHWRSeqNumContext.StartDate = ((SBRDurationPeriod)contextOTHWR.Period).DurationStartAsDateObject;
                    rpOTHWRSeqNumContext.EndDate = ((SBRDurationPeriod)contextOTHWR.Period).DurationEndAsDateObject;
                    var contextSegmentNode = contextOTHWR.Segment.Segment;
                    _xmlNamespaceManager = new XmlNamespaceManager(contextSegmentNode.OwnerDocument.NameTable);
                    _xmlNamespaceManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");

                    // The XPath matches the attribute by the OtherWorkRelatedSequenceDimension
                    // substring; the trimmed text of the first match becomes the sequence value.
                    _xmlNode = contextSegmentNode.SelectSingleNode(@"xbrldi:typedMember[contains(@dimension, 'OtherWorkRelatedSequenceDimension')]", _xmlNamespaceManager);
                    if (_xmlNode != null)
                        rpOTHWRSeqNumContext.OtherWorkRelatedSequenceDimensionValue = _xmlNode.InnerText.Trim();

                    // The map is reset for each context, as in the earlier groups, so each record
                    // sees only its own facts.
                    sbrElementMapByPrefixedNameAndRPContextId = new Dictionary<string, IList<SBRElement>>();

                    sbrElementList = sbrDocument.ElementsByContextId[contextOTHWR.Id];

                    if (sbrElementList != null)
                    {
                        for (var j = 0; j < sbrElementList.Count(); j++)
                        {
                            SBRElement sbrElement = sbrElementList[j];

                            if (sbrElement == null || sbrElement.IsInTuple) continue;

                            if (sbrElementMapByPrefixedNameAndRPContextId.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                sbrElementMapByPrefixedNameAndRPContextId["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                sbrElementMapByPrefixedNameAndRPContextId.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement> { sbrElement });
                            }
                        }
                    }
                    // WRE64 copies the sequence value, null when no typed member node was found.
                    rpOTHWRSeqNumContext.WRE64 = rpOTHWRSeqNumContext.OtherWorkRelatedSequenceDimensionValue;
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.WorkRelatedCategoryOther.Code", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpOTHWRSeqNumContext.WRE50 = (string)(sbrElementList[0].Value);
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.WorkRelatedCategoryOther.Description", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpOTHWRSeqNumContext.WRE51 = (string)(sbrElementList[0].Value);
                    }
                    // The business-use percent and the amount below are the two decimal fields in
                    // this record; both use the current culture and throw on non-numeric text.
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.WorkRelatedBusinessUseClaimedOther.Percent", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpOTHWRSeqNumContext.WRE52 = decimal.Parse((string)(sbrElementList[0].Value));
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.WorkRelatedStandardEvidenceCalculationOther.Code", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpOTHWRSeqNumContext.WRE53 = (string)(sbrElementList[0].Value);
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.WorkRelatedStandardEvidenceCalculationOther.Description", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpOTHWRSeqNumContext.WRE54 = (string)(sbrElementList[0].Value);
                    }
                    if (sbrElementMapByPrefixedNameAndRPContextId.TryGetValue("{http://www.sbr.gov.au/pribeza/wre}IncomeTax.Deduction.WorkRelatedOther.Amount", out sbrElementList) && !sbrElementList[0].IsNil)
                    {
                        rpOTHWRSeqNumContext.WRE55 = decimal.Parse((string)(sbrElementList[0].Value));
                    }
                }
            } //  if (contextOTHWRs != null && contextOTHWRs.Count() > 0) { // collect data into WRE2017.RPOTHWRSeqNumContext for "RPOTHWRSeqNumContext" context.

            // Contexts matching none of the six shapes, such as instant periods or other dimension
            // counts, contribute nothing to the result.
            return wre;
        } //  public WRE2017 Consume(SBRDocument sbrDocument, ... {
    }
}
