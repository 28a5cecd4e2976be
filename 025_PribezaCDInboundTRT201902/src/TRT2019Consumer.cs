/*
 * Reads a TRT 2019 instance into TRT2019. It selects reporting-party context groups by their exact
 * explicit dimension members and records the first context id of several of them. For each group
 * it builds a map holding the first non-tuple fact of each element name. Each labelled field is
 * then read from its group's map and parsed as an int, a decimal or an XBRL boolean. As a result,
 * one element can feed different fields depending on the jurisdiction, production or country
 * dimension of its context. No tuple is read and no message is produced.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
    public class TRT2019Consumer
    {
        /// <summary>
        /// Keys have the form "{namespace}name", so Text puts this braced prefix before each bare
        /// element name.
        /// </summary>
        private const string Tns = "{http://www.sbr.gov.au/pribeza/trt}";

        public TRT2019 Consume(SBRDocument sbrDocument)
        {
            List<ProcessMessageDocument> processDocuments;
            // This overload runs without validation and discards the message list.
            return Consume(sbrDocument, false, out processDocuments);
        }

        /// <summary>
        /// Reads a TRT 2019 instance into the report, as TRT 2021's consumer reads its year. Contexts
        /// are chosen by their explicit dimensions; each label is the first non-nil fact of its
        /// element in its context group. The year holds no tuple checks, so validation mode adds
        /// nothing.
        /// </summary>
        public TRT2019 Consume(SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
        {
            var result = new TRT2019();
            // Nothing in this method adds to the list, so callers always get it empty.
            errors = new List<ProcessMessageDocument>();
            var contexts = sbrDocument.ContextsMap.Values.ToArray();

            const string RP = "ReportPartyTypeDimension}ReportingParty";
            const string JAUS = "InternationalJurisdictionDimension}Australian";
            const string JFOREIGN = "InternationalJurisdictionDimension}Foreign";
            var sbrRPContexts = SelectContexts(contexts, RP);
            var sbrRPJAUSContexts = SelectContexts(contexts, RP, JAUS);
            // Because matching is exact, these three-member contexts never fall into the
            // two-member JAUS group, so primary and non-primary facts stay apart from jaus facts.
            var sbrRPJAUSPrimContexts = SelectContexts(contexts, RP, JAUS, "IndustryProductionTypeDimension}PrimaryProduction");
            var sbrRPJAUSNonPrimContexts = SelectContexts(contexts, RP, JAUS, "IndustryProductionTypeDimension}NonPrimaryProduction");
            var sbrRPJFOREIGNContexts = SelectContexts(contexts, RP, JFOREIGN);
            var sbrRPJFOREIGNCFCLCContexts = SelectContexts(contexts, RP, JFOREIGN, "CountryOfResidencyCFCClassificationDimension}ListedCountry");
            var sbrRPJFOREIGNCFCUCContexts = SelectContexts(contexts, RP, JFOREIGN, "CountryOfResidencyCFCClassificationDimension}UnlistedCountry");
            var sbrRPTOFAContexts = SelectContexts(contexts, RP, "FinancialArrangementTypeDimension}TOFA");

            // The TFN is taken only from the first RP context, and only when that context uses the
            // tfn scheme.
            if (sbrRPContexts.Count > 0 && sbrRPContexts[0].EntityScheme == "http://www.pribeza.gov.au/tfn") result.RPIdentifierTFN = sbrRPContexts[0].EntityIdentifier;
            // Each id is null when its group has no context; otherwise it is the first context's
            // id in document order.
            result.RPJAUSId = sbrRPJAUSContexts.FirstOrDefault()?.Id;
            result.RPJAUSPrimId = sbrRPJAUSPrimContexts.FirstOrDefault()?.Id;
            result.RPJFOREIGNId = sbrRPJFOREIGNContexts.FirstOrDefault()?.Id;
            result.RPJFOREIGNCFCLCId = sbrRPJFOREIGNCFCLCContexts.FirstOrDefault()?.Id;
            result.RPJFOREIGNCFCUCId = sbrRPJFOREIGNCFCUCContexts.FirstOrDefault()?.Id;

            // Each group's map is built once and then shared by all the labels read from that
            // group.
            var rp = Facts(sbrDocument, sbrRPContexts);
            result.TRT1 = AsInt(Text(rp, "Report.TargetFinancial.Year"));
            result.TRT29 = Text(rp, "Elections.FamilyTrustElectionRevocation.Code");
            result.TRT30 = AsInt(Text(rp, "Elections.InterposedEntityElectionStatus.Year"));
            result.TRT31 = Text(rp, "Elections.InterposedEntityElectionRevocation.Code");
            result.TRT44 = ToBoolean(Text(rp, "OrganisationDetails.TaxConsolidationStatus.Indicator"));
            result.TRT131 = ToBoolean(Text(rp, "CapitalGainsTax.Event.Indicator"));
            result.TRT133 = AsDecimal(Text(rp, "Income.CapitalGainsNet.Amount"));
            result.TRT144 = AsDecimal(Text(rp, "IncomeTax.Deduction.TaxLossesDeducted.Amount"));
            result.TRT145 = AsDecimal(Text(rp, "Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount"));
            result.TRT148 = ToBoolean(Text(rp, "InternationalDealings.RelatedPartiesTransactionsExcessAggregateValue.Indicator"));
            result.TRT449 = ToBoolean(Text(rp, "Liabilities.ThinCapitalisation.ProvisionsApplied.Indicator"));
            result.TRT475 = AsDecimal(Text(rp, "Capital.Losses.CarriedForward.Net.Amount"));
            result.TRT487 = ToBoolean(Text(rp, "OrganisationDetails.SignificantGlobalEntityStatus.Indicator"));

            var jaus = Facts(sbrDocument, sbrRPJAUSContexts);
            result.TRT73 = AsDecimal(Text(jaus, "IncomeTax.PayAsYouGoWithholding.CreditForTaxWithheldWhereABNNotQuoted.Amount"));
            result.TRT89 = AsDecimal(Text(jaus, "Income.Operating.RentalIncomeGross.Amount"));
            result.TRT90 = AsDecimal(Text(jaus, "Expense.Interest.Amount"));
            result.TRT91 = AsDecimal(Text(jaus, "Expense.CapitalWorksDeduction.Amount"));
            result.TRT92 = AsDecimal(Text(jaus, "IncomeTax.Deduction.RentalIncomeDeductionsOtherThanInterestAndCapitalWorks.Amount"));
            result.TRT470 = AsDecimal(Text(jaus, "Expense.Operating.Interest.Amount"));
            // The same element read in the primary group feeds TRT46, while the non-primary group
            // below feeds TRT47.
            result.TRT46 = AsDecimal(Text(Facts(sbrDocument, sbrRPJAUSPrimContexts), "Remuneration.ABNNotQuotedPaymentGross.Amount"));
            var jausNonPrim = Facts(sbrDocument, sbrRPJAUSNonPrimContexts);
            result.TRT47 = AsDecimal(Text(jausNonPrim, "Remuneration.ABNNotQuotedPaymentGross.Amount"));
            result.TRT49 = AsDecimal(Text(jausNonPrim, "Remuneration.PaymentToForeignResidentGross.Amount"));

            var jforeign = Facts(sbrDocument, sbrRPJFOREIGNContexts);
            result.TRT138 = ToBoolean(Text(jforeign, "Income.InternationalDealings.AttributedForeignIncomeForeignTrustorControlledForeignCompanyorTransferorTrust.Indicator"));
            result.TRT140 = AsDecimal(Text(jforeign, "Income.Other.Amount"));
            // Expense.Interest.Amount is also read from the JAUS group for TRT90, so the two
            // fields differ only by the jurisdiction of their contexts.
            result.TRT182 = AsDecimal(Text(jforeign, "Expense.Interest.Amount"));
            result.TRT183 = AsDecimal(Text(jforeign, "Expense.Royalties.Amount"));
            // The same element gives TRT134 from listed-country contexts and TRT136 from
            // unlisted-country contexts.
            result.TRT134 = AsDecimal(Text(Facts(sbrDocument, sbrRPJFOREIGNCFCLCContexts), "Income.InternationalDealings.Attributed.Amount"));
            result.TRT136 = AsDecimal(Text(Facts(sbrDocument, sbrRPJFOREIGNCFCUCContexts), "Income.InternationalDealings.Attributed.Amount"));
            var tofa = Facts(sbrDocument, sbrRPTOFAContexts);
            result.TRT356 = AsDecimal(Text(tofa, "Income.GainsTotal.Amount"));
            result.TRT357 = AsDecimal(Text(tofa, "Expense.LossesTotal.Amount"));

            return result;
        }

        /// <summary>
        /// The duration contexts whose explicit members are exactly the given "Dimension}Member"
        /// pairs, in document order.
        /// </summary>
        private static List<SBRContext> SelectContexts(SBRContext[] contexts, params string[] members)
        {
            // For "InternationalJurisdictionDimension}Foreign", the dimension must end in
            // "}InternationalJurisdictionDimension" and the domain in "}Foreign". The equal count
            // keeps groups of different sizes apart.
            return contexts.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == members.Length
                && members.All(m => c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                    && dd.Dimension.EndsWith("}" + m.Substring(0, m.IndexOf('}')))
                    && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith(m.Substring(m.IndexOf('}')))))).ToList();
        }

        /// <summary>
        /// The facts outside tuples in the given contexts, by "{namespace}name"; the first of each
        /// name is kept.
        /// </summary>
        private static IDictionary<string, SBRElement> Facts(SBRDocument sbrDocument, IEnumerable<SBRContext> contexts)
        {
            var facts = new Dictionary<string, SBRElement>();
            foreach (var context in contexts)
            {
                // Contexts whose element list is null are skipped.
                var elements = sbrDocument.ElementsByContextId[context.Id];
                if (elements == null) continue;
                foreach (var element in elements.Where(e => e != null && !e.IsInTuple))
                {
                    var key = "{" + element.Namespace + "}" + element.Name;
                    // The first fact of each name is kept even when it is nil, and later facts of
                    // that name are ignored. So a nil first fact makes Text return null.
                    if (!facts.ContainsKey(key)) facts.Add(key, element);
                }
            }
            return facts;
        }

        private static string Text(IDictionary<string, SBRElement> facts, string name)
        {
            SBRElement element;
            // An absent fact and a nil fact both give null, which leaves the parsed field null.
            return facts.TryGetValue(Tns + name, out element) && !element.IsNil ? element.Value : null;
        }

        private static decimal? AsDecimal(string value)
        {
            // The invariant culture means "1234.50" parses with '.' as the decimal point whatever
            // the thread culture is. Text that does not parse throws and ends Consume.
            return value == null ? (decimal?)null : decimal.Parse(value, CultureInfo.InvariantCulture);
        }

        private static int? AsInt(string value)
        {
            // "2019" gives 2019, and null stays null.
            return value == null ? (int?)null : int.Parse(value, CultureInfo.InvariantCulture);
        }

        private static bool? ToBoolean(string str)
        {
            bool value;
            var trimmed = (str ?? "").Trim();
            // " True " trims to "True", which bool.TryParse accepts in any letter case and turns
            // into true. "yes" and null both give null.
            if (trimmed == "0" || trimmed == "1") return Convert.ToBoolean(Convert.ToInt32(trimmed));
            else if (bool.TryParse(trimmed, out value)) return value;
            return null;
        }
    }
}
