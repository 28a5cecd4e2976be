/*
 * Validates the trustee and transferee organisation names, the declaration, the declaration name,
 * the contact person name, the telephone and the email tuples of a FITR2021 report, one collection
 * per method. Each method walks its tuple collection and skips any tuple whose first child's
 * context is not among the given contexts. For the rest, it reads the wanted children by their
 * namespace-qualified names from PopulatedChildElementsMap, treating nil and absent children alike
 * as null, and tests one rule. A failing tuple adds one ProcessMessageDocument to the caller's
 * errors list. That message carries a RuleIdentifier parameter, the offending values as
 * FITR-numbered parameters, and a location from DeriveSbrElementLocation.
 */
using System;
using DocumentInterfaces;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFITR
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
	using Au.Gov.Sbr.Xbrl.Metadata;
    using DataContracts;

    public partial class FITR2021Consumer
	{
        /// <summary>
        /// Checks each trustee organisation name tuple in the given contexts. Every tuple that
        /// fails adds one error, CMN.PRIBEZA.GEN.438006, to errors. The report argument is not
        /// consulted here.
        /// </summary>
        protected virtual void ValidateRPTrustee_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FITR2021 report)
        {
            HashSet<string> processedTransfereeOrgIds = new HashSet<string>();
            // A null collection adds no errors. The errors list is only touched when a tuple
            // fails, so a null list goes unnoticed until then.
            if (tupleCollection != null)
            {
                // Tuples are checked in collection order, so their errors are appended to the list
                // in that same order.
                foreach (var tuple in tupleCollection)
                {
                    // Only the first child's context is tested, using Enumerable.Contains; the
                    // contexts of later children are not looked at. A null contexts skips every
                    // tuple, and a tuple with no children is skipped before its first child is
                    // read, so indexing [0] never sees an empty list.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        continue;
                    }

                    // Lookups below use the full "{namespace}LocalName" key. A child missing from
                    // this map leaves both its element variable and its value variable null.
                    IDictionary<string, SBRElement> tupleChilds = tuple.PopulatedChildElementsMap;
                    // This flag is set to true and never changed in this method, so the error test
                    // below turns only on the two codes.
                    bool claimsEarningsExists = true;
                    SBRElement childRP_OrganisationNameDetailsOrganisationalNameType = null;
                    string reportingPartyOrganisationalName = null;
                    SBRElement childRP_OrganisationNameDetailsCurrencyCode = null;
                    string reportingPartyOrganisationalNameCurrencycode = null;
                    SBRElement childRP_OrganisationNameDetailsOrganisationalName = null;
                    string childReportingPartyOrganisationalName = null;
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalNameType.Code", out childRP_OrganisationNameDetailsOrganisationalNameType))
                    {
                        // A child that is present but nil keeps its value null, just like an
                        // absent child, so both fail the comparisons below. The element itself is
                        // still kept, and it decides the message location.
                        if (!childRP_OrganisationNameDetailsOrganisationalNameType.IsNil)
                            reportingPartyOrganisationalName = childRP_OrganisationNameDetailsOrganisationalNameType.Value;
                    }
                    // The currency code is read the same way as the name type code. Its value is
                    // compared with "C" below.
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.Currency.Code", out childRP_OrganisationNameDetailsCurrencyCode))
                    {
                        if (!childRP_OrganisationNameDetailsCurrencyCode.IsNil)
                            reportingPartyOrganisationalNameCurrencycode = childRP_OrganisationNameDetailsCurrencyCode.Value;
                    }
                    // This text child is not part of the rule. It is looked up only so the message
                    // can point at it.
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalName.Text", out childRP_OrganisationNameDetailsOrganisationalName))
                    {
                        if (!childRP_OrganisationNameDetailsOrganisationalName.IsNil)
                            childReportingPartyOrganisationalName = childRP_OrganisationNameDetailsOrganisationalName.Value;
                    }

                    // The comparisons are ordinal and case-sensitive, and one wrong code is
                    // enough. Example: type "MN" with currency "P" gives false || true, so an
                    // error is added; type "mn" with currency "C" also fails.
                    bool errorCondition = claimsEarningsExists && (reportingPartyOrganisationalName != "MN" || reportingPartyOrganisationalNameCurrencycode != "C");
                    if (errorCondition)
                    {
                        // The location points at the organisation name text, not at the failing
                        // code. It uses that element's own location when the text child exists,
                        // even when nil. Otherwise it is the tuple location with
                        // "/tns:OrganisationNameDetails.OrganisationalName.Text" appended.
                        ProcessMessageDocument result = new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.GEN.438006",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Organisation Name Type Code must be \'MN\' and Organisation Name Currency Code must be \'C\'.",
                            Location = childRP_OrganisationNameDetailsOrganisationalName == null ? DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.OrganisationalName.Text" : DeriveSbrElementLocation(childRP_OrganisationNameDetailsOrganisationalName, false),
                            Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438006" } }
                        };
                        // Values are passed as read, so an absent or nil code becomes a parameter
                        // whose value is null.
                        result.Parameters.Add(new ProcessMessageParameter() { Name = "FITR152", Value = reportingPartyOrganisationalName });
                        result.Parameters.Add(new ProcessMessageParameter() { Name = "FITR194", Value = reportingPartyOrganisationalNameCurrencycode });
                        // At most one message is added per tuple, even when both codes are wrong.
                        errors.Add(result);
                    }
                }
            }
        }
        /// <summary>
        /// Applies the same rule 438006 as the trustee check, requiring name type "MN" and currency
        /// "C", to transferee organisation name tuples. The codes are reported as FITR170 and
        /// FITR196 instead of FITR152 and FITR194. The report argument is not read.
        /// </summary>
        protected virtual void ValidateRPTransferee_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FITR2021 report)
        {
            HashSet<string> processedTransfereeOrgIds = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    // Uses the same filter as the trustee check: tuples with no children, or whose
                    // first child's context is not in contexts, add nothing.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        continue;
                    }

                    IDictionary<string, SBRElement> tupleChilds = tuple.PopulatedChildElementsMap;
                    // Set to true here and not changed, so only the two code comparisons decide
                    // the error.
                    bool claimsEarningsExists = true;
                    SBRElement childRP_OrganisationNameDetailsOrganisationalNameType = null;
                    string reportingPartyOrganisationalName = null;
                    SBRElement childRP_OrganisationNameDetailsCurrencyCode = null;
                    string reportingPartyOrganisationalNameCurrencycode = null;
                    SBRElement childRP_OrganisationNameDetailsOrganisationalName = null;
                    string childReportingPartyOrganisationalName = null;
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalNameType.Code", out childRP_OrganisationNameDetailsOrganisationalNameType))
                    {
                        if (!childRP_OrganisationNameDetailsOrganisationalNameType.IsNil)
                            reportingPartyOrganisationalName = childRP_OrganisationNameDetailsOrganisationalNameType.Value;
                    }
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.Currency.Code", out childRP_OrganisationNameDetailsCurrencyCode))
                    {
                        if (!childRP_OrganisationNameDetailsCurrencyCode.IsNil)
                            reportingPartyOrganisationalNameCurrencycode = childRP_OrganisationNameDetailsCurrencyCode.Value;
                    }
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalName.Text", out childRP_OrganisationNameDetailsOrganisationalName))
                    {
                        if (!childRP_OrganisationNameDetailsOrganisationalName.IsNil)
                            childReportingPartyOrganisationalName = childRP_OrganisationNameDetailsOrganisationalName.Value;
                    }

                    // Example: type "MN" with no currency child makes the currency null, and null
                    // != "C" is true. The tuple fails and FITR196 is reported as null.
                    bool errorCondition = claimsEarningsExists && (reportingPartyOrganisationalName != "MN" || reportingPartyOrganisationalNameCurrencycode != "C");
                    if (errorCondition)
                    {
                        // The location falls back to the tuple path plus
                        // "/tns:OrganisationNameDetails.OrganisationalName.Text" when the name
                        // text child is missing.
                        ProcessMessageDocument result = new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.GEN.438006",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Organisation Name Type Code must be \'MN\' and Organisation Name Currency Code must be \'C\'.",
                            Location = childRP_OrganisationNameDetailsOrganisationalName == null ? DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.OrganisationalName.Text" : DeriveSbrElementLocation(childRP_OrganisationNameDetailsOrganisationalName, false),
                            Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438006" } }
                        };
                        // FITR170 carries the name type code and FITR196 carries the currency
                        // code, each as read or null.
                        result.Parameters.Add(new ProcessMessageParameter() { Name = "FITR170", Value = reportingPartyOrganisationalName });
                        result.Parameters.Add(new ProcessMessageParameter() { Name = "FITR196", Value = reportingPartyOrganisationalNameCurrencycode });
                        errors.Add(result);
                    }
                }
            }
        }

        /// <summary>
        /// Checks each declaration name tuple for rule 436279: the usage code must be exactly
        /// "DeclarationSignatory". Only the usage code decides the error. The report argument is
        /// not read.
        /// </summary>
        protected virtual void ValidateRPDeclaration_PersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FITR2021 report)
        {
            HashSet<string> processedTransfereeOrgIds = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    // Uses the same context filter as the methods above, so a null contexts adds
                    // no errors at all.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        continue;
                    }

                    IDictionary<string, SBRElement> tupleChilds = tuple.PopulatedChildElementsMap;
                    bool claimsEarningsExists = true;
                    SBRElement childRP_PersonUnstructuredNameUsageCode = null;
                    string claimsEarningsPersonUnstructuredNameUsageCode = null;
                    SBRElement childRP_PersonUnstructuredNameFullName = null;
                    string childClaimsEarningsPersonUnstructuredNameFullName = null;
                    // If the usage code is absent or nil, its value stays null, which fails the
                    // test below.
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonUnstructuredName.Usage.Code", out childRP_PersonUnstructuredNameUsageCode))
                    {
                        if (!childRP_PersonUnstructuredNameUsageCode.IsNil)
                            claimsEarningsPersonUnstructuredNameUsageCode = childRP_PersonUnstructuredNameUsageCode.Value;
                    }
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonUnstructuredName.FullName.Text", out childRP_PersonUnstructuredNameFullName))
                    {
                        if (!childRP_PersonUnstructuredNameFullName.IsNil)
                            childClaimsEarningsPersonUnstructuredNameFullName = childRP_PersonUnstructuredNameFullName.Value;
                    }

                    // The comparison is ordinal. Example: "declarationsignatory" in lower case
                    // fails, as does an empty string.
                    bool errorCondition = claimsEarningsExists && claimsEarningsPersonUnstructuredNameUsageCode != "DeclarationSignatory";
                    if (errorCondition)
                    {
                        // The location points at the usage code itself. When that child is
                        // missing, it falls back to the tuple path plus
                        // "/tns:PersonUnstructuredName.Usage.Code".
                        ProcessMessageDocument result = new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.GEN.436279",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Declaration name must have a usage code of \'DeclarationSignatory\'",
                            Location = childRP_PersonUnstructuredNameUsageCode == null ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonUnstructuredName.Usage.Code" : DeriveSbrElementLocation(childRP_PersonUnstructuredNameUsageCode, false),
                            Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.436279" } }
                        };
                        // Only the usage code is reported, as FITR166, besides the rule
                        // identifier.
                        result.Parameters.Add(new ProcessMessageParameter() { Name = "FITR166", Value = claimsEarningsPersonUnstructuredNameUsageCode });
                        errors.Add(result);
                    }
                }
            }
        }
        /// <summary>
        /// Checks declaration tuples for rule 438062. Unlike the other methods here, it reads the
        /// report: INTExists decides whether the rule applies at all. The report must therefore be
        /// non-null once any tuple passes the context filter.
        /// </summary>
        protected virtual void ValidateRPDeclarationCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FITR2021 report)
        {
            HashSet<string> processedTransfereeOrgIds = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        continue;
                    }

                    IDictionary<string, SBRElement> tupleChilds = tuple.PopulatedChildElementsMap;
                    SBRElement childRP_DeclarationStatementType = null;
                    string rpStatementType = null;
                    SBRElement childRP_DeclarationStatementAccepted = null;
                    bool? rpStatementAccepted = null;
                    SBRElement childRP_DeclarationStatement = null;
                    string rpStatement = null;
                    SBRElement childRP_DeclarationSignatureDate = null;
                    DateTime? rpSignatureDate = null;
                    SBRElement childRP_DeclarationSignatoryIdentifier = null;
                    string rpSignatoryIdentifier = null;
                    // The statement type is the only child that enters the rule. The other
                    // children are still read and converted, so a bad value in them can still
                    // raise an exception.
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.StatementType.Code", out childRP_DeclarationStatementType))
                    {
                        if (!childRP_DeclarationStatementType.IsNil)
                            rpStatementType = childRP_DeclarationStatementType.Value;
                    }
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.StatementAccepted.Indicator", out childRP_DeclarationStatementAccepted))
                    {
                        // ToBoolean turns the text into a nullable flag. It stays null when the
                        // indicator is absent or nil.
                        if (!childRP_DeclarationStatementAccepted.IsNil)
                            rpStatementAccepted = ToBoolean(childRP_DeclarationStatementAccepted.Value);
                    }
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.Statement.Text", out childRP_DeclarationStatement))
                    {
                        if (!childRP_DeclarationStatement.IsNil)
                            rpStatement = childRP_DeclarationStatement.Value;
                    }
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.Signature.Date", out childRP_DeclarationSignatureDate))
                    {
                        // DateTime.Parse runs for every non-nil date, using the current culture,
                        // and throws FormatException on text it cannot read. That exception leaves
                        // the method, so no later tuples are checked.
                        if (!childRP_DeclarationSignatureDate.IsNil)
                            rpSignatureDate = DateTime.Parse(childRP_DeclarationSignatureDate.Value);
                    }
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.SignatoryIdentifier.Text", out childRP_DeclarationSignatoryIdentifier))
                    {
                        if (!childRP_DeclarationSignatoryIdentifier.IsNil)
                            rpSignatoryIdentifier = childRP_DeclarationSignatoryIdentifier.Value;
                    }

                    // When INTExists is true, no tuple fails whatever its statement type. When it
                    // is false, only the exact text "TrueAndCorrect" passes. Absent, nil or
                    // "trueandcorrect" values all fail.
                    bool errorCondition = !report.INTExists && rpStatementType != "TrueAndCorrect";
                    if (errorCondition)
                    {
                        // This is the one message here with a LongDescription as well as a
                        // Description. Its location falls back to the tuple path plus
                        // "/tns:Declaration.StatementType.Code".
                        ProcessMessageDocument result = new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.GEN.438062",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Declaration statement type code is required.",
                            LongDescription = "If an Intermediary is not present, Reporting Party Declaration Statement Type Code must be supplied and must be \"TrueAndCorrect\".",
                            Location = childRP_DeclarationStatementType == null ? DeriveSbrElementLocation(tuple, true) + "/tns:Declaration.StatementType.Code" : DeriveSbrElementLocation(childRP_DeclarationStatementType, false),
                            Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438062" } }
                        };
                        // The statement type is reported as FITR161, null when absent or nil.
                        result.Parameters.Add(new ProcessMessageParameter() { Name = "FITR161", Value = rpStatementType });
                        errors.Add(result);
                    }
                }
            }
        }
        /// <summary>
        /// Checks each contact person name tuple for rule 432435. The name type must be "LGL", the
        /// currency "C" and the usage "Contact". Title, suffix and the name parts are read too, but
        /// only these three codes decide the error.
        /// </summary>
        protected virtual void ValidateRPPersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FITR2021 report)
        {
            HashSet<string> processedTransfereeOrgIds = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    // Uses the same context filter: tuples without children, or with a first-child
                    // context outside contexts, are skipped.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        continue;
                    }

                    IDictionary<string, SBRElement> tupleChilds = tuple.PopulatedChildElementsMap;
                    bool claimsEarningsExists = true;
                    SBRElement childRP_PersonNameDetailsPersonNameType = null;
                    string claimsEarningsPersonNameType = null;
                    SBRElement childRP_PersonNameDetailsCurrency = null;
                    string claimsEarningsPersonNameCurrencycode = null;
                    SBRElement childRP_PersonNameDetailsUsage = null;
                    string claimsEarningsPersonNameUsageCode = null;
                    SBRElement childRP_PersonNameDetailsTitle = null;
                    string childClaimsEarningsPersonNameTitleText = null;
                    SBRElement childRP_PersonNameDetailsNameSuffix = null;
                    string childClaimsEarningsPersonNameSuffixText = null;
                    SBRElement childRP_PersonNameDetailsFamilyName = null;
                    string childClaimsEarningsPersonNameFamilyName = null;
                    SBRElement childRP_PersonNameDetailsGivenName = null;
                    string childClaimsEarningsPersonNameGivenName = null;
                    SBRElement childRP_PersonNameDetailsOtherGivenName = null;
                    string childClaimsEarningsPersonNameOtherGivenName = null;
                    // Each lookup below uses the same fitr namespace key form. Absent or nil
                    // children leave their values null.
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.PersonNameType.Code", out childRP_PersonNameDetailsPersonNameType))
                    {
                        if (!childRP_PersonNameDetailsPersonNameType.IsNil)
                            claimsEarningsPersonNameType = childRP_PersonNameDetailsPersonNameType.Value;
                    }
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Currency.Code", out childRP_PersonNameDetailsCurrency))
                    {
                        if (!childRP_PersonNameDetailsCurrency.IsNil)
                            claimsEarningsPersonNameCurrencycode = childRP_PersonNameDetailsCurrency.Value;
                    }
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Usage.Code", out childRP_PersonNameDetailsUsage))
                    {
                        if (!childRP_PersonNameDetailsUsage.IsNil)
                            claimsEarningsPersonNameUsageCode = childRP_PersonNameDetailsUsage.Value;
                    }
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Title.Text", out childRP_PersonNameDetailsTitle))
                    {
                        if (!childRP_PersonNameDetailsTitle.IsNil)
                            childClaimsEarningsPersonNameTitleText = childRP_PersonNameDetailsTitle.Value;
                    }
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.NameSuffix.Text", out childRP_PersonNameDetailsNameSuffix))
                    {
                        if (!childRP_PersonNameDetailsNameSuffix.IsNil)
                            childClaimsEarningsPersonNameSuffixText = childRP_PersonNameDetailsNameSuffix.Value;
                    }
                    // The family name element is kept because the message location points at it,
                    // even though it is not part of the rule.
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.FamilyName.Text", out childRP_PersonNameDetailsFamilyName))
                    {
                        if (!childRP_PersonNameDetailsFamilyName.IsNil)
                            childClaimsEarningsPersonNameFamilyName = childRP_PersonNameDetailsFamilyName.Value;
                    }
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.GivenName.Text", out childRP_PersonNameDetailsGivenName))
                    {
                        if (!childRP_PersonNameDetailsGivenName.IsNil)
                            childClaimsEarningsPersonNameGivenName = childRP_PersonNameDetailsGivenName.Value;
                    }
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.OtherGivenName.Text", out childRP_PersonNameDetailsOtherGivenName))
                    {
                        if (!childRP_PersonNameDetailsOtherGivenName.IsNil)
                            childClaimsEarningsPersonNameOtherGivenName = childRP_PersonNameDetailsOtherGivenName.Value;
                    }

                    // All three codes must match exactly. Example: "LGL", "C", "Mailing" makes
                    // only the third test true, which still yields one error. All three codes are
                    // reported.
                    bool errorCondition = claimsEarningsExists && (claimsEarningsPersonNameType != "LGL" || claimsEarningsPersonNameCurrencycode != "C" || claimsEarningsPersonNameUsageCode != "Contact");
                    if (errorCondition)
                    {
                        // The location points at the family name, not at whichever code failed.
                        // When the family name child is missing, it falls back to the tuple path
                        // plus "/tns:PersonNameDetails.FamilyName.Text".
                        ProcessMessageDocument result = new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.GEN.432435",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Individual name Type code, Currency code and Usage code must be present and correct",
                            LongDescription = "Each person name must have the Name Type code \'LGL\' (legal), Currency Code \'C\' (current) and Usage code \'Contact\'. Please contact your software vendor in order to rectify this error",
                            Location = childRP_PersonNameDetailsFamilyName == null ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.FamilyName.Text" : DeriveSbrElementLocation(childRP_PersonNameDetailsFamilyName, false),
                            Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.432435" } }
                        };
                        // FITR138, FITR139 and FITR140 carry the type, currency and usage codes in
                        // that order, each as read or null.
                        result.Parameters.Add(new ProcessMessageParameter() { Name = "FITR138", Value = claimsEarningsPersonNameType });
                        result.Parameters.Add(new ProcessMessageParameter() { Name = "FITR139", Value = claimsEarningsPersonNameCurrencycode });
                        result.Parameters.Add(new ProcessMessageParameter() { Name = "FITR140", Value = claimsEarningsPersonNameUsageCode });
                        errors.Add(result);
                    }
                }
            }
        }
        /// <summary>
        /// Checks each telephone tuple for rule 500131: usage code "03" and service line code "01"
        /// or "02". The area code and number are read, but only the two codes decide the error.
        /// </summary>
        protected virtual void ValidateRPElectronicContactTelephoneCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FITR2021 report)
        {
            HashSet<string> processedTransfereeOrgIds = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    // Uses the same context filter as the other methods. A tuple with no children
                    // adds no error.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        continue;
                    }
                    IDictionary<string, SBRElement> tupleChilds = tuple.PopulatedChildElementsMap;
                    bool claimsEarningsExists = true;
                    SBRElement childRP_ElectronicContactTelephoneUsageCode = null;
                    string claimsEarningsElectronicContactTelephoneUsageCode = null;
                    SBRElement childRP_ElectronicContactTelephoneServiceLineCode = null;
                    string claimsEarningsElectronicContactTelephoneServicelineCode = null;
                    SBRElement childRP_ElectronicContactTelephoneArea = null;
                    string claimsEarningsElectronicContactTelephoneAreaCode = null;
                    SBRElement childRP_ElectronicContactTelephoneMinimalNumber = null;
                    string claimsEarningsElectronicContactTelephoneMinimalNumberCode = null;
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Usage.Code", out childRP_ElectronicContactTelephoneUsageCode))
                    {
                        if (!childRP_ElectronicContactTelephoneUsageCode.IsNil)
                            claimsEarningsElectronicContactTelephoneUsageCode = childRP_ElectronicContactTelephoneUsageCode.Value;
                    }
                    // The service line code is matched with a pattern below rather than compared
                    // as plain text.
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.ServiceLine.Code", out childRP_ElectronicContactTelephoneServiceLineCode))
                    {
                        if (!childRP_ElectronicContactTelephoneServiceLineCode.IsNil)
                            claimsEarningsElectronicContactTelephoneServicelineCode = childRP_ElectronicContactTelephoneServiceLineCode.Value;
                    }
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Area.Code", out childRP_ElectronicContactTelephoneArea))
                    {
                        if (!childRP_ElectronicContactTelephoneArea.IsNil)
                            claimsEarningsElectronicContactTelephoneAreaCode = childRP_ElectronicContactTelephoneArea.Value;
                    }
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Minimal.Number", out childRP_ElectronicContactTelephoneMinimalNumber))
                    {
                        if (!childRP_ElectronicContactTelephoneMinimalNumber.IsNil)
                            claimsEarningsElectronicContactTelephoneMinimalNumberCode = childRP_ElectronicContactTelephoneMinimalNumber.Value;
                    }

                    // The pattern ^(01|02)$ accepts only the exact text "01" or "02". So "1", "03"
                    // or "01 " fail, and IgnoreCase has no effect on digits. The usage code is
                    // compared ordinally, so "3" fails where "03" passes.
                    bool errorCondition = claimsEarningsExists && ((claimsEarningsElectronicContactTelephoneUsageCode != "03" || !IsMatch(claimsEarningsElectronicContactTelephoneServicelineCode, @"^(01|02)$", RegexOptions.IgnoreCase)));
                    if (errorCondition)
                    {
                        // The location points at the minimal number child. When that child is
                        // missing, it falls back to the tuple path plus
                        // "/tns:ElectronicContact.Telephone.Minimal.Number".
                        ProcessMessageDocument result = new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.GEN.500131",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Telephone must include usage code \'03\' and service line code \'01\' or \'02\'.",
                            Location = childRP_ElectronicContactTelephoneMinimalNumber == null ? DeriveSbrElementLocation(tuple, true) + "/tns:ElectronicContact.Telephone.Minimal.Number" : DeriveSbrElementLocation(childRP_ElectronicContactTelephoneMinimalNumber, false),
                            Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.500131" } }
                        };
                        // FITR141 carries the usage code and FITR142 the service line code, each
                        // as read or null.
                        result.Parameters.Add(new ProcessMessageParameter() { Name = "FITR141", Value = claimsEarningsElectronicContactTelephoneUsageCode });
                        result.Parameters.Add(new ProcessMessageParameter() { Name = "FITR142", Value = claimsEarningsElectronicContactTelephoneServicelineCode });
                        errors.Add(result);
                    }
                }
            }
        }
        /// <summary>
        /// Checks each email tuple for rule 500140: it needs a non-blank address and usage code
        /// "03". The report argument is not read.
        /// </summary>
        protected virtual void ValidateRPElectronicContactElectronicMailCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FITR2021 report)
        {
            HashSet<string> processedTransfereeOrgIds = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    // Uses the same context filter as the other methods. A null contexts means no
                    // email tuple is checked.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        continue;
                    }

                    IDictionary<string, SBRElement> tupleChilds = tuple.PopulatedChildElementsMap;
                    bool claimsEarningsExists = true;
                    SBRElement childRP_ElectronicContactElectronicMailAddress = null;
                    string claimsEarningsElectronicContactEmailAddress = null;
                    SBRElement childRP_ElectronicContactElectronicMailUsageCode = null;
                    string claimsEarningsElectronicContactEmailUsageCode = null;
                    // The address value feeds the blank test below, and it is also reported as a
                    // parameter.
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.ElectronicMail.Address.Text", out childRP_ElectronicContactElectronicMailAddress))
                    {
                        if (!childRP_ElectronicContactElectronicMailAddress.IsNil)
                            claimsEarningsElectronicContactEmailAddress = childRP_ElectronicContactElectronicMailAddress.Value;
                    }
                    if (tupleChilds.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.ElectronicMail.Usage.Code", out childRP_ElectronicContactElectronicMailUsageCode))
                    {
                        if (!childRP_ElectronicContactElectronicMailUsageCode.IsNil)
                            claimsEarningsElectronicContactEmailUsageCode = childRP_ElectronicContactElectronicMailUsageCode.Value;
                    }

                    // IsNullOrWhiteSpace treats an absent, nil, empty or all-space address the
                    // same. So an address of "   " fails even when the usage code is "03". The
                    // usage code must be exactly "03".
                    bool errorCondition = claimsEarningsExists && (string.IsNullOrWhiteSpace(claimsEarningsElectronicContactEmailAddress) || claimsEarningsElectronicContactEmailUsageCode != "03");
                    if (errorCondition)
                    {
                        // The location points at the usage code. When that child is missing, it
                        // falls back to the tuple path plus
                        // "/tns:ElectronicContact.ElectronicMail.Usage.Code".
                        ProcessMessageDocument result = new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.GEN.500140",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Email address must include an address and a usage code \'03\'.",
                            Location = childRP_ElectronicContactElectronicMailUsageCode == null ? DeriveSbrElementLocation(tuple, true) + "/tns:ElectronicContact.ElectronicMail.Usage.Code" : DeriveSbrElementLocation(childRP_ElectronicContactElectronicMailUsageCode, false),
                            Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.500140" } }
                        };
                        // The address is reported as read, so an all-space address appears
                        // unchanged in FITR109. The usage code goes to FITR158.
                        result.Parameters.Add(new ProcessMessageParameter() { Name = "FITR109", Value = claimsEarningsElectronicContactEmailAddress });
                        result.Parameters.Add(new ProcessMessageParameter() { Name = "FITR158", Value = claimsEarningsElectronicContactEmailUsageCode });
                        errors.Add(result);
                    }
                }
            }
        }

	    /// <summary>
	    /// The pattern \s* matches any run of whitespace, including empty runs, so replacing its
	    /// matches with "" removes every whitespace character. As a static field, it is built once
	    /// and shared by every instance of the class.
	    /// </summary>
	    private static System.Text.RegularExpressions.Regex StripWhitespace = new System.Text.RegularExpressions.Regex(@"\s*");
	}
}
