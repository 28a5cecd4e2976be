/*
 * Reads an SBR XBRL document into a new RDTIS2018 object by sorting the document's contexts on
 * their explicit dimension members and copying element values into numbered fields. Consume runs
 * one LINQ filter over the context array for each section (RP, GM, RPCTAUS, RPCTFOR, RPYPrevious).
 * For each section it records identity and period data from the matching contexts, groups their
 * elements by "{namespace}name", and reads the first non-nil value of each expected element,
 * parsing it as text, Boolean or decimal. An optional validation hook runs first and shares the
 * errors list that Consume hands back. Static helpers convert strings and build element paths.
 */
[assembly: System.Reflection.AssemblyVersionAttribute("2.0.22.0")]
namespace Pribeza.EN.IntegrationServices.CodeGenerationRDTIS
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Au.Gov.Sbr.Xbrl.Document;
    using Au.Gov.Sbr.Xbrl.Metadata;
    using DataContracts;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Has no instance fields, so the only state is the result object and errors list that Consume
    /// creates on every call. One instance can therefore be reused across documents, and a derived
    /// class can add checks through ValidateUnsupportedRules.
    /// </summary>
    public class RDTIS2018Consumer
    {
        private static Regex StripWhitespace = new Regex(@"\s*");

        #region Additional converters defined

        #region Private converters from String to "" Types

        /// <summary>
        /// Maps "0" and "1" to false and true before trying Boolean.TryParse, because TryParse
        /// accepts only the words true and false (in any case) and would reject the numeric forms
        /// that xs:boolean allows. For example, " 1 " trims to "1", Convert.ToInt32 gives 1 and the
        /// result is true. "False" gives false, and "yes" gives null.
        /// </summary>
        private static Boolean? ToBoolean(String str)
        {
            Boolean result;
            // Null is turned into an empty string so that Trim cannot throw. Trimming lets padded
            // input such as " 0" reach the numeric branch.
            var value = (str ?? "").Trim();
            // Only these exact single characters take the numeric path. "01" or "2" fall through
            // to TryParse, which fails, so they return null instead of throwing.
            if (value == "0" || value == "1")
                return Convert.ToBoolean(Convert.ToInt32(value));

            if (Boolean.TryParse(value, out result))
                return result;

            // Null means the text could not be read as a boolean, which keeps it distinct from a
            // real false in the caller's nullable field.
            return null;
        }

        #endregion Private converters from String to "" Types

        #region Private getters to ensure the default values (if any) are returned when the processed value is null

        /// <summary>
        /// A missing value becomes an empty string. Otherwise Boolean.ToString returns "True" or
        /// "False" with a capital letter, not the lower-case XBRL forms.
        /// </summary>
        private static String GetValueOrEmpty(Boolean? val)
        {
            if (val == null)
                return String.Empty;

            return val.ToString();
        }

        /// <summary>
        /// Handles DateTime the same way. ToString without a format uses the current thread
        /// culture, so the text for one value can differ between machines.
        /// </summary>
        private static String GetValueOrEmpty(DateTime? val)
        {
            if (val == null)
                return String.Empty;

            return val.ToString();
        }

        #endregion Private getters to ensure the default values (if any) are returned when the processed value is null

        #endregion Additional converters defined

        /// <summary>
        /// Builds an XPath-style location from the document root down through any enclosing tuples.
        /// Each element adds "/prefix:name". The recursion through ParentTuple passes
        /// addOccurrenceIndex as true, so only ancestors carry a one-based index. Example: element
        /// rdt:A sits in tuple rdt:T, whose OccurrenceIndex is 1 and which is not itself in a
        /// tuple. The result is "/xbrli:xbrl/rdt:T[2]/rdt:A".
        /// </summary>
        private static String DeriveSbrElementLocation(SBRElement sbrElement, Boolean addOccurrenceIndex = false)
        {
            // A null element yields the bare root path, so a null argument still produces a usable
            // location.
            if (sbrElement == null)
                return "/xbrli:xbrl";

            // Converts the zero-based OccurrenceIndex to the one-based position that XPath
            // predicates use, so 0 becomes [1].
            Int32 itemOccurrenceIndex = sbrElement.OccurrenceIndex + 1;

            String result;
            if (addOccurrenceIndex)
                result = @"/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + itemOccurrenceIndex + "]";
            else
                result = @"/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;

            // A tuple member puts its parent's path, with index, in front of its own step. A
            // top-level element hangs directly under the root, which is what ends the recursion.
            if (sbrElement.IsInTuple)
                result = DeriveSbrElementLocation(sbrElement.ParentTuple, true) + result;
            else
                result = @"/xbrli:xbrl" + result;

            return result;
        }

        /// <summary>
        /// A missing Int32 fails the match instead of being tested as text. Otherwise the number is
        /// tested in its decimal form, so 42 is matched as "42" against the pattern.
        /// </summary>
        private static Boolean IsMatch(Int32? field, String expression, RegexOptions options = RegexOptions.None)
        {
            if (!field.HasValue)
                return false;

            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        /// <summary>
        /// A null string returns false rather than reaching Regex.IsMatch, which throws
        /// ArgumentNullException on null input.
        /// </summary>
        private static Boolean IsMatch(String field, String expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
                return false;

            return Regex.IsMatch(field, expression, options);
        }

        /// <summary>
        /// Uses DateTime.TryParse, which depends on the current culture. Null, empty or non-date
        /// text yields DateTime.MinValue instead of an exception, so callers must treat MinValue as
        /// meaning no date.
        /// </summary>
        public DateTime AsDate(string dateAsString)
        {
            DateTime result = DateTime.MinValue;
            DateTime dateTimeValue;
            if (DateTime.TryParse(dateAsString, out dateTimeValue))
                result = dateTimeValue;

            return result;
        }

        /// <summary>
        /// Runs without validation and discards the errors list. That list stays empty here,
        /// because only ValidateUnsupportedRules adds to it and it is skipped when validationMode
        /// is false.
        /// </summary>
        public RDTIS2018 Consume(SBRDocument sbrDocument)
        {
            List<ProcessMessageDocument> errors;

            return this.Consume(sbrDocument, false, out errors);
        }

        /// <summary>
        /// Empty extension point that derived classes can override. It is called only in validation
        /// mode and before any values are read. It receives the same errors list that Consume
        /// returns, so an override reports problems by appending to that list.
        /// </summary>
        protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<String, SBRElement> populatedReportElementsMap, SBRContext[] contextArray, List<ProcessMessageDocument> errors)
        {
        }

        /// <summary>
        /// Fills the result one section at a time, each section with its own filter and field set.
        /// Errors come only from the validation hook; a null sbrDocument or non-numeric monetary
        /// text throws out of the method instead of adding an error.
        /// </summary>
        public RDTIS2018 Consume(SBRDocument sbrDocument, Boolean validationMode, out List<ProcessMessageDocument> errors)
        {
            // Starts empty. A section with no matching context leaves its fields at their
            // defaults, including its Exists flag, which is how callers tell an absent section
            // from a present one.
            RDTIS2018 results = new RDTIS2018();
            errors = new List<ProcessMessageDocument>();

            // Snapshot of the contexts in the map's enumeration order. Every OccurrenceIndex and
            // LastOccurrenceIndex below is a one-based position in this array, so those numbers
            // depend on that order.
            SBRContext[] contextArray = sbrDocument.ContextsMap.Values.ToArray();
            // A null map is replaced by an empty one so that the validation hook and the GM lookup
            // can call TryGetValue without checking for null.
            IDictionary<String, SBRElement> populatedReportElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<String, SBRElement>();

            if (validationMode)
            {
                // Runs before extraction, so it sees only the raw document and none of the values
                // Consume fills in afterwards.
                this.ValidateUnsupportedRules(sbrDocument, populatedReportElementsMap, contextArray, errors);
            }

            // Scratch variables shared by every section. Each section assigns them before reading
            // them, so no value carries meaning from one section into the next.
            SBRElement sbrElement = null;
            IList<SBRElement> elementItems = null;

            // Holds a deferred Where query rather than a list. Each Count, First, Last and
            // ElementAt call below runs the filter over contextArray again.
            IEnumerable<SBRContext> contextArrayFiltered = null;
            SBRContext context = null;

            /* Flags how many data entries were populated for each reporting element
             * (e.g. "rdt_RD_Report_Amendment" with value set to True and "rdt_RD_Contractor_Innovation_Registration_No" with value set to "IRN-12345").
             * Contains SBRElement objects.
             */
            Dictionary<String, IList<SBRElement>> elementValuesAdded;

            #region RP
            // Filter on:
            // type(dimension) = Explicit; unqualifiedDimension = rdt_RD_Report_Party_Type_Dimension; unqualifiedDomain = rdt_RD_Report_Party
            contextArrayFiltered = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1
                                   && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")));

            // The query above keeps duration contexts whose segment has exactly one dimension: an
            // explicit ReportPartyTypeDimension with the ReportingParty domain. The DimensionType
            // test comes before the cast to SBRExplicitDimensionDomain, and && short-circuits, so
            // typed dimensions are never cast. Names are matched by their "}Local" suffix,
            // ignoring the namespace: "{x}ReportingParty" passes, but "{x}NotReportingParty" fails
            // because the brace must come right before the name. Requiring exactly one dimension
            // keeps the two-dimension contexts of the later sections out of RP.
            elementValuesAdded = new Dictionary<String, IList<SBRElement>>();

            // The section is skipped entirely when nothing matches, so none of the RP fields or
            // RPExists are set.
            if (contextArrayFiltered != null && contextArrayFiltered.Count() > 0)
            {
                // Only the first matching context supplies the Id, entity identifier, scheme and
                // dates. Later matches contribute element values and show up only in the count and
                // the last index.
                context = contextArrayFiltered.First();
                results.RPId = context.Id;
                results.RPIdentifier = context.EntityIdentifier;
                results.RPIdentifierScheme = context.EntityScheme;
                // Number of matching contexts. The filter is evaluated again to get it.
                results.RPCount = contextArrayFiltered.Count();
                results.RPExists = true;
                // Example: if the matches sit at array positions 2 and 5, OccurrenceIndex is 3,
                // LastOccurrenceIndex is 6 and RPCount is 2.
                results.RPOccurrenceIndex = Array.IndexOf(contextArray, context) + 1;
                results.RPLastOccurrenceIndex = Array.IndexOf(contextArray, contextArrayFiltered.Last()) + 1;
                
                // The identifier is copied to the TFN field only when the scheme equals this exact
                // string. String == is ordinal and case-sensitive, so any other spelling leaves
                // the field unset.
                if (results.RPIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    results.RPIdentifierTFN = results.RPIdentifier;

                // The filter admits only Duration periods, and this cast to SBRDurationPeriod
                // relies on that. Dropping the period check from the filter could make the cast
                // fail.
                results.RPStartDate = ((SBRDurationPeriod)context.Period).DurationStartAsDateObject;
                results.RPEndDate = ((SBRDurationPeriod)context.Period).DurationEndAsDateObject;
                
                // Created once, outside the context loop, so the elements of all RP contexts pile
                // into one map. Each list keeps insertion order, so [0] holds the fact from the
                // earliest context that carries the element, and later contexts cannot replace it.
                elementValuesAdded = new Dictionary<String, IList<SBRElement>>();

                // The bound is computed once. The reads after the grouping loop run on every pass,
                // so with the accumulating map they assign the same first values again.
                for (Int32 contextIndex = 0, filteredContextCount = contextArrayFiltered.Count(); contextIndex < filteredContextCount; contextIndex++)
                {
                    // ElementAt runs the deferred filter again to reach position contextIndex.
                    context = contextArrayFiltered.ElementAt(contextIndex);
                    // Include only elements that are populated/in context.
                    IList<SBRElement> allElementsInContext = sbrDocument.ElementsByContextId[context.Id];
                    // A null list means the context has no elements. The reads below still run on
                    // this pass, against whatever earlier contexts added.
                    if (allElementsInContext != null)
                    {
                        for (Int32 elIndex = 0, allElementsInContextCount = allElementsInContext.Count(); elIndex < allElementsInContextCount; elIndex++)
                        {
                            // The map key is "{namespace}name", which matches the literal keys in
                            // the reads below. A repeated fact of one element is appended to its
                            // list.
                            sbrElement = allElementsInContext[elIndex];
                            // Null entries are skipped. Tuple members are skipped too, so only
                            // facts directly under the root can fill RP fields.
                            if (sbrElement == null || sbrElement.IsInTuple)
                                continue;

                            // Each read takes only elementItems[0]: a nil first fact leaves the
                            // field unassigned even if a later duplicate has a value. Boolean
                            // fields go through ToBoolean, which gives null on unreadable text.
                            // Monetary fields use decimal.Parse with the current culture, which
                            // throws FormatException on non-numeric text and ends Consume. One
                            // element name can fill different fields depending on the section:
                            // AllocatedTotal.Amount fills RDTIS24 here, RDTIS22 under RPCTAUS and
                            // RDTIS23 under RPCTFOR.
                            if (elementValuesAdded.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                                elementValuesAdded["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            else
                                elementValuesAdded.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() {sbrElement});
                        }
                    }

                    // rdt_RD_Report_Amendment, nonnillable=false, type="Boolean", dt ""
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Report.Amendment.Indicator", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_Report_Amendment] */ { results.RDTIS1 = RDTIS2018Consumer.ToBoolean(elementItems[0].Value); }
                    // rdt_RD_Contractor_Innovation_Registration_No, nonnillable=false, type="stringItemType", dt ""
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Identifiers.InnovationRegistrationNumber.Identifier", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_Contractor_Innovation_Registration_No] */ { results.RDTIS2 = elementItems[0].Value; }
                    // rdt_RD_RDAccountingExpenditure, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.ResearchAndDevelopmentAccountingExpenditureAddBack.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_RDAccountingExpenditure] */ { results.RDTIS3 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_TotalRDExpenditure_Reg, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.AllocatedTotal.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_TotalRDExpenditure_Reg] */ { results.RDTIS24 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_RevenueFeedstock, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Income.ResearchAndDevelopment.FeedstockRevenueTotal.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_RevenueFeedstock] */ { results.RDTIS25 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_Feedstock, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.FeedstockInput.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_Feedstock] */ { results.RDTIS26 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_NetFeedstock, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Income.ResearchAndDevelopment.FeedstockNet.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_NetFeedstock] */ { results.RDTIS27 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_GovernmentGrantsRecoupments, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}ResearchAndDevelopment.GovernmentGrantsAndRecoupments.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_GovernmentGrantsRecoupments] */ { results.RDTIS28 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_RecoupmentRelated, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.RecoupmentRelated.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_RecoupmentRelated] */ { results.RDTIS29 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_GrantRelated, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.GrantRelated.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_GrantRelated] */ { results.RDTIS30 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_Reportable, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ResearchAndDevelopment.GovernmentGrantsRecoupmentsClawback.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_Reportable] */ { results.RDTIS31 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_AssociatesUnpaid, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.AssociatesUnpaid.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_AssociatesUnpaid] */ { results.RDTIS32 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_AssociatesClaimed, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.AssociatesClaimed.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_AssociatesClaimed] */ { results.RDTIS33 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_AssociatesNotClaimed, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.AssociatesNotClaimed.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_AssociatesNotClaimed] */ { results.RDTIS34 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_AssociatesCarriedForward, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.AssociatesCarriedForward.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_AssociatesCarriedForward] */ { results.RDTIS35 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_ExemptEntity_Ownership_Ind, nonnillable=false, type="Boolean", dt ""
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ExemptEntityOwnership.Indicator", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_ExemptEntity_Ownership_Ind] */ { results.RDTIS36 = RDTIS2018Consumer.ToBoolean(elementItems[0].Value); }
                    // rdt_RD_AggregatedTurnoverThreshold, nonnillable=false, type="Boolean", dt ""
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.AggregatedTurnoverAtOrAboveThreshold.Indicator", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_AggregatedTurnoverThreshold] */ { results.RDTIS37 = RDTIS2018Consumer.ToBoolean(elementItems[0].Value); }
                    // rdt_RD_TaxOffsetEntityTurnover, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ResearchAndDevelopment.TaxOffsetEntityTurnover.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_TaxOffsetEntityTurnover] */ { results.RDTIS38 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_TaxOffsetAdditionalEntitiesTurnover, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ResearchAndDevelopment.TaxOffsetAdditionalEntitiesTurnover.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_TaxOffsetAdditionalEntitiesTurnover] */ { results.RDTIS52 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_TaxOffsetTurnoverExclusion, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ResearchAndDevelopment.TaxOffsetTurnoverExclusion.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_TaxOffsetTurnoverExclusion] */ { results.RDTIS43 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_TaxOffsetTurnoverTotal, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ResearchAndDevelopment.TaxOffsetTurnoverTotal.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_TaxOffsetTurnoverTotal] */ { results.RDTIS44 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_TaxOffsetNotionalRefundable, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ResearchAndDevelopment.TaxOffsetNotionalRefundable.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_TaxOffsetNotionalRefundable] */ { results.RDTIS45 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_TaxOffsetRefundable, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ResearchAndDevelopment.TaxOffsetRefundable.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_TaxOffsetRefundable] */ { results.RDTIS46 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_TaxOffsetNotionalNonRefundable, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ResearchAndDevelopment.TaxOffsetNotionalNonRefundable.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_TaxOffsetNotionalNonRefundable] */ { results.RDTIS47 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_TaxOffsetNonRefundable, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ResearchAndDevelopment.TaxOffsetNonRefundable.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_TaxOffsetNonRefundable] */ { results.RDTIS48 = decimal.Parse(elementItems[0].Value); }
                }
            }
            #endregion RP
            #region GM
            // Filter on:
            // type(dimension) = Explicit; unqualifiedDimension = rdt_RD_Report_Party_Type_Dimension; unqualifiedDomain = rdt_RD_GroupMember
            contextArrayFiltered = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1
                                   && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}GroupMember")));

            // The GM query above is the RP query with the GroupMember domain, still requiring
            // exactly one dimension, so RP and GM contexts never overlap. This map is replaced
            // again for each context below.
            elementValuesAdded = new Dictionary<String, IList<SBRElement>>();

            // Unlike RP, every matching context becomes its own GMContext entry, so each group
            // member keeps its own identifier, period and values.
            if (contextArrayFiltered != null && contextArrayFiltered.Count() > 0)
            {
                // The collection is created only when at least one GM context exists. Otherwise it
                // stays at its default, which callers must allow for.
                results.GMContextCollection = new List<RDTIS2018.GMContext>();
                
                for (Int32 contextIndex = 0, filteredContextCount = contextArrayFiltered.Count(); contextIndex < filteredContextCount; contextIndex++)
                {
                    context = contextArrayFiltered.ElementAt(contextIndex);
                    // Each entry is added before it is filled, so the list order follows the order
                    // of contextArray.
                    RDTIS2018.GMContext GMContext = new RDTIS2018.GMContext();
                    results.GMContextCollection.Add(GMContext);
                    GMContext.Id = context.Id;
                    GMContext.Identifier = context.EntityIdentifier;
                    GMContext.IdentifierScheme = context.EntityScheme;
                    // Every entry stores the total match count and the same last index. Example:
                    // with GM contexts at positions 1 and 4, both entries have Count 2 and
                    // LastOccurrenceIndex 5, while their OccurrenceIndex values are 2 and 5.
                    GMContext.Count = contextArrayFiltered.Count();
                    GMContext.Exists = true;
                    // The one-based position of this member's own context, unlike the section-wide
                    // count and last index beside it.
                    GMContext.OccurrenceIndex = Array.IndexOf(contextArray, context) + 1;
                    GMContext.LastOccurrenceIndex = Array.IndexOf(contextArray, contextArrayFiltered.Last()) + 1;
                    
                    // Same exact-match scheme rule as RP, applied to each member on its own.
                    if (GMContext.IdentifierScheme == "http://www.pribeza.gov.au/tfn")
                            GMContext.IdentifierTFN = GMContext.Identifier;
                    
                    
                    // This cast relies on the filter's Duration check, as in RP.
                    GMContext.StartDate = ((SBRDurationPeriod)context.Period).DurationStartAsDateObject;
                    GMContext.EndDate = ((SBRDurationPeriod)context.Period).DurationEndAsDateObject;
                    
                    // A fresh map for each context, so each GMContext reads only facts reported in
                    // its own context, unlike RP, where values accumulate across contexts.
                    elementValuesAdded = new Dictionary<String, IList<SBRElement>>();

                    // Include only elements that are populated/in context.
                    IList<SBRElement> allElementsInContext = sbrDocument.ElementsByContextId[context.Id];
                    // A context without elements still gets its GMContext entry with identity and
                    // period data. Only the value fields stay unset.
                    if (allElementsInContext != null)
                    {
                        for (Int32 elIndex = 0, allElementsInContextCount = allElementsInContext.Count(); elIndex < allElementsInContextCount; elIndex++)
                        {
                            sbrElement = allElementsInContext[elIndex];
                            // Tuple members are not skipped here, so the OrganisationNameDetails
                            // child facts in this context reach the map and the block below can
                            // find them by name.
                            if (sbrElement == null)
                                continue;

                            if (elementValuesAdded.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                                elementValuesAdded["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            else
                                elementValuesAdded.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() {sbrElement});
                        }
                    }

                    #region OrganisationDetails
                    // Looks the tuple up in the document-wide map, not in this context. If any
                    // OrganisationNameDetails tuple exists, every GM context enters the block. The
                    // name fields still come from elementValuesAdded, so a member gets only the
                    // tuple children recorded under its own context.
                    if (populatedReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}OrganisationNameDetails", out sbrElement))  /* [rdt_OrganisationDetailsBlock] */
                        elementItems = sbrElement.Occurrences;
                    else
                        elementItems = null;

                    // The turnover read after this block runs whether or not the tuple exists, so
                    // a member without name details can still have RDTIS42 set.
                    if (elementItems != null)
                    {
                        // The flag and count describe the tuple occurrences in the whole document,
                        // so they are the same for every GMContext.
                        GMContext.OrganisationNameDetailsCollectionExists = true;
                        // This must stay ahead of the reads below, because their TryGetValue calls
                        // overwrite elementItems with the element lists.
                        GMContext.OrganisationNameDetailsCollectionCount = elementItems.Count();

                        var childPopulatedChildElementsMap = elementItems.ElementAt(0).PopulatedChildElementsMap ?? new Dictionary<String, SBRElement>();
                        
                        // rdt_OrganisationNameDetails_Type, nonnillable=false, type="rdt_OrganisationNameDetails_Type_Code_List", dt ""
                        if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}OrganisationNameDetails.OrganisationalNameType.Code", out elementItems) && !elementItems[0].IsNil) /* [rdt_OrganisationNameDetails_Type] */ { GMContext.RDTIS39 = elementItems[0].Value; }
                        // rdt_AttributeCurrency, nonnillable=false, type="rdt_AttributeCurrency_Code_List", dt ""
                        if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}OrganisationNameDetails.Currency.Code", out elementItems) && !elementItems[0].IsNil) /* [rdt_AttributeCurrency] */ { GMContext.RDTIS40 = elementItems[0].Value; }
                        // rdt_OrganisationNameDetails_Name, nonnillable=false, type="stringItemType", dt ""
                        if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}OrganisationNameDetails.OrganisationalName.Text", out elementItems) && !elementItems[0].IsNil) /* [rdt_OrganisationNameDetails_Name] */ { GMContext.RDTIS41 = elementItems[0].Value; }
                    }
                    #endregion
                    // rdt_RD_GMTaxOffsetEntityTurnover, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}TaxConcession.ResearchAndDevelopment.TaxOffsetEntityTurnover.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_GMTaxOffsetEntityTurnover] */ { GMContext.RDTIS42 = decimal.Parse(elementItems[0].Value); }
                }
            }
            #endregion GM
            #region RPCTAUS
            // Filter on:
            // type(dimension) = Explicit; unqualifiedDimension = rdt_RD_Report_Party_Type_Dimension; unqualifiedDomain = rdt_RD_Reporting_Party
            // type(dimension) = Explicit; unqualifiedDimension = rdt_ConcessionTypeDimension; unqualifiedDomain = rdt_ConcessionTypeAustralian
            contextArrayFiltered = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                                   && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty"))
                                   && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ConcessionTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Australian"))));

            // The RPCTAUS query above needs exactly two dimensions: ReportingParty plus a
            // ConcessionTypeDimension with the Australian domain. Both Any tests must hold, and
            // their order inside the segment does not matter. The count of two excludes RP's
            // single-dimension contexts and any context with a third dimension.
            elementValuesAdded = new Dictionary<String, IList<SBRElement>>();

            // Nothing in this section is set unless at least one context matches, so RPCTAUSExists
            // stays at its default otherwise.
            if (contextArrayFiltered != null && contextArrayFiltered.Count() > 0)
            {
                // As in RP, the first match supplies the identity and period data.
                context = contextArrayFiltered.First();
                results.RPCTAUSId = context.Id;
                results.RPCTAUSIdentifier = context.EntityIdentifier;
                results.RPCTAUSIdentifierScheme = context.EntityScheme;
                // Count of all contexts carrying both dimensions. The filter is evaluated again
                // here.
                results.RPCTAUSCount = contextArrayFiltered.Count();
                results.RPCTAUSExists = true;
                // One-based array positions of the first and last matches, computed the same way
                // as for RP.
                results.RPCTAUSOccurrenceIndex = Array.IndexOf(contextArray, context) + 1;
                results.RPCTAUSLastOccurrenceIndex = Array.IndexOf(contextArray, contextArrayFiltered.Last()) + 1;
                
                // Same exact, case-sensitive scheme test as the other sections.
                if (results.RPCTAUSIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    results.RPCTAUSIdentifierTFN = results.RPCTAUSIdentifier;

                // This cast relies on the Duration check in this section's filter.
                results.RPCTAUSStartDate = ((SBRDurationPeriod)context.Period).DurationStartAsDateObject;
                results.RPCTAUSEndDate = ((SBRDurationPeriod)context.Period).DurationEndAsDateObject;
                
                // Accumulates across this section's contexts the way RP does, so the earliest
                // context carrying an element supplies its value.
                elementValuesAdded = new Dictionary<String, IList<SBRElement>>();

                for (Int32 contextIndex = 0, filteredContextCount = contextArrayFiltered.Count(); contextIndex < filteredContextCount; contextIndex++)
                {
                    // ElementAt runs the filter again to reach the current index.
                    context = contextArrayFiltered.ElementAt(contextIndex);
                    // Include only elements that are populated/in context.
                    IList<SBRElement> allElementsInContext = sbrDocument.ElementsByContextId[context.Id];
                    // A context without elements adds nothing, and the reads fall back on what
                    // earlier matches stored.
                    if (allElementsInContext != null)
                    {
                        for (Int32 elIndex = 0, allElementsInContextCount = allElementsInContext.Count(); elIndex < allElementsInContextCount; elIndex++)
                        {
                            sbrElement = allElementsInContext[elIndex];
                            // Skips null entries and tuple members, as in RP.
                            if (sbrElement == null || sbrElement.IsInTuple)
                                continue;

                            // These reads use the same element names as RPCTFOR but write the
                            // even-numbered fields RDTIS4 through RDTIS22, while RPCTFOR writes
                            // RDTIS5 through RDTIS23. The context's concession domain alone
                            // decides which field a value lands in.
                            if (elementValuesAdded.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                                elementValuesAdded["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            else
                                elementValuesAdded.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() {sbrElement});
                        }
                    }

                    // rdt_RD_RDProviderNonAssociate, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.ContractedExpenditureResearchServiceProvider.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_RDProviderNonAssociate] */ { results.RDTIS4 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_NonRDProviderNonAssociate, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.ContractedExpenditureNonResearchServiceProvider.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_NonRDProviderNonAssociate] */ { results.RDTIS6 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_EmployeeCosts, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Remuneration.WagesAndSalaries.Salary.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_EmployeeCosts] */ { results.RDTIS8 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_OtherExpenditure, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.OtherExpenditureRegisteredResearchAgency.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_OtherExpenditure] */ { results.RDTIS10 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_Feedstock, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.Feedstock.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_Feedstock] */ { results.RDTIS12 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_Associates, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.AssociatesExpenditure.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_Associates] */ { results.RDTIS14 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_DepreciatingAssets, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.DeclineInValuePlantAndDepreciatingAssets.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_DepreciatingAssets] */ { results.RDTIS16 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_BalancingLosses, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.BalancingLosses.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_BalancingLosses] */ { results.RDTIS18 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_CooperativeResearchCentre, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.CooperativeResearchCentreContributions.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_CooperativeResearchCentre] */ { results.RDTIS20 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_TotalRDExpenditure_Aus, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.AllocatedTotal.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_TotalRDExpenditure_Aus] */ { results.RDTIS22 = decimal.Parse(elementItems[0].Value); }
                }
            }
            #endregion RPCTAUS
            #region RPCTFOR
            // Filter on:
            // type(dimension) = Explicit; unqualifiedDimension = rdt_RD_Report_Party_Type_Dimension; unqualifiedDomain = rdt_RD_Reporting_Party
            // type(dimension) = Explicit; unqualifiedDimension = rdt_ConcessionTypeDimension; unqualifiedDomain = rdt_ConcessionTypeForeign
            contextArrayFiltered = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                                   && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty"))
                                   && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ConcessionTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Foreign"))));

            // The RPCTFOR query above is the RPCTAUS query with the Foreign domain. With exactly
            // two dimensions, a context has only one concession domain, so it can match only one
            // of the two sections.
            elementValuesAdded = new Dictionary<String, IList<SBRElement>>();

            // Skipped when no Foreign context exists, which leaves the odd-numbered fields and
            // RPCTFORExists unset.
            if (contextArrayFiltered != null && contextArrayFiltered.Count() > 0)
            {
                // The first match supplies the identity and period data, as in the sections above.
                context = contextArrayFiltered.First();
                results.RPCTFORId = context.Id;
                results.RPCTFORIdentifier = context.EntityIdentifier;
                results.RPCTFORIdentifierScheme = context.EntityScheme;
                // Total number of matching contexts. The filter is evaluated again here.
                results.RPCTFORCount = contextArrayFiltered.Count();
                results.RPCTFORExists = true;
                // One-based positions in contextArray, so the values depend on the map's
                // enumeration order.
                results.RPCTFOROccurrenceIndex = Array.IndexOf(contextArray, context) + 1;
                results.RPCTFORLastOccurrenceIndex = Array.IndexOf(contextArray, contextArrayFiltered.Last()) + 1;
                
                // The TFN field is set only on an exact scheme match.
                if (results.RPCTFORIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    results.RPCTFORIdentifierTFN = results.RPCTFORIdentifier;

                // This cast relies on the Duration filter, as in the sections above.
                results.RPCTFORStartDate = ((SBRDurationPeriod)context.Period).DurationStartAsDateObject;
                results.RPCTFOREndDate = ((SBRDurationPeriod)context.Period).DurationEndAsDateObject;
                
                // Shared across this section's contexts, so the first fact found for each element
                // wins.
                elementValuesAdded = new Dictionary<String, IList<SBRElement>>();

                for (Int32 contextIndex = 0, filteredContextCount = contextArrayFiltered.Count(); contextIndex < filteredContextCount; contextIndex++)
                {
                    // ElementAt runs the deferred filter again for each index.
                    context = contextArrayFiltered.ElementAt(contextIndex);
                    // Include only elements that are populated/in context.
                    IList<SBRElement> allElementsInContext = sbrDocument.ElementsByContextId[context.Id];
                    // A context with no element list contributes nothing.
                    if (allElementsInContext != null)
                    {
                        for (Int32 elIndex = 0, allElementsInContextCount = allElementsInContext.Count(); elIndex < allElementsInContextCount; elIndex++)
                        {
                            sbrElement = allElementsInContext[elIndex];
                            // Tuple members and null entries are left out, as in the other
                            // reporting-party sections.
                            if (sbrElement == null || sbrElement.IsInTuple)
                                continue;

                            // Each value goes to the odd-numbered counterpart of the RPCTAUS field
                            // for the same element. For example, the salary amount fills RDTIS9
                            // here and RDTIS8 there.
                            if (elementValuesAdded.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                                elementValuesAdded["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            else
                                elementValuesAdded.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() {sbrElement});
                        }
                    }

                    // rdt_RD_RDProviderNonAssociate, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.ContractedExpenditureResearchServiceProvider.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_RDProviderNonAssociate] */ { results.RDTIS5 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_NonRDProviderNonAssociate, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.ContractedExpenditureNonResearchServiceProvider.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_NonRDProviderNonAssociate] */ { results.RDTIS7 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_EmployeeCosts, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Remuneration.WagesAndSalaries.Salary.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_EmployeeCosts] */ { results.RDTIS9 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_OtherExpenditure, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.OtherExpenditureRegisteredResearchAgency.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_OtherExpenditure] */ { results.RDTIS11 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_Feedstock, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.Feedstock.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_Feedstock] */ { results.RDTIS13 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_Associates, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.AssociatesExpenditure.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_Associates] */ { results.RDTIS15 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_DepreciatingAssets, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.DeclineInValuePlantAndDepreciatingAssets.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_DepreciatingAssets] */ { results.RDTIS17 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_BalancingLosses, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.BalancingLosses.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_BalancingLosses] */ { results.RDTIS19 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_CooperativeResearchCentre, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.CooperativeResearchCentreContributions.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_CooperativeResearchCentre] */ { results.RDTIS21 = decimal.Parse(elementItems[0].Value); }
                    // rdt_RD_TotalRDExpenditure_For, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.AllocatedTotal.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_TotalRDExpenditure_For] */ { results.RDTIS23 = decimal.Parse(elementItems[0].Value); }
                }
            }
            #endregion RPCTFOR
            #region RPYPrevious
            // Filter on:
            // type(dimension) = Explicit; unqualifiedDimension = rdt_RD_Report_Party_Type_Dimension; unqualifiedDomain = rdt_RD_Reporting_Party
            // type(dimension) = Explicit; unqualifiedDimension = rdt_RelativePeriodDurationDimension; unqualifiedDomain = rdt_RD_YPrevious
            contextArrayFiltered = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                                   && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty"))
                                   && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}RelativePeriodDurationDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}YPrevious"))));

            // The RPYPrevious query above needs ReportingParty plus a
            // RelativePeriodDurationDimension with the YPrevious domain, again with exactly two
            // dimensions in total.
            elementValuesAdded = new Dictionary<String, IList<SBRElement>>();

            // When nothing matches, RPYPreviousExists and RDTIS51 stay at their defaults.
            if (contextArrayFiltered != null && contextArrayFiltered.Count() > 0)
            {
                // The first match supplies the identity and period data, as elsewhere.
                context = contextArrayFiltered.First();
                results.RPYPreviousId = context.Id;
                results.RPYPreviousIdentifier = context.EntityIdentifier;
                results.RPYPreviousIdentifierScheme = context.EntityScheme;
                // Count of all matching contexts, from another run of the filter.
                results.RPYPreviousCount = contextArrayFiltered.Count();
                results.RPYPreviousExists = true;
                // Example: a single match at array position 7 gives OccurrenceIndex and
                // LastOccurrenceIndex both 8, with a count of 1.
                results.RPYPreviousOccurrenceIndex = Array.IndexOf(contextArray, context) + 1;
                results.RPYPreviousLastOccurrenceIndex = Array.IndexOf(contextArray, contextArrayFiltered.Last()) + 1;
                
                // Same exact-match scheme rule as the other sections.
                if (results.RPYPreviousIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                    results.RPYPreviousIdentifierTFN = results.RPYPreviousIdentifier;

                // This cast relies on the filter's Duration check.
                results.RPYPreviousStartDate = ((SBRDurationPeriod)context.Period).DurationStartAsDateObject;
                results.RPYPreviousEndDate = ((SBRDurationPeriod)context.Period).DurationEndAsDateObject;
                
                // Accumulates across this section's contexts, so the earliest context carrying the
                // element provides its value.
                elementValuesAdded = new Dictionary<String, IList<SBRElement>>();

                for (Int32 contextIndex = 0, filteredContextCount = contextArrayFiltered.Count(); contextIndex < filteredContextCount; contextIndex++)
                {
                    // ElementAt runs the filter again for each position.
                    context = contextArrayFiltered.ElementAt(contextIndex);
                    // Include only elements that are populated/in context.
                    IList<SBRElement> allElementsInContext = sbrDocument.ElementsByContextId[context.Id];
                    // A context without elements adds nothing to the map.
                    if (allElementsInContext != null)
                    {
                        for (Int32 elIndex = 0, allElementsInContextCount = allElementsInContext.Count(); elIndex < allElementsInContextCount; elIndex++)
                        {
                            sbrElement = allElementsInContext[elIndex];
                            // Only top-level facts are kept, as in RP.
                            if (sbrElement == null || sbrElement.IsInTuple)
                                continue;

                            // Only one element is read in this section. The same
                            // AssociatesCarriedForward element fills RDTIS35 under RP, so the
                            // context decides whether the value lands in RDTIS35 or RDTIS51.
                            if (elementValuesAdded.ContainsKey("{" + sbrElement.Namespace + "}" + sbrElement.Name))
                                elementValuesAdded["{" + sbrElement.Namespace + "}" + sbrElement.Name].Add(sbrElement);
                            else
                                elementValuesAdded.Add("{" + sbrElement.Namespace + "}" + sbrElement.Name, new List<SBRElement>() {sbrElement});
                        }
                    }

                    // rdt_RD_AssociatesCarriedForward, nonnillable=false, type="monetaryItemType", dt "{http://xbrl.org/2005/xbrldt}typedDomainRef=definition.xml#rdt_RD_Currency_Dim1"
                    if (elementValuesAdded.TryGetValue("{http://www.sbr.gov.au/pribeza/rdtis}Expense.ResearchAndDevelopment.AssociatesCarriedForward.Amount", out elementItems) && !elementItems[0].IsNil) /* [rdt_RD_AssociatesCarriedForward] */ { results.RDTIS51 = decimal.Parse(elementItems[0].Value); }
                }
            }
            #endregion RPYPrevious
            // Returned even when no context matched any section. Callers tell which sections were
            // present from the Exists flags, not from null checks on the result.
            return results;
        }
    }
}
