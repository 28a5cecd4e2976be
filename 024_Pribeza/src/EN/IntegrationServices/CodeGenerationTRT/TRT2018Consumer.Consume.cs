/*
 * Reads a TRT 2018 instance only far enough to learn whether an intermediary context exists. In
 * validation mode it also passes each tuple collection to its check, together with the contexts of
 * the party that check covers. Contexts are picked by an exact set of explicit dimension members.
 * Top-level tuples come from the document's populated child map, and nested tuples come from their
 * parents' maps. The remaining static helpers parse and format booleans, build element locations
 * and match patterns, and each returns a fixed result for null input.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Au.Gov.Sbr.Xbrl.Document;
    using Au.Gov.Sbr.Xbrl.Metadata;

    public partial class TRT2018Consumer
    {
        /// <summary>
        /// Keys have the form "{namespace}name", so this braced prefix goes before every tuple name
        /// that is looked up.
        /// </summary>
        private const string Tns = "{http://www.sbr.gov.au/pribeza/trt}";

        /// <summary>
        /// Reads what TRT 2018's own code reads: whether an intermediary context exists. Contexts
        /// are chosen as TRT 2021's consumer chooses them; in validation mode the tuple checks run
        /// over the tuples of their party.
        /// </summary>
        public TRT2018 Consume(SBRDocument sbrDocument, bool validationMode, out List<DataContracts.ProcessMessageDocument> errors)
        {
            var result = new TRT2018();
            // The list stays empty unless validationMode is true.
            errors = new List<DataContracts.ProcessMessageDocument>();
            var contexts = sbrDocument.ContextsMap.Values.ToArray();
            var parentElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

            // Member strings put the dimension and the member on either side of "}".
            // SelectContexts splits them at that brace.
            const string RP = "ReportPartyTypeDimension}ReportingParty";
            var sbrINTContexts = SelectContexts(contexts, "ReportPartyTypeDimension}Intermediary");
            var sbrRPContexts = SelectContexts(contexts, RP);
            // This group needs both members, so its contexts never appear in sbrRPContexts, which
            // requires exactly one.
            var sbrRPJAUSContexts = SelectContexts(contexts, RP, "InternationalJurisdictionDimension}Australian");
            // Only the presence of an intermediary context is recorded; its identifier is not
            // read.
            result.INTExists = sbrINTContexts.Count > 0;

            if (validationMode)
            {
                var declarations = Tuples(parentElementsMap, "Declaration");
                // The names under all declarations are flattened into one collection. The same
                // declarations and names are checked here with INT contexts and again below with
                // RP contexts; the calls differ only in the contexts they receive.
                var declarationNames = Nested(declarations, "PersonUnstructuredName");
                ValidateINTDeclaration_PersonUnstructuredNameCollection(errors, declarationNames, sbrINTContexts, result);
                ValidateINTDeclarationCollection(errors, declarations, sbrINTContexts, result);
                ValidateINTPersonUnstructuredNameCollection(errors, Tuples(parentElementsMap, "PersonUnstructuredName"), sbrINTContexts, result);
                ValidateINTElectronicContactTelephoneCollection(errors, Tuples(parentElementsMap, "ElectronicContactTelephone"), sbrINTContexts, result);

                var organisationNames = Tuples(parentElementsMap, "OrganisationNameDetails");
                ValidateRPOrganisationNameDetailsCollection(errors, organisationNames, sbrRPContexts, result);
                // The three organisation-name checks and the three address checks receive
                // identical occurrences and contexts. Their messages are appended in call order.
                ValidateRPOrganisationNameDetailsCollection1(errors, organisationNames, sbrRPContexts, result);
                ValidateRPOrganisationNameDetailsCollection2(errors, organisationNames, sbrRPContexts, result);
                var addresses = Tuples(parentElementsMap, "AddressDetails");
                ValidateRPAddressDetailsCollection(errors, addresses, sbrRPContexts, result);
                ValidateRPAddressDetailsCollection1(errors, addresses, sbrRPContexts, result);
                ValidateRPAddressDetailsCollection2(errors, addresses, sbrRPContexts, result);

                var mailRecipients = Tuples(parentElementsMap, "MailRecipient");
                // Nested puts the child tuples of every MailRecipient occurrence into one list, so
                // the check sees them without their recipient.
                ValidateRPMailRecipient_PersonNameDetailsCollection(errors, Nested(mailRecipients, "PersonNameDetails"), sbrRPContexts, result);
                ValidateRPMailRecipient_OrganisationNameDetailsCollection(errors, Nested(mailRecipients, "OrganisationNameDetails"), sbrRPContexts, result);
                ValidateRPMailRecipient_ElectronicContactTelephoneCollection(errors, Nested(mailRecipients, "ElectronicContactTelephone"), sbrRPContexts, result);

                var distributions = Tuples(parentElementsMap, "StatementOfDistributionToBeneficiary");
                ValidateRPStatementOfDistributionToBeneficiary_OrganisationNameDetailsCollection(errors, Nested(distributions, "OrganisationNameDetails"), sbrRPContexts, result);
                ValidateRPStatementOfDistributionToBeneficiary_PersonNameDetailsCollection(errors, Nested(distributions, "PersonNameDetails"), sbrRPContexts, result);
                var distributionAddresses = Nested(distributions, "AddressDetails");
                ValidateRPStatementOfDistributionToBeneficiary_AddressDetailsCollection(errors, distributionAddresses, sbrRPContexts, result);
                ValidateRPStatementOfDistributionToBeneficiary_AddressDetailsCollection1(errors, distributionAddresses, sbrRPContexts, result);

                ValidateRPDeclaration_PersonUnstructuredNameCollection(errors, declarationNames, sbrRPContexts, result);
                ValidateRPDeclarationCollection(errors, declarations, sbrRPContexts, result);

                // These checks receive the JAUS group, which needs both the reporting-party member
                // and the Australian member.
                ValidateRPJAUSSuperannuationLumpSumWithholdingPaymentDetailsCollection(errors, Tuples(parentElementsMap, "SuperannuationLumpSumWithholdingPaymentDetails"), sbrRPJAUSContexts, result);
                var terminationPayments = Tuples(parentElementsMap, "EmploymentTerminationPaymentDetails");
                ValidateRPJAUSEmploymentTerminationPaymentDetailsCollection(errors, terminationPayments, sbrRPJAUSContexts, result);
                ValidateRPJAUSEmploymentTerminationPaymentDetailsCollection1(errors, terminationPayments, sbrRPJAUSContexts, result);
            }

            return result;
        }

        /// <summary>
        /// This overload runs without validation and discards the message list.
        /// </summary>
        public TRT2018 Consume(SBRDocument sbrDocument)
        {
            List<DataContracts.ProcessMessageDocument> processDocuments;
            return Consume(sbrDocument, false, out processDocuments);
        }

        /// <summary>
        /// The duration contexts whose explicit members are exactly the given "Dimension}Member"
        /// pairs, in document order.
        /// </summary>
        private static List<SBRContext> SelectContexts(SBRContext[] contexts, params string[] members)
        {
            // For "ReportPartyTypeDimension}Intermediary", the dimension must end in
            // "}ReportPartyTypeDimension" and the domain in "}Intermediary", because the second
            // Substring keeps the brace. The equal count rules out contexts with extra dimensions.
            return contexts.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == members.Length
                && members.All(m => c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                    && dd.Dimension.EndsWith("}" + m.Substring(0, m.IndexOf('}')))
                    && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith(m.Substring(m.IndexOf('}')))))).ToList();
        }

        /// <summary>
        /// All occurrences of a tuple under the given parent map, or null when it has none.
        /// </summary>
        private static IEnumerable<SBRElement> Tuples(IDictionary<string, SBRElement> parentMap, string name)
        {
            SBRElement element;
            return parentMap != null && parentMap.TryGetValue(Tns + name, out element) ? element.Occurrences : null;
        }

        /// <summary>
        /// The occurrences of a child tuple under every occurrence of its parent tuples, or null when
        /// none has it.
        /// </summary>
        private static IEnumerable<SBRElement> Nested(IEnumerable<SBRElement> parents, string name)
        {
            // Null parents give null, and parents without the child are skipped instead of
            // throwing.
            var nested = parents?.SelectMany(p => Tuples(p.PopulatedChildElementsMap, name) ?? Enumerable.Empty<SBRElement>()).ToList();
            // An empty result becomes null, matching what Tuples returns for an absent tuple.
            return nested != null && nested.Count > 0 ? nested : null;
        }

        /// <summary>
        /// Parses an XBRL boolean: "0" or "1", or "true"/"false" in any letter case, after trimming.
        /// Any other text, or null, gives null.
        /// </summary>
        private static bool? ToBoolean(string str)
        {
            bool value;
            var trimmed = (str ?? "").Trim();
            // "1" becomes 1 and then true, and "0" becomes false; bool.TryParse ignores letter
            // case, so "TRUE" also gives true.
            if (trimmed == "0" || trimmed == "1") return Convert.ToBoolean(Convert.ToInt32(trimmed));
            else if (bool.TryParse(trimmed, out value)) return value;
            return null;
        }

        private static string GetValueOrEmpty(bool? val)
        {
            // true becomes "true" and false becomes "false", the lower-cased bool text; null
            // becomes the empty string.
            return val.HasValue ? val.ToString().ToLower() : string.Empty;
        }

        /// <summary>
        /// Builds an XPath-like location by walking up the parent tuples, which always get their
        /// 1-based position: tns:X in the first tns:T gives "/xbrli:xbrl/tns:T[1]/tns:X".
        /// </summary>
        private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
        {
            // A null element, including a missing parent tuple during the walk, gives the bare
            // root path.
            if (sbrElement == null) return "/xbrli:xbrl";
            // OccurrenceIndex is zero-based, hence +1. The element itself gets an index only when
            // asked, so an element outside any tuple gives "/xbrli:xbrl/tns:X".
            string location = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name
                + (addOccurrenceIndex ? "[" + (sbrElement.OccurrenceIndex + 1) + "]" : "");
            return sbrElement.IsInTuple
                ? DeriveSbrElementLocation(sbrElement.ParentTuple, true) + location
                : "/xbrli:xbrl" + location;
        }

        /// <summary>
        /// A null field never matches and never throws.
        /// </summary>
        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null) return false;
            // Regex.IsMatch finds the pattern anywhere in the field unless the expression itself
            // is anchored.
            return Regex.IsMatch(field, expression, options);
        }
    }
}
