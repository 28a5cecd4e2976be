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
        /// Checks that each in-context organisation name tuple carries name type "MN" and currency
        /// "C", adding at most one message per tuple to errors; a null tuple collection adds
        /// nothing.
        /// </summary>
        protected virtual void ValidateRPTransferee_OrganisationNameDetailsCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FITR2018 report)
        {
			System.Collections.Generic.HashSet<string> contextIds = new System.Collections.Generic.HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tupleElement in tupleCollection)
                {
                    // A tuple is validated only when it has children and its first child's context
                    // is one of the supplied contexts; a null context list therefore skips every
                    // tuple, and the other children's contexts are never compared.
                    if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count() > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                    {
                        // retrieve child elements
                        System.Collections.Generic.IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleElementChildren = tupleElement.PopulatedChildElementsMap;

                        // contexts are not empty, validation would be required 
                        bool isReportAvailable = true;

                        // build an element dictionary
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_138 = null;
                        string _value_138 = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_141 = null;
                        string _value_141 = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_145 = null;
                        string _value_145 = null;

                        // get _value_138
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalNameType.Code", out _element_138) && _element_138.IsNil == false)
                        {
                            // A nil element leaves the value null, so for this rule it is treated
                            // the same as an absent one.
                            _value_138 = _element_138.Value;
                        }

                        // get _value_141
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.Currency.Code", out _element_141) && _element_141.IsNil == false)
                        {
                            _value_141 = _element_141.Value;
                        }

                        // get _value_145
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalName.Text", out _element_145) && _element_145.IsNil == false)
                        {
                            _value_145 = _element_145.Value;
                        }

                        // The check is an OR of two inequalities, so a tuple fails when either
                        // code is wrong; a missing or nil child leaves its value null, which never
                        // equals the expected string, so absence fails the rule too.
                        if (isReportAvailable && ((_value_138 != "MN") || (_value_141 != "C")))
                        {
                            // Parameterise the error message for first inner rule 
                            DataContracts.ProcessMessageDocument _error_138 = new DataContracts.ProcessMessageDocument()
                            {
                                Code = "CMN.PRIBEZA.GEN.438006"
                                , Severity = (DataContracts.ProcessMessageSeverity)DataContracts.ProcessMessageSeverity.Error
                                , Description = "Organisation Name Type Code must be 'MN' and Organisation Name Currency Code must be 'C'."
                                , Location = _element_145 == null ? DeriveSbrElementLocation(tupleElement, true) + "/tns:OrganisationNameDetails.OrganisationalName.Text" : DeriveSbrElementLocation(_element_145, false)
                                , Parameters = new DataContracts.ProcessMessageParameters()
                                    {
                                        new DataContracts.ProcessMessageParameter{Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.438006"}                                    }
                            };

                            // EXTENSION: Add the offending element to the message parameter
                            _error_138.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "FITR170", Value = _value_138 });

                            // EXTENSION: Add the offending element to the message parameter
                            _error_138.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "FITR196", Value = _value_141 });

                            // add error message document to the list
                            errors.Add(_error_138);
                        }
                    }
                }
            }
        }

    #region private methods

    #endregion
        /// <summary>
        /// Checks that each in-context declaration name tuple carries usage "DeclarationSignatory",
        /// adding at most one message per tuple.
        /// </summary>
        protected virtual void ValidateRPDeclaration_PersonUnstructuredNameCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FITR2018 report)
        {
			System.Collections.Generic.HashSet<string> contextIds = new System.Collections.Generic.HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tupleElement in tupleCollection)
                {
                    // The same context gate applies here: only the first child's context decides
                    // whether the tuple is checked.
                    if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count() > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                    {
                        // retrieve child elements
                        System.Collections.Generic.IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleElementChildren = tupleElement.PopulatedChildElementsMap;

                        // contexts are not empty, validation would be required 
                        bool isReportAvailable = true;

                        // build an element dictionary
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_134 = null;
                        string _value_134 = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_137 = null;
                        string _value_137 = null;

                        // get _value_134
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonUnstructuredName.Usage.Code", out _element_134) && _element_134.IsNil == false)
                        {
                            _value_134 = _element_134.Value;
                        }

                        // get _value_137
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonUnstructuredName.FullName.Text", out _element_137) && _element_137.IsNil == false)
                        {
                            _value_137 = _element_137.Value;
                        }

                        // Matching is exact and case-sensitive, so "declarationsignatory" or a
                        // missing usage code fails.
                        if (isReportAvailable && (_value_134 != "DeclarationSignatory"))
                        {
                            // Parameterise the error message for first inner rule 
                            DataContracts.ProcessMessageDocument _error_134 = new DataContracts.ProcessMessageDocument()
                            {
                                Code = "CMN.PRIBEZA.GEN.436279"
                                , Severity = (DataContracts.ProcessMessageSeverity)DataContracts.ProcessMessageSeverity.Error
                                , Description = "Declaration name must have a usage code of 'DeclarationSignatory'"
                                , Location = _element_134 == null ? DeriveSbrElementLocation(tupleElement, true) + "/tns:PersonUnstructuredName.Usage.Code" : DeriveSbrElementLocation(_element_134, false)
                                , Parameters = new DataContracts.ProcessMessageParameters()
                                    {
                                        new DataContracts.ProcessMessageParameter{Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.436279"}                                    }
                            };

                            // EXTENSION: Add the offending element to the message parameter
                            _error_134.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "FITR166", Value = _value_134 });

                            // add error message document to the list
                            errors.Add(_error_134);
                        }
                    }
                }
            }
        }

    #region private methods

    #endregion
        /// <summary>
        /// Checks the declaration statement type of each in-context declaration tuple, but only
        /// when the report has no intermediary.
        /// </summary>
        protected virtual void ValidateRPDeclarationCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FITR2018 report)
        {
			System.Collections.Generic.HashSet<string> contextIds = new System.Collections.Generic.HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tupleElement in tupleCollection)
                {
                    // The same context gate applies here: only the first child's context decides
                    // whether the tuple is checked.
                    if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count() > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                    {
                        // retrieve child elements
                        System.Collections.Generic.IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleElementChildren = tupleElement.PopulatedChildElementsMap;

                        // build an element dictionary
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_103 = null;
                        string _value_103 = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_109 = null;
                        bool? _logicalvalue_109 = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_110 = null;
                        string _value_110 = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_113 = null;
                        string _value_113 = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_118 = null;
                        string _value_118 = null;

                        // get _value_103
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.StatementType.Code", out _element_103) && _element_103.IsNil == false)
                        {
                            _value_103 = _element_103.Value;
                        }

                        // get _logicalvalue_109
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.StatementAccepted.Indicator", out _element_109) && _element_109.IsNil == false)
                        {
                            // ToBoolean turns the indicator text into a value that is kept but not
                            // checked by any rule in this method.
                            _logicalvalue_109 = ToBoolean(_element_109.Value);
                        }

                        // get _value_110
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.Statement.Text", out _element_110) && _element_110.IsNil == false)
                        {
                            _value_110 = _element_110.Value;
                        }

                        // get _datevalue_113
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.Signature.Date", out _element_113) && _element_113.IsNil == false)
                        {
						    // The parsed date is discarded, so this line only makes a malformed
						    // signature date throw a FormatException out of the validator instead
						    // of producing a rule message.
						    DateTime.Parse(_element_113.Value);
                        }

                        // get _value_118
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.SignatoryIdentifier.Text", out _element_118) && _element_118.IsNil == false)
                        {
                            _value_118 = _element_118.Value;
                        }

                        // Unlike the sibling validators, this rule has no isReportAvailable guard;
                        // it fires only when the report has no intermediary, and then any
                        // statement type other than "TrueAndCorrect" fails, including a missing or
                        // nil one.
                        if (!report.INTExists && (_value_103 != "TrueAndCorrect"))
                        {
                            // Parameterise the error message for first inner rule 
                            DataContracts.ProcessMessageDocument _error_103 = new DataContracts.ProcessMessageDocument()
                            {
                                Code = "CMN.PRIBEZA.GEN.438062"
                                , Severity = (DataContracts.ProcessMessageSeverity)DataContracts.ProcessMessageSeverity.Error
                                , Description = "Declaration statement type code is required."
                                , LongDescription = "If an Intermediary is not present, Reporting Party Declaration Statement Type Code must be supplied and must be \"TrueAndCorrect\"."
                                , Location = _element_103 == null ? DeriveSbrElementLocation(tupleElement, true) + "/tns:Declaration.StatementType.Code" : DeriveSbrElementLocation(_element_103, false)
                                , Parameters = new DataContracts.ProcessMessageParameters()
                                    {
                                        new DataContracts.ProcessMessageParameter{Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.438062"}                                    }
                            };

                            // EXTENSION: Add the offending element to the message parameter
                            _error_103.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "FITR161", Value = _value_103 });

                            // add error message document to the list
                            errors.Add(_error_103);
                        }
                    }
                }
            }
        }

    #region private methods

    #endregion
        /// <summary>
        /// Checks that each in-context person name tuple carries type "LGL", currency "C" and usage
        /// "Contact".
        /// </summary>
        protected virtual void ValidateRPPersonNameDetailsCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FITR2018 report)
        {
			System.Collections.Generic.HashSet<string> contextIds = new System.Collections.Generic.HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tupleElement in tupleCollection)
                {
                    // The same context gate applies here: only the first child's context decides
                    // whether the tuple is checked.
                    if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count() > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                    {
                        // retrieve child elements
                        System.Collections.Generic.IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleElementChildren = tupleElement.PopulatedChildElementsMap;

                        // contexts are not empty, validation would be required 
                        bool isReportAvailable = true;

                        // build an element dictionary
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_138 = null;
                        string _value_138 = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_141 = null;
                        string _value_141 = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_144 = null;
                        string _value_144 = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_145 = null;
                        string _value_145 = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_146 = null;
                        string _value_146 = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_147 = null;
                        string _value_147 = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_150 = null;
                        string _value_150 = null;

                        // get _value_138
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.PersonNameType.Code", out _element_138) && _element_138.IsNil == false)
                        {
                            // Nil and absent children both leave the value null, which fails the
                            // comparison below.
                            _value_138 = _element_138.Value;
                        }

                        // get _value_141
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Currency.Code", out _element_141) && _element_141.IsNil == false)
                        {
                            _value_141 = _element_141.Value;
                        }

                        // get _value_144
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Usage.Code", out _element_144) && _element_144.IsNil == false)
                        {
                            _value_144 = _element_144.Value;
                        }

                        // get _value_145
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Title.Text", out _element_145) && _element_145.IsNil == false)
                        {
                            _value_145 = _element_145.Value;
                        }

                        // get _value_146
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.NameSuffix.Text", out _element_146) && _element_146.IsNil == false)
                        {
                            _value_146 = _element_146.Value;
                        }

                        // get _value_147
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.FamilyName.Text", out _element_147) && _element_147.IsNil == false)
                        {
                            _value_147 = _element_147.Value;
                        }

                        // get _value_150
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.GivenName.Text", out _element_150) && _element_150.IsNil == false)
                        {
                            _value_150 = _element_150.Value;
                        }

                        // get _value_151
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.OtherGivenName.Text", out var _element_151) && _element_151.IsNil == false)
                        {
                            // The other given name is read but kept nowhere, so no rule here
                            // depends on it.
                            _ = _element_151.Value;
                        }

                        // Any one of the three codes being wrong or absent raises a single
                        // message; for example Type "LGL", Currency "C" and Usage "Postal" still
                        // fails on Usage alone.
                        if (isReportAvailable && ((_value_138 != "LGL") || (_value_141 != "C") || (_value_144 != "Contact")))
                        {
                            // Parameterise the error message for first inner rule 
                            DataContracts.ProcessMessageDocument _error_138 = new DataContracts.ProcessMessageDocument()
                            {
                                Code = "CMN.PRIBEZA.GEN.432435"
                                , Severity = (DataContracts.ProcessMessageSeverity)DataContracts.ProcessMessageSeverity.Error
                                , Description = "Individual name Type code, Currency code and Usage code must be present and correct"
                                , LongDescription = "Each person name must have the Name Type code 'LGL' (legal), Currency Code 'C' (current) and Usage code 'Contact'. Please contact your software vendor in order to rectify this error"
                                , Location = _element_147 == null ? DeriveSbrElementLocation(tupleElement, true) + "/tns:PersonNameDetails.FamilyName.Text" : DeriveSbrElementLocation(_element_147, false)
                                , Parameters = new DataContracts.ProcessMessageParameters()
                                    {
                                        new DataContracts.ProcessMessageParameter{Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.432435"}                                    }
                            };

                            // EXTENSION: Add the offending element to the message parameter
                            _error_138.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "FITR138", Value = _value_138 });

                            // EXTENSION: Add the offending element to the message parameter
                            _error_138.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "FITR139", Value = _value_141 });

                            // EXTENSION: Add the offending element to the message parameter
                            _error_138.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "FITR140", Value = _value_144 });

                            // add error message document to the list
                            errors.Add(_error_138);
                        }
                    }
                }
            }
        }

    #region private methods

    #endregion
        /// <summary>
        /// Checks that each in-context telephone tuple carries usage "03" and service line "01" or
        /// "02".
        /// </summary>
        protected virtual void ValidateRPElectronicContactTelephoneCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FITR2018 report)
        {
			System.Collections.Generic.HashSet<string> contextIds = new System.Collections.Generic.HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tupleElement in tupleCollection)
                {
                    // The same context gate applies here: only the first child's context decides
                    // whether the tuple is checked.
                    if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count() > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                    {
                        // retrieve child elements
                        System.Collections.Generic.IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleElementChildren = tupleElement.PopulatedChildElementsMap;

                        // contexts are not empty, validation would be required 
                        bool isReportAvailable = true;

                        // build an element dictionary
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_131 = null;
                        string _value_131 = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_133 = null;
                        string _value_133 = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_134 = null;
                        string _value_134 = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_135 = null;
                        string _value_135 = null;

                        // get _value_131
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Usage.Code", out _element_131) && _element_131.IsNil == false)
                        {
                            _value_131 = _element_131.Value;
                        }

                        // get _value_133
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.ServiceLine.Code", out _element_133) && _element_133.IsNil == false)
                        {
                            _value_133 = _element_133.Value;
                        }

                        // get _value_134
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Area.Code", out _element_134) && _element_134.IsNil == false)
                        {
                            _value_134 = _element_134.Value;
                        }

                        // get _value_135
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Minimal.Number", out _element_135) && _element_135.IsNil == false)
                        {
                            _value_135 = _element_135.Value;
                        }

                        // The usage code must equal "03" exactly and case-sensitively, while the
                        // service line pattern ignores case; a null service line is handed to
                        // IsMatch, and its handling of null decides whether a missing code fails
                        // here.
                        if (isReportAvailable && ((_value_131 != "03") || (!IsMatch(_value_133, "^(01|02)$", RegexOptions.IgnoreCase))))
                        {
                            // Parameterise the error message for first inner rule 
                            DataContracts.ProcessMessageDocument _error_131 = new DataContracts.ProcessMessageDocument()
                            {
                                Code = "CMN.PRIBEZA.GEN.500131"
                                , Severity = (DataContracts.ProcessMessageSeverity)DataContracts.ProcessMessageSeverity.Error
                                , Description = "Telephone must include usage code '03' and service line code '01' or '02'."
                                , Location = _element_135 == null ? DeriveSbrElementLocation(tupleElement, true) + "/tns:ElectronicContact.Telephone.Minimal.Number" : DeriveSbrElementLocation(_element_135, false)
                                , Parameters = new DataContracts.ProcessMessageParameters()
                                    {
                                        new DataContracts.ProcessMessageParameter{Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.500131"}                                    }
                            };

                            // EXTENSION: Add the offending element to the message parameter
                            _error_131.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "FITR141", Value = _value_131 });

                            // EXTENSION: Add the offending element to the message parameter
                            _error_131.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "FITR142", Value = _value_133 });

                            // add error message document to the list
                            errors.Add(_error_131);
                        }
                    }
                }
            }
        }

    #region private methods

    #endregion
        /// <summary>
        /// Checks that each in-context email tuple has a non-blank address and usage "03".
        /// </summary>
        protected virtual void ValidateRPElectronicContactElectronicMailCollection(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, System.Collections.Generic.IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> contexts, FITR2018 report)
        {
			System.Collections.Generic.HashSet<string> contextIds = new System.Collections.Generic.HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement tupleElement in tupleCollection)
                {
                    // The same context gate applies here: only the first child's context decides
                    // whether the tuple is checked.
                    if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count() > 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                    {
                        // retrieve child elements
                        System.Collections.Generic.IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleElementChildren = tupleElement.PopulatedChildElementsMap;

                        // contexts are not empty, validation would be required 
                        bool isReportAvailable = true;

                        // build an element dictionary
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_92 = null;
                        string _value_92 = null;
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement _element_97 = null;
                        string _value_97 = null;

                        // get _value_92
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.ElectronicMail.Address.Text", out _element_92) && _element_92.IsNil == false)
                        {
                            _value_92 = _element_92.Value;
                        }

                        // get _value_97
                        if (tupleElementChildren.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.ElectronicMail.Usage.Code", out _element_97) && _element_97.IsNil == false)
                        {
                            _value_97 = _element_97.Value;
                        }

                        // An address of only spaces counts as missing, the same as an absent or
                        // nil one; the usage code must be exactly "03".
                        if (isReportAvailable && (string.IsNullOrWhiteSpace(_value_92) || (_value_97 != "03")))
                        {
                            // Parameterise the error message for first inner rule 
                            DataContracts.ProcessMessageDocument _error_92 = new DataContracts.ProcessMessageDocument()
                            {
                                Code = "CMN.PRIBEZA.GEN.500140"
                                , Severity = (DataContracts.ProcessMessageSeverity)DataContracts.ProcessMessageSeverity.Error
                                , Description = "Email address must include an address and a usage code '03'."
                                , Location = _element_97 == null ? DeriveSbrElementLocation(tupleElement, true) + "/tns:ElectronicContact.ElectronicMail.Usage.Code" : DeriveSbrElementLocation(_element_97, false)
                                , Parameters = new DataContracts.ProcessMessageParameters()
                                    {
                                        new DataContracts.ProcessMessageParameter{Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.500140"}                                    }
                            };

                            // EXTENSION: Add the offending element to the message parameter
                            _error_92.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "FITR109", Value = _value_92 });

                            // EXTENSION: Add the offending element to the message parameter
                            _error_92.Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "FITR158", Value = _value_97 });

                            // add error message document to the list
                            errors.Add(_error_92);
                        }
                    }
                }
            }
        }

    #region private methods

    #endregion

        #region Regular Expressions
    private static Regex StripWhitespace = new Regex(@"\s*");
    #endregion Regular Expressions
    }
}
