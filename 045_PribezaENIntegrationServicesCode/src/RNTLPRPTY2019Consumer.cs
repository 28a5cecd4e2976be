/*
 * Converts a parsed SBR/XBRL instance document into an RNTLPRPTY2019 object whose collections hold
 * one item per matching context. Consume makes three passes over the document's contexts. Each
 * pass picks contexts by duration period and by the exact set of segment dimensions: two
 * dimensions for property details, and three for the financial totals or portions, split by the
 * RentalPropertyShareDimension domain. For each chosen context it copies context metadata and
 * reads the typed sequence member from the segment XML. It then groups the context's facts by
 * "{namespace}name" and copies the first fact of each known key into numbered fields. In
 * validation mode an overridable hook runs before any mapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Text.RegularExpressions;
using Au.Gov.Sbr.Xbrl.Metadata;
using Au.Gov.Sbr.Xbrl.Document;
using DataContracts;
using AttributeIds = Pribeza.EN.Common.AttributeIds;
using MessageIds = Pribeza.EN.Common.MessageIds;

namespace Pribeza.EN.IntegrationServices.CodeGenerationRNTLPRPTY
{
    /// <summary>
    /// This is the interface to the RNTLPRPTY2019 consumer.
    /// </summary>    
    public class RNTLPRPTY2019Consumer
    {
        #region Validation Methods
        /// <summary>
        /// The pattern \s* matches zero or more whitespace characters, so Replace with an empty
        /// string removes all whitespace. One static instance is shared by every consumer.
        /// </summary>
        private static Regex StripWhitespace = new Regex("\\s*");
        #endregion Validation Methods

        #region Consume Methods
        /// <summary>
        /// Trims the input and treats null as empty. "0" and "1" become false and true through an
        /// int conversion, and other text goes to Boolean.TryParse, which accepts "true" or "false"
        /// in any case. Anything else returns null: " 1 " gives true, "FALSE" gives false, and
        /// "yes" gives null.
        /// </summary>
        private static bool? ToBoolean(string str)
        {
            var trimmed = (str ?? "").Trim();
            bool value;
            if ((trimmed == "0") || (trimmed == "1"))
                return Convert.ToBoolean(Convert.ToInt32(trimmed));
            else if (Boolean.TryParse(trimmed, out value))
                return value;
            return null;
        }

        /// <summary>
        /// bool.ToString gives "True" or "False", so the value is lowered to "true" or "false". A
        /// null value gives an empty string.
        /// </summary>
        private static string GetValueOrEmpty(bool? val)
        {
            return val.HasValue ? val.ToString().ToLower() : String.Empty;
        }

        /// <summary>
        /// Uses DateTime's default ToString, so the text follows the current culture's date and
        /// time format. A null value gives an empty string.
        /// </summary>
        private static string GetValueOrEmpty(DateTime? val)
        {
            return val.HasValue ? val.ToString() : String.Empty;
        }

        /// <summary>
        /// Null, empty and whitespace-only strings all collapse to an empty string. Any other
        /// string comes back unchanged and is not trimmed.
        /// </summary>
        private static string GetValueOrEmpty(string val)
        {
            return !String.IsNullOrWhiteSpace(val)? val : String.Empty;
        }

        /// <summary>
        /// Uses decimal's default ToString, which keeps the scale, so 5.10m gives "5.10". A null
        /// value gives an empty string.
        /// </summary>
        private static string GetValueOrEmpty(decimal? val)
        {
            return val.HasValue ? val.ToString() : String.Empty;
        }

        /// <summary>
        /// A null int gives an empty string, and any other value gives its ToString text.
        /// </summary>
        private static string GetValueOrEmpty(int? val)
        {
            return val.HasValue ? val.ToString() : String.Empty;
        }

        /// <summary>
        /// Builds an XPath-style path to an element by walking up through its parent tuples. The
        /// leaf gets an [n] position only when the caller asks, but each enclosing tuple always
        /// gets one. Example: a top-level tuple p:T at OccurrenceIndex 1 holds p:A. For p:A, the
        /// leaf gives "/p:A". The recursive call on the parent gives "/p:T[2]", and because the
        /// parent is not in a tuple this becomes "/xbrli:xbrl/p:T[2]". The result is
        /// "/xbrli:xbrl/p:T[2]/p:A". A null element gives the document root path.
        /// </summary>
        private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
        {
            if (sbrElement == null)
                return "/xbrli:xbrl";

            // XPath positions start at 1, so OccurrenceIndex 0 is written as [1].
            var occurrenceIndex = sbrElement.OccurrenceIndex + 1;

            string location;

            if (addOccurrenceIndex)
            {
                location = @"/" + sbrElement.NamespacePrefix + @":" + sbrElement.Name + @"[" + occurrenceIndex + @"]";
            }
            else
            {
                location = @"/" + sbrElement.NamespacePrefix + @":" + sbrElement.Name;
            }

            // A tuple member takes its parent's full path as a prefix, which is built recursively
            // with positions. A top-level element is prefixed with the root xbrli:xbrl node.
            if (sbrElement.IsInTuple)
            {
                location = DeriveSbrElementLocation(sbrElement.ParentTuple, addOccurrenceIndex: true) + location;
            }
            else
            {
                location = @"/xbrli:xbrl" + location;
            }

            return location;
        }

        /// <summary>
        /// A missing value never matches. Otherwise the int is turned into text and tested, so 2019
        /// against ^\d{4}$ is a match.
        /// </summary>
        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (!field.HasValue) return false;
            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        /// <summary>
        /// A null field returns false here instead of being passed to Regex.IsMatch, which would
        /// throw ArgumentNullException.
        /// </summary>
        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null) return false;
            return Regex.IsMatch(field, expression, options);
        }

        /// <summary>
        /// DateTime.TryParse uses the current culture. On failure it sets its out value to
        /// DateTime.MinValue, so unparseable or null text returns MinValue instead of throwing.
        /// </summary>
        public DateTime AsDate(string dateAsString)
        {
            DateTime date = DateTime.MinValue;
            if (DateTime.TryParse(dateAsString, out date)) 
            { 
                return date; 
            }
            return date;
        }

        /// <summary>
        /// Runs the full overload with validation off and drops the error list. Callers of this
        /// overload never see the unsupported-rule hook run.
        /// </summary>
        public RNTLPRPTY2019 Consume(SBRDocument sbrDocument)
        {
            List<ProcessMessageDocument> errors;
            return Consume(sbrDocument, false, out errors);
        }

        /// <summary>
        /// Empty extension point that a subclass can override to add messages to errors. It runs
        /// only in validation mode and before any mapping. It gets the same populated-element map
        /// and context array that Consume builds.
        /// </summary>
        protected virtual void ValidateUnsupportedRules(
            SBRDocument sbrDocument, 
            IDictionary<string, SBRElement> populatedReportElementsMap,
            SBRContext[] contextArray,
            List<ProcessMessageDocument> errors)
        {
        }

        /// <summary>
        /// Returns the filled object, with errors always set to a new list. Only the validation
        /// hook can add messages to that list. Parsing failures in decimal.Parse or DateTime.Parse,
        /// and invalid casts, propagate as exceptions and are not recorded as errors. The three
        /// passes run in a fixed order and each reuses the same local variables. A collection on
        /// the result is assigned only when its pass finds at least one matching context.
        /// </summary>
        public RNTLPRPTY2019 Consume(SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
        {
            // Initialise the output object.
            var result = new RNTLPRPTY2019();

            // Error collection.
            errors = new List<ProcessMessageDocument>();

            // Get contexts.
            var contextArray = sbrDocument.ContextsMap.Values.ToArray();

            // Get populated machine-read report elements (those with a data value and present in the SBR instance).
            var populatedReportElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

            // Process Unsupported Validations
            if (validationMode)
                ValidateUnsupportedRules(sbrDocument, populatedReportElementsMap, contextArray, errors);

            var populatedReportElement = (SBRElement) null;

            // Shared out-target for every TryGetValue below. Each lookup overwrites it, so it only
            // holds the current key's facts.
            IList<SBRElement> sbrElements = null;
            IList<SBRElement> sbrElementsPortions = null;

            //- DataStructure: DS008013 (DS008013) ReportingParty.Property - Start 
            #region RNTLPRPTY_NoFin_RPPrptySeqNumContextCollection (DS008013)
            var context=(SBRContext)null;
            var contexts=(IEnumerable<SBRContext>)null;
            // Details contexts need a duration period and exactly two segment dimensions. One must
            // be the explicit ReportPartyTypeDimension with domain ReportingParty, and the other
            // the typed RentalPropertyFinancialDetailsSequenceDimension. The count of 2 keeps out
            // the three-dimension contexts read by the total and portion passes. Names are
            // compared with EndsWith on "}local", so any namespace URI in the "{uri}local" form
            // matches. The cast to SBRExplicitDimensionDomain runs only after the DimensionType
            // test, because && short-circuits.
            contexts = contextArray.Where(
                c => (c.Period != null) 
                    && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                    && (c.Segment != null) 
                    && (c.Segment.ExplicitOrTypedDimensionDomains.Count == 2)
                    && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension) 
                                                                            && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                                                            && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))
                    && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.TypedMember) 
                                                                            && dd.Dimension.EndsWith("}RentalPropertyFinancialDetailsSequenceDimension"))
                    )
            );

            // Placeholder value; each context below replaces it with its own map.
            var sbrReportElementsMap = new Dictionary<string, IList<SBRElement>>();
            #endregion RNTLPRPTY_NoFin_RPPrptySeqNumContextCollection (DS008013)
            // The query is deferred, so Count(), ElementAt() and Last() each rerun the filter over
            // contextArray. The results stay the same because contextArray is not changed in
            // between.
            if (contexts != null && contexts.Count() > 0)
            {
                result.RPPrptySeqNumContextCollection = new List<RNTLPRPTY2019.RPPrptySeqNumContext>();
                // Where keeps source order, so items are added in the order the contexts appear in
                // contextArray.
                for (var contextIndex=0;contextIndex<contexts.Count();contextIndex++)
                {
                    context=contexts.ElementAt(contextIndex);
                    var item = new RNTLPRPTY2019.RPPrptySeqNumContext();
                    result.RPPrptySeqNumContextCollection.Add(item);
                    item.Id = context.Id;
                    item.Identifier = context.EntityIdentifier;
                    item.IdentifierScheme = context.EntityScheme;
                    // Count is the number of matching contexts and is the same on every item. The
                    // occurrence indexes are 1-based positions in the whole context array, not
                    // within the matches. Example: contextArray [A, B, C, D] where B and D match
                    // gives Count 2 on both, OccurrenceIndex 2 and 4, and LastOccurrenceIndex 4 on
                    // both.
                    item.Count = contexts.Count();
                    item.Exists = true;
                    item.OccurrenceIndex = Array.IndexOf(contextArray, context) + 1;
                    item.LastOccurrenceIndex = Array.IndexOf(contextArray, contexts.Last()) + 1; 

                    // IdentifierTFN is filled only when the entity scheme equals this exact
                    // string. For any other scheme it is not assigned.
                    if (item.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                        item.IdentifierTFN = item.Identifier;
                    // The cast to SBRDurationPeriod depends on the filter above having required
                    // PeriodType Duration.
                    item.StartDate = ((((SBRDurationPeriod)context.Period).DurationStartAsDateObject));
                    item.EndDate = ((((SBRDurationPeriod)context.Period).DurationEndAsDateObject));

                    var xmlDocumentFragment = (context.Segment.Segment);

                    // The xbrldi prefix must be registered before the XPath below is run. Without
                    // it SelectSingleNode throws an XPathException for an undefined prefix.
                    var xmlNamespaceManager = new XmlNamespaceManager(xmlDocumentFragment.OwnerDocument.NameTable);
                    xmlNamespaceManager.AddNamespace("xbrldi", @"http://xbrl.org/2006/xbrldi");
                    // Takes the first xbrldi:typedMember child whose dimension attribute contains
                    // the dimension name as a substring, so the prefix on the QName does not
                    // matter. The value is the trimmed inner text, so a member whose content is "
                    // 3 " gives "3". If no node matches, the value stays unset.
                    var typedDimensionValueNode = xmlDocumentFragment.SelectSingleNode(@"xbrldi:typedMember[contains(@dimension, 'RentalPropertyFinancialDetailsSequenceDimension')]", xmlNamespaceManager);
                    if (typedDimensionValueNode != null)
                    {
                        item.RentalPropertyFinancialDetailsSequenceDimensionValue = typedDimensionValueNode.InnerText.Trim();
                    }

                    // A fresh map for each context keeps facts from an earlier context out of this
                    // item.
                    sbrReportElementsMap = new Dictionary<string, IList<SBRElement>>();
                    var contextElements = sbrDocument.ElementsByContextId[context.Id];
                    // Only a null entry is handled here. With a null entry the map stays empty and
                    // only the context-derived fields below are set.
                    if (contextElements != null)
                    {
                        // Groups facts by the key "{namespace}name", appending duplicates in
                        // document order so that index 0 is the first occurrence. Unlike the two
                        // financial passes, this pass keeps elements that sit inside tuples.
                        for (var contextElementIndex=0;contextElementIndex<contextElements.Count();contextElementIndex++)
                        {
                            var sbrElement=contextElements[contextElementIndex];
                            if (sbrElement == null) continue;
                            if (sbrReportElementsMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                sbrReportElementsMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                sbrReportElementsMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>{ sbrElement });
                            }
                        }
                    }
                    
                    // These four fields come from the context itself, not from facts, so they are
                    // set even when the context has no facts.
                    item.RNTLPRPTY100 = item.StartDate;
                    item.RNTLPRPTY101 = item.EndDate;
                    item.RNTLPRPTY102 = item.Identifier;
                    item.RNTLPRPTY103 = item.RentalPropertyFinancialDetailsSequenceDimensionValue;
                    // Only the first fact under each key is used and any later duplicates are
                    // ignored. A nil fact leaves the field unassigned instead of setting it to an
                    // empty string.
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}AddressDetails.SiteName.Text", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY107 = sbrElements[0].Value;
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}AddressDetails.Line1.Text", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY108 = sbrElements[0].Value;
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}AddressDetails.Line2.Text", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY109 = sbrElements[0].Value;
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}AddressDetails.LocalityName.Text", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY110 = sbrElements[0].Value;
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}AddressDetails.StateOrTerritory.Code", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY111 = sbrElements[0].Value;
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}AddressDetails.Postcode.Text", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY112 = sbrElements[0].Value;
                    }
                    // decimal.Parse uses the current culture. Text it cannot read throws a
                    // FormatException that ends Consume. "50.5" gives 50.5m under a culture that
                    // uses a period as the decimal separator.
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}RealEstateProperty.Ownership.Percent", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY104 = decimal.Parse(sbrElements[0].Value);
                    }
                    // DateTime.Parse throws on text it cannot read, so a malformed date stops the
                    // whole conversion instead of leaving the field empty.
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}RealEstateProperty.RentalIncomeFirstEarned.Date", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY105 = DateTime.Parse(sbrElements[0].Value);
                    }
                    // The week count is parsed with decimal.Parse and stored as a decimal, so a
                    // whole number such as "52" becomes 52m.
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}RealEstateProperty.RentalWeeks.Count", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY106 = decimal.Parse(sbrElements[0].Value);
                    }
                }
            }
            //- DataStructure: DS008014 (DS008014) ReportingParty.Property - Start 
            #region RNTLPRPTY_FinTotal_RPPrptySeqNumTotalContextCollection (DS008014)
            context=(SBRContext)null;
            contexts=(IEnumerable<SBRContext>)null;
            // Totals contexts need exactly three dimensions: the same two as the details pass plus
            // the explicit RentalPropertyShareDimension with domain Total. The portion pass uses
            // the same test with domain Portion, so a three-dimension context can match at most
            // one of the two.
            contexts = contextArray.Where(
                c => (c.Period != null) 
                    && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                    && (c.Segment != null) 
                    && (c.Segment.ExplicitOrTypedDimensionDomains.Count == 3)
                    && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension) 
                                                                            && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                                                            && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))
                    && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.TypedMember) 
                                                                            && dd.Dimension.EndsWith("}RentalPropertyFinancialDetailsSequenceDimension")))
                    && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension) 
                                                                            && dd.Dimension.EndsWith("}RentalPropertyShareDimension")
                                                                            && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Total")))
            );

            // Placeholder that clears the map left over from the details pass; each context below
            // replaces it again.
            sbrReportElementsMap = new Dictionary<string, IList<SBRElement>>();
            #endregion RNTLPRPTY_FinTotal_RPPrptySeqNumTotalContextCollection (DS008014)
            // Same deferred-query pattern as the details pass. The totals collection is assigned
            // only when at least one Total context exists.
            if (contexts != null && contexts.Count() > 0)
            {
                result.RPPrptySeqNumTotalContextCollection = new List<RNTLPRPTY2019.RPPrptySeqNumTotalContext>();
                for (var contextIndex=0;contextIndex<contexts.Count();contextIndex++)
                {
                    context=contexts.ElementAt(contextIndex);
                    var item = new RNTLPRPTY2019.RPPrptySeqNumTotalContext();
                    result.RPPrptySeqNumTotalContextCollection.Add(item);
                    item.Id = context.Id;
                    item.Identifier = context.EntityIdentifier;
                    item.IdentifierScheme = context.EntityScheme;
                    // Same occurrence scheme as the details pass: Count is the number of Total
                    // contexts, and both indexes are 1-based positions in the full context array.
                    item.Count = contexts.Count();
                    item.Exists = true;
                    item.OccurrenceIndex = Array.IndexOf(contextArray, context) + 1;
                    item.LastOccurrenceIndex = Array.IndexOf(contextArray, contexts.Last()) + 1; 

                    if (item.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                        item.IdentifierTFN = item.Identifier;
                    item.StartDate = ((((SBRDurationPeriod)context.Period).DurationStartAsDateObject));
                    item.EndDate = ((((SBRDurationPeriod)context.Period).DurationEndAsDateObject));

                    var xmlDocumentFragment = (context.Segment.Segment);

                    var xmlNamespaceManager = new XmlNamespaceManager(xmlDocumentFragment.OwnerDocument.NameTable);
                    xmlNamespaceManager.AddNamespace("xbrldi", @"http://xbrl.org/2006/xbrldi");
                    // Reads the same typed sequence member as the details pass, so the two passes
                    // read the sequence value from the same kind of segment node.
                    var typedDimensionValueNode = xmlDocumentFragment.SelectSingleNode(@"xbrldi:typedMember[contains(@dimension, 'RentalPropertyFinancialDetailsSequenceDimension')]", xmlNamespaceManager);
                    if (typedDimensionValueNode != null)
                    {
                        item.RentalPropertyFinancialDetailsSequenceDimensionValue = typedDimensionValueNode.InnerText.Trim();
                    }

                    // Rebuilt for each context so amounts never carry over between Total contexts.
                    sbrReportElementsMap = new Dictionary<string, IList<SBRElement>>();
                    var contextElements = sbrDocument.ElementsByContextId[context.Id];
                    if (contextElements != null)
                    {
                        for (var contextElementIndex=0;contextElementIndex<contextElements.Count();contextElementIndex++)
                        {
                            var sbrElement=contextElements[contextElementIndex];
                            if (sbrElement == null) continue;
                            // Elements inside tuples are skipped, so only top-level facts reported
                            // against this context can fill the amount fields.
                            if (sbrElement.IsInTuple) continue;
                            if (sbrReportElementsMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                sbrReportElementsMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                sbrReportElementsMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>{ sbrElement });
                            }
                        }
                    }
                    
                    // Copies the typed sequence value into a numbered field. Items from different
                    // passes with equal values came from contexts that share that typed member
                    // value.
                    item.RNTLPRPTY113 = item.RentalPropertyFinancialDetailsSequenceDimensionValue;
                    // Each amount follows the same rule: the first fact for the key, skipped when
                    // nil, and parsed with decimal.Parse, which throws on non-numeric text.
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Income.RealEstateProperty.Rental.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY114 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Income.RealEstateProperty.RentalRelatedOther.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY115 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Marketing.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY116 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.BodyCorporate.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY117 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Borrowing.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY118 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Cleaning.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY119 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.CouncilRates.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY120 = decimal.Parse(sbrElements[0].Value);
                    }
                    // The key must match the element name exactly. This one has no
                    // RealEstateProperty segment in its name, unlike most of its neighbours.
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.DepreciationandAmortisation.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY121 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Gardening.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY122 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Insurance.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY123 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.LoanInterest.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY124 = decimal.Parse(sbrElements[0].Value);
                    }
                    // Land tax also uses a key without the RealEstateProperty segment, so it is
                    // looked up by its own exact name.
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.LandTax.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY125 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.LegalFees.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY126 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.PestControl.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY127 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.AgentFeesCommission.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY128 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.RepairsAndMaintenance.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY129 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.CapitalWorksDeduction.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY130 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.OfficeSupplies.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY131 = decimal.Parse(sbrElements[0].Value);
                    }
                    // Travel is likewise keyed without the RealEstateProperty segment.
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.Travel.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY132 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Water.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY133 = decimal.Parse(sbrElements[0].Value);
                    }
                    // The last amount key in this pass. Keys not listed here are grouped into the
                    // map but never read.
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Sundry.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY134 = decimal.Parse(sbrElements[0].Value);
                    }
                }
            }
            //- DataStructure: DS008015 (DS008015) ReportingParty.Property - Start 
            #region RNTLPRPTY_FinPortion_RPPrptySeqNumPortionContextCollection (DS008015)
            context=(SBRContext)null;
            contexts=(IEnumerable<SBRContext>)null;
            // Portion contexts match the totals filter except that the share dimension's domain
            // must end with "}Portion".
            contexts = contextArray.Where(
                c => (c.Period != null) 
                    && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                    && (c.Segment != null) 
                    && (c.Segment.ExplicitOrTypedDimensionDomains.Count == 3)
                    && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension) 
                                                                            && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                                                            && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))
                    && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.TypedMember) 
                                                                            && dd.Dimension.EndsWith("}RentalPropertyFinancialDetailsSequenceDimension")))
                    && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension) 
                                                                            && dd.Dimension.EndsWith("}RentalPropertyShareDimension")
                                                                            && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Portion")))
            );

            // Placeholder that clears the totals-pass map before the portion contexts are read.
            sbrReportElementsMap = new Dictionary<string, IList<SBRElement>>();
            #endregion RNTLPRPTY_FinPortion_RPPrptySeqNumPortionContextCollection (DS008015)
            // The portion collection is assigned only when at least one Portion context exists;
            // otherwise it is not set by this method.
            if (contexts != null && contexts.Count() > 0)
            {
                result.RPPrptySeqNumPortionContextCollection = new List<RNTLPRPTY2019.RPPrptySeqNumPortionContext>();
                for (var contextIndex=0;contextIndex<contexts.Count();contextIndex++)
                {
                    context=contexts.ElementAt(contextIndex);
                    var item = new RNTLPRPTY2019.RPPrptySeqNumPortionContext();
                    result.RPPrptySeqNumPortionContextCollection.Add(item);
                    item.Id = context.Id;
                    item.Identifier = context.EntityIdentifier;
                    item.IdentifierScheme = context.EntityScheme;
                    // Count and the 1-based occurrence indexes are worked out as in the other
                    // passes, but over the Portion matches only.
                    item.Count = contexts.Count();
                    item.Exists = true;
                    item.OccurrenceIndex = Array.IndexOf(contextArray, context) + 1;
                    item.LastOccurrenceIndex = Array.IndexOf(contextArray, contexts.Last()) + 1; 

                    if (item.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                        item.IdentifierTFN = item.Identifier;
                    item.StartDate = ((((SBRDurationPeriod)context.Period).DurationStartAsDateObject));
                    item.EndDate = ((((SBRDurationPeriod)context.Period).DurationEndAsDateObject));

                    var xmlDocumentFragment = (context.Segment.Segment);

                    var xmlNamespaceManager = new XmlNamespaceManager(xmlDocumentFragment.OwnerDocument.NameTable);
                    xmlNamespaceManager.AddNamespace("xbrldi", @"http://xbrl.org/2006/xbrldi");
                    // The sequence value again comes from the first typedMember whose dimension
                    // attribute contains the dimension name, trimmed.
                    var typedDimensionValueNode = xmlDocumentFragment.SelectSingleNode(@"xbrldi:typedMember[contains(@dimension, 'RentalPropertyFinancialDetailsSequenceDimension')]", xmlNamespaceManager);
                    if (typedDimensionValueNode != null)
                    {
                        item.RentalPropertyFinancialDetailsSequenceDimensionValue = typedDimensionValueNode.InnerText.Trim();
                    }

                    // Each Portion context gets its own empty map before its facts are grouped.
                    sbrReportElementsMap = new Dictionary<string, IList<SBRElement>>();
                    var contextElements = sbrDocument.ElementsByContextId[context.Id];
                    if (contextElements != null)
                    {
                        for (var contextElementIndex=0;contextElementIndex<contextElements.Count();contextElementIndex++)
                        {
                            var sbrElement=contextElements[contextElementIndex];
                            if (sbrElement == null) continue;
                            // As in the totals pass, facts inside tuples are left out of the map.
                            if (sbrElement.IsInTuple) continue;
                            if (sbrReportElementsMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                sbrReportElementsMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                sbrReportElementsMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>{ sbrElement });
                            }
                        }
                    }
                    
                    // Holds the typed sequence value for this portion item, in the same way as the
                    // totals pass.
                    item.RNTLPRPTY135 = item.RentalPropertyFinancialDetailsSequenceDimensionValue;
                    // These are the same element keys as the totals pass, written to RNTLPRPTY136
                    // and later fields. The target depends only on the context's share domain: a
                    // Rental.Amount fact of "1200" in a Total context sets RNTLPRPTY114, and in a
                    // Portion context sets RNTLPRPTY136.
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Income.RealEstateProperty.Rental.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY136 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Income.RealEstateProperty.RentalRelatedOther.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY137 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Marketing.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY138 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.BodyCorporate.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY139 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Borrowing.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY140 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Cleaning.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY141 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.CouncilRates.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY142 = decimal.Parse(sbrElements[0].Value);
                    }
                    // Depreciation keeps its own exact key without the RealEstateProperty segment,
                    // as in the totals pass.
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.DepreciationandAmortisation.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY143 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Gardening.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY144 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Insurance.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY145 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.LoanInterest.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY146 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.LandTax.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY147 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.LegalFees.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY148 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.PestControl.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY149 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.AgentFeesCommission.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY150 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.RepairsAndMaintenance.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY151 = decimal.Parse(sbrElements[0].Value);
                    }
                    // Capital works deduction follows the same first-fact, nil-skip and
                    // decimal.Parse rule as every amount here.
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.CapitalWorksDeduction.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY152 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.OfficeSupplies.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY153 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.Travel.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY154 = decimal.Parse(sbrElements[0].Value);
                    }
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Water.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY155 = decimal.Parse(sbrElements[0].Value);
                    }
                    // The last portion amount. After it, any facts in the context under other keys
                    // are ignored.
                    if (sbrReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Sundry.Amount", out sbrElements))
                    {
                        if (!sbrElements[0].IsNil)
                            item.RNTLPRPTY156 = decimal.Parse(sbrElements[0].Value);
                    }
                }
            }

            // The result may have any of its three collections unassigned when no context matched
            // that pass. Validation messages are only those added by the hook.
            return result;
        }
        #endregion Consume Methods
    }
}
