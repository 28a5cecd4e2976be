/*
 * Fills an FBT2018 report from an SBR document. PartyContexts picks the intermediary and reporting
 * party contexts. Each report field comes from the first tuple that has a given code in one of
 * that party's contexts, found by FirstWith and read by ChildValue. Occurrences gives null for a
 * tuple name the document lacks, and FirstWith and ChildValue pass that null on, so a field with
 * no match stays null. In validation mode, messages from ValidateUnsupportedRules go into the one
 * errors list first. Each party's tuple collections then go to the Validate methods of the class,
 * after that party's report fields are set.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT
{
    using System.Collections.Generic;
    using System.Linq;
    using Au.Gov.Sbr.Xbrl.Document;
    using Au.Gov.Sbr.Xbrl.Metadata;
    using DataContracts;

    public partial class FBT2020Consumer
    {
        /// <summary>
        /// Namespace prefix in {uri} form. The element maps are keyed by full names, so Occurrences
        /// and ChildValue put it in front of a local name.
        /// </summary>
        private const string Fbt = "{http://www.sbr.gov.au/pribeza/fbt}";

        /// <summary>
        /// Consumes the SBR document into the report. The intermediary and reporting party contexts
        /// are picked as the FBT2011 consumer picks them, and in validation mode each tuple
        /// collection goes to every validator of that collection with the contexts of its party.
        /// </summary>
        public FBT2018 Consume(SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
        {
            FBT2018 report = new FBT2018();
            errors = new List<ProcessMessageDocument>();

            // Context order is kept in the array, but the FBT values below depend only on which
            // contexts match, not on their position.
            SBRContext[] contextArray = sbrDocument.ContextsMap.Values.ToArray();
            // A document with no child elements gives an empty map, so each Occurrences call below
            // returns null instead of failing on a null map.
            IDictionary<string, SBRElement> populatedElements = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

            if (validationMode)
            {
                // Runs before either party is read, so its messages come ahead of all tuple
                // messages in errors.
                ValidateUnsupportedRules(sbrDocument, populatedElements, contextArray, errors);
            }

            // The member includes the closing brace. A domain "{ns}Intermediary" matches, but
            // "{ns}XIntermediary" does not, because it ends in "XIntermediary".
            IEnumerable<SBRContext> sbrINTContexts = PartyContexts(contextArray, "}Intermediary");
            IEnumerable<SBRContext> sbrRPContexts = PartyContexts(contextArray, "}ReportingParty");

            // Declarations and telephones of both parties share one occurrence list; the context
            // of the tuple's children tells them apart.
            IEnumerable<SBRElement> declarations = Occurrences(populatedElements, "Declaration");
            // Telephones are shared by both party blocks below, so the same list is searched twice
            // with different contexts.
            IEnumerable<SBRElement> telephones = Occurrences(populatedElements, "ElectronicContactTelephone");
            SBRElement tuple;

            // INTExists is set only here, so a document without an intermediary context leaves it
            // false.
            if (sbrINTContexts.Any())
            {
                report.INTExists = true;
                IEnumerable<SBRElement> unstructuredNames = Occurrences(populatedElements, "PersonUnstructuredName");

                // FBT187 can only be "TrueAndCorrect" or null. A TrueAndCorrect declaration
                // reported only in a reporting party context does not match here, because the code
                // fact must be in an intermediary context.
                tuple = FirstWith(declarations, "Declaration.StatementType.Code", "TrueAndCorrect", sbrINTContexts);
                report.FBT187 = ChildValue(tuple, "Declaration.StatementType.Code");
                // The tuple is reused, so FBT172 and FBT129 both come from the same Contact name.
                // When no name matches, both stay null.
                tuple = FirstWith(unstructuredNames, "PersonUnstructuredName.Usage.Code", "Contact", sbrINTContexts);
                report.FBT172 = ChildValue(tuple, "PersonUnstructuredName.Usage.Code");
                report.FBT129 = ChildValue(tuple, "PersonUnstructuredName.FullName.Text");
                // Only a telephone whose usage code is "03" in an intermediary context is read, so
                // FBT131 is "03" or null.
                tuple = FirstWith(telephones, "ElectronicContact.Telephone.Usage.Code", "03", sbrINTContexts);
                report.FBT131 = ChildValue(tuple, "ElectronicContact.Telephone.Usage.Code");
                report.FBT132 = ChildValue(tuple, "ElectronicContact.Telephone.ServiceLine.Code");
                report.FBT128 = ChildValue(tuple, "ElectronicContact.Telephone.Minimal.Number");

                if (validationMode)
                {
                    // Validators get the whole collections, which may be null, not the matched
                    // tuples. Each one does its own matching against the intermediary contexts.
                    ValidateINTDeclarationCollection(errors, declarations, sbrINTContexts, report);
                    ValidateINTPersonUnstructuredNameCollection(errors, unstructuredNames, sbrINTContexts, report);
                    ValidateINTElectronicContactTelephoneCollection(errors, telephones, sbrINTContexts, report);
                }
            }

            // Runs independently of the intermediary block, so a document with both kinds of
            // context fills and validates both parties.
            if (sbrRPContexts.Any())
            {
                // Mail tuples are read only for the reporting party.
                IEnumerable<SBRElement> mails = Occurrences(populatedElements, "ElectronicContactElectronicMail");

                tuple = FirstWith(telephones, "ElectronicContact.Telephone.Usage.Code", "03", sbrRPContexts);
                report.FBT134 = ChildValue(tuple, "ElectronicContact.Telephone.Usage.Code");
                report.FBT135 = ChildValue(tuple, "ElectronicContact.Telephone.ServiceLine.Code");
                report.FBT61 = ChildValue(tuple, "ElectronicContact.Telephone.Minimal.Number");
                tuple = FirstWith(mails, "ElectronicContact.ElectronicMail.Usage.Code", "03", sbrRPContexts);
                report.FBT133 = ChildValue(tuple, "ElectronicContact.ElectronicMail.Usage.Code");
                report.FBT62 = ChildValue(tuple, "ElectronicContact.ElectronicMail.Address.Text");
                tuple = FirstWith(declarations, "Declaration.StatementType.Code", "TrueAndCorrect", sbrRPContexts);
                report.FBT185 = ChildValue(tuple, "Declaration.StatementType.Code");

                if (validationMode)
                {
                    // The controlling party's names are the children of its first occurrence.
                    SBRElement controllingParty;
                    // When ControllingParty is absent, the empty map makes Occurrences return
                    // null. The controlling-party validators then receive null collections.
                    IDictionary<string, SBRElement> controllingPartyElements = populatedElements.TryGetValue(Fbt + "ControllingParty", out controllingParty)
                        ? controllingParty.PopulatedChildElementsMap : new Dictionary<string, SBRElement>();
                    IEnumerable<SBRElement> controllingPersons = Occurrences(controllingPartyElements, "PersonNameDetails");
                    IEnumerable<SBRElement> controllingOrganisations = Occurrences(controllingPartyElements, "OrganisationNameDetails");
                    // These are document-level name tuples, separate from the ones nested under
                    // ControllingParty above.
                    IEnumerable<SBRElement> persons = Occurrences(populatedElements, "PersonNameDetails");
                    IEnumerable<SBRElement> organisations = Occurrences(populatedElements, "OrganisationNameDetails");
                    IEnumerable<SBRElement> addresses = Occurrences(populatedElements, "AddressDetails");
                    IEnumerable<SBRElement> benefits = Occurrences(populatedElements, "ProvidedFringeBenefitsDetails");

                    // Several numbered validators take the same collection in a row. Each adds its
                    // own messages to errors, so a collection can produce messages from more than
                    // one of them.
                    ValidateRPControllingParty_PersonNameDetailsCollection(errors, controllingPersons, sbrRPContexts, report);
                    ValidateRPControllingParty_PersonNameDetailsCollection1(errors, controllingPersons, sbrRPContexts, report);
                    ValidateRPControllingParty_OrganisationNameDetailsCollection(errors, controllingOrganisations, sbrRPContexts, report);
                    ValidateRPControllingParty_OrganisationNameDetailsCollection1(errors, controllingOrganisations, sbrRPContexts, report);
                    ValidateRPPersonNameDetailsCollection(errors, persons, sbrRPContexts, report);
                    ValidateRPPersonNameDetailsCollection1(errors, persons, sbrRPContexts, report);
                    ValidateRPPersonNameDetailsCollection2(errors, persons, sbrRPContexts, report);
                    ValidateRPOrganisationNameDetailsCollection(errors, organisations, sbrRPContexts, report);
                    ValidateRPOrganisationNameDetailsCollection1(errors, organisations, sbrRPContexts, report);
                    ValidateRPOrganisationNameDetailsCollection2(errors, organisations, sbrRPContexts, report);
                    ValidateRPAddressDetailsCollection(errors, addresses, sbrRPContexts, report);
                    ValidateRPAddressDetailsCollection1(errors, addresses, sbrRPContexts, report);
                    ValidateRPAddressDetailsCollection2(errors, addresses, sbrRPContexts, report);
                    ValidateRPElectronicContactTelephoneCollection(errors, telephones, sbrRPContexts, report);
                    ValidateRPElectronicContactElectronicMailCollection(errors, mails, sbrRPContexts, report);
                    ValidateRPProvidedFringeBenefitsDetailsCollection(errors, benefits, sbrRPContexts, report);
                    ValidateRPProvidedFringeBenefitsDetailsCollection1(errors, benefits, sbrRPContexts, report);
                    ValidateRPProvidedFringeBenefitsDetailsCollection2(errors, benefits, sbrRPContexts, report);
                    ValidateRPProvidedFringeBenefitsDetailsCollection3(errors, benefits, sbrRPContexts, report);
                    ValidateRPProvidedFringeBenefitsDetailsCollection4(errors, benefits, sbrRPContexts, report);
                    ValidateRPProvidedFringeBenefitsDetailsCollection5(errors, benefits, sbrRPContexts, report);
                    ValidateRPProvidedFringeBenefitsDetailsCollection6(errors, benefits, sbrRPContexts, report);
                    ValidateRPProvidedFringeBenefitsDetailsCollection7(errors, benefits, sbrRPContexts, report);
                    ValidateRPProvidedFringeBenefitsDetailsCollection8(errors, benefits, sbrRPContexts, report);
                    ValidateRPProvidedFringeBenefitsDetailsCollection9(errors, benefits, sbrRPContexts, report);
                    ValidateRPProvidedFringeBenefitsDetailsCollection10(errors, benefits, sbrRPContexts, report);
                    ValidateRPProvidedFringeBenefitsDetailsCollection11(errors, benefits, sbrRPContexts, report);
                    ValidateRPProvidedFringeBenefitsDetailsCollection12(errors, benefits, sbrRPContexts, report);
                    ValidateRPDeclarationCollection(errors, declarations, sbrRPContexts, report);
                }
            }

            return report;
        }

        /// <summary>
        /// Duration contexts whose only dimension is the explicit ReportPartyTypeDimension with the
        /// given member.
        /// </summary>
        private static IEnumerable<SBRContext> PartyContexts(SBRContext[] contextArray, string member)
        {
            // A context with a second dimension fails the Count check, even if it has the party
            // dimension. ToList evaluates the filter once, so the later Any and Contains calls do
            // not re-run it.
            return contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1
                && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                    && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                    && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith(member))).ToList();
        }

        /// <summary>
        /// Every occurrence of a tuple, or null when the map has none.
        /// </summary>
        private static IEnumerable<SBRElement> Occurrences(IDictionary<string, SBRElement> map, string name)
        {
            SBRElement element;
            // Returns every occurrence, whatever its context, so callers must filter by context
            // themselves.
            return map.TryGetValue(Fbt + name, out element) ? element.Occurrences : null;
        }

        /// <summary>
        /// The first occurrence with a child of that name and exact value in one of the contexts.
        /// </summary>
        private static SBRElement FirstWith(IEnumerable<SBRElement> occurrences, string childName, string value, IEnumerable<SBRContext> contexts)
        {
            // Name, value and context are tested on the same child fact. For example, a telephone
            // whose usage code "03" sits in a reporting party context does not match when
            // intermediary contexts are passed. Null occurrences give null.
            return occurrences?.FirstOrDefault(ce => ce.ChildElements != null
                && ce.ChildElements.Any(te => te.Name == childName && te.Value == value && contexts.Contains(te.Context)));
        }

        /// <summary>
        /// A child's value; null when the tuple or the child is absent or the child is nil.
        /// </summary>
        private static string ChildValue(SBRElement tuple, string childName)
        {
            SBRElement child;
            // A nil child reads as null, the same as an absent one.
            return tuple != null && tuple.PopulatedChildElementsMap.TryGetValue(Fbt + childName, out child) && !child.IsNil ? child.Value : null;
        }
    }
}
