/*
 * Turns an SBR XBRL instance into an SMSFAR2021 report object and, in validation mode, collects
 * rule messages along the way. Consume takes a snapshot of the contexts and the instance's
 * top-level tuple map and counts each top-level tuple kind. It then works through three context
 * groups in a fixed order: intermediary, reporting party and reporting party closing. Within a
 * group, plain facts come from a per-group fact map. Tuples are chosen by the code values their
 * children carry in that group's contexts; the first match supplies the values, while the count
 * and the first and last positions of all matches are recorded. Four local functions hold the
 * shared lookup logic, and the out list errors is the one list that every Validate call appends
 * to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR
{
    public partial class SMSFAR2021Consumer
    {
        /// <summary>
        /// The braces are already part of the constant, so it forms a "{namespace}name" key when a
        /// bare element name is appended. That matches the keys FactMap builds and the tuple maps
        /// use. Occurrences and Value both prepend it, so their callers pass only the bare name.
        /// </summary>
        private const string SMSFAR2021Namespace = "{http://www.sbr.gov.au/pribeza/smsfar}";

        /// <summary>
        /// Builds a SMSFAR2021 from the document. Contexts are grouped by period type and their exact
        /// set of explicit dimension members, as the other forms' consumers group them: INT and RP
        /// (ReportPartyTypeDimension) and RP.Closing (with OpeningAndClosingBalanceDimension). The
        /// facts mapped are those whose element names the project shows: the rules' locations and
        /// parameters, and the tuple checks' reads, each tuple member going to the report member of
        /// its group in the order the report class (and the sibling consumers) keep. The auditor's
        /// context is not selected: no part of the project names its dimension member, so the
        /// auditor checks get no contexts. When validationMode is true, each tuple collection is
        /// handed to its check and the messages are appended to errors.
        /// </summary>
        public SMSFAR2021 Consume(SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
        {
            // The report starts with all members at their defaults. Every block below only sets
            // members when it finds data, so anything not found keeps its default.
            SMSFAR2021 result = new SMSFAR2021();
            // errors is always a new empty list, never null, even when validationMode is false and
            // nothing is ever added to it.
            errors = new List<ProcessMessageDocument>();

            // The contexts are read into an array once, so every group's OccurrenceIndex and
            // LastOccurrenceIndex refer to positions in this one array.
            SBRContext[] contexts = sbrDocument.ContextsMap.Values.ToArray();
            // A document without top-level tuples gets an empty map instead of null, so each
            // top-level Occurrences call below simply returns null.
            IDictionary<string, SBRElement> PopulatedChildElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

            if (validationMode)
            {
                // This check runs before any mapping, so it works on the raw document, tuple map
                // and contexts and does not see any field of result.
                ValidateUnsupportedRules(sbrDocument, PopulatedChildElementsMap, contexts, errors);
            }

            // This is the out target shared by every TryGetValue fact read below. Each read
            // overwrites it, and a read only uses it inside its own if.
            IList<SBRElement> elements = null;

            // The contexts of one period type whose segment holds exactly the given explicit members ("Dimension=Member").
            List<SBRContext> Contexts(SBRPeriod_PeriodType periodType, params string[] members)
            {
                // A context is kept only when it has a period of the given type and a segment, and
                // its dimension count equals members.Length. Every member must also match an
                // explicit dimension by the suffix "}" + dimension name and a domain by "}" +
                // member name, so any namespace prefix is accepted. For example, with the single
                // member ReportPartyTypeDimension=ReportingParty, a context that also carries
                // OpeningAndClosingBalanceDimension=Closing has 2 dimensions, not 1. It is
                // therefore left out of the RP group and lands only in RP Closing.
                return (from c in contexts where c.Period != null && c.Period.PeriodType == periodType && c.Segment != null && (c.Segment.ExplicitOrTypedDimensionDomains.Count == members.Length) && members.All(m => c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}" + m.Split('=')[0]) && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}" + m.Split('=')[1])))) select c).ToList();
            }

            // The facts outside tuples of a group of contexts by "{namespace}name", in document order.
            Dictionary<string, IList<SBRElement>> FactMap(List<SBRContext> groupContexts)
            {
                // The map is keyed the same way as SMSFAR2021Namespace + name, so the lookups
                // below can find entries by that key.
                var map = new Dictionary<string, IList<SBRElement>>();
                // Facts inside tuples are excluded here because tuples are read through
                // Occurrences and WithCodes. A context whose element list is null contributes
                // nothing instead of failing.
                foreach (SBRElement elem in groupContexts.SelectMany(c => sbrDocument.ElementsByContextId[c.Id] ?? new List<SBRElement>()).Where(e => e != null && !e.IsInTuple))
                {
                    if (!map.ContainsKey("{" + elem.Namespace + "}" + elem.Name))
                    {
                        map.Add("{" + elem.Namespace + "}" + elem.Name, new List<SBRElement>());
                    }
                    // Facts with the same name from several contexts of the group end up in one
                    // list, ordered by groupContexts and then by element order. The callers read
                    // only elements[0].
                    map["{" + elem.Namespace + "}" + elem.Name].Add(elem);
                }
                return map;
            }

            // The occurrences of a tuple under a parent (the instance or a tuple), or null when it has none.
            IEnumerable<SBRElement> Occurrences(IDictionary<string, SBRElement> map, string name)
            {
                SBRElement tuple;
                // The tuple map holds one entry per tuple name, and that entry's Occurrences lists
                // every repeat. A null map or an absent name gives null. Callers rely on that null
                // to leave the Exists and Count fields unset.
                return map != null && map.TryGetValue(SMSFAR2021Namespace + name, out tuple) ? tuple.Occurrences : null;
            }

            // The tuples whose children carry every given code ("Element=Value") in one of the group's contexts.
            List<SBRElement> WithCodes(IEnumerable<SBRElement> tuples, List<SBRContext> groupContexts, params string[] codes)
            {
                // A tuple is kept when, for each "Element=Value" code, one of its children has
                // that bare name (no namespace) and that value, and its context is in
                // groupContexts. For example, with "AddressDetails.Usage.Code=POS" and
                // "AddressDetails.Currency.Code=C", a tuple needs a child with value POS and a
                // child with value C, both in group contexts. A null tuple sequence gives an empty
                // list, so callers can always test Count.
                return tuples == null ? new List<SBRElement>() : (from ce in tuples where ce.ChildElements != null && codes.All(code => ce.ChildElements.Any(te => te.Name == code.Split('=')[0] && te.Value == code.Split('=')[1] && groupContexts.Contains(te.Context))) select ce).ToList();
            }

            // The value of a fact that is there and not nil, or null.
            string Value(IDictionary<string, SBRElement> map, string name)
            {
                SBRElement fact;
                // An absent fact and a nil fact both give null, so the callers' null tests cover
                // both cases. The map itself must not be null, because TryGetValue is called on
                // it.
                return map.TryGetValue(SMSFAR2021Namespace + name, out fact) && !fact.IsNil ? fact.Value : null;
            }

            // These five top-level tuple sequences are read once and shared. The INT, RP and
            // auditor sections each filter the same occurrences by their own contexts.
            IEnumerable<SBRElement> declarationElements = Occurrences(PopulatedChildElementsMap, "Declaration");
            IEnumerable<SBRElement> organisationNameDetailsElements = Occurrences(PopulatedChildElementsMap, "OrganisationNameDetails");
            IEnumerable<SBRElement> addressDetailsElements = Occurrences(PopulatedChildElementsMap, "AddressDetails");
            IEnumerable<SBRElement> personNameDetailsElements = Occurrences(PopulatedChildElementsMap, "PersonNameDetails");
            IEnumerable<SBRElement> electronicContactTelephoneElements = Occurrences(PopulatedChildElementsMap, "ElectronicContactTelephone");
            // The Exists and Count fields for a tuple kind count every occurrence regardless of
            // context. They are set only when the kind is present; otherwise they keep their
            // defaults.
            if (declarationElements != null)
            {
                result.DeclarationCollectionExists = true;
                result.DeclarationCollectionCount = declarationElements.Count();
            }
            if (organisationNameDetailsElements != null)
            {
                result.OrganisationNameDetailsCollectionExists = true;
                result.OrganisationNameDetailsCollectionCount = organisationNameDetailsElements.Count();
            }
            if (addressDetailsElements != null)
            {
                result.AddressDetailsCollectionExists = true;
                result.AddressDetailsCollectionCount = addressDetailsElements.Count();
            }
            if (personNameDetailsElements != null)
            {
                result.PersonNameDetailsCollectionExists = true;
                result.PersonNameDetailsCollectionCount = personNameDetailsElements.Count();
            }
            if (electronicContactTelephoneElements != null)
            {
                result.ElectronicContactTelephoneCollectionExists = true;
                result.ElectronicContactTelephoneCollectionCount = electronicContactTelephoneElements.Count();
            }
            // This list is reused by every WithCodes call below; each call replaces it before its
            // own Count test.
            List<SBRElement> childelementsFilteredByCode;

            #region "Processing of context INT"
            // The INT group holds duration contexts whose segment has the Intermediary member and
            // no other dimension.
            List<SBRContext> sbrINTContexts = Contexts(SBRPeriod_PeriodType.Duration, "ReportPartyTypeDimension=Intermediary");
            if (sbrINTContexts.Count > 0)
            {
                // The first context of the group supplies the id, identifier, scheme and dates,
                // while Count and LastOccurrenceIndex cover the whole group. For example, if INT
                // contexts sit at array positions 0 and 3, OccurrenceIndex is 1 and
                // LastOccurrenceIndex is 4.
                SBRContext sbrINTContext = sbrINTContexts[0];
                result.INTId = sbrINTContext.Id;
                result.INTIdentifier = sbrINTContext.EntityIdentifier;
                result.INTIdentifierScheme = sbrINTContext.EntityScheme;
                result.INTCount = sbrINTContexts.Count;
                result.INTExists = true;
                result.INTOccurrenceIndex = Array.IndexOf(contexts, sbrINTContext) + 1;
                result.INTLastOccurrenceIndex = Array.IndexOf(contexts, sbrINTContexts.Last()) + 1;
                // The identifier is copied into INTIdentifierABN only when the scheme equals this
                // string exactly. With any other scheme, INTIdentifierABN keeps its default.
                if (result.INTIdentifierScheme == @"http://www.pribeza.gov.au/abn")
                {
                    result.INTIdentifierABN = result.INTIdentifier;
                }
                // Contexts kept only contexts whose PeriodType is Duration, which is why the
                // period is read here as an SBRDurationPeriod.
                result.INTStartDate = ((SBRDurationPeriod)sbrINTContext.Period).DurationStartAsDateObject;
                result.INTEndDate = ((SBRDurationPeriod)sbrINTContext.Period).DurationEndAsDateObject;

                //Code for Child Collection Element: Declaration (intermediary's TrueAndCorrect declaration)
                childelementsFilteredByCode = WithCodes(declarationElements, sbrINTContexts, "Declaration.StatementType.Code=TrueAndCorrect");
                // Only the first matching declaration supplies values, but Count and
                // LastOccurrenceIndex describe all matches.
                if (childelementsFilteredByCode.Count > 0)
                {
                    SBRElement parentElement = childelementsFilteredByCode[0];
                    IDictionary<string, SBRElement> populatedChildrenColumnsMap = parentElement.PopulatedChildElementsMap;
                    result.DeclarationCollection_TrueAndCorrect_INTExists = true;
                    result.DeclarationCollection_TrueAndCorrect_INTCount = childelementsFilteredByCode.Count;
                    // Positions are stored as OccurrenceIndex plus one. For example, an element
                    // whose OccurrenceIndex is 2 is recorded as 3.
                    result.DeclarationCollection_TrueAndCorrect_INTOccurrenceIndex = parentElement.OccurrenceIndex + 1;
                    result.DeclarationCollection_TrueAndCorrect_INTLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;
                    result.SMSFAR270 = Value(populatedChildrenColumnsMap, "Declaration.StatementType.Code");
                    result.SMSFAR271 = ToBoolean(Value(populatedChildrenColumnsMap, "Declaration.StatementAccepted.Indicator"));
                    result.SMSFAR193 = Value(populatedChildrenColumnsMap, "Declaration.Statement.Text");
                    // The date is parsed only when a non-nil value exists. A present value that
                    // DateTime.Parse cannot read throws FormatException, which ends Consume.
                    if (Value(populatedChildrenColumnsMap, "Declaration.Signature.Date") != null)
                    {
                        result.SMSFAR194 = DateTime.Parse(Value(populatedChildrenColumnsMap, "Declaration.Signature.Date"));
                    }
                    result.SMSFAR272 = Value(populatedChildrenColumnsMap, "Declaration.SignatoryIdentifier.Text");

                    // PersonUnstructuredName is nested inside the declaration, so it is looked up
                    // in that declaration's own child map, not in the top-level map.
                    IEnumerable<SBRElement> childelementsFilteredByPersonUnstructuredName = Occurrences(populatedChildrenColumnsMap, "PersonUnstructuredName");
                    if (childelementsFilteredByPersonUnstructuredName != null)
                    {
                        // These Exists and Count fields have no INT or RP suffix. The RP block
                        // later writes the same fields, so when both groups have a TrueAndCorrect
                        // declaration, the RP values are the ones kept.
                        result.Declaration_PersonUnstructuredNameCollectionExists = true;
                        result.Declaration_PersonUnstructuredNameCollectionCount = childelementsFilteredByPersonUnstructuredName.Count();
                    }
                    List<SBRElement> childelementsPersonUnstructuredNameFilteredByCode = WithCodes(childelementsFilteredByPersonUnstructuredName, sbrINTContexts, "PersonUnstructuredName.Usage.Code=DeclarationSignatory");
                    if (childelementsPersonUnstructuredNameFilteredByCode.Count > 0)
                    {
                        SBRElement parentPersonUnstructuredNameElement = childelementsPersonUnstructuredNameFilteredByCode[0];
                        result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTExists = true;
                        result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTCount = childelementsPersonUnstructuredNameFilteredByCode.Count;
                        result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTOccurrenceIndex = parentPersonUnstructuredNameElement.OccurrenceIndex + 1;
                        result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTLastOccurrenceIndex = childelementsPersonUnstructuredNameFilteredByCode.Last().OccurrenceIndex + 1;
                        result.SMSFAR279 = Value(parentPersonUnstructuredNameElement.PopulatedChildElementsMap, "PersonUnstructuredName.Usage.Code");
                        result.SMSFAR280 = Value(parentPersonUnstructuredNameElement.PopulatedChildElementsMap, "PersonUnstructuredName.FullName.Text");
                    }
                    if (validationMode)
                    {
                        // This nested check runs only when a TrueAndCorrect declaration matched.
                        // It receives every PersonUnstructuredName occurrence of that declaration,
                        // which may be null.
                        ValidateINTDeclaration_PersonUnstructuredNameCollection(errors, childelementsFilteredByPersonUnstructuredName, sbrINTContexts, result);
                    }
                }
                if (validationMode)
                {
                    // This runs whenever the INT group exists, even when no declaration matched.
                    // It is placed after the fields above so the check can read them from result.
                    ValidateINTDeclarationCollection(errors, declarationElements, sbrINTContexts, result);
                }

                //Code for Child Collection Element: PersonNameDetails (intermediary's contact)
                childelementsFilteredByCode = WithCodes(personNameDetailsElements, sbrINTContexts, "PersonNameDetails.PersonNameType.Code=LGL", "PersonNameDetails.Usage.Code=Contact", "PersonNameDetails.Currency.Code=C");
                // A PersonNameDetails tuple counts only when all three codes (LGL, Contact, C) are
                // present on its children in INT contexts.
                if (childelementsFilteredByCode.Count > 0)
                {
                    SBRElement parentElement = childelementsFilteredByCode[0];
                    IDictionary<string, SBRElement> populatedChildrenColumnsMap = parentElement.PopulatedChildElementsMap;
                    result.PersonNameDetailsCollection_LGL_Contact_C_INTExists = true;
                    result.PersonNameDetailsCollection_LGL_Contact_C_INTCount = childelementsFilteredByCode.Count;
                    result.PersonNameDetailsCollection_LGL_Contact_C_INTOccurrenceIndex = parentElement.OccurrenceIndex + 1;
                    result.PersonNameDetailsCollection_LGL_Contact_C_INTLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;
                    result.SMSFAR273 = Value(populatedChildrenColumnsMap, "PersonNameDetails.PersonNameType.Code");
                    result.SMSFAR274 = Value(populatedChildrenColumnsMap, "PersonNameDetails.Usage.Code");
                    result.SMSFAR275 = Value(populatedChildrenColumnsMap, "PersonNameDetails.Currency.Code");
                    result.SMSFAR177 = Value(populatedChildrenColumnsMap, "PersonNameDetails.Title.Text");
                    result.SMSFAR179 = Value(populatedChildrenColumnsMap, "PersonNameDetails.NameSuffix.Text");
                    result.SMSFAR178 = Value(populatedChildrenColumnsMap, "PersonNameDetails.FamilyName.Text");
                    result.SMSFAR180 = Value(populatedChildrenColumnsMap, "PersonNameDetails.GivenName.Text");
                    result.SMSFAR181 = Value(populatedChildrenColumnsMap, "PersonNameDetails.OtherGivenName.Text");
                }
                // As with the declaration, this check gets every top-level PersonNameDetails
                // occurrence. Picking the INT ones is left to the check, which is passed
                // sbrINTContexts.
                if (validationMode)
                {
                    ValidateINTPersonNameDetailsCollection(errors, personNameDetailsElements, sbrINTContexts, result);
                }

                //Code for Child Collection Element: OrganisationNameDetails (intermediary's current main name)
                childelementsFilteredByCode = WithCodes(organisationNameDetailsElements, sbrINTContexts, "OrganisationNameDetails.OrganisationalNameType.Code=MN", "OrganisationNameDetails.Currency.Code=C");
                // Both codes (MN and C) must match for a name to be taken. The same top-level
                // occurrences are filtered again later for RP contexts.
                if (childelementsFilteredByCode.Count > 0)
                {
                    SBRElement parentElement = childelementsFilteredByCode[0];
                    IDictionary<string, SBRElement> populatedChildrenColumnsMap = parentElement.PopulatedChildElementsMap;
                    result.OrganisationNameDetailsCollection_MN_C_INTExists = true;
                    result.OrganisationNameDetailsCollection_MN_C_INTCount = childelementsFilteredByCode.Count;
                    result.OrganisationNameDetailsCollection_MN_C_INTOccurrenceIndex = parentElement.OccurrenceIndex + 1;
                    result.OrganisationNameDetailsCollection_MN_C_INTLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;
                    result.SMSFAR276 = Value(populatedChildrenColumnsMap, "OrganisationNameDetails.OrganisationalNameType.Code");
                    result.SMSFAR318 = Value(populatedChildrenColumnsMap, "OrganisationNameDetails.Currency.Code");
                    result.SMSFAR182 = Value(populatedChildrenColumnsMap, "OrganisationNameDetails.OrganisationalName.Text");
                }
                if (validationMode)
                {
                    ValidateINTOrganisationNameDetailsCollection(errors, organisationNameDetailsElements, sbrINTContexts, result);
                }

                //Code for Child Collection Element: ElectronicContactTelephone (intermediary's telephone)
                childelementsFilteredByCode = WithCodes(electronicContactTelephoneElements, sbrINTContexts, "ElectronicContact.Telephone.Usage.Code=03");
                // A telephone tuple is taken only when its usage code child equals the literal
                // "03" in an INT context.
                if (childelementsFilteredByCode.Count > 0)
                {
                    SBRElement parentElement = childelementsFilteredByCode[0];
                    IDictionary<string, SBRElement> populatedChildrenColumnsMap = parentElement.PopulatedChildElementsMap;
                    result.ElectronicContactTelephoneCollection_03_INTExists = true;
                    result.ElectronicContactTelephoneCollection_03_INTCount = childelementsFilteredByCode.Count;
                    result.ElectronicContactTelephoneCollection_03_INTOccurrenceIndex = parentElement.OccurrenceIndex + 1;
                    result.ElectronicContactTelephoneCollection_03_INTLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;
                    result.SMSFAR263 = Value(populatedChildrenColumnsMap, "ElectronicContact.Telephone.Usage.Code");
                    result.SMSFAR266 = Value(populatedChildrenColumnsMap, "ElectronicContact.Telephone.ServiceLine.Code");
                    result.SMSFAR183 = Value(populatedChildrenColumnsMap, "ElectronicContact.Telephone.Area.Code");
                    result.SMSFAR184 = Value(populatedChildrenColumnsMap, "ElectronicContact.Telephone.Minimal.Number");
                }
                if (validationMode)
                {
                    ValidateINTElectronicContactTelephoneCollection(errors, electronicContactTelephoneElements, sbrINTContexts, result);
                }
            }
            #endregion

            #region "Processing of context RP"
            // The RP group holds duration contexts whose segment has only the ReportingParty
            // member. Closing-balance contexts carry a second dimension and are left out.
            List<SBRContext> sbrRPContexts = Contexts(SBRPeriod_PeriodType.Duration, "ReportPartyTypeDimension=ReportingParty");
            if (sbrRPContexts.Count > 0)
            {
                SBRContext sbrRPContext = sbrRPContexts[0];
                result.RPId = sbrRPContext.Id;
                result.RPIdentifier = sbrRPContext.EntityIdentifier;
                result.RPIdentifierScheme = sbrRPContext.EntityScheme;
                result.RPCount = sbrRPContexts.Count;
                result.RPExists = true;
                result.RPOccurrenceIndex = Array.IndexOf(contexts, sbrRPContext) + 1;
                result.RPLastOccurrenceIndex = Array.IndexOf(contexts, sbrRPContexts.Last()) + 1;
                // The identifier is copied into RPIdentifierTFN only when the scheme matches this
                // string exactly; otherwise that field keeps its default.
                if (result.RPIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
                {
                    result.RPIdentifierTFN = result.RPIdentifier;
                }
                result.RPStartDate = ((SBRDurationPeriod)sbrRPContext.Period).DurationStartAsDateObject;
                result.RPEndDate = ((SBRDurationPeriod)sbrRPContext.Period).DurationEndAsDateObject;

                // The fact map is built once for RP and reused by every plain fact read in this
                // block.
                Dictionary<string, IList<SBRElement>> DataFactMapRP = FactMap(sbrRPContexts);

                //SMSFAR1
                if (DataFactMapRP.TryGetValue(SMSFAR2021Namespace + "Report.TargetFinancial.Year", out elements) && !elements[0].IsNil)
                {
                    // Only the first fact of this name in RP contexts is read, and a nil fact
                    // leaves the field unset. A value that int.Parse cannot read throws
                    // FormatException out of Consume.
                    result.SMSFAR1 = int.Parse(elements[0].Value);
                }

                //SMSFAR5
                if (DataFactMapRP.TryGetValue(SMSFAR2021Namespace + "Identifiers.AustralianBusinessNumber.Identifier", out elements) && !elements[0].IsNil)
                {
                    result.SMSFAR5 = elements[0].Value;
                }

                //SMSFAR33
                if (DataFactMapRP.TryGetValue(SMSFAR2021Namespace + "Income.CapitalGainsNet.Amount", out elements) && !elements[0].IsNil)
                {
                    // Amounts go through decimal.Parse. As with the year reads, a value it cannot
                    // parse throws, and a nil fact leaves the field unset.
                    result.SMSFAR33 = decimal.Parse(elements[0].Value);
                }

                //SMSFAR42
                if (DataFactMapRP.TryGetValue(SMSFAR2021Namespace + "Remuneration.ABNNotQuotedPaymentGross.Amount", out elements) && !elements[0].IsNil)
                {
                    result.SMSFAR42 = decimal.Parse(elements[0].Value);
                }

                //SMSFAR162
                if (DataFactMapRP.TryGetValue(SMSFAR2021Namespace + "Elections.FamilyTrustElectionStatus.Year", out elements) && !elements[0].IsNil)
                {
                    result.SMSFAR162 = int.Parse(elements[0].Value);
                }

                //SMSFAR163
                if (DataFactMapRP.TryGetValue(SMSFAR2021Namespace + "Elections.FamilyTrustElectionRevocation.Code", out elements) && !elements[0].IsNil)
                {
                    result.SMSFAR163 = elements[0].Value;
                }

                //SMSFAR164
                if (DataFactMapRP.TryGetValue(SMSFAR2021Namespace + "Elections.InterposedEntityElectionStatus.Year", out elements) && !elements[0].IsNil)
                {
                    result.SMSFAR164 = int.Parse(elements[0].Value);
                }

                //SMSFAR165
                if (DataFactMapRP.TryGetValue(SMSFAR2021Namespace + "Elections.InterposedEntityElectionRevocation.Code", out elements) && !elements[0].IsNil)
                {
                    result.SMSFAR165 = elements[0].Value;
                }

                //Code for Child Collection Element: OrganisationNameDetails (current main name)
                childelementsFilteredByCode = WithCodes(organisationNameDetailsElements, sbrRPContexts, "OrganisationNameDetails.OrganisationalNameType.Code=MN", "OrganisationNameDetails.Currency.Code=C");
                // This uses the same top-level OrganisationNameDetails occurrences as the INT
                // block, but requires the codes to sit in RP contexts. A name tuple is therefore
                // taken for each group only when its codes sit in that group's contexts.
                if (childelementsFilteredByCode.Count > 0)
                {
                    SBRElement parentElement = childelementsFilteredByCode[0];
                    IDictionary<string, SBRElement> populatedChildrenColumnsMap = parentElement.PopulatedChildElementsMap;
                    result.OrganisationNameDetailsCollection_MN_C_RPExists = true;
                    result.OrganisationNameDetailsCollection_MN_C_RPCount = childelementsFilteredByCode.Count;
                    result.OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = parentElement.OccurrenceIndex + 1;
                    result.OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;
                    result.SMSFAR234 = Value(populatedChildrenColumnsMap, "OrganisationNameDetails.OrganisationalNameType.Code");
                    result.SMSFAR319 = Value(populatedChildrenColumnsMap, "OrganisationNameDetails.Currency.Code");
                    result.SMSFAR4 = Value(populatedChildrenColumnsMap, "OrganisationNameDetails.OrganisationalName.Text");
                }
                if (validationMode)
                {
                    ValidateRPOrganisationNameDetailsCollection(errors, organisationNameDetailsElements, sbrRPContexts, result);
                }

                //Code for Child Collection Element: AddressDetails (current postal address)
                childelementsFilteredByCode = WithCodes(addressDetailsElements, sbrRPContexts, "AddressDetails.Usage.Code=POS", "AddressDetails.Currency.Code=C");
                if (childelementsFilteredByCode.Count > 0)
                {
                    SBRElement parentElement = childelementsFilteredByCode[0];
                    IDictionary<string, SBRElement> populatedChildrenColumnsMap = parentElement.PopulatedChildElementsMap;
                    result.AddressDetailsCollection_POS_C_RPExists = true;
                    result.AddressDetailsCollection_POS_C_RPCount = childelementsFilteredByCode.Count;
                    result.AddressDetailsCollection_POS_C_RPOccurrenceIndex = parentElement.OccurrenceIndex + 1;
                    result.AddressDetailsCollection_POS_C_RPLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;
                    // The overseas indicator goes through ToBoolean, while all the other address
                    // fields are stored as the raw strings returned by Value.
                    result.SMSFAR281 = ToBoolean(Value(populatedChildrenColumnsMap, "AddressDetails.OverseasAddress.Indicator"));
                    result.SMSFAR237 = Value(populatedChildrenColumnsMap, "AddressDetails.Usage.Code");
                    result.SMSFAR282 = Value(populatedChildrenColumnsMap, "AddressDetails.Currency.Code");
                    result.SMSFAR6 = Value(populatedChildrenColumnsMap, "AddressDetails.Line1.Text");
                    result.SMSFAR239 = Value(populatedChildrenColumnsMap, "AddressDetails.Line2.Text");
                    result.SMSFAR241 = Value(populatedChildrenColumnsMap, "AddressDetails.Line3.Text");
                    result.SMSFAR243 = Value(populatedChildrenColumnsMap, "AddressDetails.Line4.Text");
                    result.SMSFAR7 = Value(populatedChildrenColumnsMap, "AddressDetails.LocalityName.Text");
                    result.SMSFAR9 = Value(populatedChildrenColumnsMap, "AddressDetails.Postcode.Text");
                    result.SMSFAR8 = Value(populatedChildrenColumnsMap, "AddressDetails.StateOrTerritory.Code");
                    result.SMSFAR283 = Value(populatedChildrenColumnsMap, "AddressDetails.CountryName.Text");
                    result.SMSFAR245 = Value(populatedChildrenColumnsMap, "AddressDetails.Country.Code");
                }
                if (validationMode)
                {
                    ValidateRPAddressDetailsCollection(errors, addressDetailsElements, sbrRPContexts, result);
                }

                //Code for Child Collection Element: MemberInformation (a repeating list: every occurrence becomes an item)
                IEnumerable<SBRElement> memberInformationElements = Occurrences(PopulatedChildElementsMap, "MemberInformation");
                // MemberInformation is handled as a repeating list. Every occurrence becomes an
                // item regardless of context, and the collection is created only when the tuple is
                // present.
                if (memberInformationElements != null)
                {
                    result.MemberInformationCollectionExists = true;
                    result.MemberInformationCollectionCount = memberInformationElements.Count();
                    result.MemberInformationCollection = new List<SMSFAR2021.MemberInformation>();
                    foreach (SBRElement memberInformationElement in memberInformationElements)
                    {
                        SMSFAR2021.MemberInformation dataItemSMSFAR2021 = new SMSFAR2021.MemberInformation();
                        // The item is added before its fields are filled, so OccurrenceIndex is
                        // its 1-based position in the list. The first member gets 1. A member with
                        // no matching name still appears as an item.
                        result.MemberInformationCollection.Add(dataItemSMSFAR2021);
                        dataItemSMSFAR2021.OccurrenceIndex = result.MemberInformationCollection.Count;

                        IEnumerable<SBRElement> childelementsFilteredByPersonNameDetails = Occurrences(memberInformationElement.PopulatedChildElementsMap, "PersonNameDetails");
                        if (childelementsFilteredByPersonNameDetails != null)
                        {
                            dataItemSMSFAR2021.MemberInformation_PersonNameDetailsCollectionExists = true;
                            dataItemSMSFAR2021.MemberInformation_PersonNameDetailsCollectionCount = childelementsFilteredByPersonNameDetails.Count();
                        }
                        // The filter runs over this member's own PersonNameDetails against RP
                        // contexts. The shared childelementsFilteredByCode is overwritten once per
                        // member.
                        childelementsFilteredByCode = WithCodes(childelementsFilteredByPersonNameDetails, sbrRPContexts, "PersonNameDetails.PersonNameType.Code=LGL", "PersonNameDetails.Usage.Code=Identifier", "PersonNameDetails.Currency.Code=C");
                        if (childelementsFilteredByCode.Count > 0)
                        {
                            SBRElement parentChildElement = childelementsFilteredByCode[0];
                            IDictionary<string, SBRElement> populatedChildrenChildColumnsMap = parentChildElement.PopulatedChildElementsMap;
                            dataItemSMSFAR2021.MemberInformation_PersonNameDetailsCollection_LGL_Identifier_C_RPExists = true;
                            dataItemSMSFAR2021.MemberInformation_PersonNameDetailsCollection_LGL_Identifier_C_RPCount = childelementsFilteredByCode.Count;
                            dataItemSMSFAR2021.MemberInformation_PersonNameDetailsCollection_LGL_Identifier_C_RPOccurrenceIndex = parentChildElement.OccurrenceIndex + 1;
                            dataItemSMSFAR2021.MemberInformation_PersonNameDetailsCollection_LGL_Identifier_C_RPLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;
                            dataItemSMSFAR2021.SMSFAR251 = Value(populatedChildrenChildColumnsMap, "PersonNameDetails.PersonNameType.Code");
                            dataItemSMSFAR2021.SMSFAR255 = Value(populatedChildrenChildColumnsMap, "PersonNameDetails.Usage.Code");
                            dataItemSMSFAR2021.SMSFAR259 = Value(populatedChildrenChildColumnsMap, "PersonNameDetails.Currency.Code");
                            dataItemSMSFAR2021.SMSFAR196 = Value(populatedChildrenChildColumnsMap, "PersonNameDetails.Title.Text");
                            dataItemSMSFAR2021.SMSFAR198 = Value(populatedChildrenChildColumnsMap, "PersonNameDetails.NameSuffix.Text");
                            dataItemSMSFAR2021.SMSFAR197 = Value(populatedChildrenChildColumnsMap, "PersonNameDetails.FamilyName.Text");
                            dataItemSMSFAR2021.SMSFAR199 = Value(populatedChildrenChildColumnsMap, "PersonNameDetails.GivenName.Text");
                            dataItemSMSFAR2021.SMSFAR200 = Value(populatedChildrenChildColumnsMap, "PersonNameDetails.OtherGivenName.Text");
                        }
                        if (validationMode)
                        {
                            // This check is called once per member with that member's
                            // PersonNameDetails, but it is passed the whole result rather than the
                            // member item.
                            ValidateRPMemberInformation_PersonNameDetailsCollection(errors, childelementsFilteredByPersonNameDetails, sbrRPContexts, result);
                        }
                    }
                }

                //Code for Child Collection Element: Declaration (reporting party's TrueAndCorrect declaration)
                childelementsFilteredByCode = WithCodes(declarationElements, sbrRPContexts, "Declaration.StatementType.Code=TrueAndCorrect");
                // This reads the same top-level declaration occurrences as the INT block.
                // Requiring the code to sit in an RP context is what separates the reporting
                // party's declaration from the intermediary's.
                if (childelementsFilteredByCode.Count > 0)
                {
                    SBRElement parentElement = childelementsFilteredByCode[0];
                    IDictionary<string, SBRElement> populatedChildrenColumnsMap = parentElement.PopulatedChildElementsMap;
                    result.DeclarationCollection_TrueAndCorrect_RPExists = true;
                    result.DeclarationCollection_TrueAndCorrect_RPCount = childelementsFilteredByCode.Count;
                    result.DeclarationCollection_TrueAndCorrect_RPOccurrenceIndex = parentElement.OccurrenceIndex + 1;
                    result.DeclarationCollection_TrueAndCorrect_RPLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;
                    result.SMSFAR267 = Value(populatedChildrenColumnsMap, "Declaration.StatementType.Code");
                    result.SMSFAR268 = ToBoolean(Value(populatedChildrenColumnsMap, "Declaration.StatementAccepted.Indicator"));
                    result.SMSFAR191 = Value(populatedChildrenColumnsMap, "Declaration.Statement.Text");
                    if (Value(populatedChildrenColumnsMap, "Declaration.Signature.Date") != null)
                    {
                        result.SMSFAR192 = DateTime.Parse(Value(populatedChildrenColumnsMap, "Declaration.Signature.Date"));
                    }
                    result.SMSFAR269 = Value(populatedChildrenColumnsMap, "Declaration.SignatoryIdentifier.Text");

                    IEnumerable<SBRElement> childelementsFilteredByPersonUnstructuredName = Occurrences(populatedChildrenColumnsMap, "PersonUnstructuredName");
                    if (childelementsFilteredByPersonUnstructuredName != null)
                    {
                        // This overwrites the shared Declaration_PersonUnstructuredName Exists and
                        // Count fields that the INT block may already have set.
                        result.Declaration_PersonUnstructuredNameCollectionExists = true;
                        result.Declaration_PersonUnstructuredNameCollectionCount = childelementsFilteredByPersonUnstructuredName.Count();
                    }
                    List<SBRElement> childelementsPersonUnstructuredNameFilteredByCode = WithCodes(childelementsFilteredByPersonUnstructuredName, sbrRPContexts, "PersonUnstructuredName.Usage.Code=DeclarationSignatory");
                    if (childelementsPersonUnstructuredNameFilteredByCode.Count > 0)
                    {
                        SBRElement parentPersonUnstructuredNameElement = childelementsPersonUnstructuredNameFilteredByCode[0];
                        result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPExists = true;
                        result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPCount = childelementsPersonUnstructuredNameFilteredByCode.Count;
                        result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPOccurrenceIndex = parentPersonUnstructuredNameElement.OccurrenceIndex + 1;
                        result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPLastOccurrenceIndex = childelementsPersonUnstructuredNameFilteredByCode.Last().OccurrenceIndex + 1;
                        result.SMSFAR277 = Value(parentPersonUnstructuredNameElement.PopulatedChildElementsMap, "PersonUnstructuredName.Usage.Code");
                        result.SMSFAR278 = Value(parentPersonUnstructuredNameElement.PopulatedChildElementsMap, "PersonUnstructuredName.FullName.Text");
                    }
                    if (validationMode)
                    {
                        ValidateRPDeclaration_PersonUnstructuredNameCollection(errors, childelementsFilteredByPersonUnstructuredName, sbrRPContexts, result);
                    }
                }
                if (validationMode)
                {
                    // This runs whenever the RP group exists, after the RP declaration fields are
                    // set, with every top-level declaration occurrence.
                    ValidateRPDeclarationCollection(errors, declarationElements, sbrRPContexts, result);
                }

                //Code for Child Collection Element: TrusteeOrDirector (a single tuple: its first occurrence is read)
                IEnumerable<SBRElement> trusteeOrDirectorElements = Occurrences(PopulatedChildElementsMap, "TrusteeOrDirector");
                // TrusteeOrDirector's Count covers every occurrence, but only the first
                // occurrence's children are read below.
                if (trusteeOrDirectorElements != null)
                {
                    result.TrusteeOrDirectorCollectionExists = true;
                    result.TrusteeOrDirectorCollectionCount = trusteeOrDirectorElements.Count();
                    IDictionary<string, SBRElement> populatedChildrenColumnsMap = trusteeOrDirectorElements.ElementAt(0).PopulatedChildElementsMap;

                    // Each of the four sub-tuples below is looked up in the first trustee's child
                    // map and filtered against RP contexts. Each one is validated right after its
                    // fields are set.
                    IEnumerable<SBRElement> childelementsFilteredByPersonNameDetails = Occurrences(populatedChildrenColumnsMap, "PersonNameDetails");
                    if (childelementsFilteredByPersonNameDetails != null)
                    {
                        result.TrusteeOrDirector_PersonNameDetailsCollectionExists = true;
                        result.TrusteeOrDirector_PersonNameDetailsCollectionCount = childelementsFilteredByPersonNameDetails.Count();
                    }
                    childelementsFilteredByCode = WithCodes(childelementsFilteredByPersonNameDetails, sbrRPContexts, "PersonNameDetails.PersonNameType.Code=LGL", "PersonNameDetails.Usage.Code=Contact", "PersonNameDetails.Currency.Code=C");
                    if (childelementsFilteredByCode.Count > 0)
                    {
                        SBRElement parentChildElement = childelementsFilteredByCode[0];
                        IDictionary<string, SBRElement> populatedChildrenChildColumnsMap = parentChildElement.PopulatedChildElementsMap;
                        result.TrusteeOrDirector_PersonNameDetailsCollection_LGL_Contact_C_RPExists = true;
                        result.TrusteeOrDirector_PersonNameDetailsCollection_LGL_Contact_C_RPCount = childelementsFilteredByCode.Count;
                        result.TrusteeOrDirector_PersonNameDetailsCollection_LGL_Contact_C_RPOccurrenceIndex = parentChildElement.OccurrenceIndex + 1;
                        result.TrusteeOrDirector_PersonNameDetailsCollection_LGL_Contact_C_RPLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;
                        result.SMSFAR252 = Value(populatedChildrenChildColumnsMap, "PersonNameDetails.PersonNameType.Code");
                        result.SMSFAR256 = Value(populatedChildrenChildColumnsMap, "PersonNameDetails.Usage.Code");
                        result.SMSFAR260 = Value(populatedChildrenChildColumnsMap, "PersonNameDetails.Currency.Code");
                        result.SMSFAR166 = Value(populatedChildrenChildColumnsMap, "PersonNameDetails.Title.Text");
                        result.SMSFAR168 = Value(populatedChildrenChildColumnsMap, "PersonNameDetails.NameSuffix.Text");
                        result.SMSFAR167 = Value(populatedChildrenChildColumnsMap, "PersonNameDetails.FamilyName.Text");
                        result.SMSFAR169 = Value(populatedChildrenChildColumnsMap, "PersonNameDetails.GivenName.Text");
                        result.SMSFAR170 = Value(populatedChildrenChildColumnsMap, "PersonNameDetails.OtherGivenName.Text");
                    }
                    if (validationMode)
                    {
                        ValidateRPTrusteeOrDirector_PersonNameDetailsCollection(errors, childelementsFilteredByPersonNameDetails, sbrRPContexts, result);
                    }

                    IEnumerable<SBRElement> childelementsFilteredByElectronicContactTelephone = Occurrences(populatedChildrenColumnsMap, "ElectronicContactTelephone");
                    if (childelementsFilteredByElectronicContactTelephone != null)
                    {
                        result.TrusteeOrDirector_ElectronicContactTelephoneCollectionExists = true;
                        result.TrusteeOrDirector_ElectronicContactTelephoneCollectionCount = childelementsFilteredByElectronicContactTelephone.Count();
                    }
                    // The telephone tuple must carry the literal usage code "03" in an RP context.
                    // Only its service line, area code and number are mapped, along with the usage
                    // code.
                    childelementsFilteredByCode = WithCodes(childelementsFilteredByElectronicContactTelephone, sbrRPContexts, "ElectronicContact.Telephone.Usage.Code=03");
                    if (childelementsFilteredByCode.Count > 0)
                    {
                        SBRElement parentChildElement = childelementsFilteredByCode[0];
                        IDictionary<string, SBRElement> populatedChildrenChildColumnsMap = parentChildElement.PopulatedChildElementsMap;
                        result.TrusteeOrDirector_ElectronicContactTelephoneCollection_03_RPExists = true;
                        result.TrusteeOrDirector_ElectronicContactTelephoneCollection_03_RPCount = childelementsFilteredByCode.Count;
                        result.TrusteeOrDirector_ElectronicContactTelephoneCollection_03_RPOccurrenceIndex = parentChildElement.OccurrenceIndex + 1;
                        result.TrusteeOrDirector_ElectronicContactTelephoneCollection_03_RPLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;
                        result.SMSFAR262 = Value(populatedChildrenChildColumnsMap, "ElectronicContact.Telephone.Usage.Code");
                        result.SMSFAR265 = Value(populatedChildrenChildColumnsMap, "ElectronicContact.Telephone.ServiceLine.Code");
                        result.SMSFAR171 = Value(populatedChildrenChildColumnsMap, "ElectronicContact.Telephone.Area.Code");
                        result.SMSFAR172 = Value(populatedChildrenChildColumnsMap, "ElectronicContact.Telephone.Minimal.Number");
                    }
                    if (validationMode)
                    {
                        ValidateRPTrusteeOrDirector_ElectronicContactTelephoneCollection(errors, childelementsFilteredByElectronicContactTelephone, sbrRPContexts, result);
                    }

                    IEnumerable<SBRElement> childelementsFilteredByElectronicContactElectronicMail = Occurrences(populatedChildrenColumnsMap, "ElectronicContactElectronicMail");
                    if (childelementsFilteredByElectronicContactElectronicMail != null)
                    {
                        result.TrusteeOrDirector_ElectronicContactElectronicMailCollectionExists = true;
                        result.TrusteeOrDirector_ElectronicContactElectronicMailCollectionCount = childelementsFilteredByElectronicContactElectronicMail.Count();
                    }
                    // E-mail uses its own usage code element, so the "03" match applies to
                    // ElectronicContact.ElectronicMail.Usage.Code, not to the telephone code.
                    childelementsFilteredByCode = WithCodes(childelementsFilteredByElectronicContactElectronicMail, sbrRPContexts, "ElectronicContact.ElectronicMail.Usage.Code=03");
                    if (childelementsFilteredByCode.Count > 0)
                    {
                        SBRElement parentChildElement = childelementsFilteredByCode[0];
                        IDictionary<string, SBRElement> populatedChildrenChildColumnsMap = parentChildElement.PopulatedChildElementsMap;
                        result.TrusteeOrDirector_ElectronicContactElectronicMailCollection_03_RPExists = true;
                        result.TrusteeOrDirector_ElectronicContactElectronicMailCollection_03_RPCount = childelementsFilteredByCode.Count;
                        result.TrusteeOrDirector_ElectronicContactElectronicMailCollection_03_RPOccurrenceIndex = parentChildElement.OccurrenceIndex + 1;
                        result.TrusteeOrDirector_ElectronicContactElectronicMailCollection_03_RPLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;
                        result.SMSFAR284 = Value(populatedChildrenChildColumnsMap, "ElectronicContact.ElectronicMail.Usage.Code");
                        result.SMSFAR173 = Value(populatedChildrenChildColumnsMap, "ElectronicContact.ElectronicMail.Address.Text");
                    }
                    if (validationMode)
                    {
                        ValidateRPTrusteeOrDirector_ElectronicContactElectronicMailCollection(errors, childelementsFilteredByElectronicContactElectronicMail, sbrRPContexts, result);
                    }

                    IEnumerable<SBRElement> childelementsFilteredByOrganisationNameDetails = Occurrences(populatedChildrenColumnsMap, "OrganisationNameDetails");
                    if (childelementsFilteredByOrganisationNameDetails != null)
                    {
                        result.TrusteeOrDirector_OrganisationNameDetailsCollectionExists = true;
                        result.TrusteeOrDirector_OrganisationNameDetailsCollectionCount = childelementsFilteredByOrganisationNameDetails.Count();
                    }
                    // The trustee's organisation name uses the same MN and C pair as the top-level
                    // names. It fills separate TrusteeOrDirector fields.
                    childelementsFilteredByCode = WithCodes(childelementsFilteredByOrganisationNameDetails, sbrRPContexts, "OrganisationNameDetails.OrganisationalNameType.Code=MN", "OrganisationNameDetails.Currency.Code=C");
                    if (childelementsFilteredByCode.Count > 0)
                    {
                        SBRElement parentChildElement = childelementsFilteredByCode[0];
                        IDictionary<string, SBRElement> populatedChildrenChildColumnsMap = parentChildElement.PopulatedChildElementsMap;
                        result.TrusteeOrDirector_OrganisationNameDetailsCollection_MN_C_RPExists = true;
                        result.TrusteeOrDirector_OrganisationNameDetailsCollection_MN_C_RPCount = childelementsFilteredByCode.Count;
                        result.TrusteeOrDirector_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = parentChildElement.OccurrenceIndex + 1;
                        result.TrusteeOrDirector_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = childelementsFilteredByCode.Last().OccurrenceIndex + 1;
                        result.SMSFAR236 = Value(populatedChildrenChildColumnsMap, "OrganisationNameDetails.OrganisationalNameType.Code");
                        result.SMSFAR317 = Value(populatedChildrenChildColumnsMap, "OrganisationNameDetails.Currency.Code");
                        result.SMSFAR174 = Value(populatedChildrenChildColumnsMap, "OrganisationNameDetails.OrganisationalName.Text");
                    }
                    if (validationMode)
                    {
                        ValidateRPTrusteeOrDirector_OrganisationNameDetailsCollection(errors, childelementsFilteredByOrganisationNameDetails, sbrRPContexts, result);
                    }
                }
            }
            #endregion

            #region "Processing of context RP Closing"
            // The RP Closing group needs exactly these two explicit members, ReportingParty and
            // Closing, on a duration context.
            List<SBRContext> sbrRPClosingContexts = Contexts(SBRPeriod_PeriodType.Duration, "ReportPartyTypeDimension=ReportingParty", "OpeningAndClosingBalanceDimension=Closing");
            if (sbrRPClosingContexts.Count > 0)
            {
                SBRContext sbrRPClosingContext = sbrRPClosingContexts[0];
                result.RPClosingId = sbrRPClosingContext.Id;
                result.RPClosingIdentifier = sbrRPClosingContext.EntityIdentifier;
                result.RPClosingIdentifierScheme = sbrRPClosingContext.EntityScheme;
                result.RPClosingCount = sbrRPClosingContexts.Count;
                result.RPClosingExists = true;
                result.RPClosingOccurrenceIndex = Array.IndexOf(contexts, sbrRPClosingContext) + 1;
                result.RPClosingLastOccurrenceIndex = Array.IndexOf(contexts, sbrRPClosingContexts.Last()) + 1;
                // The same TFN scheme test as RP is applied separately to the closing context's
                // own identifier.
                if (result.RPClosingIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
                {
                    result.RPClosingIdentifierTFN = result.RPClosingIdentifier;
                }
                result.RPClosingStartDate = ((SBRDurationPeriod)sbrRPClosingContext.Period).DurationStartAsDateObject;
                result.RPClosingEndDate = ((SBRDurationPeriod)sbrRPClosingContext.Period).DurationEndAsDateObject;

                //SMSFAR85
                if (FactMap(sbrRPClosingContexts).TryGetValue(SMSFAR2021Namespace + "Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount", out elements) && !elements[0].IsNil)
                {
                    // The fact map is built inline because this group maps a single fact. Only the
                    // first non-nil occurrence is parsed as a decimal.
                    result.SMSFAR85 = decimal.Parse(elements[0].Value);
                }
            }
            #endregion

            #region "Processing of context Auditor"
            if (validationMode)
            {
                // The auditor checks run last, after all groups are mapped, so they can read the
                // complete result. They receive the full top-level tuple sequences.
                ValidateAuditorPersonNameDetailsCollection(errors, personNameDetailsElements, null, result);
                ValidateAuditorElectronicContactTelephoneCollection(errors, electronicContactTelephoneElements, null, result);
                ValidateAuditorAddressDetailsCollection(errors, addressDetailsElements, null, result);
            }
            #endregion

            // result is returned whether or not errors holds messages, so callers have to inspect
            // errors themselves.
            return result;
        }
    }
}
