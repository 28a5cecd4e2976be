/*
 * Applies composite validation rules to repeating tuples of an FTER2018 report and appends one
 * ProcessMessageDocument error to the caller's errors list for each tuple that breaks a rule. The
 * checked tuples are person unstructured names, declarations, telephone contacts, organisation
 * names and person name details. The rule-bearing methods share one shape: walk the tuple
 * collection, keep tuples whose first child's context is among the supplied contexts, and read
 * child values by namespace-qualified key from the tuple's populated-child map, where a missing or
 * nil child leaves the value null or default. They then compare those values with fixed codes.
 * These methods never clear or stop the list, so messages from every call accumulate in the order
 * the caller invokes them. Apart from that list, the report object is read in one place, for its
 * INTExists flag.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationFTER
{
	using System.Collections.Generic;
	using Metadata = Au.Gov.Sbr.Xbrl.Metadata;
	using DataContracts;
	using System.Linq;
	using System.Text.RegularExpressions;

	/// <summary>
	/// Implements the consumption aspects of the 2018.xbrl report
	/// </summary>
	public partial class FTER2018Consumer
	{
		/// <summary>
		/// Requires the usage code of each in-context person unstructured name tuple to be exactly
		/// "DeclarationSignatory", adding one error per failing tuple. The full-name child is
		/// looked up so the error can point at it. Its text does not affect whether the rule fires,
		/// and the report argument is not consulted.
		/// </summary>
		protected virtual void ValidateINTDeclaration_PersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<Metadata.SBRContext> contexts, FTER2018 report)
		{
			var processed = new HashSet<string>();

			// A null collection produces no messages, and so does an empty one, since the loop
			// body never runs.
			if(tupleCollection != null)
			{
				// A tuple is checked when it has at least one child and its first child's context
				// is found in contexts by Contains. A null contexts therefore skips every tuple.
				// Children after the first are not checked for context.
				foreach(var tuple in tupleCollection)
				{
					// For the purpose of validation then an element is not present if no nil value,and no text or child element is supplied.
					if(tuple.ChildElements != null
						&& tuple.ChildElements.Count != 0
						&& contexts != null
						&& contexts.Contains(tuple.ChildElements[0].Context))
					{
						// Keys in this map take the "{namespace}LocalName" form, so each lookup
						// below must match both the namespace and the local name exactly. A child
						// that is not in the map leaves both its element and its value variables
						// null.
						var element_info_map = tuple.PopulatedChildElementsMap;

						// Retrieve 'Container' element values into ContainerType variables.
						
						Metadata.SBRElement PersonUnstructuredName_UsageCodeElement = null;
						// Stays null when the child is missing or nil. The comparison below counts
						// both of those cases as a wrong code.
						string PersonUnstructuredName_UsageCodeValue = null;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonUnstructuredName.Usage.Code",out PersonUnstructuredName_UsageCodeElement))
						{
							// A nil element is still found in the map, but it supplies no value,
							// so for this rule it behaves like a missing code.
							if(!PersonUnstructuredName_UsageCodeElement.IsNil)
							{
								PersonUnstructuredName_UsageCodeValue =PersonUnstructuredName_UsageCodeElement.Value;
							}
						}
						// Kept so the error location can name this element when it exists, rather
						// than a path derived from the tuple.
						Metadata.SBRElement PersonUnstructuredName_FullName_TextElement = null;
						string PersonUnstructuredName_FullName_TextValue = null;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonUnstructuredName.FullName.Text",out PersonUnstructuredName_FullName_TextElement))
						{
							if(!PersonUnstructuredName_FullName_TextElement.IsNil)
							{
								PersonUnstructuredName_FullName_TextValue =PersonUnstructuredName_FullName_TextElement.Value;
							}
						}

						// Validate composite rules.
						
						if(PersonUnstructuredName_UsageCodeValue != "DeclarationSignatory"
						)
						{
							// Fires for any usage code other than exactly "DeclarationSignatory",
							// because C# string inequality is ordinal and case-sensitive. For
							// example, "DeclarationSignatory" passes, while
							// "declarationsignatory", a missing code and a nil code (all
							// non-matching or null) fail. The location is built from the full-name
							// element when it exists. Otherwise it is the tuple's path with
							// "/tns:PersonUnstructuredName.FullName.Text" appended. FTER164 echoes
							// the supplied code, null included.
							errors.Add(new ProcessMessageDocument
							{
								Code="CMN.PRIBEZA.GEN.436279"
								// @Severity set in ErrorFactory.xslt
								,Severity=ProcessMessageSeverity.Error
								,Location=PersonUnstructuredName_FullName_TextElement == null ? DeriveSbrElementLocation(tuple, true)+"/tns:PersonUnstructuredName.FullName.Text" : DeriveSbrElementLocation(PersonUnstructuredName_FullName_TextElement,false)
								// @Description set in ErrorFactory.xslt
								,Description="Declaration name must have a usage code of 'DeclarationSignatory'"
								,LongDescription=null
								,ErrorLevelCode=null
								,Parameters=new ProcessMessageParameters
								{
									new ProcessMessageParameter {Name="RuleIdentifier",Value="VR.PRIBEZA.GEN.436279"}
						// add additional reporting elements
									
						,new ProcessMessageParameter {Name="FTER164",Value=PersonUnstructuredName_UsageCodeValue}
						}
							});
						}
						
					}
				}
			}
		}
		/// <summary>
		/// Validates declaration tuples. When report.INTExists is true, the statement type code
		/// must be exactly "TrueAndCorrect". The acceptance indicator, statement text, signature
		/// date and signatory identifier are also read into locals, but only the statement type
		/// code decides whether an error is added.
		/// </summary>
		protected virtual void ValidateINTDeclarationCollection(List<ProcessMessageDocument> errors, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<Metadata.SBRContext> contexts, FTER2018 report)
		{
			var processed = new HashSet<string>();

			if(tupleCollection != null)
			{
				foreach(var tuple in tupleCollection)
				{
					// For the purpose of validation then an element is not present if no nil value,and no text or child element is supplied.
					if(tuple.ChildElements != null
						&& tuple.ChildElements.Count != 0
						&& contexts != null
						&& contexts.Contains(tuple.ChildElements[0].Context))
					{
						// The same namespace-qualified lookup applies here. Each child below
						// starts as null or default and keeps that value when it is absent or nil.
						var element_info_map = tuple.PopulatedChildElementsMap;

						// Retrieve 'Container' element values into ContainerType variables.
						
						Metadata.SBRElement Declaration_StatementType_CodeElement = null;
						string Declaration_StatementType_CodeValue = null;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.StatementType.Code",out Declaration_StatementType_CodeElement))
						{
							if(!Declaration_StatementType_CodeElement.IsNil)
							{
								Declaration_StatementType_CodeValue =Declaration_StatementType_CodeElement.Value;
							}
						}
						// Starts as false, so an absent or nil indicator cannot be told apart from
						// an explicit false.
						Metadata.SBRElement Declaration_StatementAccepted_IndicatorElement = null;
						bool Declaration_StatementAccepted_IndicatorValue = false;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.StatementAccepted.Indicator",out Declaration_StatementAccepted_IndicatorElement))
						{
							if(!Declaration_StatementAccepted_IndicatorElement.IsNil)
							{
								// ToBoolean yields a nullable result. A null result, meaning text
								// it does not convert, is coerced to false by the ?? operator.
								Declaration_StatementAccepted_IndicatorValue =ToBoolean(Declaration_StatementAccepted_IndicatorElement.Value) ?? false;
							}
						}
						Metadata.SBRElement Declaration_Statement_TextElement = null;
						string Declaration_Statement_TextValue = null;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.Statement.Text",out Declaration_Statement_TextElement))
						{
							if(!Declaration_Statement_TextElement.IsNil)
							{
								Declaration_Statement_TextValue =Declaration_Statement_TextElement.Value;
							}
						}
						Metadata.SBRElement Declaration_Signature_DateElement = null;
						// Stays DateTime.MinValue, the default, when the date child is missing or
						// nil.
						System.DateTime Declaration_Signature_DateValue = default(System.DateTime);
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.Signature.Date",out Declaration_Signature_DateElement))
						{
							if(!Declaration_Signature_DateElement.IsNil)
							{						
								// Perform a date parse on the date.
								Declaration_Signature_DateValue = System.DateTime.Parse(Declaration_Signature_DateElement.Value);
							}
						}
						Metadata.SBRElement Declaration_SignatoryIdentifier_TextElement = null;
						string Declaration_SignatoryIdentifier_TextValue = null;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.SignatoryIdentifier.Text",out Declaration_SignatoryIdentifier_TextElement))
						{
							if(!Declaration_SignatoryIdentifier_TextElement.IsNil)
							{
								Declaration_SignatoryIdentifier_TextValue =Declaration_SignatoryIdentifier_TextElement.Value;
							}
						}

						// Validate composite rules.
						
						if(report.INTExists
						&& Declaration_StatementType_CodeValue != "TrueAndCorrect"
						)
						{
							// With report.INTExists false, no tuple can fail this rule. With it
							// true, any statement type code other than exactly "TrueAndCorrect"
							// fails, null included. For example, INTExists true with
							// "TrueAndCorrect" adds nothing, while "trueandcorrect" or an absent
							// code adds an error located at the tuple path plus
							// "/tns:Declaration.StatementType.Code". FTER159 echoes the supplied
							// code.
							errors.Add(new ProcessMessageDocument
							{
								Code="CMN.PRIBEZA.GEN.438061"
								// @Severity set in ErrorFactory.xslt
								,Severity=ProcessMessageSeverity.Error
								,Location=Declaration_StatementType_CodeElement == null ? DeriveSbrElementLocation(tuple, true)+"/tns:Declaration.StatementType.Code" : DeriveSbrElementLocation(Declaration_StatementType_CodeElement,false)
								// @Description set in ErrorFactory.xslt
								,Description="Declaration statement type code is required."
								,LongDescription="If an Intermediary is present, Intermediary declaration statement type code must be supplied and must be \"TrueAndCorrect\"."
								,ErrorLevelCode=null
								,Parameters=new ProcessMessageParameters
								{
									new ProcessMessageParameter {Name="RuleIdentifier",Value="VR.PRIBEZA.GEN.438061"}
						// add additional reporting elements
									
						,new ProcessMessageParameter {Name="FTER159",Value=Declaration_StatementType_CodeValue}
						}
							});
						}
						
					}
				}
			}
		}
		/// <summary>
		/// Same structure as the declaration-name check, but here each in-context person
		/// unstructured name tuple must carry the usage code "Contact" exactly. It reports error
		/// code CMN.PRIBEZA.GEN.432391 and echoes the code as FTER156.
		/// </summary>
		protected virtual void ValidateINTPersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<Metadata.SBRContext> contexts, FTER2018 report)
		{
			var processed = new HashSet<string>();

			if(tupleCollection != null)
			{
				foreach(var tuple in tupleCollection)
				{
					// For the purpose of validation then an element is not present if no nil value,and no text or child element is supplied.
					if(tuple.ChildElements != null
						&& tuple.ChildElements.Count != 0
						&& contexts != null
						&& contexts.Contains(tuple.ChildElements[0].Context))
					{
						var element_info_map = tuple.PopulatedChildElementsMap;

						// Retrieve 'Container' element values into ContainerType variables.
						
						Metadata.SBRElement PersonUnstructuredName_UsageCodeElement = null;
						string PersonUnstructuredName_UsageCodeValue = null;
						// Matches the key used by the declaration-name check, so the required
						// value, "Contact" here and "DeclarationSignatory" there, is decided only
						// by which tuple collection the caller passes in.
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonUnstructuredName.Usage.Code",out PersonUnstructuredName_UsageCodeElement))
						{
							if(!PersonUnstructuredName_UsageCodeElement.IsNil)
							{
								PersonUnstructuredName_UsageCodeValue =PersonUnstructuredName_UsageCodeElement.Value;
							}
						}
						Metadata.SBRElement PersonUnstructuredName_FullName_TextElement = null;
						string PersonUnstructuredName_FullName_TextValue = null;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonUnstructuredName.FullName.Text",out PersonUnstructuredName_FullName_TextElement))
						{
							if(!PersonUnstructuredName_FullName_TextElement.IsNil)
							{
								PersonUnstructuredName_FullName_TextValue =PersonUnstructuredName_FullName_TextElement.Value;
							}
						}

						// Validate composite rules.
						
						if(PersonUnstructuredName_UsageCodeValue != "Contact"
						)
						{
							// Fires when the usage code is not exactly "Contact" under ordinal
							// comparison. For example, "Contact" passes, while "contact",
							// "DeclarationSignatory" and a missing or nil code fail. The location
							// prefers the full-name element and otherwise falls back to the tuple
							// path plus "/tns:PersonUnstructuredName.FullName.Text".
							errors.Add(new ProcessMessageDocument
							{
								Code="CMN.PRIBEZA.GEN.432391"
								// @Severity set in ErrorFactory.xslt
								,Severity=ProcessMessageSeverity.Error
								,Location=PersonUnstructuredName_FullName_TextElement == null ? DeriveSbrElementLocation(tuple, true)+"/tns:PersonUnstructuredName.FullName.Text" : DeriveSbrElementLocation(PersonUnstructuredName_FullName_TextElement,false)
								// @Description set in ErrorFactory.xslt
								,Description="Tax agent contact name must have a Usage code of 'Contact'"
								,LongDescription="The unstructured person name for the tax agent or intermediary contact must include a Usage Code of 'Contact'. Please contact your software vendor in order to rectify this error."
								,ErrorLevelCode=null
								,Parameters=new ProcessMessageParameters
								{
									new ProcessMessageParameter {Name="RuleIdentifier",Value="VR.PRIBEZA.GEN.432391"}
						// add additional reporting elements
									
						,new ProcessMessageParameter {Name="FTER156",Value=PersonUnstructuredName_UsageCodeValue}
						}
							});
						}
						
					}
				}
			}
		}
		/// <summary>
		/// Requires each in-context telephone tuple to have the usage code "03" and a service line
		/// code that fully matches "01" or "02". The area code and number are read, but only the
		/// two codes decide the outcome.
		/// </summary>
		protected virtual void ValidateINTElectronicContactTelephoneCollection(List<ProcessMessageDocument> errors, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<Metadata.SBRContext> contexts, FTER2018 report)
		{
			var processed = new HashSet<string>();

			if(tupleCollection != null)
			{
				foreach(var tuple in tupleCollection)
				{
					// For the purpose of validation then an element is not present if no nil value,and no text or child element is supplied.
					if(tuple.ChildElements != null
						&& tuple.ChildElements.Count != 0
						&& contexts != null
						&& contexts.Contains(tuple.ChildElements[0].Context))
					{
						var element_info_map = tuple.PopulatedChildElementsMap;

						// Retrieve 'Container' element values into ContainerType variables.
						
						Metadata.SBRElement ElectronicContact_Telephone_Usage_CodeElement = null;
						string ElectronicContact_Telephone_Usage_CodeValue = null;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}ElectronicContact.Telephone.Usage.Code",out ElectronicContact_Telephone_Usage_CodeElement))
						{
							if(!ElectronicContact_Telephone_Usage_CodeElement.IsNil)
							{
								ElectronicContact_Telephone_Usage_CodeValue =ElectronicContact_Telephone_Usage_CodeElement.Value;
							}
						}
						Metadata.SBRElement ElectronicContact_Telephone_ServiceLine_CodeElement = null;
						string ElectronicContact_Telephone_ServiceLine_CodeValue = null;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}ElectronicContact.Telephone.ServiceLine.Code",out ElectronicContact_Telephone_ServiceLine_CodeElement))
						{
							if(!ElectronicContact_Telephone_ServiceLine_CodeElement.IsNil)
							{
								ElectronicContact_Telephone_ServiceLine_CodeValue =ElectronicContact_Telephone_ServiceLine_CodeElement.Value;
							}
						}
						Metadata.SBRElement ElectronicContact_Telephone_Area_CodeElement = null;
						string ElectronicContact_Telephone_Area_CodeValue = null;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}ElectronicContact.Telephone.Area.Code",out ElectronicContact_Telephone_Area_CodeElement))
						{
							if(!ElectronicContact_Telephone_Area_CodeElement.IsNil)
							{
								ElectronicContact_Telephone_Area_CodeValue =ElectronicContact_Telephone_Area_CodeElement.Value;
							}
						}
						// The minimal number element is looked up so the error can be located at
						// it. Its value is not tested by the rule.
						Metadata.SBRElement ElectronicContact_Telephone_Minimal_NumberElement = null;
						string ElectronicContact_Telephone_Minimal_NumberValue = null;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}ElectronicContact.Telephone.Minimal.Number",out ElectronicContact_Telephone_Minimal_NumberElement))
						{
							if(!ElectronicContact_Telephone_Minimal_NumberElement.IsNil)
							{
								ElectronicContact_Telephone_Minimal_NumberValue =ElectronicContact_Telephone_Minimal_NumberElement.Value;
							}
						}

						// Validate composite rules.
						
						if((ElectronicContact_Telephone_Usage_CodeValue != "03"
						|| !IsMatch(ElectronicContact_Telephone_ServiceLine_CodeValue,"^(01|02)$",RegexOptions.IgnoreCase))
						)
						{
							// Adds an error when either part fails, so a tuple passes only when
							// both hold. The usage test is an exact string comparison, and when it
							// already fails, the || operator short-circuits and skips IsMatch. For
							// example, ("03","01") and ("03","02") pass. ("03","1") fails because
							// the pattern is anchored with ^ and $, and ("3","01") fails on the
							// usage code. IgnoreCase has no effect on these digit-only codes. The
							// location falls back to the tuple path plus
							// "/tns:ElectronicContact.Telephone.Minimal.Number". FTER157 and
							// FTER158 echo the two codes.
							errors.Add(new ProcessMessageDocument
							{
								Code="CMN.PRIBEZA.GEN.500131"
								// @Severity set in ErrorFactory.xslt
								,Severity=ProcessMessageSeverity.Error
								,Location=ElectronicContact_Telephone_Minimal_NumberElement == null ? DeriveSbrElementLocation(tuple, true)+"/tns:ElectronicContact.Telephone.Minimal.Number" : DeriveSbrElementLocation(ElectronicContact_Telephone_Minimal_NumberElement,false)
								// @Description set in ErrorFactory.xslt
								,Description="Telephone must include usage code '03' and service line code '01' or '02'."
								,LongDescription=null
								,ErrorLevelCode=null
								,Parameters=new ProcessMessageParameters
								{
									new ProcessMessageParameter {Name="RuleIdentifier",Value="VR.PRIBEZA.GEN.500131"}
						// add additional reporting elements
									
						,new ProcessMessageParameter {Name="FTER157",Value=ElectronicContact_Telephone_Usage_CodeValue}
						
						,new ProcessMessageParameter {Name="FTER158",Value=ElectronicContact_Telephone_ServiceLine_CodeValue}
						}
							});
						}
						
					}
				}
			}
		}
		/// <summary>
		/// Requires each in-context organisation name tuple to have the name type code "MN". The
		/// currency code and name text are read, but only the type code decides whether an error is
		/// added.
		/// </summary>
		protected virtual void ValidateRPOrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<Metadata.SBRContext> contexts, FTER2018 report)
		{
			var processed = new HashSet<string>();

			if(tupleCollection != null)
			{
				foreach(var tuple in tupleCollection)
				{
					// For the purpose of validation then an element is not present if no nil value,and no text or child element is supplied.
					if(tuple.ChildElements != null
						&& tuple.ChildElements.Count != 0
						&& contexts != null
						&& contexts.Contains(tuple.ChildElements[0].Context))
					{
						var element_info_map = tuple.PopulatedChildElementsMap;

						// Retrieve 'Container' element values into ContainerType variables.
						
						Metadata.SBRElement OrganisationNameDetails_OrganisationalNameType_CodeElement = null;
						string OrganisationNameDetails_OrganisationalNameType_CodeValue = null;
						// Uses the same keys as the trustee organisation check further down, which
						// also tests the currency code. This method tests the type code alone.
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.OrganisationalNameType.Code",out OrganisationNameDetails_OrganisationalNameType_CodeElement))
						{
							if(!OrganisationNameDetails_OrganisationalNameType_CodeElement.IsNil)
							{
								OrganisationNameDetails_OrganisationalNameType_CodeValue =OrganisationNameDetails_OrganisationalNameType_CodeElement.Value;
							}
						}
						Metadata.SBRElement OrganisationNameDetails_Currency_CodeElement = null;
						string OrganisationNameDetails_Currency_CodeValue = null;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.Currency.Code",out OrganisationNameDetails_Currency_CodeElement))
						{
							if(!OrganisationNameDetails_Currency_CodeElement.IsNil)
							{
								OrganisationNameDetails_Currency_CodeValue =OrganisationNameDetails_Currency_CodeElement.Value;
							}
						}
						Metadata.SBRElement OrganisationNameDetails_OrganisationalName_TextElement = null;
						string OrganisationNameDetails_OrganisationalName_TextValue = null;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.OrganisationalName.Text",out OrganisationNameDetails_OrganisationalName_TextElement))
						{
							if(!OrganisationNameDetails_OrganisationalName_TextElement.IsNil)
							{
								OrganisationNameDetails_OrganisationalName_TextValue =OrganisationNameDetails_OrganisationalName_TextElement.Value;
							}
						}

						// Validate composite rules.
						
						if(OrganisationNameDetails_OrganisationalNameType_CodeValue != "MN"
						)
						{
							// Fires for any type code other than exactly "MN". For example, "MN"
							// passes, while "mn", "LGL" or an absent code fail. Unlike the other
							// rules here, the parameters hold only the rule identifier, so the
							// message does not echo the supplied code. The location prefers the
							// organisational-name element and otherwise uses the tuple path plus
							// "/tns:OrganisationNameDetails.OrganisationalName.Text".
							errors.Add(new ProcessMessageDocument
							{
								Code="CMN.PRIBEZA.FTER.408009"
								// @Severity set in ErrorFactory.xslt
								,Severity=ProcessMessageSeverity.Error
								,Location=OrganisationNameDetails_OrganisationalName_TextElement == null ? DeriveSbrElementLocation(tuple, true)+"/tns:OrganisationNameDetails.OrganisationalName.Text" : DeriveSbrElementLocation(OrganisationNameDetails_OrganisationalName_TextElement,false)
								// @Description set in ErrorFactory.xslt
								,Description="The name of trust must have Type Code - 'MN'"
								,LongDescription="The name of trust must have Type Code - 'MN' (Main Name)"
								,ErrorLevelCode=null
								,Parameters=new ProcessMessageParameters
								{
									new ProcessMessageParameter {Name="RuleIdentifier",Value="VR.PRIBEZA.FTER.408009"}
						}
							});
						}
						
					}
				}
			}
		}
		protected virtual void ValidateRPAddressDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<Metadata.SBRContext> contexts, FTER2018 report)
		{
			var processed = new HashSet<string>();

			if(tupleCollection != null)
			{
				foreach(var tuple in tupleCollection)
				{
					// For the purpose of validation then an element is not present if no nil value,and no text or child element is supplied.
					if(tuple.ChildElements != null
						&& tuple.ChildElements.Count != 0
						&& contexts != null
						&& contexts.Contains(tuple.ChildElements[0].Context))
					{
						var element_info_map = tuple.PopulatedChildElementsMap;
					}
				}
			}
		}
		protected virtual void ValidateRPOrganisationNameDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<Metadata.SBRContext> contexts, FTER2018 report)
		{
			var processed = new HashSet<string>();

			if(tupleCollection != null)
			{
				foreach(var tuple in tupleCollection)
				{
					// For the purpose of validation then an element is not present if no nil value,and no text or child element is supplied.
					if(tuple.ChildElements != null
						&& tuple.ChildElements.Count != 0
						&& contexts != null
						&& contexts.Contains(tuple.ChildElements[0].Context))
					{
						var element_info_map = tuple.PopulatedChildElementsMap;
					}
				}
			}
		}
		protected virtual void ValidateRPAddressDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<Metadata.SBRContext> contexts, FTER2018 report)
		{
			var processed = new HashSet<string>();

			if(tupleCollection != null)
			{
				foreach(var tuple in tupleCollection)
				{
					// For the purpose of validation then an element is not present if no nil value,and no text or child element is supplied.
					if(tuple.ChildElements != null
						&& tuple.ChildElements.Count != 0
						&& contexts != null
						&& contexts.Contains(tuple.ChildElements[0].Context))
					{
						var element_info_map = tuple.PopulatedChildElementsMap;
					}
				}
			}
		}
		/// <summary>
		/// Requires each in-context person name details tuple to carry the name type code "LGL",
		/// usage code "Contact" and currency code "C", all compared exactly. Title, suffix and
		/// given names are read without affecting the outcome. The family-name element is used to
		/// place the error.
		/// </summary>
		protected virtual void ValidateRPTrustee_PersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<Metadata.SBRContext> contexts, FTER2018 report)
		{
			var processed = new HashSet<string>();

			if(tupleCollection != null)
			{
				foreach(var tuple in tupleCollection)
				{
					// For the purpose of validation then an element is not present if no nil value,and no text or child element is supplied.
					if(tuple.ChildElements != null
						&& tuple.ChildElements.Count != 0
						&& contexts != null
						&& contexts.Contains(tuple.ChildElements[0].Context))
					{
						var element_info_map = tuple.PopulatedChildElementsMap;

						// Retrieve 'Container' element values into ContainerType variables.
						
						Metadata.SBRElement PersonNameDetails_PersonNameType_CodeElement = null;
						string PersonNameDetails_PersonNameType_CodeValue = null;
						// Each of the three codes tested below comes from its own key. Any one
						// that is missing or nil leaves null, which fails its comparison.
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.PersonNameType.Code",out PersonNameDetails_PersonNameType_CodeElement))
						{
							if(!PersonNameDetails_PersonNameType_CodeElement.IsNil)
							{
								PersonNameDetails_PersonNameType_CodeValue =PersonNameDetails_PersonNameType_CodeElement.Value;
							}
						}
						Metadata.SBRElement PersonNameDetails_Usage_CodeElement = null;
						string PersonNameDetails_Usage_CodeValue = null;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.Usage.Code",out PersonNameDetails_Usage_CodeElement))
						{
							if(!PersonNameDetails_Usage_CodeElement.IsNil)
							{
								PersonNameDetails_Usage_CodeValue =PersonNameDetails_Usage_CodeElement.Value;
							}
						}
						Metadata.SBRElement PersonNameDetails_Currency_CodeElement = null;
						string PersonNameDetails_Currency_CodeValue = null;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.Currency.Code",out PersonNameDetails_Currency_CodeElement))
						{
							if(!PersonNameDetails_Currency_CodeElement.IsNil)
							{
								PersonNameDetails_Currency_CodeValue =PersonNameDetails_Currency_CodeElement.Value;
							}
						}
						Metadata.SBRElement PersonNameDetails_Title_TextElement = null;
						string PersonNameDetails_Title_TextValue = null;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.Title.Text",out PersonNameDetails_Title_TextElement))
						{
							if(!PersonNameDetails_Title_TextElement.IsNil)
							{
								PersonNameDetails_Title_TextValue =PersonNameDetails_Title_TextElement.Value;
							}
						}
						Metadata.SBRElement PersonNameDetails_NameSuffix_TextElement = null;
						string PersonNameDetails_NameSuffix_TextValue = null;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.NameSuffix.Text",out PersonNameDetails_NameSuffix_TextElement))
						{
							if(!PersonNameDetails_NameSuffix_TextElement.IsNil)
							{
								PersonNameDetails_NameSuffix_TextValue =PersonNameDetails_NameSuffix_TextElement.Value;
							}
						}
						// Read so the error can point at the family name when present. When it is
						// absent, the location becomes the tuple path plus
						// "/tns:PersonNameDetails.FamilyName.Text".
						Metadata.SBRElement PersonNameDetails_FamilyName_TextElement = null;
						string PersonNameDetails_FamilyName_TextValue = null;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.FamilyName.Text",out PersonNameDetails_FamilyName_TextElement))
						{
							if(!PersonNameDetails_FamilyName_TextElement.IsNil)
							{
								PersonNameDetails_FamilyName_TextValue =PersonNameDetails_FamilyName_TextElement.Value;
							}
						}
						Metadata.SBRElement PersonNameDetails_GivenName_TextElement = null;
						string PersonNameDetails_GivenName_TextValue = null;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.GivenName.Text",out PersonNameDetails_GivenName_TextElement))
						{
							if(!PersonNameDetails_GivenName_TextElement.IsNil)
							{
								PersonNameDetails_GivenName_TextValue =PersonNameDetails_GivenName_TextElement.Value;
							}
						}
						Metadata.SBRElement PersonNameDetails_OtherGivenName_TextElement = null;
						string PersonNameDetails_OtherGivenName_TextValue = null;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.OtherGivenName.Text",out PersonNameDetails_OtherGivenName_TextElement))
						{
							if(!PersonNameDetails_OtherGivenName_TextElement.IsNil)
							{
								PersonNameDetails_OtherGivenName_TextValue =PersonNameDetails_OtherGivenName_TextElement.Value;
							}
						}

						// Validate composite rules.
						
						if((PersonNameDetails_PersonNameType_CodeValue != "LGL"
						|| PersonNameDetails_Usage_CodeValue != "Contact"
						|| PersonNameDetails_Currency_CodeValue != "C")
						)
						{
							// Fires when any of the three codes differs. A tuple with all three
							// wrong still yields a single message, and FTER120, FTER121 and
							// FTER122 echo type, usage and currency so the failing part can be
							// seen. For example, ("LGL","Contact","C") passes.
							// ("LGL","Contact","c") fails on case, and ("LGL",null,"C") fails
							// because the usage code is absent.
							errors.Add(new ProcessMessageDocument
							{
								Code="CMN.PRIBEZA.GEN.432435"
								// @Severity set in ErrorFactory.xslt
								,Severity=ProcessMessageSeverity.Error
								,Location=PersonNameDetails_FamilyName_TextElement == null ? DeriveSbrElementLocation(tuple, true)+"/tns:PersonNameDetails.FamilyName.Text" : DeriveSbrElementLocation(PersonNameDetails_FamilyName_TextElement,false)
								// @Description set in ErrorFactory.xslt
								,Description="Individual name Type code, Currency code and Usage code must be present and correct"
								,LongDescription="Each person name must have the Name Type code 'LGL' (legal), Currency Code 'C' (current) and Usage code 'Contact'. Please contact your software vendor in order to rectify this error"
								,ErrorLevelCode=null
								,Parameters=new ProcessMessageParameters
								{
									new ProcessMessageParameter {Name="RuleIdentifier",Value="VR.PRIBEZA.FTER.408157"}
						// add additional reporting elements
									
						,new ProcessMessageParameter {Name="FTER120",Value=PersonNameDetails_PersonNameType_CodeValue}
						
						,new ProcessMessageParameter {Name="FTER121",Value=PersonNameDetails_Usage_CodeValue}
						
						,new ProcessMessageParameter {Name="FTER122",Value=PersonNameDetails_Currency_CodeValue}
						}
							});
						}
						
					}
				}
			}
		}
		/// <summary>
		/// Requires each in-context organisation name tuple passed here to have the type code "MN"
		/// and the currency code "C". It is the stricter counterpart of the organisation-name check
		/// above and reports error code CMN.PRIBEZA.FTER.408007.
		/// </summary>
		protected virtual void ValidateRPTrustee_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> tupleCollection, IEnumerable<Metadata.SBRContext> contexts, FTER2018 report)
		{
			var processed = new HashSet<string>();

			if(tupleCollection != null)
			{
				foreach(var tuple in tupleCollection)
				{
					// For the purpose of validation then an element is not present if no nil value,and no text or child element is supplied.
					if(tuple.ChildElements != null
						&& tuple.ChildElements.Count != 0
						&& contexts != null
						&& contexts.Contains(tuple.ChildElements[0].Context))
					{
						var element_info_map = tuple.PopulatedChildElementsMap;

						// Retrieve 'Container' element values into ContainerType variables.
						
						Metadata.SBRElement OrganisationNameDetails_OrganisationalNameType_CodeElement = null;
						string OrganisationNameDetails_OrganisationalNameType_CodeValue = null;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.OrganisationalNameType.Code",out OrganisationNameDetails_OrganisationalNameType_CodeElement))
						{
							if(!OrganisationNameDetails_OrganisationalNameType_CodeElement.IsNil)
							{
								OrganisationNameDetails_OrganisationalNameType_CodeValue =OrganisationNameDetails_OrganisationalNameType_CodeElement.Value;
							}
						}
						Metadata.SBRElement OrganisationNameDetails_Currency_CodeElement = null;
						string OrganisationNameDetails_Currency_CodeValue = null;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.Currency.Code",out OrganisationNameDetails_Currency_CodeElement))
						{
							if(!OrganisationNameDetails_Currency_CodeElement.IsNil)
							{
								OrganisationNameDetails_Currency_CodeValue =OrganisationNameDetails_Currency_CodeElement.Value;
							}
						}
						Metadata.SBRElement OrganisationNameDetails_OrganisationalName_TextElement = null;
						string OrganisationNameDetails_OrganisationalName_TextValue = null;
						if(element_info_map.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.OrganisationalName.Text",out OrganisationNameDetails_OrganisationalName_TextElement))
						{
							if(!OrganisationNameDetails_OrganisationalName_TextElement.IsNil)
							{
								OrganisationNameDetails_OrganisationalName_TextValue =OrganisationNameDetails_OrganisationalName_TextElement.Value;
							}
						}

						// Validate composite rules.
						
						if((OrganisationNameDetails_OrganisationalNameType_CodeValue != "MN"
						|| OrganisationNameDetails_Currency_CodeValue != "C")
						)
						{
							// Fires when either code differs, so only ("MN","C") passes. For
							// example, ("MN",null) fails on the missing currency, and ("mn","C")
							// fails on case. One message covers both parts, with FTER132 and
							// FTER133 echoing the type and currency codes. The location prefers
							// the organisational-name element and otherwise uses the tuple path
							// plus "/tns:OrganisationNameDetails.OrganisationalName.Text".
							errors.Add(new ProcessMessageDocument
							{
								Code="CMN.PRIBEZA.FTER.408007"
								// @Severity set in ErrorFactory.xslt
								,Severity=ProcessMessageSeverity.Error
								,Location=OrganisationNameDetails_OrganisationalName_TextElement == null ? DeriveSbrElementLocation(tuple, true)+"/tns:OrganisationNameDetails.OrganisationalName.Text" : DeriveSbrElementLocation(OrganisationNameDetails_OrganisationalName_TextElement,false)
								// @Description set in ErrorFactory.xslt
								,Description="Trustee Non-individual Name Type Code must be 'MN' and Currency Code must be 'C'"
								,LongDescription="Trustee Non-individual Name Type Code must be 'MN' (Main Name) and Currency Code must be 'C' (Current)"
								,ErrorLevelCode=null
								,Parameters=new ProcessMessageParameters
								{
									new ProcessMessageParameter {Name="RuleIdentifier",Value="VR.PRIBEZA.FTER.408007"}
						// add additional reporting elements
									
						,new ProcessMessageParameter {Name="FTER132",Value=OrganisationNameDetails_OrganisationalNameType_CodeValue}
						
						,new ProcessMessageParameter {Name="FTER133",Value=OrganisationNameDetails_Currency_CodeValue}
						}
							});
						}
						
					}
				}
			}
		}
	}
}
