using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Collections;
using System.Xml.Schema;
using System.Text.RegularExpressions;

namespace Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR {
    /// <summary>
    /// For internal PRIBEZA use only.
    /// </summary>
    public partial class SMSFAR2020Consumer {
        #region Tuples

        /// <summary>
        /// Validates the tuple collection RPOrganisationNameDetails.
        /// </summary>
        /// <param name="errors">The list of process messages to which new errors should be appended.</param>
        /// <param name="tupleCollection">The SBR element collection (tuple collection) containing the facts used in validation.</param>
        /// <param name="contexts">The list of SBR contexts relevant to the validation.</param>
        /// <param name="report">The report.</param>
        protected virtual void ValidateRPOrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2020 report) {
            // This method takes each tuple in the collection, keeps those in the given contexts,
            // and appends no errors.
            var valueNotReportedProcessedAMap = new HashSet<string>(); // Concept names that have been processed at least once due to value not reported but with a non-nil fact.
            if (tupleCollection != null) {
                foreach (var tuple in tupleCollection)
                {
                    // Unscalable way of getting default context
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        var populatedChildElementsMap = tuple.PopulatedChildElementsMap; // Important for efficiency to ensure this map is only retrieved once
                    }
                }
            }
        }

        /// <summary>
        /// Validates the tuple collection RPAddressDetails.
        /// </summary>
        /// <param name="errors">The list of process messages to which new errors should be appended.</param>
        /// <param name="tupleCollection">The SBR element collection (tuple collection) containing the facts used in validation.</param>
        /// <param name="contexts">The list of SBR contexts relevant to the validation.</param>
        /// <param name="report">The report.</param>
        protected virtual void ValidateRPAddressDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2020 report) {
            // Like the organisation name method above, this reads each tuple's children for the
            // given contexts and appends no errors.
            var valueNotReportedProcessedAMap = new HashSet<string>(); // Concept names that have been processed at least once due to value not reported but with a non-nil fact.
            if (tupleCollection != null) {
                foreach (var tuple in tupleCollection)
                {
                    // Unscalable way of getting default context
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        var populatedChildElementsMap = tuple.PopulatedChildElementsMap; // Important for efficiency to ensure this map is only retrieved once
                    }
                }
            }
        }

        /// <summary>
        /// Validates the tuple collection RPMemberInformation_PersonNameDetails.
        /// </summary>
        /// <param name="errors">The list of process messages to which new errors should be appended.</param>
        /// <param name="tupleCollection">The SBR element collection (tuple collection) containing the facts used in validation.</param>
        /// <param name="contexts">The list of SBR contexts relevant to the validation.</param>
        /// <param name="report">The report.</param>
        protected virtual void ValidateRPMemberInformation_PersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2020 report) {
            var valueNotReportedProcessedAMap = new HashSet<string>(); // Concept names that have been processed at least once due to value not reported but with a non-nil fact.
            if (tupleCollection != null) {
                // Each member name tuple is checked on its own, so one bad tuple does not stop the
                // others being checked.
                foreach (var tuple in tupleCollection)
                {
                    // Unscalable way of getting default context
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        var populatedChildElementsMap = tuple.PopulatedChildElementsMap; // Important for efficiency to ensure this map is only retrieved once
                        
                        SBRElement personNameTypeCode;
                        var nameTypeValid = true;
                        string nameType = null;
                        // A nil fact is treated the same as an absent one: the value stays null.
                        // That null is what the rule below compares.
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.PersonNameType.Code", out personNameTypeCode) && !personNameTypeCode.IsNil) {
                            nameType = personNameTypeCode.Value; // Not null per condition above
                        }
                        SBRElement currencyCode;
                        var currencyValid = true;
                        string currency = null;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Currency.Code", out currencyCode) && !currencyCode.IsNil) {
                            currency = currencyCode.Value; // Not null per condition above
                        }
                        SBRElement usageCode;
                        var usageValid = true;
                        string usage = null;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Usage.Code", out usageCode) && !usageCode.IsNil) {
                            usage = usageCode.Value; // Not null per condition above
                        }
                        SBRElement title;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Title.Text", out title) && !title.IsNil) {
                            var titleText = title.Value; // Not null per condition above
                        }
                        SBRElement nameSuffix;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.NameSuffix.Text", out nameSuffix) && !nameSuffix.IsNil) {
                            var nameSuffixText = nameSuffix.Value; // Not null per condition above
                        }
                        SBRElement familyName;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.FamilyName.Text", out familyName) && !familyName.IsNil) {
                            var familyNameText = familyName.Value; // Not null per condition above
                        }
                        SBRElement givenName;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.GivenName.Text", out givenName) && !givenName.IsNil) {
                            var givenNameText = givenName.Value; // Not null per condition above
                        }
                        SBRElement otherGivenName;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.OtherGivenName.Text", out otherGivenName) && !otherGivenName.IsNil) {
                            var otherGivenNameText = otherGivenName.Value; // Not null per condition above
                        }

                        // The && terms bind tighter than ||, so this reads as three separate
                        // tests, and any one of them failing raises the error. A code that is
                        // absent or nil stays null. Null never equals the literal, so a missing
                        // code counts as wrong. The comparison is ordinal and case-sensitive:
                        // "lgl" or "identifier" fail.
                        if (nameTypeValid && nameType != "LGL" || currencyValid && currency != "C" || usageValid && usage != "Identifier") {
                            var error = new ProcessMessageDocument {Code = "CMN.PRIBEZA.SMSFAR.436297", Severity = ProcessMessageSeverity.Error, Description = "Member name Type code, Currency code and Usage code must be present and correct", LongDescription = "Each member name must have the Name Type code 'LGL' (legal) , Currency Code 'C' (current) and Usage code 'Identifier'. Please contact your software vendor in order to rectify this error"};
                            // When the family name is absent, the location is built from the
                            // tuple's absolute path plus the expected child name. The error then
                            // still points where the value belongs. When present, the element's
                            // own location is used.
                            error.Location = familyName == null
                        ? DeriveSbrElementLocation(tuple, addOccurrenceIndex: true) + "/tns:PersonNameDetails.FamilyName.Text"
                        : DeriveSbrElementLocation(familyName, addOccurrenceIndex: false);
                            // The rule identifier is always the first parameter, and the offending
                            // values follow it. Each value is added even when null, so the message
                            // shows which codes were missing.
                            error.Parameters = new ProcessMessageParameters {new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.SMSFAR.436297"}};
                            
                            
                                // There is one error per tuple, however many of the three codes
                                // are wrong, and all three values are reported either way.
                                error.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR251", Value = nameType});
                            
                                error.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR259", Value = currency});
                            
                                error.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR255", Value = usage});
                            errors.Add(error);
                        }
                        // else is happy
                    }
                }
            }
        }

        /// <summary>
        /// Validates the tuple collection RPDeclaration_PersonUnstructuredName.
        /// </summary>
        /// <param name="errors">The list of process messages to which new errors should be appended.</param>
        /// <param name="tupleCollection">The SBR element collection (tuple collection) containing the facts used in validation.</param>
        /// <param name="contexts">The list of SBR contexts relevant to the validation.</param>
        /// <param name="report">The report.</param>
        protected virtual void ValidateRPDeclaration_PersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2020 report) {
            var valueNotReportedProcessedAMap = new HashSet<string>(); // Concept names that have been processed at least once due to value not reported but with a non-nil fact.
            if (tupleCollection != null) {
                foreach (var tuple in tupleCollection)
                {
                    // Unscalable way of getting default context
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        // The map is taken once per tuple, and every lookup below reads from it.
                        var populatedChildElementsMap = tuple.PopulatedChildElementsMap; // Important for efficiency to ensure this map is only retrieved once
                        
                        SBRElement usageCode;
                        var usageValid = true;
                        string usage = null;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonUnstructuredName.Usage.Code", out usageCode) && !usageCode.IsNil) {
                            usage = usageCode.Value; // Not null per condition above
                        }
                        SBRElement fullName;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonUnstructuredName.FullName.Text", out fullName) && !fullName.IsNil) {
                            var fullNameText = fullName.Value; // Not null per condition above
                        }

                        // A missing or nil usage code is null and fails this test. Only the exact,
                        // case-sensitive "DeclarationSignatory" passes. The full name is read but
                        // plays no part in the rule.
                        if (usageValid && usage != "DeclarationSignatory") {
                            var error = new ProcessMessageDocument {Code = "CMN.PRIBEZA.GEN.436279", Severity = ProcessMessageSeverity.Error, Description = "Declaration name must have a usage code of 'DeclarationSignatory'"};
                            // The location falls back to the expected usage code path under the
                            // tuple, so the error is still placed when the code is missing.
                            error.Location = usageCode == null
                        ? DeriveSbrElementLocation(tuple, addOccurrenceIndex: true) + "/tns:PersonUnstructuredName.Usage.Code"
                        : DeriveSbrElementLocation(usageCode, addOccurrenceIndex: false);
                            error.Parameters = new ProcessMessageParameters {new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.436279"}};
                            
                            
                                // The usage value is reported as read, or null when the code is
                                // absent.
                                error.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR277", Value = usage});
                            errors.Add(error);
                        }
                        // else is happy
                    }
                }
            }
        }

        /// <summary>
        /// Validates the tuple collection RPDeclaration.
        /// </summary>
        /// <param name="errors">The list of process messages to which new errors should be appended.</param>
        /// <param name="tupleCollection">The SBR element collection (tuple collection) containing the facts used in validation.</param>
        /// <param name="contexts">The list of SBR contexts relevant to the validation.</param>
        /// <param name="report">The report.</param>
        protected virtual void ValidateRPDeclarationCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2020 report) {
            var valueNotReportedProcessedAMap = new HashSet<string>(); // Concept names that have been processed at least once due to value not reported but with a non-nil fact.
            if (tupleCollection != null) {
                // Each declaration tuple is checked in turn. Only the statement type code decides
                // the outcome.
                foreach (var tuple in tupleCollection)
                {
                    // Unscalable way of getting default context
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        var populatedChildElementsMap = tuple.PopulatedChildElementsMap; // Important for efficiency to ensure this map is only retrieved once
                        
                        SBRElement statementTypeCode;
                        string statementType = null;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}Declaration.StatementType.Code", out statementTypeCode) && !statementTypeCode.IsNil) {
                            statementType = statementTypeCode.Value; // Not null per condition above
                        }
                        SBRElement statementAccepted;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}Declaration.StatementAccepted.Indicator", out statementAccepted) && !statementAccepted.IsNil) {
                            var statementAcceptedValue = ToBoolean(statementAccepted.Value); // Not null per condition above
                        }
                        SBRElement declarationStatement;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}Declaration.Statement.Text", out declarationStatement) && !declarationStatement.IsNil) {
                            var declarationStatementText = declarationStatement.Value; // Not null per condition above
                        }
                        SBRElement signatureDate;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}Declaration.Signature.Date", out signatureDate) && !signatureDate.IsNil) {
                            // DateTime.Parse throws FormatException on text it cannot read. That
                            // exception leaves this method, and later tuples in the collection are
                            // not checked.
                            var signatureDateValue = DateTime.Parse(signatureDate.Value); // Not null per condition above
                        }
                        SBRElement signatoryIdentifier;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}Declaration.SignatoryIdentifier.Text", out signatoryIdentifier) && !signatoryIdentifier.IsNil) {
                            var signatoryIdentifierText = signatoryIdentifier.Value; // Not null per condition above
                        }

                        // The rule applies only when the report has no intermediary. With one
                        // present, any statement type, including none, passes. A missing or nil
                        // code leaves statementType null, and null differs from "TrueAndCorrect",
                        // so an absent code fails just as a wrong one does.
                        if (!(report.INTExists) && statementType != "TrueAndCorrect") {
                            var error = new ProcessMessageDocument {Code = "CMN.PRIBEZA.GEN.438062", Severity = ProcessMessageSeverity.Error, Description = "Declaration statement type code is required.", LongDescription = "If an Intermediary is not present, Reporting Party Declaration Statement Type Code must be supplied and must be \"TrueAndCorrect\"."};
                            error.Location = statementTypeCode == null
                        ? DeriveSbrElementLocation(tuple, addOccurrenceIndex: true) + "/tns:Declaration.StatementType.Code"
                        : DeriveSbrElementLocation(statementTypeCode, addOccurrenceIndex: false);
                            error.Parameters = new ProcessMessageParameters {new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438062"}};
                            
                            
                                // The statement type is reported even when null, so an absent code
                                // shows as empty in the message.
                                error.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR267", Value = statementType});
                            errors.Add(error);
                        }
                        // else is happy
                    }
                }
            }
        }

        /// <summary>
        /// Validates the tuple collection RPTrusteeOrDirector_PersonNameDetails.
        /// </summary>
        /// <param name="errors">The list of process messages to which new errors should be appended.</param>
        /// <param name="tupleCollection">The SBR element collection (tuple collection) containing the facts used in validation.</param>
        /// <param name="contexts">The list of SBR contexts relevant to the validation.</param>
        /// <param name="report">The report.</param>
        protected virtual void ValidateRPTrusteeOrDirector_PersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2020 report) {
            var valueNotReportedProcessedAMap = new HashSet<string>(); // Concept names that have been processed at least once due to value not reported but with a non-nil fact.
            if (tupleCollection != null) {
                // Each trustee or director name tuple is checked independently, and errors are
                // appended to the shared list in tuple order.
                foreach (var tuple in tupleCollection)
                {
                    // Unscalable way of getting default context
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        var populatedChildElementsMap = tuple.PopulatedChildElementsMap; // Important for efficiency to ensure this map is only retrieved once
                        
                        SBRElement personNameTypeCode;
                        var nameTypeValid = true;
                        string nameType = null;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.PersonNameType.Code", out personNameTypeCode) && !personNameTypeCode.IsNil) {
                            nameType = personNameTypeCode.Value; // Not null per condition above
                        }
                        SBRElement currencyCode;
                        var currencyValid = true;
                        string currency = null;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Currency.Code", out currencyCode) && !currencyCode.IsNil) {
                            currency = currencyCode.Value; // Not null per condition above
                        }
                        SBRElement usageCode;
                        var usageValid = true;
                        string usage = null;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Usage.Code", out usageCode) && !usageCode.IsNil) {
                            usage = usageCode.Value; // Not null per condition above
                        }
                        SBRElement title;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Title.Text", out title) && !title.IsNil) {
                            var titleText = title.Value; // Not null per condition above
                        }
                        SBRElement nameSuffix;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.NameSuffix.Text", out nameSuffix) && !nameSuffix.IsNil) {
                            var nameSuffixText = nameSuffix.Value; // Not null per condition above
                        }
                        SBRElement familyName;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.FamilyName.Text", out familyName) && !familyName.IsNil) {
                            var familyNameText = familyName.Value; // Not null per condition above
                        }
                        SBRElement givenName;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.GivenName.Text", out givenName) && !givenName.IsNil) {
                            var givenNameText = givenName.Value; // Not null per condition above
                        }
                        SBRElement otherGivenName;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.OtherGivenName.Text", out otherGivenName) && !otherGivenName.IsNil) {
                            var otherGivenNameText = otherGivenName.Value; // Not null per condition above
                        }

                        // This has the same shape as the member name check, but the usage code
                        // must be "Contact" rather than "Identifier". A missing or nil code is
                        // null and therefore fails. The comparisons are ordinal and
                        // case-sensitive.
                        if (nameTypeValid && nameType != "LGL" || currencyValid && currency != "C" || usageValid && usage != "Contact") {
                            var error = new ProcessMessageDocument {Code = "CMN.PRIBEZA.SMSFAR.436296", Severity = ProcessMessageSeverity.Error, Description = "Individual name Type code, Currency code and Usage code must be present and correct", LongDescription = "Each person name must have the Name Type code 'LGL' (legal) , Currency Code 'C' (current) and Usage code 'Contact'. Please contact your software vendor in order to rectify this error"};
                            // The location falls back to the expected family name path under the
                            // tuple when no family name element exists.
                            error.Location = familyName == null
                        ? DeriveSbrElementLocation(tuple, addOccurrenceIndex: true) + "/tns:PersonNameDetails.FamilyName.Text"
                        : DeriveSbrElementLocation(familyName, addOccurrenceIndex: false);
                            error.Parameters = new ProcessMessageParameters {new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.SMSFAR.436296"}};
                            
                            
                                // All three values are reported even when only one is wrong or
                                // missing, so the same tuple never yields more than one error
                                // here.
                                error.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR252", Value = nameType});
                            
                                error.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR260", Value = currency});
                            
                                error.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR256", Value = usage});
                            errors.Add(error);
                        }
                        // else is happy
                    }
                }
            }
        }

        /// <summary>
        /// Validates the tuple collection RPTrusteeOrDirector_ElectronicContactTelephone.
        /// </summary>
        /// <param name="errors">The list of process messages to which new errors should be appended.</param>
        /// <param name="tupleCollection">The SBR element collection (tuple collection) containing the facts used in validation.</param>
        /// <param name="contexts">The list of SBR contexts relevant to the validation.</param>
        /// <param name="report">The report.</param>
        protected virtual void ValidateRPTrusteeOrDirector_ElectronicContactTelephoneCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2020 report) {
            var valueNotReportedProcessedAMap = new HashSet<string>(); // Concept names that have been processed at least once due to value not reported but with a non-nil fact.
            if (tupleCollection != null) {
                // Each telephone tuple is judged on its own usage and service line codes. The area
                // code and number are read but not tested.
                foreach (var tuple in tupleCollection)
                {
                    // Unscalable way of getting default context
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        var populatedChildElementsMap = tuple.PopulatedChildElementsMap; // Important for efficiency to ensure this map is only retrieved once
                        
                        SBRElement usageCode;
                        var usageValid = true;
                        string usage = null;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.Usage.Code", out usageCode) && !usageCode.IsNil) {
                            usage = usageCode.Value; // Not null per condition above
                        }
                        SBRElement serviceLineCode;
                        var servicelineValid = true;
                        string serviceLine = null;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.ServiceLine.Code", out serviceLineCode) && !serviceLineCode.IsNil) {
                            serviceLine = serviceLineCode.Value; // Not null per condition above
                        }
                        SBRElement areaCode;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.Area.Code", out areaCode) && !areaCode.IsNil) {
                            var areaCodeText = areaCode.Value; // Not null per condition above
                        }
                        SBRElement minimalNumber;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.Minimal.Number", out minimalNumber) && !minimalNumber.IsNil) {
                            var minimalNumberText = minimalNumber.Value; // Not null per condition above
                        }

                        // The usage code must be exactly "03". The regex is anchored at both ends,
                        // so the service line must be the whole text "01" or "02", and values such
                        // as "001" or "01 " do not match. IgnoreCase has no effect on these
                        // digits.
                        if (usageValid && usage != "03" || servicelineValid && !IsMatch(serviceLine, @"^(01|02)$", RegexOptions.IgnoreCase)) {
                            var error = new ProcessMessageDocument {Code = "CMN.PRIBEZA.GEN.500131", Severity = ProcessMessageSeverity.Error, Description = "Telephone must include usage code '03' and service line code '01' or '02'."};
                            // The error is located at the minimal number even though the codes are
                            // what failed. If the number is absent, the path is rebuilt under the
                            // tuple so the location is still filled in.
                            error.Location = minimalNumber == null
                        ? DeriveSbrElementLocation(tuple, addOccurrenceIndex: true) + "/tns:ElectronicContact.Telephone.Minimal.Number"
                        : DeriveSbrElementLocation(minimalNumber, addOccurrenceIndex: false);
                            error.Parameters = new ProcessMessageParameters {new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.500131"}};
                            
                            
                                // Both usage and service line are reported, null when absent, so
                                // one error carries the whole telephone state.
                                error.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR262", Value = usage});
                            
                                error.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR265", Value = serviceLine});
                            errors.Add(error);
                        }
                        // else is happy
                    }
                }
            }
        }

        /// <summary>
        /// Validates the tuple collection RPTrusteeOrDirector_ElectronicContactElectronicMail.
        /// </summary>
        /// <param name="errors">The list of process messages to which new errors should be appended.</param>
        /// <param name="tupleCollection">The SBR element collection (tuple collection) containing the facts used in validation.</param>
        /// <param name="contexts">The list of SBR contexts relevant to the validation.</param>
        /// <param name="report">The report.</param>
        protected virtual void ValidateRPTrusteeOrDirector_ElectronicContactElectronicMailCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2020 report) {
            var valueNotReportedProcessedAMap = new HashSet<string>(); // Concept names that have been processed at least once due to value not reported but with a non-nil fact.
            if (tupleCollection != null) {
                // Each e-mail tuple must carry both an address and a usage code.
                foreach (var tuple in tupleCollection)
                {
                    // Unscalable way of getting default context
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        var populatedChildElementsMap = tuple.PopulatedChildElementsMap; // Important for efficiency to ensure this map is only retrieved once
                        
                        SBRElement electronicMailAddress;
                        var addressValid = true;
                        string address = null;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.ElectronicMail.Address.Text", out electronicMailAddress) && !electronicMailAddress.IsNil) {
                            address = electronicMailAddress.Value; // Not null per condition above
                        }
                        SBRElement usageCode;
                        var usageValid = true;
                        string usage = null;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.ElectronicMail.Usage.Code", out usageCode) && !usageCode.IsNil) {
                            usage = usageCode.Value; // Not null per condition above
                        }

                        // IsNullOrWhiteSpace treats an absent, nil, empty or blank address as
                        // missing. For example, "   " fails, and so does a usage code other than
                        // "03".
                        if (addressValid && String.IsNullOrWhiteSpace(address) || usageValid && usage != "03") {
                            var error = new ProcessMessageDocument {Code = "CMN.PRIBEZA.GEN.500140", Severity = ProcessMessageSeverity.Error, Description = "Email address must include an address and a usage code '03'."};
                            // The location points at the usage code, or at its expected path under
                            // the tuple when that code is absent, even when it is the address that
                            // failed.
                            error.Location = usageCode == null
                        ? DeriveSbrElementLocation(tuple, addOccurrenceIndex: true) + "/tns:ElectronicContact.ElectronicMail.Usage.Code"
                        : DeriveSbrElementLocation(usageCode, addOccurrenceIndex: false);
                            error.Parameters = new ProcessMessageParameters {new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.500140"}};
                            
                            
                                // The address is reported as read, including null or whitespace,
                                // so the message shows what was sent.
                                error.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR173", Value = address});
                            
                                error.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR284", Value = usage});
                            errors.Add(error);
                        }
                        // else is happy
                    }
                }
            }
        }

        /// <summary>
        /// Validates the tuple collection RPTrusteeOrDirector_OrganisationNameDetails.
        /// </summary>
        /// <param name="errors">The list of process messages to which new errors should be appended.</param>
        /// <param name="tupleCollection">The SBR element collection (tuple collection) containing the facts used in validation.</param>
        /// <param name="contexts">The list of SBR contexts relevant to the validation.</param>
        /// <param name="report">The report.</param>
        protected virtual void ValidateRPTrusteeOrDirector_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2020 report) {
            var valueNotReportedProcessedAMap = new HashSet<string>(); // Concept names that have been processed at least once due to value not reported but with a non-nil fact.
            if (tupleCollection != null) {
                // Each organisation name tuple is checked for its type and currency codes. The
                // name text is read but not tested.
                foreach (var tuple in tupleCollection)
                {
                    // Unscalable way of getting default context
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        var populatedChildElementsMap = tuple.PopulatedChildElementsMap; // Important for efficiency to ensure this map is only retrieved once
                        
                        SBRElement organisationalNameTypeCode;
                        var organisationalNameTypeValid = true;
                        string typeCode = null;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}OrganisationNameDetails.OrganisationalNameType.Code", out organisationalNameTypeCode) && !organisationalNameTypeCode.IsNil) {
                            typeCode = organisationalNameTypeCode.Value; // Not null per condition above
                        }
                        SBRElement currencyCode;
                        var currencyValid = true;
                        string currency = null;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}OrganisationNameDetails.Currency.Code", out currencyCode) && !currencyCode.IsNil) {
                            currency = currencyCode.Value; // Not null per condition above
                        }
                        SBRElement organisationalName;
                        if (populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}OrganisationNameDetails.OrganisationalName.Text", out organisationalName) && !organisationalName.IsNil) {
                            var fullName = organisationalName.Value; // Not null per condition above
                        }

                        // The type code must be exactly "MN" and the currency exactly "C". An
                        // absent or nil code is null and fails. Lower-case values also fail, since
                        // string comparison here is ordinal.
                        if (organisationalNameTypeValid && typeCode != "MN" || currencyValid && currency != "C") {
                            var error = new ProcessMessageDocument {Code = "CMN.PRIBEZA.GEN.438006", Severity = ProcessMessageSeverity.Error, Description = "Organisation Name Type Code must be 'MN' and Organisation Name Currency Code must be 'C'."};
                            // The error sits on the organisation name, or on its expected path
                            // under the tuple when no name element is present.
                            error.Location = organisationalName == null
                        ? DeriveSbrElementLocation(tuple, addOccurrenceIndex: true) + "/tns:OrganisationNameDetails.OrganisationalName.Text"
                        : DeriveSbrElementLocation(organisationalName, addOccurrenceIndex: false);
                            error.Parameters = new ProcessMessageParameters {new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438006"}};
                            
                            
                                // One error per tuple reports both codes together, null when
                                // missing.
                                error.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR236", Value = typeCode});
                            
                                error.Parameters.Add(new ProcessMessageParameter {Name = "SMSFAR317", Value = currency});
                            errors.Add(error);
                        }
                        // else is happy
                    }
                }
            }
        }


        #endregion Tuples
    }
}
