/*
 * After the base class checks, this code validates code values in an IEE report against fixed
 * allowed values and appends one error message per failing occurrence. It first builds a lazy
 * query for reporting-party duration contexts. It then pulls several top-level tuples out of the
 * populated element map and examines three kinds of child tuple: PeriodDetails (top level, under
 * TrusteeOrPartner and under FamilyTrust), AddressDetails (under TrusteeOrPartner, FamilyTrust and
 * SpecifiedIndividual) and Declaration. A code child only counts when its context is one of the
 * reporting-party contexts. Each message carries a rule identifier, a path built by
 * DeriveSbrElementLocation through parent tuples, and the offending value as a named parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentInterfaces;
using Au.Gov.Sbr.Xbrl.Document;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationIEE;
using Au.Gov.Sbr.Xbrl.Metadata;

namespace Pribeza.CD.Inbound.IEE201802
{
    /// <summary>
    /// Inbound Consumer PlugIn for IEE
    /// </summary>
    internal class IEE2018ConsumerValidateUnsupportedRules : IEE2018Consumer
    {
        /// <summary>
        /// Validates unsupported rules.
        /// </summary>
        protected override void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, SBRElement> populatedReportElementsMap, SBRContext[] contextArray, List<ProcessMessageDocument> errors)
        {
            // The base class checks run first and write into the same errors list, so their
            // messages come before the ones added here; below, contextArray and the element map
            // are only read.
            base.ValidateUnsupportedRules(sbrDocument, populatedReportElementsMap, contextArray, errors);
            // Get reference to one of the consumer contexts in use by the sbrDocument
            // IEE: ReportingPeriod
            IEnumerable<SBRContext> sbrRPContexts = null;
            // A context counts as a reporting party context only if it is a duration
            // context with exactly one segment dimension: the explicit ReportPartyTypeDimension
            // with the ReportingParty domain. The dimension and domain are matched by suffix after
            // the closing brace, so any namespace is accepted.
            sbrRPContexts = contextArray.Where(c => c.Period != null
                                                                && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                                                                && c.Segment != null
                                                                && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1
                                                                && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                                    && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                                                    && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")));

            if (sbrRPContexts != null && sbrRPContexts.Count() > 0)
            {
                SBRContext sbrRPContext = sbrRPContexts.First();
            }
            // e holds the message being built in each error branch. ex is the shared out target of
            // every TryGetValue below, so its value only means something directly after the lookup
            // that set it.
            ProcessMessageDocument e;
            SBRElement ex;
            IEnumerable<SBRElement> sbrPeriodDetails;
            // Each top-level tuple is looked up by its fully qualified name. When it is absent the
            // variable stays null and every check that depends on it is skipped; otherwise it
            // holds all occurrences of that tuple in the document.
            if (!populatedReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PeriodDetails", out ex))
                sbrPeriodDetails = null;
            else
                sbrPeriodDetails = ex.Occurrences;
            // Declaration occurrences feed only the statement type check at the end of the method.
            IEnumerable<SBRElement> sbrDeclaration;
            if (!populatedReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}Declaration", out ex))
                sbrDeclaration = null;
            else
                sbrDeclaration = ex.Occurrences;
            // TrusteeOrPartner occurrences are used twice: once for their nested PeriodDetails and
            // once for their nested AddressDetails.
            IEnumerable<SBRElement> sbrTrustee;
            if (!populatedReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}TrusteeOrPartner", out ex))
                sbrTrustee = null;
            else
                sbrTrustee = ex.Occurrences;
            // FamilyTrust occurrences are likewise checked for both nested PeriodDetails and
            // nested AddressDetails.
            IEnumerable<SBRElement> sbrFamilyTrust;
            if (!populatedReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}FamilyTrust", out ex))
                sbrFamilyTrust = null;
            else
                sbrFamilyTrust = ex.Occurrences;
            // SpecifiedIndividual occurrences are only checked for nested AddressDetails.
            IEnumerable<SBRElement> sbrSpecifiedIndividual;
            if (!populatedReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}SpecifiedIndividual", out ex))
                sbrSpecifiedIndividual = null;
            else
                sbrSpecifiedIndividual = ex.Occurrences;
            if (populatedReportElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}DeclarationOfTrusteeOrPartner", out ex))
                _ = ex.Occurrences;
            // This applies rule VR.PRIBEZA.GEN.410116 to top-level PeriodDetails. The result stays
            // null, and no error is raised, when the tuple is absent or has no occurrences.
            IEnumerable<SBRElement> sbrPeriodDetailsInvalid_Type = null;
            if (sbrRPContexts != null)
            {
                if (sbrPeriodDetails != null)
                {
                    // Count() forces one pass over the occurrences; an empty sequence leaves the
                    // invalid set null.
                    if (sbrPeriodDetails.Count() > 0)
                    {
                        // An occurrence is flagged when any child named Period.Type.Code has a
                        // value outside the three allowed codes and lies in a reporting-party
                        // context. A child with a null value also passes all three inequality
                        // tests, so it is flagged too. A child in another context is ignored.
                        // Children are matched by local name here, while the value reported below
                        // is read by qualified name.
                        sbrPeriodDetailsInvalid_Type = sbrPeriodDetails.Where(ce => ce.ChildElements != null
                        && ce.ChildElements.Any(te => te.Name == "Period.Type.Code"
                            && te.Value != "ControlOutsideAustraliaPartPeriod"
                            && te.Value != "NonResidentPartPeriod"
                            && te.Value != "SubstitutedAccountingPeriod"
                            && sbrRPContexts.Contains(te.Context)));
                    }
                }
            }
            // The filtered sequence is lazy, so Count() and the foreach each re-run the filter and
            // the context query. For example, with two PeriodDetails occurrences where only one
            // holds Period.Type.Code 'Annual' in the reporting-party context, exactly one error is
            // added.
            if (sbrPeriodDetailsInvalid_Type != null)
            {
                if (sbrPeriodDetailsInvalid_Type.Count() > 0)
                {
                    foreach (SBRElement s in sbrPeriodDetailsInvalid_Type)
                    {
                        // Location is the tuple's path with its 1-based occurrence index, followed
                        // by the code element. For example, a first top-level occurrence with
                        // prefix tns gives /xbrli:xbrl/tns:PeriodDetails[1]/tns:Period.Type.Code.
                        e = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.410116",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Period code must be a valid code",
                            Location = DeriveSbrElementLocation(s, true) + "/tns:Period.Type.Code",
                            LongDescription = "Period code must be 'ControlOutsideAustraliaPartPeriod', 'NonResidentPartPeriod' or 'SubstitutedAccountingPeriod'",
                            Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter
                                {
                                    // In every message built here, RuleIdentifier is the first
                                    // parameter; the parameter carrying the field value is
                                    // appended after the object is built.
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.GEN.410116"
                                }
                            }
                        };
                        // pv is the value echoed back in the message. It starts empty so that a
                        // missing or nil element still produces a parameter.
                        string pv;
                        // A tuple without a populated child map is treated as having no children,
                        // so the reported value falls back to the empty string.
                        IDictionary<string, SBRElement> populatedChildElementsMap = s.PopulatedChildElementsMap;
                        if (populatedChildElementsMap == null)
                        {
                            populatedChildElementsMap = new Dictionary<string, SBRElement>();
                        }
                        pv = "";
                        // The reported value is the element's text only when the element is
                        // present and not nil; a missing or nil element leaves pv empty.
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}Period.Type.Code", out ex))
                        {
                            if (!ex.IsNil)
                            {
                                pv = ex.Value;
                            }
                        }
                        // The value parameter is named IEE97 for top-level period details. The
                        // trustee and family-trust variants below use IEE102 and IEE103 for the
                        // same code.
                        e.Parameters.Add(new ProcessMessageParameter { Name = "IEE97", Value = pv });
                        errors.Add(e);
                    }
                }
            }
            // The same rule is applied to PeriodDetails nested in each TrusteeOrPartner
            // occurrence. The filtered variable is declared outside the loop but reassigned for
            // each trustee, so each trustee's errors come only from its own period details.
            IEnumerable<SBRElement> sbrTrusteeInvalidPeriodDetails_Type = null;
            if (sbrTrustee != null)
            {
                foreach (SBRElement s in sbrTrustee)
                {
                    IEnumerable<SBRElement> sbrTrusteePeriodDetails;
                    // A trustee with no child map, or without a PeriodDetails child, yields null
                    // here and adds nothing. Otherwise ex.Occurrences gives that trustee's period
                    // detail tuples.
                    if (!(s.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>()).TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PeriodDetails", out ex))
                        sbrTrusteePeriodDetails = null;
                    else
                        sbrTrusteePeriodDetails = ex.Occurrences;
                    if (sbrRPContexts != null)
                    {
                        if (sbrTrusteePeriodDetails != null)
                        {
                            if (sbrTrusteePeriodDetails.Count() > 0)
                            {
                                // The filter is the same as for top-level period details: a
                                // non-allowed or null Period.Type.Code in a reporting-party
                                // context flags the tuple.
                                sbrTrusteeInvalidPeriodDetails_Type = sbrTrusteePeriodDetails.Where(ce => ce.ChildElements != null
                                    && ce.ChildElements.Any(te => te.Name == "Period.Type.Code"
                                        && te.Value != "ControlOutsideAustraliaPartPeriod"
                                        && te.Value != "NonResidentPartPeriod"
                                        && te.Value != "SubstitutedAccountingPeriod"
                                        && sbrRPContexts.Contains(te.Context)));
                                // The filter is evaluated again by Count() and again by the
                                // foreach, because the Where result is not materialised.
                                if (sbrTrusteeInvalidPeriodDetails_Type != null)
                                {
                                    if (sbrTrusteeInvalidPeriodDetails_Type.Count() > 0)
                                    {
                                        foreach (SBRElement t in sbrTrusteeInvalidPeriodDetails_Type)
                                        {
                                            // Because the nested tuple has a parent, the location
                                            // recurses upward. If its parent is the second
                                            // top-level TrusteeOrPartner, the path reads
                                            // /xbrli:xbrl/tns:TrusteeOrPartner[2]/tns:PeriodDetails[1]/tns:Period.Type.Code.
                                            e = new ProcessMessageDocument
                                            {
                                                Code = "CMN.PRIBEZA.GEN.410116",
                                                Severity = ProcessMessageSeverity.Error,
                                                Description = "Period code must be a valid code",
                                                Location = DeriveSbrElementLocation(t, true) + "/tns:Period.Type.Code",
                                                LongDescription = "Period code must be 'ControlOutsideAustraliaPartPeriod', 'NonResidentPartPeriod' or 'SubstitutedAccountingPeriod'",
                                                Parameters = new ProcessMessageParameters
                                                {
                                                    new ProcessMessageParameter
                                                    {
                                                        Name = "RuleIdentifier",
                                                        Value = "VR.PRIBEZA.GEN.410116"
                                                    }
                                                }
                                            };
                                            string pv;
                                            // The value is taken from the flagged PeriodDetails
                                            // tuple t, not from the enclosing trustee s.
                                            IDictionary<string, SBRElement> populatedChildElementsMap = t.PopulatedChildElementsMap;
                                            if (populatedChildElementsMap == null)
                                            {
                                                populatedChildElementsMap = new Dictionary<string, SBRElement>();
                                            }
                                            pv = "";
                                            if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}Period.Type.Code", out ex))
                                            {
                                                if (!ex.IsNil)
                                                {
                                                    pv = ex.Value;
                                                }

                                            }
                                            // Only the value parameter name separates this message
                                            // from the top-level one; code, rule identifier and
                                            // text are identical.
                                            e.Parameters.Add(new ProcessMessageParameter { Name = "IEE102", Value = pv });
                                            errors.Add(e);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
            // This applies the same period code check to PeriodDetails inside each FamilyTrust
            // occurrence, reported with parameter IEE103.
            IEnumerable<SBRElement> sbrFamilyTrustInvalidPeriodDetails_Type = null;
            if (sbrFamilyTrust != null)
            {
                foreach (SBRElement s in sbrFamilyTrust)
                {
                    IEnumerable<SBRElement> sbrFamilyTrustPeriodDetails;
                    // A family trust without a child map is handled by substituting an empty
                    // dictionary, so the lookup simply fails instead of dereferencing null.
                    if (!(s.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>()).TryGetValue("{http://www.sbr.gov.au/pribeza/iee}PeriodDetails", out ex))
                        sbrFamilyTrustPeriodDetails = null;
                    else
                        sbrFamilyTrustPeriodDetails = ex.Occurrences;
                    if (sbrRPContexts != null)
                    {
                        if (sbrFamilyTrustPeriodDetails != null)
                        {
                            if (sbrFamilyTrustPeriodDetails.Count() > 0)
                            {
                                // The filter is identical to the trustee version, so one family
                                // trust with two invalid PeriodDetails occurrences produces two
                                // errors.
                                sbrFamilyTrustInvalidPeriodDetails_Type = sbrFamilyTrustPeriodDetails.Where(ce => ce.ChildElements != null
                                    && ce.ChildElements.Any(te => te.Name == "Period.Type.Code"
                                        && te.Value != "ControlOutsideAustraliaPartPeriod"
                                        && te.Value != "NonResidentPartPeriod"
                                        && te.Value != "SubstitutedAccountingPeriod"
                                        && sbrRPContexts.Contains(te.Context)));
                                if (sbrFamilyTrustInvalidPeriodDetails_Type != null)
                                {
                                    if (sbrFamilyTrustInvalidPeriodDetails_Type.Count() > 0)
                                    {
                                        foreach (SBRElement f in sbrFamilyTrustInvalidPeriodDetails_Type)
                                        {
                                            e = new ProcessMessageDocument
                                            {
                                                Code = "CMN.PRIBEZA.GEN.410116",
                                                Severity = ProcessMessageSeverity.Error,
                                                Description = "Period code must be a valid code",
                                                Location = DeriveSbrElementLocation(f, true) + "/tns:Period.Type.Code",
                                                LongDescription = "Period code must be 'ControlOutsideAustraliaPartPeriod', 'NonResidentPartPeriod' or 'SubstitutedAccountingPeriod'",
                                                Parameters = new ProcessMessageParameters
                                                {
                                                    new ProcessMessageParameter
                                                    {
                                                        Name = "RuleIdentifier",
                                                        Value = "VR.PRIBEZA.GEN.410116"
                                                    }
                                                }
                                            };
                                            string pv;
                                            // The value comes from the flagged PeriodDetails tuple
                                            // f; a nil code element leaves the parameter empty.
                                            IDictionary<string, SBRElement> populatedChildElementsMap = f.PopulatedChildElementsMap;
                                            if (populatedChildElementsMap == null)
                                            {
                                                populatedChildElementsMap = new Dictionary<string, SBRElement>();
                                            }
                                            pv = "";
                                            if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}Period.Type.Code", out ex))
                                            {
                                                if (!ex.IsNil)
                                                {
                                                    pv = ex.Value;
                                                }

                                            }
                                            // IEE103 names the family trust period code in the
                                            // message parameters.
                                            e.Parameters.Add(new ProcessMessageParameter { Name = "IEE103", Value = pv });
                                            errors.Add(e);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // This applies rule VR.PRIBEZA.IEE.410139 to AddressDetails under each
            // TrusteeOrPartner occurrence. The same pattern repeats for FamilyTrust and
            // SpecifiedIndividual below, with parameters IEE153 and IEE152.
            if (sbrTrustee != null)
            {
                // This variable is scoped to the trustee block and replaced for each trustee, like
                // the period details variables.
                IEnumerable<SBRElement> sbrAddressDetailsInvalid_Currency = null;
                foreach (SBRElement s in sbrTrustee)
                {
                    IEnumerable<SBRElement> sbrAddressDetails;
                    // Only AddressDetails that are direct populated children of the trustee are
                    // examined.
                    if (!(s.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>()).TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails", out ex))
                        sbrAddressDetails = null;
                    else
                        sbrAddressDetails = ex.Occurrences;
                    if (sbrRPContexts != null)
                    {
                        if (sbrAddressDetails != null)
                        {
                            if (sbrAddressDetails.Count() > 0)
                            {
                                // Unlike the period code check, an empty or whitespace-only
                                // currency code is not flagged. Only a non-blank value other than
                                // "C" in a reporting-party context is flagged. For example, "C"
                                // passes, " " passes, and "X" fails; the comparison is
                                // case-sensitive, so "c" also fails.
                                sbrAddressDetailsInvalid_Currency = sbrAddressDetails.Where(ce => ce.ChildElements != null
                                    && ce.ChildElements.Any(te => te.Name == "AddressDetails.Currency.Code"
                                        && !string.IsNullOrWhiteSpace(te.Value)
                                        && te.Value != "C"
                                        && sbrRPContexts.Contains(te.Context)));
                                if (sbrAddressDetailsInvalid_Currency != null)
                                {
                                    if (sbrAddressDetailsInvalid_Currency.Count() > 0)
                                    {
                                        foreach (SBRElement t in sbrAddressDetailsInvalid_Currency)
                                        {
                                            // Messages for this rule carry no LongDescription. The
                                            // location points at the indexed AddressDetails
                                            // occurrence, with the currency code element appended.
                                            e = new ProcessMessageDocument
                                            {
                                                Code = "CMN.PRIBEZA.IEE.410139",
                                                Severity = ProcessMessageSeverity.Error,
                                                Description = "Address Currency Code must be \"C\"",
                                                Location = DeriveSbrElementLocation(t, true) + "/tns:AddressDetails.Currency.Code",
                                                Parameters = new ProcessMessageParameters
                                                {
                                                    new ProcessMessageParameter
                                                    {
                                                        Name = "RuleIdentifier",
                                                        Value = "VR.PRIBEZA.IEE.410139"
                                                    }
                                                }
                                            };
                                            // The echoed value is read from the flagged
                                            // AddressDetails tuple by its qualified child name.
                                            string pv;
                                            IDictionary<string, SBRElement> populatedChildElementsMap = t.PopulatedChildElementsMap;
                                            if (populatedChildElementsMap == null)
                                            {
                                                populatedChildElementsMap = new Dictionary<string, SBRElement>();
                                            }
                                            pv = "";
                                            if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Currency.Code", out ex))
                                            {
                                                if (!ex.IsNil)
                                                {
                                                    pv = ex.Value;
                                                }
                                            }
                                            // IEE130 names the trustee address currency code in
                                            // the message parameters.
                                            e.Parameters.Add(new ProcessMessageParameter { Name = "IEE130", Value = pv });
                                            errors.Add(e);
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
            // This runs the same currency check for AddressDetails nested in each FamilyTrust
            // occurrence.
            if (sbrFamilyTrust != null)
            {
                IEnumerable<SBRElement> sbrAddressDetailsInvalid_Currency = null;
                foreach (SBRElement s in sbrFamilyTrust)
                {
                    IEnumerable<SBRElement> sbrAddressDetails;
                    // A family trust without AddressDetails contributes nothing; its period
                    // details were already handled above.
                    if (!(s.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>()).TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails", out ex))
                        sbrAddressDetails = null;
                    else
                        sbrAddressDetails = ex.Occurrences;
                    if (sbrRPContexts != null)
                    {
                        if (sbrAddressDetails != null)
                        {
                            if (sbrAddressDetails.Count() > 0)
                            {
                                // As for trustees, a blank currency code is accepted and any other
                                // non-"C" value in a reporting-party context is flagged.
                                sbrAddressDetailsInvalid_Currency = sbrAddressDetails.Where(ce => ce.ChildElements != null
                                    && ce.ChildElements.Any(te => te.Name == "AddressDetails.Currency.Code"
                                        && !string.IsNullOrWhiteSpace(te.Value)
                                        && te.Value != "C"
                                        && sbrRPContexts.Contains(te.Context)));
                                if (sbrAddressDetailsInvalid_Currency != null)
                                {
                                    if (sbrAddressDetailsInvalid_Currency.Count() > 0)
                                    {
                                        foreach (SBRElement f in sbrAddressDetailsInvalid_Currency)
                                        {
                                            // The location recurses through the family trust
                                            // tuple, giving an indexed path for both the trust and
                                            // the address occurrence.
                                            e = new ProcessMessageDocument
                                            {
                                                Code = "CMN.PRIBEZA.IEE.410139",
                                                Severity = ProcessMessageSeverity.Error,
                                                Description = "Address Currency Code must be \"C\"",
                                                Location = DeriveSbrElementLocation(f, true) + "/tns:AddressDetails.Currency.Code",
                                                Parameters = new ProcessMessageParameters
                                                {
                                                    new ProcessMessageParameter
                                                    {
                                                        Name = "RuleIdentifier",
                                                        Value = "VR.PRIBEZA.IEE.410139"
                                                    }
                                                }
                                            };
                                            string pv;
                                            IDictionary<string, SBRElement> populatedChildElementsMap = f.PopulatedChildElementsMap;
                                            if (populatedChildElementsMap == null)
                                            {
                                                populatedChildElementsMap = new Dictionary<string, SBRElement>();
                                            }
                                            pv = "";
                                            if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Currency.Code", out ex))
                                            {
                                                if (!ex.IsNil)
                                                {
                                                    pv = ex.Value;
                                                }
                                            }
                                            // IEE153 names the family trust address currency code
                                            // in the message parameters.
                                            e.Parameters.Add(new ProcessMessageParameter { Name = "IEE153", Value = pv });
                                            errors.Add(e);
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
            // This runs the same currency check for AddressDetails nested in each
            // SpecifiedIndividual occurrence.
            if (sbrSpecifiedIndividual != null)
            {
                IEnumerable<SBRElement> sbrAddressDetailsInvalid_Currency = null;
                foreach (SBRElement s in sbrSpecifiedIndividual)
                {
                    IEnumerable<SBRElement> sbrAddressDetails;
                    // A specified individual without a child map or without AddressDetails is
                    // skipped.
                    if (!(s.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>()).TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails", out ex))
                        sbrAddressDetails = null;
                    else
                        sbrAddressDetails = ex.Occurrences;
                    if (sbrRPContexts != null)
                    {
                        if (sbrAddressDetails != null)
                        {
                            if (sbrAddressDetails.Count() > 0)
                            {
                                // The filter is identical to the trustee and family-trust
                                // versions.
                                sbrAddressDetailsInvalid_Currency = sbrAddressDetails.Where(ce => ce.ChildElements != null
                                    && ce.ChildElements.Any(te => te.Name == "AddressDetails.Currency.Code"
                                        && !string.IsNullOrWhiteSpace(te.Value)
                                        && te.Value != "C"
                                        && sbrRPContexts.Contains(te.Context)));
                                if (sbrAddressDetailsInvalid_Currency != null)
                                {
                                    if (sbrAddressDetailsInvalid_Currency.Count() > 0)
                                    {
                                        foreach (SBRElement t in sbrAddressDetailsInvalid_Currency)
                                        {
                                            // Here the location is built without the occurrence
                                            // index of the AddressDetails element itself, so the
                                            // path ends in
                                            // /tns:AddressDetails/tns:AddressDetails.Currency.Code.
                                            // Parent tuples reached by the recursion are still
                                            // indexed.
                                            e = new ProcessMessageDocument
                                            {
                                                Code = "CMN.PRIBEZA.IEE.410139",
                                                Severity = ProcessMessageSeverity.Error,
                                                Description = "Address Currency Code must be \"C\"",
                                                Location = DeriveSbrElementLocation(t) + "/tns:AddressDetails.Currency.Code",
                                                Parameters = new ProcessMessageParameters
                                                {
                                                    new ProcessMessageParameter
                                                    {
                                                        Name = "RuleIdentifier",
                                                        Value = "VR.PRIBEZA.IEE.410139"
                                                    }
                                                }
                                            };
                                            string pv;
                                            IDictionary<string, SBRElement> populatedChildElementsMap = t.PopulatedChildElementsMap;
                                            if (populatedChildElementsMap == null)
                                            {
                                                populatedChildElementsMap = new Dictionary<string, SBRElement>();
                                            }
                                            pv = "";
                                            if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}AddressDetails.Currency.Code", out ex))
                                            {
                                                if (!ex.IsNil)
                                                {
                                                    pv = ex.Value;
                                                }
                                            }
                                            // IEE152 names the specified individual address
                                            // currency code in the message parameters.
                                            e.Parameters.Add(new ProcessMessageParameter { Name = "IEE152", Value = pv });
                                            errors.Add(e);
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
            // This applies rule VR.PRIBEZA.IEE.410265 to top-level Declaration occurrences;
            // nothing is raised when the tuple is absent or empty.
            IEnumerable<SBRElement> sbrDeclarationInvalid_StatementType = null;
            if (sbrRPContexts != null)
            {
                if (sbrDeclaration != null)
                {
                    if (sbrDeclaration.Count() > 0)
                    {
                        // Any Declaration.StatementType.Code child in a reporting-party context
                        // whose value is not exactly 'TrueAndCorrect' flags the declaration. The
                        // comparison is case-sensitive, so 'trueandcorrect' fails, and a null
                        // value also fails.
                        sbrDeclarationInvalid_StatementType = sbrDeclaration.Where(ce => ce.ChildElements != null
                        && ce.ChildElements.Any(te => te.Name == "Declaration.StatementType.Code"
                            && te.Value != "TrueAndCorrect"
                            && sbrRPContexts.Contains(te.Context)));
                    }
                }
            }
            if (sbrDeclarationInvalid_StatementType != null)
            {
                if (sbrDeclarationInvalid_StatementType.Count() > 0)
                {
                    foreach (SBRElement s in sbrDeclarationInvalid_StatementType)
                    {
                        // The location indexes the declaration occurrence, for example
                        // /xbrli:xbrl/tns:Declaration[1]/tns:Declaration.StatementType.Code for
                        // the first top-level one with prefix tns.
                        e = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.IEE.410265",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Declaration Statement Type Code must be 'TrueAndCorrect'",
                            Location = DeriveSbrElementLocation(s, true) + "/tns:Declaration.StatementType.Code",
                            Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.IEE.410265"
                                }
                            }
                        };
                        string pv;
                        IDictionary<string, SBRElement> populatedChildElementsMap = s.PopulatedChildElementsMap;
                        if (populatedChildElementsMap == null)
                        {
                            populatedChildElementsMap = new Dictionary<string, SBRElement>();
                        }
                        pv = "";
                        // The statement type is echoed only when present and not nil; otherwise
                        // the parameter is empty.
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/iee}Declaration.StatementType.Code", out ex))
                        {
                            if (!ex.IsNil)
                            {
                                pv = ex.Value;
                            }

                        }
                        // IEE147 names the declaration statement type in the message parameters.
                        e.Parameters.Add(new ProcessMessageParameter { Name = "IEE147", Value = pv });
                        errors.Add(e);
                    }
                }
            }
        }

        /// <summary>
        /// Derive location in relation to SBR elements.
        /// </summary>
        private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
        {
            // If SBRElement is null return start of path.
            if (sbrElement == null) return "/xbrli:xbrl";

            // OccurrenceIndex is treated as zero-based and converted to the 1-based position used
            // in XPath predicates, so index 0 becomes [1].
            var oi = sbrElement.OccurrenceIndex + 1;
            // With the flag set, an element tns:Amount at index 2 gives /tns:Amount[3]; without
            // it, the segment is just /tns:Amount.
            var ret = addOccurrenceIndex ? "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + oi + "]" : "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;

            // An element inside a tuple is prefixed with its parent's path, which is always
            // indexed. The recursion continues until a non-tuple element adds the root.
            if (sbrElement.IsInTuple)
            {
                // For example, Amount at index 0 inside the third top-level Item tuple gives
                // /xbrli:xbrl/tns:Item[3]/tns:Amount[1]. A null ParentTuple ends the recursion at
                // the null guard, which returns just /xbrli:xbrl.
                ret = DeriveSbrElementLocation(sbrElement.ParentTuple, true) + ret;
            }
            else
            {
                // A top-level element is attached directly under the root, so each path starts
                // with /xbrli:xbrl.
                ret = "/xbrli:xbrl" + ret;
            }

            return ret;
        }
    }

}
