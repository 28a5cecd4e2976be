/*
 * Turns a parsed XBRL instance into a TRT2020 in one pass. First, contexts are grouped by their
 * exact set of explicit dimension members. Then each group's non-tuple facts are gathered into a
 * name-keyed map, and each label is read from that map and parsed with the invariant culture. A
 * malformed number throws out of Consume, since AsDecimal and AsInt use Parse rather than
 * TryParse. The tuple checks run only in validation mode and all receive the same errors list. The
 * overload without the out parameter skips them.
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
    public partial class TRT2020Consumer
    {
        /// <summary>
        /// Prefix added to every bare element name by Text and Tuples. It has the same
        /// "{namespace}" shape that Facts uses to build its keys, so lookups match.
        /// </summary>
        private const string Tns = "{http://www.sbr.gov.au/pribeza/trt}";

        /// <summary>
        /// Reads a TRT 2020 instance into the report (ported from TRT 2021's Consume). Contexts are
        /// chosen by their explicit dimensions as the generated consumers of the other returns
        /// choose them; each label is the first non-nil fact of its element in its context group.
        /// In validation mode the tuple checks run over the tuples of their party.
        /// </summary>
        public TRT2020 Consume(SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
        {
            var result = new TRT2020();
            // Created before any parsing, so the caller always gets a list; only the validation
            // block passes it on.
            errors = new List<ProcessMessageDocument>();
            var contexts = sbrDocument.ContextsMap.Values.ToArray();
            // With no populated children, the empty map makes every Tuples lookup return null.
            var parentElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

            // Each constant is a "Dimension}Member" pair as SelectContexts expects. The part
            // before the brace is matched against the end of the dimension name, and the part from
            // the brace on against the end of the domain member.
            const string RP = "ReportPartyTypeDimension}ReportingParty";
            const string JAUS = "InternationalJurisdictionDimension}Australian";
            const string JFOREIGN = "InternationalJurisdictionDimension}Foreign";
            // SelectContexts needs an exact member count, so the RP group (one member) excludes
            // the RP+JAUS contexts (two members), and RP+JAUS excludes RP+JAUS+PrimaryProduction.
            // Each label therefore reads only its own level.
            var sbrINTContexts = SelectContexts(contexts, "ReportPartyTypeDimension}Intermediary");
            var sbrRPContexts = SelectContexts(contexts, RP);
            var sbrRPJAUSContexts = SelectContexts(contexts, RP, JAUS);
            var sbrRPJAUSPrimContexts = SelectContexts(contexts, RP, JAUS, "IndustryProductionTypeDimension}PrimaryProduction");
            var sbrRPJAUSNonPrimContexts = SelectContexts(contexts, RP, JAUS, "IndustryProductionTypeDimension}NonPrimaryProduction");
            var sbrRPJFOREIGNContexts = SelectContexts(contexts, RP, JFOREIGN);
            var sbrRPJFOREIGNCFCLCContexts = SelectContexts(contexts, RP, JFOREIGN, "CountryOfResidencyCFCClassificationDimension}ListedCountry");
            var sbrRPJFOREIGNCFCUCContexts = SelectContexts(contexts, RP, JFOREIGN, "CountryOfResidencyCFCClassificationDimension}UnlistedCountry");
            var sbrRPTOFAContexts = SelectContexts(contexts, RP, "FinancialArrangementTypeDimension}TOFA");

            // Only the first intermediary context supplies the ABN, and only when its entity
            // scheme is the abn one; any other scheme leaves INTIdentifierABN null.
            result.INTExists = sbrINTContexts.Count > 0;
            if (result.INTExists && sbrINTContexts[0].EntityScheme == "http://www.pribeza.gov.au/abn") result.INTIdentifierABN = sbrINTContexts[0].EntityIdentifier;
            if (sbrRPContexts.Count > 0)
            {
                var context = sbrRPContexts[0];
                if (context.EntityScheme == "http://www.pribeza.gov.au/tfn") result.RPIdentifierTFN = context.EntityIdentifier;
                // The cast relies on a duration period, which SelectContexts already requires of
                // every context it returns.
                result.RPStartDate = ((SBRDurationPeriod)context.Period).DurationStartAsDateObject;
                result.RPEndDate = ((SBRDurationPeriod)context.Period).DurationEndAsDateObject;
            }
            // Each id comes from the group's first context, or is null when the group is empty;
            // the null-conditional keeps an empty group from throwing.
            result.RPJAUSId = sbrRPJAUSContexts.FirstOrDefault()?.Id;
            result.RPJAUSPrimId = sbrRPJAUSPrimContexts.FirstOrDefault()?.Id;
            result.RPJFOREIGNId = sbrRPJFOREIGNContexts.FirstOrDefault()?.Id;
            result.RPJFOREIGNCFCLCId = sbrRPJFOREIGNCFCLCContexts.FirstOrDefault()?.Id;
            result.RPJFOREIGNCFCUCId = sbrRPJFOREIGNCFCUCContexts.FirstOrDefault()?.Id;

            // Facts keeps the first fact of each name across the group's contexts, in the order
            // SelectContexts returned them. If a label appears in two reporting-party contexts,
            // the first one wins.
            var rp = Facts(sbrDocument, sbrRPContexts);
            // A nil or absent fact gives null through Text, and the As* helpers pass null through.
            // A present but unparsable value throws.
            result.TRT1 = AsInt(Text(rp, "Report.TargetFinancial.Year"));
            result.TRT7 = Text(rp, "Identifiers.AustralianBusinessNumber.Identifier");
            result.TRT29 = Text(rp, "Elections.FamilyTrustElectionRevocation.Code");
            result.TRT30 = AsInt(Text(rp, "Elections.InterposedEntityElectionStatus.Year"));
            result.TRT31 = Text(rp, "Elections.InterposedEntityElectionRevocation.Code");
            result.TRT44 = AsBoolean(Text(rp, "OrganisationDetails.TaxConsolidationStatus.Indicator"));
            result.TRT131 = AsBoolean(Text(rp, "CapitalGainsTax.Event.Indicator"));
            result.TRT133 = AsDecimal(Text(rp, "Income.CapitalGainsNet.Amount"));
            result.TRT144 = AsDecimal(Text(rp, "IncomeTax.Deduction.TaxLossesDeducted.Amount"));
            result.TRT145 = AsDecimal(Text(rp, "Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount"));
            result.TRT148 = AsBoolean(Text(rp, "InternationalDealings.RelatedPartiesTransactionsExcessAggregateValue.Indicator"));
            result.TRT151 = AsBoolean(Text(rp, "InternationalDealings.TransactionsWithTaxHavenCountries.Indicator"));
            result.TRT449 = AsBoolean(Text(rp, "Liabilities.ThinCapitalisation.ProvisionsApplied.Indicator"));
            result.TRT475 = AsDecimal(Text(rp, "Capital.Losses.CarriedForward.Net.Amount"));
            result.TRT487 = AsBoolean(Text(rp, "OrganisationDetails.SignificantGlobalEntityStatus.Indicator"));

            var jaus = Facts(sbrDocument, sbrRPJAUSContexts);
            result.TRT73 = AsDecimal(Text(jaus, "IncomeTax.PayAsYouGoWithholding.CreditForTaxWithheldWhereABNNotQuoted.Amount"));
            result.TRT89 = AsDecimal(Text(jaus, "Income.Operating.RentalIncomeGross.Amount"));
            result.TRT90 = AsDecimal(Text(jaus, "Expense.Interest.Amount"));
            result.TRT91 = AsDecimal(Text(jaus, "Expense.CapitalWorksDeduction.Amount"));
            result.TRT92 = AsDecimal(Text(jaus, "IncomeTax.Deduction.RentalIncomeDeductionsOtherThanInterestAndCapitalWorks.Amount"));
            result.TRT470 = AsDecimal(Text(jaus, "Expense.Operating.Interest.Amount"));
            // The same element name fills different labels depending on the context group: primary
            // production gives TRT46, non-primary gives TRT47.
            result.TRT46 = AsDecimal(Text(Facts(sbrDocument, sbrRPJAUSPrimContexts), "Remuneration.ABNNotQuotedPaymentGross.Amount"));
            var jausNonPrim = Facts(sbrDocument, sbrRPJAUSNonPrimContexts);
            result.TRT47 = AsDecimal(Text(jausNonPrim, "Remuneration.ABNNotQuotedPaymentGross.Amount"));
            result.TRT49 = AsDecimal(Text(jausNonPrim, "Remuneration.PaymentToForeignResidentGross.Amount"));

            var jforeign = Facts(sbrDocument, sbrRPJFOREIGNContexts);
            result.TRT138 = AsBoolean(Text(jforeign, "Income.InternationalDealings.AttributedForeignIncomeForeignTrustorControlledForeignCompanyorTransferorTrust.Indicator"));
            result.TRT140 = AsDecimal(Text(jforeign, "Income.Other.Amount"));
            result.TRT182 = AsDecimal(Text(jforeign, "Expense.Interest.Amount"));
            result.TRT183 = AsDecimal(Text(jforeign, "Expense.Royalties.Amount"));
            // Listed and unlisted country contexts carry the same element; only the dimension
            // decides whether the value lands in TRT134 or TRT136.
            result.TRT134 = AsDecimal(Text(Facts(sbrDocument, sbrRPJFOREIGNCFCLCContexts), "Income.InternationalDealings.Attributed.Amount"));
            result.TRT136 = AsDecimal(Text(Facts(sbrDocument, sbrRPJFOREIGNCFCUCContexts), "Income.InternationalDealings.Attributed.Amount"));
            var tofa = Facts(sbrDocument, sbrRPTOFAContexts);
            result.TRT356 = AsDecimal(Text(tofa, "Income.GainsTotal.Amount"));
            result.TRT357 = AsDecimal(Text(tofa, "Expense.LossesTotal.Amount"));

            // The current main name of the reporting party (type MN, currency C).
            var organisationNames = Tuples(parentElementsMap, "OrganisationNameDetails");
            // Takes the first occurrence that has type code MN and a currency code C fact in a
            // reporting-party context. Only the currency fact's context is checked, not the type
            // code's.
            var currentName = organisationNames?.FirstOrDefault(t => t.ChildElements != null
                && t.ChildElements.Any(c => c.Name == "OrganisationNameDetails.OrganisationalNameType.Code" && c.Value == "MN")
                && t.ChildElements.Any(c => c.Name == "OrganisationNameDetails.Currency.Code" && c.Value == "C" && sbrRPContexts.Contains(c.Context)));
            // With no matching occurrence, TRT365, TRT366 and TRT6 stay null.
            if (currentName != null)
            {
                // Reads from the matched occurrence's own child map, so all three values come from
                // the same tuple.
                result.TRT365 = Text(currentName.PopulatedChildElementsMap, "OrganisationNameDetails.OrganisationalNameType.Code");
                result.TRT366 = Text(currentName.PopulatedChildElementsMap, "OrganisationNameDetails.Currency.Code");
                result.TRT6 = Text(currentName.PopulatedChildElementsMap, "OrganisationNameDetails.OrganisationalName.Text");
            }

            // Each check receives a collection that is null when its tuple is absent, plus the
            // result, whose labels are all set by this point.
            if (validationMode)
            {
                // The Declaration occurrences are fetched once and shared by the nested
                // person-name check and the declaration check.
                var declarations = Tuples(parentElementsMap, "Declaration");
                ValidateINTDeclaration_PersonUnstructuredNameCollection(errors, Nested(declarations, "PersonUnstructuredName"), sbrINTContexts, result);
                ValidateINTDeclarationCollection(errors, declarations, sbrINTContexts, result);
                ValidateINTPersonUnstructuredNameCollection(errors, Tuples(parentElementsMap, "PersonUnstructuredName"), sbrINTContexts, result);
                ValidateINTElectronicContactTelephoneCollection(errors, Tuples(parentElementsMap, "ElectronicContactTelephone"), sbrINTContexts, result);

                ValidateRPOrganisationNameDetailsCollection(errors, organisationNames, sbrRPContexts, result);
                ValidateRPOrganisationNameDetailsCollection1(errors, organisationNames, sbrRPContexts, result);
                ValidateRPOrganisationNameDetailsCollection2(errors, organisationNames, sbrRPContexts, result);
                var addresses = Tuples(parentElementsMap, "AddressDetails");
                ValidateRPAddressDetailsCollection(errors, addresses, sbrRPContexts, result);
                ValidateRPAddressDetailsCollection1(errors, addresses, sbrRPContexts, result);
                ValidateRPAddressDetailsCollection2(errors, addresses, sbrRPContexts, result);

                var mailRecipients = Tuples(parentElementsMap, "MailRecipient");
                // Each nested check sees the children of all MailRecipient occurrences together,
                // not grouped per parent.
                ValidateRPMailRecipient_PersonNameDetailsCollection(errors, Nested(mailRecipients, "PersonNameDetails"), sbrRPContexts, result);
                ValidateRPMailRecipient_OrganisationNameDetailsCollection(errors, Nested(mailRecipients, "OrganisationNameDetails"), sbrRPContexts, result);
                ValidateRPMailRecipient_ElectronicContactTelephoneCollection(errors, Nested(mailRecipients, "ElectronicContactTelephone"), sbrRPContexts, result);

                var distributions = Tuples(parentElementsMap, "StatementOfDistributionToBeneficiary");
                ValidateRPStatementOfDistributionToBeneficiary_OrganisationNameDetailsCollection(errors, Nested(distributions, "OrganisationNameDetails"), sbrRPContexts, result);
                ValidateRPStatementOfDistributionToBeneficiary_PersonNameDetailsCollection(errors, Nested(distributions, "PersonNameDetails"), sbrRPContexts, result);
            }

            return result;
        }

        /// <summary>
        /// Discards the errors; with validation off nothing is added to them, so nothing is lost.
        /// </summary>
        public TRT2020 Consume(SBRDocument sbrDocument)
        {
            List<ProcessMessageDocument> processDocuments;
            return Consume(sbrDocument, false, out processDocuments);
        }

        /// <summary>
        /// The duration contexts whose explicit members are exactly the given "Dimension}Member"
        /// pairs, in document order.
        /// </summary>
        private static List<SBRContext> SelectContexts(SBRContext[] contexts, params string[] members)
        {
            // Worked case: for members (RP, JAUS), a context holding exactly ReportingParty and
            // Australian matches. One that also holds a PrimaryProduction member has three domains
            // and fails the count. Typed dimensions count towards the total but can never satisfy
            // a member.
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
            // Keys combine namespace and name, so same-named elements from different namespaces
            // stay apart.
            var facts = new Dictionary<string, SBRElement>();
            foreach (var context in contexts)
            {
                var elements = sbrDocument.ElementsByContextId[context.Id];
                // A context with no element list is skipped instead of stopping the loop.
                if (elements == null) continue;
                // Tuple members are left out here; they are read through Tuples and Nested
                // instead.
                foreach (var element in elements.Where(e => e != null && !e.IsInTuple))
                {
                    var key = "{" + element.Namespace + "}" + element.Name;
                    // Later duplicates are ignored rather than overwriting, so the first fact of a
                    // name wins.
                    if (!facts.ContainsKey(key)) facts.Add(key, element);
                }
            }
            return facts;
        }

        private static string Text(IDictionary<string, SBRElement> facts, string name)
        {
            SBRElement element;
            // A nil fact reads as null, the same as an absent one, so callers cannot tell the two
            // apart.
            return facts.TryGetValue(Tns + name, out element) && !element.IsNil ? element.Value : null;
        }

        private static decimal? AsDecimal(string value)
        {
            // The invariant culture makes the result independent of the server's culture settings.
            return value == null ? (decimal?)null : decimal.Parse(value, CultureInfo.InvariantCulture);
        }

        private static int? AsInt(string value)
        {
            // The default integer style rejects a fractional value such as "2020.0" with a
            // FormatException.
            return value == null ? (int?)null : int.Parse(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// ToBoolean of this year gives a plain bool; an absent fact stays null here.
        /// </summary>
        private static bool? AsBoolean(string value)
        {
            // Text that ToBoolean cannot read becomes false, not null; only a missing fact gives
            // null.
            return value == null ? (bool?)null : ToBoolean(value);
        }

        /// <summary>
        /// All occurrences of a tuple under the given parent map, or null when it has none.
        /// </summary>
        private static IEnumerable<SBRElement> Tuples(IDictionary<string, SBRElement> parentMap, string name)
        {
            SBRElement element;
            // Callers must handle null: the Validate methods get it unchanged when the tuple is
            // absent.
            return parentMap != null && parentMap.TryGetValue(Tns + name, out element) ? element.Occurrences : null;
        }

        /// <summary>
        /// The occurrences of a child tuple under every occurrence of its parent tuples, or null when
        /// none has it.
        /// </summary>
        private static IEnumerable<SBRElement> Nested(IEnumerable<SBRElement> parents, string name)
        {
            // A parent without the child adds nothing rather than null, and ToList runs the query
            // once, so the count check and the caller see the same items.
            var nested = parents?.SelectMany(p => Tuples(p.PopulatedChildElementsMap, name) ?? Enumerable.Empty<SBRElement>()).ToList();
            // An empty result becomes null to match Tuples, so callers handle a missing child
            // tuple one way.
            return nested != null && nested.Count > 0 ? nested : null;
        }
    }
}
