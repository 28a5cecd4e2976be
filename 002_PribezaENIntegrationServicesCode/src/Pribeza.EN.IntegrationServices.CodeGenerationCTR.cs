/*
 * Checks three kinds of repeating groups (tuples) in a parsed XBRL report and appends a
 * ProcessMessageDocument to the caller's errors list for each rule a tuple breaks. Each method
 * walks its tuple collection and keeps only tuples whose first child element's context is among
 * the supplied contexts. For each kept tuple it reads named child values from the tuple's
 * populated-child map and compares one or two coded values against fixed literals. Each error
 * carries a rule code, a severity, a location, a RuleIdentifier parameter and the checked value.
 * The methods add to the list and never remove or reorder existing entries.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Au.Gov.Sbr.Xbrl.Metadata;
    
    public partial class CTR2017Consumer {
        
        /// <summary>
        /// Applies rule 438062 to each in-scope declaration tuple. Only the statement type code and
        /// the report's INTExists flag decide the outcome, so one tuple adds at most one error.
        /// </summary>
        protected virtual void ValidateRPDeclarationCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, CTR2017 report) {
            System.Collections.Generic.HashSet<string> processedContexts = new HashSet<string>();
            if (tupleCollection != null) {
                foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tuple in tupleCollection) {
                    // The null and count tests come first, and && short-circuits, so
                    // ChildElements[0] is never read on an empty tuple. If contexts is null, every
                    // tuple is skipped. A tuple whose first child sits in a context not in the
                    // list is skipped as a whole, even if later children are in scope.
                    if (((tuple.ChildElements != null) 
                                && ((tuple.ChildElements.Count != 0) 
                                && ((contexts != null) 
                                && contexts.Contains(tuple.ChildElements[0].Context))))) {
                        // Keys have the form "{namespace}localName" and must match exactly,
                        // including case, or TryGetValue finds nothing and the value stays null.
                        System.Collections.Generic.IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> compositeChildElements = tuple.PopulatedChildElementsMap;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement statementTypeCodeElem = null;
                        string statementTypeCode = null;
                        // TryGetValue assigns statementTypeCodeElem even when the element is nil,
                        // while statementTypeCode is set only for a non-nil element. A nil element
                        // therefore gives a null code but still a non-null element, and the error
                        // location below uses it.
                        if ((compositeChildElements.TryGetValue(@"{http://www.sbr.gov.au/pribeza/ctr}Declaration.StatementType.Code", out statementTypeCodeElem)
                                    && !statementTypeCodeElem.IsNil)) {
                            statementTypeCode = statementTypeCodeElem.Value;
                        }
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement statementAcceptedIndicatorElem = null;
                        if ((compositeChildElements.TryGetValue(@"{http://www.sbr.gov.au/pribeza/ctr}Declaration.StatementAccepted.Indicator", out statementAcceptedIndicatorElem)
                                    && !statementAcceptedIndicatorElem.IsNil)) {
                            bool? statementAcceptedIndicator = ToBoolean(statementAcceptedIndicatorElem.Value);
                        }
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement statementTextElem = null;
                        if ((compositeChildElements.TryGetValue(@"{http://www.sbr.gov.au/pribeza/ctr}Declaration.Statement.Text", out statementTextElem)
                                    && !statementTextElem.IsNil)) {
                            string statementText = statementTextElem.Value;
                        }
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement signatureDateElem = null;
                        if ((compositeChildElements.TryGetValue(@"{http://www.sbr.gov.au/pribeza/ctr}Declaration.Signature.Date", out signatureDateElem)
                                    && !signatureDateElem.IsNil)) {
                            // DateTime.Parse uses the current culture and throws FormatException
                            // on text it cannot parse. Such an exception leaves this method, and
                            // any errors already added stay in the list.
                            System.DateTime signatureDate = System.DateTime.Parse(signatureDateElem.Value);
                        }
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement signatoryIdentifierElem = null;
                        if ((compositeChildElements.TryGetValue(@"{http://www.sbr.gov.au/pribeza/ctr}Declaration.SignatoryIdentifier.Text", out signatoryIdentifierElem)
                                    && !signatoryIdentifierElem.IsNil)) {
                            string signatoryIdentifier = signatoryIdentifierElem.Value;
                        }
                        // The rule applies only when the report has no intermediary. The
                        // comparison is ordinal and case-sensitive, so an absent or nil code
                        // (null), "trueandcorrect" and "True And Correct" all raise the error. For
                        // example, INTExists false with code "Truth" gives one error whose CTR262
                        // parameter is "Truth". When INTExists is true, no check is made.
                        if ((!report.INTExists && (statementTypeCode != "TrueAndCorrect"))) {
                            DataContracts.ProcessMessageDocument error = null;
                            error = new DataContracts.ProcessMessageDocument();
                            error.Code = @"CMN.PRIBEZA.GEN.438062";
                            error.Severity = DataContracts.ProcessMessageSeverity.Error;
                            error.Description = @"Declaration statement type code is required.";
                            error.LongDescription = @"If an Intermediary is not present, Reporting Party Declaration Statement Type Code must be supplied and must be ""TrueAndCorrect"".";
                            // When the element is missing from the map, the location is built from
                            // the tuple's path with the element name added. Otherwise the
                            // element's own location is used, and that includes the nil case.
                            error.Location = ((statementTypeCodeElem == null) ? (DeriveSbrElementLocation(tuple, true) + @"/tns:Declaration.StatementType.Code") : DeriveSbrElementLocation(statementTypeCodeElem));
                            // The parameter list starts with the rule identifier. The field
                            // parameter is added after it, so consumers see RuleIdentifier first
                            // and then CTR262.
                            DataContracts.ProcessMessageParameters parameters = new DataContracts.ProcessMessageParameters();
                            parameters.Add(new DataContracts.ProcessMessageParameter {
                                        Name = @"RuleIdentifier", 
                                        Value = @"VR.PRIBEZA.GEN.438062"});
                            error.Parameters = parameters;
                            DataContracts.ProcessMessageDocument _error = error;
                            // The value may be null here when the statement type code was absent
                            // or nil.
                            _error.Parameters.Add(new DataContracts.ProcessMessageParameter {
                                        Name = @"CTR262", 
                                        Value = statementTypeCode});
                            // Errors are appended in the order the tuples are enumerated.
                            errors.Add(_error);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Checks the usage code and the person name type code of each in-scope name tuple. The two
        /// checks are independent, so one tuple can add zero, one or two errors, each with its own
        /// location and parameter.
        /// </summary>
        protected virtual void ValidateRPPersonNameDetailsCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, CTR2017 report) {
            System.Collections.Generic.HashSet<string> processedContexts = new HashSet<string>();
            if (tupleCollection != null) {
                foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tuple in tupleCollection) {
                    if (((tuple.ChildElements != null) 
                                && ((tuple.ChildElements.Count != 0) 
                                && ((contexts != null) 
                                && contexts.Contains(tuple.ChildElements[0].Context))))) {
                        System.Collections.Generic.IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> compositeChildElements = tuple.PopulatedChildElementsMap;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement usageCodeElem = null;
                        string usageCode = null;
                        // As above, a nil element leaves usageCode null but usageCodeElem set.
                        // That decides which location form is used below.
                        if ((compositeChildElements.TryGetValue(@"{http://www.sbr.gov.au/pribeza/ctr}PersonNameDetails.Usage.Code", out usageCodeElem)
                                    && !usageCodeElem.IsNil)) {
                            usageCode = usageCodeElem.Value;
                        }
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement personNameTypeCodeElem = null;
                        string personNameTypeCode = null;
                        if ((compositeChildElements.TryGetValue(@"{http://www.sbr.gov.au/pribeza/ctr}PersonNameDetails.PersonNameType.Code", out personNameTypeCodeElem)
                                    && !personNameTypeCodeElem.IsNil)) {
                            personNameTypeCode = personNameTypeCodeElem.Value;
                        }
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement currencyCodeElem = null;
                        if ((compositeChildElements.TryGetValue(@"{http://www.sbr.gov.au/pribeza/ctr}PersonNameDetails.Currency.Code", out currencyCodeElem)
                                    && !currencyCodeElem.IsNil)) {
                            string currencyCode = currencyCodeElem.Value;
                        }
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement titleElem = null;
                        if ((compositeChildElements.TryGetValue(@"{http://www.sbr.gov.au/pribeza/ctr}PersonNameDetails.Title.Text", out titleElem)
                                    && !titleElem.IsNil)) {
                            string title = titleElem.Value;
                        }
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement nameSuffixElem = null;
                        if ((compositeChildElements.TryGetValue(@"{http://www.sbr.gov.au/pribeza/ctr}PersonNameDetails.NameSuffix.Text", out nameSuffixElem)
                                    && !nameSuffixElem.IsNil)) {
                            string nameSuffix = nameSuffixElem.Value;
                        }
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement familyNameElem = null;
                        if ((compositeChildElements.TryGetValue(@"{http://www.sbr.gov.au/pribeza/ctr}PersonNameDetails.FamilyName.Text", out familyNameElem)
                                    && !familyNameElem.IsNil)) {
                            string familyName = familyNameElem.Value;
                        }
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement givenNameElem = null;
                        if ((compositeChildElements.TryGetValue(@"{http://www.sbr.gov.au/pribeza/ctr}PersonNameDetails.GivenName.Text", out givenNameElem)
                                    && !givenNameElem.IsNil)) {
                            string givenName = givenNameElem.Value;
                        }
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement otherGivenNameElem = null;
                        if ((compositeChildElements.TryGetValue(@"{http://www.sbr.gov.au/pribeza/ctr}PersonNameDetails.OtherGivenName.Text", out otherGivenNameElem)
                                    && !otherGivenNameElem.IsNil)) {
                            string otherGivenName = otherGivenNameElem.Value;
                        }
                        // This fires only for a non-blank value that differs from
                        // "DeclarationSignatory". An absent, nil, empty or whitespace-only usage
                        // code passes this check. For example, "Contact" raises the error with
                        // CTR279 = "Contact", and "declarationsignatory" also raises it because
                        // the comparison is case-sensitive.
                        if (((!string.IsNullOrWhiteSpace(usageCode)
                                    && (usageCode != @"DeclarationSignatory")))) {
                            DataContracts.ProcessMessageDocument error = null;
                            error = new DataContracts.ProcessMessageDocument();
                            error.Code = @"CMN.PRIBEZA.GEN.428219";
                            error.Severity = DataContracts.ProcessMessageSeverity.Error;
                            error.Description = @"Declaration signatory must be supplied";
                            // A raised error implies a non-blank code, which requires a non-nil
                            // element. So usageCodeElem is never null when this runs, and the
                            // element's own location is always chosen.
                            error.Location = ((usageCodeElem == null) ? (DeriveSbrElementLocation(tuple, true) + @"/tns:PersonNameDetails.Usage.Code") : DeriveSbrElementLocation(usageCodeElem));
                            DataContracts.ProcessMessageParameters parameters = new DataContracts.ProcessMessageParameters();
                            parameters.Add(new DataContracts.ProcessMessageParameter {
                                        Name = @"RuleIdentifier", 
                                        Value = @"VR.PRIBEZA.GEN.428219"});
                            error.Parameters = parameters;
                            DataContracts.ProcessMessageDocument _error = error;
                            _error.Parameters.Add(new DataContracts.ProcessMessageParameter {
                                        Name = @"CTR279", 
                                        Value = usageCode});
                            errors.Add(_error);
                        }
                        // The same pattern with the single allowed value "LGL". "lgl" or " LGL"
                        // with a leading space fails, and a blank or missing code passes.
                        if (((!string.IsNullOrWhiteSpace(personNameTypeCode)
                                    && (personNameTypeCode != @"LGL")))) {
                            DataContracts.ProcessMessageDocument error = null;
                            error = new DataContracts.ProcessMessageDocument();
                            error.Code = @"CMN.PRIBEZA.GEN.428221";
                            error.Severity = DataContracts.ProcessMessageSeverity.Error;
                            error.Description = @"Invalid Person Name Type code. Valid code is ""LGL""";
                            // By the same reasoning as the usage-code check,
                            // personNameTypeCodeElem is non-null whenever this error is built.
                            error.Location = ((personNameTypeCodeElem == null) ? (DeriveSbrElementLocation(tuple, true) + @"/tns:PersonNameDetails.PersonNameType.Code") : DeriveSbrElementLocation(personNameTypeCodeElem));
                            DataContracts.ProcessMessageParameters parameters = new DataContracts.ProcessMessageParameters();
                            parameters.Add(new DataContracts.ProcessMessageParameter {
                                        Name = @"RuleIdentifier", 
                                        Value = @"VR.PRIBEZA.GEN.428221"});
                            error.Parameters = parameters;
                            DataContracts.ProcessMessageDocument _error = error;
                            // This records the rejected name type code so the message shows what
                            // was supplied, e.g. CTR280 = "FOR".
                            _error.Parameters.Add(new DataContracts.ProcessMessageParameter {
                                        Name = @"CTR280", 
                                        Value = personNameTypeCode});
                            errors.Add(_error);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Checks each in-scope telephone tuple's usage code against "03". Service line, area code
        /// and number are read, but no rule here depends on them.
        /// </summary>
        protected virtual void ValidateRPElectronicContactTelephoneCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, CTR2017 report) {
            System.Collections.Generic.HashSet<string> processedContexts = new HashSet<string>();
            if (tupleCollection != null) {
                foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tuple in tupleCollection) {
                    if (((tuple.ChildElements != null) 
                                && ((tuple.ChildElements.Count != 0) 
                                && ((contexts != null) 
                                && contexts.Contains(tuple.ChildElements[0].Context))))) {
                        System.Collections.Generic.IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> compositeChildElements = tuple.PopulatedChildElementsMap;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement telephoneUsageCodeElem = null;
                        string telephoneUsageCode = null;
                        // telephoneUsageCode stays null unless the element is present and not nil.
                        // That null value is what lets the check below pass when there is no usage
                        // code.
                        if ((compositeChildElements.TryGetValue(@"{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.Usage.Code", out telephoneUsageCodeElem)
                                    && !telephoneUsageCodeElem.IsNil)) {
                            telephoneUsageCode = telephoneUsageCodeElem.Value;
                        }
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement telephoneServiceLineCodeElem = null;
                        if ((compositeChildElements.TryGetValue(@"{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.ServiceLine.Code", out telephoneServiceLineCodeElem)
                                    && !telephoneServiceLineCodeElem.IsNil)) {
                            string telephoneServiceLineCode = telephoneServiceLineCodeElem.Value;
                        }
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement telephoneAreaCodeElem = null;
                        if ((compositeChildElements.TryGetValue(@"{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.Area.Code", out telephoneAreaCodeElem)
                                    && !telephoneAreaCodeElem.IsNil)) {
                            string telephoneAreaCode = telephoneAreaCodeElem.Value;
                        }
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement telephoneNumberElem = null;
                        if ((compositeChildElements.TryGetValue(@"{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.Minimal.Number", out telephoneNumberElem)
                                    && !telephoneNumberElem.IsNil)) {
                            string telephoneNumber = telephoneNumberElem.Value;
                        }
                        // The comparison is on strings, not numbers, so "3" and "003" are both
                        // rejected, while a missing or whitespace-only code passes. For example,
                        // "02" gives one error with CTR275 = "02".
                        if (((!string.IsNullOrWhiteSpace(telephoneUsageCode)
                                    && (telephoneUsageCode != @"03")))) {
                            DataContracts.ProcessMessageDocument error = null;
                            error = new DataContracts.ProcessMessageDocument();
                            error.Code = @"CMN.PRIBEZA.GEN.000051";
                            error.Severity = DataContracts.ProcessMessageSeverity.Error;
                            error.Description = @"Telephone Usage Code must be 03";
                            // The location is the element's own location whenever this error is
                            // raised, because a non-blank code implies the element was found and
                            // not nil.
                            error.Location = ((telephoneUsageCodeElem == null) ? (DeriveSbrElementLocation(tuple, true) + @"/tns:ElectronicContact.Telephone.Usage.Code") : DeriveSbrElementLocation(telephoneUsageCodeElem));
                            DataContracts.ProcessMessageParameters parameters = new DataContracts.ProcessMessageParameters();
                            parameters.Add(new DataContracts.ProcessMessageParameter {
                                        Name = @"RuleIdentifier", 
                                        Value = @"VR.PRIBEZA.GEN.000051"});
                            error.Parameters = parameters;
                            DataContracts.ProcessMessageDocument _error = error;
                            // CTR275 carries the rejected usage code exactly as supplied, with no
                            // trimming, so surrounding spaces show up in the message.
                            _error.Parameters.Add(new DataContracts.ProcessMessageParameter {
                                        Name = @"CTR275", 
                                        Value = telephoneUsageCode});
                            errors.Add(_error);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This is a static, read-only-in-practice instance shared by every consumer object. The
        /// pattern \s* matches any run of whitespace, including the empty run at each position.
        /// Regex.Replace with an empty replacement therefore removes all whitespace characters from
        /// the input.
        /// </summary>
        private static System.Text.RegularExpressions.Regex StripWhitespace = new Regex(@"\s*");
    }
}
