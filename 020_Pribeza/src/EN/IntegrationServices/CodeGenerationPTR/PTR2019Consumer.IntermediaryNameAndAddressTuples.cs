/*
 * Validates the intermediary declaration, name and telephone tuples and the RP organisation name,
 * address and mail recipient name tuples of a PTR2019 report, adding ProcessMessageDocument errors
 * to a list the caller passes in. Each method handles one tuple collection and follows the same
 * path: skip a null collection, keep only tuples whose first child carries one of the given
 * contexts, and read child values by namespaced name from PopulatedChildElementsMap. Where a
 * method has a business rule, it then tests that rule against those values. A nil child and an
 * absent child both leave the value null, so a rule treats them the same, although the element
 * itself can still be used to locate the error. Rule failures are added as error documents rather
 * than thrown, and the errors list is the only state shared between methods, growing in tuple
 * order across calls.
 */
using DataContracts;
using DocumentInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Au.Gov.Sbr.Xbrl.Metadata;
using System.Security.Cryptography;
namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
    public partial class PTR2019Consumer
    {
		/// <summary>
		/// Checks that each intermediary declaration name tuple in context has the usage code
		/// DeclarationSignatory, and adds one error for each tuple that does not. The comparison is
		/// ordinal and case-sensitive, so 'declarationsignatory' fails the same way as a missing
		/// code, and the report argument is not consulted.
		/// </summary>
		protected virtual void ValidateINTDeclaration_PersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2019 report)
		{
			var encounteredInheritableContexts = new HashSet<string>();

			// A null collection means no tuples were supplied, so the method returns without
			// adding anything to the errors list.
			if (tupleCollection != null)
			{
				// Tuples are judged independently of one another, so two failing tuples produce
				// two separate errors in collection order.
				foreach (SBRElement element in tupleCollection)
				{
						// A tuple is judged only if it has at least one child, and only the first
						// child's context decides membership. A tuple with no children, a first
						// child outside the given contexts, or a null contexts argument skips
						// every rule below, and no error is added.
						if (element.ChildElements != null
							&& element.ChildElements.Count > 0
							&& contexts != null
							&& contexts.Contains(element.ChildElements[0].Context))
						{
							// The map's keys are the namespace in braces followed by the local
							// element name, the same form every TryGetValue below uses. A misspelt
							// key would simply leave its value null.
							var tupleChildElements = element.PopulatedChildElementsMap;

							//Evaluate tuple rules
							//Element dependency rules
							
							bool ruleINTvalidityRequired_PersonUnstructuredNameCollection = true;

							// The validity flag is set true just above, so the rule below depends
							// only on the values read here. The element reference is kept even
							// when it is nil, so the error location can still point at the element
							// while the value stays null.
							SBRElement element_PersonUnstructuredName_UsageCode = null;
							string value_PersonUnstructuredName_UsageCode = null;
							// The IsNil test runs only after a successful lookup, so a missing key
							// never reaches it. A found but nil element keeps its reference and
							// leaves the value null.
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonUnstructuredName.Usage.Code", out element_PersonUnstructuredName_UsageCode)
								&& !element_PersonUnstructuredName_UsageCode.IsNil)
							{
								value_PersonUnstructuredName_UsageCode = element_PersonUnstructuredName_UsageCode.Value;
							}
							
							SBRElement element_PersonUnstructuredName_FullName_Text = null;
							string value_PersonUnstructuredName_FullName_Text = null;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonUnstructuredName.FullName.Text", out element_PersonUnstructuredName_FullName_Text)
								&& !element_PersonUnstructuredName_FullName_Text.IsNil)
							{
								value_PersonUnstructuredName_FullName_Text = element_PersonUnstructuredName_FullName_Text.Value;
							}
							
							//Tuple collection rules

							//VR.PRIBEZA.GEN.436279 - Intermediary declaration name must have a code of "DeclarationSignatory"
							if(ruleINTvalidityRequired_PersonUnstructuredNameCollection
								&& value_PersonUnstructuredName_UsageCode != @"DeclarationSignatory") 
							{ // cg:ValidateBusinessRule
								// Reached when the code is null as well as when it is wrong, since
								// null never equals the literal. For example, a usage code of
								// 'Contact' gives one error whose PTR313 parameter is 'Contact'.
								// The location names the usage code element when it exists, even
								// if nil. Otherwise it builds a path from the tuple's own location
								// with the tns-prefixed element name appended.
								ProcessMessageDocument errorDoc = new ProcessMessageDocument()
								{
									Code = @"CMN.PRIBEZA.GEN.436279",
									Severity = ProcessMessageSeverity.Error,
									Description = @"Declaration name must have a usage code of 'DeclarationSignatory'",
									Location = element_PersonUnstructuredName_UsageCode != null ? DeriveSbrElementLocation(element_PersonUnstructuredName_UsageCode) : DeriveSbrElementLocation(element,true) + @"/tns:PersonUnstructuredName.Usage.Code",
									Parameters = new ProcessMessageParameters()
									{
										new ProcessMessageParameter()
										{
											// RuleIdentifier is always placed first in the
											// parameter collection, and the rule's value
											// parameters are added after it.
											Name = "RuleIdentifier",
											Value = "VR.PRIBEZA.GEN.436279"
										}
										}
								};
									// The offending value is added after construction and is null
									// when the code was nil or absent. A caller must therefore
									// allow a parameter with no value.
									errorDoc.Parameters.Add(new ProcessMessageParameter()
									{
										Name = "PTR313",
										Value = value_PersonUnstructuredName_UsageCode
									});
									// Errors are only appended to the caller's list. The method
									// never removes or replaces earlier entries, so results from
									// other validation methods survive.
									errors.Add(errorDoc);

							}//End rule: VR.PRIBEZA.GEN.436279 - Intermediary declaration name must have a code of "DeclarationSignatory"
						}// ** End context error conditions.
				} // ** End collection of XBRL elements.
			}
		}

		/// <summary>
		/// Checks each intermediary declaration tuple in context for the statement type code
		/// TrueAndCorrect, but only when report.INTExists equals true. When it does not, no tuple
		/// here can produce an error, whatever its contents.
		/// </summary>
		protected virtual void ValidateINTDeclarationCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2019 report)
		{
			var encounteredInheritableContexts = new HashSet<string>();

			if (tupleCollection != null)
			{
				foreach (SBRElement element in tupleCollection)
				{
						if (element.ChildElements != null
							&& element.ChildElements.Count > 0
							&& contexts != null
							&& contexts.Contains(element.ChildElements[0].Context))
						{
							// Declaration children are looked up by their full namespaced names in
							// this map. A child that never appears in the map leaves both its
							// element and its value unset.
							var tupleChildElements = element.PopulatedChildElementsMap;

							//Evaluate tuple rules
							//Element dependency rules
							SBRElement element_Declaration_StatementType_Code = null;
							string value_Declaration_StatementType_Code = null;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.StatementType.Code", out element_Declaration_StatementType_Code)
								&& !element_Declaration_StatementType_Code.IsNil)
							{
								value_Declaration_StatementType_Code = element_Declaration_StatementType_Code.Value;
							}
							
							SBRElement element_Declaration_StatementAccepted_Indicator = null;
							bool value_Declaration_StatementAccepted_Indicator;
							// The indicator is read through ToBoolean. A null result is coalesced
							// to false, so a value that does not convert reads as false rather
							// than as missing.
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.StatementAccepted.Indicator", out element_Declaration_StatementAccepted_Indicator)
								&& !element_Declaration_StatementAccepted_Indicator.IsNil)
							{
								value_Declaration_StatementAccepted_Indicator = ToBoolean(element_Declaration_StatementAccepted_Indicator.Value) ?? false;
							}
							
							SBRElement element_Declaration_Statement_Text = null;
							string value_Declaration_Statement_Text = null;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.Statement.Text", out element_Declaration_Statement_Text)
								&& !element_Declaration_Statement_Text.IsNil)
							{
								value_Declaration_Statement_Text = element_Declaration_Statement_Text.Value;
							}
							
							SBRElement element_Declaration_Signature_Date = null;
							DateTime value_Declaration_Signature_Date;
							// The signature date is converted as soon as it is found, before any
							// rule runs, so its text must parse even though the rule below does
							// not use the date.
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.Signature.Date", out element_Declaration_Signature_Date)
								&& !element_Declaration_Signature_Date.IsNil)
							{
								// DateTime.Parse with one argument uses the current culture and
								// throws FormatException on text it cannot read. That exception
								// leaves this method, and later tuples in the collection are not
								// checked.
								value_Declaration_Signature_Date = DateTime.Parse(element_Declaration_Signature_Date.Value);
							}
							
							SBRElement element_Declaration_SignatoryIdentifier_Text = null;
							string value_Declaration_SignatoryIdentifier_Text = null;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.SignatoryIdentifier.Text", out element_Declaration_SignatoryIdentifier_Text)
								&& !element_Declaration_SignatoryIdentifier_Text.IsNil)
							{
								value_Declaration_SignatoryIdentifier_Text = element_Declaration_SignatoryIdentifier_Text.Value;
							}
							
							//Tuple collection rules

							//VR.PRIBEZA.GEN.438061 - Declaration Statement Type Code is required
							if(report.INTExists == true
								&& value_Declaration_StatementType_Code != @"TrueAndCorrect") 
							{ // cg:ValidateBusinessRule
								// The check runs once per tuple. With INTExists true and two
								// declaration tuples, one with 'TrueAndCorrect' and one with no
								// type code, exactly one error is added, and its PTR296 value is
								// null. The LongDescription carries the fuller wording shown to
								// the user.
								ProcessMessageDocument errorDoc = new ProcessMessageDocument()
								{
									Code = @"CMN.PRIBEZA.GEN.438061",
									Severity = ProcessMessageSeverity.Error,
									Description = @"Declaration statement type code is required.",
									Location = element_Declaration_StatementType_Code != null ? DeriveSbrElementLocation(element_Declaration_StatementType_Code) : DeriveSbrElementLocation(element,true) + @"/tns:Declaration.StatementType.Code",
									LongDescription = @"If an Intermediary is present, Intermediary declaration statement type code must be supplied and must be ""TrueAndCorrect"".",
									Parameters = new ProcessMessageParameters()
									{
										new ProcessMessageParameter()
										{
											Name = "RuleIdentifier",
											Value = "VR.PRIBEZA.GEN.438061"
										}
										}
								};
									// The type code is added exactly as supplied so the message
									// can echo what was sent. It is null when the element was nil
									// or absent, and 'trueandcorrect' is reported as written.
									errorDoc.Parameters.Add(new ProcessMessageParameter()
									{
										Name = "PTR296",
										Value = value_Declaration_StatementType_Code
									});
									// One error per failing tuple is appended to the shared list,
									// after anything earlier calls have already added.
									errors.Add(errorDoc);

							}//End rule: VR.PRIBEZA.GEN.438061 - Declaration Statement Type Code is required
						}// ** End context error conditions.
				} // ** End collection of XBRL elements.
			}
		}

		/// <summary>
		/// Requires the usage code 'Contact' on each intermediary contact name tuple in context.
		/// There is no validity flag or report condition here, so every tuple that passes the
		/// context filter is tested.
		/// </summary>
		protected virtual void ValidateINTPersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2019 report)
		{
			var encounteredInheritableContexts = new HashSet<string>();

			if (tupleCollection != null)
			{
				foreach (SBRElement element in tupleCollection)
				{
						if (element.ChildElements != null
							&& element.ChildElements.Count > 0
							&& contexts != null
							&& contexts.Contains(element.ChildElements[0].Context))
						{
							// Both the usage code and the full name are read from this map by
							// namespaced key before the rule is evaluated.
							var tupleChildElements = element.PopulatedChildElementsMap;

							//Evaluate tuple rules
							//Element dependency rules
							SBRElement element_PersonUnstructuredName_UsageCode = null;
							string value_PersonUnstructuredName_UsageCode = null;
							// A nil usage element leaves the value null but keeps the element, so
							// the error below can still be located at it.
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonUnstructuredName.Usage.Code", out element_PersonUnstructuredName_UsageCode)
								&& !element_PersonUnstructuredName_UsageCode.IsNil)
							{
								value_PersonUnstructuredName_UsageCode = element_PersonUnstructuredName_UsageCode.Value;
							}
							
							SBRElement element_PersonUnstructuredName_FullName_Text = null;
							string value_PersonUnstructuredName_FullName_Text = null;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonUnstructuredName.FullName.Text", out element_PersonUnstructuredName_FullName_Text)
								&& !element_PersonUnstructuredName_FullName_Text.IsNil)
							{
								value_PersonUnstructuredName_FullName_Text = element_PersonUnstructuredName_FullName_Text.Value;
							}
							
							//Tuple collection rules

							//VR.PRIBEZA.GEN.438080 - Intermediary contact name code must be "Contact"
							if(value_PersonUnstructuredName_UsageCode != @"Contact") 
							{ // cg:ValidateBusinessRule
								// Because null never equals 'Contact', a tuple without a usage
								// code fails. When the code element is absent, the location falls
								// back to the tuple path plus the usage code element name. For
								// example, 'contact' in lower case fails the ordinal comparison
								// and yields one error with PTR171 'contact'.
								ProcessMessageDocument errorDoc = new ProcessMessageDocument()
								{
									Code = @"CMN.PRIBEZA.GEN.438080",
									Severity = ProcessMessageSeverity.Error,
									Description = @"Intermediary contact name must have a Usage code of 'Contact'",
									Location = element_PersonUnstructuredName_UsageCode != null ? DeriveSbrElementLocation(element_PersonUnstructuredName_UsageCode) : DeriveSbrElementLocation(element,true) + @"/tns:PersonUnstructuredName.Usage.Code",
									LongDescription = @"The unstructured person name for the Intermediary contact must include a Usage Code of 'Contact'. Please contact your software vendor in order to rectify this error.",
									Parameters = new ProcessMessageParameters()
									{
										new ProcessMessageParameter()
										{
											Name = "RuleIdentifier",
											Value = "VR.PRIBEZA.GEN.438080"
										}
										}
								};
									// The supplied usage code, possibly null, is the only value
									// parameter attached after RuleIdentifier.
									errorDoc.Parameters.Add(new ProcessMessageParameter()
									{
										Name = "PTR171",
										Value = value_PersonUnstructuredName_UsageCode
									});
									// The error is appended for this tuple, and the loop continues
									// with the next tuple.
									errors.Add(errorDoc);

							}//End rule: VR.PRIBEZA.GEN.438080 - Intermediary contact name code must be "Contact"
						}// ** End context error conditions.
				} // ** End collection of XBRL elements.
			}
		}

		/// <summary>
		/// Checks each intermediary telephone tuple in context for usage code '03' and a service
		/// line code of '01' or '02'. When either part fails, one error carrying both codes is
		/// added.
		/// </summary>
		protected virtual void ValidateINTElectronicContactTelephoneCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2019 report)
		{
			var encounteredInheritableContexts = new HashSet<string>();

			if (tupleCollection != null)
			{
				foreach (SBRElement element in tupleCollection)
				{
						if (element.ChildElements != null
							&& element.ChildElements.Count > 0
							&& contexts != null
							&& contexts.Contains(element.ChildElements[0].Context))
						{
							// Four telephone children are read by namespaced key, but only the
							// usage and service line codes decide the rule. The number element is
							// used only to locate the error.
							var tupleChildElements = element.PopulatedChildElementsMap;

							//Evaluate tuple rules
							//Element dependency rules
							
							bool ruleINTvalidityRequired_PhoneNumberCollection = true;

							SBRElement element_ElectronicContact_Telephone_Usage_Code = null;
							string value_ElectronicContact_Telephone_Usage_Code = null;
							// The usage code is kept as raw text, so it must be exactly '03' with
							// the leading zero to pass the comparison below.
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}ElectronicContact.Telephone.Usage.Code", out element_ElectronicContact_Telephone_Usage_Code)
								&& !element_ElectronicContact_Telephone_Usage_Code.IsNil)
							{
								value_ElectronicContact_Telephone_Usage_Code = element_ElectronicContact_Telephone_Usage_Code.Value;
							}
							
							SBRElement element_ElectronicContact_Telephone_ServiceLine_Code = null;
							string value_ElectronicContact_Telephone_ServiceLine_Code = null;
							// The service line code is later tested by IsMatch rather than by
							// plain equality, so it goes through the same pattern helper the other
							// rules use.
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}ElectronicContact.Telephone.ServiceLine.Code", out element_ElectronicContact_Telephone_ServiceLine_Code)
								&& !element_ElectronicContact_Telephone_ServiceLine_Code.IsNil)
							{
								value_ElectronicContact_Telephone_ServiceLine_Code = element_ElectronicContact_Telephone_ServiceLine_Code.Value;
							}
							
							SBRElement element_ElectronicContact_Telephone_Area_Code = null;
							string value_ElectronicContact_Telephone_Area_Code = null;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}ElectronicContact.Telephone.Area.Code", out element_ElectronicContact_Telephone_Area_Code)
								&& !element_ElectronicContact_Telephone_Area_Code.IsNil)
							{
								value_ElectronicContact_Telephone_Area_Code = element_ElectronicContact_Telephone_Area_Code.Value;
							}
							
							SBRElement element_ElectronicContact_Telephone_Minimal_Number = null;
							string value_ElectronicContact_Telephone_Minimal_Number = null;
							// The number element is read so the error location can point at it,
							// even when neither code is near it.
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}ElectronicContact.Telephone.Minimal.Number", out element_ElectronicContact_Telephone_Minimal_Number)
								&& !element_ElectronicContact_Telephone_Minimal_Number.IsNil)
							{
								value_ElectronicContact_Telephone_Minimal_Number = element_ElectronicContact_Telephone_Minimal_Number.Value;
							}
							
							//Tuple collection rules

							//VR.PRIBEZA.GEN.500131 - Telephone Usage code must be '03' and Service line code must be '01' or '02'.
							if(ruleINTvalidityRequired_PhoneNumberCollection
								&& (value_ElectronicContact_Telephone_Usage_Code != @"03"
									|| !IsMatch(value_ElectronicContact_Telephone_ServiceLine_Code, @"^(01|02)$", RegexOptions.IgnoreCase))) 
							{ // cg:ValidateBusinessRule
								// Usage is compared as an exact string, while the service line
								// goes through IsMatch with an anchored pattern, so '010' or '1'
								// fails. For example, usage '03' with service line '03' gives one
								// error with PTR245 '03' and PTR244 '03'. The location points at
								// the number element, or at the tuple path plus its name when the
								// number is absent.
								ProcessMessageDocument errorDoc = new ProcessMessageDocument()
								{
									Code = @"CMN.PRIBEZA.GEN.500131",
									Severity = ProcessMessageSeverity.Error,
									Description = @"Telephone must include usage code '03' and service line code '01' or '02'.",
									Location = element_ElectronicContact_Telephone_Minimal_Number != null ? DeriveSbrElementLocation(element_ElectronicContact_Telephone_Minimal_Number) : DeriveSbrElementLocation(element,true) + @"/tns:ElectronicContact.Telephone.Minimal.Number",
									Parameters = new ProcessMessageParameters()
									{
										new ProcessMessageParameter()
										{
											Name = "RuleIdentifier",
											Value = "VR.PRIBEZA.GEN.500131"
										}
										}
								};
									// Both codes are added whichever part failed, so a caller
									// always sees the full pair. Either value may be null when its
									// element was nil or absent.
									errorDoc.Parameters.Add(new ProcessMessageParameter()
									{
										Name = "PTR245",
										Value = value_ElectronicContact_Telephone_Usage_Code
									});
									errorDoc.Parameters.Add(new ProcessMessageParameter()
									{
										Name = "PTR244",
										Value = value_ElectronicContact_Telephone_ServiceLine_Code
									});
									// A failing telephone tuple adds a single error even when both
									// codes are wrong.
									errors.Add(errorDoc);

							}//End rule: VR.PRIBEZA.GEN.500131 - Telephone Usage code must be '03' and Service line code must be '01' or '02'.
						}// ** End context error conditions.
				} // ** End collection of XBRL elements.
			}
		}

		/// <summary>
		/// Requires every RP organisation name tuple in context to have name type MN or MTR and
		/// currency C or P. Both codes are matched by anchored patterns that ignore case, so 'mtr'
		/// and 'p' pass while 'MNX' or 'CP' fail.
		/// </summary>
		protected virtual void ValidateRPOrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2019 report)
		{
			var encounteredInheritableContexts = new HashSet<string>();

			if (tupleCollection != null)
			{
				foreach (SBRElement element in tupleCollection)
				{
						if (element.ChildElements != null
							&& element.ChildElements.Count > 0
							&& contexts != null
							&& contexts.Contains(element.ChildElements[0].Context))
						{
							// The name type, currency and name text are read from this map. Only
							// the two codes feed the rule, and the text serves as the error
							// location.
							var tupleChildElements = element.PopulatedChildElementsMap;

							//Evaluate tuple rules
							//Element dependency rules
							
							bool ruleValidityRequired_OrganisationNameDetailsCollection = true;

							SBRElement element_OrganisationNameDetails_OrganisationalNameType_Code = null;
							string value_OrganisationNameDetails_OrganisationalNameType_Code = null;
							// The name type code is tested by regular expression, so its case does
							// not matter, unlike the exact comparisons in the intermediary
							// methods.
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.OrganisationalNameType.Code", out element_OrganisationNameDetails_OrganisationalNameType_Code)
								&& !element_OrganisationNameDetails_OrganisationalNameType_Code.IsNil)
							{
								value_OrganisationNameDetails_OrganisationalNameType_Code = element_OrganisationNameDetails_OrganisationalNameType_Code.Value;
							}
							
							SBRElement element_OrganisationNameDetails_Currency_Code = null;
							string value_OrganisationNameDetails_Currency_Code = null;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.Currency.Code", out element_OrganisationNameDetails_Currency_Code)
								&& !element_OrganisationNameDetails_Currency_Code.IsNil)
							{
								value_OrganisationNameDetails_Currency_Code = element_OrganisationNameDetails_Currency_Code.Value;
							}
							
							SBRElement element_OrganisationNameDetails_OrganisationalName_Text = null;
							string value_OrganisationNameDetails_OrganisationalName_Text = null;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.OrganisationalName.Text", out element_OrganisationNameDetails_OrganisationalName_Text)
								&& !element_OrganisationNameDetails_OrganisationalName_Text.IsNil)
							{
								value_OrganisationNameDetails_OrganisationalName_Text = element_OrganisationNameDetails_OrganisationalName_Text.Value;
							}
							
							//Tuple collection rules

							//VR.PRIBEZA.GEN.430305 - Organisation type must be MN or MTR and currency must be C or P
							if(ruleValidityRequired_OrganisationNameDetailsCollection
								&& (!IsMatch(value_OrganisationNameDetails_OrganisationalNameType_Code, @"^(MN|MTR)$", RegexOptions.IgnoreCase)
									|| !IsMatch(value_OrganisationNameDetails_Currency_Code, @"^(C|P)$", RegexOptions.IgnoreCase))) 
							{ // cg:ValidateBusinessRule
								// Failing either match is enough to add an error. For example,
								// type 'MN' with currency 'X' fails. The location points at the
								// organisational name text rather than at the codes, falling back
								// to the tuple path when that text is absent.
								ProcessMessageDocument errorDoc = new ProcessMessageDocument()
								{
									Code = @"CMN.PRIBEZA.GEN.430305",
									Severity = ProcessMessageSeverity.Error,
									Description = @"Organisation Name Type code must be 'MN' or 'MTR' and Currency Code must be 'C' or 'P'",
									Location = element_OrganisationNameDetails_OrganisationalName_Text != null ? DeriveSbrElementLocation(element_OrganisationNameDetails_OrganisationalName_Text) : DeriveSbrElementLocation(element,true) + @"/tns:OrganisationNameDetails.OrganisationalName.Text",
									LongDescription = @"A non-individual name must have the Name Type code 'MN' (main) or 'MTR' (main trading name) and a Currency Code 'C' (current) or 'P' (previous). Please contact your software vendor in order to rectify this error.",
									Parameters = new ProcessMessageParameters()
									{
										new ProcessMessageParameter()
										{
											Name = "RuleIdentifier",
											Value = "VR.PRIBEZA.PTR.430281"
										}
										}
								};
									// No code values are attached here, so this error carries only
									// its RuleIdentifier parameter.
									errors.Add(errorDoc);

							}//End rule: VR.PRIBEZA.GEN.430305 - Organisation type must be MN or MTR and currency must be C or P
						}// ** End context error conditions.
				} // ** End collection of XBRL elements.
			}
		}

		protected virtual void ValidateRPOrganisationNameDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2019 report)
		{
			var encounteredInheritableContexts = new HashSet<string>();

			if (tupleCollection != null)
			{
				foreach (SBRElement element in tupleCollection)
				{
						if (element.ChildElements != null
							&& element.ChildElements.Count > 0
							&& contexts != null
							&& contexts.Contains(element.ChildElements[0].Context))
						{
							var tupleChildElements = element.PopulatedChildElementsMap;
						}// ** End context error conditions.
				} // ** End collection of XBRL elements.
			}
		}

		/// <summary>
		/// Requires every RP address tuple in context to have usage POS or BUS and currency C or P,
		/// matched ignoring case. The address lines, locality, postcode, state and country fields
		/// are read into locals, but only the two codes decide the rule.
		/// </summary>
		protected virtual void ValidateRPAddressDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2019 report)
		{
			var encounteredInheritableContexts = new HashSet<string>();

			if (tupleCollection != null)
			{
				foreach (SBRElement element in tupleCollection)
				{
						if (element.ChildElements != null
							&& element.ChildElements.Count > 0
							&& contexts != null
							&& contexts.Contains(element.ChildElements[0].Context))
						{
							// Every address child is looked up by its namespaced key. An absent or
							// nil child leaves its string null, and the overseas indicator is left
							// unassigned.
							var tupleChildElements = element.PopulatedChildElementsMap;

							//Evaluate tuple rules
							//Element dependency rules
							
							bool ruleValidityRequired_AddressDetailsCollection = true;

							SBRElement element_AddressDetails_Usage_Code = null;
							string value_AddressDetails_Usage_Code = null;
							// The usage code lookup feeds the first pattern test below; a null or
							// non-matching value fails the rule.
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Usage.Code", out element_AddressDetails_Usage_Code)
								&& !element_AddressDetails_Usage_Code.IsNil)
							{
								value_AddressDetails_Usage_Code = element_AddressDetails_Usage_Code.Value;
							}
							
							SBRElement element_AddressDetails_Currency_Code = null;
							string value_AddressDetails_Currency_Code = null;
							// The currency code feeds the second pattern test, so a valid usage
							// code cannot make up for a missing currency.
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Currency.Code", out element_AddressDetails_Currency_Code)
								&& !element_AddressDetails_Currency_Code.IsNil)
							{
								value_AddressDetails_Currency_Code = element_AddressDetails_Currency_Code.Value;
							}
							
							SBRElement element_AddressDetails_OverseasAddress_Indicator = null;
							bool value_AddressDetails_OverseasAddress_Indicator;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.OverseasAddress.Indicator", out element_AddressDetails_OverseasAddress_Indicator)
								&& !element_AddressDetails_OverseasAddress_Indicator.IsNil)
							{
								// As with the declaration indicator, a null result from ToBoolean
								// becomes false through the coalesce.
								value_AddressDetails_OverseasAddress_Indicator = ToBoolean(element_AddressDetails_OverseasAddress_Indicator.Value) ?? false;
							}
							
							SBRElement element_AddressDetails_Line1_Text = null;
							string value_AddressDetails_Line1_Text = null;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line1.Text", out element_AddressDetails_Line1_Text)
								&& !element_AddressDetails_Line1_Text.IsNil)
							{
								value_AddressDetails_Line1_Text = element_AddressDetails_Line1_Text.Value;
							}
							
							SBRElement element_AddressDetails_Line2_Text = null;
							string value_AddressDetails_Line2_Text = null;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line2.Text", out element_AddressDetails_Line2_Text)
								&& !element_AddressDetails_Line2_Text.IsNil)
							{
								value_AddressDetails_Line2_Text = element_AddressDetails_Line2_Text.Value;
							}
							
							SBRElement element_AddressDetails_Line3_Text = null;
							string value_AddressDetails_Line3_Text = null;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line3.Text", out element_AddressDetails_Line3_Text)
								&& !element_AddressDetails_Line3_Text.IsNil)
							{
								value_AddressDetails_Line3_Text = element_AddressDetails_Line3_Text.Value;
							}
							
							SBRElement element_AddressDetails_Line4_Text = null;
							string value_AddressDetails_Line4_Text = null;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line4.Text", out element_AddressDetails_Line4_Text)
								&& !element_AddressDetails_Line4_Text.IsNil)
							{
								value_AddressDetails_Line4_Text = element_AddressDetails_Line4_Text.Value;
							}
							
							SBRElement element_AddressDetails_LocalityName_Text = null;
							string value_AddressDetails_LocalityName_Text = null;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.LocalityName.Text", out element_AddressDetails_LocalityName_Text)
								&& !element_AddressDetails_LocalityName_Text.IsNil)
							{
								value_AddressDetails_LocalityName_Text = element_AddressDetails_LocalityName_Text.Value;
							}
							
							SBRElement element_AddressDetails_Postcode_Text = null;
							string value_AddressDetails_Postcode_Text = null;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Postcode.Text", out element_AddressDetails_Postcode_Text)
								&& !element_AddressDetails_Postcode_Text.IsNil)
							{
								value_AddressDetails_Postcode_Text = element_AddressDetails_Postcode_Text.Value;
							}
							
							SBRElement element_AddressDetails_StateOrTerritory_Code = null;
							string value_AddressDetails_StateOrTerritory_Code = null;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.StateOrTerritory.Code", out element_AddressDetails_StateOrTerritory_Code)
								&& !element_AddressDetails_StateOrTerritory_Code.IsNil)
							{
								value_AddressDetails_StateOrTerritory_Code = element_AddressDetails_StateOrTerritory_Code.Value;
							}
							
							SBRElement element_AddressDetails_CountryName_Text = null;
							string value_AddressDetails_CountryName_Text = null;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.CountryName.Text", out element_AddressDetails_CountryName_Text)
								&& !element_AddressDetails_CountryName_Text.IsNil)
							{
								value_AddressDetails_CountryName_Text = element_AddressDetails_CountryName_Text.Value;
							}
							
							SBRElement element_AddressDetails_Country_Code = null;
							string value_AddressDetails_Country_Code = null;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Country.Code", out element_AddressDetails_Country_Code)
								&& !element_AddressDetails_Country_Code.IsNil)
							{
								value_AddressDetails_Country_Code = element_AddressDetails_Country_Code.Value;
							}
							
							//Tuple collection rules

							//VR.PRIBEZA.GEN.430307 - Address usage code must be POS or BUS and currency must be C or P
							if(ruleValidityRequired_AddressDetailsCollection
								&& (!IsMatch(value_AddressDetails_Usage_Code, @"^(POS|BUS)$", RegexOptions.IgnoreCase)
									|| !IsMatch(value_AddressDetails_Currency_Code, @"^(C|P)$", RegexOptions.IgnoreCase))) 
							{ // cg:ValidateBusinessRule
								// For example, usage 'RES' with currency 'C' fails the first match
								// and adds one error. The error is located at Line1 when present,
								// or at the tuple path plus the Line1 element name when absent.
								ProcessMessageDocument errorDoc = new ProcessMessageDocument()
								{
									Code = @"CMN.PRIBEZA.GEN.430307",
									Severity = ProcessMessageSeverity.Error,
									Description = @"Address usage code must be 'POS' or 'BUS' and Currency Code must be 'C' or 'P'",
									Location = element_AddressDetails_Line1_Text != null ? DeriveSbrElementLocation(element_AddressDetails_Line1_Text) : DeriveSbrElementLocation(element,true) + @"/tns:AddressDetails.Line1.Text",
									LongDescription = @"An address must have a Usage code 'POS' (postal) or 'BUS' (business) and a Currency Code 'C' (current) or 'P' (previous). Please contact your software vendor in order to rectify this error.",
									Parameters = new ProcessMessageParameters()
									{
										new ProcessMessageParameter()
										{
											Name = "RuleIdentifier",
											Value = "VR.PRIBEZA.GEN.430307"
										}
										}
								};
									// No code values are attached, so a caller must look at the
									// input itself to see which code failed.
									errors.Add(errorDoc);

							}//End rule: VR.PRIBEZA.GEN.430307 - Address usage code must be POS or BUS and currency must be C or P
						}// ** End context error conditions.
				} // ** End collection of XBRL elements.
			}
		}

		protected virtual void ValidateRPAddressDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2019 report)
		{
			var encounteredInheritableContexts = new HashSet<string>();

			if (tupleCollection != null)
			{
				foreach (SBRElement element in tupleCollection)
				{
						if (element.ChildElements != null
							&& element.ChildElements.Count > 0
							&& contexts != null
							&& contexts.Contains(element.ChildElements[0].Context))
						{
							var tupleChildElements = element.PopulatedChildElementsMap;
						}// ** End context error conditions.
				} // ** End collection of XBRL elements.
			}
		}

		/// <summary>
		/// Requires each RP mail recipient name tuple in context to have name type 'LGL', currency
		/// 'C' and usage 'MailRecipient'. All three use exact, case-sensitive string equality,
		/// unlike the pattern tests in the organisation and address methods.
		/// </summary>
		protected virtual void ValidateRPMailRecipient_PersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2019 report)
		{
			var encounteredInheritableContexts = new HashSet<string>();

			if (tupleCollection != null)
			{
				foreach (SBRElement element in tupleCollection)
				{
						if (element.ChildElements != null
							&& element.ChildElements.Count > 0
							&& contexts != null
							&& contexts.Contains(element.ChildElements[0].Context))
						{
							// Eight name children are read by namespaced key. The three codes
							// decide the rule, and the family name locates the error.
							var tupleChildElements = element.PopulatedChildElementsMap;

							//Evaluate tuple rules
							//Element dependency rules
							
							bool ruleValidityRequired_PersonNameDetailsCollection = true;

							SBRElement element_PersonNameDetails_PersonNameType_Code = null;
							string value_PersonNameDetails_PersonNameType_Code = null;
							// The name type code must equal 'LGL' exactly; lower case or
							// surrounding spaces fail.
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.PersonNameType.Code", out element_PersonNameDetails_PersonNameType_Code)
								&& !element_PersonNameDetails_PersonNameType_Code.IsNil)
							{
								value_PersonNameDetails_PersonNameType_Code = element_PersonNameDetails_PersonNameType_Code.Value;
							}
							
							SBRElement element_PersonNameDetails_Currency_Code = null;
							string value_PersonNameDetails_Currency_Code = null;
							// A currency of 'P' is accepted by the address and organisation rules
							// but fails here, where only 'C' passes.
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.Currency.Code", out element_PersonNameDetails_Currency_Code)
								&& !element_PersonNameDetails_Currency_Code.IsNil)
							{
								value_PersonNameDetails_Currency_Code = element_PersonNameDetails_Currency_Code.Value;
							}
							
							SBRElement element_PersonNameDetails_Usage_Code = null;
							string value_PersonNameDetails_Usage_Code = null;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.Usage.Code", out element_PersonNameDetails_Usage_Code)
								&& !element_PersonNameDetails_Usage_Code.IsNil)
							{
								value_PersonNameDetails_Usage_Code = element_PersonNameDetails_Usage_Code.Value;
							}
							
							SBRElement element_PersonNameDetails_Title_Text = null;
							string value_PersonNameDetails_Title_Text = null;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.Title.Text", out element_PersonNameDetails_Title_Text)
								&& !element_PersonNameDetails_Title_Text.IsNil)
							{
								value_PersonNameDetails_Title_Text = element_PersonNameDetails_Title_Text.Value;
							}
							
							SBRElement element_PersonNameDetails_NameSuffix_Text = null;
							string value_PersonNameDetails_NameSuffix_Text = null;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.NameSuffix.Text", out element_PersonNameDetails_NameSuffix_Text)
								&& !element_PersonNameDetails_NameSuffix_Text.IsNil)
							{
								value_PersonNameDetails_NameSuffix_Text = element_PersonNameDetails_NameSuffix_Text.Value;
							}
							
							SBRElement element_PersonNameDetails_FamilyName_Text = null;
							string value_PersonNameDetails_FamilyName_Text = null;
							// The family name element is read so the error can point at it. Its
							// value does not take part in the rule.
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.FamilyName.Text", out element_PersonNameDetails_FamilyName_Text)
								&& !element_PersonNameDetails_FamilyName_Text.IsNil)
							{
								value_PersonNameDetails_FamilyName_Text = element_PersonNameDetails_FamilyName_Text.Value;
							}
							
							SBRElement element_PersonNameDetails_GivenName_Text = null;
							string value_PersonNameDetails_GivenName_Text = null;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.GivenName.Text", out element_PersonNameDetails_GivenName_Text)
								&& !element_PersonNameDetails_GivenName_Text.IsNil)
							{
								value_PersonNameDetails_GivenName_Text = element_PersonNameDetails_GivenName_Text.Value;
							}
							
							SBRElement element_PersonNameDetails_OtherGivenName_Text = null;
							string value_PersonNameDetails_OtherGivenName_Text = null;
							if (tupleChildElements.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonNameDetails.OtherGivenName.Text", out element_PersonNameDetails_OtherGivenName_Text)
								&& !element_PersonNameDetails_OtherGivenName_Text.IsNil)
							{
								value_PersonNameDetails_OtherGivenName_Text = element_PersonNameDetails_OtherGivenName_Text.Value;
							}
							
							//Tuple collection rules

							//VR.PRIBEZA.GEN.430310 - Individual name type code, currency code and usage code must be LGL, C and MailRecipient
							if(ruleValidityRequired_PersonNameDetailsCollection
								&& (value_PersonNameDetails_PersonNameType_Code != @"LGL"
									|| value_PersonNameDetails_Currency_Code != @"C"
									|| value_PersonNameDetails_Usage_Code != @"MailRecipient")) 
							{ // cg:ValidateBusinessRule
								// One mismatch is enough to add an error, and a missing code
								// counts as a mismatch because null never equals the literals. For
								// example, LGL, P and MailRecipient give one error with PTR231
								// 'LGL', PTR233 'P' and PTR232 'MailRecipient'. The location falls
								// back to the tuple path plus the family name element when that
								// element is absent.
								ProcessMessageDocument errorDoc = new ProcessMessageDocument()
								{
									Code = @"CMN.PRIBEZA.GEN.430310",
									Severity = ProcessMessageSeverity.Error,
									Description = @"Individual name Type code, Currency code and Usage code must be present and correct",
									Location = element_PersonNameDetails_FamilyName_Text != null ? DeriveSbrElementLocation(element_PersonNameDetails_FamilyName_Text) : DeriveSbrElementLocation(element,true) + @"/tns:PersonNameDetails.FamilyName.Text",
									LongDescription = @"The name of the person to whom notices should be sent must have the Name Type code 'LGL' (legal), Currency Code 'C' (current) and Usage code 'MailRecipient'. Please contact your software vendor in order to rectify this error.",
									Parameters = new ProcessMessageParameters()
									{
										new ProcessMessageParameter()
										{
											Name = "RuleIdentifier",
											Value = "VR.PRIBEZA.PTR.430310"
										}
										}
								};
									// All three codes are attached in the order type, currency,
									// usage, whichever one failed. Absent codes appear as null
									// values.
									errorDoc.Parameters.Add(new ProcessMessageParameter()
									{
										Name = "PTR231",
										Value = value_PersonNameDetails_PersonNameType_Code
									});
									errorDoc.Parameters.Add(new ProcessMessageParameter()
									{
										Name = "PTR233",
										Value = value_PersonNameDetails_Currency_Code
									});
									errorDoc.Parameters.Add(new ProcessMessageParameter()
									{
										Name = "PTR232",
										Value = value_PersonNameDetails_Usage_Code
									});
									// A single error is appended per failing tuple, even when all
									// three codes are wrong.
									errors.Add(errorDoc);

							}//End rule: VR.PRIBEZA.GEN.430310 - Individual name type code, currency code and usage code must be LGL, C and MailRecipient
						}// ** End context error conditions.
				} // ** End collection of XBRL elements.
			}
		}



	}
	
}
