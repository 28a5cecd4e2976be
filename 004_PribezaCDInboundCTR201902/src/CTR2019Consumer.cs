/*
 * Reads an SBR XBRL document into a CTR2019. It first finds contexts by period type and exact set
 * of explicit dimension members, then groups the non-tuple facts of each context set by qualified
 * name. The first value of each named fact is converted to int, decimal, bool or string. The RP
 * duration contexts also filter the ITPAYGWithholdingDetails tuples, and the first DFRW and DNOABN
 * occurrences supply CTR207 and CTR208 with their occurrence positions. Each context set is
 * handled on its own, so a missing context leaves only its own fields null. Numeric text that
 * cannot be parsed throws, while an unrecognised boolean becomes null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    public class CTR2019Consumer
    {
        /// <summary>
        /// Every lookup key, in FactMap and in the document's populated-element maps, is built with
        /// this prefix, so an element in any other namespace is never found.
        /// </summary>
        private const string CtrNamespace = "{http://www.sbr.gov.au/pribeza/ctr}";

        /// <summary>
        /// Null or blank input gives null. Trimmed "0" and "1" give false and true, and anything
        /// else goes through bool.TryParse, e.g. " True " gives true and "yes" gives null.
        /// </summary>
        private static System.Nullable<bool> ToBoolean(string str)
        {
            var trimmedStr = (str ?? "").Trim();

            if (trimmedStr == "0" || trimmedStr == "1") //Catering for edge-cases where booleans are represented as "0" / "1"
                return Convert.ToBoolean(Convert.ToInt32(trimmedStr));

            bool result;
            if (bool.TryParse(trimmedStr, out result)) //Standard parse
                return result;

            return null; //Cannot be converted to boolean
        }

        /// <summary>
        /// The error list is discarded; with validation mode off it stays empty anyway.
        /// </summary>
        public CTR2019 Consume(SBRDocument sbrDocument)
        {
            List<DataContracts.ProcessMessageDocument> errors;
            return Consume(sbrDocument, false, out errors);
        }

        /// <summary>
        /// Builds a CTR2019 from the document as CTR 2018's consumer does: the RP, RP.Instant and
        /// RP.JFOREIGN contexts (first matching context of each) and the facts and tuple values that
        /// the year's cross-form rules read. CTR 2019 holds no tuple rules, so validation mode adds nothing.
        /// </summary>
        public CTR2019 Consume(SBRDocument sbrDocument, bool validationMode, out List<DataContracts.ProcessMessageDocument> errors)
        {
            CTR2019 report = new CTR2019();
            errors = new List<DataContracts.ProcessMessageDocument>();

            SBRContext[] contextArray = sbrDocument.ContextsMap.Values.ToArray();
            // A document without populated child elements gets an empty map, so TupleOccurrences
            // then finds no withholding tuples instead of failing.
            IDictionary<string, SBRElement> populatedReportElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

            #region Processing of context RP
            // RP means a duration period with exactly one explicit member. A context that also
            // carries the Foreign member fails the count check here and is picked up only by the
            // RP.JFOREIGN search.
            List<SBRContext> sbrRPContexts = FindContexts(contextArray, SBRPeriod_PeriodType.Duration, "ReportPartyTypeDimension=ReportingParty");
            if (sbrRPContexts.Count > 0)
            {
                SBRContext sbrRPContext = sbrRPContexts[0];
                report.RPId = sbrRPContext.Id;
                if (sbrRPContext.EntityScheme == "http://www.pribeza.gov.au/tfn") report.RPIdentifierTFN = sbrRPContext.EntityIdentifier;

                // FactMap merges the facts of every matching RP context, but FactValue reads only
                // the first fact of each name, so a value repeated in a later context is ignored.
                Dictionary<string, IList<SBRElement>> factMapRP = FactMap(sbrDocument, sbrRPContexts);
                //CTR2
                report.CTR2 = ToInt(FactValue(factMapRP, "Report.TargetFinancial.Year"));
                //CTR298
                report.CTR298 = ToBoolean(FactValue(factMapRP, "Report.Amendment.Indicator"));
                //CTR53
                report.CTR53 = FactValue(factMapRP, "OrganisationDetails.TaxConsolidationStatus.Code");
                //CTR370
                report.CTR370 = ToBoolean(FactValue(factMapRP, "OrganisationDetails.SignificantGlobalEntityStatus.Indicator"));
                //CTR55
                report.CTR55 = ToInt(FactValue(factMapRP, "Elections.InterposedEntityElectionStatus.Year"));
                //CTR56
                report.CTR56 = FactValue(factMapRP, "Elections.InterposedEntityElectionOrRevocation.Code");
                //CTR57
                report.CTR57 = ToDecimal(FactValue(factMapRP, "Remuneration.PaymentToForeignResidentGross.Amount"));
                //CTR58
                report.CTR58 = ToDecimal(FactValue(factMapRP, "Remuneration.ABNNotQuotedPaymentGross.Amount"));
                //CTR91
                report.CTR91 = ToDecimal(FactValue(factMapRP, "Income.CapitalGainsNet.Amount"));
                //CTR97
                report.CTR97 = ToDecimal(FactValue(factMapRP, "TaxConcession.ResearchAndDevelopment.WriteBackOfAccountingExpenditure.Amount"));
                //CTR98
                report.CTR98 = ToDecimal(FactValue(factMapRP, "Expense.FlowOnDividendDeduction.Amount"));
                //CTR113
                report.CTR113 = ToDecimal(FactValue(factMapRP, "TaxConcession.OffshoreBankingUnitAdjustment.Amount"));
                //CTR117
                report.CTR117 = ToDecimal(FactValue(factMapRP, "IncomeTax.Deduction.TaxLossesDeducted.Amount"));
                //CTR175
                report.CTR175 = ToDecimal(FactValue(factMapRP, "Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount"));
                //CTR194
                report.CTR194 = ToBoolean(FactValue(factMapRP, "InternationalDealings.RelatedPartiesTransactionsExcessAggregateValue.Indicator"));
                //CTR196
                report.CTR196 = ToBoolean(FactValue(factMapRP, "Liabilities.ThinCapitalisation.ProvisionsApplied.Indicator"));
                //CTR328
                report.CTR328 = ToDecimal(FactValue(factMapRP, "TaxConcession.ResearchAndDevelopment.TaxOffsetNonRefundable.Amount"));
                //CTR210
                report.CTR210 = ToDecimal(FactValue(factMapRP, "TaxConcession.ResearchAndDevelopment.TaxOffsetRefundable.Amount"));
                //CTR319
                report.CTR319 = ToBoolean(FactValue(factMapRP, "RegulatoryDisclosures.ReportableTaxPosition.Indicator"));
                //CTR321
                report.CTR321 = ToDecimal(FactValue(factMapRP, "IncomeTax.ResearchAndDevelopmentRecoupment.Amount"));
            }

            // This runs even without an RP context: sbrRPContexts is then empty, so FilterByCodes
            // keeps no tuple, and CTR207 and CTR208 stay null with their indices at 0.
            IList<SBRElement> withholdings = TupleOccurrences(populatedReportElementsMap, "ITPAYGWithholdingDetails");
            // A tuple is kept only when its PaymentType.Code child equals DFRW and that child's
            // context is an RP context.
            SBRElement tuple = FirstOf(FilterByCodes(withholdings, sbrRPContexts, "IncomeTax.PayAsYouGoWithholding.PaymentType.Code=DFRW"), ref report.ItpaygWithholdingDetailsCollection_DFRW_RPOccurrenceIndex);
            //CTR207
            report.CTR207 = ToDecimal(ChildValue(tuple, "IncomeTax.PayAsYouGoWithholding.TaxWithheld.Amount"));
            // The tuple variable is reused; the DFRW tuple is no longer needed once CTR207 is
            // read.
            tuple = FirstOf(FilterByCodes(withholdings, sbrRPContexts, "IncomeTax.PayAsYouGoWithholding.PaymentType.Code=DNOABN"), ref report.ItpaygWithholdingDetailsCollection_DNOABN_RPOccurrenceIndex);
            //CTR208
            report.CTR208 = ToDecimal(ChildValue(tuple, "IncomeTax.PayAsYouGoWithholding.TaxWithheld.Amount"));
            #endregion

            #region Processing of context RP.Instant
            // This is the instant-period counterpart of RP with the same single member; only
            // CTR176 is read from it.
            List<SBRContext> sbrRPInstantContexts = FindContexts(contextArray, SBRPeriod_PeriodType.Instant, "ReportPartyTypeDimension=ReportingParty");
            if (sbrRPInstantContexts.Count > 0)
            {
                Dictionary<string, IList<SBRElement>> factMapRPInstant = FactMap(sbrDocument, sbrRPInstantContexts);
                //CTR176
                report.CTR176 = ToDecimal(FactValue(factMapRPInstant, "Capital.Losses.CarriedForward.Net.Amount"));
            }
            #endregion

            #region Processing of context RP.JFOREIGN
            // Both members are required and no others are allowed, so this search and the
            // one-member RP search never match the same context.
            List<SBRContext> sbrRPJFOREIGNContexts = FindContexts(contextArray, SBRPeriod_PeriodType.Duration, "ReportPartyTypeDimension=ReportingParty", "InternationalJurisdictionDimension=Foreign");
            if (sbrRPJFOREIGNContexts.Count > 0)
            {
                report.RPJFOREIGNId = sbrRPJFOREIGNContexts[0].Id;

                Dictionary<string, IList<SBRElement>> factMapRPJFOREIGN = FactMap(sbrDocument, sbrRPJFOREIGNContexts);
                //CTR81
                report.CTR81 = ToDecimal(FactValue(factMapRPJFOREIGN, "Expense.Operating.Interest.Amount"));
                //CTR366
                report.CTR366 = ToDecimal(FactValue(factMapRPJFOREIGN, "Expense.Royalties.Amount"));
                //CTR195
                report.CTR195 = ToBoolean(FactValue(factMapRPJFOREIGN, "Income.InternationalDealings.AttributedForeignIncomeForeignTrustorControlledForeignCompanyorTransferorTrust.Indicator"));
            }
            #endregion

            return report;
        }

        /// <summary>
        /// The contexts of the period type whose segment holds exactly the given explicit members
        /// ("Dimension=Member"), in document order.
        /// </summary>
        private static List<SBRContext> FindContexts(SBRContext[] contextArray, SBRPeriod_PeriodType periodType, params string[] explicitMembers)
        {
            // Example: for "ReportPartyTypeDimension=ReportingParty", a context qualifies when its
            // segment has exactly one dimension, an explicit one whose dimension and domain QNames
            // end with "}ReportPartyTypeDimension" and "}ReportingParty". A context with an extra
            // typed dimension fails the count check, and contexts lacking a period or segment
            // never match.
            return contextArray.Where(c => c.Period != null && c.Period.PeriodType == periodType && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == explicitMembers.Length
                && explicitMembers.All(m => c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                    && dd.Dimension.EndsWith("}" + m.Split('=')[0]) && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}" + m.Split('=')[1])))).ToList();
        }

        /// <summary>
        /// The facts outside tuples of the given contexts by "{namespace}name", in document order.
        /// </summary>
        private static Dictionary<string, IList<SBRElement>> FactMap(SBRDocument sbrDocument, IEnumerable<SBRContext> contexts)
        {
            var factMap = new Dictionary<string, IList<SBRElement>>();
            foreach (SBRContext context in contexts)
            {
                IList<SBRElement> elements = sbrDocument.ElementsByContextId[context.Id];
                // A context whose element list is null contributes no facts.
                if (elements == null) continue;
                // Tuple children are left out here; they are read through the tuple's own child
                // map in ChildValue.
                foreach (SBRElement elem in elements.Where(e => e != null && !e.IsInTuple))
                {
                    // The key has the same "{namespace}name" form that FactValue builds from
                    // CtrNamespace.
                    string key = "{" + elem.Namespace + "}" + elem.Name;
                    if (!factMap.ContainsKey(key)) factMap.Add(key, new List<SBRElement>());
                    // Lists keep document order within a context, and contexts follow FindContexts
                    // order, so the list's first entry comes from the earliest matching context.
                    factMap[key].Add(elem);
                }
            }

            return factMap;
        }

        /// <summary>
        /// The value of the first fact of that name, or null when it is absent or nil.
        /// </summary>
        private static string FactValue(Dictionary<string, IList<SBRElement>> factMap, string elementName)
        {
            IList<SBRElement> elements;
            // Each list has at least one entry because FactMap creates it while adding. Only that
            // first fact is examined, so if it is nil the result is null even when a later
            // duplicate has a value.
            return factMap.TryGetValue(CtrNamespace + elementName, out elements) && !elements[0].IsNil ? elements[0].Value : null;
        }

        /// <summary>
        /// The occurrences of a tuple under the document, or null when there are none.
        /// </summary>
        private static IList<SBRElement> TupleOccurrences(IDictionary<string, SBRElement> parentMap, string tupleName)
        {
            SBRElement element;
            // The single map entry for the tuple name carries every repeat of the tuple in its
            // Occurrences list.
            return parentMap != null && parentMap.TryGetValue(CtrNamespace + tupleName, out element) ? element.Occurrences : null;
        }

        /// <summary>
        /// The tuples that hold every "Child=Value" code with the code's fact in one of the contexts.
        /// </summary>
        private static List<SBRElement> FilterByCodes(IEnumerable<SBRElement> tuples, IEnumerable<SBRContext> contexts, params string[] codes)
        {
            if (tuples == null)
            {
                // An empty list, rather than null, lets FirstOf test Count without a null check.
                return new List<SBRElement>();
            }

            // Each code splits at '=' into child name and required value, e.g.
            // "IncomeTax.PayAsYouGoWithholding.PaymentType.Code=DFRW". Children are matched on
            // Name alone, without the namespace prefix used elsewhere, and the child's Context
            // must be one of the given contexts.
            return tuples.Where(ce => ce.ChildElements != null && codes.All(code => ce.ChildElements.Any(te => te.Name == code.Split('=')[0] && te.Value == code.Split('=')[1] && contexts.Contains(te.Context)))).ToList();
        }

        /// <summary>
        /// Records the collection's 1-based first occurrence, and returns its first tuple (null,
        /// with nothing recorded, when the collection is empty).
        /// </summary>
        private static SBRElement FirstOf(List<SBRElement> tuples, ref int occurrenceIndex)
        {
            if (tuples.Count == 0)
            {
                // The occurrence index is left untouched, so it keeps its default 0.
                return null;
            }

            // The stored position is 1-based, e.g. a tuple with OccurrenceIndex 2 records 3.
            occurrenceIndex = tuples[0].OccurrenceIndex + 1;
            return tuples[0];
        }

        /// <summary>
        /// The value of a tuple's child, or null when the tuple or the child is absent or the child is nil.
        /// </summary>
        private static string ChildValue(SBRElement tuple, string elementName)
        {
            SBRElement element;
            // A missing tuple, a missing child and a nil child all give null, which the callers'
            // ToDecimal passes through as null.
            return tuple != null && tuple.PopulatedChildElementsMap.TryGetValue(CtrNamespace + elementName, out element) && !element.IsNil ? element.Value : null;
        }

        private static int? ToInt(string value)
        {
            // This parses trimmed text with the invariant culture; text such as "2019.0" throws
            // FormatException and out-of-range digits throw OverflowException instead of returning
            // null.
            return value == null ? (int?)null : int.Parse(value.Trim(), CultureInfo.InvariantCulture);
        }

        private static decimal? ToDecimal(string value)
        {
            // NumberStyles.Float allows a sign, decimal point and exponent but no thousands
            // separator, so "1.5E3" gives 1500 and "1,500" throws.
            return value == null ? (decimal?)null : decimal.Parse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
