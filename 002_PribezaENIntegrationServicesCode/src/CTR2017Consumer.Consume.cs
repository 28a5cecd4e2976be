/*
 * Maps a CTR 2017 SBR document into a CTR2017 object and, when validationMode is set, collects
 * rule messages into errors. Consume first picks the Intermediary and ReportingParty duration
 * contexts with FindContexts and copies the first context of each into the report's identity and
 * period fields. For each field it then looks up tuple occurrences by name with TupleOccurrences
 * and keeps those whose code children carry the wanted values in that party's contexts, using
 * FilterByCodes. ChildValue then reads one child from the first kept tuple. The context lists must
 * exist before any filtering, and the tuple rule validators run last because they receive the
 * filled report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    public partial class CTR2017Consumer
    {
        /// <summary>
        /// Element keys in the document's maps have the form "{namespace}name"; this prefix turns a
        /// bare element name into such a key for TupleOccurrences and ChildValue, while
        /// FilterByCodes compares bare child names instead.
        /// </summary>
        private const string CtrNamespace = "{http://www.sbr.gov.au/pribeza/ctr}";

        /// <summary>
        /// Builds a CTR2017 from the document: the INT and RP contexts (first matching context of
        /// each), the tuple values the tuple rules name, and in validation mode every tuple rule
        /// with the contexts of its party. Only elements named by the project's rules are mapped.
        /// </summary>
        public CTR2017 Consume(SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
        {
            CTR2017 report = new CTR2017();
            // errors is assigned before any work, so callers always get a list, empty when
            // validationMode is false.
            errors = new List<ProcessMessageDocument>();

            // The occurrence indexes below are 1-based positions in this array, so they follow the
            // order in which ContextsMap yields its values.
            SBRContext[] contextArray = sbrDocument.ContextsMap.Values.ToArray();
            // With the empty map in place of a null one, the validators below always receive a
            // map, every tuple lookup finds nothing, and the CTR fields stay null.
            IDictionary<string, SBRElement> populatedReportElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

            if (validationMode)
            {
                // This runs before any mapping, so its messages come ahead of the tuple rule
                // messages added at the end.
                ValidateUnsupportedRules(sbrDocument, populatedReportElementsMap, contextArray, errors);
            }

            #region Processing of context INT
            // Only duration contexts whose segment holds exactly this one dimension qualify; a
            // context that adds a second dimension to the Intermediary member is left out.
            List<SBRContext> sbrINTContexts = FindContexts(contextArray, SBRPeriod_PeriodType.Duration, "ReportPartyTypeDimension=Intermediary");
            if (sbrINTContexts.Count > 0)
            {
                // Identity and period come from the first match only, while the count and the two
                // indexes describe the whole list: matches at zero-based array positions 1 and 4
                // give INTCount 2, INTOccurrenceIndex 2 and INTLastOccurrenceIndex 5.
                SBRContext sbrINTContext = sbrINTContexts[0];
                report.INTId = sbrINTContext.Id;
                report.INTIdentifier = sbrINTContext.EntityIdentifier;
                report.INTIdentifierScheme = sbrINTContext.EntityScheme;
                report.INTCount = sbrINTContexts.Count;
                report.INTExists = true;
                report.INTOccurrenceIndex = Array.IndexOf(contextArray, sbrINTContext) + 1;
                report.INTLastOccurrenceIndex = Array.IndexOf(contextArray, sbrINTContexts.Last()) + 1;
                // INTIdentifierABN is filled only when the scheme equals this exact string; with
                // any other scheme it stays null, while INTIdentifier still holds the value.
                if (report.INTIdentifierScheme == "http://www.pribeza.gov.au/abn") report.INTIdentifierABN = report.INTIdentifier;
                // The cast relies on FindContexts having kept only Duration contexts.
                report.INTStartDate = ((SBRDurationPeriod)sbrINTContext.Period).DurationStartAsDateObject;
                report.INTEndDate = ((SBRDurationPeriod)sbrINTContext.Period).DurationEndAsDateObject;
            }

            // The top-level Declaration list is read once and reused for CTR262 and both
            // declaration validators, each time filtered by a different party's contexts.
            IList<SBRElement> declarations = TupleOccurrences(populatedReportElementsMap, "Declaration");
            // The INT declaration is the first Declaration whose StatementType code is
            // TrueAndCorrect with that fact in an INT context, or null when there is none.
            SBRElement intDeclaration = FilterByCodes(declarations, sbrINTContexts, "Declaration.StatementType.Code=TrueAndCorrect").FirstOrDefault();
            // Signatory names are searched only among that declaration's own children, not among
            // the top-level PersonUnstructuredName tuples read two lines below; with no INT
            // declaration this list is null and matches nothing.
            IList<SBRElement> intDeclarationNames = intDeclaration == null ? null : TupleOccurrences(intDeclaration.PopulatedChildElementsMap, "PersonUnstructuredName");
            // The telephone list serves both parties: CTR276 and CTR275 come from it and differ
            // only by the contexts passed to FilterByCodes.
            IList<SBRElement> telephones = TupleOccurrences(populatedReportElementsMap, "ElectronicContactTelephone");
            IList<SBRElement> personUnstructuredNames = TupleOccurrences(populatedReportElementsMap, "PersonUnstructuredName");
            if (intDeclaration != null)
            {
                //CTR261
                report.CTR261 = ChildValue(intDeclaration, "Declaration.StatementType.Code");
                //CTR292
                report.CTR292 = ChildValue(FilterByCodes(intDeclarationNames, sbrINTContexts, "PersonUnstructuredName.Usage.Code=DeclarationSignatory").FirstOrDefault(), "PersonUnstructuredName.Usage.Code");
            }
            //CTR276
            report.CTR276 = ChildValue(FilterByCodes(telephones, sbrINTContexts, "ElectronicContact.Telephone.Usage.Code=03").FirstOrDefault(), "ElectronicContact.Telephone.Usage.Code");
            //CTR278
            report.CTR278 = ChildValue(FilterByCodes(personUnstructuredNames, sbrINTContexts, "PersonUnstructuredName.Usage.Code=Contact").FirstOrDefault(), "PersonUnstructuredName.Usage.Code");
            #endregion

            #region Processing of context RP
            // Selection works as for INT, with the ReportingParty member; the RP fields keep their
            // defaults when no context matches.
            List<SBRContext> sbrRPContexts = FindContexts(contextArray, SBRPeriod_PeriodType.Duration, "ReportPartyTypeDimension=ReportingParty");
            if (sbrRPContexts.Count > 0)
            {
                SBRContext sbrRPContext = sbrRPContexts[0];
                report.RPId = sbrRPContext.Id;
                report.RPIdentifier = sbrRPContext.EntityIdentifier;
                report.RPIdentifierScheme = sbrRPContext.EntityScheme;
                report.RPCount = sbrRPContexts.Count;
                report.RPExists = true;
                report.RPOccurrenceIndex = Array.IndexOf(contextArray, sbrRPContext) + 1;
                report.RPLastOccurrenceIndex = Array.IndexOf(contextArray, sbrRPContexts.Last()) + 1;
                // Only this exact scheme string fills RPIdentifierTFN; any other scheme leaves it
                // null.
                if (report.RPIdentifierScheme == "http://www.pribeza.gov.au/tfn") report.RPIdentifierTFN = report.RPIdentifier;
                report.RPStartDate = ((SBRDurationPeriod)sbrRPContext.Period).DurationStartAsDateObject;
                report.RPEndDate = ((SBRDurationPeriod)sbrRPContext.Period).DurationEndAsDateObject;
            }

            // organisationNames and addresses feed only the validators at the end; no CTR2017
            // field is read from them.
            IList<SBRElement> organisationNames = TupleOccurrences(populatedReportElementsMap, "OrganisationNameDetails");
            IList<SBRElement> addresses = TupleOccurrences(populatedReportElementsMap, "AddressDetails");
            IList<SBRElement> ultimateHoldingCompanies = TupleOccurrences(populatedReportElementsMap, "UltimateHoldingCompany");
            // Only the first UltimateHoldingCompany occurrence is searched for
            // OrganisationNameDetails children; with no such tuple the list is null and CTR287
            // stays null.
            IList<SBRElement> ultimateHoldingCompanyNames = ultimateHoldingCompanies == null ? null : TupleOccurrences(ultimateHoldingCompanies[0].PopulatedChildElementsMap, "OrganisationNameDetails");
            IList<SBRElement> immediateHoldingCompanies = TupleOccurrences(populatedReportElementsMap, "ImmediateHoldingCompany");
            // ImmediateHoldingCompany works the same way and feeds CTR288.
            IList<SBRElement> immediateHoldingCompanyNames = immediateHoldingCompanies == null ? null : TupleOccurrences(immediateHoldingCompanies[0].PopulatedChildElementsMap, "OrganisationNameDetails");
            IList<SBRElement> withholdings = TupleOccurrences(populatedReportElementsMap, "ITPAYGWithholdingDetails");
            IList<SBRElement> personNames = TupleOccurrences(populatedReportElementsMap, "PersonNameDetails");

            //CTR287
            report.CTR287 = ChildValue(FilterByCodes(ultimateHoldingCompanyNames, sbrRPContexts, "OrganisationNameDetails.OrganisationalNameType.Code=MN", "OrganisationNameDetails.Currency.Code=C").FirstOrDefault(), "OrganisationNameDetails.Currency.Code");
            //CTR288
            report.CTR288 = ChildValue(FilterByCodes(immediateHoldingCompanyNames, sbrRPContexts, "OrganisationNameDetails.OrganisationalNameType.Code=MN", "OrganisationNameDetails.Currency.Code=C").FirstOrDefault(), "OrganisationNameDetails.Currency.Code");
            //CTR262
            report.CTR262 = ChildValue(FilterByCodes(declarations, sbrRPContexts, "Declaration.StatementType.Code=TrueAndCorrect").FirstOrDefault(), "Declaration.StatementType.Code");
            // A single tuple must carry both the LGL name type and the DeclarationSignatory usage
            // in an RP context; it is looked up once and feeds both CTR280 and CTR279.
            SBRElement rpPersonName = FilterByCodes(personNames, sbrRPContexts, "PersonNameDetails.PersonNameType.Code=LGL", "PersonNameDetails.Usage.Code=DeclarationSignatory").FirstOrDefault();
            //CTR280
            report.CTR280 = ChildValue(rpPersonName, "PersonNameDetails.PersonNameType.Code");
            //CTR279
            report.CTR279 = ChildValue(rpPersonName, "PersonNameDetails.Usage.Code");
            //CTR275
            report.CTR275 = ChildValue(FilterByCodes(telephones, sbrRPContexts, "ElectronicContact.Telephone.Usage.Code=03").FirstOrDefault(), "ElectronicContact.Telephone.Usage.Code");
            #endregion

            // Each validator gets its collection, its party's contexts and the filled report, and
            // all of them append to the same errors list in this order.
            if (validationMode)
            {
                ValidateINTDeclarationCollection(errors, declarations, sbrINTContexts, report);
                ValidateINTDeclaration_PersonUnstructuredNameCollection(errors, intDeclarationNames, sbrINTContexts, report);
                ValidateINTElectronicContactTelephoneCollection(errors, telephones, sbrINTContexts, report);
                ValidateINTPersonUnstructuredNameCollection(errors, personUnstructuredNames, sbrINTContexts, report);
                ValidateRPOrganisationNameDetailsCollection(errors, organisationNames, sbrRPContexts, report);
                ValidateRPOrganisationNameDetailsCollection1(errors, organisationNames, sbrRPContexts, report);
                ValidateRPAddressDetailsCollection(errors, addresses, sbrRPContexts, report);
                ValidateRPAddressDetailsCollection1(errors, addresses, sbrRPContexts, report);
                ValidateRPAddressDetailsCollection2(errors, addresses, sbrRPContexts, report);
                ValidateRPUltimateHoldingCompany_OrganisationNameDetailsCollection(errors, ultimateHoldingCompanyNames, sbrRPContexts, report);
                ValidateRPImmediateHoldingCompany_OrganisationNameDetailsCollection(errors, immediateHoldingCompanyNames, sbrRPContexts, report);
                ValidateRPItpaygWithholdingDetailsCollection(errors, withholdings, sbrRPContexts, report);
                ValidateRPItpaygWithholdingDetailsCollection1(errors, withholdings, sbrRPContexts, report);
                ValidateRPDeclarationCollection(errors, declarations, sbrRPContexts, report);
                ValidateRPPersonNameDetailsCollection(errors, personNames, sbrRPContexts, report);
                ValidateRPElectronicContactTelephoneCollection(errors, telephones, sbrRPContexts, report);
                // This check receives the whole top-level element map rather than one collection.
                ValidCountOccurrenceForExplicitTuples(errors, populatedReportElementsMap);
            }

            // The report is returned in both modes; validation findings are reported only through
            // errors.
            return report;
        }

        /// <summary>
        /// The contexts of the period type whose segment holds exactly the given explicit members
        /// ("Dimension=Member"), in document order.
        /// </summary>
        private static List<SBRContext> FindContexts(SBRContext[] contextArray, SBRPeriod_PeriodType periodType, params string[] explicitMembers)
        {
            // A context qualifies when its period type matches, its segment has exactly as many
            // dimensions as members given, and each "Dimension=Member" pair is met by an explicit
            // dimension whose name ends in "}Dimension" and whose domain ends in "}Member". The
            // "}" ignores the namespace but rejects longer names with the same ending. Typed
            // dimensions never meet a pair but still count, so a context with one typed and one
            // explicit dimension fails against a single member.
            return contextArray.Where(c => c.Period != null && c.Period.PeriodType == periodType && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == explicitMembers.Length
                && explicitMembers.All(m => c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                    && dd.Dimension.EndsWith("}" + m.Split('=')[0]) && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}" + m.Split('=')[1])))).ToList();
        }

        /// <summary>
        /// The occurrences of a tuple under the document or a parent tuple, or null when there are none.
        /// </summary>
        private static IList<SBRElement> TupleOccurrences(IDictionary<string, SBRElement> parentMap, string tupleName)
        {
            SBRElement element;
            // A null map or a missing "{namespace}tupleName" key yields null; otherwise the found
            // element's Occurrences list is returned.
            return parentMap != null && parentMap.TryGetValue(CtrNamespace + tupleName, out element) ? element.Occurrences : null;
        }

        /// <summary>
        /// The tuples that hold every "Child=Value" code with the code's fact in one of the contexts.
        /// </summary>
        private static List<SBRElement> FilterByCodes(IEnumerable<SBRElement> tuples, IEnumerable<SBRContext> contexts, params string[] codes)
        {
            // A null collection, as from an absent tuple or parent, gives an empty list, so
            // FirstOrDefault returns null and ChildValue then returns null.
            if (tuples == null)
            {
                return new List<SBRElement>();
            }

            // A tuple qualifies when, for every code, some child has that bare name, exactly that
            // value by case-sensitive string equality, and a context in the list. With the codes
            // MN and C, for example, a tuple holding MN and Currency P is dropped. Each code may
            // be met in a different listed context, and tuples without ChildElements are dropped.
            return tuples.Where(ce => ce.ChildElements != null && codes.All(code => ce.ChildElements.Any(te => te.Name == code.Split('=')[0] && te.Value == code.Split('=')[1] && contexts.Contains(te.Context)))).ToList();
        }

        /// <summary>
        /// The value of a tuple's child, or null when the tuple or the child is absent or the child is nil.
        /// </summary>
        private static string ChildValue(SBRElement tuple, string elementName)
        {
            SBRElement element;
            // A nil child gives null just as a missing one does, so callers cannot tell the two
            // apart.
            return tuple != null && tuple.PopulatedChildElementsMap.TryGetValue(CtrNamespace + elementName, out element) && !element.IsNil ? element.Value : null;
        }
    }
}
