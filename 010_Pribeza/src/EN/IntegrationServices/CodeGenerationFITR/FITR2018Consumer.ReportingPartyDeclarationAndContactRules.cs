/*
 * Runs the reporting-party declaration, name and contact checks for a FITR2018 instance. Each
 * check receives a collection of tuple elements and a set of contexts. It skips tuples whose first
 * child is outside those contexts, then reads the tuple's child facts by qualified name, treating
 * a nil or absent fact as null. It compares those values with fixed codes and appends one
 * ProcessMessageDocument per failing tuple to the caller's error list. The checks share no state
 * besides that list, so the caller may run them in any order and may call them repeatedly against
 * the same list. Each error carries a RuleIdentifier parameter followed by the offending values,
 * which may be null.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationFITR
{
	#region Using Directives
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Web;
    using System.Text.RegularExpressions;
    using Au.Gov.Sbr.Xbrl;
	using Au.Gov.Sbr.Xbrl.Metadata;

	using DataContracts;
    #endregion


	/// <summary>
	/// <b>Consume class for FITR2018.</b>
	/// </summary>
	public partial class FITR2018Consumer : DataContracts.IBusinessRuleEngine<DataContracts.ProcessMessageDocument>
	{
    


        /// <summary>
        /// Checks every organisation-name tuple in scope and reports each one whose name type code
        /// is not exactly "MN" or whose currency code is not exactly "C". The tuple collection is
        /// read once, and results are only appended to errors, never removed or replaced.
        /// </summary>
        protected virtual void ValidateRPTransferee_OrganisationNameDetailsCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FITR2018 report)
        {
			System.Collections.Generic.HashSet<string> contextIds = new System.Collections.Generic.HashSet<string>();
            // A null tuple collection produces no errors and no exception; the method simply
            // returns.
            if (tupleCollection != null)
            {
                foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tupleElement in tupleCollection)
                {
                    // Tuples with no children are skipped because their context cannot be known.
                    // Only the first child's context is tested, so all children are taken to share
                    // it. When contexts is null, no tuple qualifies and nothing is validated.
                    if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count() > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                    {
                        // retrieve child elements
                        System.Collections.Generic.IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleElementChildren = tupleElement.PopulatedChildElementsMap;

                        // contexts are not empty, validation would be required 
                        bool isReportAvailable = true;

                        // build an element dictionary
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement nameTypeCodeElement = null;
                        // Each value stays null unless its element is present in the
                        // populated-children map and not nil. A missing code therefore fails the
                        // literal comparison below in the same way as a wrong code.
                        string nameTypeCode = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement currencyCodeElement = null;
                        string currencyCode = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement organisationalNameElement = null;
                        string organisationalName = null;

                        // get nameTypeCode
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalNameType.Code", out nameTypeCodeElement) && nameTypeCodeElement.IsNil == false)
                        {
                            // The raw text is kept unchanged, with no trimming or case folding, so
                            // surrounding spaces or lower case make the value differ from the
                            // expected code.
                            nameTypeCode = nameTypeCodeElement.Value;
                        }

                        // get currencyCode
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.Currency.Code", out currencyCodeElement) && currencyCodeElement.IsNil == false)
                        {
                            currencyCode = currencyCodeElement.Value;
                        }

                        // get organisationalName
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalName.Text", out organisationalNameElement) && organisationalNameElement.IsNil == false)
                        {
                            organisationalName = organisationalNameElement.Value;
                        }

                        // The != test is ordinal and case-sensitive. For example, "MN" with "C"
                        // passes; "MN" with "P" fails; "mn" with "C" fails; a missing type code
                        // (null) fails. A single error is raised per tuple even when both codes
                        // are wrong. The location points at the name text element, or at its
                        // expected path under the tuple when that element is absent.
                        if (isReportAvailable && ((nameTypeCode != "MN") || (currencyCode != "C")))
                        {
                            // Parameterise the error message for first inner rule 
                            DataContracts.ProcessMessageDocument error = new DataContracts.ProcessMessageDocument()
                            {
                                Code = "CMN.PRIBEZA.GEN.438006"
                                , Severity = DataContracts.ProcessMessageSeverity.Error
                                , Description = "Organisation Name Type Code must be 'MN' and Organisation Name Currency Code must be 'C'."
                                , Location = organisationalNameElement == null ? DeriveSbrElementLocation(tupleElement, true) + "/tns:OrganisationNameDetails.OrganisationalName.Text" : DeriveSbrElementLocation(organisationalNameElement, false)
                                , Parameters = new DataContracts.ProcessMessageParameters()
                                    {
                                        new DataContracts.ProcessMessageParameter{Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.438006"}                                    }
                            };

                            // EXTENSION: Add the offending element to the message parameter
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "FITR170", Value = nameTypeCode });

                            // EXTENSION: Add the offending element to the message parameter
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "FITR196", Value = currencyCode });

                            // add error message document to the list
                            errors.Add(error);
                        }
                    }
                }
            }
        }

    #region private methods

    #endregion
        /// <summary>
        /// Checks every unstructured person-name tuple in scope and reports each one whose usage
        /// code is not exactly "DeclarationSignatory". One error is produced per failing tuple.
        /// </summary>
        protected virtual void ValidateRPDeclaration_PersonUnstructuredNameCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FITR2018 report)
        {
			System.Collections.Generic.HashSet<string> contextIds = new System.Collections.Generic.HashSet<string>();
            // A null collection means nothing to check; the error list is left as it was.
            if (tupleCollection != null)
            {
                foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tupleElement in tupleCollection)
                {
                    // Same scoping as the other checks: the tuple needs at least one child, and
                    // its first child's context must be among the supplied contexts.
                    if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count() > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                    {
                        // retrieve child elements
                        System.Collections.Generic.IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleElementChildren = tupleElement.PopulatedChildElementsMap;

                        // contexts are not empty, validation would be required 
                        bool isReportAvailable = true;

                        // build an element dictionary
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement usageCodeElement = null;
                        // Stays null when the usage element is absent or nil, which fails the rule
                        // below.
                        string usageCode = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement fullNameElement = null;
                        string fullName = null;

                        // get usageCode
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonUnstructuredName.Usage.Code", out usageCodeElement) && usageCodeElement.IsNil == false)
                        {
                            // Compared as given; "declarationsignatory" in lower case does not
                            // pass the later test.
                            usageCode = usageCodeElement.Value;
                        }

                        // get fullName
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonUnstructuredName.FullName.Text", out fullNameElement) && fullNameElement.IsNil == false)
                        {
                            fullName = fullNameElement.Value;
                        }

                        // Example: usage code "DeclarationSignatory" passes; "Contact" fails and
                        // the error's extra parameter carries "Contact"; an absent usage code
                        // fails with a null parameter value. The location falls back to the tuple
                        // path plus the usage code element name when the element itself is
                        // missing.
                        if (isReportAvailable && (usageCode != "DeclarationSignatory"))
                        {
                            // Parameterise the error message for first inner rule 
                            DataContracts.ProcessMessageDocument error = new DataContracts.ProcessMessageDocument()
                            {
                                Code = "CMN.PRIBEZA.GEN.436279"
                                , Severity = DataContracts.ProcessMessageSeverity.Error
                                , Description = "Declaration name must have a usage code of 'DeclarationSignatory'"
                                , Location = usageCodeElement == null ? DeriveSbrElementLocation(tupleElement, true) + "/tns:PersonUnstructuredName.Usage.Code" : DeriveSbrElementLocation(usageCodeElement, false)
                                , Parameters = new DataContracts.ProcessMessageParameters()
                                    {
                                        new DataContracts.ProcessMessageParameter{Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.436279"}                                    }
                            };

                            // EXTENSION: Add the offending element to the message parameter
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "FITR166", Value = usageCode });

                            // add error message document to the list
                            errors.Add(error);
                        }
                    }
                }
            }
        }

    #region private methods

    #endregion
        /// <summary>
        /// Checks declaration tuples in scope. When the report's INTExists flag is false, it
        /// reports each tuple whose statement type code is not exactly "TrueAndCorrect". Several
        /// declaration child facts are read, but only the statement type code decides the error.
        /// </summary>
        protected virtual void ValidateRPDeclarationCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FITR2018 report)
        {
			System.Collections.Generic.HashSet<string> contextIds = new System.Collections.Generic.HashSet<string>();
            // A null collection yields no errors.
            if (tupleCollection != null)
            {
                foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tupleElement in tupleCollection)
                {
                    // The tuple is in scope only when it has children and its first child's
                    // context is one of the supplied contexts.
                    if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count() > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                    {
                        // retrieve child elements
                        System.Collections.Generic.IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleElementChildren = tupleElement.PopulatedChildElementsMap;

                        // build an element dictionary
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement statementTypeCodeElement = null;
                        // Null means absent or nil; with no INTExists, null fails the rule just as
                        // a wrong code does.
                        string statementTypeCode = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement statementAcceptedElement = null;
                        // Nullable so that an absent or nil indicator stays distinct from an
                        // explicit false.
                        bool? statementAccepted = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement statementTextElement = null;
                        string statementText = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement signatureDateElement = null;
                        string signatureDate = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement signatoryIdentifierElement = null;
                        string signatoryIdentifier = null;

                        // get statementTypeCode
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.StatementType.Code", out statementTypeCodeElement) && statementTypeCodeElement.IsNil == false)
                        {
                            statementTypeCode = statementTypeCodeElement.Value;
                        }

                        // get statementAccepted
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.StatementAccepted.Indicator", out statementAcceptedElement) && statementAcceptedElement.IsNil == false)
                        {
                            // The conversion is done by ToBoolean, and only when the indicator
                            // element is present and not nil.
                            statementAccepted = ToBoolean(statementAcceptedElement.Value);
                        }

                        // get statementText
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.Statement.Text", out statementTextElement) && statementTextElement.IsNil == false)
                        {
                            statementText = statementTextElement.Value;
                        }

                        // get signatureDate
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.Signature.Date", out signatureDateElement) && signatureDateElement.IsNil == false)
                        {
						    // DateTime.Parse throws FormatException on text it cannot read as a
						    // date. That exception leaves this method before the rule below is
						    // evaluated, so errors already added for earlier tuples stay in the
						    // list.
						    DateTime.Parse(signatureDateElement.Value);
                        }

                        // get signatoryIdentifier
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.SignatoryIdentifier.Text", out signatoryIdentifierElement) && signatoryIdentifierElement.IsNil == false)
                        {
                            // Kept only when the element exists and is not nil.
                            signatoryIdentifier = signatoryIdentifierElement.Value;
                        }

                        // INTExists gates the whole rule: when it is true, no declaration error is
                        // raised whatever the code holds. Example: INTExists false with code
                        // "TrueAndCorrect" passes; INTExists false with code absent fails, adding
                        // a null parameter value; INTExists true with code "Other" passes.
                        if (!report.INTExists && (statementTypeCode != "TrueAndCorrect"))
                        {
                            // Parameterise the error message for first inner rule 
                            DataContracts.ProcessMessageDocument error = new DataContracts.ProcessMessageDocument()
                            {
                                Code = "CMN.PRIBEZA.GEN.438062"
                                , Severity = DataContracts.ProcessMessageSeverity.Error
                                , Description = "Declaration statement type code is required."
                                , LongDescription = "If an Intermediary is not present, Reporting Party Declaration Statement Type Code must be supplied and must be \"TrueAndCorrect\"."
                                , Location = statementTypeCodeElement == null ? DeriveSbrElementLocation(tupleElement, true) + "/tns:Declaration.StatementType.Code" : DeriveSbrElementLocation(statementTypeCodeElement, false)
                                , Parameters = new DataContracts.ProcessMessageParameters()
                                    {
                                        new DataContracts.ProcessMessageParameter{Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.438062"}                                    }
                            };

                            // EXTENSION: Add the offending element to the message parameter
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "FITR161", Value = statementTypeCode });

                            // add error message document to the list
                            errors.Add(error);
                        }
                    }
                }
            }
        }

    #region private methods

    #endregion
        /// <summary>
        /// Checks person-name tuples in scope and reports each one where any of the name type code,
        /// currency code or usage code differs from "LGL", "C" or "Contact" respectively. The
        /// title, suffix and given-name facts are read, but they play no part in the test.
        /// </summary>
        protected virtual void ValidateRPPersonNameDetailsCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FITR2018 report)
        {
			System.Collections.Generic.HashSet<string> contextIds = new System.Collections.Generic.HashSet<string>();
            // A null collection ends the method with no errors added.
            if (tupleCollection != null)
            {
                foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tupleElement in tupleCollection)
                {
                    // Same scoping: the tuple needs children, and its first child's context must
                    // be in contexts.
                    if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count() > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                    {
                        // retrieve child elements
                        System.Collections.Generic.IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleElementChildren = tupleElement.PopulatedChildElementsMap;

                        // contexts are not empty, validation would be required 
                        bool isReportAvailable = true;

                        // build an element dictionary
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement nameTypeCodeElement = null;
                        // All three code variables start as null, so any code missing from the
                        // tuple counts as wrong.
                        string nameTypeCode = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement currencyCodeElement = null;
                        string currencyCode = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement usageCodeElement = null;
                        string usageCode = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement titleElement = null;
                        string title = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement nameSuffixElement = null;
                        string nameSuffix = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement familyNameElement = null;
                        // Besides its value, the family-name element is used below as the error
                        // location.
                        string familyName = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement givenNameElement = null;
                        string givenName = null;

                        // get nameTypeCode
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.PersonNameType.Code", out nameTypeCodeElement) && nameTypeCodeElement.IsNil == false)
                        {
                            nameTypeCode = nameTypeCodeElement.Value;
                        }

                        // get currencyCode
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Currency.Code", out currencyCodeElement) && currencyCodeElement.IsNil == false)
                        {
                            currencyCode = currencyCodeElement.Value;
                        }

                        // get usageCode
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Usage.Code", out usageCodeElement) && usageCodeElement.IsNil == false)
                        {
                            usageCode = usageCodeElement.Value;
                        }

                        // get title
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Title.Text", out titleElement) && titleElement.IsNil == false)
                        {
                            title = titleElement.Value;
                        }

                        // get nameSuffix
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.NameSuffix.Text", out nameSuffixElement) && nameSuffixElement.IsNil == false)
                        {
                            nameSuffix = nameSuffixElement.Value;
                        }

                        // get familyName
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.FamilyName.Text", out familyNameElement) && familyNameElement.IsNil == false)
                        {
                            familyName = familyNameElement.Value;
                        }

                        // get givenName
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.GivenName.Text", out givenNameElement) && givenNameElement.IsNil == false)
                        {
                            givenName = givenNameElement.Value;
                        }

                        // get otherGivenName
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.OtherGivenName.Text", out var otherGivenNameElement) && otherGivenNameElement.IsNil == false)
                        {
                            _ = otherGivenNameElement.Value;
                        }

                        // One error covers all three codes. Example: "LGL", "C", "Contact" passes;
                        // "LGL", "C", "Business" fails, and the three parameters carry "LGL", "C",
                        // "Business". The location is the family name element, or the expected
                        // family-name path under the tuple when that element is absent, even if
                        // the faulty code is elsewhere.
                        if (isReportAvailable && ((nameTypeCode != "LGL") || (currencyCode != "C") || (usageCode != "Contact")))
                        {
                            // Parameterise the error message for first inner rule 
                            DataContracts.ProcessMessageDocument error = new DataContracts.ProcessMessageDocument()
                            {
                                Code = "CMN.PRIBEZA.GEN.432435"
                                , Severity = DataContracts.ProcessMessageSeverity.Error
                                , Description = "Individual name Type code, Currency code and Usage code must be present and correct"
                                , LongDescription = "Each person name must have the Name Type code 'LGL' (legal), Currency Code 'C' (current) and Usage code 'Contact'. Please contact your software vendor in order to rectify this error"
                                , Location = familyNameElement == null ? DeriveSbrElementLocation(tupleElement, true) + "/tns:PersonNameDetails.FamilyName.Text" : DeriveSbrElementLocation(familyNameElement, false)
                                , Parameters = new DataContracts.ProcessMessageParameters()
                                    {
                                        new DataContracts.ProcessMessageParameter{Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.432435"}                                    }
                            };

                            // EXTENSION: Add the offending element to the message parameter
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "FITR138", Value = nameTypeCode });

                            // EXTENSION: Add the offending element to the message parameter
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "FITR139", Value = currencyCode });

                            // EXTENSION: Add the offending element to the message parameter
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "FITR140", Value = usageCode });

                            // add error message document to the list
                            errors.Add(error);
                        }
                    }
                }
            }
        }

    #region private methods

    #endregion
        /// <summary>
        /// Checks telephone tuples in scope and reports each one whose usage code is not exactly
        /// "03" or whose service line code is not exactly "01" or "02". Area code and number are
        /// read, but only the number element is used as the error location.
        /// </summary>
        protected virtual void ValidateRPElectronicContactTelephoneCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FITR2018 report)
        {
			System.Collections.Generic.HashSet<string> contextIds = new System.Collections.Generic.HashSet<string>();
            // A null collection yields nothing.
            if (tupleCollection != null)
            {
                foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tupleElement in tupleCollection)
                {
                    // The tuple needs children, and its first child's context must be among the
                    // supplied contexts.
                    if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count() > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                    {
                        // retrieve child elements
                        System.Collections.Generic.IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleElementChildren = tupleElement.PopulatedChildElementsMap;

                        // contexts are not empty, validation would be required 
                        bool isReportAvailable = true;

                        // build an element dictionary
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement usageCodeElement = null;
                        // Null unless the usage element is present and not nil; null fails the
                        // "03" comparison.
                        string usageCode = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement serviceLineCodeElement = null;
                        // Passed to IsMatch as is, which may be null when the element is absent.
                        string serviceLineCode = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement areaCodeElement = null;
                        string areaCode = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement minimalNumberElement = null;
                        string minimalNumber = null;

                        // get usageCode
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Usage.Code", out usageCodeElement) && usageCodeElement.IsNil == false)
                        {
                            usageCode = usageCodeElement.Value;
                        }

                        // get serviceLineCode
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.ServiceLine.Code", out serviceLineCodeElement) && serviceLineCodeElement.IsNil == false)
                        {
                            serviceLineCode = serviceLineCodeElement.Value;
                        }

                        // get areaCode
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Area.Code", out areaCodeElement) && areaCodeElement.IsNil == false)
                        {
                            areaCode = areaCodeElement.Value;
                        }

                        // get minimalNumber
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Minimal.Number", out minimalNumberElement) && minimalNumberElement.IsNil == false)
                        {
                            minimalNumber = minimalNumberElement.Value;
                        }

                        // The usage code is compared ordinally; the service line is matched
                        // against an anchored pattern, so it must be the whole value. Example:
                        // usage "03" with line "02" passes; usage "03" with line "03" fails; usage
                        // "3" with line "01" fails, because "3" is not "03". IgnoreCase has no
                        // effect on these digit-only patterns.
                        if (isReportAvailable && ((usageCode != "03") || (!IsMatch(serviceLineCode, "^(01|02)$", RegexOptions.IgnoreCase))))
                        {
                            // Parameterise the error message for first inner rule 
                            DataContracts.ProcessMessageDocument error = new DataContracts.ProcessMessageDocument()
                            {
                                Code = "CMN.PRIBEZA.GEN.500131"
                                , Severity = DataContracts.ProcessMessageSeverity.Error
                                , Description = "Telephone must include usage code '03' and service line code '01' or '02'."
                                , Location = minimalNumberElement == null ? DeriveSbrElementLocation(tupleElement, true) + "/tns:ElectronicContact.Telephone.Minimal.Number" : DeriveSbrElementLocation(minimalNumberElement, false)
                                , Parameters = new DataContracts.ProcessMessageParameters()
                                    {
                                        new DataContracts.ProcessMessageParameter{Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.500131"}                                    }
                            };

                            // EXTENSION: Add the offending element to the message parameter
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "FITR141", Value = usageCode });

                            // EXTENSION: Add the offending element to the message parameter
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "FITR142", Value = serviceLineCode });

                            // add error message document to the list
                            errors.Add(error);
                        }
                    }
                }
            }
        }

    #region private methods

    #endregion
        /// <summary>
        /// Checks e-mail tuples in scope and reports each one with a missing or blank address, or a
        /// usage code other than exactly "03".
        /// </summary>
        protected virtual void ValidateRPElectronicContactElectronicMailCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FITR2018 report)
        {
			System.Collections.Generic.HashSet<string> contextIds = new System.Collections.Generic.HashSet<string>();
            // A null collection leaves the error list untouched.
            if (tupleCollection != null)
            {
                foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tupleElement in tupleCollection)
                {
                    // The tuple needs children, and its first child's context must be in contexts.
                    if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count() > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                    {
                        // retrieve child elements
                        System.Collections.Generic.IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleElementChildren = tupleElement.PopulatedChildElementsMap;

                        // contexts are not empty, validation would be required 
                        bool isReportAvailable = true;

                        // build an element dictionary
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement emailAddressElement = null;
                        // Null when the address element is absent or nil; the blank-address test
                        // below treats null and whitespace the same way.
                        string emailAddress = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement usageCodeElement = null;
                        string usageCode = null;

                        // get emailAddress
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.ElectronicMail.Address.Text", out emailAddressElement) && emailAddressElement.IsNil == false)
                        {
                            emailAddress = emailAddressElement.Value;
                        }

                        // get usageCode
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.ElectronicMail.Usage.Code", out usageCodeElement) && usageCodeElement.IsNil == false)
                        {
                            usageCode = usageCodeElement.Value;
                        }

                        // IsNullOrWhiteSpace fails an absent, empty or all-space address. Example:
                        // address "a@b" with usage "03" passes; address "   " with usage "03"
                        // fails; address "a@b" with no usage code fails. The location points at
                        // the usage code element or its expected path under the tuple, even when
                        // only the address is at fault.
                        if (isReportAvailable && (string.IsNullOrWhiteSpace(emailAddress) || (usageCode != "03")))
                        {
                            // Parameterise the error message for first inner rule 
                            DataContracts.ProcessMessageDocument error = new DataContracts.ProcessMessageDocument()
                            {
                                Code = "CMN.PRIBEZA.GEN.500140"
                                , Severity = DataContracts.ProcessMessageSeverity.Error
                                , Description = "Email address must include an address and a usage code '03'."
                                , Location = usageCodeElement == null ? DeriveSbrElementLocation(tupleElement, true) + "/tns:ElectronicContact.ElectronicMail.Usage.Code" : DeriveSbrElementLocation(usageCodeElement, false)
                                , Parameters = new DataContracts.ProcessMessageParameters()
                                    {
                                        new DataContracts.ProcessMessageParameter{Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.500140"}                                    }
                            };

                            // EXTENSION: Add the offending element to the message parameter
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "FITR109", Value = emailAddress });

                            // EXTENSION: Add the offending element to the message parameter
                            error.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "FITR158", Value = usageCode });

                            // add error message document to the list
                            errors.Add(error);
                        }
                    }
                }
            }
        }

    #region private methods

    #endregion

        #region Regular Expressions
    /// <summary>
    /// This static pattern is shared by all instances. Because \s* can match zero characters, it
    /// matches at every position. Replacing its matches with an empty string therefore removes all
    /// whitespace and leaves other characters as they were.
    /// </summary>
    private static Regex StripWhitespace = new Regex(@"\s*");
    #endregion Regular Expressions
    }
}
