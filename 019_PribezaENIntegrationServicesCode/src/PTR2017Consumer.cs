/*
 * Validates tuples from a PTR2017 report against fixed business rules and reports each failure as
 * a ProcessMessageDocument added to a caller-supplied list. The methods take that list, a
 * collection of tuple elements, the contexts to check, and the report. Each one walks the tuples
 * and skips any tuple whose first child element's context is not among the given contexts. Where
 * rules apply, the method reads child values from the tuple's populated child map by fully
 * qualified element name and tests each rule separately, so one tuple can yield several errors.
 * Each error carries a code, a severity, a location and named parameters. The methods only append
 * to the list, so the caller owns it and decides when it is read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
    public partial class PTR2017Consumer
    {
        /// <summary>
        /// Checks each INT declaration person-name tuple. Both the usage code and the full name
        /// must be non-blank, and the usage code must be exactly DeclarationSignatory. Errors are
        /// appended to errors; nothing is returned, and the report argument is not read here.
        /// </summary>
        protected virtual void ValidateINTDeclaration_PersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2017 report)
        {
            HashSet<string> fragmentIds = new HashSet<string>();
            // A null tupleCollection means there is nothing to check: the method returns without
            // adding errors and without throwing.
            if (tupleCollection != null)
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    // The && chain short-circuits, so ChildElements is checked for null and
                    // emptiness before index 0 is read. A null contexts argument skips every
                    // tuple. A tuple whose first child belongs to another context is skipped
                    // entirely, even if later children are in scope.
                    if ((tuple.ChildElements != null) &&
(tuple.ChildElements.Count > 0) &&
(contexts != null) &&
contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        // Keys have the form {namespace}LocalName and must match exactly,
                        // including the version segment. For example, the usage code is looked up
                        // under pyde.02.05 and the full name under pyde.02.00, so a key written
                        // with the wrong version is treated as absent.
                        IDictionary<string,SBRElement> map = tuple.PopulatedChildElementsMap;
                        
                        // isEmpty stays false for the whole method, so each !isEmpty guard below
                        // reduces to its value checks.
                        bool isEmpty = false;
                        // TryGetValue sets the out element to null when the key is absent. It sets
                        // the element even when that element is nil, which later lets the error
                        // location point at a nil element that is present.
                        SBRElement propertyUsageCode = null, propertyFullName = null;
                        String valuePropertyUsageCode = null, valuePropertyFullName = null;
                        // A nil element leaves the value null, the same as an absent one, so the
                        // rules below treat nil and missing alike.
                        if (map.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.05.data}PersonUnstructuredName.Usage.Code", out propertyUsageCode) && (!propertyUsageCode.IsNil))
                        {
                            valuePropertyUsageCode = propertyUsageCode.Value;
                            }
                        if (map.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}PersonUnstructuredName.FullName.Text", out propertyFullName) && (!propertyFullName.IsNil))
                        {
                            valuePropertyFullName = propertyFullName.Value;
                            }
                        /* VR.PRIBEZA.GEN.000243 */
                        if ((!isEmpty && (String.IsNullOrWhiteSpace(valuePropertyUsageCode) || String.IsNullOrWhiteSpace(valuePropertyFullName))))
                        {
                            // Fails when either value is null, empty or only whitespace. For
                            // example, usage code DeclarationSignatory with full name "   " raises
                            // this error but not the usage-code rule below.
                            ProcessMessageDocument error = new ProcessMessageDocument()
                                {
                                    Code = "CMN.PRIBEZA.GEN.000243",
                                    Severity = ProcessMessageSeverity.Error,
                                    Description = "Both person unstructured name usage code and name must be provided"
                                };
                            // The + binds tighter than ?:, so the path suffix is appended only in
                            // the fallback branch. If the usage-code element exists, even as nil,
                            // its own location is used. Otherwise the tuple's location is extended
                            // with the expected element path.
                            error.Location = (propertyUsageCode != null)?DeriveSbrElementLocation(propertyUsageCode, false):DeriveSbrElementLocation(tuple, true) + "/pyde.02.05:PersonUnstructuredName.Usage.Code";
                            // The rule identifier is always the first parameter. The value
                            // parameters that follow may carry null when the element was missing
                            // or nil.
                            error.Parameters = new ProcessMessageParameters()
                            {
new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.000243"}
                        };
                            error.Parameters.Add(new ProcessMessageParameter()
                                {
                                    Name = "PTR313",
                                    Value = valuePropertyUsageCode
                                });
                            error.Parameters.Add(new ProcessMessageParameter()
                                {
                                    Name = "PTR314",
                                    Value = valuePropertyFullName
                                });
                            // The errors list must be non-null, or this Add throws once a rule
                            // fails. Errors keep the order in which the rules are evaluated.
                            errors.Add(error);
                        }
                        /* VR.PRIBEZA.GEN.436279 */
                        if ((!isEmpty && (valuePropertyUsageCode != @"DeclarationSignatory")))
                        {
                            // The != comparison is ordinal and case-sensitive, and null also
                            // fails. A tuple with no usage code therefore raises both 000243 and
                            // 436279, and a value of declarationsignatory raises only this one.
                            ProcessMessageDocument error = new ProcessMessageDocument()
                                {
                                    Code = "CMN.PRIBEZA.GEN.436279",
                                    Severity = ProcessMessageSeverity.Error,
                                    Description = "Declaration name must have a usage code of 'DeclarationSignatory'"
                                };
                            // Same location rule as above: the usage-code element when present,
                            // otherwise the tuple path plus the usage-code element name.
                            error.Location = (propertyUsageCode != null)?DeriveSbrElementLocation(propertyUsageCode, false):DeriveSbrElementLocation(tuple, true) + "/pyde.02.05:PersonUnstructuredName.Usage.Code";
                            error.Parameters = new ProcessMessageParameters()
                            {
new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.436279"}
                        };
                            error.Parameters.Add(new ProcessMessageParameter()
                                {
                                    Name = "PTR313",
                                    Value = valuePropertyUsageCode
                                });
                            errors.Add(error);
                        }
}
                }
}
}
        
        /// <summary>
        /// Reads five declaration values from each in-context tuple. Only one rule is applied: when
        /// report.INTExists is true, the statement type code must equal TrueAndCorrect.
        /// </summary>
        protected virtual void ValidateINTDeclarationCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2017 report)
        {
            HashSet<string> fragmentIds = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    if ((tuple.ChildElements != null) &&
(tuple.ChildElements.Count > 0) &&
(contexts != null) &&
contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        IDictionary<string,SBRElement> map = tuple.PopulatedChildElementsMap;
                        
                        // Each out variable stays null when its key is absent, and is set to the
                        // element even when that element is nil.
                        SBRElement propertyStatementTypeCode = null, propertyStatementAccepted = null, propertyStatement = null, propertySignatureDate = null, propertySignatoryIdentifier = null;
                        String valuePropertyStatementTypeCode = null;
                        // Absent or nil values keep their defaults: false for the indicator and
                        // DateTime.MinValue for the date. A missing indicator is therefore
                        // indistinguishable from an explicit false.
                        Boolean valuePropertyStatementAccepted = default(Boolean);
                        String valuePropertyStatement = null;
                        DateTime valuePropertySignatureDate = default(DateTime);
                        String valuePropertySignatoryIdentifier = null;
                        if (map.TryGetValue("{http://sbr.gov.au/icls/py/pyin/pyin.02.03.data}Declaration.StatementType.Code", out propertyStatementTypeCode) && (!propertyStatementTypeCode.IsNil))
                        {
                            valuePropertyStatementTypeCode = propertyStatementTypeCode.Value;
                            }
                        if (map.TryGetValue("{http://sbr.gov.au/icls/py/pyin/pyin.02.00.data}Declaration.StatementAccepted.Indicator", out propertyStatementAccepted) && (!propertyStatementAccepted.IsNil))
                        {
                            // The raw string is converted through ToBoolean only when the element
                            // exists and is not nil.
                            valuePropertyStatementAccepted = ToBoolean(propertyStatementAccepted.Value);
                            }
                        if (map.TryGetValue("{http://sbr.gov.au/icls/py/pyin/pyin.02.00.data}Declaration.Statement.Text", out propertyStatement) && (!propertyStatement.IsNil))
                        {
                            valuePropertyStatement = propertyStatement.Value;
                            }
                        if (map.TryGetValue("{http://sbr.gov.au/icls/py/pyin/pyin.02.00.data}Declaration.Signature.Date", out propertySignatureDate) && (!propertySignatureDate.IsNil))
                        {
                            // DateTime.Parse uses the current culture and throws FormatException
                            // on text it cannot parse. A malformed signature date ends the method
                            // at this point, before the rule below runs for this tuple or any
                            // later tuple.
                            valuePropertySignatureDate = DateTime.Parse(propertySignatureDate.Value);
                            }
                        if (map.TryGetValue("{http://sbr.gov.au/icls/py/pyin/pyin.02.00.data}Declaration.SignatoryIdentifier.Text", out propertySignatoryIdentifier) && (!propertySignatoryIdentifier.IsNil))
                        {
                            valuePropertySignatoryIdentifier = propertySignatoryIdentifier.Value;
                            }
                        /* VR.PRIBEZA.GEN.438061 */
                        if ((report.INTExists && (valuePropertyStatementTypeCode != @"TrueAndCorrect")))
                        {
                            // Applies only when report.INTExists is true; otherwise the tuple
                            // produces no error here at all. With INTExists true, a missing code
                            // (null) or a value such as trueandcorrect fails the case-sensitive
                            // comparison and raises 438061.
                            ProcessMessageDocument error = new ProcessMessageDocument()
                                {
                                    Code = "CMN.PRIBEZA.GEN.438061",
                                    Severity = ProcessMessageSeverity.Error,
                                    Description = "Declaration statement type code is required.",
                                    LongDescription = "If an Intermediary is present, Intermediary declaration statement type code must be supplied and must be \"TrueAndCorrect\"."
                                };
                            // Points at the statement type code element when it exists, otherwise
                            // at the tuple path extended with the pyin.02.03 element name.
                            error.Location = (propertyStatementTypeCode != null)?DeriveSbrElementLocation(propertyStatementTypeCode, false):DeriveSbrElementLocation(tuple, true) + "/pyin.02.03:Declaration.StatementType.Code";
                            error.Parameters = new ProcessMessageParameters()
                            {
new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438061"}
                        };
                            // PTR296 carries the value that was found, which is null when the code
                            // was absent or nil.
                            error.Parameters.Add(new ProcessMessageParameter()
                                {
                                    Name = "PTR296",
                                    Value = valuePropertyStatementTypeCode
                                });
                            errors.Add(error);
                        }
}
                }
}
}
        
        /// <summary>
        /// Checks the INT contact person-name tuples. The structure matches the declaration-name
        /// method above, but the parameter names differ (PTR171 and PTR242) and the required usage
        /// code is Contact instead of DeclarationSignatory.
        /// </summary>
        protected virtual void ValidateINTPersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2017 report)
        {
            HashSet<string> fragmentIds = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    // Same filter as the other methods: tuples without children, or whose first
                    // child is outside the given contexts, are skipped, and a null contexts
                    // argument skips all of them.
                    if ((tuple.ChildElements != null) &&
(tuple.ChildElements.Count > 0) &&
(contexts != null) &&
contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        IDictionary<string,SBRElement> map = tuple.PopulatedChildElementsMap;
                        
                        bool isEmpty = false;
                        SBRElement propertyUsageCode = null, propertyFullName = null;
                        String valuePropertyUsageCode = null, valuePropertyFullName = null;
                        // The usage code is read from pyde.02.05 and the name from pyde.02.00;
                        // both keys must match these strings exactly.
                        if (map.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.05.data}PersonUnstructuredName.Usage.Code", out propertyUsageCode) && (!propertyUsageCode.IsNil))
                        {
                            valuePropertyUsageCode = propertyUsageCode.Value;
                            }
                        if (map.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}PersonUnstructuredName.FullName.Text", out propertyFullName) && (!propertyFullName.IsNil))
                        {
                            valuePropertyFullName = propertyFullName.Value;
                            }
                        /* VR.PRIBEZA.GEN.000243 */
                        if ((!isEmpty && (String.IsNullOrWhiteSpace(valuePropertyUsageCode) || String.IsNullOrWhiteSpace(valuePropertyFullName))))
                        {
                            // Fails when the usage code or the full name is blank. PTR171 and
                            // PTR242 report the values as found, which may be null.
                            ProcessMessageDocument error = new ProcessMessageDocument()
                                {
                                    Code = "CMN.PRIBEZA.GEN.000243",
                                    Severity = ProcessMessageSeverity.Error,
                                    Description = "Both person unstructured name usage code and name must be provided"
                                };
                            // The location falls back to the tuple path plus the usage-code
                            // element name only when the usage-code element is absent from the
                            // map.
                            error.Location = (propertyUsageCode != null)?DeriveSbrElementLocation(propertyUsageCode, false):DeriveSbrElementLocation(tuple, true) + "/pyde.02.05:PersonUnstructuredName.Usage.Code";
                            error.Parameters = new ProcessMessageParameters()
                            {
new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.000243"}
                        };
                            error.Parameters.Add(new ProcessMessageParameter()
                                {
                                    Name = "PTR171",
                                    Value = valuePropertyUsageCode
                                });
                            error.Parameters.Add(new ProcessMessageParameter()
                                {
                                    Name = "PTR242",
                                    Value = valuePropertyFullName
                                });
                            errors.Add(error);
                        }
                        /* VR.PRIBEZA.GEN.432391 */
                        if ((!isEmpty && (valuePropertyUsageCode != @"Contact")))
                        {
                            // The comparison is ordinal, so Contact passes but contact or CONTACT
                            // fails. A missing usage code raises this error together with 000243
                            // for the same tuple.
                            ProcessMessageDocument error = new ProcessMessageDocument()
                                {
                                    Code = "CMN.PRIBEZA.GEN.432391",
                                    Severity = ProcessMessageSeverity.Error,
                                    Description = "Tax agent contact name must have a Usage code of 'Contact'",
                                    LongDescription = "The unstructured person name for the tax agent or intermediary contact must include a Usage Code of 'Contact'. Please contact your software vendor in order to rectify this error."
                                };
                            // The location targets the usage-code element, because that is the
                            // value this rule tests.
                            error.Location = (propertyUsageCode != null)?DeriveSbrElementLocation(propertyUsageCode, false):DeriveSbrElementLocation(tuple, true) + "/pyde.02.05:PersonUnstructuredName.Usage.Code";
                            error.Parameters = new ProcessMessageParameters()
                            {
new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.432391"}
                        };
                            error.Parameters.Add(new ProcessMessageParameter()
                                {
                                    Name = "PTR171",
                                    Value = valuePropertyUsageCode
                                });
                            errors.Add(error);
                        }
}
                }
}
}
        
        /// <summary>
        /// Checks each INT telephone tuple. It must have a number, the usage code 03, and a service
        /// line code of 01 or 02. One combined error is raised when any part fails.
        /// </summary>
        protected virtual void ValidateINTElectronicContactTelephoneCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2017 report)
        {
            HashSet<string> fragmentIds = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    if ((tuple.ChildElements != null) &&
(tuple.ChildElements.Count > 0) &&
(contexts != null) &&
contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        IDictionary<string,SBRElement> map = tuple.PopulatedChildElementsMap;
                        
                        // isEmpty is never set to true here, so the rule below depends only on the
                        // telephone values.
                        bool isEmpty = false;
                        SBRElement propertyNumber = null, propertyTypeCode = null, propertyServiceLineCode = null, propertyAreaCode = null;
                        String valuePropertyNumber = null, valuePropertyTypeCode = null, valuePropertyServiceLineCode = null, valuePropertyAreaCode = null;
                        // All four telephone keys use the pyde.02.00 namespace; an absent or nil
                        // element leaves its value null.
                        if (map.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}ElectronicContact.Telephone.Minimal.Number", out propertyNumber) && (!propertyNumber.IsNil))
                        {
                            valuePropertyNumber = propertyNumber.Value;
                            }
                        if (map.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}ElectronicContact.Telephone.Usage.Code", out propertyTypeCode) && (!propertyTypeCode.IsNil))
                        {
                            valuePropertyTypeCode = propertyTypeCode.Value;
                            }
                        if (map.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}ElectronicContact.Telephone.ServiceLine.Code", out propertyServiceLineCode) && (!propertyServiceLineCode.IsNil))
                        {
                            valuePropertyServiceLineCode = propertyServiceLineCode.Value;
                            }
                        if (map.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}ElectronicContact.Telephone.Area.Code", out propertyAreaCode) && (!propertyAreaCode.IsNil))
                        {
                            valuePropertyAreaCode = propertyAreaCode.Value;
                            }
                        /* VR.PRIBEZA.GEN.432016 */
                        if ((!isEmpty && ((valuePropertyNumber == null) || (valuePropertyTypeCode != @"03") || !IsMatch(valuePropertyServiceLineCode, @"^(01|02)$", RegexOptions.IgnoreCase))))
                        {
                            ProcessMessageDocument error = new ProcessMessageDocument()
                                {
                                    Code = "CMN.PRIBEZA.GEN.432016",
                                    Severity = ProcessMessageSeverity.Error,
                                    Description = "Telephone must include number, usage code '03' and service line code '01' or '02'.",
                                    LongDescription = "A telephone must include the number, a usage code of '03' - contact, and a service line code of '01' - Mobile or '02' - Landline or fixed line. An two digit area code should be provided for a landline."
                                };
                            // The location is always tied to the number element, or to the tuple
                            // path plus the number element name, even when the failing part is the
                            // type or service line code.
                            error.Location = (propertyNumber != null)?DeriveSbrElementLocation(propertyNumber, false):DeriveSbrElementLocation(tuple, true) + "/pyde.02.00:ElectronicContact.Telephone.Minimal.Number";
                            error.Parameters = new ProcessMessageParameters()
                            {
new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.432016"}
                        };
                            // PTR173, PTR245 and PTR244 carry the number, usage code and service
                            // line code as read, so any of them may be null.
                            error.Parameters.Add(new ProcessMessageParameter()
                                {
                                    Name = "PTR173",
                                    Value = valuePropertyNumber
                                });
                            error.Parameters.Add(new ProcessMessageParameter()
                                {
                                    Name = "PTR245",
                                    Value = valuePropertyTypeCode
                                });
                            error.Parameters.Add(new ProcessMessageParameter()
                                {
                                    Name = "PTR244",
                                    Value = valuePropertyServiceLineCode
                                });
                            errors.Add(error);
                        }
}
                }
}
}
        
        /// <summary>
        /// Checks each RP organisation-name tuple. The currency code and name type code must be
        /// present, the currency code must be C or P, and the name type must be MN or MTR. Each
        /// failed rule adds its own error, so one bad tuple can produce up to four.
        /// </summary>
        protected virtual void ValidateRPOrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2017 report)
        {
            HashSet<string> fragmentIds = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    if ((tuple.ChildElements != null) &&
(tuple.ChildElements.Count > 0) &&
(contexts != null) &&
contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        IDictionary<string,SBRElement> map = tuple.PopulatedChildElementsMap;
                        
                        bool isEmpty = false;
                        // The three values come from pyde.02.00 keys; any that is absent or nil
                        // stays null.
                        SBRElement propertyCurencyCode = null, propertyNameType = null, propertyName = null;
                        String valuePropertyCurencyCode = null, valuePropertyNameType = null, valuePropertyName = null;
                        if (map.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}OrganisationNameDetails.Currency.Code", out propertyCurencyCode) && (!propertyCurencyCode.IsNil))
                        {
                            valuePropertyCurencyCode = propertyCurencyCode.Value;
                            }
                        if (map.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}OrganisationNameDetails.OrganisationalNameType.Code", out propertyNameType) && (!propertyNameType.IsNil))
                        {
                            valuePropertyNameType = propertyNameType.Value;
                            }
                        if (map.TryGetValue("{http://sbr.gov.au/icls/py/pyde/pyde.02.00.data}OrganisationNameDetails.OrganisationalName.Text", out propertyName) && (!propertyName.IsNil))
                        {
                            valuePropertyName = propertyName.Value;
                            }
                        /* VR.PRIBEZA.GEN.410140 */
                        if ((!isEmpty && String.IsNullOrWhiteSpace(valuePropertyCurencyCode)))
                        {
                            // Raised when the currency code is null, empty or whitespace only.
                            ProcessMessageDocument error = new ProcessMessageDocument()
                                {
                                    Code = "CMN.PRIBEZA.GEN.410140",
                                    Severity = ProcessMessageSeverity.Error,
                                    Description = "Organisation Name Currency Code must be present"
                                };
                            // The location points at the currency element when it exists,
                            // otherwise at the tuple path plus the currency element name.
                            error.Location = (propertyCurencyCode != null)?DeriveSbrElementLocation(propertyCurencyCode, false):DeriveSbrElementLocation(tuple, true) + "/pyde.02.00:OrganisationNameDetails.Currency.Code";
                            error.Parameters = new ProcessMessageParameters()
                            {
new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410140"}
                        };
                            errors.Add(error);
                        }
                        /* VR.PRIBEZA.GEN.410147 */
                        if ((!isEmpty && String.IsNullOrWhiteSpace(valuePropertyNameType)))
                        {
                            // Raised when the name type code is blank. The check does not look at
                            // the organisation name itself.
                            ProcessMessageDocument error = new ProcessMessageDocument()
                                {
                                    Code = "CMN.PRIBEZA.GEN.410147",
                                    Severity = ProcessMessageSeverity.Error,
                                    Description = "Name Type Code must be present if Name of the Interposed Entity is present."
                                };
                            error.Location = (propertyNameType != null)?DeriveSbrElementLocation(propertyNameType, false):DeriveSbrElementLocation(tuple, true) + "/pyde.02.00:OrganisationNameDetails.OrganisationalNameType.Code";
                            error.Parameters = new ProcessMessageParameters()
                            {
new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410147"}
                        };
                            errors.Add(error);
                        }
                        /* VR.PRIBEZA.GEN.430850 */
                        if ((!String.IsNullOrWhiteSpace(valuePropertyCurencyCode) && !IsMatch(valuePropertyCurencyCode, @"^(C|P)$", RegexOptions.IgnoreCase)))
                        {
                            // Runs only for a non-blank currency code, so a missing code raises
                            // 410140 but never this rule. IgnoreCase lets c and p pass, and the
                            // anchors reject longer values such as CP.
                            ProcessMessageDocument error = new ProcessMessageDocument()
                                {
                                    Code = "CMN.PRIBEZA.GEN.430850",
                                    Severity = ProcessMessageSeverity.Error,
                                    Description = "Orgnaisation name Currency code must be 'C' or 'P'",
                                    LongDescription = "Organisation Name Details Currency Code must be 'C' for current organisation name or 'P' for previous organisation name"
                                };
                            error.Location = (propertyCurencyCode != null)?DeriveSbrElementLocation(propertyCurencyCode, false):DeriveSbrElementLocation(tuple, true) + "/pyde.02.00:OrganisationNameDetails.Currency.Code";
                            error.Parameters = new ProcessMessageParameters()
                            {
new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.430850"}
                        };
                            errors.Add(error);
                        }
                        /* VR.PRIBEZA.PTR.430281 */
                        if ((!isEmpty && (!IsMatch(valuePropertyNameType, @"^(MN|MTR)$", RegexOptions.IgnoreCase) || !IsMatch(valuePropertyCurencyCode, @"^(C|P)$", RegexOptions.IgnoreCase))))
                        {
                            // A single combined rule that fails when either code misses its
                            // pattern. With name type MN and currency X, both 430850 and this
                            // error are raised. With mn and c, neither is raised, because both
                            // pattern checks ignore case.
                            ProcessMessageDocument error = new ProcessMessageDocument()
                                {
                                    Code = "CMN.PRIBEZA.GEN.430305",
                                    Severity = ProcessMessageSeverity.Error,
                                    Description = "Organisation Name Type code must be 'MN' or 'MTR' and Currency Code must be 'C' or 'P'",
                                    LongDescription = "A non-individual name must have the Name Type code 'MN' (main) or 'MTR' (main trading name) and a Currency Code 'C' (current) or 'P' (previous). Please contact your software vendor in order to rectify this error."
                                };
                            // Unlike the other rules in this method, the location points at the
                            // organisation name text element, or at the tuple path plus that
                            // element's name, not at either code.
                            error.Location = (propertyName != null)?DeriveSbrElementLocation(propertyName, false):DeriveSbrElementLocation(tuple, true) + "/pyde.02.00:OrganisationNameDetails.OrganisationalName.Text";
                            // The RuleIdentifier parameter is the only parameter for this error;
                            // the failing code values are not attached.
                            error.Parameters = new ProcessMessageParameters()
                            {
new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.PTR.430281"}
                        };
                            errors.Add(error);
                        }
}
                }
}
}
        
        protected virtual void ValidateRPOrganisationNameDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2017 report)
        {
            HashSet<string> fragmentIds = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    if ((tuple.ChildElements != null) &&
(tuple.ChildElements.Count > 0) &&
(contexts != null) &&
contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        IDictionary<string,SBRElement> map = tuple.PopulatedChildElementsMap;
                }
}
}
}
    }
}
