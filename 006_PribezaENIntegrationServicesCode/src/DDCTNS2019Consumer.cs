/*
 * Turns a parsed SBR XBRL document into a DDCTNS2019 report object. Consume first collects the
 * document's contexts into one array and, in validation mode, passes them to the overridable
 * ValidateUnsupportedRules hook. It then runs one section per context kind. Each section filters
 * that array by period type and segment dimensions, copies context metadata onto the report or
 * onto a new child object, groups the context's non-tuple elements by "{namespace}name" and reads
 * the first element of chosen names into numbered fields. The reporting-party section fills
 * top-level fields, and each sequence section fills its own child collection. The static helpers
 * convert text to values, render values as text, run regex tests and build XPath-style element
 * locations.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationDDCTNS
{
    using Au.Gov.Sbr.Xbrl.Document;
    using Au.Gov.Sbr.Xbrl.Metadata;
    using DataContracts;
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.Linq;
    using System.Xml;

    /// <summary>
    /// Holds no instance fields. Each Consume call builds its own report, error list and element
    /// maps, so nothing carries over from one document to the next.
    /// </summary>
    public class DDCTNS2019Consumer
    {
        /// <summary>
        /// The pattern "\s*" matches any run of whitespace and also the empty string at every
        /// position. Replacing its matches with an empty string deletes all whitespace, so " 1 2 "
        /// becomes "12".
        /// </summary>
        private static System.Text.RegularExpressions.Regex StripWhitespace = 
          new System.Text.RegularExpressions.Regex(@"\s*");

        /// <summary>
        /// Returns null rather than throwing when the text is neither a digit flag nor a boolean
        /// word, so callers can store the result directly in a nullable field.
        /// </summary>
        private static bool? ToBoolean(string str)
        {
            bool value;
            // A null input becomes an empty string so Trim cannot throw. The empty string then
            // fails both tests below and the method returns null.
            String trimmed = (str ?? "").Trim();
            // "0" and "1" go through Int32 and then Boolean, where zero gives false and any
            // non-zero value gives true, so " 1 " yields true. Other text goes to
            // Boolean.TryParse, which accepts "true" or "false" in any letter case. Text such as
            // "yes" or "2" ends up as null.
            if (trimmed == "0" || trimmed == "1") return Convert.ToBoolean(Convert.ToInt32(trimmed));
            else if (Boolean.TryParse(trimmed, out value)) return value; else return default(bool?);
        }

        /// <summary>
        /// The boolean is rendered in lower case ("true" or "false"), which is the XML spelling. A
        /// missing value gives an empty string.
        /// </summary>
        private static string GetValueOrEmpty(bool? val) { return val.HasValue ? val.ToString().ToLower() : string.Empty; }

        /// <summary>
        /// DateTime.ToString with no format uses the current thread culture, so the same date can
        /// render differently on machines with different regional settings.
        /// </summary>
        private static string GetValueOrEmpty(DateTime? val) { return val.HasValue ? val.ToString() : string.Empty; }

        /// <summary>
        /// A string that is null, empty or whitespace only collapses to an empty string. Any other
        /// string is returned exactly as given, including leading or trailing spaces.
        /// </summary>
        private static string GetValueOrEmpty(string val) { return !string.IsNullOrWhiteSpace(val) ? val : string.Empty; }

        /// <summary>
        /// decimal.ToString keeps the stored scale, so 1.50m renders as "1.50" rather than "1.5".
        /// The decimal separator follows the current culture.
        /// </summary>
        private static string GetValueOrEmpty(decimal? val) { return val.HasValue ? val.ToString() : string.Empty; }

        /// <summary>
        /// A null int gives an empty string. Otherwise the result is the plain integer text, for
        /// example 42 becomes "42".
        /// </summary>
        private static string GetValueOrEmpty(int? val) { return val.HasValue ? val.ToString() : string.Empty; }

        /// <summary>
        /// Builds an XPath-style path from the document root down to the element by recursing
        /// through its ParentTuple chain. Each ancestor tuple gets a one-based position predicate
        /// and the element itself gets one only when the caller asks. Example: element p:Amt inside
        /// tuple p:Item whose OccurrenceIndex is 2, where the tuple is not itself in a tuple, gives
        /// "/xbrli:xbrl/p:Item[3]/p:Amt".
        /// </summary>
        private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
        {
            // A null element maps to the root path. This covers a caller passing null and a
            // tuple-nested element whose ParentTuple reference is null.
            if (sbrElement == null) return "/xbrli:xbrl";

            // OccurrenceIndex counts from zero while XPath positions count from one, so an index
            // of 0 becomes the predicate [1].
            int elementOccurrenceIndex = sbrElement.OccurrenceIndex + 1;

            string sbrElementLocation;

            // The recursive call below always passes true, so every ancestor tuple is pinned to
            // its position. The outermost call defaults to false, which leaves the element's own
            // step without a predicate.
            if (addOccurrenceIndex)
            {
                sbrElementLocation = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + elementOccurrenceIndex + "]";
            }
            else
            {
                sbrElementLocation = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;
            }

            // For a tuple member, the parent's full path, already rooted and indexed, is prefixed.
            // Recursion continues up the chain until it reaches an element that is not in a tuple.
            if (sbrElement.IsInTuple)
            {
                sbrElementLocation = DeriveSbrElementLocation(sbrElement.ParentTuple, true) + sbrElementLocation;
            }
            else
            {
                // Reaching an element outside any tuple ends the recursion by prefixing the fixed
                // root step.
                sbrElementLocation = "/xbrli:xbrl" + sbrElementLocation;
            }

            return sbrElementLocation;
        }

        /// <summary>
        /// A null field returns false without running the regex. Otherwise the integer's decimal
        /// text is tested. Regex.IsMatch is unanchored, so 2019 matches the expression "01" unless
        /// the pattern uses ^ and $.
        /// </summary>
        private static bool IsMatch(int? field, string expression, global::System.Text.RegularExpressions.RegexOptions options = global::System.Text.RegularExpressions.RegexOptions.None)
        {
            return field.HasValue && System.Text.RegularExpressions.Regex.IsMatch(Convert.ToString(field), expression, options);
        }

        /// <summary>
        /// Only null short-circuits to false. An empty string is still tested, so an expression
        /// such as "^$" matches it.
        /// </summary>
        private static bool IsMatch(string field, string expression, global::System.Text.RegularExpressions.RegexOptions options = global::System.Text.RegularExpressions.RegexOptions.None)
        {
            return field != null && global::System.Text.RegularExpressions.Regex.IsMatch(field, expression, options);
        }

        /// <summary>
        /// Convert string to date
        /// </summary>
        public DateTime AsDate(string dateAsString)
        {
            // DateTime.MinValue is the failure result. A caller cannot tell a parse failure apart
            // from input that really parsed to that minimum date.
            DateTime date = DateTime.MinValue;
            DateTime dateValue;

            // TryParse uses the current culture's date formats. Null, empty or unrecognised text
            // leaves the MinValue result unchanged instead of throwing.
            if (DateTime.TryParse(dateAsString, out dateValue))
            {
                date = dateValue;
            }

            return date;
        }

        /// <summary>
        /// Consume SBR Xbrl document
        /// </summary>
        /// <param name="sbrDocument"> SBr Xbrl report document </param>
        public DDCTNS2019 Consume(SBRDocument sbrDocument)
        {
            // The error list is created by the full overload but discarded here. Because
            // validationMode is false, ValidateUnsupportedRules is never called on this path.
            List<ProcessMessageDocument> errors;
            // Delegates to the full overload, so both entry points share one extraction path and
            // differ only in whether the validation hook runs.
            return this.Consume(sbrDocument, false, out errors);
        }

        /// <summary>
        /// Validates unsupported rules.
        /// </summary>
        /// <param name="sbrDocument">The SBR document.</param>
        /// <param name="populatedReportElementsMap">The populated report elements map.</param>
        /// <param name="contextArray">The context array.</param>
        /// <param name="errors">The errors.</param>
        protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, SBRElement> populatedReportElementsMap, SBRContext[] contextArray, List<ProcessMessageDocument> errors)
        {
            ////This method is intentionally blank. It needs to be overriden in derived classes.
        }

        /// <summary>
        /// Consume SBR Xbrl document
        /// </summary>
        /// <param name="sbrDocument"> SBr Xbrl report document </param>
        public DDCTNS2019 Consume(SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
        {
            // Starts from a fresh report. Any field whose element is absent, nil or in an
            // unmatched context keeps the value the report type gives it on construction.
            DDCTNS2019 report = new DDCTNS2019();
            // The out list is always assigned before any work, so callers get a non-null list even
            // when no validation runs. In this method only the hook can add entries to it.
            errors = new List<ProcessMessageDocument>();

            // The array order follows the enumeration of ContextsMap.Values. Every OccurrenceIndex
            // and LastOccurrenceIndex set below is a one-based position in this array, so changing
            // how it is built changes those numbers.
            SBRContext[] contextArray = (from c in sbrDocument.ContextsMap.Values select c).ToArray();

            // A null element map is replaced by an empty dictionary, so the validation hook never
            // receives null for this argument.
            IDictionary<string, SBRElement> populatedReportElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

            // The hook runs before any extraction and gets the same context array the sections
            // use. An override that appends to errors therefore reports against the unmodified
            // document.
            if (validationMode)
            {
                // Derived classes put their checks in this override. The base implementation adds
                // nothing.
                this.ValidateUnsupportedRules(sbrDocument, populatedReportElementsMap, contextArray, errors);
            }

            // declare local variables
            SBRElement sbrElement = null;
            // Shared out target for every TryGetValue below. Each lookup overwrites it, so its
            // value is meaningful only inside the if block of the lookup that just succeeded.
            IList<SBRElement> sbrElementList = null;
            DateTime dateValue;
            Boolean booleanValue;
            Decimal decimalValue;
            Int32 int32Value;
            Int64 int64Value;
            // These three XML locals are reused by every sequence section to read the typed
            // dimension value from each context's segment fragment. They are reassigned before
            // each use.
            XmlDocumentFragment xmlDoc;
            XmlNamespaceManager xnm;
            XmlNode node;
            // Holds the lazily filtered reporting-party contexts. Each later Count, First, Last or
            // ElementAt call re-runs the Where filter over contextArray.
            IEnumerable<SBRContext> contextList = null;
            SBRContext sbrContext = null;

            // section >RPCntxt<
            contextList = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment is SBRSegment && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1 && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")));

            // The filter above keeps duration contexts whose segment has exactly one dimension: an
            // explicit dimension whose name ends in "}ReportPartyTypeDimension" with a domain
            // ending in "}ReportingParty". The && order means the cast to
            // SBRExplicitDimensionDomain only happens after the Explicit type check passes. This
            // map gathers elements from all such contexts under "{namespace}name" keys.
            Dictionary<string, IList<SBRElement>> rpCntxtElementsMap = new Dictionary<string, IList<SBRElement>>();

            // Where never returns null, so the Count check is what decides. With no match, every
            // RP field stays unset and the map stays empty, so none of the top-level element
            // fields below get a value.
            if (contextList != null && contextList.Count() > 0)
            {
                // Only the first matching context in array order supplies the header fields: id,
                // identifier, scheme, dates and TFN copy.
                sbrContext = contextList.First();
                report.RPId = sbrContext.Id;
                report.RPIdentifier = sbrContext.EntityIdentifier;
                report.RPIdentifierScheme = sbrContext.EntityScheme;
                // RPCount records how many contexts matched, even though only the first supplies
                // the header fields.
                report.RPCount = contextList.Count();
                report.RPExists = true;
                // Example: if contextArray is [A, B, C] and the filter matches B and C, then
                // RPOccurrenceIndex is 2 (B's position plus one) and RPLastOccurrenceIndex is 3.
                report.RPOccurrenceIndex = Array.IndexOf(contextArray, sbrContext) + 1;
                report.RPLastOccurrenceIndex = Array.IndexOf(contextArray, contextList.Last()) + 1;

                // Exact, case-sensitive string comparison on the scheme. Any other scheme leaves
                // RPIdentifierTFN unset while RPIdentifier still holds the value.
                if (report.RPIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    report.RPIdentifierTFN = report.RPIdentifier;

                // The cast relies on the filter having admitted only contexts whose PeriodType is
                // Duration.
                report.RPStartDate = ((SBRDurationPeriod)(sbrContext.Period)).DurationStartAsDateObject;
                report.RPEndDate = ((SBRDurationPeriod)(sbrContext.Period)).DurationEndAsDateObject;

                // Replaces the map with a new empty one, so the merge loop below always starts
                // with no entries.
                rpCntxtElementsMap = new Dictionary<string, IList<SBRElement>>();

                // Unlike the sequence sections, all reporting-party contexts feed one shared map.
                // Elements from an earlier context in array order are appended first, so index [0]
                // of a list comes from the earliest context that holds that name.
                for (int i = 0; i < contextList.Count(); i++)
                {
                    // Picks the i-th matched context. ElementAt on the lazy sequence re-evaluates
                    // the filter from the start on each iteration.
                    sbrContext = contextList.ElementAt(i);

                    // for each of the elements listed above, add the elements in that context to the sequence
                    IList<SBRElement> sbrElementsList = sbrDocument.ElementsByContextId[sbrContext.Id];

                    // if there is at least one element in the context...
                    if (sbrElementsList != null)
                    {
                        // retrieve the elements in that context and add their names to the element names list
                        for (int j = 0; j < sbrElementsList.Count(); j++)
                        {
                            // Entries are read by position from the list held for this context id.
                            sbrElement = sbrElementsList[j];

                            // Null entries and tuple members are excluded, so a fact nested in a
                            // tuple never fills a top-level report field even if its name matches.
                            if (sbrElement == null || sbrElement.IsInTuple)
                            {
                                continue;
                            }

                            // The key joins namespace and local name in brace notation. Two
                            // elements with the same key share one list in document order, and the
                            // reads below use only the first.
                            if (rpCntxtElementsMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                rpCntxtElementsMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                rpCntxtElementsMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() { sbrElement });
                            }
                        }
                    }
                }
            }

            // These three are copied unconditionally after the RP section. When no reporting-party
            // context matched they receive whatever the unset RP fields hold.
            report.DDCTNS300 = report.RPStartDate;
            report.DDCTNS301 = report.RPEndDate;
            report.DDCTNS302 = report.RPIdentifier;

            // Each scalar field follows the same rule: look up the name, take only element [0] and
            // skip it if nil. Later duplicates are never consulted, even when the first one is
            // nil.
            if (rpCntxtElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.EducationCircumstances.Code", out sbrElementList))
            {
                // A nil first element leaves DDCTNS200 unset instead of storing an empty or null
                // string. The code value is stored as raw text with no trimming.
                if (!/* IsNil */ sbrElementList[0].IsNil)
                    report.DDCTNS200 = sbrElementList[0].Value;
            }

            // decimal.Parse uses the current culture and throws FormatException on text such as
            // "abc". That exception leaves Consume, so the caller receives no report and no error
            // list.
            if (rpCntxtElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.Election.Amount", out sbrElementList))
            {
                if (!/* IsNil */ sbrElementList[0].IsNil)
                    report.DDCTNS417 = decimal.Parse(sbrElementList[0].Value);
            }

            // The three low-value pool amounts follow the same single-element, skip-nil,
            // decimal.Parse rule. Each is independent, so one missing element does not affect the
            // others.
            if (rpCntxtElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.LowValuePoolFinancialInvestments.Amount", out sbrElementList))
            {
                if (!/* IsNil */ sbrElementList[0].IsNil)
                    report.DDCTNS310 = decimal.Parse(sbrElementList[0].Value);
            }

            if (rpCntxtElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.LowValuePoolRentalProperties.Amount", out sbrElementList))
            {
                if (!/* IsNil */ sbrElementList[0].IsNil)
                    report.DDCTNS311 = decimal.Parse(sbrElementList[0].Value);
            }

            if (rpCntxtElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.LowValuePoolOther.Amount", out sbrElementList))
            {
                if (!/* IsNil */ sbrElementList[0].IsNil)
                    report.DDCTNS312 = decimal.Parse(sbrElementList[0].Value);
            }

            // The car section starts here. This and every later sequence section repeat one
            // pattern: filter the contexts, build one child object per match, read the typed
            // sequence value from the segment XML, group the context's own elements, then map
            // names to numbered fields.
            IEnumerable<SBRContext> cntxtCarSeqNumList = null;
            SBRContext cntxtCarSeqNum = null;

            // section >RPCntxtCarSeqNum<
            cntxtCarSeqNumList = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment is SBRSegment && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed && dd.Dimension.EndsWith("}CarSequenceDimension"))));

            // The filter above keeps duration contexts with exactly two dimensions: the same
            // explicit reporting-party dimension and a typed dimension whose name ends in
            // "}CarSequenceDimension". A context with a third dimension matches neither this
            // section nor the RP section. The map is rebuilt per context inside the loop.
            Dictionary<string, IList<SBRElement>> cntxtCarSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

            // The collection is created only when at least one car context exists. Otherwise
            // RPCarSeqNumContextCollection keeps its default from the report type.
            if (cntxtCarSeqNumList != null && cntxtCarSeqNumList.Count() > 0)
            {
                report.RPCarSeqNumContextCollection = new List<DDCTNS2019.RPCarSeqNumContext>();

                // One child object per matching context, in array order, so collection order
                // follows contextArray order.
                for (int a = 0; a < cntxtCarSeqNumList.Count(); a++)
                {
                    cntxtCarSeqNum = cntxtCarSeqNumList.ElementAt(a);

                    DDCTNS2019.RPCarSeqNumContext carSeqNumCntxt = new DDCTNS2019.RPCarSeqNumContext();
                    // The child is added before its fields are set and then populated in place. If
                    // a later parse throws, Consume exits without returning the report.
                    report.RPCarSeqNumContextCollection.Add(carSeqNumCntxt);

                    carSeqNumCntxt.Id = cntxtCarSeqNum.Id;
                    carSeqNumCntxt.Identifier = cntxtCarSeqNum.EntityIdentifier;
                    carSeqNumCntxt.IdentifierScheme = cntxtCarSeqNum.EntityScheme;
                    // Every child gets the same Count, the total number of matched car contexts,
                    // rather than its own position.
                    carSeqNumCntxt.Count = cntxtCarSeqNumList.Count();
                    carSeqNumCntxt.Exists = true;
                    // Each child records its own one-based array position, and every child records
                    // the position of the last match. With matches at array positions 4 and 7, the
                    // first child gets 5 and 8 and the second gets 8 and 8.
                    carSeqNumCntxt.OccurrenceIndex = Array.IndexOf(contextArray, cntxtCarSeqNum) + 1;
                    carSeqNumCntxt.LastOccurrenceIndex = Array.IndexOf(contextArray, cntxtCarSeqNumList.Last()) + 1;

                    if (carSeqNumCntxt.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                        carSeqNumCntxt.IdentifierTFN = carSeqNumCntxt.Identifier;

                    // As in the RP section, the cast depends on the filter's Duration check.
                    carSeqNumCntxt.StartDate = ((SBRDurationPeriod)(cntxtCarSeqNum.Period)).DurationStartAsDateObject;
                    carSeqNumCntxt.EndDate = ((SBRDurationPeriod)(cntxtCarSeqNum.Period)).DurationEndAsDateObject;

                    // The namespace manager is built on the fragment owner's name table so the
                    // xbrldi prefix used in the XPath below resolves against this document.
                    xmlDoc = cntxtCarSeqNum.Segment.Segment;
                    xnm = new System.Xml.XmlNamespaceManager(xmlDoc.OwnerDocument.NameTable);
                    xnm.AddNamespace("xbrldi", @"http://xbrl.org/2006/xbrldi");
                    // contains() is a substring test on the dimension attribute, so any prefix in
                    // front of "CarSequenceDimension" is accepted. SelectSingleNode returns the
                    // first matching typedMember, and its text is trimmed, so a member text of " 3
                    // " becomes "3".
                    node = xmlDoc.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'CarSequenceDimension')]", xnm);
                    // With no matching typedMember, CarSequenceDimensionValue stays unset and
                    // DDCTNS100 below copies that unset value.
                    if (node != null)
                    {
                        carSeqNumCntxt.CarSequenceDimensionValue = node.InnerText.Trim();
                    }

                    // A new map for each car context keeps one car's elements from mixing with
                    // another's. Each child sees only facts in its own context.
                    cntxtCarSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

                    // The lookup uses the context id as key. The null check below covers a context
                    // registered with no element list.
                    IList<SBRElement> sbrDocumentElementsList = sbrDocument.ElementsByContextId[cntxtCarSeqNum.Id];

                    // if there is at least one element in the context...
                    if (sbrDocumentElementsList != null)
                    {
                        // retrieve the elements in that context and add their names to the element names list
                        for (int b = 0; b < sbrDocumentElementsList.Count(); b++)
                        {
                            // Reads by position, then skips null entries and tuple members before
                            // grouping by "{namespace}name".
                            sbrElement = sbrDocumentElementsList[b];

                            if (sbrElement == null || sbrElement.IsInTuple)
                            {
                                continue;
                            }

                            if (cntxtCarSeqNumElementsMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                cntxtCarSeqNumElementsMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                cntxtCarSeqNumElementsMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() { sbrElement });
                            }
                        }
                    }

                    // DDCTNS100 mirrors the trimmed typed-dimension text, so the sequence value
                    // appears both in its dimension property and as a numbered field.
                    carSeqNumCntxt.DDCTNS100 = carSeqNumCntxt.CarSequenceDimensionValue;

                    // The make and model description is stored as raw element text with no
                    // trimming or length check.
                    if (cntxtCarSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}Assets.CarMakeModel.Description", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            carSeqNumCntxt.DDCTNS101 = sbrElementList[0].Value;
                    }

                    if (cntxtCarSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.CarCalculationMethod.Code", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            carSeqNumCntxt.DDCTNS102 = sbrElementList[0].Value;
                    }

                    // Kilometres are parsed as decimal rather than integer, so "12000.5" is
                    // accepted. Non-numeric text throws and aborts Consume.
                    if (cntxtCarSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.CarBusinessKilometres.Number", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            carSeqNumCntxt.DDCTNS103 = decimal.Parse(sbrElementList[0].Value);
                    }

                    // The percentage is stored exactly as written, with no scaling. "85" becomes
                    // 85, not 0.85.
                    if (cntxtCarSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.CarLogBookMethodBusinessUseRecorded.Percent", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            carSeqNumCntxt.DDCTNS104 = decimal.Parse(sbrElementList[0].Value);
                    }

                    // The log book amount and the depreciation amount below come from separate
                    // element names and are parsed independently.
                    if (cntxtCarSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.CarLogBookMethod.Amount", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            carSeqNumCntxt.DDCTNS105 = decimal.Parse(sbrElementList[0].Value);
                    }

                    if (cntxtCarSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.CarLogBookMethodDepreciation.Amount", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            carSeqNumCntxt.DDCTNS106 = decimal.Parse(sbrElementList[0].Value);
                    }
                }
            }

            // The education section selects contexts pairing the reporting-party dimension with a
            // typed dimension ending in "}EducationSequenceDimension".
            IEnumerable<SBRContext> eduSeqNumList = null;
            SBRContext eduSeqNum = null;

            // section >RPEduSeqNum<
            eduSeqNumList = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment is SBRSegment && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed && dd.Dimension.EndsWith("}EducationSequenceDimension"))));

            // Holds the current education context's elements. It is replaced inside the loop so
            // each child only sees its own context's facts.
            Dictionary<string, IList<SBRElement>> eduSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

            // Without a matching context, RPEduSeqNumContextCollection is left as the report type
            // initialises it, and DDCTNS201 to DDCTNS204 and DDCTNS120 to DDCTNS125 exist nowhere.
            if (eduSeqNumList != null && eduSeqNumList.Count() > 0)
            {
                report.RPEduSeqNumContextCollection = new List<DDCTNS2019.RPEduSeqNumContext>();

                for (int a = 0; a < eduSeqNumList.Count(); a++)
                {
                    eduSeqNum = eduSeqNumList.ElementAt(a);

                    // Each education context gets its own child object, added in array order.
                    DDCTNS2019.RPEduSeqNumContext edSeqCnt = new DDCTNS2019.RPEduSeqNumContext();
                    report.RPEduSeqNumContextCollection.Add(edSeqCnt);

                    edSeqCnt.Id = eduSeqNum.Id;
                    edSeqCnt.Identifier = eduSeqNum.EntityIdentifier;
                    edSeqCnt.IdentifierScheme = eduSeqNum.EntityScheme;
                    edSeqCnt.Count = eduSeqNumList.Count();
                    edSeqCnt.Exists = true;
                    // Example: if the education contexts sit at array indexes 0 and 2,
                    // OccurrenceIndex values are 1 and 3 and both children have
                    // LastOccurrenceIndex 3.
                    edSeqCnt.OccurrenceIndex = Array.IndexOf(contextArray, eduSeqNum) + 1;
                    edSeqCnt.LastOccurrenceIndex = Array.IndexOf(contextArray, eduSeqNumList.Last()) + 1;

                    if (edSeqCnt.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                        edSeqCnt.IdentifierTFN = edSeqCnt.Identifier;

                    edSeqCnt.StartDate = ((SBRDurationPeriod)(eduSeqNum.Period)).DurationStartAsDateObject;
                    edSeqCnt.EndDate = ((SBRDurationPeriod)(eduSeqNum.Period)).DurationEndAsDateObject;

                    // The typed value is read from the segment fragment the same way as for cars,
                    // with the XPath matching "EducationSequenceDimension" as a substring.
                    xmlDoc = eduSeqNum.Segment.Segment;
                    xnm = new System.Xml.XmlNamespaceManager(xmlDoc.OwnerDocument.NameTable);
                    xnm.AddNamespace("xbrldi", @"http://xbrl.org/2006/xbrldi");
                    node = xmlDoc.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'EducationSequenceDimension')]", xnm);
                    if (node != null)
                    {
                        edSeqCnt.EducationSequenceDimensionValue = node.InnerText.Trim();
                    }

                    // A fresh map for each education context, so a fact from an earlier education
                    // context cannot satisfy a lookup here.
                    eduSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

                    IList<SBRElement> sbrDocumentElementsList = sbrDocument.ElementsByContextId[eduSeqNum.Id];

                    // if there is at least one element in the context...
                    if (sbrDocumentElementsList != null)
                    {
                        // retrieve the elements in that context and add their names to the element names list
                        for (int b = 0; b < sbrDocumentElementsList.Count(); b++)
                        {
                            sbrElement = sbrDocumentElementsList[b];

                            if (sbrElement == null || sbrElement.IsInTuple)
                                continue;

                            if (eduSeqNumElementsMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                eduSeqNumElementsMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                eduSeqNumElementsMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() { sbrElement });
                            }
                        }
                    }

                    // DDCTNS201 copies the trimmed sequence text, or stays unset if the segment
                    // had no matching typedMember.
                    edSeqCnt.DDCTNS201 = edSeqCnt.EducationSequenceDimensionValue;

                    // Code and description are stored as text. The amount below is decimal-parsed
                    // with the current culture.
                    if (eduSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.SelfEducation.Code", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            edSeqCnt.DDCTNS202 = sbrElementList[0].Value;
                    }

                    if (eduSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.EducationCategoryOther.Description", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            edSeqCnt.DDCTNS203 = sbrElementList[0].Value;
                    }

                    if (eduSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.Education.Amount", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            edSeqCnt.DDCTNS204 = decimal.Parse(sbrElementList[0].Value);
                    }

                    // The education child reads the same car element names as the car section but
                    // from its own context, storing them in DDCTNS120 to DDCTNS125. A car
                    // context's facts never reach these fields.
                    if (eduSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}Assets.CarMakeModel.Description", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            edSeqCnt.DDCTNS120 = sbrElementList[0].Value;
                    }

                    if (eduSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.CarCalculationMethod.Code", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            edSeqCnt.DDCTNS121 = sbrElementList[0].Value;
                    }

                    // Business kilometres here are decimal-parsed like DDCTNS103, and a
                    // non-numeric value aborts the whole consume.
                    if (eduSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.CarBusinessKilometres.Number", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            edSeqCnt.DDCTNS122 = decimal.Parse(sbrElementList[0].Value);
                    }

                    if (eduSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.CarLogBookMethodBusinessUseRecorded.Percent", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            edSeqCnt.DDCTNS123 = decimal.Parse(sbrElementList[0].Value);
                    }

                    if (eduSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.CarLogBookMethod.Amount", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            edSeqCnt.DDCTNS124 = decimal.Parse(sbrElementList[0].Value);
                    }

                    if (eduSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.CarLogBookMethodDepreciation.Amount", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            edSeqCnt.DDCTNS125 = decimal.Parse(sbrElementList[0].Value);
                    }

                }
            }

            // The managing-tax-affairs section matches the reporting-party dimension plus a typed
            // dimension ending in "}ManagingTaxAffairSequenceDimension".
            IEnumerable<SBRContext> mangTaxAffSeqNumList = null;
            SBRContext mangTaxAffSeqNum = null;

            // section >RPMangTaxAffSeqNum<
            mangTaxAffSeqNumList = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment is SBRSegment && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed && dd.Dimension.EndsWith("}ManagingTaxAffairSequenceDimension"))));

            // Replaced for each matching context so adjustment facts stay with their own child
            // object.
            Dictionary<string, IList<SBRElement>> mangTaxAffSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

            if (mangTaxAffSeqNumList != null && mangTaxAffSeqNumList.Count() > 0)
            {
                // Created only when at least one managing-tax-affairs context exists.
                report.RPMangTaxAffSeqNumContextCollection = new List<DDCTNS2019.RPMangTaxAffSeqNumContext>();

                for (int a = 0; a < mangTaxAffSeqNumList.Count(); a++)
                {
                    mangTaxAffSeqNum = mangTaxAffSeqNumList.ElementAt(a);

                    DDCTNS2019.RPMangTaxAffSeqNumContext mangTaxAffSeqNumCnt = new DDCTNS2019.RPMangTaxAffSeqNumContext();
                    report.RPMangTaxAffSeqNumContextCollection.Add(mangTaxAffSeqNumCnt);

                    mangTaxAffSeqNumCnt.Id = mangTaxAffSeqNum.Id;
                    mangTaxAffSeqNumCnt.Identifier = mangTaxAffSeqNum.EntityIdentifier;
                    mangTaxAffSeqNumCnt.IdentifierScheme = mangTaxAffSeqNum.EntityScheme;
                    mangTaxAffSeqNumCnt.Count = mangTaxAffSeqNumList.Count();
                    mangTaxAffSeqNumCnt.Exists = true;
                    mangTaxAffSeqNumCnt.OccurrenceIndex = Array.IndexOf(contextArray, mangTaxAffSeqNum) + 1;
                    // LastOccurrenceIndex comes from Last() on the lazy filter, which re-scans
                    // contextArray. Its result is the same for every child in this loop.
                    mangTaxAffSeqNumCnt.LastOccurrenceIndex = Array.IndexOf(contextArray, mangTaxAffSeqNumList.Last()) + 1;

                    if (mangTaxAffSeqNumCnt.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                        mangTaxAffSeqNumCnt.IdentifierTFN = mangTaxAffSeqNumCnt.Identifier;

                    mangTaxAffSeqNumCnt.StartDate = ((SBRDurationPeriod)(mangTaxAffSeqNum.Period)).DurationStartAsDateObject;
                    mangTaxAffSeqNumCnt.EndDate = ((SBRDurationPeriod)(mangTaxAffSeqNum.Period)).DurationEndAsDateObject;

                    xmlDoc = mangTaxAffSeqNum.Segment.Segment;
                    xnm = new System.Xml.XmlNamespaceManager(xmlDoc.OwnerDocument.NameTable);
                    xnm.AddNamespace("xbrldi", @"http://xbrl.org/2006/xbrldi");
                    // The XPath looks for "ManagingTaxAffairSequenceDimension" inside the
                    // typedMember's dimension attribute, and the first match's trimmed text
                    // becomes the sequence value.
                    node = xmlDoc.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'ManagingTaxAffairSequenceDimension')]", xnm);
                    if (node != null)
                    {
                        mangTaxAffSeqNumCnt.ManagingTaxAffairSequenceDimensionValue = node.InnerText.Trim();
                    }

                    mangTaxAffSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

                    IList<SBRElement> sbrDocumentElementsList = sbrDocument.ElementsByContextId[mangTaxAffSeqNum.Id];

                    // if there is at least one element in the context...
                    if (sbrDocumentElementsList != null)
                    {
                        // retrieve the elements in that context and add their names to the element names list
                        for (int c = 0; c < sbrDocumentElementsList.Count(); c++)
                        {
                            sbrElement = sbrDocumentElementsList[c];

                            if (sbrElement == null || sbrElement.IsInTuple)
                                continue;

                            if (mangTaxAffSeqNumElementsMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                mangTaxAffSeqNumElementsMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                mangTaxAffSeqNumElementsMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() { sbrElement });
                            }
                        }
                    }

                    // DDCTNS303 repeats the sequence value, so it is unset when the typedMember
                    // was not found.
                    mangTaxAffSeqNumCnt.DDCTNS303 = mangTaxAffSeqNumCnt.ManagingTaxAffairSequenceDimensionValue;

                    // The reason code and description are copied as raw text, and nil elements
                    // leave them unset.
                    if (mangTaxAffSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.TaxAffairManagementAdjustmentReason.Code", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            mangTaxAffSeqNumCnt.DDCTNS304 = sbrElementList[0].Value;
                    }

                    if (mangTaxAffSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.TaxAffairManagement.Description", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            mangTaxAffSeqNumCnt.DDCTNS305 = sbrElementList[0].Value;
                    }

                    // The adjustment amount uses decimal.Parse, so the same culture and
                    // FormatException rules apply as for every other amount.
                    if (mangTaxAffSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.TaxAffairManagement.Amount", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            mangTaxAffSeqNumCnt.DDCTNS306 = decimal.Parse(sbrElementList[0].Value);
                    }
                }
            }

            // The superannuation contribution section matches the reporting-party dimension plus a
            // typed dimension ending in "}SuperannuationContributionSequenceDimension".
            IEnumerable<SBRContext> superContSeqNumList = null;
            SBRContext superContSeqNum = null;

            // section >RPSCSeqNum<
            superContSeqNumList = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment is SBRSegment && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed && dd.Dimension.EndsWith("}SuperannuationContributionSequenceDimension"))));

            // Per-context element map for contribution facts, rebuilt on each loop pass.
            Dictionary<string, IList<SBRElement>> superContSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

            if (superContSeqNumList != null && superContSeqNumList.Count() > 0)
            {
                // One contribution child per matching context is added to
                // RPSCSeqNumContextCollection.
                report.RPSCSeqNumContextCollection = new List<DDCTNS2019.RPSCSeqNumContext>();

                for (int a = 0; a < superContSeqNumList.Count(); a++)
                {
                    superContSeqNum = superContSeqNumList.ElementAt(a);

                    DDCTNS2019.RPSCSeqNumContext scSeqNumCnt = new DDCTNS2019.RPSCSeqNumContext();
                    report.RPSCSeqNumContextCollection.Add(scSeqNumCnt);

                    scSeqNumCnt.Id = superContSeqNum.Id;
                    scSeqNumCnt.Identifier = superContSeqNum.EntityIdentifier;
                    scSeqNumCnt.IdentifierScheme = superContSeqNum.EntityScheme;
                    scSeqNumCnt.Count = superContSeqNumList.Count();
                    scSeqNumCnt.Exists = true;
                    scSeqNumCnt.OccurrenceIndex = Array.IndexOf(contextArray, superContSeqNum) + 1;
                    scSeqNumCnt.LastOccurrenceIndex = Array.IndexOf(contextArray, superContSeqNumList.Last()) + 1;

                    if (scSeqNumCnt.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                        scSeqNumCnt.IdentifierTFN = scSeqNumCnt.Identifier;

                    scSeqNumCnt.StartDate = ((SBRDurationPeriod)(superContSeqNum.Period)).DurationStartAsDateObject;
                    scSeqNumCnt.EndDate = ((SBRDurationPeriod)(superContSeqNum.Period)).DurationEndAsDateObject;

                    xmlDoc = superContSeqNum.Segment.Segment;
                    xnm = new System.Xml.XmlNamespaceManager(xmlDoc.OwnerDocument.NameTable);
                    xnm.AddNamespace("xbrldi", @"http://xbrl.org/2006/xbrldi");
                    // The substring test on "SuperannuationContributionSequenceDimension" picks
                    // the typed member, and its trimmed text is stored as the sequence value.
                    node = xmlDoc.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'SuperannuationContributionSequenceDimension')]", xnm);
                    if (node != null)
                    {
                        scSeqNumCnt.SuperannuationContributionSequenceDimensionValue = node.InnerText.Trim();
                    }

                    superContSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

                    IList<SBRElement> sbrDocumentElementsList = sbrDocument.ElementsByContextId[superContSeqNum.Id];

                    // if there is at least one element in the context...
                    if (sbrDocumentElementsList != null)
                    {
                        // retrieve the elements in that context and add their names to the element names list
                        for (int d = 0; d < sbrDocumentElementsList.Count(); d++)
                        {
                            sbrElement = sbrDocumentElementsList[d];

                            if (sbrElement == null || sbrElement.IsInTuple)
                                continue;

                            if (superContSeqNumElementsMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                superContSeqNumElementsMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                superContSeqNumElementsMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() { sbrElement });
                            }
                        }
                    }

                    // DDCTNS400 copies the sequence value read from the segment.
                    scSeqNumCnt.DDCTNS400 = scSeqNumCnt.SuperannuationContributionSequenceDimensionValue;

                    // The indicator goes through ToBoolean: "1" or "true" gives true, "0" or
                    // "false" gives false, and any other text gives null instead of throwing.
                    if (superContSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}SuperannuationContribution.NOIProvidedAcknowledgmentReceived.Indicator", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            scSeqNumCnt.DDCTNS401 = ToBoolean(sbrElementList[0].Value);
                    }

                    if (superContSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}OrganisationNameDetails.OrganisationalName.Text", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            scSeqNumCnt.DDCTNS402 = sbrElementList[0].Value;
                    }

                    // DateTime.Parse uses the current culture and throws on text it cannot read,
                    // which aborts Consume. A nil element leaves DDCTNS403 unset.
                    if (superContSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.SuperannuationContributionEligible.Date", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            scSeqNumCnt.DDCTNS403 = DateTime.Parse(sbrElementList[0].Value);
                    }

                    // Member account, ABN and TFN identifiers are kept as text, so leading zeros
                    // and spacing in the element value are preserved.
                    if (superContSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}SuperannuationFundDetails.MemberAccount.Identifier", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            scSeqNumCnt.DDCTNS404 = sbrElementList[0].Value;
                    }

                    if (superContSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}Identifiers.AustralianBusinessNumber.Identifier", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            scSeqNumCnt.DDCTNS405 = sbrElementList[0].Value;
                    }

                    if (superContSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}Identifiers.TaxFileNumber.Identifier", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            scSeqNumCnt.DDCTNS406 = sbrElementList[0].Value;
                    }

                    // The contribution amount is decimal-parsed. Numeric text such as "1500.00"
                    // keeps its two decimal places in the decimal's scale.
                    if (superContSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.SuperannuationContribution.Amount", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            scSeqNumCnt.DDCTNS407 = decimal.Parse(sbrElementList[0].Value);
                    }
                }
            }

            // The travel section matches the reporting-party dimension plus a typed dimension
            // ending in "}TravelSequenceDimension".
            IEnumerable<SBRContext> travelSeqNumList = null;
            SBRContext travelSeqNum = null;

            // section >RPTrvlSeqNum<
            travelSeqNumList = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment is SBRSegment && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed && dd.Dimension.EndsWith("}TravelSequenceDimension"))));

            // Per-travel-context element map, replaced on each iteration.
            Dictionary<string, IList<SBRElement>> travelSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

            if (travelSeqNumList != null && travelSeqNumList.Count() > 0)
            {
                // RPTrvlSeqNumContextCollection is created only when a travel context exists.
                report.RPTrvlSeqNumContextCollection = new List<DDCTNS2019.RPTrvlSeqNumContext>();

                for (int a = 0; a < travelSeqNumList.Count(); a++)
                {
                    travelSeqNum = travelSeqNumList.ElementAt(a);

                    DDCTNS2019.RPTrvlSeqNumContext trSeqNumCnt = new DDCTNS2019.RPTrvlSeqNumContext();
                    report.RPTrvlSeqNumContextCollection.Add(trSeqNumCnt);

                    trSeqNumCnt.Id = travelSeqNum.Id;
                    trSeqNumCnt.Identifier = travelSeqNum.EntityIdentifier;
                    trSeqNumCnt.IdentifierScheme = travelSeqNum.EntityScheme;
                    trSeqNumCnt.Count = travelSeqNumList.Count();
                    trSeqNumCnt.Exists = true;
                    trSeqNumCnt.OccurrenceIndex = Array.IndexOf(contextArray, travelSeqNum) + 1;
                    trSeqNumCnt.LastOccurrenceIndex = Array.IndexOf(contextArray, travelSeqNumList.Last()) + 1;

                    if (trSeqNumCnt.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                        trSeqNumCnt.IdentifierTFN = trSeqNumCnt.Identifier;

                    trSeqNumCnt.StartDate = ((SBRDurationPeriod)(travelSeqNum.Period)).DurationStartAsDateObject;
                    trSeqNumCnt.EndDate = ((SBRDurationPeriod)(travelSeqNum.Period)).DurationEndAsDateObject;

                    xmlDoc = travelSeqNum.Segment.Segment;
                    xnm = new System.Xml.XmlNamespaceManager(xmlDoc.OwnerDocument.NameTable);
                    xnm.AddNamespace("xbrldi", @"http://xbrl.org/2006/xbrldi");
                    // The typed member whose dimension attribute contains
                    // "TravelSequenceDimension" supplies the sequence value.
                    node = xmlDoc.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'TravelSequenceDimension')]", xnm);
                    if (node != null)
                    {
                        trSeqNumCnt.TravelSequenceDimensionValue = node.InnerText.Trim();
                    }

                    travelSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

                    IList<SBRElement> sbrDocumentElementsList = sbrDocument.ElementsByContextId[travelSeqNum.Id];

                    // if there is at least one element in the context...
                    if (sbrDocumentElementsList != null)
                    {
                        // retrieve the elements in that context and add their names to the element names list
                        for (int e = 0; e < sbrDocumentElementsList.Count(); e++)
                        {
                            sbrElement = sbrDocumentElementsList[e];

                            if (sbrElement == null || sbrElement.IsInTuple)
                                continue;

                            if (travelSeqNumElementsMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                travelSeqNumElementsMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                travelSeqNumElementsMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() { sbrElement });
                            }
                        }
                    }

                    // DDCTNS408 mirrors the travel sequence value.
                    trSeqNumCnt.DDCTNS408 = trSeqNumCnt.TravelSequenceDimensionValue;

                    if (travelSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.TravelReason.Description", out sbrElementList))
                    {
                        // The travel reason is copied as raw text.
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            trSeqNumCnt.DDCTNS409 = sbrElementList[0].Value;
                    }

                    // The travel amount is parsed with decimal.Parse, and nil or absent elements
                    // leave DDCTNS410 unset.
                    if (travelSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.Travel.Amount", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            trSeqNumCnt.DDCTNS410 = decimal.Parse(sbrElementList[0].Value);
                    }
                }
            }

            // The project pool section matches the reporting-party dimension plus a typed
            // dimension ending in "}ProjectPoolSequenceDimension".
            IEnumerable<SBRContext> projPoolSeqNumList = null;
            SBRContext projPoolSeqNum = null;

            // section >RPProjPoolSeqNum<
            projPoolSeqNumList = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment is SBRSegment && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed && dd.Dimension.EndsWith("}ProjectPoolSequenceDimension"))));

            // Rebuilt for each project pool context so descriptions and amounts pair up within one
            // child.
            Dictionary<string, IList<SBRElement>> projPoolSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

            if (projPoolSeqNumList != null && projPoolSeqNumList.Count() > 0)
            {
                // Created only when at least one project pool context exists.
                report.RPProjPoolSeqNumContextCollection = new List<DDCTNS2019.RPProjPoolSeqNumContext>();

                for (int a = 0; a < projPoolSeqNumList.Count(); a++)
                {
                    projPoolSeqNum = projPoolSeqNumList.ElementAt(a);

                    DDCTNS2019.RPProjPoolSeqNumContext projPoolSeqNumCnt = new DDCTNS2019.RPProjPoolSeqNumContext();
                    report.RPProjPoolSeqNumContextCollection.Add(projPoolSeqNumCnt);

                    projPoolSeqNumCnt.Id = projPoolSeqNum.Id;
                    projPoolSeqNumCnt.Identifier = projPoolSeqNum.EntityIdentifier;
                    projPoolSeqNumCnt.IdentifierScheme = projPoolSeqNum.EntityScheme;
                    projPoolSeqNumCnt.Count = projPoolSeqNumList.Count();
                    projPoolSeqNumCnt.Exists = true;
                    projPoolSeqNumCnt.OccurrenceIndex = Array.IndexOf(contextArray, projPoolSeqNum) + 1;
                    projPoolSeqNumCnt.LastOccurrenceIndex = Array.IndexOf(contextArray, projPoolSeqNumList.Last()) + 1;

                    if (projPoolSeqNumCnt.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                        projPoolSeqNumCnt.IdentifierTFN = projPoolSeqNumCnt.Identifier;

                    projPoolSeqNumCnt.StartDate = ((SBRDurationPeriod)(projPoolSeqNum.Period)).DurationStartAsDateObject;
                    projPoolSeqNumCnt.EndDate = ((SBRDurationPeriod)(projPoolSeqNum.Period)).DurationEndAsDateObject;

                    xmlDoc = projPoolSeqNum.Segment.Segment;
                    xnm = new System.Xml.XmlNamespaceManager(xmlDoc.OwnerDocument.NameTable);
                    xnm.AddNamespace("xbrldi", @"http://xbrl.org/2006/xbrldi");
                    // The sequence value comes from the typedMember whose dimension attribute
                    // contains "ProjectPoolSequenceDimension".
                    node = xmlDoc.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'ProjectPoolSequenceDimension')]", xnm);
                    if (node != null)
                    {
                        projPoolSeqNumCnt.ProjectPoolSequenceDimensionValue = node.InnerText.Trim();
                    }

                    projPoolSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

                    IList<SBRElement> sbrDocumentElementsList = sbrDocument.ElementsByContextId[projPoolSeqNum.Id];

                    // if there is at least one element in the context...
                    if (sbrDocumentElementsList != null)
                    {
                        // retrieve the elements in that context and add their names to the element names list
                        for (int f = 0; f < sbrDocumentElementsList.Count(); f++)
                        {
                            sbrElement = sbrDocumentElementsList[f];

                            if (sbrElement == null || sbrElement.IsInTuple)
                                continue;

                            if (projPoolSeqNumElementsMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                projPoolSeqNumElementsMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                projPoolSeqNumElementsMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() { sbrElement });
                            }
                        }
                    }

                    // DDCTNS210 holds the same trimmed sequence text.
                    projPoolSeqNumCnt.DDCTNS210 = projPoolSeqNumCnt.ProjectPoolSequenceDimensionValue;

                    if (projPoolSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.ProjectPool.Description", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            projPoolSeqNumCnt.DDCTNS211 = sbrElementList[0].Value;
                    }

                    // Only the first, non-nil ProjectPool.Amount element in this context is
                    // parsed, and further duplicates are ignored.
                    if (projPoolSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.ProjectPool.Amount", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            projPoolSeqNumCnt.DDCTNS212 = decimal.Parse(sbrElementList[0].Value);
                    }
                }
            }

            // The forestry managed investment section matches the reporting-party dimension plus a
            // typed dimension ending in "}ForestryManagedInvestmentSequenceDimension".
            IEnumerable<SBRContext> forestManInvSeqNumList = null;
            SBRContext forestManInvSeqNum = null;

            // section >RPForestManInvSeqNum<
            forestManInvSeqNumList = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment is SBRSegment && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed && dd.Dimension.EndsWith("}ForestryManagedInvestmentSequenceDimension"))));

            // Per-context map for forestry facts, replaced inside the loop.
            Dictionary<string, IList<SBRElement>> forestManInvSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

            if (forestManInvSeqNumList != null && forestManInvSeqNumList.Count() > 0)
            {
                // One forestry child per matching context, created only if any exist.
                report.RPForestManInvSeqNumContextCollection = new List<DDCTNS2019.RPForestManInvSeqNumContext>();

                for (int a = 0; a < forestManInvSeqNumList.Count(); a++)
                {
                    forestManInvSeqNum = forestManInvSeqNumList.ElementAt(a);

                    DDCTNS2019.RPForestManInvSeqNumContext forestManInvSeNumCnt = new DDCTNS2019.RPForestManInvSeqNumContext();
                    report.RPForestManInvSeqNumContextCollection.Add(forestManInvSeNumCnt);

                    forestManInvSeNumCnt.Id = forestManInvSeqNum.Id;
                    forestManInvSeNumCnt.Identifier = forestManInvSeqNum.EntityIdentifier;
                    forestManInvSeNumCnt.IdentifierScheme = forestManInvSeqNum.EntityScheme;
                    forestManInvSeNumCnt.Count = forestManInvSeqNumList.Count();
                    forestManInvSeNumCnt.Exists = true;
                    forestManInvSeNumCnt.OccurrenceIndex = Array.IndexOf(contextArray, forestManInvSeqNum) + 1;
                    forestManInvSeNumCnt.LastOccurrenceIndex = Array.IndexOf(contextArray, forestManInvSeqNumList.Last()) + 1;

                    if (forestManInvSeNumCnt.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                        forestManInvSeNumCnt.IdentifierTFN = forestManInvSeNumCnt.Identifier;

                    forestManInvSeNumCnt.StartDate = ((SBRDurationPeriod)(forestManInvSeqNum.Period)).DurationStartAsDateObject;
                    forestManInvSeNumCnt.EndDate = ((SBRDurationPeriod)(forestManInvSeqNum.Period)).DurationEndAsDateObject;

                    xmlDoc = forestManInvSeqNum.Segment.Segment;
                    xnm = new System.Xml.XmlNamespaceManager(xmlDoc.OwnerDocument.NameTable);
                    xnm.AddNamespace("xbrldi", @"http://xbrl.org/2006/xbrldi");
                    // The substring search for "ForestryManagedInvestmentSequenceDimension" finds
                    // the typed member that carries this sequence value.
                    node = xmlDoc.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'ForestryManagedInvestmentSequenceDimension')]", xnm);
                    if (node != null)
                    {
                        forestManInvSeNumCnt.ForestryManagedInvestmentSequenceDimensionValue = node.InnerText.Trim();
                    }

                    forestManInvSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

                    IList<SBRElement> sbrDocumentElementsList = sbrDocument.ElementsByContextId[forestManInvSeqNum.Id];

                    // if there is at least one element in the context...
                    if (sbrDocumentElementsList != null)
                    {
                        // retrieve the elements in that context and add their names to the element names list
                        for (int g = 0; g < sbrDocumentElementsList.Count(); g++)
                        {
                            sbrElement = sbrDocumentElementsList[g];

                            if (sbrElement == null || sbrElement.IsInTuple)
                                continue;

                            if (forestManInvSeqNumElementsMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                forestManInvSeqNumElementsMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                forestManInvSeqNumElementsMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() { sbrElement });
                            }
                        }
                    }

                    // DDCTNS307 copies the sequence value, and DDCTNS308 and DDCTNS309 come from
                    // the Expense namespace names below.
                    forestManInvSeNumCnt.DDCTNS307 = forestManInvSeNumCnt.ForestryManagedInvestmentSequenceDimensionValue;

                    if (forestManInvSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}Expense.ForestryManagedInvestmentSchemeDeduction.Description", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            forestManInvSeNumCnt.DDCTNS308 = sbrElementList[0].Value;
                    }

                    // The deduction amount is decimal-parsed, and a malformed number aborts the
                    // whole consume.
                    if (forestManInvSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}Expense.ForestryManagedInvestmentSchemeDeduction.Amount", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            forestManInvSeNumCnt.DDCTNS309 = decimal.Parse(sbrElementList[0].Value);
                    }

                }
            }

            // The gift and donation section matches the reporting-party dimension plus a typed
            // dimension ending in "}GiftDonationSequenceDimension".
            IEnumerable<SBRContext> giftDonSeqNumList = null;
            SBRContext giftDonSeqNum = null;

            // section >RPGiftDonSeqNum<
            giftDonSeqNumList = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment is SBRSegment && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed && dd.Dimension.EndsWith("}GiftDonationSequenceDimension"))));

            // A fresh map per gift context keeps each donation's description and amount together.
            Dictionary<string, IList<SBRElement>> giftDonSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

            if (giftDonSeqNumList != null && giftDonSeqNumList.Count() > 0)
            {
                // RPGiftDonSeqNumContextCollection is created only when a gift context exists.
                report.RPGiftDonSeqNumContextCollection = new List<DDCTNS2019.RPGiftDonSeqNumContext>();

                for (int a = 0; a < giftDonSeqNumList.Count(); a++)
                {
                    giftDonSeqNum = giftDonSeqNumList.ElementAt(a);

                    DDCTNS2019.RPGiftDonSeqNumContext giftDonSeqNumCnt = new DDCTNS2019.RPGiftDonSeqNumContext();
                    report.RPGiftDonSeqNumContextCollection.Add(giftDonSeqNumCnt);

                    giftDonSeqNumCnt.Id = giftDonSeqNum.Id;
                    giftDonSeqNumCnt.Identifier = giftDonSeqNum.EntityIdentifier;
                    giftDonSeqNumCnt.IdentifierScheme = giftDonSeqNum.EntityScheme;
                    giftDonSeqNumCnt.Count = giftDonSeqNumList.Count();
                    giftDonSeqNumCnt.Exists = true;
                    giftDonSeqNumCnt.OccurrenceIndex = Array.IndexOf(contextArray, giftDonSeqNum) + 1;
                    giftDonSeqNumCnt.LastOccurrenceIndex = Array.IndexOf(contextArray, giftDonSeqNumList.Last()) + 1;

                    if (giftDonSeqNumCnt.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                        giftDonSeqNumCnt.IdentifierTFN = giftDonSeqNumCnt.Identifier;

                    giftDonSeqNumCnt.StartDate = ((SBRDurationPeriod)(giftDonSeqNum.Period)).DurationStartAsDateObject;
                    giftDonSeqNumCnt.EndDate = ((SBRDurationPeriod)(giftDonSeqNum.Period)).DurationEndAsDateObject;

                    xmlDoc = giftDonSeqNum.Segment.Segment;
                    xnm = new System.Xml.XmlNamespaceManager(xmlDoc.OwnerDocument.NameTable);
                    xnm.AddNamespace("xbrldi", @"http://xbrl.org/2006/xbrldi");
                    // The trimmed text of the typed member matching
                    // "GiftDonationSequenceDimension" becomes the sequence value.
                    node = xmlDoc.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'GiftDonationSequenceDimension')]", xnm);
                    if (node != null)
                    {
                        giftDonSeqNumCnt.GiftDonationSequenceDimensionValue = node.InnerText.Trim();
                    }

                    giftDonSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

                    IList<SBRElement> sbrDocumentElementsList = sbrDocument.ElementsByContextId[giftDonSeqNum.Id];

                    // if there is at least one element in the context...
                    if (sbrDocumentElementsList != null)
                    {
                        // retrieve the elements in that context and add their names to the element names list
                        for (int h = 0; h < sbrDocumentElementsList.Count(); h++)
                        {
                            sbrElement = sbrDocumentElementsList[h];

                            if (sbrElement == null || sbrElement.IsInTuple)
                                continue;

                            if (giftDonSeqNumElementsMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                giftDonSeqNumElementsMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                giftDonSeqNumElementsMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() { sbrElement });
                            }
                        }
                    }

                    // DDCTNS411 mirrors that sequence value.
                    giftDonSeqNumCnt.DDCTNS411 = giftDonSeqNumCnt.GiftDonationSequenceDimensionValue;

                    if (giftDonSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.GiftDonation.Description", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            giftDonSeqNumCnt.DDCTNS412 = sbrElementList[0].Value;
                    }

                    // The gift amount comes from the first non-nil GiftDonation.Amount element,
                    // parsed as decimal.
                    if (giftDonSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.GiftDonation.Amount", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            giftDonSeqNumCnt.DDCTNS413 = decimal.Parse(sbrElementList[0].Value);
                    }
                }
            }

            // The interest deduction section matches the reporting-party dimension plus a typed
            // dimension ending in "}InterestDeductionsSequenceDimension".
            IEnumerable<SBRContext> intDedSeqNumList = null;
            SBRContext intDedSeqNum = null;

            // section >RPIntDedSeqNum<
            intDedSeqNumList = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment is SBRSegment && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed && dd.Dimension.EndsWith("}InterestDeductionsSequenceDimension"))));

            // Replaced for each interest context so facts stay per child.
            Dictionary<string, IList<SBRElement>> intDedSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

            if (intDedSeqNumList != null && intDedSeqNumList.Count() > 0)
            {
                // Created only when at least one interest context exists.
                report.RPIntDedSeqNumContextCollection = new List<DDCTNS2019.RPIntDedSeqNumContext>();

                for (int a = 0; a < intDedSeqNumList.Count(); a++)
                {
                    intDedSeqNum = intDedSeqNumList.ElementAt(a);

                    DDCTNS2019.RPIntDedSeqNumContext intDedSeqNumCnt = new DDCTNS2019.RPIntDedSeqNumContext();
                    report.RPIntDedSeqNumContextCollection.Add(intDedSeqNumCnt);

                    intDedSeqNumCnt.Id = intDedSeqNum.Id;
                    intDedSeqNumCnt.Identifier = intDedSeqNum.EntityIdentifier;
                    intDedSeqNumCnt.IdentifierScheme = intDedSeqNum.EntityScheme;
                    intDedSeqNumCnt.Count = intDedSeqNumList.Count();
                    intDedSeqNumCnt.Exists = true;
                    intDedSeqNumCnt.OccurrenceIndex = Array.IndexOf(contextArray, intDedSeqNum) + 1;
                    intDedSeqNumCnt.LastOccurrenceIndex = Array.IndexOf(contextArray, intDedSeqNumList.Last()) + 1;

                    if (intDedSeqNumCnt.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                        intDedSeqNumCnt.IdentifierTFN = intDedSeqNumCnt.Identifier;

                    intDedSeqNumCnt.StartDate = ((SBRDurationPeriod)(intDedSeqNum.Period)).DurationStartAsDateObject;
                    intDedSeqNumCnt.EndDate = ((SBRDurationPeriod)(intDedSeqNum.Period)).DurationEndAsDateObject;

                    xmlDoc = intDedSeqNum.Segment.Segment;
                    xnm = new System.Xml.XmlNamespaceManager(xmlDoc.OwnerDocument.NameTable);
                    xnm.AddNamespace("xbrldi", @"http://xbrl.org/2006/xbrldi");
                    // The typed member whose dimension contains
                    // "InterestDeductionsSequenceDimension" gives the sequence text.
                    node = xmlDoc.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'InterestDeductionsSequenceDimension')]", xnm);
                    if (node != null)
                    {
                        intDedSeqNumCnt.InterestDeductionsSequenceDimensionValue = node.InnerText.Trim();
                    }

                    intDedSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

                    IList<SBRElement> sbrDocumentElementsList = sbrDocument.ElementsByContextId[intDedSeqNum.Id];

                    // if there is at least one element in the context...
                    if (sbrDocumentElementsList != null)
                    {
                        // retrieve the elements in that context and add their names to the element names list
                        for (int i = 0; i < sbrDocumentElementsList.Count(); i++)
                        {
                            sbrElement = sbrDocumentElementsList[i];

                            if (sbrElement == null || sbrElement.IsInTuple)
                                continue;

                            if (intDedSeqNumElementsMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                intDedSeqNumElementsMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                intDedSeqNumElementsMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() { sbrElement });
                            }
                        }
                    }

                    // DDCTNS316 copies the sequence value, and DDCTNS317 and DDCTNS318 hold the
                    // description and parsed amount.
                    intDedSeqNumCnt.DDCTNS316 = intDedSeqNumCnt.InterestDeductionsSequenceDimensionValue;

                    if (intDedSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.Interest.Description", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            intDedSeqNumCnt.DDCTNS317 = sbrElementList[0].Value;
                    }

                    if (intDedSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.Interest.Amount", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            intDedSeqNumCnt.DDCTNS318 = decimal.Parse(sbrElementList[0].Value);
                    }
                }
            }

            // The dividend deduction section matches the reporting-party dimension plus a typed
            // dimension ending in "}DividendDeductionsSequenceDimension".
            IEnumerable<SBRContext> divDedSeqNumList = null;
            SBRContext divDedSeqNum = null;

            // section >RPDivDedSeqNum<
            divDedSeqNumList = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment is SBRSegment && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed && dd.Dimension.EndsWith("}DividendDeductionsSequenceDimension"))));

            // Per-dividend-context map, rebuilt each iteration.
            Dictionary<string, IList<SBRElement>> divDedSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

            if (divDedSeqNumList != null && divDedSeqNumList.Count() > 0)
            {
                // RPDivDedSeqNumContextCollection is created only when a dividend context exists.
                report.RPDivDedSeqNumContextCollection = new List<DDCTNS2019.RPDivDedSeqNumContext>();

                for (int a = 0; a < divDedSeqNumList.Count(); a++)
                {
                    divDedSeqNum = divDedSeqNumList.ElementAt(a);

                    DDCTNS2019.RPDivDedSeqNumContext divDedSeqNumCnt = new DDCTNS2019.RPDivDedSeqNumContext();
                    report.RPDivDedSeqNumContextCollection.Add(divDedSeqNumCnt);

                    divDedSeqNumCnt.Id = divDedSeqNum.Id;
                    divDedSeqNumCnt.Identifier = divDedSeqNum.EntityIdentifier;
                    divDedSeqNumCnt.IdentifierScheme = divDedSeqNum.EntityScheme;
                    divDedSeqNumCnt.Count = divDedSeqNumList.Count();
                    divDedSeqNumCnt.Exists = true;
                    divDedSeqNumCnt.OccurrenceIndex = Array.IndexOf(contextArray, divDedSeqNum) + 1;
                    divDedSeqNumCnt.LastOccurrenceIndex = Array.IndexOf(contextArray, divDedSeqNumList.Last()) + 1;

                    if (divDedSeqNumCnt.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                        divDedSeqNumCnt.IdentifierTFN = divDedSeqNumCnt.Identifier;

                    divDedSeqNumCnt.StartDate = ((SBRDurationPeriod)(divDedSeqNum.Period)).DurationStartAsDateObject;
                    divDedSeqNumCnt.EndDate = ((SBRDurationPeriod)(divDedSeqNum.Period)).DurationEndAsDateObject;

                    xmlDoc = divDedSeqNum.Segment.Segment;
                    xnm = new System.Xml.XmlNamespaceManager(xmlDoc.OwnerDocument.NameTable);
                    xnm.AddNamespace("xbrldi", @"http://xbrl.org/2006/xbrldi");
                    // The sequence value is read from the typed member whose dimension contains
                    // "DividendDeductionsSequenceDimension".
                    node = xmlDoc.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'DividendDeductionsSequenceDimension')]", xnm);
                    if (node != null)
                    {
                        divDedSeqNumCnt.DividendDeductionsSequenceDimensionValue = node.InnerText.Trim();
                    }

                    divDedSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

                    IList<SBRElement> sbrDocumentElementsList = sbrDocument.ElementsByContextId[divDedSeqNum.Id];

                    // if there is at least one element in the context...
                    if (sbrDocumentElementsList != null)
                    {
                        // retrieve the elements in that context and add their names to the element names list
                        for (int j = 0; j < sbrDocumentElementsList.Count(); j++)
                        {
                            sbrElement = sbrDocumentElementsList[j];

                            if (sbrElement == null || sbrElement.IsInTuple)
                                continue;

                            if (divDedSeqNumElementsMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                divDedSeqNumElementsMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                divDedSeqNumElementsMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() { sbrElement });
                            }
                        }
                    }

                    // DDCTNS130 copies the dividend sequence value.
                    divDedSeqNumCnt.DDCTNS130 = divDedSeqNumCnt.DividendDeductionsSequenceDimensionValue;

                    if (divDedSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.Dividend.Description", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            divDedSeqNumCnt.DDCTNS131 = sbrElementList[0].Value;
                    }

                    // The dividend amount is decimal-parsed from the first non-nil element, so
                    // text like "-5" parses as a negative value.
                    if (divDedSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.Dividend.Amount", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            divDedSeqNumCnt.DDCTNS132 = decimal.Parse(sbrElementList[0].Value);
                    }
                }
            }

            // The other work-related section matches the reporting-party dimension plus a typed
            // dimension ending in "}OtherWorkRelatedSequenceDimension".
            IEnumerable<SBRContext> otherWorkRelatedSeqNumList = null;
            SBRContext otherWorkRelatedSeqNum = null;

            // section >RPOTHWRSeqNum<
            otherWorkRelatedSeqNumList = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment is SBRSegment && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed && dd.Dimension.EndsWith("}OtherWorkRelatedSequenceDimension"))));

            // Rebuilt per work-related context so reasons and amounts pair correctly.
            Dictionary<string, IList<SBRElement>> otherWorkRelatedSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

            if (otherWorkRelatedSeqNumList != null && otherWorkRelatedSeqNumList.Count() > 0)
            {
                // Created only when at least one such context exists.
                report.RPOTHWRSeqNumContextCollection = new List<DDCTNS2019.RPOTHWRSeqNumContext>();

                for (int a = 0; a < otherWorkRelatedSeqNumList.Count(); a++)
                {
                    otherWorkRelatedSeqNum = otherWorkRelatedSeqNumList.ElementAt(a);

                    DDCTNS2019.RPOTHWRSeqNumContext otherWorkRelCnt = new DDCTNS2019.RPOTHWRSeqNumContext();
                    report.RPOTHWRSeqNumContextCollection.Add(otherWorkRelCnt);

                    otherWorkRelCnt.Id = otherWorkRelatedSeqNum.Id;
                    otherWorkRelCnt.Identifier = otherWorkRelatedSeqNum.EntityIdentifier;
                    otherWorkRelCnt.IdentifierScheme = otherWorkRelatedSeqNum.EntityScheme;
                    otherWorkRelCnt.Count = otherWorkRelatedSeqNumList.Count();
                    otherWorkRelCnt.Exists = true;
                    otherWorkRelCnt.OccurrenceIndex = Array.IndexOf(contextArray, otherWorkRelatedSeqNum) + 1;
                    otherWorkRelCnt.LastOccurrenceIndex = Array.IndexOf(contextArray, otherWorkRelatedSeqNumList.Last()) + 1;

                    if (otherWorkRelCnt.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                        otherWorkRelCnt.IdentifierTFN = otherWorkRelCnt.Identifier;

                    otherWorkRelCnt.StartDate = ((SBRDurationPeriod)(otherWorkRelatedSeqNum.Period)).DurationStartAsDateObject;
                    otherWorkRelCnt.EndDate = ((SBRDurationPeriod)(otherWorkRelatedSeqNum.Period)).DurationEndAsDateObject;

                    xmlDoc = otherWorkRelatedSeqNum.Segment.Segment;
                    xnm = new System.Xml.XmlNamespaceManager(xmlDoc.OwnerDocument.NameTable);
                    xnm.AddNamespace("xbrldi", @"http://xbrl.org/2006/xbrldi");
                    // The substring "OtherWorkRelatedSequenceDimension" selects the typed member
                    // whose trimmed text is stored.
                    node = xmlDoc.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'OtherWorkRelatedSequenceDimension')]", xnm);
                    if (node != null)
                    {
                        otherWorkRelCnt.OtherWorkRelatedSequenceDimensionValue = node.InnerText.Trim();
                    }

                    otherWorkRelatedSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

                    IList<SBRElement> sbrDocumentElementsList = sbrDocument.ElementsByContextId[otherWorkRelatedSeqNum.Id];

                    // if there is at least one element in the context...
                    if (sbrDocumentElementsList != null)
                    {
                        // retrieve the elements in that context and add their names to the element names list
                        for (int k = 0; k < sbrDocumentElementsList.Count(); k++)
                        {
                            sbrElement = sbrDocumentElementsList[k];

                            if (sbrElement == null || sbrElement.IsInTuple)
                                continue;

                            if (otherWorkRelatedSeqNumElementsMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                otherWorkRelatedSeqNumElementsMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                otherWorkRelatedSeqNumElementsMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() { sbrElement });
                            }
                        }
                    }

                    // DDCTNS313 mirrors the sequence value.
                    otherWorkRelCnt.DDCTNS313 = otherWorkRelCnt.OtherWorkRelatedSequenceDimensionValue;

                    if (otherWorkRelatedSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.WorkRelatedReasonOther.Description", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            otherWorkRelCnt.DDCTNS314 = sbrElementList[0].Value;
                    }

                    // The amount is decimal-parsed, while the reason above stays raw text.
                    if (otherWorkRelatedSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.WorkRelatedOther.Amount", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            otherWorkRelCnt.DDCTNS315 = decimal.Parse(sbrElementList[0].Value);
                    }
                }
            }

            // The clothing section matches the reporting-party dimension plus a typed dimension
            // ending in "}ClothingSequenceDimension".
            IEnumerable<SBRContext> clothingSeqNumList = null;
            SBRContext clothingSeqNum = null;

            // section >RPClthngSeqNum<
            clothingSeqNumList = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment is SBRSegment && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed && dd.Dimension.EndsWith("}ClothingSequenceDimension"))));

            // A fresh map for each clothing context.
            Dictionary<string, IList<SBRElement>> clothingSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

            if (clothingSeqNumList != null && clothingSeqNumList.Count() > 0)
            {
                // RPClthngSeqNumContextCollection is created only when a clothing context exists.
                report.RPClthngSeqNumContextCollection = new List<DDCTNS2019.RPClthngSeqNumContext>();

                for (int a = 0; a < clothingSeqNumList.Count(); a++)
                {
                    clothingSeqNum = clothingSeqNumList.ElementAt(a);

                    DDCTNS2019.RPClthngSeqNumContext clthngSeqNumCnt = new DDCTNS2019.RPClthngSeqNumContext();
                    report.RPClthngSeqNumContextCollection.Add(clthngSeqNumCnt);

                    clthngSeqNumCnt.Id = clothingSeqNum.Id;
                    clthngSeqNumCnt.Identifier = clothingSeqNum.EntityIdentifier;
                    clthngSeqNumCnt.IdentifierScheme = clothingSeqNum.EntityScheme;
                    clthngSeqNumCnt.Count = clothingSeqNumList.Count();
                    clthngSeqNumCnt.Exists = true;
                    clthngSeqNumCnt.OccurrenceIndex = Array.IndexOf(contextArray, clothingSeqNum) + 1;
                    clthngSeqNumCnt.LastOccurrenceIndex = Array.IndexOf(contextArray, clothingSeqNumList.Last()) + 1;

                    if (clthngSeqNumCnt.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                        clthngSeqNumCnt.IdentifierTFN = clthngSeqNumCnt.Identifier;

                    clthngSeqNumCnt.StartDate = ((SBRDurationPeriod)(clothingSeqNum.Period)).DurationStartAsDateObject;
                    clthngSeqNumCnt.EndDate = ((SBRDurationPeriod)(clothingSeqNum.Period)).DurationEndAsDateObject;

                    xmlDoc = clothingSeqNum.Segment.Segment;
                    xnm = new System.Xml.XmlNamespaceManager(xmlDoc.OwnerDocument.NameTable);
                    xnm.AddNamespace("xbrldi", @"http://xbrl.org/2006/xbrldi");
                    // The typed member whose dimension contains "ClothingSequenceDimension"
                    // supplies the sequence text.
                    node = xmlDoc.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'ClothingSequenceDimension')]", xnm);
                    if (node != null)
                    {
                        clthngSeqNumCnt.ClothingSequenceDimensionValue = node.InnerText.Trim();
                    }

                    clothingSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

                    IList<SBRElement> sbrDocumentElementsList = sbrDocument.ElementsByContextId[clothingSeqNum.Id];

                    // if there is at least one element in the context...
                    if (sbrDocumentElementsList != null)
                    {
                        // retrieve the elements in that context and add their names to the element names list
                        for (int l = 0; l < sbrDocumentElementsList.Count(); l++)
                        {
                            sbrElement = sbrDocumentElementsList[l];

                            if (sbrElement == null || sbrElement.IsInTuple)
                                continue;

                            if (clothingSeqNumElementsMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                clothingSeqNumElementsMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                clothingSeqNumElementsMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() { sbrElement });
                            }
                        }
                    }

                    // DDCTNS414 copies the clothing sequence value.
                    clthngSeqNumCnt.DDCTNS414 = clthngSeqNumCnt.ClothingSequenceDimensionValue;

                    // The clothing type code is stored as raw text with no lookup against allowed
                    // codes.
                    if (clothingSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.ClothingType.Code", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            clthngSeqNumCnt.DDCTNS415 = sbrElementList[0].Value;
                    }

                    if (clothingSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.Clothing.Amount", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            clthngSeqNumCnt.DDCTNS416 = decimal.Parse(sbrElementList[0].Value);
                    }
                }
            }

            // The other deductions section matches the reporting-party dimension plus a typed
            // dimension ending in "}OtherDeductionsSequenceDimension".
            IEnumerable<SBRContext> otherDedSeqNumList = null;
            SBRContext otherDedSeqNum = null;

            // section >RPOthDedSeqNum<
            otherDedSeqNumList = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment is SBRSegment && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed && dd.Dimension.EndsWith("}OtherDeductionsSequenceDimension"))));

            // Per-context map for other deductions, replaced inside the loop.
            Dictionary<string, IList<SBRElement>> otherDedSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

            if (otherDedSeqNumList != null && otherDedSeqNumList.Count() > 0)
            {
                // Created only when at least one other-deductions context exists.
                report.RPOthDedSeqNumContextCollection = new List<DDCTNS2019.RPOthDedSeqNumContext>();

                for (int a = 0; a < otherDedSeqNumList.Count(); a++)
                {
                    otherDedSeqNum = otherDedSeqNumList.ElementAt(a);

                    DDCTNS2019.RPOthDedSeqNumContext otherDedSeqNumCnt = new DDCTNS2019.RPOthDedSeqNumContext();
                    report.RPOthDedSeqNumContextCollection.Add(otherDedSeqNumCnt);

                    otherDedSeqNumCnt.Id = otherDedSeqNum.Id;
                    otherDedSeqNumCnt.Identifier = otherDedSeqNum.EntityIdentifier;
                    otherDedSeqNumCnt.IdentifierScheme = otherDedSeqNum.EntityScheme;
                    otherDedSeqNumCnt.Count = otherDedSeqNumList.Count();
                    otherDedSeqNumCnt.Exists = true;
                    otherDedSeqNumCnt.OccurrenceIndex = Array.IndexOf(contextArray, otherDedSeqNum) + 1;
                    otherDedSeqNumCnt.LastOccurrenceIndex = Array.IndexOf(contextArray, otherDedSeqNumList.Last()) + 1;

                    if (otherDedSeqNumCnt.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                        otherDedSeqNumCnt.IdentifierTFN = otherDedSeqNumCnt.Identifier;

                    otherDedSeqNumCnt.StartDate = ((SBRDurationPeriod)(otherDedSeqNum.Period)).DurationStartAsDateObject;
                    otherDedSeqNumCnt.EndDate = ((SBRDurationPeriod)(otherDedSeqNum.Period)).DurationEndAsDateObject;

                    xmlDoc = otherDedSeqNum.Segment.Segment;
                    xnm = new System.Xml.XmlNamespaceManager(xmlDoc.OwnerDocument.NameTable);
                    xnm.AddNamespace("xbrldi", @"http://xbrl.org/2006/xbrldi");
                    // The trimmed text of the typed member matching
                    // "OtherDeductionsSequenceDimension" becomes the sequence value.
                    node = xmlDoc.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'OtherDeductionsSequenceDimension')]", xnm);
                    if (node != null)
                    {
                        otherDedSeqNumCnt.OtherDeductionsSequenceDimensionValue = node.InnerText.Trim();
                    }

                    otherDedSeqNumElementsMap = new Dictionary<string, IList<SBRElement>>();

                    IList<SBRElement> sbrDocumentElementsList = sbrDocument.ElementsByContextId[otherDedSeqNum.Id];

                    // if there is at least one element in the context...
                    if (sbrDocumentElementsList != null)
                    {
                        // retrieve the elements in that context and add their names to the element names list
                        for (int m = 0; m < sbrDocumentElementsList.Count(); m++)
                        {
                            sbrElement = sbrDocumentElementsList[m];

                            if (sbrElement == null || sbrElement.IsInTuple)
                                continue;

                            if (otherDedSeqNumElementsMap.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                            {
                                otherDedSeqNumElementsMap["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            }
                            else
                            {
                                otherDedSeqNumElementsMap.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() { sbrElement });
                            }
                        }
                    }

                    // DDCTNS135 mirrors the sequence value.
                    otherDedSeqNumCnt.DDCTNS135 = otherDedSeqNumCnt.OtherDeductionsSequenceDimensionValue;

                    if (otherDedSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}Expense.DeductibleOther.Code", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            otherDedSeqNumCnt.DDCTNS136 = sbrElementList[0].Value;
                    }

                    // DDCTNS138 is read before DDCTNS137. Each lookup is independent, so read
                    // order does not change the result unless a parse throws first.
                    if (otherDedSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}Expense.DeductibleOther.Amount", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            otherDedSeqNumCnt.DDCTNS138 = decimal.Parse(sbrElementList[0].Value);
                    }

                    if (otherDedSeqNumElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}Expense.DeductibleOther.Text", out sbrElementList))
                    {
                        if (!/* IsNil */ sbrElementList[0].IsNil)
                            otherDedSeqNumCnt.DDCTNS137 = sbrElementList[0].Value;
                    }
                }
            }


            // The report is returned with whatever each section found. Unmatched contexts leave
            // their collections and fields as constructed, and errors holds only what the
            // validation hook added.
            return report;
        }
    }
}
