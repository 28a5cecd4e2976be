/*
 * Checks the name and address tuples of a PTR2021 report against fixed code rules, adding one
 * ProcessMessageDocument to the caller's errors list for each tuple that fails. Each check skips
 * tuples whose first child's context is not among the given contexts. It reads child values by
 * namespace-qualified name from the tuple's populated-child map, treating a nil element like an
 * absent one, and tests the type, currency and usage codes. The error location is a chosen anchor
 * child, or the tuple path plus that child's name when the anchor is absent. The methods only
 * append to the list they are given and never read it, so they can run in any order; the errors
 * come out in call order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Schema;
using Au.Gov.Sbr.Xbrl;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
    public partial class PTR2021Consumer
    {
        /// <summary>
        /// Validates mail-recipient person-name tuples under rule 430310: a tuple passes only when
        /// its name type is exactly "LGL", its currency is "C" and its usage is "MailRecipient".
        /// Any other combination, including a missing or nil code, adds one error for that tuple.
        /// </summary>
        protected virtual void ValidateRPMailRecipient_PersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2021 report)
        {
            var duplicateDetectionSet = new HashSet<string>();
            #region Auto-generated code

            // A null tuple collection adds nothing and throws nothing; an empty one simply ends
            // the loop.
            if (tupleCollection != null)
                foreach (var tuple in tupleCollection)
                {
                    // Only the first child's context is tested, through LINQ Contains, on the
                    // assumption that all children of a tuple share it. A null contexts sequence
                    // skips every tuple, and so does a tuple with no children, before any child is
                    // indexed.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        continue;
                    }
                    // Keys in this map have the form "{namespace}LocalName", so each lookup below
                    // must spell the namespace and the element name exactly. Elements that are not
                    // populated are not found.
                    var element_map = tuple.PopulatedChildElementsMap;
                    bool criteriaMet = true;

                    var pTR231Element = default(SBRElement);
                    string pTR231 = null;
                    // This lookup pattern, repeated below, can end in three states. If the key is
                    // absent, both the element and the value stay null. If the element is present
                    // but nil, the element is set and the value stays null. Otherwise both are
                    // set. The rule sees only the value, but the location uses the element.
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.PersonNameType.Code", out pTR231Element)) { if (!pTR231Element.IsNil) pTR231 = pTR231Element.Value; }

                    var pTR233Element = default(SBRElement);
                    string pTR233 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.Currency.Code", out pTR233Element)) { if (!pTR233Element.IsNil) pTR233 = pTR233Element.Value; }

                    var pTR232Element = default(SBRElement);
                    string pTR232 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.Usage.Code", out pTR232Element)) { if (!pTR232Element.IsNil) pTR232 = pTR232Element.Value; }

                    var pTR297Element = default(SBRElement);
                    string pTR297 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.Title.Text", out pTR297Element)) { if (!pTR297Element.IsNil) pTR297 = pTR297Element.Value; }

                    var pTR296Element = default(SBRElement);
                    string pTR296 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.NameSuffix.Text", out pTR296Element)) { if (!pTR296Element.IsNil) pTR296 = pTR296Element.Value; }

                    var pTR230Element = default(SBRElement);
                    string pTR230 = null;
                    // The family-name element is the anchor for the error location below. If it is
                    // absent, the location is built from the tuple instead.
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.FamilyName.Text", out pTR230Element)) { if (!pTR230Element.IsNil) pTR230 = pTR230Element.Value; }

                    var pTR228Element = default(SBRElement);
                    string pTR228 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.GivenName.Text", out pTR228Element)) { if (!pTR228Element.IsNil) pTR228 = pTR228Element.Value; }

                    var pTR229Element = default(SBRElement);
                    string pTR229 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.OtherGivenName.Text", out pTR229Element)) { if (!pTR229Element.IsNil) pTR229 = pTR229Element.Value; }
                    bool isMatch;
                    {
                        // Worked cases: "LGL", "C", "MailRecipient" makes the inner test true and
                        // the usage test false, so no error. "LGL", "P", "MailRecipient" makes the
                        // negation true, so an error. "LGL", "C" with no usage gives null !=
                        // "MailRecipient", so an error. String == is ordinal and case-sensitive,
                        // so "lgl" also fails.
                        isMatch = criteriaMet && (!(pTR231 == "LGL" && pTR233 == "C") || pTR232 != "MailRecipient");
                    }
                    if (isMatch)
                    {
                        // Location goes to the family-name element when it was found, even if nil.
                        // Otherwise it is the tuple's derived location with
                        // "/tns:PersonNameDetails.FamilyName.Text" appended, naming where the
                        // element would sit.
                        var error = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.430310",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Individual name Type code, Currency code and Usage code must be present and correct",
                            LongDescription = "The name of the person to whom notices should be sent must have the Name Type code 'LGL' (legal), Currency Code 'C' (current) and Usage code 'MailRecipient'. Please contact your software vendor in order to rectify this error.",
                            Location = (pTR230Element == null ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.FamilyName.Text" /* derived location */ : DeriveSbrElementLocation(pTR230Element, false) /* derived location */),
                            Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.PTR.430310" } }
                        };
                        // The three tested codes are attached as they were read, null when absent
                        // or nil, so the message shows which value broke the rule.
                        error.Parameters.Add(new ProcessMessageParameter { Name = "PTR231", Value = pTR231 });
                        error.Parameters.Add(new ProcessMessageParameter { Name = "PTR233", Value = pTR233 });
                        error.Parameters.Add(new ProcessMessageParameter { Name = "PTR232", Value = pTR232 });
                        // A tuple with several wrong codes still yields just one error, since the
                        // whole rule is a single boolean.
                        errors.Add(error);
                    }
                }

            #endregion
        }

        /// <summary>
        /// Validates mail-recipient organisation-name tuples under rule 430304: each one must have
        /// name type exactly "MN" and currency exactly "C". Otherwise one error is added for that
        /// tuple.
        /// </summary>
        protected virtual void ValidateRPMailRecipient_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2021 report)
        {
            var duplicateDetectionSet = new HashSet<string>();
            #region Auto-generated code

            if (tupleCollection != null)
                foreach (var tuple in tupleCollection)
                {
                    // Same context filter as the other checks: tuples with no children, a null
                    // contexts sequence, or a first-child context that is not listed are skipped.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        continue;
                    }
                    var element_map = tuple.PopulatedChildElementsMap;
                    bool criteriaMet = true;

                    var pTR234Element = default(SBRElement);
                    string pTR234 = null;
                    // These keys use the OrganisationNameDetails element names, so a person-name
                    // tuple passed here would find none of them and fail the rule on nulls.
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.OrganisationalNameType.Code", out pTR234Element)) { if (!pTR234Element.IsNil) pTR234 = pTR234Element.Value; }

                    var pTR280Element = default(SBRElement);
                    string pTR280 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.Currency.Code", out pTR280Element)) { if (!pTR280Element.IsNil) pTR280 = pTR280Element.Value; }

                    var pTR305Element = default(SBRElement);
                    string pTR305 = null;
                    // The organisational name text is not part of the rule. Its element is read so
                    // it can anchor the error location.
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.OrganisationalName.Text", out pTR305Element)) { if (!pTR305Element.IsNil) pTR305 = pTR305Element.Value; }
                    bool isMatch;
                    {
                        // Worked cases: "MN"/"C" passes. "MN"/"P" fails on currency. "MN" with no
                        // currency fails because null != "C". "mn"/"C" fails because == compares
                        // case-sensitively.
                        isMatch = criteriaMet && (pTR234 != "MN" || pTR280 != "C");
                    }
                    if (isMatch)
                    {
                        // Location is anchored on the organisational name element if found.
                        // Otherwise it is the tuple location plus the expected element name.
                        var error = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.430304",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Organisation Name Type code must be 'MN' and Currency Code must be 'C'",
                            LongDescription = "The name of the non-individual partner to whom notices should be sent must have the Name Type code 'MN' (main) and Currency Code 'C' (current). Please contact your software vendor in order to rectify this error.",
                            Location = (pTR305Element == null ? DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.OrganisationalName.Text" /* derived location */ : DeriveSbrElementLocation(pTR305Element, false) /* derived location */),
                            Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.PTR.430304" } }
                        };
                        // Both tested codes go into the parameters, null when absent or nil.
                        error.Parameters.Add(new ProcessMessageParameter { Name = "PTR234", Value = pTR234 });
                        error.Parameters.Add(new ProcessMessageParameter { Name = "PTR280", Value = pTR280 });
                        // At most one error per tuple, added in the order the tuples are
                        // enumerated.
                        errors.Add(error);
                    }
                }

            #endregion
        }

        /// <summary>
        /// Applies the same context filter and builds each qualifying tuple's element map, but
        /// evaluates no rule, so errors is returned unchanged.
        /// </summary>
        protected virtual void ValidateRPOrganisationNameDetailsCollection2(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2021 report)
        {
            var duplicateDetectionSet = new HashSet<string>();
            #region Auto-generated code

            if (tupleCollection != null)
                foreach (var tuple in tupleCollection)
                {
                    // Tuples with no children, a null contexts sequence, or an unlisted
                    // first-child context are skipped here too.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        continue;
                    }
                    var element_map = tuple.PopulatedChildElementsMap;
                }

            #endregion
        }

        /// <summary>
        /// Validates business address tuples under rule 430306. Unlike the name checks, it fails
        /// only on one specific combination, usage "BUS" together with currency "P", rather than
        /// requiring a set of codes to be present.
        /// </summary>
        protected virtual void ValidateRPAddressDetailsCollection2(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2021 report)
        {
            var duplicateDetectionSet = new HashSet<string>();
            #region Auto-generated code

            if (tupleCollection != null)
                foreach (var tuple in tupleCollection)
                {
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        continue;
                    }
                    var element_map = tuple.PopulatedChildElementsMap;
                    bool criteriaMet = true;

                    var pTR185Element = default(SBRElement);
                    string pTR185 = null;
                    // Usage and currency are the only values the rule tests. The other address
                    // parts below are read with the same absent/nil handling.
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Usage.Code", out pTR185Element)) { if (!pTR185Element.IsNil) pTR185 = pTR185Element.Value; }

                    var pTR188Element = default(SBRElement);
                    string pTR188 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Currency.Code", out pTR188Element)) { if (!pTR188Element.IsNil) pTR188 = pTR188Element.Value; }

                    var pTR593Element = default(SBRElement);
                    bool? pTR593 = null;
                    // The indicator is converted with ToBoolean only when the element exists and
                    // is not nil. Otherwise it stays null, which is distinct from false.
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.OverseasAddress.Indicator", out pTR593Element)) { if (!pTR593Element.IsNil) pTR593 = ToBoolean(pTR593Element.Value); }

                    var pTR189Element = default(SBRElement);
                    string pTR189 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line1.Text", out pTR189Element)) { if (!pTR189Element.IsNil) pTR189 = pTR189Element.Value; }

                    var pTR190Element = default(SBRElement);
                    string pTR190 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line2.Text", out pTR190Element)) { if (!pTR190Element.IsNil) pTR190 = pTR190Element.Value; }

                    var pTR191Element = default(SBRElement);
                    string pTR191 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line3.Text", out pTR191Element)) { if (!pTR191Element.IsNil) pTR191 = pTR191Element.Value; }

                    var pTR192Element = default(SBRElement);
                    string pTR192 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line4.Text", out pTR192Element)) { if (!pTR192Element.IsNil) pTR192 = pTR192Element.Value; }

                    var pTR193Element = default(SBRElement);
                    string pTR193 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.LocalityName.Text", out pTR193Element)) { if (!pTR193Element.IsNil) pTR193 = pTR193Element.Value; }

                    var pTR194Element = default(SBRElement);
                    string pTR194 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Postcode.Text", out pTR194Element)) { if (!pTR194Element.IsNil) pTR194 = pTR194Element.Value; }

                    var pTR195Element = default(SBRElement);
                    string pTR195 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.StateOrTerritory.Code", out pTR195Element)) { if (!pTR195Element.IsNil) pTR195 = pTR195Element.Value; }

                    var pTR186Element = default(SBRElement);
                    string pTR186 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.CountryName.Text", out pTR186Element)) { if (!pTR186Element.IsNil) pTR186 = pTR186Element.Value; }

                    var pTR187Element = default(SBRElement);
                    string pTR187 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Country.Code", out pTR187Element)) { if (!pTR187Element.IsNil) pTR187 = pTR187Element.Value; }
                    bool isMatch;
                    {
                        // Worked cases: "BUS"/"P" fails. "BUS"/"C" passes. "RES"/"P" passes
                        // because the usage differs. "BUS" with no currency passes because null ==
                        // "P" is false. Missing codes are not reported by this rule.
                        isMatch = criteriaMet && (pTR185 == "BUS" && pTR188 == "P");
                    }
                    if (isMatch)
                    {
                        // Location goes to the Line1 element when found, else the tuple location
                        // plus "/tns:AddressDetails.Line1.Text".
                        var error = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.430306",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Business address Currency code must be 'C'",
                            LongDescription = "The Business address of main business must have Currency Code 'C' (current). Please contact your software vendor in order to rectify this error.",
                            Location = (pTR189Element == null ? DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Line1.Text" /* derived location */ : DeriveSbrElementLocation(pTR189Element, false) /* derived location */),
                            Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.430306" } }
                        };
                        // This error carries only the RuleIdentifier parameter; the offending code
                        // values are not attached.
                        errors.Add(error);
                    }
                }

            #endregion
        }

        /// <summary>
        /// Validates person-name tuples in statements of distribution under rule 430311. Each must
        /// have name type "LGL", currency "C" and usage "Contact", so the usage expected here
        /// differs from the mail-recipient check.
        /// </summary>
        protected virtual void ValidateRPStatementOfDistribution_PersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2021 report)
        {
            var duplicateDetectionSet = new HashSet<string>();
            #region Auto-generated code

            if (tupleCollection != null)
                foreach (var tuple in tupleCollection)
                {
                    // Same context filter: tuples without children, a null contexts sequence, or
                    // an unlisted first-child context are skipped before any value is read.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        continue;
                    }
                    var element_map = tuple.PopulatedChildElementsMap;
                    bool criteriaMet = true;

                    var pTR235Element = default(SBRElement);
                    string pTR235 = null;
                    // The element names match those in the mail-recipient person check. Only the
                    // tuple collection handed in decides which set of names is checked against
                    // which usage.
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.PersonNameType.Code", out pTR235Element)) { if (!pTR235Element.IsNil) pTR235 = pTR235Element.Value; }

                    var pTR267Element = default(SBRElement);
                    string pTR267 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.Currency.Code", out pTR267Element)) { if (!pTR267Element.IsNil) pTR267 = pTR267Element.Value; }

                    var pTR310Element = default(SBRElement);
                    string pTR310 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.Usage.Code", out pTR310Element)) { if (!pTR310Element.IsNil) pTR310 = pTR310Element.Value; }

                    var pTR307Element = default(SBRElement);
                    string pTR307 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.Title.Text", out pTR307Element)) { if (!pTR307Element.IsNil) pTR307 = pTR307Element.Value; }

                    var pTR306Element = default(SBRElement);
                    string pTR306 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.NameSuffix.Text", out pTR306Element)) { if (!pTR306Element.IsNil) pTR306 = pTR306Element.Value; }

                    var pTR250Element = default(SBRElement);
                    string pTR250 = null;
                    // The family-name element anchors the error location for this rule as well.
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.FamilyName.Text", out pTR250Element)) { if (!pTR250Element.IsNil) pTR250 = pTR250Element.Value; }

                    var pTR251Element = default(SBRElement);
                    string pTR251 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.GivenName.Text", out pTR251Element)) { if (!pTR251Element.IsNil) pTR251 = pTR251Element.Value; }

                    var pTR252Element = default(SBRElement);
                    string pTR252 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.OtherGivenName.Text", out pTR252Element)) { if (!pTR252Element.IsNil) pTR252 = pTR252Element.Value; }
                    bool isMatch;
                    {
                        // Worked cases: "LGL", "C", "Contact" passes. "LGL", "C", "MailRecipient"
                        // fails because the usage differs. "LGL", null, "Contact" fails because
                        // the inner test is false and its negation true. Comparisons are exact and
                        // case-sensitive.
                        isMatch = criteriaMet && (!(pTR235 == "LGL" && pTR267 == "C") || pTR310 != "Contact");
                    }
                    if (isMatch)
                    {
                        // Location is the family-name element if found, even when nil. Otherwise
                        // it is the tuple path with "/tns:PersonNameDetails.FamilyName.Text"
                        // appended.
                        var error = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.430311",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Individual name Type code, Currency code and Usage code must be present and correct",
                            LongDescription = "The Individual name of each person in each Statement of Distribution must have the Name Type code 'LGL' (legal), Currency Code 'C' (current) and Usage code 'Contact'. Please contact your software vendor in order to rectify this error.",
                            Location = (pTR250Element == null ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.FamilyName.Text" /* derived location */ : DeriveSbrElementLocation(pTR250Element, false) /* derived location */),
                            Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.PTR.430311" } }
                        };
                        // The name type, currency and usage values read above are attached, null
                        // where absent or nil.
                        error.Parameters.Add(new ProcessMessageParameter { Name = "PTR235", Value = pTR235 });
                        error.Parameters.Add(new ProcessMessageParameter { Name = "PTR267", Value = pTR267 });
                        error.Parameters.Add(new ProcessMessageParameter { Name = "PTR310", Value = pTR310 });
                        // One error per failing tuple, appended after any errors already in the
                        // list.
                        errors.Add(error);
                    }
                }

            #endregion
        }

        /// <summary>
        /// Validates statement-of-distribution address tuples under rule 431052. Usage must be
        /// "BUS" or "RES" and currency must be exactly "C".
        /// </summary>
        protected virtual void ValidateRPStatementOfDistribution_AddressDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2021 report)
        {
            var duplicateDetectionSet = new HashSet<string>();
            #region Auto-generated code

            if (tupleCollection != null)
                foreach (var tuple in tupleCollection)
                {
                    // Same context filter as the other checks: empty tuples, a null contexts
                    // sequence, or an unlisted first-child context are skipped.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        continue;
                    }
                    var element_map = tuple.PopulatedChildElementsMap;
                    bool criteriaMet = true;

                    var pTR290Element = default(SBRElement);
                    string pTR290 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Usage.Code", out pTR290Element)) { if (!pTR290Element.IsNil) pTR290 = pTR290Element.Value; }

                    var pTR295Element = default(SBRElement);
                    string pTR295 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Currency.Code", out pTR295Element)) { if (!pTR295Element.IsNil) pTR295 = pTR295Element.Value; }

                    var pTR594Element = default(SBRElement);
                    bool? pTR594 = null;
                    // As in the business address check, the indicator is converted only when
                    // present and not nil. Otherwise it remains null.
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.OverseasAddress.Indicator", out pTR594Element)) { if (!pTR594Element.IsNil) pTR594 = ToBoolean(pTR594Element.Value); }

                    var pTR281Element = default(SBRElement);
                    string pTR281 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line1.Text", out pTR281Element)) { if (!pTR281Element.IsNil) pTR281 = pTR281Element.Value; }

                    var pTR282Element = default(SBRElement);
                    string pTR282 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line2.Text", out pTR282Element)) { if (!pTR282Element.IsNil) pTR282 = pTR282Element.Value; }

                    var pTR283Element = default(SBRElement);
                    string pTR283 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line3.Text", out pTR283Element)) { if (!pTR283Element.IsNil) pTR283 = pTR283Element.Value; }

                    var pTR285Element = default(SBRElement);
                    string pTR285 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line4.Text", out pTR285Element)) { if (!pTR285Element.IsNil) pTR285 = pTR285Element.Value; }

                    var pTR286Element = default(SBRElement);
                    string pTR286 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.LocalityName.Text", out pTR286Element)) { if (!pTR286Element.IsNil) pTR286 = pTR286Element.Value; }

                    var pTR287Element = default(SBRElement);
                    string pTR287 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Postcode.Text", out pTR287Element)) { if (!pTR287Element.IsNil) pTR287 = pTR287Element.Value; }

                    var pTR288Element = default(SBRElement);
                    string pTR288 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.StateOrTerritory.Code", out pTR288Element)) { if (!pTR288Element.IsNil) pTR288 = pTR288Element.Value; }

                    var pTR658Element = default(SBRElement);
                    string pTR658 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.CountryName.Text", out pTR658Element)) { if (!pTR658Element.IsNil) pTR658 = pTR658Element.Value; }

                    var pTR657Element = default(SBRElement);
                    string pTR657 = null;
                    if (element_map.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Country.Code", out pTR657Element)) { if (!pTR657Element.IsNil) pTR657 = pTR657Element.Value; }
                    bool isMatch;
                    {
                        // The usage pattern is anchored at both ends, so "BUS" or "RES" match but
                        // "BUSINESS" does not. With IgnoreCase, "res" also satisfies usage, while
                        // currency stays a case-sensitive comparison. Worked cases: "RES"/"C"
                        // passes, "POS"/"C" fails on usage, "BUS"/"P" fails on currency.
                        isMatch = criteriaMet && (!IsMatch(pTR290, "^(BUS|RES)$", RegexOptions.IgnoreCase) || pTR295 != "C");
                    }
                    if (isMatch)
                    {
                        // No LongDescription is set for this rule, only the short description.
                        // Location uses Line1 if found, else the tuple path plus
                        // "/tns:AddressDetails.Line1.Text".
                        var error = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.PTR.431052",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Address usage code must be 'BUS' OR 'RES' and Currency Code must be 'C'",
                            Location = (pTR281Element == null ? DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Line1.Text" /* derived location */ : DeriveSbrElementLocation(pTR281Element, false) /* derived location */),
                            Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.PTR.431052" } }
                        };
                        // Only the RuleIdentifier parameter is attached; the usage and currency
                        // values are not.
                        errors.Add(error);
                    }
                }

            #endregion
        }
    }
}
