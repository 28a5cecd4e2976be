/*
 * Builds an RNTLPRPTY2019 object from a parsed SBR XBRL document by sorting the document's
 * contexts into three groups and turning each matching context into a typed record. Each group
 * follows the same path. First it filters contextArray by duration period and segment dimensions.
 * For each match it creates a record holding the context id, entity identifier, dates and 1-based
 * position, and reads the typed sequence member from the segment XML. Finally it indexes that
 * context's facts by "{namespace}name" and parses the first non-nil fact of each known concept
 * into a numbered property. The groups differ in how many dimensions they need and in whether the
 * share dimension's domain ends in Total or Portion. The validating overload creates the error
 * list and runs an overridable hook before any extraction, and the locals sbrElements,
 * xmlnsManager and typedMemberNode are overwritten by all three groups.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationRNTLPRPTY
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Au.Gov.Sbr.Xbrl.Document;
    using Au.Gov.Sbr.Xbrl.Metadata;
    using DataContracts;

    /// <summary>
    /// Has no instance fields, so one instance can serve many documents; each Consume call builds a
    /// fresh result object and a fresh error list.
    /// </summary>
    public class RNTLPRPTY2019Consumer
    {
        /// <summary>
        /// The pattern matches runs of zero or more whitespace characters, so Regex.Replace with an
        /// empty replacement removes every whitespace character, e.g. " 12 34 " becomes "1234".
        /// Being static readonly, a single Regex instance is shared by all callers.
        /// </summary>
        private static readonly Regex StripWhitespace = new Regex(@"\s*");

        /// <summary>
        /// Returns true/false if the <paramref name="str"/> is a 0/1 or a parsable type. If neither then null is returned.
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private static bool? ToBoolean(string str)
        {
            bool result;

            // A null input is treated as an empty string and outer whitespace is dropped, so " 1 "
            // behaves like "1". Empty input fails both checks below and yields null.
            var formattedStr = (str ?? string.Empty).Trim();

            // The digits are checked first because Boolean.TryParse only accepts the words true
            // and false (in any letter case), not numerals.
            if (formattedStr == "0" || formattedStr == "1")
            {
                // Converts through int, so "1" gives true and "0" gives false. The equality check
                // above means Convert.ToInt32 only ever sees these two strings.
                return Convert.ToBoolean(Convert.ToInt32(formattedStr));
            }

            if (Boolean.TryParse(formattedStr, out result))
                return result;

            return null;
        }

        /// <summary>
        /// Lower-cases the framework's "True"/"False" text, so callers get "true" or "false"; null
        /// becomes an empty string.
        /// </summary>
        private static string GetValueOrEmpty(bool? val)
        {
            return val == null ? string.Empty : (val.ToString().ToLower());
        }

        /// <summary>
        /// ToString() uses the current culture's default date and time format, so the text varies
        /// with the thread culture; null gives an empty string.
        /// </summary>
        private static string GetValueOrEmpty(DateTime? val)
        {
            return val == null ? string.Empty : val.ToString();
        }

        /// <summary>
        /// Whitespace-only text is treated like null and collapses to an empty string, while any
        /// other value is returned untrimmed, e.g. " a " stays " a ".
        /// </summary>
        private static string GetValueOrEmpty(string val)
        {
            return string.IsNullOrWhiteSpace(val) ? string.Empty : val;
        }

        /// <summary>
        /// Null gives an empty string. Otherwise the decimal's own formatting keeps its stored
        /// scale in the current culture, e.g. 12.50m gives "12.50".
        /// </summary>
        private static string GetValueOrEmpty(decimal? val)
        {
            return val == null ? string.Empty : val.ToString();
        }

        /// <summary>
        /// Null gives an empty string, otherwise the integer's default decimal text.
        /// </summary>
        private static string GetValueOrEmpty(int? val)
        {
            return val == null ? string.Empty : val.ToString();
        }

        /// <summary>
        /// Builds an XPath-style location by walking up through parent tuples recursively. Each
        /// ancestor tuple gets a 1-based position predicate, while the element itself gets one only
        /// when addOccurrenceIndex is true. For example, element p:Name inside tuple p:T, where T
        /// has OccurrenceIndex 0 and is not itself in a tuple, yields "/xbrli:xbrl/p:T[1]/p:Name".
        /// </summary>
        private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
        {
            // A null element maps to the root path, which also ends the recursion with the root
            // path if a ParentTuple is null.
            if (sbrElement == null) return "/xbrli:xbrl";

            // The stored OccurrenceIndex is shifted by one to form the 1-based XPath predicate, so
            // 0 becomes [1].
            var occurrenceIndex = sbrElement.OccurrenceIndex + 1;

            var location = addOccurrenceIndex
                               ? "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + occurrenceIndex + "]"
                               : "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;

            // Top-level elements are prefixed with the root directly. Tuple members instead take
            // their parent tuple's full path, including its position, so sibling tuples of the
            // same name produce different locations.
            if (!sbrElement.IsInTuple)
            {
                location = "/xbrli:xbrl" + location;
            }
            else
            {
                // The recursion always passes true, so every ancestor level gets a position
                // predicate no matter what the original caller asked for.
                location = DeriveSbrElementLocation(sbrElement.ParentTuple, true) + location;
            }

            return location;
        }

        /// <summary>
        /// The integer is turned into its decimal text before matching, e.g. 2019 becomes "2019". A
        /// null value counts as no match instead of testing any text.
        /// </summary>
        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null) return false;

            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        /// <summary>
        /// A null string counts as no match instead of being passed to Regex.IsMatch, which rejects
        /// null input. An unanchored pattern can match anywhere in the value.
        /// </summary>
        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null) return false;

            return Regex.IsMatch(field, expression, options);
        }

        /// <summary>
        /// Handles the As Date Exception
        /// </summary>
        /// <param name="dateAsString">the date as string</param>
        /// <returns>date</returns>
        public DateTime AsDate(string dateAsString)
        {
            // DateTime.MinValue is the fallback, so text that does not parse, including null or
            // empty input, yields MinValue instead of throwing. A caller can only detect a failed
            // parse by comparing against MinValue.
            var date = DateTime.MinValue;

            DateTime parsedDate;
            // TryParse follows the current culture, so the accepted formats and the day/month
            // order depend on the thread's culture.
            if (DateTime.TryParse(dateAsString, out parsedDate))
            {
                date = parsedDate;
            }

            return date;
        }

        /// <summary>
        /// Consumes the SBR document and extracts all values that can be coerced to pre-defined Type1, Type2 and Type3 context schemas.
        /// </summary>
        /// <param name="sbrDocument"></param>
        /// <returns></returns>
        public RNTLPRPTY2019 Consume(SBRDocument sbrDocument)
        {
            List<ProcessMessageDocument> errors;
            // Passes false for validation mode, so the hook is skipped and the error list created
            // by the other overload is discarded here.
            return Consume(sbrDocument, false, out errors);
        }

        /// <summary>
        /// Runs only in validation mode, before any extraction. It receives the same
        /// populated-elements map and context array that Consume uses. Overrides report problems by
        /// adding to errors, which Consume hands back through its out parameter. The base
        /// implementation adds nothing.
        /// </summary>
        protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string,SBRElement> populatedReportElementsMap, SBRContext[] contextArray, List<ProcessMessageDocument> errors)
        {
        }

        /// <summary>
        /// Consumes the SBR document and extracts all values that can be coerced to pre-defined Type1, Type2 and Type3 context schemas.
        /// </summary>
        /// <param name="sbrDocument"></param>
        /// <param name="validationMode"></param>
        /// <param name="errors"></param>
        /// <returns></returns>
        public RNTLPRPTY2019 Consume(SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
        {
            var xbrlInstance = new RNTLPRPTY2019();
            // The error list exists before the hook runs, so an override can add to it directly.
            errors = new List<ProcessMessageDocument>();

            // Each record's OccurrenceIndex and LastOccurrenceIndex below are positions in this
            // array, so the array is the reference for those numbers.
            var contextArray = sbrDocument.ContextsMap.Values.ToArray();

            // A missing map is replaced by an empty dictionary, so the validation hook never
            // receives null.
            IDictionary<string, SBRElement> populatedReportElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

            if (validationMode)
            {
                // Validation runs before any record is built, so it sees only the raw document and
                // the context array, not the result object.
                this.ValidateUnsupportedRules(sbrDocument, populatedReportElementsMap, contextArray, errors);                
            }

			// These locals are shared by all three context groups and are overwritten for every
			// context. sbrElements also serves as the out target of every TryGetValue lookup
			// below.
			IList<SBRElement> sbrElements = null;
			System.Xml.XmlNamespaceManager xmlnsManager;
			System.Xml.XmlNode typedMemberNode;
                        IEnumerable<SBRContext> rnTLPRPTY2019Type1Contexts = null;
            SBRContext rnTLPRPTY2019Type1Context = null;

            // Type 1 contexts have a duration period and exactly two segment dimensions: an
            // explicit ReportPartyTypeDimension whose domain ends in ReportingParty, and a typed
            // RentalPropertyFinancialDetailsSequenceDimension. A context that also has the share
            // dimension has three dimensions and is left for the Type 2 and Type 3 filters. The
            // cast to SBRExplicitDimensionDomain only runs after the Explicit check succeeds,
            // because && short-circuits. Where is deferred, so each Count(), ElementAt and Last
            // call below re-runs this filter over contextArray.
            rnTLPRPTY2019Type1Contexts =
                contextArray.Where(
                    c => c.Period != null &&
			     c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Duration &&
                             c.Segment != null &&
                             c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 &&
                        c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit &&
                                 dd.Dimension.EndsWith("}ReportPartyTypeDimension") &&
                                 ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Typed && dd.Dimension.EndsWith("}RentalPropertyFinancialDetailsSequenceDimension"))
                                 );

            var rnTLPRPTY2019Type1ElementsMap = new Dictionary<string, IList<SBRElement>>();

            // RPPrptySeqNumContextCollection is only assigned when at least one context matches.
            // Otherwise it keeps whatever value the new RNTLPRPTY2019 gave it.
            if (rnTLPRPTY2019Type1Contexts != null && rnTLPRPTY2019Type1Contexts.Count() > 0)
            {
                xbrlInstance.RPPrptySeqNumContextCollection = new List<RNTLPRPTY2019.RPPrptySeqNumContext>();

                for (var rnTLPRPTY2019ContextIndex = 0;
                     rnTLPRPTY2019ContextIndex < rnTLPRPTY2019Type1Contexts.Count();
                     rnTLPRPTY2019ContextIndex++)
                {
                    // ElementAt walks the deferred sequence from the start each time, so records
                    // are created in the order their contexts appear in contextArray.
                    rnTLPRPTY2019Type1Context = rnTLPRPTY2019Type1Contexts.ElementAt(rnTLPRPTY2019ContextIndex);

                    var rnTLPRPTY2019Record = new RNTLPRPTY2019.RPPrptySeqNumContext();
                    xbrlInstance.RPPrptySeqNumContextCollection.Add(rnTLPRPTY2019Record);

                    rnTLPRPTY2019Record.Id = rnTLPRPTY2019Type1Context.Id;
                    rnTLPRPTY2019Record.Identifier = rnTLPRPTY2019Type1Context.EntityIdentifier;
                    rnTLPRPTY2019Record.IdentifierScheme = rnTLPRPTY2019Type1Context.EntityScheme;
                    // Count is the same for every record in the group: the number of matching
                    // contexts, not the number of facts.
                    rnTLPRPTY2019Record.Count = rnTLPRPTY2019Type1Contexts.Count();
                    rnTLPRPTY2019Record.Exists = true;
                    // Positions are 1-based indices into the whole contextArray, not within the
                    // group. For example, with contexts [A, B, C] where B and C match, B gets
                    // OccurrenceIndex 2, both records get LastOccurrenceIndex 3, and both get
                    // Count 2.
                    rnTLPRPTY2019Record.OccurrenceIndex = Array.IndexOf(contextArray, rnTLPRPTY2019Type1Context) + 1;
                    rnTLPRPTY2019Record.LastOccurrenceIndex = Array.IndexOf(contextArray, rnTLPRPTY2019Type1Contexts.Last()) + 1;

                    // IdentifierTFN is filled only when the scheme text matches exactly (ordinal
                    // and case-sensitive). With any other scheme it stays unset, while Identifier
                    // is still copied.
                    if (rnTLPRPTY2019Record.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    {
                        rnTLPRPTY2019Record.IdentifierTFN = rnTLPRPTY2019Record.Identifier;
                    }

// The cast to SBRDurationPeriod holds because the filter only admits contexts whose PeriodType is
// Duration.
rnTLPRPTY2019Record.StartDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod)rnTLPRPTY2019Type1Context.Period).DurationStartAsDateObject;
rnTLPRPTY2019Record.EndDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod)rnTLPRPTY2019Type1Context.Period).DurationEndAsDateObject;

var rnTLPRPTY2019SegmentNode = rnTLPRPTY2019Type1Context.Segment.Segment;

// The namespace manager uses the segment document's name table and registers the xbrldi prefix.
// Without that registration, the XPath below could not resolve xbrldi:typedMember.
xmlnsManager = new System.Xml.XmlNamespaceManager(rnTLPRPTY2019SegmentNode.OwnerDocument.NameTable);
xmlnsManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");

// The dimension attribute is matched by substring, so any namespace prefix on the dimension name
// is accepted. Only the first matching typedMember is read.
typedMemberNode = rnTLPRPTY2019SegmentNode.SelectSingleNode(
   "xbrldi:typedMember[contains(@dimension, 'RentalPropertyFinancialDetailsSequenceDimension')]",
   xmlnsManager
);

// If no node matches, RentalPropertyFinancialDetailsSequenceDimensionValue stays unset, and
// RNTLPRPTY103 below copies that unset value. Trimming keeps surrounding XML whitespace out of the
// value.
if (typedMemberNode != null) 
{
   rnTLPRPTY2019Record.RentalPropertyFinancialDetailsSequenceDimensionValue = typedMemberNode.InnerText.Trim();
}

// A fresh dictionary for each context keeps the facts of one context from reaching the next
// record.
rnTLPRPTY2019Type1ElementsMap = new Dictionary<string, IList<SBRElement>>();
// Facts come from the document's per-context index, looked up by the same context id just copied
// into the record.
sbrElements = sbrDocument.ElementsByContextId[rnTLPRPTY2019Type1Context.Id];
if (sbrElements != null)
{

    for (var j = 0;
         j < sbrElements.Count();
         j++)
    {
         var sbrElement = sbrElements[j];
         // Unlike the Type 2 and Type 3 loops, this loop does not skip elements that sit inside
         // tuples, so tuple facts of this context are indexed too.
         if (sbrElement != null)
         {
             // Keys have the form "{namespace}name", the same shape as the literal keys in the
             // lookups below. Repeated facts of one concept are appended in list order, and only
             // the first of them is read later.
             if (rnTLPRPTY2019Type1ElementsMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
             {
                 rnTLPRPTY2019Type1ElementsMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
             }
             else
             {
                 rnTLPRPTY2019Type1ElementsMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() { sbrElement });
             }
         }
    }
}

// The first four numbered values come from the context itself rather than from facts: period
// start, period end, entity identifier and the typed sequence value.
rnTLPRPTY2019Record.RNTLPRPTY100 = rnTLPRPTY2019Record.StartDate;
rnTLPRPTY2019Record.RNTLPRPTY101 = rnTLPRPTY2019Record.EndDate;
rnTLPRPTY2019Record.RNTLPRPTY102 = rnTLPRPTY2019Record.Identifier;
rnTLPRPTY2019Record.RNTLPRPTY103 = rnTLPRPTY2019Record.RentalPropertyFinancialDetailsSequenceDimensionValue;

// Each lookup reads only the first fact for its concept. A nil fact or an absent concept is
// skipped and leaves the property unset. Text concepts are copied as they are, without trimming.
if (rnTLPRPTY2019Type1ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}AddressDetails.SiteName.Text", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY107 = sbrElements[0].Value;
}

if (rnTLPRPTY2019Type1ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}AddressDetails.Line1.Text", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY108 = sbrElements[0].Value;
}

if (rnTLPRPTY2019Type1ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}AddressDetails.Line2.Text", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY109 = sbrElements[0].Value;
}

if (rnTLPRPTY2019Type1ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}AddressDetails.LocalityName.Text", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY110 = sbrElements[0].Value;
}

if (rnTLPRPTY2019Type1ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}AddressDetails.StateOrTerritory.Code", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY111 = sbrElements[0].Value;
}

if (rnTLPRPTY2019Type1ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}AddressDetails.Postcode.Text", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY112 = sbrElements[0].Value;
}

// decimal.Parse uses the current culture and throws on text that is not a number or is out of
// decimal range. That exception ends the whole Consume call, so no partial result is returned.
if (rnTLPRPTY2019Type1ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}RealEstateProperty.Ownership.Percent", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY104 = decimal.Parse(sbrElements[0].Value);
}

// DateTime.Parse also follows the current culture and throws on text it cannot parse, unlike
// AsDate, which falls back to MinValue.
if (rnTLPRPTY2019Type1ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}RealEstateProperty.RentalIncomeFirstEarned.Date", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY105 = DateTime.Parse(sbrElements[0].Value);
}

// The week count is parsed with decimal.Parse like the percentage above, so fractional text such
// as "52.5" is accepted.
if (rnTLPRPTY2019Type1ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}RealEstateProperty.RentalWeeks.Count", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY106 = decimal.Parse(sbrElements[0].Value);
}
                }
            }

		// Type 2 contexts are like Type 1 but need exactly three dimensions. The third must be an
		// explicit RentalPropertyShareDimension whose domain ends in Total.
		IEnumerable<SBRContext> rnTLPRPTY2019Type2Contexts = null;
            SBRContext rnTLPRPTY2019Type2Context = null;

            // Domains are compared with EndsWith on the expanded "{namespace}name" form, so only
            // the local name is checked: a domain "{ns}Total" matches whatever ns is.
            rnTLPRPTY2019Type2Contexts =
                contextArray.Where(
                    c => c.Period != null &&
			     c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Duration &&
                             c.Segment != null && 
                             c.Segment.ExplicitOrTypedDimensionDomains.Count == 3 &&
                        c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit &&
                                 dd.Dimension.EndsWith("}ReportPartyTypeDimension") &&
                                 ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Typed && dd.Dimension.EndsWith("}RentalPropertyFinancialDetailsSequenceDimension")) &&
                                c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                    dd =>
                                    dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit &&
                                    dd.Dimension.EndsWith("}RentalPropertyShareDimension") && 
                                    ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Total")));

            var rnTLPRPTY2019Type2ElementsMap = new Dictionary<string, IList<SBRElement>>();

            // As with Type 1, RPPrptySeqNumTotalContextCollection is assigned only when at least
            // one Total context exists.
            if (rnTLPRPTY2019Type2Contexts != null && rnTLPRPTY2019Type2Contexts.Count() > 0)
            {
                xbrlInstance.RPPrptySeqNumTotalContextCollection = new List<RNTLPRPTY2019.RPPrptySeqNumTotalContext>();

                for (var rnTLPRPTY2019ContextIndex = 0;
                     rnTLPRPTY2019ContextIndex < rnTLPRPTY2019Type2Contexts.Count();
                     rnTLPRPTY2019ContextIndex++)
                {
                    rnTLPRPTY2019Type2Context = rnTLPRPTY2019Type2Contexts.ElementAt(rnTLPRPTY2019ContextIndex);

                    var rnTLPRPTY2019Record = new RNTLPRPTY2019.RPPrptySeqNumTotalContext();
                    xbrlInstance.RPPrptySeqNumTotalContextCollection.Add(rnTLPRPTY2019Record);

                    rnTLPRPTY2019Record.Id = rnTLPRPTY2019Type2Context.Id;
                    rnTLPRPTY2019Record.Identifier = rnTLPRPTY2019Type2Context.EntityIdentifier;
                    rnTLPRPTY2019Record.IdentifierScheme = rnTLPRPTY2019Type2Context.EntityScheme;
                    rnTLPRPTY2019Record.Count = rnTLPRPTY2019Type2Contexts.Count();
                    rnTLPRPTY2019Record.Exists = true;
                    // These are the same 1-based positions into contextArray as in Type 1, so
                    // records from different groups can be ordered against each other by
                    // OccurrenceIndex.
                    rnTLPRPTY2019Record.OccurrenceIndex = Array.IndexOf(contextArray, rnTLPRPTY2019Type2Context) + 1;
                    rnTLPRPTY2019Record.LastOccurrenceIndex = Array.IndexOf(contextArray, rnTLPRPTY2019Type2Contexts.Last()) + 1;

                    if (rnTLPRPTY2019Record.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    {
                        rnTLPRPTY2019Record.IdentifierTFN = rnTLPRPTY2019Record.Identifier;
                    }

rnTLPRPTY2019Record.StartDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod)rnTLPRPTY2019Type2Context.Period).DurationStartAsDateObject;
rnTLPRPTY2019Record.EndDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod)rnTLPRPTY2019Type2Context.Period).DurationEndAsDateObject;

var rnTLPRPTY2019SegmentNode = rnTLPRPTY2019Type2Context.Segment.Segment;

xmlnsManager = new System.Xml.XmlNamespaceManager(rnTLPRPTY2019SegmentNode.OwnerDocument.NameTable);
xmlnsManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");

typedMemberNode = rnTLPRPTY2019SegmentNode.SelectSingleNode(
   "xbrldi:typedMember[contains(@dimension, 'RentalPropertyFinancialDetailsSequenceDimension')]",
   xmlnsManager
);

if (typedMemberNode != null) 
{
   rnTLPRPTY2019Record.RentalPropertyFinancialDetailsSequenceDimensionValue = typedMemberNode.InnerText.Trim();
}

rnTLPRPTY2019Type2ElementsMap = new Dictionary<string, IList<SBRElement>>();
sbrElements = sbrDocument.ElementsByContextId[rnTLPRPTY2019Type2Context.Id];
if (sbrElements != null)
{

    for (var j = 0;
         j < sbrElements.Count();
         j++)
    {
         var sbrElement = sbrElements[j];
         // Elements nested in a tuple are excluded, so only top-level facts of this context are
         // indexed. A concept reported only inside a tuple therefore leaves its property unset.
         if (sbrElement != null && !sbrElement.IsInTuple)
         {
             if (rnTLPRPTY2019Type2ElementsMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
             {
                 rnTLPRPTY2019Type2ElementsMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
             }
             else
             {
                 rnTLPRPTY2019Type2ElementsMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() { sbrElement });
             }
         }
    }
}

// RNTLPRPTY113 repeats the sequence value, so a Total record carries the same key as the Type 1
// record for that sequence value.
rnTLPRPTY2019Record.RNTLPRPTY113 = rnTLPRPTY2019Record.RentalPropertyFinancialDetailsSequenceDimensionValue;

// Every value in this group is parsed with decimal.Parse. A nil fact or an absent concept leaves
// its property unset, while malformed text throws and ends the call.
if (rnTLPRPTY2019Type2ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Income.RealEstateProperty.Rental.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY114 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type2ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Income.RealEstateProperty.RentalRelatedOther.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY115 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type2ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Marketing.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY116 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type2ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.BodyCorporate.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY117 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type2ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Borrowing.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY118 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type2ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Cleaning.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY119 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type2ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.CouncilRates.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY120 = decimal.Parse(sbrElements[0].Value);
}

// This concept name, like the land tax and travel ones, has no RealEstateProperty segment. The
// literal keys have to match the facts' names exactly for a lookup to succeed.
if (rnTLPRPTY2019Type2ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.DepreciationandAmortisation.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY121 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type2ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Gardening.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY122 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type2ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Insurance.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY123 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type2ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.LoanInterest.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY124 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type2ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.LandTax.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY125 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type2ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.LegalFees.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY126 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type2ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.PestControl.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY127 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type2ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.AgentFeesCommission.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY128 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type2ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.RepairsAndMaintenance.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY129 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type2ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.CapitalWorksDeduction.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY130 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type2ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.OfficeSupplies.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY131 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type2ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.Travel.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY132 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type2ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Water.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY133 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type2ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Sundry.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY134 = decimal.Parse(sbrElements[0].Value);
}
                }
            }

		// Type 3 contexts match Type 2 except that the share dimension's domain must end in
		// Portion. Three dimensions leave room for only one share dimension, so no context lands
		// in both groups.
		IEnumerable<SBRContext> rnTLPRPTY2019Type3Contexts = null;
            SBRContext rnTLPRPTY2019Type3Context = null;

            rnTLPRPTY2019Type3Contexts =
                contextArray.Where(
                    c => c.Period != null &&
			     c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Duration &&
                             c.Segment != null && 
                             c.Segment.ExplicitOrTypedDimensionDomains.Count == 3 &&
                c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit &&
                                 dd.Dimension.EndsWith("}ReportPartyTypeDimension") &&
                                 ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) &&
                c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Typed && dd.Dimension.EndsWith("}RentalPropertyFinancialDetailsSequenceDimension")) &&
                                c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                    dd =>
                                    dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit &&
                                    dd.Dimension.EndsWith("}RentalPropertyShareDimension") && 
                                    ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Portion")));

            var rnTLPRPTY2019Type3ElementsMap = new Dictionary<string, IList<SBRElement>>();

            if (rnTLPRPTY2019Type3Contexts != null && rnTLPRPTY2019Type3Contexts.Count() > 0)
            {
                // RPPrptySeqNumPortionContextCollection is assigned only when a Portion context
                // exists, independently of the other two groups.
                xbrlInstance.RPPrptySeqNumPortionContextCollection = new List<RNTLPRPTY2019.RPPrptySeqNumPortionContext>();

                for (var rnTLPRPTY2019ContextIndex = 0;
                     rnTLPRPTY2019ContextIndex < rnTLPRPTY2019Type3Contexts.Count();
                     rnTLPRPTY2019ContextIndex++)
                {
                    rnTLPRPTY2019Type3Context = rnTLPRPTY2019Type3Contexts.ElementAt(rnTLPRPTY2019ContextIndex);

                    var rnTLPRPTY2019Record = new RNTLPRPTY2019.RPPrptySeqNumPortionContext();
                    xbrlInstance.RPPrptySeqNumPortionContextCollection.Add(rnTLPRPTY2019Record);

                    rnTLPRPTY2019Record.Id = rnTLPRPTY2019Type3Context.Id;
                    rnTLPRPTY2019Record.Identifier = rnTLPRPTY2019Type3Context.EntityIdentifier;
                    rnTLPRPTY2019Record.IdentifierScheme = rnTLPRPTY2019Type3Context.EntityScheme;
                    rnTLPRPTY2019Record.Count = rnTLPRPTY2019Type3Contexts.Count();
                    rnTLPRPTY2019Record.Exists = true;
                    rnTLPRPTY2019Record.OccurrenceIndex = Array.IndexOf(contextArray, rnTLPRPTY2019Type3Context) + 1;
                    rnTLPRPTY2019Record.LastOccurrenceIndex = Array.IndexOf(contextArray, rnTLPRPTY2019Type3Contexts.Last()) + 1;

                    if (rnTLPRPTY2019Record.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    {
                        rnTLPRPTY2019Record.IdentifierTFN = rnTLPRPTY2019Record.Identifier;
                    }

rnTLPRPTY2019Record.StartDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod)rnTLPRPTY2019Type3Context.Period).DurationStartAsDateObject;
rnTLPRPTY2019Record.EndDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod)rnTLPRPTY2019Type3Context.Period).DurationEndAsDateObject;

var rnTLPRPTY2019SegmentNode = rnTLPRPTY2019Type3Context.Segment.Segment;

xmlnsManager = new System.Xml.XmlNamespaceManager(rnTLPRPTY2019SegmentNode.OwnerDocument.NameTable);
xmlnsManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");

typedMemberNode = rnTLPRPTY2019SegmentNode.SelectSingleNode(
   "xbrldi:typedMember[contains(@dimension, 'RentalPropertyFinancialDetailsSequenceDimension')]",
   xmlnsManager
);

if (typedMemberNode != null) 
{
   rnTLPRPTY2019Record.RentalPropertyFinancialDetailsSequenceDimensionValue = typedMemberNode.InnerText.Trim();
}

rnTLPRPTY2019Type3ElementsMap = new Dictionary<string, IList<SBRElement>>();
sbrElements = sbrDocument.ElementsByContextId[rnTLPRPTY2019Type3Context.Id];
if (sbrElements != null)
{

    for (var j = 0;
         j < sbrElements.Count();
         j++)
    {
         var sbrElement = sbrElements[j];
         // This loop uses the same tuple exclusion as the Type 2 loop.
         if (sbrElement != null && !sbrElement.IsInTuple)
         {
             if (rnTLPRPTY2019Type3ElementsMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
             {
                 rnTLPRPTY2019Type3ElementsMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
             }
             else
             {
                 rnTLPRPTY2019Type3ElementsMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() { sbrElement });
             }
         }
    }
}

// RNTLPRPTY135 plays the same role for Portion records as RNTLPRPTY113 does for Total records.
rnTLPRPTY2019Record.RNTLPRPTY135 = rnTLPRPTY2019Record.RentalPropertyFinancialDetailsSequenceDimensionValue;

// These are the same twenty-one concept keys as in the Type 2 block, read in the same order into
// RNTLPRPTY136 to RNTLPRPTY156. The context's share domain, not the concept name, decides which
// block receives a fact.
if (rnTLPRPTY2019Type3ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Income.RealEstateProperty.Rental.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY136 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type3ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Income.RealEstateProperty.RentalRelatedOther.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY137 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type3ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Marketing.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY138 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type3ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.BodyCorporate.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY139 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type3ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Borrowing.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY140 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type3ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Cleaning.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY141 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type3ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.CouncilRates.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY142 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type3ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.DepreciationandAmortisation.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY143 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type3ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Gardening.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY144 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type3ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Insurance.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY145 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type3ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.LoanInterest.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY146 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type3ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.LandTax.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY147 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type3ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.LegalFees.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY148 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type3ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.PestControl.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY149 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type3ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.AgentFeesCommission.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY150 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type3ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.RepairsAndMaintenance.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY151 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type3ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.CapitalWorksDeduction.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY152 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type3ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.OfficeSupplies.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY153 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type3ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.Travel.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY154 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type3ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Water.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY155 = decimal.Parse(sbrElements[0].Value);
}

if (rnTLPRPTY2019Type3ElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rntlprpty}Expense.RealEstateProperty.Sundry.Amount", out sbrElements) && !sbrElements[0].IsNil)
{
    rnTLPRPTY2019Record.RNTLPRPTY156 = decimal.Parse(sbrElements[0].Value);
}
                }
            }

            // A group with no matching contexts leaves its collection as the RNTLPRPTY2019
            // constructor set it. In validation mode, any errors gathered by the hook are returned
            // through the out parameter alongside this result.
            return xbrlInstance;
        }
    }
}
