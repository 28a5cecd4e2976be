/*
 * Turns a parsed SBR document for the SMSFAR 2017 return into an SMSFAR2017 result and a list of
 * validation errors. Consume selects duration contexts by their single ReportPartyTypeDimension
 * member into an INT set and an RP set, looks up tuples by namespaced name through the local
 * Occurrences function, and sets the two result members in the INT block only. With validationMode
 * on, it runs the unsupported-rule check, then the INT, RP and auditor checks in that order, all
 * appending to one error list; with it off, no check runs and the list comes back empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR
{
    public partial class SMSFAR2017Consumer
    {
        /// <summary>
        /// Braced namespace put in front of every tuple name used as a key in
        /// PopulatedChildElementsMap, so "Declaration" is looked up as this prefix followed by
        /// Declaration.
        /// </summary>
        private const string SMSFAR2017Namespace = "{http://www.sbr.gov.au/pribeza/smsfar}";

        /// <summary>
        /// Reads the intermediary (INT) and reporting party (RP) contexts and the return's tuples,
        /// sets the two report members the tuple checks read, and in validation mode hands each
        /// tuple collection to its check with the contexts it belongs to. The auditor's context is
        /// not selected: no part of the project names its dimension member, so the auditor checks
        /// get no contexts and pass every tuple by.
        /// </summary>
        public SMSFAR2017 Consume(SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
        {
            // Starts with INTExists false and a count of 0, the values returned when no INT
            // context exists.
            SMSFAR2017 result = new SMSFAR2017();
            errors = new List<ProcessMessageDocument>();

            SBRContext[] contexts = sbrDocument.ContextsMap.Values.ToArray();
            // A missing map is replaced by an empty one, so ValidateUnsupportedRules gets a
            // dictionary to search and every top-level lookup yields null.
            IDictionary<string, SBRElement> PopulatedChildElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

            if (validationMode)
            {
                // Runs before any tuple is read, so its errors come first in the list.
                ValidateUnsupportedRules(sbrDocument, PopulatedChildElementsMap, contexts, errors);
            }

            // The occurrences of a tuple under a parent (the instance or a tuple), or null when it has none.
            IEnumerable<SBRElement> Occurrences(IDictionary<string, SBRElement> map, string name)
            {
                SBRElement tuple;
                // Yields null both for a null map and for a name not present, so null, not an
                // empty sequence, means the tuple is absent.
                return map != null && map.TryGetValue(SMSFAR2017Namespace + name, out tuple) ? tuple.Occurrences : null;
            }

            // Duration contexts with the one dimension ReportPartyTypeDimension, as the other forms' consumers select them.
            IEnumerable<SBRContext> sbrINTContexts = (from c in contexts where c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && (c.Segment.ExplicitOrTypedDimensionDomains.Count == 1) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Intermediary")))) select c).ToList();
            // Same selection as the INT query but for a domain ending in ReportingParty; requiring
            // exactly one dimension drops contexts that carry other dimensions too, and ToList
            // lets later Count and Contains calls reuse the result instead of rerunning the query.
            IEnumerable<SBRContext> sbrRPContexts = (from c in contexts where c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && (c.Segment.ExplicitOrTypedDimensionDomains.Count == 1) && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => (dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit) && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && (((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))) select c).ToList();
            IEnumerable<SBRContext> sbrAuditorContexts = null;

            // Top-level tuples, looked up once and shared: the INT, RP and auditor checks get the
            // same occurrences and tell them apart by the contexts passed alongside.
            IEnumerable<SBRElement> declarationElements = Occurrences(PopulatedChildElementsMap, "Declaration");
            IEnumerable<SBRElement> organisationNameDetailsElements = Occurrences(PopulatedChildElementsMap, "OrganisationNameDetails");
            IEnumerable<SBRElement> addressDetailsElements = Occurrences(PopulatedChildElementsMap, "AddressDetails");
            IEnumerable<SBRElement> personNameDetailsElements = Occurrences(PopulatedChildElementsMap, "PersonNameDetails");
            IEnumerable<SBRElement> electronicContactTelephoneElements = Occurrences(PopulatedChildElementsMap, "ElectronicContactTelephone");

            #region "Processing of context INT"
            result.INTExists = sbrINTContexts.Count() > 0;
            if (result.INTExists)
            {
                IEnumerable<SBRElement> childelementsFilteredByPersonUnstructuredName = null;
                if (declarationElements != null)
                {
                    // A declaration qualifies when any child element is
                    // Declaration.StatementType.Code with value TrueAndCorrect in an INT context.
                    // The query is deferred, so Count and ElementAt each run it again.
                    IEnumerable<SBRElement> childelementsFilteredByCode = from ce in declarationElements
                                                                         where ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "Declaration.StatementType.Code" && te.Value == "TrueAndCorrect" && sbrINTContexts.Contains(te.Context))
                                                                         select ce;
                    result.DeclarationCollection_TrueAndCorrect_INTCount = childelementsFilteredByCode.Count();
                    if (result.DeclarationCollection_TrueAndCorrect_INTCount > 0)
                    {
                        // Only the first qualifying declaration's PersonUnstructuredName is used:
                        // with two qualifying declarations the count is 2 but the names come from
                        // the first.
                        childelementsFilteredByPersonUnstructuredName = Occurrences(childelementsFilteredByCode.ElementAt(0).PopulatedChildElementsMap, "PersonUnstructuredName");
                        if (validationMode)
                        {
                            // Runs after the count is stored, so result already holds it when
                            // passed in.
                            ValidateINTDeclaration_PersonUnstructuredNameCollection(errors, childelementsFilteredByPersonUnstructuredName, sbrINTContexts, result);
                        }
                    }
                }

                if (validationMode)
                {
                    // These run whenever an INT context exists, even when no declaration
                    // qualified, and may receive null tuple sequences.
                    ValidateINTDeclarationCollection(errors, declarationElements, sbrINTContexts, result);
                    ValidateINTPersonNameDetailsCollection(errors, personNameDetailsElements, sbrINTContexts, result);
                    ValidateINTOrganisationNameDetailsCollection(errors, organisationNameDetailsElements, sbrINTContexts, result);
                    ValidateINTElectronicContactTelephoneCollection(errors, electronicContactTelephoneElements, sbrINTContexts, result);
                }
            }
            #endregion

            #region "Processing of context RP"
            // Depends only on RP contexts existing; it runs whether or not any INT context was
            // found.
            if (sbrRPContexts.Count() > 0 && validationMode)
            {
                ValidateRPOrganisationNameDetailsCollection(errors, organisationNameDetailsElements, sbrRPContexts, result);
                ValidateRPAddressDetailsCollection(errors, addressDetailsElements, sbrRPContexts, result);

                // Each member's names are checked on their own.
                IEnumerable<SBRElement> memberInformationElements = Occurrences(PopulatedChildElementsMap, "MemberInformation");
                if (memberInformationElements != null)
                {
                    foreach (SBRElement memberInformation in memberInformationElements)
                    {
                        // Each MemberInformation occurrence gets its own call with its own
                        // PersonNameDetails, which is null for a member that has none.
                        ValidateRPMemberInformation_PersonNameDetailsCollection(errors, Occurrences(memberInformation.PopulatedChildElementsMap, "PersonNameDetails"), sbrRPContexts, result);
                    }
                }

                if (declarationElements != null)
                {
                    // Same filter as in the INT block but against RP contexts; its count is not
                    // stored on result.
                    IEnumerable<SBRElement> childelementsFilteredByCode = from ce in declarationElements
                                                                         where ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "Declaration.StatementType.Code" && te.Value == "TrueAndCorrect" && sbrRPContexts.Contains(te.Context))
                                                                         select ce;
                    if (childelementsFilteredByCode.Count() > 0)
                    {
                        ValidateRPDeclaration_PersonUnstructuredNameCollection(errors, Occurrences(childelementsFilteredByCode.ElementAt(0).PopulatedChildElementsMap, "PersonUnstructuredName"), sbrRPContexts, result);
                    }
                }
                // Called even when declarationElements is null, passing that null on.
                ValidateRPDeclarationCollection(errors, declarationElements, sbrRPContexts, result);

                // The trustee or director is a single tuple: its first occurrence is read.
                IEnumerable<SBRElement> trusteeOrDirectorElements = Occurrences(PopulatedChildElementsMap, "TrusteeOrDirector");
                if (trusteeOrDirectorElements != null)
                {
                    // Only the first TrusteeOrDirector occurrence is read; later occurrences are
                    // not checked here.
                    IDictionary<string, SBRElement> populatedChildrenColumnsMap = trusteeOrDirectorElements.ElementAt(0).PopulatedChildElementsMap;
                    ValidateRPTrusteeOrDirector_PersonNameDetailsCollection(errors, Occurrences(populatedChildrenColumnsMap, "PersonNameDetails"), sbrRPContexts, result);
                    ValidateRPTrusteeOrDirector_ElectronicContactTelephoneCollection(errors, Occurrences(populatedChildrenColumnsMap, "ElectronicContactTelephone"), sbrRPContexts, result);
                    ValidateRPTrusteeOrDirector_ElectronicContactElectronicMailCollection(errors, Occurrences(populatedChildrenColumnsMap, "ElectronicContactElectronicMail"), sbrRPContexts, result);
                    ValidateRPTrusteeOrDirector_OrganisationNameDetailsCollection(errors, Occurrences(populatedChildrenColumnsMap, "OrganisationNameDetails"), sbrRPContexts, result);
                }
            }
            #endregion

            #region "Processing of context Auditor"
            // Runs in validation mode whatever contexts exist, with sbrAuditorContexts still null.
            if (validationMode)
            {
                ValidateAuditorPersonNameDetailsCollection(errors, personNameDetailsElements, sbrAuditorContexts, result);
                ValidateAuditorElectronicContactTelephoneCollection(errors, electronicContactTelephoneElements, sbrAuditorContexts, result);
                ValidateAuditorAddressDetailsCollection(errors, addressDetailsElements, sbrAuditorContexts, result);
            }
            #endregion

            return result;
        }
    }
}
