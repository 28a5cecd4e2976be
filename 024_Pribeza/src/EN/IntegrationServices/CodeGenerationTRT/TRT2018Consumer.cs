/*
 * Checks the tuples of a TRT2018 XBRL report against business rules and adds a
 * ProcessMessageDocument error to the caller's list for each tuple that breaks a rule. Each method
 * walks a tuple collection and keeps only tuples whose first child's context is one of the given
 * contexts. It reads child elements from the tuple's PopulatedChildElementsMap by
 * namespace-qualified name. A code counts only when its element is present and not nil; otherwise
 * the code stays null and is tested as null. Each error gets a rule code, severity Error, a
 * location from DeriveSbrElementLocation and a RuleIdentifier parameter, and is added to the list
 * rather than thrown.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text.RegularExpressions;
	using Au.Gov.Sbr.Xbrl.Metadata;
	using Pribeza.EN.IntegrationServices.CodeGenerationTRT;

	//Generated Consumer Class
	public partial class TRT2018Consumer
	{

		/// <summary>
		/// Business rule VR.PRIBEZA.GEN.436279 validation. 
		/// If there is a PersonUnstructuredName tuple (at the correct level for an Intermediary) and it contains any values, there must be a value of DeclarationSignatory for the usage code.
		/// </summary>
		protected virtual void ValidateINTDeclaration_PersonUnstructuredNameCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2018 report)
		{
			HashSet<string> duplicateFatalList = new HashSet<string>();
			// A null tuple collection produces no errors, because the loop below never runs.
			if (tupleCollection != null)
			{
				// Each tuple is judged on its own, so a report with several name tuples can
				// produce several 436279 errors, one for each failing tuple.
				foreach (var tuple in tupleCollection)
				{
					// A tuple is checked only if it has at least one child and that first child's
					// context is among the supplied contexts. Because && short-circuits, a tuple
					// with no children is skipped before its index 0 is read, and a null contexts
					// argument skips every tuple. The contexts of the other children are not
					// examined.
					if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
					{
						// Keys in this map are element names prefixed with their namespace in
						// braces. A failed TryGetValue leaves the out element null, and that null
						// later selects the fallback error location.
						var childElementsMap = tuple.PopulatedChildElementsMap;

						bool haveValues = true;
						SBRElement el_PersonUnstructuredName_Usage_Code = null;
						string PersonUnstructuredName_Usage_Code_code = null;
						// The usage code is taken only when the element exists and is not nil. In
						// every other case the code stays null, and null never equals
						// "DeclarationSignatory", so a tuple with a missing or nil usage code is
						// reported.
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonUnstructuredName.Usage.Code", out el_PersonUnstructuredName_Usage_Code) && !el_PersonUnstructuredName_Usage_Code.IsNil)
						{
							PersonUnstructuredName_Usage_Code_code = el_PersonUnstructuredName_Usage_Code.Value;
						}
						SBRElement el_PersonUnstructuredName_FullName_Text = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonUnstructuredName.FullName.Text", out el_PersonUnstructuredName_FullName_Text) && !el_PersonUnstructuredName_FullName_Text.IsNil)
						{
							string PersonUnstructuredName_FullName_Text_value = el_PersonUnstructuredName_FullName_Text.Value;
						}

						// This is an ordinal, case-sensitive string equality.
						// "DeclarationSignatory" passes, while "declarationsignatory" or a value
						// with trailing spaces fails the rule.
						if (haveValues
									 && !(PersonUnstructuredName_Usage_Code_code == "DeclarationSignatory"))
						{
							// If the usage code element was not found, the location is the tuple's
							// derived location plus "/tns:PersonUnstructuredName.Usage.Code",
							// which points to where the element should be. Otherwise it is the
							// element's own location.
							DataContracts.ProcessMessageDocument error = 
							new DataContracts.ProcessMessageDocument()
							{
								Code = "CMN.PRIBEZA.GEN.436279",
								Severity = DataContracts.ProcessMessageSeverity.Error,
								Description = @"Declaration name must have a usage code of 'DeclarationSignatory'",
								Location = el_PersonUnstructuredName_Usage_Code == null ? DeriveSbrElementLocation(tuple, true) + "/tns:" + "PersonUnstructuredName.Usage.Code" : DeriveSbrElementLocation(el_PersonUnstructuredName_Usage_Code),
								Parameters = new DataContracts.ProcessMessageParameters { 
									
									    new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value="VR.PRIBEZA.GEN.436279"}
								}
							};
							// The failing usage code is reported under TRT395. Its value is null
							// when the element was missing or nil, so consumers of this parameter
							// must accept a null value.
							error.Parameters.Add(new DataContracts.ProcessMessageParameter {Name= "TRT395", Value= PersonUnstructuredName_Usage_Code_code });
							// The error is added to the caller's list and nothing is thrown, so
							// the remaining tuples are still checked after one fails.
							errors.Add(error);
						}
					}
				}
			}

		}

		/// <summary>
		/// Business rule VR.PRIBEZA.GEN.438061 validation. 
		/// If there is a Declaration tuple (at the correct level for an Intermediary) and it contains any values, Declaration.StatementType.Code must be supplied and must be TrueAndCorrect.
		/// </summary>
		protected virtual void ValidateINTDeclarationCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2018 report)
		{
			HashSet<string> duplicateFatalList = new HashSet<string>();
			if (tupleCollection != null)
			{
				// Several declaration tuples in the given contexts can each produce their own
				// 438061 error.
				foreach (var tuple in tupleCollection)
				{
					// This uses the same filter as the other rules: the tuple needs at least one
					// child, and that first child's context must be in the supplied set.
					if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
					{
						var childElementsMap = tuple.PopulatedChildElementsMap;

						SBRElement el_Declaration_StatementType_Code = null;
						string Declaration_StatementType_Code_code = null;
						// The statement type code is read only from a present, non-nil element.
						// Otherwise it stays null, and null fails the "TrueAndCorrect" comparison
						// below.
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.StatementType.Code", out el_Declaration_StatementType_Code) && !el_Declaration_StatementType_Code.IsNil)
						{
							Declaration_StatementType_Code_code = el_Declaration_StatementType_Code.Value;
						}
						SBRElement el_Declaration_StatementAccepted_Indicator = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.StatementAccepted.Indicator", out el_Declaration_StatementAccepted_Indicator) && !el_Declaration_StatementAccepted_Indicator.IsNil)
						{
							var Declaration_StatementAccepted_Indicator_value = ToBoolean(el_Declaration_StatementAccepted_Indicator.Value);
						}
						SBRElement el_Declaration_Statement_Text = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.Statement.Text", out el_Declaration_Statement_Text) && !el_Declaration_Statement_Text.IsNil)
						{
							string Declaration_Statement_Text_value = el_Declaration_Statement_Text.Value;
						}
						SBRElement el_Declaration_Signature_Date = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.Signature.Date", out el_Declaration_Signature_Date) && !el_Declaration_Signature_Date.IsNil)
						{
							// DateTime.Parse uses the current culture and throws a FormatException
							// for text it cannot parse. That exception would leave this method
							// before the remaining tuples are checked, and before the statement
							// type rule runs for this tuple.
							DateTime Declaration_Signature_Date_value = DateTime.Parse(el_Declaration_Signature_Date.Value);
						}
						SBRElement el_Declaration_SignatoryIdentifier_Text = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.SignatoryIdentifier.Text", out el_Declaration_SignatoryIdentifier_Text) && !el_Declaration_SignatoryIdentifier_Text.IsNil)
						{
							string Declaration_SignatoryIdentifier_Text_value = el_Declaration_SignatoryIdentifier_Text.Value;
						}

						// The rule applies only when report.INTExists is true. When it is false,
						// no tuple here produces an error, whatever its statement type. When it is
						// true, a missing or nil code fails, and so does a code in a different
						// case such as "trueandcorrect", because == is ordinal.
						if (report.INTExists && !(Declaration_StatementType_Code_code == "TrueAndCorrect"))
						{
							// The location falls back to the tuple's derived location plus
							// "/tns:Declaration.StatementType.Code" when the code element is
							// absent. Otherwise it points at that element directly.
							DataContracts.ProcessMessageDocument error = 
							new DataContracts.ProcessMessageDocument()
							{
								Code = "CMN.PRIBEZA.GEN.438061",
								Severity = DataContracts.ProcessMessageSeverity.Error,
								Description = @"Declaration statement type code is required.",
								LongDescription = @"If an Intermediary is present, Intermediary declaration statement type code must be supplied and must be ""TrueAndCorrect"".",
								Location = el_Declaration_StatementType_Code == null ? DeriveSbrElementLocation(tuple, true) + "/tns:" + "Declaration.StatementType.Code" : DeriveSbrElementLocation(el_Declaration_StatementType_Code),
								Parameters = new DataContracts.ProcessMessageParameters { 
									
									    new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value="VR.PRIBEZA.GEN.438061"}
								}
							};
							// The statement type value goes into the error under TRT390 as read,
							// and is null when the element was missing or nil.
							error.Parameters.Add(new DataContracts.ProcessMessageParameter {Name= "TRT390", Value= Declaration_StatementType_Code_code });
							// The error is added to the list and the loop continues with the next
							// declaration tuple.
							errors.Add(error);
						}
					}
				}
			}

		}

		/// <summary>
		/// Business rule VR.PRIBEZA.GEN.438080 validation. 
		/// All Intermediary contact details must be defined using a PersonUnstructuredName containing only a FullName and a Usage code of 'Contact'
		/// </summary>
		protected virtual void ValidateINTPersonUnstructuredNameCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2018 report)
		{
			HashSet<string> duplicateFatalList = new HashSet<string>();
			if (tupleCollection != null)
			{
				// Every contact name tuple in the collection is tested separately against the
				// 438080 rule.
				foreach (var tuple in tupleCollection)
				{
					// A tuple whose first child lies outside the supplied contexts is ignored
					// entirely, even if its other children would break the rule.
					if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
					{
						var childElementsMap = tuple.PopulatedChildElementsMap;

						SBRElement el_PersonUnstructuredName_Usage_Code = null;
						string PersonUnstructuredName_Usage_Code_code = null;
						// The usage code is null unless the element is present and not nil.
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonUnstructuredName.Usage.Code", out el_PersonUnstructuredName_Usage_Code) && !el_PersonUnstructuredName_Usage_Code.IsNil)
						{
							PersonUnstructuredName_Usage_Code_code = el_PersonUnstructuredName_Usage_Code.Value;
						}
						SBRElement el_PersonUnstructuredName_FullName_Text = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonUnstructuredName.FullName.Text", out el_PersonUnstructuredName_FullName_Text) && !el_PersonUnstructuredName_FullName_Text.IsNil)
						{
							string PersonUnstructuredName_FullName_Text_value = el_PersonUnstructuredName_FullName_Text.Value;
						}
						// The rule has no other condition: any qualifying tuple whose usage code
						// is not exactly "Contact" is reported. That includes a tuple with no
						// usage code, since null != "Contact" is true, and "contact" in lower
						// case, since the comparison is ordinal.
						if (PersonUnstructuredName_Usage_Code_code != "Contact")
						{
							// The location is the usage code element's own location when it was
							// found. Otherwise it is the tuple's derived location plus
							// "/tns:PersonUnstructuredName.Usage.Code".
							DataContracts.ProcessMessageDocument error = 
							new DataContracts.ProcessMessageDocument()
							{
								Code = "CMN.PRIBEZA.GEN.438080",
								Severity = DataContracts.ProcessMessageSeverity.Error,
								Description = @"Intermediary contact name must have a Usage code of 'Contact'",
								LongDescription = @"The unstructured person name for the Intermediary contact must include a Usage Code of 'Contact'. Please contact your software vendor in order to rectify this error.",
								Location = el_PersonUnstructuredName_Usage_Code == null ? DeriveSbrElementLocation(tuple, true) + "/tns:" + "PersonUnstructuredName.Usage.Code" : DeriveSbrElementLocation(el_PersonUnstructuredName_Usage_Code),
								Parameters = new DataContracts.ProcessMessageParameters { 
									
									    new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value="VR.PRIBEZA.GEN.438080"}
								}
							};
							// The rejected usage code, possibly null, is returned under TRT397.
							error.Parameters.Add(new DataContracts.ProcessMessageParameter {Name= "TRT397", Value= PersonUnstructuredName_Usage_Code_code });
							errors.Add(error);
						}
					}
				}
			}

		}

		/// <summary>
		/// Business rule VR.PRIBEZA.GEN.500131 validation. 
		/// Electronic telephone details must be supplied using usage code 03 and service line code 01 or 02
		/// </summary>
		protected virtual void ValidateINTElectronicContactTelephoneCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2018 report)
		{
			HashSet<string> duplicateFatalList = new HashSet<string>();
			if (tupleCollection != null)
			{
				// Each telephone tuple in the collection gets its own check and can add at most
				// one 500131 error.
				foreach (var tuple in tupleCollection)
				{
					// The telephone tuple must have children, and its first child's context must
					// be one of the supplied contexts; any other tuple is skipped.
					if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
					{
						var childElementsMap = tuple.PopulatedChildElementsMap;

						bool haveValues = true;
						SBRElement el_ElectronicContact_Telephone_Usage_Code = null;
						string ElectronicContact_Telephone_Usage_Code_code = null;
						// Both codes that decide the outcome are read into strings. Each stays
						// null when its element is missing or nil.
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.Usage.Code", out el_ElectronicContact_Telephone_Usage_Code) && !el_ElectronicContact_Telephone_Usage_Code.IsNil)
						{
							ElectronicContact_Telephone_Usage_Code_code = el_ElectronicContact_Telephone_Usage_Code.Value;
						}
						SBRElement el_ElectronicContact_Telephone_ServiceLine_Code = null;
						string ElectronicContact_Telephone_ServiceLine_Code_code = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.ServiceLine.Code", out el_ElectronicContact_Telephone_ServiceLine_Code) && !el_ElectronicContact_Telephone_ServiceLine_Code.IsNil)
						{
							ElectronicContact_Telephone_ServiceLine_Code_code = el_ElectronicContact_Telephone_ServiceLine_Code.Value;
						}
						SBRElement el_ElectronicContact_Telephone_Area_Code = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.Area.Code", out el_ElectronicContact_Telephone_Area_Code) && !el_ElectronicContact_Telephone_Area_Code.IsNil)
						{
							string ElectronicContact_Telephone_Area_Code_value = el_ElectronicContact_Telephone_Area_Code.Value;
						}
						SBRElement el_ElectronicContact_Telephone_Minimal_Number = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.Minimal.Number", out el_ElectronicContact_Telephone_Minimal_Number) && !el_ElectronicContact_Telephone_Minimal_Number.IsNil)
						{
							string ElectronicContact_Telephone_Minimal_Number_value = el_ElectronicContact_Telephone_Minimal_Number.Value;
						}

						// The usage code must equal "03" exactly; this comparison is ordinal, so
						// "3" fails. The service line must match ^(01|02)$ through IsMatch,
						// ignoring case. For example, usage "03" with service line "02" passes,
						// and usage "03" with service line "03" fails the pattern. Usage "04" with
						// service line "01" fails the first test, and IsMatch is not called
						// because || short-circuits.
						if (haveValues
									 && 
									(ElectronicContact_Telephone_Usage_Code_code != "03" ||
									!IsMatch(ElectronicContact_Telephone_ServiceLine_Code_code, @"^(01|02)$", RegexOptions.IgnoreCase)))
						{
							// This error is placed on the Minimal.Number element, not on either
							// code being tested. If the number is absent, the location is the
							// tuple's derived location plus
							// "/tns:ElectronicContact.Telephone.Minimal.Number".
							DataContracts.ProcessMessageDocument error = 
							new DataContracts.ProcessMessageDocument()
							{
								Code = "CMN.PRIBEZA.GEN.500131",
								Severity = DataContracts.ProcessMessageSeverity.Error,
								Description = @"Telephone must include usage code '03' and service line code '01' or '02'.",
								Location = el_ElectronicContact_Telephone_Minimal_Number == null ? DeriveSbrElementLocation(tuple, true) + "/tns:" + "ElectronicContact.Telephone.Minimal.Number" : DeriveSbrElementLocation(el_ElectronicContact_Telephone_Minimal_Number),
								Parameters = new DataContracts.ProcessMessageParameters { 
									
									    new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value="VR.PRIBEZA.GEN.500131"}
								}
							};
							// Both raw codes are sent back so the caller can see which one failed.
							// TRT335 holds the usage code and TRT334 the service line code, and
							// either can be null.
							error.Parameters.Add(new DataContracts.ProcessMessageParameter {Name= "TRT335", Value= ElectronicContact_Telephone_Usage_Code_code });
							error.Parameters.Add(new DataContracts.ProcessMessageParameter {Name= "TRT334", Value= ElectronicContact_Telephone_ServiceLine_Code_code });
							// At most one error is added per telephone tuple, even when both codes
							// are wrong.
							errors.Add(error);
						}
					}
				}
			}

		}

		protected virtual void ValidateRPOrganisationNameDetailsCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2018 report)
		{
			HashSet<string> duplicateFatalList = new HashSet<string>();
			if (tupleCollection != null)
			{
				foreach (var tuple in tupleCollection)
				{
					if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
					{
						var childElementsMap = tuple.PopulatedChildElementsMap;
					}
				}
			}

		}

		/// <summary>
		/// Business rule VR.PRIBEZA.TRT.432595 validation. 
		/// Organisation Name Type code must be supplied as MN or MTR
		/// </summary>
		protected virtual void ValidateRPOrganisationNameDetailsCollection1(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2018 report)
		{
			HashSet<string> duplicateFatalList = new HashSet<string>();
			if (tupleCollection != null)
			{
				// Each organisation name tuple is tested on its own against the 432595 name type
				// rule.
				foreach (var tuple in tupleCollection)
				{
					// Only tuples with at least one child, whose first child's context is in the
					// supplied set, reach the name type check.
					if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
					{
						var childElementsMap = tuple.PopulatedChildElementsMap;

						bool haveValues = true;
						SBRElement el_OrganisationNameDetails_OrganisationalNameType_Code = null;
						string OrganisationNameDetails_OrganisationalNameType_Code_code = null;
						// The name type code is read only from a present, non-nil element.
						// Otherwise it stays null and is then passed to IsMatch as null.
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.OrganisationalNameType.Code", out el_OrganisationNameDetails_OrganisationalNameType_Code) && !el_OrganisationNameDetails_OrganisationalNameType_Code.IsNil)
						{
							OrganisationNameDetails_OrganisationalNameType_Code_code = el_OrganisationNameDetails_OrganisationalNameType_Code.Value;
						}
						SBRElement el_OrganisationNameDetails_Currency_Code = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.Currency.Code", out el_OrganisationNameDetails_Currency_Code) && !el_OrganisationNameDetails_Currency_Code.IsNil)
						{
							string OrganisationNameDetails_Currency_Code_value = el_OrganisationNameDetails_Currency_Code.Value;
						}
						SBRElement el_OrganisationNameDetails_OrganisationalName_Text = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.OrganisationalName.Text", out el_OrganisationNameDetails_OrganisationalName_Text) && !el_OrganisationNameDetails_OrganisationalName_Text.IsNil)
						{
							string OrganisationNameDetails_OrganisationalName_Text_value = el_OrganisationNameDetails_OrganisationalName_Text.Value;
						}

						// The pattern ^(MN|MTR)$ is anchored and case is ignored. So "mn" and
						// "Mtr" pass, while "MNX" and "M" fail, because the whole value must match
						// one of the two alternatives.
						if (haveValues
									 && 
									!IsMatch(OrganisationNameDetails_OrganisationalNameType_Code_code, @"^(MN|MTR)$", RegexOptions.IgnoreCase))
						{
							// The location uses the OrganisationalName.Text element, not the type
							// code element. When the name text is absent, the location is the
							// tuple's derived location plus
							// "/tns:OrganisationNameDetails.OrganisationalName.Text".
							DataContracts.ProcessMessageDocument error = 
							new DataContracts.ProcessMessageDocument()
							{
								Code = "CMN.PRIBEZA.TRT.432595",
								Severity = DataContracts.ProcessMessageSeverity.Error,
								Description = @"Organisation Name Type code must be 'MN' or 'MTR'",
								LongDescription = @"A non-individual name must have the Name Type code 'MN' (main) or 'MTR' (main trading name). Please contact your software vendor in order to rectify this error.",
								Location = el_OrganisationNameDetails_OrganisationalName_Text == null ? DeriveSbrElementLocation(tuple, true) + "/tns:" + "OrganisationNameDetails.OrganisationalName.Text" : DeriveSbrElementLocation(el_OrganisationNameDetails_OrganisationalName_Text),
								Parameters = new DataContracts.ProcessMessageParameters { 
									
									    new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value="VR.PRIBEZA.TRT.432595"}
								}
							};
							// Only the RuleIdentifier parameter is attached here. Unlike the
							// telephone and contact rules, the failing name type value is not sent
							// back as a parameter.
							errors.Add(error);
						}
					}
				}
			}

		}


		/// <summary>
		/// Business rule VR.PRIBEZA.GEN.428202 validation. 
		/// Address currency code must be C (for current) or P (for previous)
		/// </summary>
		protected virtual void ValidateRPAddressDetailsCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2018 report)
		{
			HashSet<string> duplicateFatalList = new HashSet<string>();
			if (tupleCollection != null)
			{
				// Each address tuple can add at most one 428202 error.
				foreach (var tuple in tupleCollection)
				{
					// An address tuple is checked only when it has children and its first child's
					// context is one of the supplied contexts.
					if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
					{
						var childElementsMap = tuple.PopulatedChildElementsMap;

						SBRElement el_AddressDetails_Currency_Code = null;
						string AddressDetails_Currency_Code_code = null;
						// The currency code stays null unless its element is present and not nil.
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Currency.Code", out el_AddressDetails_Currency_Code) && !el_AddressDetails_Currency_Code.IsNil)
						{
							AddressDetails_Currency_Code_code = el_AddressDetails_Currency_Code.Value;
						}
						SBRElement el_AddressDetails_OverseasAddress_Indicator = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.OverseasAddress.Indicator", out el_AddressDetails_OverseasAddress_Indicator) && !el_AddressDetails_OverseasAddress_Indicator.IsNil)
						{
							var AddressDetails_OverseasAddress_Indicator_value = ToBoolean(el_AddressDetails_OverseasAddress_Indicator.Value);
						}
						SBRElement el_AddressDetails_Usage_Code = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Usage.Code", out el_AddressDetails_Usage_Code) && !el_AddressDetails_Usage_Code.IsNil)
						{
							string AddressDetails_Usage_Code_value = el_AddressDetails_Usage_Code.Value;
						}
						SBRElement el_AddressDetails_Line1_Text = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line1.Text", out el_AddressDetails_Line1_Text) && !el_AddressDetails_Line1_Text.IsNil)
						{
							string AddressDetails_Line1_Text_value = el_AddressDetails_Line1_Text.Value;
						}
						SBRElement el_AddressDetails_Line2_Text = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line2.Text", out el_AddressDetails_Line2_Text) && !el_AddressDetails_Line2_Text.IsNil)
						{
							string AddressDetails_Line2_Text_value = el_AddressDetails_Line2_Text.Value;
						}
						SBRElement el_AddressDetails_Line3_Text = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line3.Text", out el_AddressDetails_Line3_Text) && !el_AddressDetails_Line3_Text.IsNil)
						{
							string AddressDetails_Line3_Text_value = el_AddressDetails_Line3_Text.Value;
						}
						SBRElement el_AddressDetails_Line4_Text = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line4.Text", out el_AddressDetails_Line4_Text) && !el_AddressDetails_Line4_Text.IsNil)
						{
							string AddressDetails_Line4_Text_value = el_AddressDetails_Line4_Text.Value;
						}
						SBRElement el_AddressDetails_LocalityName_Text = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.LocalityName.Text", out el_AddressDetails_LocalityName_Text) && !el_AddressDetails_LocalityName_Text.IsNil)
						{
							string AddressDetails_LocalityName_Text_value = el_AddressDetails_LocalityName_Text.Value;
						}
						SBRElement el_AddressDetails_Postcode_Text = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Postcode.Text", out el_AddressDetails_Postcode_Text) && !el_AddressDetails_Postcode_Text.IsNil)
						{
							string AddressDetails_Postcode_Text_value = el_AddressDetails_Postcode_Text.Value;
						}
						SBRElement el_AddressDetails_StateOrTerritory_Code = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.StateOrTerritory.Code", out el_AddressDetails_StateOrTerritory_Code) && !el_AddressDetails_StateOrTerritory_Code.IsNil)
						{
							string AddressDetails_StateOrTerritory_Code_value = el_AddressDetails_StateOrTerritory_Code.Value;
						}
						SBRElement el_AddressDetails_CountryName_Text = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.CountryName.Text", out el_AddressDetails_CountryName_Text) && !el_AddressDetails_CountryName_Text.IsNil)
						{
							string AddressDetails_CountryName_Text_value = el_AddressDetails_CountryName_Text.Value;
						}
						SBRElement el_AddressDetails_Country_Code = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Country.Code", out el_AddressDetails_Country_Code) && !el_AddressDetails_Country_Code.IsNil)
						{
							string AddressDetails_Country_Code_value = el_AddressDetails_Country_Code.Value;
						}

						// The anchored pattern ^(C|P)$ is matched ignoring case, so "c" and "P"
						// pass, while "CP", "X" and "Current" fail. No other condition guards this
						// test, so every qualifying address tuple is checked.
						if (!IsMatch(AddressDetails_Currency_Code_code, @"^(C|P)$", RegexOptions.IgnoreCase))
						{
							// The location points at the currency code element when it exists.
							// Otherwise it is the tuple's derived location plus
							// "/tns:AddressDetails.Currency.Code".
							DataContracts.ProcessMessageDocument error = 
							new DataContracts.ProcessMessageDocument()
							{
								Code = "CMN.PRIBEZA.GEN.428202",
								Severity = DataContracts.ProcessMessageSeverity.Error,
								Description = @"Address currency code must be ""C"" or ""P""",
								Location = el_AddressDetails_Currency_Code == null ? DeriveSbrElementLocation(tuple, true) + "/tns:" + "AddressDetails.Currency.Code" : DeriveSbrElementLocation(el_AddressDetails_Currency_Code),
								Parameters = new DataContracts.ProcessMessageParameters { 
									
									    new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value="VR.PRIBEZA.TRT.432795"}
								}
							};
							// No value parameter is added for this rule; the error carries only
							// its RuleIdentifier.
							errors.Add(error);
						}
					}
				}
			}

		}

		/// <summary>
		/// Business rule VR.PRIBEZA.TRT.432596 validation. 
		/// Address usage code must be BUS for business, POS for postal
		/// </summary>
		protected virtual void ValidateRPAddressDetailsCollection1(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2018 report)
		{
			HashSet<string> duplicateFatalList = new HashSet<string>();
			if (tupleCollection != null)
			{
				// The address collection is walked again for the usage code rule, so one address
				// tuple can produce both a 428202 error and a 432596 error.
				foreach (var tuple in tupleCollection)
				{
					// This is the same context filter as the currency check, so both address rules
					// test the same set of tuples.
					if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
					{
						var childElementsMap = tuple.PopulatedChildElementsMap;

						bool haveValues = true;
						SBRElement el_AddressDetails_Usage_Code = null;
						string AddressDetails_Usage_Code_code = null;
						// The usage code is read only when its element is present and not nil, and
						// is null otherwise.
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Usage.Code", out el_AddressDetails_Usage_Code) && !el_AddressDetails_Usage_Code.IsNil)
						{
							AddressDetails_Usage_Code_code = el_AddressDetails_Usage_Code.Value;
						}
						SBRElement el_AddressDetails_Currency_Code = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Currency.Code", out el_AddressDetails_Currency_Code) && !el_AddressDetails_Currency_Code.IsNil)
						{
							string AddressDetails_Currency_Code_value = el_AddressDetails_Currency_Code.Value;
						}
						SBRElement el_AddressDetails_OverseasAddress_Indicator = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.OverseasAddress.Indicator", out el_AddressDetails_OverseasAddress_Indicator) && !el_AddressDetails_OverseasAddress_Indicator.IsNil)
						{
							var AddressDetails_OverseasAddress_Indicator_value = ToBoolean(el_AddressDetails_OverseasAddress_Indicator.Value);
						}
						SBRElement el_AddressDetails_Line1_Text = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line1.Text", out el_AddressDetails_Line1_Text) && !el_AddressDetails_Line1_Text.IsNil)
						{
							string AddressDetails_Line1_Text_value = el_AddressDetails_Line1_Text.Value;
						}
						SBRElement el_AddressDetails_Line2_Text = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line2.Text", out el_AddressDetails_Line2_Text) && !el_AddressDetails_Line2_Text.IsNil)
						{
							string AddressDetails_Line2_Text_value = el_AddressDetails_Line2_Text.Value;
						}
						SBRElement el_AddressDetails_Line3_Text = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line3.Text", out el_AddressDetails_Line3_Text) && !el_AddressDetails_Line3_Text.IsNil)
						{
							string AddressDetails_Line3_Text_value = el_AddressDetails_Line3_Text.Value;
						}
						SBRElement el_AddressDetails_Line4_Text = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line4.Text", out el_AddressDetails_Line4_Text) && !el_AddressDetails_Line4_Text.IsNil)
						{
							string AddressDetails_Line4_Text_value = el_AddressDetails_Line4_Text.Value;
						}
						SBRElement el_AddressDetails_LocalityName_Text = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.LocalityName.Text", out el_AddressDetails_LocalityName_Text) && !el_AddressDetails_LocalityName_Text.IsNil)
						{
							string AddressDetails_LocalityName_Text_value = el_AddressDetails_LocalityName_Text.Value;
						}
						SBRElement el_AddressDetails_Postcode_Text = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Postcode.Text", out el_AddressDetails_Postcode_Text) && !el_AddressDetails_Postcode_Text.IsNil)
						{
							string AddressDetails_Postcode_Text_value = el_AddressDetails_Postcode_Text.Value;
						}
						SBRElement el_AddressDetails_StateOrTerritory_Code = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.StateOrTerritory.Code", out el_AddressDetails_StateOrTerritory_Code) && !el_AddressDetails_StateOrTerritory_Code.IsNil)
						{
							string AddressDetails_StateOrTerritory_Code_value = el_AddressDetails_StateOrTerritory_Code.Value;
						}
						SBRElement el_AddressDetails_CountryName_Text = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.CountryName.Text", out el_AddressDetails_CountryName_Text) && !el_AddressDetails_CountryName_Text.IsNil)
						{
							string AddressDetails_CountryName_Text_value = el_AddressDetails_CountryName_Text.Value;
						}
						SBRElement el_AddressDetails_Country_Code = null;
						if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Country.Code", out el_AddressDetails_Country_Code) && !el_AddressDetails_Country_Code.IsNil)
						{
							string AddressDetails_Country_Code_value = el_AddressDetails_Country_Code.Value;
						}

						// The anchored pattern ^(POS|BUS)$ is matched ignoring case. "pos" and
						// "Bus" pass, while "POST" fails because the end anchor requires the value
						// to stop after the three letters.
						if (haveValues
									 && 
									!IsMatch(AddressDetails_Usage_Code_code, @"^(POS|BUS)$", RegexOptions.IgnoreCase))
						{
							DataContracts.ProcessMessageDocument error = 
							new DataContracts.ProcessMessageDocument()
							{
								Code = "CMN.PRIBEZA.TRT.432596",
								Severity = DataContracts.ProcessMessageSeverity.Error,
								Description = @"Address usage code must be 'POS' or 'BUS'",
								LongDescription = @"An address must have a Usage code 'POS' (postal) or 'BUS' (business). Please contact your software vendor in order to rectify this error.",
								Location = el_AddressDetails_Line1_Text == null ? DeriveSbrElementLocation(tuple, true) + "/tns:" + "AddressDetails.Line1.Text" : DeriveSbrElementLocation(el_AddressDetails_Line1_Text),
								Parameters = new DataContracts.ProcessMessageParameters { 
									
									    new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value="VR.PRIBEZA.TRT.432596"}
								}
							};
							// Only RuleIdentifier is attached, so the rejected usage code itself
							// does not appear in the error's parameters.
							errors.Add(error);
						}
					}
				}
			}

		}

	}
}
