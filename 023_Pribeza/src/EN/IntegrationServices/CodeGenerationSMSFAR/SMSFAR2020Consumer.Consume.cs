/*
 * Reads an SMSFAR 2020 XBRL instance into an SMSFAR2020 object and, in validation mode, runs
 * checks whose messages are collected in errors. Consume picks context groups by period type and
 * an exact set of explicit dimension members. It maps each group's non-tuple facts by
 * "{namespace}name" and copies the first fact of each element it reads into a numbered field,
 * parsing years and amounts on the way. Tuples are found through the document's populated child
 * map and filtered by code children in the group's contexts, then passed to the tuple checks with
 * the RP contexts and the partly filled result. Every tuple check sits inside the RP region, while
 * the RP closing group is read on its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR
{
    public partial class SMSFAR2020Consumer
    {
        /// <summary>
        /// Fact and tuple keys have the form "{namespace}name", so every lookup puts this braced
        /// namespace before the bare element name. A name under any other namespace is never found.
        /// </summary>
        private const string SMSFAR2020Namespace = "{http://www.sbr.gov.au/pribeza/smsfar}";

        /// <summary>
        /// Builds a SMSFAR2020 from the document. Contexts are grouped by period type and their exact
        /// set of explicit dimension members, as the other forms' consumers group them: INT and RP
        /// (ReportPartyTypeDimension) and RP.Closing (with OpeningAndClosingBalanceDimension). The
        /// facts mapped are those whose element names the project shows (the cross-form rules'
        /// locations, the tuple checks' reads). When validationMode is true, each tuple collection
        /// is handed to its check with the RP contexts and the messages are appended to errors.
        /// </summary>
        public SMSFAR2020 Consume(SBRDocument sbrDocument, bool validationMode, out List<DataContracts.ProcessMessageDocument> errors)
        {
            SMSFAR2020 result = new SMSFAR2020();
            // errors is always a new list, so callers get an empty list rather than null when
            // validation is off or nothing is reported.
            errors = new List<ProcessMessageDocument>();

            SBRContext[] contexts = sbrDocument.ContextsMap.Values.ToArray();
            // A document without a populated child map gets an empty one, so the unsupported-rules
            // check and the tuple lookups still receive a map.
            IDictionary<string, SBRElement> PopulatedChildElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

            if (validationMode)
            {
                // This runs before any field is read and over the whole document and all its
                // contexts, so its messages come first in errors.
                ValidateUnsupportedRules(sbrDocument, PopulatedChildElementsMap, contexts, errors);
            }

            // This is the shared out-variable for every TryGetValue below; each successful lookup
            // overwrites it.
            IList<SBRElement> elements = null;

            // The contexts of one period type whose segment holds exactly the given explicit members ("Dimension=Member").
            List<SBRContext> Contexts(SBRPeriod_PeriodType periodType, params string[] members)
            {
                // Each member string is split on '=' into a dimension and a member, and both are
                // matched as suffixes after "}". So "ReportPartyTypeDimension=Intermediary" needs
                // a dimension ending "}ReportPartyTypeDimension" whose domain ends
                // "}Intermediary". The count check makes the match exact: a context that also
                // carries OpeningAndClosingBalanceDimension has two domains, so it falls out of
                // the one-member RP group. Contexts without a period or segment never match.
                return (from c in contexts where c.Period != null && c.Period.PeriodType == periodType && c.Segment != null && (c.Segment.ExplicitOrTypedDimensionDomains.Count == members.Length) && members.All(m => c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}" + m.Split('=')[0]) && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}" + m.Split('=')[1])))) select c).ToList();
            }

            // The facts outside tuples of a group of contexts by "{namespace}name", in document order.
            Dictionary<string, IList<SBRElement>> FactMap(List<SBRContext> groupContexts)
            {
                var map = new Dictionary<string, IList<SBRElement>>();
                // Facts are gathered in the group's context order, then in each context's element
                // order, so index 0 of a name's list is the group's first such fact. Tuple
                // children are skipped here because they are read through the tuple maps.
                foreach (SBRElement elem in groupContexts.SelectMany(c => sbrDocument.ElementsByContextId[c.Id] ?? new List<SBRElement>()).Where(e => e != null && !e.IsInTuple))
                {
                    if (!map.ContainsKey("{" + elem.Namespace + "}" + elem.Name))
                    {
                        map.Add("{" + elem.Namespace + "}" + elem.Name, new List<SBRElement>());
                    }
                    map["{" + elem.Namespace + "}" + elem.Name].Add(elem);
                }
                return map;
            }

            // The occurrences of a tuple under a parent (the instance or a tuple), or null when it has none.
            IEnumerable<SBRElement> Occurrences(IDictionary<string, SBRElement> map, string name)
            {
                SBRElement tuple;
                // This returns the tuple's Occurrences, so one entry in the parent's map stands
                // for all its repetitions. A missing name gives null rather than an empty
                // sequence, and callers test for null.
                return map != null && map.TryGetValue(SMSFAR2020Namespace + name, out tuple) ? tuple.Occurrences : null;
            }

            // The tuples whose children carry every given code ("Element=Value") in one of the group's contexts.
            List<SBRElement> WithCodes(IEnumerable<SBRElement> tuples, List<SBRContext> groupContexts, params string[] codes)
            {
                // Each code is split on '=' into a bare child name and a required value. A tuple
                // is kept only when, for every code, some child with that name and value sits in
                // one of the group's contexts. With
                // "Declaration.StatementType.Code=TrueAndCorrect", a declaration whose code child
                // is in an INT context is dropped from the RP result. Null tuples give an empty
                // list, so callers can test Count.
                return tuples == null ? new List<SBRElement>() : (from ce in tuples where ce.ChildElements != null && codes.All(code => ce.ChildElements.Any(te => te.Name == code.Split('=')[0] && te.Value == code.Split('=')[1] && groupContexts.Contains(te.Context))) select ce).ToList();
            }

            // The value of a fact that is there and not nil, or null.
            string Value(IDictionary<string, SBRElement> map, string name)
            {
                SBRElement fact;
                // A nil fact reads as null, just like an absent one, so the field stays null in
                // both cases.
                return map.TryGetValue(SMSFAR2020Namespace + name, out fact) && !fact.IsNil ? fact.Value : null;
            }

            #region "Processing of context INT"
            List<SBRContext> sbrINTContexts = Contexts(SBRPeriod_PeriodType.Duration, "ReportPartyTypeDimension=Intermediary");
            if (sbrINTContexts.Count > 0)
            {
                // INTExists is set when any matching context exists, but the ABN is copied only
                // when the first context uses the ABN scheme.
                result.INTExists = true;
                if (sbrINTContexts[0].EntityScheme == @"http://www.pribeza.gov.au/abn")
                {
                    result.INTIdentifierABN = sbrINTContexts[0].EntityIdentifier;
                }
            }
            #endregion

            #region "Processing of context RP"
            List<SBRContext> sbrRPContexts = Contexts(SBRPeriod_PeriodType.Duration, "ReportPartyTypeDimension=ReportingParty");
            if (sbrRPContexts.Count > 0)
            {
                SBRContext sbrRPContext = sbrRPContexts[0];
                if (sbrRPContext.EntityScheme == @"http://www.pribeza.gov.au/tfn")
                {
                    result.RPIdentifierTFN = sbrRPContext.EntityIdentifier;
                }
                // The cast holds because Contexts was asked for Duration periods only. Start and
                // end come from the first RP context.
                result.RPStartDate = ((SBRDurationPeriod)sbrRPContext.Period).DurationStartAsDateObject;
                result.RPEndDate = ((SBRDurationPeriod)sbrRPContext.Period).DurationEndAsDateObject;

                // Only the first fact of each name is tested below. When that fact is nil, the
                // field stays unset even if a later fact in the group has a value.
                Dictionary<string, IList<SBRElement>> DataFactMapRP = FactMap(sbrRPContexts);

                //SMSFAR1
                if (DataFactMapRP.TryGetValue(SMSFAR2020Namespace + "Report.TargetFinancial.Year", out elements) && !elements[0].IsNil)
                {
                    // Years and amounts are parsed with the current culture's rules. Text that
                    // does not parse throws and ends Consume.
                    result.SMSFAR1 = int.Parse(elements[0].Value);
                }

                //SMSFAR5
                if (DataFactMapRP.TryGetValue(SMSFAR2020Namespace + "Identifiers.AustralianBusinessNumber.Identifier", out elements) && !elements[0].IsNil)
                {
                    result.SMSFAR5 = elements[0].Value;
                }

                //SMSFAR33
                if (DataFactMapRP.TryGetValue(SMSFAR2020Namespace + "Income.CapitalGainsNet.Amount", out elements) && !elements[0].IsNil)
                {
                    result.SMSFAR33 = decimal.Parse(elements[0].Value);
                }

                //SMSFAR42
                if (DataFactMapRP.TryGetValue(SMSFAR2020Namespace + "Remuneration.ABNNotQuotedPaymentGross.Amount", out elements) && !elements[0].IsNil)
                {
                    result.SMSFAR42 = decimal.Parse(elements[0].Value);
                }

                //SMSFAR162
                if (DataFactMapRP.TryGetValue(SMSFAR2020Namespace + "Elections.FamilyTrustElectionStatus.Year", out elements) && !elements[0].IsNil)
                {
                    result.SMSFAR162 = int.Parse(elements[0].Value);
                }

                //SMSFAR163
                if (DataFactMapRP.TryGetValue(SMSFAR2020Namespace + "Elections.FamilyTrustElectionRevocation.Code", out elements) && !elements[0].IsNil)
                {
                    result.SMSFAR163 = elements[0].Value;
                }

                //SMSFAR164
                if (DataFactMapRP.TryGetValue(SMSFAR2020Namespace + "Elections.InterposedEntityElectionStatus.Year", out elements) && !elements[0].IsNil)
                {
                    result.SMSFAR164 = int.Parse(elements[0].Value);
                }

                //SMSFAR165
                if (DataFactMapRP.TryGetValue(SMSFAR2020Namespace + "Elections.InterposedEntityElectionRevocation.Code", out elements) && !elements[0].IsNil)
                {
                    result.SMSFAR165 = elements[0].Value;
                }

                //Code for Child Collection Element: OrganisationNameDetails (current main name)
                IEnumerable<SBRElement> organisationNameDetailsElements = Occurrences(PopulatedChildElementsMap, "OrganisationNameDetails");
                // A tuple gives the reported name only when it has both the main-name code MN and
                // the currency code C in an RP context. When several tuples qualify, the first in
                // occurrence order wins.
                List<SBRElement> childelementsFilteredByCode = WithCodes(organisationNameDetailsElements, sbrRPContexts, "OrganisationNameDetails.OrganisationalNameType.Code=MN", "OrganisationNameDetails.Currency.Code=C");
                if (childelementsFilteredByCode.Count > 0)
                {
                    IDictionary<string, SBRElement> populatedChildrenColumnsMap = childelementsFilteredByCode[0].PopulatedChildElementsMap;
                    // The two code fields are read back from the chosen tuple, so they hold "MN"
                    // and "C" unless those children are nil.
                    result.SMSFAR234 = Value(populatedChildrenColumnsMap, "OrganisationNameDetails.OrganisationalNameType.Code");
                    result.SMSFAR319 = Value(populatedChildrenColumnsMap, "OrganisationNameDetails.Currency.Code");
                    result.SMSFAR4 = Value(populatedChildrenColumnsMap, "OrganisationNameDetails.OrganisationalName.Text");
                }
                if (validationMode)
                {
                    // The check receives every OrganisationNameDetails occurrence, not just the
                    // filtered one, along with the result as filled so far.
                    ValidateRPOrganisationNameDetailsCollection(errors, organisationNameDetailsElements, sbrRPContexts, result);
                }

                //Code for Child Collection Element: AddressDetails (current postal address)
                IEnumerable<SBRElement> addressDetailsElements = Occurrences(PopulatedChildElementsMap, "AddressDetails");
                childelementsFilteredByCode = WithCodes(addressDetailsElements, sbrRPContexts, "AddressDetails.Usage.Code=POS", "AddressDetails.Currency.Code=C");
                if (childelementsFilteredByCode.Count > 0)
                {
                    result.SMSFAR6 = Value(childelementsFilteredByCode[0].PopulatedChildElementsMap, "AddressDetails.Line1.Text");
                }
                if (validationMode)
                {
                    ValidateRPAddressDetailsCollection(errors, addressDetailsElements, sbrRPContexts, result);
                }

                //Code for Child Collection Element: MemberInformation (each member's names are checked on their own)
                IEnumerable<SBRElement> memberInformationElements = Occurrences(PopulatedChildElementsMap, "MemberInformation");
                // Each MemberInformation occurrence's PersonNameDetails is checked in its own
                // call. A member without names passes null to the check.
                if (memberInformationElements != null && validationMode)
                {
                    foreach (SBRElement memberInformation in memberInformationElements)
                    {
                        ValidateRPMemberInformation_PersonNameDetailsCollection(errors, Occurrences(memberInformation.PopulatedChildElementsMap, "PersonNameDetails"), sbrRPContexts, result);
                    }
                }

                //Code for Child Collection Element: Declaration
                IEnumerable<SBRElement> declarationElements = Occurrences(PopulatedChildElementsMap, "Declaration");
                childelementsFilteredByCode = WithCodes(declarationElements, sbrRPContexts, "Declaration.StatementType.Code=TrueAndCorrect");
                // The nested name check runs only on the first declaration coded TrueAndCorrect in
                // an RP context. The collection check below runs whenever validation is on.
                if (childelementsFilteredByCode.Count > 0 && validationMode)
                {
                    ValidateRPDeclaration_PersonUnstructuredNameCollection(errors, Occurrences(childelementsFilteredByCode[0].PopulatedChildElementsMap, "PersonUnstructuredName"), sbrRPContexts, result);
                }
                if (validationMode)
                {
                    ValidateRPDeclarationCollection(errors, declarationElements, sbrRPContexts, result);
                }

                //Code for Child Collection Element: TrusteeOrDirector (a single tuple: its first occurrence is read)
                IEnumerable<SBRElement> trusteeOrDirectorElements = Occurrences(PopulatedChildElementsMap, "TrusteeOrDirector");
                if (trusteeOrDirectorElements != null && validationMode)
                {
                    // Only the first TrusteeOrDirector occurrence's children are passed to the
                    // four checks below.
                    IDictionary<string, SBRElement> populatedChildrenColumnsMap = trusteeOrDirectorElements.ElementAt(0).PopulatedChildElementsMap;
                    ValidateRPTrusteeOrDirector_PersonNameDetailsCollection(errors, Occurrences(populatedChildrenColumnsMap, "PersonNameDetails"), sbrRPContexts, result);
                    ValidateRPTrusteeOrDirector_ElectronicContactTelephoneCollection(errors, Occurrences(populatedChildrenColumnsMap, "ElectronicContactTelephone"), sbrRPContexts, result);
                    ValidateRPTrusteeOrDirector_ElectronicContactElectronicMailCollection(errors, Occurrences(populatedChildrenColumnsMap, "ElectronicContactElectronicMail"), sbrRPContexts, result);
                    ValidateRPTrusteeOrDirector_OrganisationNameDetailsCollection(errors, Occurrences(populatedChildrenColumnsMap, "OrganisationNameDetails"), sbrRPContexts, result);
                }
            }
            #endregion

            #region "Processing of context RP Closing"
            // Both members must be present and no others, so plain RP contexts are excluded here.
            List<SBRContext> sbrRPClosingContexts = Contexts(SBRPeriod_PeriodType.Duration, "ReportPartyTypeDimension=ReportingParty", "OpeningAndClosingBalanceDimension=Closing");
            // The closing fact map is built only for this one element, and its first fact decides
            // the value, as in the RP region.
            if (sbrRPClosingContexts.Count > 0)
            {
                //SMSFAR85
                if (FactMap(sbrRPClosingContexts).TryGetValue(SMSFAR2020Namespace + "Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount", out elements) && !elements[0].IsNil)
                {
                    result.SMSFAR85 = decimal.Parse(elements[0].Value);
                }
            }
            #endregion

            // Any field whose context group or fact is absent stays at its default.
            return result;
        }
    }
}
