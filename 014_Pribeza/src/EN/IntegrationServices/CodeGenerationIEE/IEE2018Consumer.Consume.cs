/*
 * Turns an SBR instance into an IEE2018 report. It selects intermediary and reporting party
 * contexts and reads each party's facts and tuples into report fields, counts and one-based
 * indexes. In validation mode it passes each tuple collection, with that party's contexts and the
 * report, to its Validate method. The helpers Occurrences, Fact, Group and InContexts look up IEE
 * elements and filter tuples by the codes and contexts of their child facts. Every validator gets
 * the report only as filled up to its call, so moving a call changes which fields it can see. All
 * messages go into the one errors list created here.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;

using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIEE
{
    /// <summary>
    /// Data consumer for {http://www.sbr.gov.au/pribeza/iee}IEE version 2018-02.
    /// </summary>
    public partial class IEE2018Consumer
    {
        /// <summary>
        /// Clark-style namespace prefix that the element map keys carry. Occurrences and Fact put
        /// it in front of local names.
        /// </summary>
        private const string IEE = "{http://www.sbr.gov.au/pribeza/iee}";

        /// <summary>
        /// Consumes an SBR document for IEE 2018-02: the intermediary and reporting party contexts,
        /// their facts and tuples. In validation mode it also runs the checks the taxonomy does not
        /// cover and every tuple check of the class, adding their messages to errors.
        /// </summary>
        public IEE2018 Consume(SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
        {
            // The service creates IEE2018Consumer by name. The checks the taxonomy does not cover
            // live in the inbound plug-in that overrides ValidateUnsupportedRules, so a plain
            // consumer hands the document to it.
            if (GetType() == typeof(IEE2018Consumer))
            {
                // The comparison is by exact type, so an instance of any derived type skips this
                // hand-off and runs the code below. The errors list comes entirely from the inner
                // call.
                return new Pribeza.CD.Inbound.IEE201802.IEE2018ConsumerValidateUnsupportedRules().Consume(sbrDocument, validationMode, out errors);
            }

            IEE2018 report = new IEE2018();
            // A fresh list on every call, so messages never carry over between documents.
            errors = new List<ProcessMessageDocument>();

            // Occurrence indexes of contexts are their one-based positions in document order.
            SBRContext[] contextsDocOrder = sbrDocument.ContextsMap.Values.ToArray();
            // With no child elements, an empty map makes every lookup below return null instead of
            // throwing.
            IDictionary<string, SBRElement> populatedElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

            if (validationMode)
            {
                // Runs before any party is read, so its messages come first in errors.
                ValidateUnsupportedRules(sbrDocument, populatedElementsMap, contextsDocOrder, errors);
            }

            // Both lists keep document order, so [0] is the first party context and Last() the
            // last.
            List<SBRContext> sbrINTContexts = contextsDocOrder.Where(c => IsReportPartyContext(c, "Intermediary")).ToList();
            List<SBRContext> sbrRPContexts = contextsDocOrder.Where(c => IsReportPartyContext(c, "ReportingParty")).ToList();

            // Holds the declarations of both parties. DeclarationCollectionCount counts them all,
            // and the party blocks below pick theirs with Group.
            IList<SBRElement> declaration = Occurrences(populatedElementsMap, "Declaration");
            if (declaration != null)
            {
                report.DeclarationCollectionExists = true;
                report.DeclarationCollectionCount = declaration.Count;
            }

            if (sbrINTContexts.Count > 0)
            {
                // Only the first intermediary context supplies the id, identifier and dates.
                SBRContext sbrINTContext = sbrINTContexts[0];
                report.INTId = sbrINTContext.Id;
                report.INTIdentifier = sbrINTContext.EntityIdentifier;
                report.INTIdentifierScheme = sbrINTContext.EntityScheme;
                report.INTCount = sbrINTContexts.Count;
                report.INTExists = true;
                // Array.IndexOf is zero-based, hence +1. With the intermediary contexts at
                // positions 1 and 4, this is 2 and INTLastOccurrenceIndex is 5.
                report.INTOccurrenceIndex = Array.IndexOf(contextsDocOrder, sbrINTContext) + 1;
                report.INTLastOccurrenceIndex = Array.IndexOf(contextsDocOrder, sbrINTContexts.Last()) + 1;
                if (report.INTIdentifierScheme == "http://www.pribeza.gov.au/abn")
                {
                    report.INTIdentifierABN = report.INTIdentifier;
                }
                // The cast holds because IsReportPartyContext admits only duration periods.
                report.INTStartDate = ((SBRDurationPeriod)sbrINTContext.Period).DurationStartAsDateObject;
                report.INTEndDate = ((SBRDurationPeriod)sbrINTContext.Period).DurationEndAsDateObject;

                // The intermediary's declaration is the TrueAndCorrect one reported in its context.
                List<SBRElement> declarationGroup = Group(declaration, sbrINTContexts, "Declaration.StatementType.Code", "TrueAndCorrect");
                if (declarationGroup.Count > 0)
                {
                    report.DeclarationCollection_TrueAndCorrect_INTExists = true;
                    report.DeclarationCollection_TrueAndCorrect_INTCount = declarationGroup.Count;
                    // Element occurrence indexes are zero-based. If the matching declarations are
                    // at 0 and 2, Count is 2, the first index is 1 and the last is 3.
                    report.DeclarationCollection_TrueAndCorrect_INTOccurrenceIndex = declarationGroup[0].OccurrenceIndex + 1;
                    report.DeclarationCollection_TrueAndCorrect_INTLastOccurrenceIndex = declarationGroup.Last().OccurrenceIndex + 1;
                    if (validationMode)
                    {
                        // Only the names inside the first matching declaration are passed. A
                        // declaration without names passes null.
                        ValidateINTDeclaration_PersonUnstructuredNameCollection(errors, Occurrences(declarationGroup[0].PopulatedChildElementsMap, "PersonUnstructuredName"), sbrINTContexts, report);
                    }
                }

                // The contact telephone is read as lodged, so rule 432016 can check its usage and
                // service line codes.
                IList<SBRElement> electronicContactTelephone = Occurrences(populatedElementsMap, "ElectronicContactTelephone");
                if (electronicContactTelephone != null)
                {
                    report.ElectronicContactTelephoneCollectionExists = true;
                    report.ElectronicContactTelephoneCollectionCount = electronicContactTelephone.Count;
                    // Takes the first telephone with any fact in an intermediary context, whatever
                    // its usage code. When none matches, IEE187 to IEE190 stay null.
                    SBRElement telephone = electronicContactTelephone.FirstOrDefault(t => InContexts(t, sbrINTContexts));
                    if (telephone != null)
                    {
                        report.IEE187 = Fact(telephone.PopulatedChildElementsMap, "ElectronicContact.Telephone.Usage.Code");
                        report.IEE188 = Fact(telephone.PopulatedChildElementsMap, "ElectronicContact.Telephone.ServiceLine.Code");
                        report.IEE190 = Fact(telephone.PopulatedChildElementsMap, "ElectronicContact.Telephone.Minimal.Number");
                    }
                }

                if (validationMode)
                {
                    // These get the full document-level collections, not the matched groups. The
                    // name collection here is the top-level one, not the one inside the
                    // declaration.
                    ValidateINTDeclarationCollection(errors, declaration, sbrINTContexts, report);
                    ValidateINTPersonUnstructuredNameCollection(errors, Occurrences(populatedElementsMap, "PersonUnstructuredName"), sbrINTContexts, report);
                    ValidateINTElectronicContactTelephoneCollection(errors, electronicContactTelephone, sbrINTContexts, report);
                }
            }

            if (sbrRPContexts.Count > 0)
            {
                SBRContext sbrRPContext = sbrRPContexts[0];
                report.RPId = sbrRPContext.Id;
                report.RPIdentifier = sbrRPContext.EntityIdentifier;
                report.RPIdentifierScheme = sbrRPContext.EntityScheme;
                report.RPCount = sbrRPContexts.Count;
                report.RPExists = true;
                report.RPOccurrenceIndex = Array.IndexOf(contextsDocOrder, sbrRPContext) + 1;
                report.RPLastOccurrenceIndex = Array.IndexOf(contextsDocOrder, sbrRPContexts.Last()) + 1;
                if (report.RPIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                {
                    report.RPIdentifierTFN = report.RPIdentifier;
                }
                report.RPStartDate = ((SBRDurationPeriod)sbrRPContext.Period).DurationStartAsDateObject;
                report.RPEndDate = ((SBRDurationPeriod)sbrRPContext.Period).DurationEndAsDateObject;

                // Facts outside tuples in any reporting party context; the first of a name wins.
                IDictionary<string, SBRElement> elementsRPByQName = new Dictionary<string, SBRElement>();
                foreach (SBRContext context in sbrRPContexts)
                {
                    // A null list for a context is treated as empty.
                    foreach (SBRElement item in sbrDocument.ElementsByContextId[context.Id] ?? new List<SBRElement>())
                    {
                        // Tuple children are skipped, so a fact with the same name inside a tuple
                        // cannot take the place of a top-level fact.
                        if (!item.IsInTuple && !elementsRPByQName.ContainsKey("{" + item.Namespace + "}" + item.Name))
                        {
                            elementsRPByQName.Add("{" + item.Namespace + "}" + item.Name, item);
                        }
                    }
                }

                report.IEE162 = Fact(elementsRPByQName, "Identifiers.AustralianBusinessNumber.Identifier");
                report.IEE116 = Fact(elementsRPByQName, "Elections.InterposedEntityElectionOrRevocation.Code");
                // Fact gives null for an absent or nil fact, and ToInt and ToDate pass null
                // through unchanged.
                report.IEE45 = ToInt(Fact(elementsRPByQName, "Elections.InterposedEntityElectionStatus.Year"));
                report.IEE49 = ToDate(Fact(elementsRPByQName, "Elections.Commencement.Date"));
                report.IEE82 = ToInt(Fact(elementsRPByQName, "Elections.Revocation.Year"));
                report.IEE17 = ToBoolean(Fact(elementsRPByQName, "Residency.CentralManagementAndControlOutsideAustralia.Indicator"));
                report.IEE18 = ToBoolean(Fact(elementsRPByQName, "Residency.CentralManagementAndControlOutsideAustraliaFullPeriod.Indicator"));
                report.IEE21 = Fact(elementsRPByQName, "Residency.TaxPurposesOrganisationStatus.Code");
                report.IEE22 = ToBoolean(Fact(elementsRPByQName, "Residency.NonResidentFullPeriod.Indicator"));

                // The interposed entity's current and previous names and postal addresses.
                IList<SBRElement> organisationNameDetails = Occurrences(populatedElementsMap, "OrganisationNameDetails");
                if (organisationNameDetails != null)
                {
                    report.OrganisationNameDetailsCollectionCount = organisationNameDetails.Count;
                    // Each name-value pair may be met by a different child fact, but each must be
                    // in a reporting party context. A tuple with type MN and currency P lands only
                    // in previous.
                    List<SBRElement> current = Group(organisationNameDetails, sbrRPContexts, "OrganisationNameDetails.OrganisationalNameType.Code", "MN", "OrganisationNameDetails.Currency.Code", "C");
                    if (current.Count > 0)
                    {
                        report.OrganisationNameDetailsCollection_MN_C_RPCount = current.Count;
                        report.OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = current[0].OccurrenceIndex + 1;
                        report.OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = current.Last().OccurrenceIndex + 1;
                        // Later current-name tuples are counted but not read.
                        report.IEE4 = Fact(current[0].PopulatedChildElementsMap, "OrganisationNameDetails.OrganisationalName.Text");
                    }
                    List<SBRElement> previous = Group(organisationNameDetails, sbrRPContexts, "OrganisationNameDetails.OrganisationalNameType.Code", "MN", "OrganisationNameDetails.Currency.Code", "P");
                    if (previous.Count > 0)
                    {
                        report.OrganisationNameDetailsCollection_MN_P_RPCount = previous.Count;
                        report.OrganisationNameDetailsCollection_MN_P_RPOccurrenceIndex = previous[0].OccurrenceIndex + 1;
                        report.OrganisationNameDetailsCollection_MN_P_RPLastOccurrenceIndex = previous.Last().OccurrenceIndex + 1;
                        report.IEE10 = Fact(previous[0].PopulatedChildElementsMap, "OrganisationNameDetails.OrganisationalName.Text");
                    }
                }

                IList<SBRElement> addressDetails = Occurrences(populatedElementsMap, "AddressDetails");
                if (addressDetails != null)
                {
                    report.AddressDetailsCollectionCount = addressDetails.Count;
                    // Same pairing as for names, with usage POS and currency C or P; only
                    // Line1.Text of the first tuple is read.
                    List<SBRElement> current = Group(addressDetails, sbrRPContexts, "AddressDetails.Usage.Code", "POS", "AddressDetails.Currency.Code", "C");
                    if (current.Count > 0)
                    {
                        report.AddressDetailsCollection_POS_C_RPCount = current.Count;
                        report.AddressDetailsCollection_POS_C_RPOccurrenceIndex = current[0].OccurrenceIndex + 1;
                        report.AddressDetailsCollection_POS_C_RPLastOccurrenceIndex = current.Last().OccurrenceIndex + 1;
                        report.IEE5 = Fact(current[0].PopulatedChildElementsMap, "AddressDetails.Line1.Text");
                    }
                    List<SBRElement> previous = Group(addressDetails, sbrRPContexts, "AddressDetails.Usage.Code", "POS", "AddressDetails.Currency.Code", "P");
                    if (previous.Count > 0)
                    {
                        report.AddressDetailsCollection_POS_P_RPCount = previous.Count;
                        report.AddressDetailsCollection_POS_P_RPOccurrenceIndex = previous[0].OccurrenceIndex + 1;
                        report.AddressDetailsCollection_POS_P_RPLastOccurrenceIndex = previous.Last().OccurrenceIndex + 1;
                        report.IEE11 = Fact(previous[0].PopulatedChildElementsMap, "AddressDetails.Line1.Text");
                    }
                }

                // Periods of control outside Australia and of non-residency, in document order.
                IList<SBRElement> periodDetails = Occurrences(populatedElementsMap, "PeriodDetails");
                if (periodDetails != null)
                {
                    report.PeriodDetailsCollectionCount = periodDetails.Count;
                    // Group keeps document order, so list items follow the lodged order. The ??
                    // creates each list on its first match, so a list stays null when no period
                    // has that type.
                    foreach (SBRElement period in Group(periodDetails, sbrRPContexts, "Period.Type.Code", "ControlOutsideAustraliaPartPeriod"))
                    {
                        report.PeriodDetailsControlOutsideAustraliaPartPeriodRPCollection = report.PeriodDetailsControlOutsideAustraliaPartPeriodRPCollection ?? new List<IEE2018.PeriodDetailsControlOutsideAustraliaPartPeriodRP>();
                        report.PeriodDetailsControlOutsideAustraliaPartPeriodRPCollection.Add(new IEE2018.PeriodDetailsControlOutsideAustraliaPartPeriodRP
                        {
                            OccurrenceIndex = period.OccurrenceIndex + 1,
                            IEE19 = ToDate(Fact(period.PopulatedChildElementsMap, "Period.Start.Date")),
                            IEE20 = ToDate(Fact(period.PopulatedChildElementsMap, "Period.End.Date"))
                        });
                    }
                    foreach (SBRElement period in Group(periodDetails, sbrRPContexts, "Period.Type.Code", "NonResidentPartPeriod"))
                    {
                        report.PeriodDetailsNonResidentPartPeriodRPCollection = report.PeriodDetailsNonResidentPartPeriodRPCollection ?? new List<IEE2018.PeriodDetailsNonResidentPartPeriodRP>();
                        report.PeriodDetailsNonResidentPartPeriodRPCollection.Add(new IEE2018.PeriodDetailsNonResidentPartPeriodRP
                        {
                            OccurrenceIndex = period.OccurrenceIndex + 1,
                            IEE23 = ToDate(Fact(period.PopulatedChildElementsMap, "Period.Start.Date")),
                            IEE24 = ToDate(Fact(period.PopulatedChildElementsMap, "Period.End.Date"))
                        });
                    }
                }

                if (validationMode)
                {
                    // Validators get whole collections, possibly null, and run after the name,
                    // address and period fields are set.
                    ValidateRPOrganisationNameDetailsCollection(errors, organisationNameDetails, sbrRPContexts, report);
                    ValidateRPAddressDetailsCollection(errors, addressDetails, sbrRPContexts, report);
                    ValidateRPOrganisationNameDetailsCollection1(errors, organisationNameDetails, sbrRPContexts, report);
                    ValidateRPAddressDetailsCollection1(errors, addressDetails, sbrRPContexts, report);
                    ValidateRPPeriodDetailsCollection2(errors, periodDetails, sbrRPContexts, report);
                }

                // Each trustee or partner becomes an item with a one-based OccurrenceIndex.
                IList<SBRElement> trusteeOrPartner = Occurrences(populatedElementsMap, "TrusteeOrPartner");
                // Every trustee tuple becomes an item, even one with no fact in a reporting party
                // context; only the name lookups inside are filtered by context.
                if (trusteeOrPartner != null && trusteeOrPartner.Count > 0)
                {
                    report.TrusteeOrPartnerCollectionExists = true;
                    report.TrusteeOrPartnerCollectionCount = trusteeOrPartner.Count;
                    report.TrusteeOrPartnerCollection = new List<IEE2018.TrusteeOrPartner>();
                    foreach (SBRElement tuple in trusteeOrPartner)
                    {
                        IDictionary<string, SBRElement> childElementMap = tuple.PopulatedChildElementsMap;
                        IEE2018.TrusteeOrPartner item = new IEE2018.TrusteeOrPartner { OccurrenceIndex = tuple.OccurrenceIndex + 1 };
                        report.TrusteeOrPartnerCollection.Add(item);

                        item.IEE41 = ToBoolean(Fact(childElementMap, "Residency.TaxPurposesPersonStatus.Indicator"));
                        item.IEE42 = ToBoolean(Fact(childElementMap, "Residency.NonResidentFullPeriod.Indicator"));

                        IList<SBRElement> personNameDetails = Occurrences(childElementMap, "PersonNameDetails");
                        // The first person name with any fact in a reporting party context,
                        // whatever its type codes.
                        SBRElement personName = personNameDetails?.FirstOrDefault(t => InContexts(t, sbrRPContexts));
                        if (personName != null)
                        {
                            item.IEE28 = Fact(personName.PopulatedChildElementsMap, "PersonNameDetails.FamilyName.Text");
                            item.IEE30 = Fact(personName.PopulatedChildElementsMap, "PersonNameDetails.GivenName.Text");
                        }

                        IList<SBRElement> organisationName = Occurrences(childElementMap, "OrganisationNameDetails");
                        SBRElement nonIndividualName = organisationName?.FirstOrDefault(t => InContexts(t, sbrRPContexts));
                        if (nonIndividualName != null)
                        {
                            item.IEE32 = Fact(nonIndividualName.PopulatedChildElementsMap, "OrganisationNameDetails.OrganisationalName.Text");
                        }

                        IList<SBRElement> trusteePeriodDetails = Occurrences(childElementMap, "PeriodDetails");
                        if (trusteePeriodDetails != null)
                        {
                            item.TrusteeOrPartner_PeriodDetailsCollectionCount = trusteePeriodDetails.Count;
                            // Only NonResidentPartPeriod periods inside this trustee become items.
                            // The count above covers all of its periods.
                            foreach (SBRElement period in Group(trusteePeriodDetails, sbrRPContexts, "Period.Type.Code", "NonResidentPartPeriod"))
                            {
                                item.TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRPCollection = item.TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRPCollection ?? new List<IEE2018.TrusteeOrPartner.TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRP>();
                                item.TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRPCollection.Add(new IEE2018.TrusteeOrPartner.TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRP
                                {
                                    OccurrenceIndex = period.OccurrenceIndex + 1,
                                    IEE43 = ToDate(Fact(period.PopulatedChildElementsMap, "Period.Start.Date")),
                                    IEE44 = ToDate(Fact(period.PopulatedChildElementsMap, "Period.End.Date"))
                                });
                            }
                        }

                        if (validationMode)
                        {
                            // Runs once per trustee tuple with that tuple's own collections. With
                            // two trustees, each validator is called twice, and the second call
                            // sees both items in the report.
                            ValidateRPTrusteeOrPartner_OrganisationNameDetailsCollection(errors, organisationName, sbrRPContexts, report);
                            ValidateRPTrusteeOrPartner_PersonNameDetailsCollection(errors, personNameDetails, sbrRPContexts, report);
                            ValidateRPTrusteeOrPartner_AddressDetailsCollection(errors, Occurrences(childElementMap, "AddressDetails"), sbrRPContexts, report);
                        }
                    }
                }

                // The family trust in respect of which the election is made.
                IList<SBRElement> familyTrust = Occurrences(populatedElementsMap, "FamilyTrust");
                if (familyTrust != null && familyTrust.Count > 0)
                {
                    // Only the first FamilyTrust tuple is read. Its name, address and period
                    // collections are used only for validation.
                    IDictionary<string, SBRElement> childElementMap = familyTrust[0].PopulatedChildElementsMap;
                    report.IEE50 = Fact(childElementMap, "Identifiers.TaxFileNumber.Identifier");
                    if (validationMode)
                    {
                        ValidateRPFamilyTrust_OrganisationNameDetailsCollection(errors, Occurrences(childElementMap, "OrganisationNameDetails"), sbrRPContexts, report);
                        ValidateRPFamilyTrust_AddressDetailsCollection(errors, Occurrences(childElementMap, "AddressDetails"), sbrRPContexts, report);
                        ValidateRPFamilyTrust_PeriodDetailsCollection(errors, Occurrences(childElementMap, "PeriodDetails"), sbrRPContexts, report);
                    }
                }

                IList<SBRElement> specifiedIndividual = Occurrences(populatedElementsMap, "SpecifiedIndividual");
                // Read only for validation, so no report field depends on SpecifiedIndividual.
                if (validationMode && specifiedIndividual != null && specifiedIndividual.Count > 0)
                {
                    IDictionary<string, SBRElement> childElementMap = specifiedIndividual[0].PopulatedChildElementsMap;
                    ValidateRPSpecifiedIndividual_PersonNameDetailsCollection(errors, Occurrences(childElementMap, "PersonNameDetails"), sbrRPContexts, report);
                    ValidateRPSpecifiedIndividual_AddressDetailsCollection(errors, Occurrences(childElementMap, "AddressDetails"), sbrRPContexts, report);
                }

                // Each declaration of a trustee or partner becomes an item with a one-based
                // OccurrenceIndex; names are read from the first of each kind in a reporting party
                // context.
                IList<SBRElement> declarationOfTrusteeOrPartner = Occurrences(populatedElementsMap, "DeclarationOfTrusteeOrPartner");
                if (declarationOfTrusteeOrPartner != null && declarationOfTrusteeOrPartner.Count > 0)
                {
                    report.DeclarationOfTrusteeOrPartnerCollectionExists = true;
                    report.DeclarationOfTrusteeOrPartnerCollectionCount = declarationOfTrusteeOrPartner.Count;
                    report.DeclarationOfTrusteeOrPartnerCollection = new List<IEE2018.DeclarationOfTrusteeOrPartner>();
                    foreach (SBRElement tuple in declarationOfTrusteeOrPartner)
                    {
                        IDictionary<string, SBRElement> childElementMap = tuple.PopulatedChildElementsMap;
                        IEE2018.DeclarationOfTrusteeOrPartner item = new IEE2018.DeclarationOfTrusteeOrPartner { OccurrenceIndex = tuple.OccurrenceIndex + 1 };
                        report.DeclarationOfTrusteeOrPartnerCollection.Add(item);

                        IList<SBRElement> personNameDetails = Occurrences(childElementMap, "PersonNameDetails");
                        if (personNameDetails != null)
                        {
                            item.DeclarationOfTrusteeOrPartner_PersonNameDetailsCollectionCount = personNameDetails.Count;
                            // For example, a name tuple with LGL, DeclarationSignatory and
                            // currency P is counted in the collection count but not here.
                            item.DeclarationOfTrusteeOrPartner_PersonNameDetailsCollection_LGL_DeclarationSignatory_C_RPCount = Group(personNameDetails, sbrRPContexts, "PersonNameDetails.PersonNameType.Code", "LGL", "PersonNameDetails.Usage.Code", "DeclarationSignatory", "PersonNameDetails.Currency.Code", "C").Count;
                            // The name fields come from the first name in a reporting party
                            // context, which need not be in the LGL group.
                            SBRElement personName = personNameDetails.FirstOrDefault(t => InContexts(t, sbrRPContexts));
                            if (personName != null)
                            {
                                item.IEE203 = Fact(personName.PopulatedChildElementsMap, "PersonNameDetails.FamilyName.Text");
                                item.IEE204 = Fact(personName.PopulatedChildElementsMap, "PersonNameDetails.GivenName.Text");
                            }
                        }

                        IList<SBRElement> organisationName = Occurrences(childElementMap, "OrganisationNameDetails");
                        if (organisationName != null)
                        {
                            item.DeclarationOfTrusteeOrPartner_OrganisationNameDetailsCollectionCount = organisationName.Count;
                            List<SBRElement> current = Group(organisationName, sbrRPContexts, "OrganisationNameDetails.OrganisationalNameType.Code", "MN", "OrganisationNameDetails.Currency.Code", "C");
                            if (current.Count > 0)
                            {
                                item.DeclarationOfTrusteeOrPartner_OrganisationNameDetailsCollection_MN_C_RPExists = true;
                                item.DeclarationOfTrusteeOrPartner_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = current[0].OccurrenceIndex + 1;
                            }
                            SBRElement nonIndividualName = organisationName.FirstOrDefault(t => InContexts(t, sbrRPContexts));
                            if (nonIndividualName != null)
                            {
                                item.IEE88 = Fact(nonIndividualName.PopulatedChildElementsMap, "OrganisationNameDetails.OrganisationalName.Text");
                            }
                        }

                        IList<SBRElement> trusteeDeclaration = Occurrences(childElementMap, "Declaration");
                        // Only the first Declaration inside this tuple is searched. Without one,
                        // personUnstructuredName is null and its validator receives null.
                        IList<SBRElement> personUnstructuredName = trusteeDeclaration != null && trusteeDeclaration.Count > 0 ? Occurrences(trusteeDeclaration[0].PopulatedChildElementsMap, "PersonUnstructuredName") : null;
                        if (personUnstructuredName != null)
                        {
                            List<SBRElement> signatory = Group(personUnstructuredName, sbrRPContexts, "PersonUnstructuredName.Usage.Code", "DeclarationSignatory");
                            if (signatory.Count > 0)
                            {
                                // Signatories at zero-based 0 and 1 give 2.
                                item.DeclarationOfTrusteeOrPartner_Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPLastOccurrenceIndex = signatory.Last().OccurrenceIndex + 1;
                            }
                            // The usage code read here is whatever the first name in context
                            // carries, not necessarily DeclarationSignatory.
                            SBRElement unstructuredName = personUnstructuredName.FirstOrDefault(t => InContexts(t, sbrRPContexts));
                            if (unstructuredName != null)
                            {
                                item.IEE196 = Fact(unstructuredName.PopulatedChildElementsMap, "PersonUnstructuredName.Usage.Code");
                                item.IEE197 = Fact(unstructuredName.PopulatedChildElementsMap, "PersonUnstructuredName.FullName.Text");
                            }
                        }

                        if (validationMode)
                        {
                            // Each collection may be null when the tuple lacks it.
                            ValidateRPDeclarationOfTrusteeOrPartner_PersonNameDetailsCollection(errors, personNameDetails, sbrRPContexts, report);
                            ValidateRPDeclarationOfTrusteeOrPartner_OrganisationNameDetailsCollection(errors, organisationName, sbrRPContexts, report);
                            ValidateRPDeclarationOfTrusteeOrPartner_Declaration_PersonUnstructuredNameCollection(errors, personUnstructuredName, sbrRPContexts, report);
                        }
                    }
                }

                // The reporting party's own declaration is the TrueAndCorrect one in its context.
                List<SBRElement> rpDeclarationGroup = Group(declaration, sbrRPContexts, "Declaration.StatementType.Code", "TrueAndCorrect");
                IList<SBRElement> rpPersonUnstructuredName = null;
                if (rpDeclarationGroup.Count > 0)
                {
                    report.DeclarationCollection_TrueAndCorrect_RPExists = true;
                    report.DeclarationCollection_TrueAndCorrect_RPCount = rpDeclarationGroup.Count;
                    report.DeclarationCollection_TrueAndCorrect_RPOccurrenceIndex = rpDeclarationGroup[0].OccurrenceIndex + 1;
                    report.DeclarationCollection_TrueAndCorrect_RPLastOccurrenceIndex = rpDeclarationGroup.Last().OccurrenceIndex + 1;
                    rpPersonUnstructuredName = Occurrences(rpDeclarationGroup[0].PopulatedChildElementsMap, "PersonUnstructuredName");
                    // A declaration with no names gives null here, which Group turns into a count
                    // of 0.
                    report.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPCount = Group(rpPersonUnstructuredName, sbrRPContexts, "PersonUnstructuredName.Usage.Code", "DeclarationSignatory").Count;
                }

                if (validationMode)
                {
                    // The top-level PersonNameDetails, not those nested under trustees or
                    // declarations.
                    ValidateRPPersonNameDetailsCollection(errors, Occurrences(populatedElementsMap, "PersonNameDetails"), sbrRPContexts, report);
                    ValidateRPDeclaration_PersonUnstructuredNameCollection(errors, rpPersonUnstructuredName, sbrRPContexts, report);
                    ValidateRPDeclarationCollection(errors, declaration, sbrRPContexts, report);
                }
            }

            return report;
        }

        /// <summary>
        /// A duration context whose only dimension is the explicit ReportPartyTypeDimension with
        /// the given domain (any namespace).
        /// </summary>
        private static bool IsReportPartyContext(SBRContext context, string party)
        {
            // Count == 1 rejects any context with an extra dimension. The brace in EndsWith means
            // "{ns}ReportingParty" matches "ReportingParty" but "{ns}XReportingParty" does not.
            return context.Period != null
                && context.Period.PeriodType == SBRPeriod_PeriodType.Duration
                && context.Segment != null
                && context.Segment.ExplicitOrTypedDimensionDomains.Count == 1
                && context.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                    && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                    && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}" + party));
        }

        /// <summary>
        /// All occurrences of an IEE element or tuple in a map, or null when it has none.
        /// </summary>
        private static IList<SBRElement> Occurrences(IDictionary<string, SBRElement> map, string name)
        {
            SBRElement element;
            // A null map returns null, which lets callers chain lookups on missing parents. The
            // result holds occurrences from every context.
            return map != null && map.TryGetValue(IEE + name, out element) ? element.Occurrences : null;
        }

        /// <summary>
        /// The value of an IEE fact in a map; null when it is absent or nil.
        /// </summary>
        private static string Fact(IDictionary<string, SBRElement> map, string name)
        {
            SBRElement element;
            // A nil fact reads as null, the same as an absent one.
            return map != null && map.TryGetValue(IEE + name, out element) && !element.IsNil ? element.Value : null;
        }

        /// <summary>
        /// True when one of the tuple's facts is reported in one of the contexts.
        /// </summary>
        private static bool InContexts(SBRElement tuple, IEnumerable<SBRContext> contexts)
        {
            // One child fact in one of the contexts is enough.
            return tuple.ChildElements != null && tuple.ChildElements.Any(te => contexts.Contains(te.Context));
        }

        /// <summary>
        /// The tuples, in document order, that hold each given code (name, value, name, value,
        /// ...) as a fact in one of the contexts. A null collection gives an empty group.
        /// </summary>
        private static List<SBRElement> Group(IEnumerable<SBRElement> tuples, IEnumerable<SBRContext> contexts, params string[] codes)
        {
            List<SBRElement> group = new List<SBRElement>();
            if (tuples != null)
            {
                foreach (SBRElement tuple in tuples)
                {
                    // A tuple without child elements never matches. The loop stops at the first
                    // pair that fails, and codes must come in name-value pairs. With no codes,
                    // every tuple that has child elements matches.
                    bool matches = tuple.ChildElements != null;
                    for (int i = 0; matches && i < codes.Length; i += 2)
                    {
                        matches = tuple.ChildElements.Any(te => te.Name == codes[i] && te.Value == codes[i + 1] && contexts.Contains(te.Context));
                    }
                    if (matches)
                    {
                        group.Add(tuple);
                    }
                }
            }
            return group;
        }

        private static int? ToInt(string value)
        {
            // Text that is not an integer makes Int32.Parse throw.
            return value == null ? (int?)null : Int32.Parse(value);
        }

        private static DateTime? ToDate(string value)
        {
            // Text that DateTime.Parse cannot read makes it throw.
            return value == null ? (DateTime?)null : DateTime.Parse(value);
        }
    }
}
