/*
 * Checks intermediary (INT) and reporting-party (RP) tuples of a FITR2018 instance for required
 * code values in declarations, names, telephone and address details, and appends one
 * ProcessMessageDocument to the caller's errors list for each rule a tuple breaks. Every method
 * has the same shape: return at once on a null tuple collection, keep only tuples whose first
 * child element sits in one of the supplied contexts, read the needed children from the tuple's
 * populated child map by namespace-qualified element name, then test the values read. Each error
 * records a CMN code, a severity, a location derived with DeriveSbrElementLocation, a
 * RuleIdentifier parameter and the offending values under FITR parameter names. None of these
 * methods reads anything another one writes apart from the shared errors list, which receives
 * errors in tuple order within each method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Au.Gov.Sbr.Xbrl.Metadata;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFITR
{
    using DataContracts;

    public partial class FITR2018Consumer
    {
			
		
            /// <summary>
            /// Requires every declaration name tuple in scope to carry the usage code
            /// "DeclarationSignatory" and adds error 436279 for each tuple that does not. The full
            /// name is read alongside the code, but no rule here tests it, so a tuple with a
            /// correct code and no name passes.
            /// </summary>
            protected virtual void ValidateINTDeclaration_PersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FITR2018 report)
            {
                HashSet<String> visitedIDs = new HashSet<String>();
                // A null collection adds no errors; an empty one simply runs no iterations.
                if (tupleCollection != null)
                {
                    foreach (var sbrElement in tupleCollection)
                    {
                        ProcessMessageDocument error;

                        // Scope is decided by the first child alone. A tuple with null or zero
                        // children, or whose first child's context is not in contexts, is skipped
                        // without any error. A null contexts therefore skips every tuple, even one
                        // that would break the rule.
                        if (sbrElement.ChildElements != null && sbrElement.ChildElements.Count != 0
                            && contexts != null && contexts.Contains(sbrElement.ChildElements[0].Context))
                        {

                            // Keys in this map are Clark-style names, "{namespace}LocalName". The
                            // lookups below must match the namespace and local name exactly or the
                            // value is treated as absent.
                            IDictionary<string, SBRElement> children = sbrElement.PopulatedChildElementsMap;

                            // Each lookup and the rule below are gated on isValid, which starts
                            // true for each tuple and is not changed anywhere in this method.
                            bool isValid = true;


							// Initialised to null, unlike groupFullName, because it is read in the
							// error's Location expression. The short-circuiting && before
							// TryGetValue means the out argument is not definitely assigned by the
							// compiler's rules, so the initialiser is what lets that read compile.
							SBRElement groupUsageCode = null;
							String usageCode = null;
																
							SBRElement groupFullName;
							String fullName = null;
																					
                            // A missing element and an element marked nil both leave usageCode
                            // null. TryGetValue still sets groupUsageCode when the element exists
                            // but is nil, which matters for the error location below.
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonUnstructuredName.Usage.Code", out groupUsageCode) && !groupUsageCode.IsNil)
                            {
                                // put validation to variable
                                usageCode = groupUsageCode.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonUnstructuredName.FullName.Text", out groupFullName) && !groupFullName.IsNil)
                            {
                                // put validation to variable
                                fullName = groupFullName.Value;
                            }

                            // The comparison is ordinal and case-sensitive, so
                            // "declarationsignatory" fails, and a null usageCode, from a missing
                            // or nil element, also fails. For example, a tuple with no usage code
                            // child at all produces one 436279 error.
                            if (isValid
                                && usageCode != "DeclarationSignatory")
                                {
                                // When the usage code element was not in the map, the location is
                                // the tuple's own path plus
                                // "/tns:PersonUnstructuredName.Usage.Code"; when it exists,
                                // including as a nil element, the element's own location is used.
                                error = new ProcessMessageDocument()
                                {
                                    Code = "CMN.PRIBEZA.GEN.436279",
                                    Severity = DataContracts.ProcessMessageSeverity.Error,
                                    Description = "Declaration name must have a usage code of 'DeclarationSignatory'",
                                    Location = groupUsageCode == null ? DeriveSbrElementLocation(sbrElement, true) + "/tns:PersonUnstructuredName.Usage.Code" : DeriveSbrElementLocation(groupUsageCode, false),
                                    Parameters = new ProcessMessageParameters()
                                    {
                                        new ProcessMessageParameter()
                                        {
                                            Name = "RuleIdentifier",
                                            Value = "VR.PRIBEZA.GEN.436279"
                                        }
                                    }
                                };

                                // FITR168 carries the value actually supplied, which is null when
                                // the element was missing or nil.
                                error.Parameters.Add(new ProcessMessageParameter() { Name = "FITR168", Value = usageCode });

                                errors.Add(error);
                            }

                        }
                    }
                }
            }
			

            /// <summary>
            /// Requires the intermediary declaration statement type code to be exactly
            /// "TrueAndCorrect", but only when the report says an intermediary exists. The other
            /// declaration children are parsed into locals; only the statement type code takes part
            /// in the rule.
            /// </summary>
            protected virtual void ValidateINTDeclarationCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FITR2018 report)
            {
                HashSet<String> visitedIDs = new HashSet<String>();
                if (tupleCollection != null)
                {
                    foreach (var sbrElement in tupleCollection)
                    {
                        ProcessMessageDocument error;

                        // Same scope filter as the other methods: only tuples whose first child's
                        // context is listed are checked, and a null contexts skips them all.
                        if (sbrElement.ChildElements != null && sbrElement.ChildElements.Count != 0
                            && contexts != null && contexts.Contains(sbrElement.ChildElements[0].Context))
                        {

                            IDictionary<string, SBRElement> children = sbrElement.PopulatedChildElementsMap;

                            bool isValid = true;


							// Initialised to null because the Location expression of error 438061
							// reads it even when no lookup has assigned it.
							SBRElement groupStatementTypeCode = null;
							String statementTypeCode = null;
																
							SBRElement groupStatementAcceptedIndicator;
							// Defaults to false; it stays false when the indicator is missing,
							// nil, or when ToBoolean yields null.
							Boolean statementAcceptedIndicator = false;
																
							SBRElement groupStatementText;
							String statementText = null;
																
							SBRElement groupSignatureDate;
							// default(DateTime) is DateTime.MinValue, so a missing or nil
							// signature date leaves that value rather than a null.
							DateTime signatureDate = default(System.DateTime);
																
							SBRElement groupSignatoryIdentifierText;
							String signatoryIdentifierText = null;
																					
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.StatementType.Code", out groupStatementTypeCode) && !groupStatementTypeCode.IsNil)
                            {
                                // put validation to variable
                                statementTypeCode = groupStatementTypeCode.Value;
                            }
															
                            // ToBoolean returns a nullable result here, and the ?? false turns an
                            // unreadable indicator into false instead of failing.
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.StatementAccepted.Indicator", out groupStatementAcceptedIndicator) && !groupStatementAcceptedIndicator.IsNil)
                            {
                                // put validation to variable
                                statementAcceptedIndicator = ToBoolean(groupStatementAcceptedIndicator.Value) ?? false;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.Statement.Text", out groupStatementText) && !groupStatementText.IsNil)
                            {
                                // put validation to variable
                                statementText = groupStatementText.Value;
                            }
															
                            // DateTime.Parse uses the current culture and throws FormatException
                            // on text it cannot read as a date. Such a throw leaves this method at
                            // once, and no further tuples of this collection are checked.
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.Signature.Date", out groupSignatureDate) && !groupSignatureDate.IsNil)
                            {
                                // put validation to variable
                                signatureDate = DateTime.Parse( groupSignatureDate.Value );
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.SignatoryIdentifier.Text", out groupSignatoryIdentifierText) && !groupSignatoryIdentifierText.IsNil)
                            {
                                // put validation to variable
                                signatoryIdentifierText = groupSignatoryIdentifierText.Value;
                            }

                            // report.INTExists decides whether the rule applies at all: when it is
                            // false, no tuple in this method produces an error. When it is true, a
                            // missing, nil or differently cased code, for example
                            // "trueandcorrect", fails the ordinal comparison and adds 438061.
                            if (isValid
                                    && report.INTExists
                                && statementTypeCode != "TrueAndCorrect")
                                {
                                // The location falls back to the tuple path plus
                                // "/tns:Declaration.StatementType.Code" only when the element is
                                // absent from the map; a nil element is reported at its own
                                // location.
                                error = new ProcessMessageDocument()
                                {
                                    Code = "CMN.PRIBEZA.GEN.438061",
                                    Severity = DataContracts.ProcessMessageSeverity.Error,
                                    Description = "Declaration statement type code is required.",
                                    LongDescription = "If an Intermediary is present, Intermediary declaration statement type code must be supplied and must be \"TrueAndCorrect\".",
                                    Location = groupStatementTypeCode == null ? DeriveSbrElementLocation(sbrElement, true) + "/tns:Declaration.StatementType.Code" : DeriveSbrElementLocation(groupStatementTypeCode, false),
                                    Parameters = new ProcessMessageParameters()
                                    {
                                        new ProcessMessageParameter()
                                        {
                                            Name = "RuleIdentifier",
                                            Value = "VR.PRIBEZA.GEN.438061"
                                        }
                                    }
                                };

                                // FITR164 holds the supplied statement type code, null when it was
                                // missing or nil.
                                error.Parameters.Add(new ProcessMessageParameter() { Name = "FITR164", Value = statementTypeCode });

                                errors.Add(error);
                            }

                        }
                    }
                }
            }
			

            /// <summary>
            /// Requires each intermediary person name tuple to carry name type "LGL", currency "C"
            /// and usage "Contact", and raises a single 432435 error per tuple when any one of them
            /// differs. Title, suffix and the given and family names are read into locals, but the
            /// rule tests only the three codes.
            /// </summary>
            protected virtual void ValidateINTPersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FITR2018 report)
            {
                HashSet<String> visitedIDs = new HashSet<String>();
                if (tupleCollection != null)
                {
                    foreach (var sbrElement in tupleCollection)
                    {
                        ProcessMessageDocument error;

                        // Tuples outside the supplied contexts, or without children, are skipped
                        // without an error.
                        if (sbrElement.ChildElements != null && sbrElement.ChildElements.Count != 0
                            && contexts != null && contexts.Contains(sbrElement.ChildElements[0].Context))
                        {

                            IDictionary<string, SBRElement> children = sbrElement.PopulatedChildElementsMap;

                            bool isValid = true;


							SBRElement groupPersonNameTypeCode;
							String personNameTypeCode = null;
																
							SBRElement groupCurrencyCode;
							String currencyCode = null;
																
							SBRElement groupUsageCode;
							String usageCode = null;
																
							SBRElement groupTitleText;
							String titleText = null;
																
							SBRElement groupNameSuffixText;
							String nameSuffixText = null;
																
							// Initialised to null because the error location below is anchored on
							// the family name element, and the compiler needs it definitely
							// assigned before that read.
							SBRElement groupFamilyNameText = null;
							String familyNameText = null;
																
							SBRElement groupGivenNameText;
							String givenNameText = null;
																
							SBRElement groupOtherGivenNameText;
							String otherGivenNameText = null;
																					
                            // Each code stays null when its element is missing or nil, and null
                            // never equals the required literal, so a missing code fails the rule
                            // just like a wrong one.
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.PersonNameType.Code", out groupPersonNameTypeCode) && !groupPersonNameTypeCode.IsNil)
                            {
                                // put validation to variable
                                personNameTypeCode = groupPersonNameTypeCode.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Currency.Code", out groupCurrencyCode) && !groupCurrencyCode.IsNil)
                            {
                                // put validation to variable
                                currencyCode = groupCurrencyCode.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Usage.Code", out groupUsageCode) && !groupUsageCode.IsNil)
                            {
                                // put validation to variable
                                usageCode = groupUsageCode.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Title.Text", out groupTitleText) && !groupTitleText.IsNil)
                            {
                                // put validation to variable
                                titleText = groupTitleText.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.NameSuffix.Text", out groupNameSuffixText) && !groupNameSuffixText.IsNil)
                            {
                                // put validation to variable
                                nameSuffixText = groupNameSuffixText.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.FamilyName.Text", out groupFamilyNameText) && !groupFamilyNameText.IsNil)
                            {
                                // put validation to variable
                                familyNameText = groupFamilyNameText.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.GivenName.Text", out groupGivenNameText) && !groupGivenNameText.IsNil)
                            {
                                // put validation to variable
                                givenNameText = groupGivenNameText.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.OtherGivenName.Text", out groupOtherGivenNameText) && !groupOtherGivenNameText.IsNil)
                            {
                                // put validation to variable
                                otherGivenNameText = groupOtherGivenNameText.Value;
                            }

                            // The three tests are joined with OR, so one mismatch is enough. For
                            // example, "LGL", "C", "Contact" passes, while "LGL", "P", "Contact"
                            // fails on the currency code alone. All comparisons are ordinal and
                            // case-sensitive, so "lgl" fails too.
                            if (isValid
                                && (personNameTypeCode != "LGL"
                                || currencyCode != "C"
                                || usageCode != "Contact"))
                                {
                                // The location points at the family name element, not at whichever
                                // code failed; when no family name element exists it is the tuple
                                // path plus "/tns:PersonNameDetails.FamilyName.Text".
                                error = new ProcessMessageDocument()
                                {
                                    Code = "CMN.PRIBEZA.GEN.432435",
                                    Severity = DataContracts.ProcessMessageSeverity.Error,
                                    Description = "Individual name Type code, Currency code and Usage code must be present and correct",
                                    LongDescription = "Each person name must have the Name Type code 'LGL' (legal), Currency Code 'C' (current) and Usage code 'Contact'. Please contact your software vendor in order to rectify this error",
                                    Location = groupFamilyNameText == null ? DeriveSbrElementLocation(sbrElement, true) + "/tns:PersonNameDetails.FamilyName.Text" : DeriveSbrElementLocation(groupFamilyNameText, false),
                                    Parameters = new ProcessMessageParameters()
                                    {
                                        new ProcessMessageParameter()
                                        {
                                            Name = "RuleIdentifier",
                                            Value = "VR.PRIBEZA.GEN.432435"
                                        }
                                    }
                                };

                                // All three supplied codes go into the one error, including those
                                // that were correct, so a reader can see which of FITR153, FITR154
                                // and FITR155 differs.
                                error.Parameters.Add(new ProcessMessageParameter() { Name = "FITR153", Value = personNameTypeCode });
                            error.Parameters.Add(new ProcessMessageParameter() { Name = "FITR154", Value = currencyCode });
                            error.Parameters.Add(new ProcessMessageParameter() { Name = "FITR155", Value = usageCode });

                                errors.Add(error);
                            }

                        }
                    }
                }
            }
			

            /// <summary>
            /// Requires each intermediary organisation name tuple to carry name type code "MN" and
            /// currency code "C", adding error 438006 when either differs. The name text is read
            /// only to anchor the error location.
            /// </summary>
            protected virtual void ValidateINTOrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FITR2018 report)
            {
                HashSet<String> visitedIDs = new HashSet<String>();
                if (tupleCollection != null)
                {
                    foreach (var sbrElement in tupleCollection)
                    {
                        ProcessMessageDocument error;

                        // Only tuples whose first child is in a supplied context are checked;
                        // others add nothing.
                        if (sbrElement.ChildElements != null && sbrElement.ChildElements.Count != 0
                            && contexts != null && contexts.Contains(sbrElement.ChildElements[0].Context))
                        {

                            IDictionary<string, SBRElement> children = sbrElement.PopulatedChildElementsMap;

                            bool isValid = true;


							SBRElement groupOrganisationalNameTypeCode;
							String organisationalNameTypeCode = null;
																
							SBRElement groupCurrencyCode;
							String currencyCode = null;
																
							// Initialised to null because the Location expression reads it whether
							// or not the lookup assigned it.
							SBRElement groupOrganisationalNameText = null;
							String organisationalNameText = null;
																					
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalNameType.Code", out groupOrganisationalNameTypeCode) && !groupOrganisationalNameTypeCode.IsNil)
                            {
                                // put validation to variable
                                organisationalNameTypeCode = groupOrganisationalNameTypeCode.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.Currency.Code", out groupCurrencyCode) && !groupCurrencyCode.IsNil)
                            {
                                // put validation to variable
                                currencyCode = groupCurrencyCode.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalName.Text", out groupOrganisationalNameText) && !groupOrganisationalNameText.IsNil)
                            {
                                // put validation to variable
                                organisationalNameText = groupOrganisationalNameText.Value;
                            }

                            // Either mismatch triggers one error. For example, "MN" with "P"
                            // fails, "mn" with "C" fails because the comparison is ordinal, and a
                            // missing code, left null, always fails.
                            if (isValid
                                    && (organisationalNameTypeCode != "MN"
                                    ||currencyCode != "C"))
                                {
                                // The location is the organisation name element when it exists,
                                // even if nil, otherwise the tuple path plus
                                // "/tns:OrganisationNameDetails.OrganisationalName.Text".
                                error = new ProcessMessageDocument()
                                {
                                    Code = "CMN.PRIBEZA.GEN.438006",
                                    Severity = DataContracts.ProcessMessageSeverity.Error,
                                    Description = "Organisation Name Type Code must be 'MN' and Organisation Name Currency Code must be 'C'.",
                                    Location = groupOrganisationalNameText == null ? DeriveSbrElementLocation(sbrElement, true) + "/tns:OrganisationNameDetails.OrganisationalName.Text" : DeriveSbrElementLocation(groupOrganisationalNameText, false),
                                    Parameters = new ProcessMessageParameters()
                                    {
                                        new ProcessMessageParameter()
                                        {
                                            Name = "RuleIdentifier",
                                            Value = "VR.PRIBEZA.GEN.438006"
                                        }
                                    }
                                };

                                // This method reports the values as FITR159 and FITR198. The
                                // trustee method raises the same 438006 code under FITR152 and
                                // FITR194, so the parameter names are what tell the two sources
                                // apart.
                                error.Parameters.Add(new ProcessMessageParameter() { Name = "FITR159", Value = organisationalNameTypeCode });
                            error.Parameters.Add(new ProcessMessageParameter() { Name = "FITR198", Value = currencyCode });

                                errors.Add(error);
                            }

                        }
                    }
                }
            }
			

            /// <summary>
            /// Requires each intermediary telephone tuple to carry usage code "03" and a service
            /// line code of "01" or "02", adding error 500131 when either test fails. The area code
            /// and number are read, and the number element anchors the error location.
            /// </summary>
            protected virtual void ValidateINTElectronicContactTelephoneCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FITR2018 report)
            {
                HashSet<String> visitedIDs = new HashSet<String>();
                if (tupleCollection != null)
                {
                    foreach (var sbrElement in tupleCollection)
                    {
                        ProcessMessageDocument error;

                        // Tuples outside the supplied contexts are skipped, so their telephone
                        // codes are never tested.
                        if (sbrElement.ChildElements != null && sbrElement.ChildElements.Count != 0
                            && contexts != null && contexts.Contains(sbrElement.ChildElements[0].Context))
                        {

                            IDictionary<string, SBRElement> children = sbrElement.PopulatedChildElementsMap;

                            bool isValid = true;


							SBRElement groupTelephoneUsageCode;
							String telephoneUsageCode = null;
																
							SBRElement groupTelephoneServiceLineCode;
							String telephoneServiceLineCode = null;
																
							SBRElement groupTelephoneAreaCode;
							String telephoneAreaCode = null;
																
							// Initialised to null because the Location expression reads it even
							// when the && chain skipped the lookup.
							SBRElement groupTelephoneMinimalNumber = null;
							String telephoneMinimalNumber = null;
																					
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Usage.Code", out groupTelephoneUsageCode) && !groupTelephoneUsageCode.IsNil)
                            {
                                // put validation to variable
                                telephoneUsageCode = groupTelephoneUsageCode.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.ServiceLine.Code", out groupTelephoneServiceLineCode) && !groupTelephoneServiceLineCode.IsNil)
                            {
                                // put validation to variable
                                telephoneServiceLineCode = groupTelephoneServiceLineCode.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Area.Code", out groupTelephoneAreaCode) && !groupTelephoneAreaCode.IsNil)
                            {
                                // put validation to variable
                                telephoneAreaCode = groupTelephoneAreaCode.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Minimal.Number", out groupTelephoneMinimalNumber) && !groupTelephoneMinimalNumber.IsNil)
                            {
                                // put validation to variable
                                telephoneMinimalNumber = groupTelephoneMinimalNumber.Value;
                            }

                            // The leading false does not change the result; the error fires when
                            // the usage code is not exactly "03" or the service line code fails
                            // the anchored pattern. For example, "03" with "02" passes, "03" with
                            // "2" fails because the pattern needs the whole value to be 01 or 02,
                            // and "3" with "01" fails because the usage code is compared ordinally
                            // and exactly.
                            if (isValid
                                && (false

                                || ( telephoneUsageCode != "03" )
                                || (!IsMatch(telephoneServiceLineCode, @"^(01|02)$", RegexOptions.IgnoreCase))

                            ))
                                {
                                // The location is the minimal number element when present,
                                // otherwise the tuple path plus
                                // "/tns:ElectronicContact.Telephone.Minimal.Number", even though
                                // the failing values are the two codes.
                                error = new ProcessMessageDocument()
                                {
                                    Code = "CMN.PRIBEZA.GEN.500131",
                                    Severity = DataContracts.ProcessMessageSeverity.Error,
                                    Description = "Telephone must include usage code '03' and service line code '01' or '02'.",
                                    Location = groupTelephoneMinimalNumber == null ? DeriveSbrElementLocation(sbrElement, true) + "/tns:ElectronicContact.Telephone.Minimal.Number" : DeriveSbrElementLocation(groupTelephoneMinimalNumber, false),
                                    Parameters = new ProcessMessageParameters()
                                    {
                                        new ProcessMessageParameter()
                                        {
                                            Name = "RuleIdentifier",
                                            Value = "VR.PRIBEZA.GEN.500131"
                                        }
                                    }
                                };

                                // FITR156 and FITR157 carry the usage and service line codes as
                                // supplied, null when missing or nil.
                                error.Parameters.Add(new ProcessMessageParameter() { Name = "FITR156", Value = telephoneUsageCode });
                            error.Parameters.Add(new ProcessMessageParameter() { Name = "FITR157", Value = telephoneServiceLineCode });

                                errors.Add(error);
                            }

                        }
                    }
                }
            }
			

            /// <summary>
            /// Applies the same context filter as the other methods and builds the child map for
            /// each tuple in scope, but applies no rule, so it never adds to errors.
            /// </summary>
            protected virtual void ValidateRPOrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FITR2018 report)
            {
                HashSet<String> visitedIDs = new HashSet<String>();
                if (tupleCollection != null)
                {
                    foreach (var sbrElement in tupleCollection)
                    {
                        if (sbrElement.ChildElements != null && sbrElement.ChildElements.Count != 0
                            && contexts != null && contexts.Contains(sbrElement.ChildElements[0].Context))
                        {
                            // The map is built per tuple and not read afterwards in this method.
                            IDictionary<string, SBRElement> children = sbrElement.PopulatedChildElementsMap;

                        }
                    }
                }
            }
			

            /// <summary>
            /// Applies two independent rules to each reporting-party address tuple in scope, so one
            /// tuple can yield zero, one or two errors. Rule 428202 checks the form of a supplied
            /// currency code; rule 432434 requires usage "POS" and currency "C". The remaining
            /// address fields are read into locals, but only the currency and usage codes take part
            /// in the rules.
            /// </summary>
            protected virtual void ValidateRPAddressDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FITR2018 report)
            {
                HashSet<String> visitedIDs = new HashSet<String>();
                if (tupleCollection != null)
                {
                    foreach (var sbrElement in tupleCollection)
                    {
                        ProcessMessageDocument error;

                        // Only tuples whose first child is in a supplied context are checked; a
                        // null contexts skips every address.
                        if (sbrElement.ChildElements != null && sbrElement.ChildElements.Count != 0
                            && contexts != null && contexts.Contains(sbrElement.ChildElements[0].Context))
                        {

                            IDictionary<string, SBRElement> children = sbrElement.PopulatedChildElementsMap;

                            bool isValid = true;


							// Initialised to null because error 428202 reads it in its Location
							// expression.
							SBRElement groupCurrencyCode = null;
							String currencyCode = null;
																
							SBRElement groupUsageCode;
							String usageCode = null;
																
							SBRElement groupOverseasAddressIndicator;
							Boolean overseasAddressIndicator = false;
																
							SBRElement groupLine1Text = null;
							String line1Text = null;
																
							SBRElement groupLine2Text;
							String line2Text = null;
																
							SBRElement groupLine3Text;
							String line3Text = null;
																
							SBRElement groupLine4Text;
							String line4Text = null;
																
							SBRElement groupLocalityName;
							String localityName = null;
																
							SBRElement groupPostcodeText;
							String postcodeText = null;
																
							SBRElement groupStateOrTerritoryCode;
							String stateOrTerritoryCode = null;
																
							SBRElement groupCountryName;
							String countryName = null;
																
							SBRElement groupCountryCode;
							String countryCode = null;
																					
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Currency.Code", out groupCurrencyCode) && !groupCurrencyCode.IsNil)
                            {
                                // put validation to variable
                                currencyCode = groupCurrencyCode.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Usage.Code", out groupUsageCode) && !groupUsageCode.IsNil)
                            {
                                // put validation to variable
                                usageCode = groupUsageCode.Value;
                            }
															
                            // A null from ToBoolean and a missing or nil indicator both leave
                            // overseasAddressIndicator false.
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.OverseasAddress.Indicator", out groupOverseasAddressIndicator) && !groupOverseasAddressIndicator.IsNil)
                            {
                                // put validation to variable
                                overseasAddressIndicator = ToBoolean(groupOverseasAddressIndicator.Value) ?? false;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Line1.Text", out groupLine1Text) && !groupLine1Text.IsNil)
                            {
                                // put validation to variable
                                line1Text = groupLine1Text.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Line2.Text", out groupLine2Text) && !groupLine2Text.IsNil)
                            {
                                // put validation to variable
                                line2Text = groupLine2Text.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Line3.Text", out groupLine3Text) && !groupLine3Text.IsNil)
                            {
                                // put validation to variable
                                line3Text = groupLine3Text.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Line4.Text", out groupLine4Text) && !groupLine4Text.IsNil)
                            {
                                // put validation to variable
                                line4Text = groupLine4Text.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.LocalityName.Text", out groupLocalityName) && !groupLocalityName.IsNil)
                            {
                                // put validation to variable
                                localityName = groupLocalityName.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Postcode.Text", out groupPostcodeText) && !groupPostcodeText.IsNil)
                            {
                                // put validation to variable
                                postcodeText = groupPostcodeText.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.StateOrTerritory.Code", out groupStateOrTerritoryCode) && !groupStateOrTerritoryCode.IsNil)
                            {
                                // put validation to variable
                                stateOrTerritoryCode = groupStateOrTerritoryCode.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.CountryName.Text", out groupCountryName) && !groupCountryName.IsNil)
                            {
                                // put validation to variable
                                countryName = groupCountryName.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Country.Code", out groupCountryCode) && !groupCountryCode.IsNil)
                            {
                                // put validation to variable
                                countryCode = groupCountryCode.Value;
                            }

                            // Rule 428202 applies only when a non-blank currency code was
                            // supplied, so a missing, nil or whitespace code never raises it. The
                            // match ignores case, so "c" and "p" pass here while "X" fails.
                            if (isValid
                                && !string.IsNullOrWhiteSpace(currencyCode)
                                && !IsMatch(currencyCode, @"^(C|P)$", RegexOptions.IgnoreCase))
                                {
                                // A currency element that is present but nil leaves currencyCode
                                // null, so this rule is skipped and the fallback location here is
                                // reached only in theory; the element's own location is used
                                // whenever the rule fires.
                                error = new ProcessMessageDocument()
                                {
                                    Code = "CMN.PRIBEZA.GEN.428202",
                                    Severity = DataContracts.ProcessMessageSeverity.Error,
                                    Description = "Address currency code must be \"C\" or \"P\"",
                                    Location = groupCurrencyCode == null ? DeriveSbrElementLocation(sbrElement, true) + "/tns:AddressDetails.Currency.Code" : DeriveSbrElementLocation(groupCurrencyCode, false),
                                    Parameters = new ProcessMessageParameters()
                                    {
                                        new ProcessMessageParameter()
                                        {
                                            Name = "RuleIdentifier",
                                            Value = "VR.PRIBEZA.GEN.428202"
                                        }
                                    }
                                };

                                error.Parameters.Add(new ProcessMessageParameter() { Name = "FITR145", Value = currencyCode });

                                errors.Add(error);
                            }


                            // Rule 432434 runs regardless of 428202 and compares ordinally. For
                            // example, usage "POS" with currency "C" passes both rules; "POS" with
                            // "c" passes 428202 but fails here; "POS" with "X" fails both; a
                            // missing currency skips 428202 and fails here.
                            if (isValid
                                && (usageCode != "POS"
                                || currencyCode != "C"))
                                {
                                error = new ProcessMessageDocument()
                                {
                                    Code = "CMN.PRIBEZA.GEN.432434",
                                    Severity = DataContracts.ProcessMessageSeverity.Error,
                                    Description = "Address usage code must be 'POS' and Currency Code must be 'C'",
                                    LongDescription = "An address must have a Usage code 'POS' (postal) and a Currency Code 'C' (current). Please contact your software vendor in order to rectify this error",
                                    Location = groupLine1Text == null ? DeriveSbrElementLocation(sbrElement, true) + "/tns:AddressDetails.Line1.Text" : DeriveSbrElementLocation(groupLine1Text, false),
                                    Parameters = new ProcessMessageParameters()
                                    {
                                        new ProcessMessageParameter()
                                        {
                                            Name = "RuleIdentifier",
                                            Value = "VR.PRIBEZA.GEN.432434"
                                        }
                                    }
                                };

                                // FITR145 appears here as well as on error 428202, so when both
                                // fire for one tuple the same currency value is reported twice.
                                error.Parameters.Add(new ProcessMessageParameter() { Name = "FITR144", Value = usageCode });
                            error.Parameters.Add(new ProcessMessageParameter() { Name = "FITR145", Value = currencyCode });

                                errors.Add(error);
                            }

                        }
                    }
                }
            }
			

            /// <summary>
            /// Requires each reporting-party trustee organisation name tuple to carry name type
            /// "MN" and currency "C", using the same 438006 code and message as the intermediary
            /// organisation check but its own parameter names.
            /// </summary>
            protected virtual void ValidateRPTrustee_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FITR2018 report)
            {
                HashSet<String> visitedIDs = new HashSet<String>();
                if (tupleCollection != null)
                {
                    foreach (var sbrElement in tupleCollection)
                    {
                        ProcessMessageDocument error;

                        // Tuples outside the supplied contexts, or without children, add no error.
                        if (sbrElement.ChildElements != null && sbrElement.ChildElements.Count != 0
                            && contexts != null && contexts.Contains(sbrElement.ChildElements[0].Context))
                        {

                            IDictionary<string, SBRElement> children = sbrElement.PopulatedChildElementsMap;

                            bool isValid = true;


							SBRElement groupOrganisationalNameTypeCode;
							String organisationalNameTypeCode = null;
																
							SBRElement groupCurrencyCode;
							String currencyCode = null;
																
							// Initialised to null because the Location expression reads it even
							// when no lookup assigned it.
							SBRElement groupOrganisationalNameText = null;
							String organisationalNameText = null;
																					
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalNameType.Code", out groupOrganisationalNameTypeCode) && !groupOrganisationalNameTypeCode.IsNil)
                            {
                                // put validation to variable
                                organisationalNameTypeCode = groupOrganisationalNameTypeCode.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.Currency.Code", out groupCurrencyCode) && !groupCurrencyCode.IsNil)
                            {
                                // put validation to variable
                                currencyCode = groupCurrencyCode.Value;
                            }
															
                            if(isValid && children.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalName.Text", out groupOrganisationalNameText) && !groupOrganisationalNameText.IsNil)
                            {
                                // put validation to variable
                                organisationalNameText = groupOrganisationalNameText.Value;
                            }

                            // One mismatch is enough, and the comparisons are ordinal, so a
                            // missing code, left null, or "mn" both fail.
                            if (isValid
                                    && (organisationalNameTypeCode != "MN"
                                    ||currencyCode != "C"))
                                {
                                error = new ProcessMessageDocument()
                                {
                                    Code = "CMN.PRIBEZA.GEN.438006",
                                    Severity = DataContracts.ProcessMessageSeverity.Error,
                                    Description = "Organisation Name Type Code must be 'MN' and Organisation Name Currency Code must be 'C'.",
                                    Location = groupOrganisationalNameText == null ? DeriveSbrElementLocation(sbrElement, true) + "/tns:OrganisationNameDetails.OrganisationalName.Text" : DeriveSbrElementLocation(groupOrganisationalNameText, false),
                                    Parameters = new ProcessMessageParameters()
                                    {
                                        new ProcessMessageParameter()
                                        {
                                            Name = "RuleIdentifier",
                                            Value = "VR.PRIBEZA.GEN.438006"
                                        }
                                    }
                                };

                                // FITR152 and FITR194 are what separate a trustee 438006 error
                                // from the intermediary one, which reports FITR159 and FITR198.
                                error.Parameters.Add(new ProcessMessageParameter() { Name = "FITR152", Value = organisationalNameTypeCode });
                            error.Parameters.Add(new ProcessMessageParameter() { Name = "FITR194", Value = currencyCode });

                                errors.Add(error);
                            }

                        }
                    }
                }
            }
			
    }
}
