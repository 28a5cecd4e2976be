/*
 * Validation rules for tuple collections of an FTER2018 report. Every method walks one tuple
 * collection and skips tuples whose first child lies outside the given contexts. For the remaining
 * tuples it reads child values by namespace-qualified element name from the tuple's
 * populated-child map and appends ProcessMessageDocument errors to the shared errors list. The
 * address and organisation-name checks test a pair of codes on every tuple and can report once per
 * tuple, with the read values attached as parameters. The count checks read a total from the
 * report and use a per-call HashSet so that each rule is reported at most once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Au.Gov.Sbr.Xbrl.Metadata;



namespace Pribeza.EN.IntegrationServices.CodeGenerationFTER
{
    public partial class FTER2018Consumer
    {
        /// <summary>
        /// Requires the trustee postal address tuple to carry Usage Code "POS" and Currency Code
        /// "C", and adds one error for each qualifying tuple that does not. For example, Usage
        /// "POS" with Currency "R" fails because the second comparison is true, and a tuple missing
        /// both elements fails with null values in both FTER parameters.
        /// </summary>
        protected virtual void ValidateRPTrustee_AddressDetailsCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FTER2018  report) 
        { 
            // A null collection adds no errors, and a null contexts sequence skips every tuple
            // below, so in both cases nothing is reported.
            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    // Only the first child's context decides whether the tuple is in scope, and an
                    // empty tuple is skipped before that child is read, so indexing at zero cannot
                    // fail here.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                        continue;

                    // Lookups below go through this map by fully qualified element name rather
                    // than scanning ChildElements.
                    var ___childElementsDictionary = tuple.PopulatedChildElementsMap;

                    SBRElement usageElement;
                    string fter128 = null;
                    // A missing element and a nil element both leave the value null, and null
                    // never equals "POS", so either case counts as a failure of the rule.
                    if (___childElementsDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Usage.Code", out usageElement) && !usageElement.IsNil)
                        fter128 = usageElement.Value;

                    SBRElement currencyElement;
                    string fter127 = null;
                    if (___childElementsDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Currency.Code", out currencyElement) && !currencyElement.IsNil)
                        fter127 = currencyElement.Value;

                    SBRElement overseasElement;
                    if (___childElementsDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.OverseasAddress.Indicator", out overseasElement) && !overseasElement.IsNil)
                        ToBoolean(overseasElement.Value);

                    SBRElement line1Element;
                    // This element is looked up without an IsNil check, so a present but nil Line1
                    // still supplies the error location.
                    ___childElementsDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line1.Text", out line1Element);

                    // The comparison is ordinal and case-sensitive, so "pos" or "c" fails, and the
                    // rule is broken when either code differs.
                    if (fter128 != "POS" || fter127 != "C")
                    {
                        // When Line1 is absent, the location falls back to the tuple's derived
                        // path with the Line1 element name appended, so the error still points at
                        // where the address line is expected.
                        var document = new DataContracts.ProcessMessageDocument()
                            {Code = "CMN.PRIBEZA.FTER.408075", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Trustee postal address Usage Code must be 'POS' and Currency Code must be 'C'.", LongDescription = "Trustee postal address Usage Code must be 'POS' (Postal address) and Currency Code must be 'C' (Current address).",
                            Location = line1Element == null ? (DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Line1.Text") : DeriveSbrElementLocation(line1Element, false), Parameters = new DataContracts.ProcessMessageParameters() {new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408075"}}};
                        // The raw values are attached, including null when an element was missing
                        // or nil, so the message shows what was actually submitted.
                        document.Parameters.Add(new DataContracts.ProcessMessageParameter {Name = "FTER128", Value = fter128});
                        document.Parameters.Add(new DataContracts.ProcessMessageParameter {Name = "FTER127", Value = fter127});
                        errors.Add(document);
                    }
                }
            }
        }
        /// <summary>
        /// Reports rule 408091 when the report counts more than one substituted accounting period.
        /// The count comes from the report, not from the tuple, so the loop only decides whether
        /// and where it is reported: it fires on the first tuple in scope, and if no tuple passes
        /// the context filter nothing is reported even when the count exceeds one.
        /// </summary>
        protected virtual void ValidateRPPeriodDetailsCollection1(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FTER2018  report) 
        { 
            // Local to one call, so the once-only limit applies per invocation and does not carry
            // over between calls.
            var ___processedRules = new HashSet < string  >();
            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                        continue;

                    var ___childElementsDictionary = tuple.PopulatedChildElementsMap;

                    SBRElement startDateElement;
                    // DateTime.Parse throws a FormatException for a start or end value it cannot
                    // parse, which aborts this method before the count rule is checked for that
                    // tuple.
                    if (___childElementsDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Period.Start.Date", out startDateElement) && !startDateElement.IsNil)
                        DateTime.Parse(startDateElement.Value);

                    SBRElement endDateElement;
                    if (___childElementsDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Period.End.Date", out endDateElement) && !endDateElement.IsNil)
                        DateTime.Parse(endDateElement.Value);

                    // Worked case: a count of 2 with three tuples in scope gives one error,
                    // located at the first tuple's Period.Start.Date path, because the rule
                    // identifier is recorded before the later tuples are checked.
                    if (!___processedRules.Contains(@"VR.PRIBEZA.FTER.408091") && report.PeriodDetailsCollection_SubstitutedAccountingPeriod_RPCount > 1)
                    {
                        ___processedRules.Add(@"VR.PRIBEZA.FTER.408091");
                        errors.Add(new DataContracts.ProcessMessageDocument()
                            {Code = "CMN.PRIBEZA.FTER.408091", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Number of separate Substituted Accounting Periods must not exceed 1", Location = DeriveSbrElementLocation(tuple, false) + "/tns:Period.Start.Date", Parameters = new DataContracts.ProcessMessageParameters() {new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408091"}}});
                    }
                }
            }
        }
        /// <summary>
        /// Reports rule 408089 once when the report's count of specified-individual legal contact
        /// names is anything other than exactly one, so both 0 and 2 fail. The error needs at least
        /// one tuple in scope to attach to, so an empty or fully filtered collection produces no
        /// error here even when that count is 0.
        /// </summary>
        protected virtual void ValidateRPSpecifiedIndividual_PersonNameDetailsCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FTER2018  report) 
        { 
            var ___processedRules = new HashSet < string  >();
            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                        continue;

                    // The condition never looks at the tuple's contents, so only the first
                    // in-scope tuple can report this rule, and its FamilyName path gives the
                    // location.
                    if (!___processedRules.Contains(@"VR.PRIBEZA.FTER.408089") && report.SpecifiedIndividual_PersonNameDetailsCollection_LGL_Contact_C_RPCount != 1)
                    {
                        ___processedRules.Add(@"VR.PRIBEZA.FTER.408089");
                        errors.Add(new DataContracts.ProcessMessageDocument()
                            {Code = "CMN.PRIBEZA.FTER.408089", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "A name for the Specified Individual must be present (one only)", LongDescription = "A name for the Specified Individual must be present (one only)", Location = DeriveSbrElementLocation(tuple, false) + "/tns:PersonNameDetails.FamilyName.Text", Parameters = new DataContracts.ProcessMessageParameters() {new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408089"}}});
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as the trustee check, but the specified individual's address must be
        /// residential: Usage Code "RES" with Currency Code "C". Each qualifying tuple that breaks
        /// this adds its own error carrying FTER139 and FTER140.
        /// </summary>
        protected virtual void ValidateRPSpecifiedIndividual_AddressDetailsCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FTER2018  report) 
        { 
            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                        continue;

                    var ___childElementsDictionary = tuple.PopulatedChildElementsMap;

                    SBRElement usageElement;
                    string fter139 = null;
                    // A missing or nil Usage Code leaves null, which fails the "RES" comparison
                    // below.
                    if (___childElementsDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Usage.Code", out usageElement) && !usageElement.IsNil)
                        fter139 = usageElement.Value;

                    SBRElement currencyElement;
                    string fter140 = null;
                    if (___childElementsDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Currency.Code", out currencyElement) && !currencyElement.IsNil)
                        fter140 = currencyElement.Value;

                    SBRElement overseasElement;
                    if (___childElementsDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.OverseasAddress.Indicator", out overseasElement) && !overseasElement.IsNil)
                        ToBoolean(overseasElement.Value);

                    SBRElement line1Element;
                    // The lookup result is used only to choose the error location, not in the rule
                    // itself.
                    ___childElementsDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line1.Text", out line1Element);

                    // A postal address submitted here ("POS" with "C") fails, because the usage
                    // code must be "RES".
                    if (fter139 != "RES" || fter140 != "C")
                    {
                        var document = new DataContracts.ProcessMessageDocument()
                            {Code = "CMN.PRIBEZA.FTER.408108", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Specified Individual Address Usage Code must be 'RES' and Currency Code must be 'C'", LongDescription = "Specified Individual Address Usage Code must be 'RES' (Residential Address) and Currency Code must be 'C' (Current address).",
                            Location = line1Element == null ? (DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Line1.Text") : DeriveSbrElementLocation(line1Element, false), Parameters = new DataContracts.ProcessMessageParameters() {new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408108"}}};
                        document.Parameters.Add(new DataContracts.ProcessMessageParameter {Name = "FTER139", Value = fter139});
                        document.Parameters.Add(new DataContracts.ProcessMessageParameter {Name = "FTER140", Value = fter140});
                        errors.Add(document);
                    }
                }
            }
        }
        /// <summary>
        /// Requires each in-scope interposed entity name tuple to have Name Type Code "MN" and
        /// Currency Code "C". The location is the OrganisationalName element when present,
        /// otherwise the tuple path with that element name appended.
        /// </summary>
        protected virtual void ValidateRPInterposedEntity_OrganisationNameDetailsCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FTER2018  report) 
        { 
            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                        continue;

                    var ___childElementsDictionary = tuple.PopulatedChildElementsMap;

                    SBRElement nameTypeElement;
                    string fter151 = null;
                    // Absent and nil name-type codes both become null and so fail the "MN" test
                    // below.
                    if (___childElementsDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.OrganisationalNameType.Code", out nameTypeElement) && !nameTypeElement.IsNil)
                        fter151 = nameTypeElement.Value;

                    SBRElement currencyElement;
                    string fter152 = null;
                    if (___childElementsDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.Currency.Code", out currencyElement) && !currencyElement.IsNil)
                        fter152 = currencyElement.Value;

                    SBRElement nameElement;
                    // Looked up without an IsNil check, like Line1 in the address checks, so a nil
                    // name element still gives the location.
                    ___childElementsDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.OrganisationalName.Text", out nameElement);

                    // Example: a tuple with Name Type "MTR" and Currency "C" fails on the first
                    // comparison and reports FTER151 = "MTR" and FTER152 = "C".
                    if (fter151 != "MN" || fter152 != "C")
                    {
                        var document = new DataContracts.ProcessMessageDocument()
                            {Code = "CMN.PRIBEZA.FTER.408120", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Interposed Entity Name Type Code must be 'MN' and Currency Code must be 'C'", LongDescription = "Interposed Entity Name Type Code must be 'MN' (Main Name) and Currency Code must be 'C' (Current name).",
                            Location = nameElement == null ? (DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.OrganisationalName.Text") : DeriveSbrElementLocation(nameElement, false), Parameters = new DataContracts.ProcessMessageParameters() {new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408120"}}};
                        document.Parameters.Add(new DataContracts.ProcessMessageParameter {Name = "FTER151", Value = fter151});
                        document.Parameters.Add(new DataContracts.ProcessMessageParameter {Name = "FTER152", Value = fter152});
                        errors.Add(document);
                    }
                }
            }
        }
        /// <summary>
        /// Interposed entity counterpart of the trustee address rule. It applies the same "POS" and
        /// "C" requirement and error-location fallback, but reports rule 408123 with parameters
        /// FTER147 and FTER155.
        /// </summary>
        protected virtual void ValidateRPInterposedEntity_AddressDetailsCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FTER2018  report) 
        { 
            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                        continue;

                    var ___childElementsDictionary = tuple.PopulatedChildElementsMap;

                    SBRElement usageElement;
                    string fter147 = null;
                    if (___childElementsDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Usage.Code", out usageElement) && !usageElement.IsNil)
                        fter147 = usageElement.Value;

                    SBRElement currencyElement;
                    string fter155 = null;
                    if (___childElementsDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Currency.Code", out currencyElement) && !currencyElement.IsNil)
                        fter155 = currencyElement.Value;

                    SBRElement overseasElement;
                    if (___childElementsDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.OverseasAddress.Indicator", out overseasElement) && !overseasElement.IsNil)
                        ToBoolean(overseasElement.Value);

                    SBRElement line1Element;
                    ___childElementsDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}AddressDetails.Line1.Text", out line1Element);

                    // Each failing tuple is reported separately, so two in-scope addresses with
                    // wrong codes produce two errors.
                    if (fter147 != "POS" || fter155 != "C")
                    {
                        var document = new DataContracts.ProcessMessageDocument()
                            {Code = "CMN.PRIBEZA.FTER.408123", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Interposed Entity address Usage Code must be 'POS' and Currency Code must be 'C'", LongDescription = "Interposed Entity address Usage Code must be 'POS' (Postal address) and Currency Code must be 'C' (Current address).",
                            Location = line1Element == null ? (DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Line1.Text") : DeriveSbrElementLocation(line1Element, false), Parameters = new DataContracts.ProcessMessageParameters() {new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408123"}}};
                        // The usage value is reported as FTER147 and the currency value as
                        // FTER155, which is the order they were read above.
                        document.Parameters.Add(new DataContracts.ProcessMessageParameter {Name = "FTER147", Value = fter147});
                        document.Parameters.Add(new DataContracts.ProcessMessageParameter {Name = "FTER155", Value = fter155});
                        errors.Add(document);
                    }
                }
            }
        }
    }

}
