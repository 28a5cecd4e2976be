/*
 * Checks tuples from a FITR2021 report against fixed code-value rules, adding a
 * ProcessMessageDocument to the caller's errors list for each rule a tuple breaks. Each method
 * walks its tuple collection and skips tuples whose first child sits in a context outside the
 * given set. It then looks up child facts by namespace-qualified name in the tuple's
 * populated-child map and reads non-nil values as strings, nullable booleans or nullable dates
 * before testing its rule. A missing or nil fact leaves its value null, which fails any equality
 * test against a required code. The methods share only the errors list, which they append to and
 * never clear, so they can run in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using System.Text.RegularExpressions;
using Au.Gov.Sbr.Xbrl.Metadata;
using XbrlElement = System.Xml.Linq.XElement;
using XbrlAttribute = System.Xml.Linq.XAttribute;
using XbrlComment = System.Xml.Linq.XComment;
using XbrlNamespace = System.Xml.Linq.XNamespace;
using DataContracts;
using DocumentInterfaces;

#pragma warning disable 108, 162


namespace Pribeza.EN.IntegrationServices.CodeGenerationFITR
{
	public partial class FITR2021Consumer
	{
		/// <summary>
		/// Raises rule 436279 for each declaration-name tuple in scope whose usage code is not
		/// exactly "DeclarationSignatory". The string comparison is ordinal and case-sensitive, so
		/// "declarationsignatory" is reported as well.
		/// </summary>
		protected virtual void ValidateINTDeclaration_PersonUnstructuredNameCollection
		( 
			List<ProcessMessageDocument> errors , 
			IEnumerable<SBRElement> tupleCollection ,
			IEnumerable<SBRContext> contexts ,
			FITR2021 report
		)
		{
			HashSet<string> processed = new HashSet<string> ();


			// A null collection means there are no tuples to check, and errors is left as it was.
			if ( tupleCollection != null )
			{

				// Each tuple is judged on its own, so a collection with several failing tuples
				// adds one error per failing tuple.
				foreach ( SBRElement tuple in tupleCollection )
				{
					// A tuple is skipped only when it has children, a context set was given, and
					// its first child's context is not in that set. A tuple with no children, or
					// any call made with contexts null, is always checked. Only the first child's
					// context is looked at, so the filter treats all children of a tuple as
					// sharing that context.
					if ( tuple.ChildElements != null
					  && tuple.ChildElements.Count > 0
					  && contexts != null
					  && contexts.Contains( tuple.ChildElements [ 0 ].Context ) == false ) continue ;


					// Keys in this map use the "{namespace}LocalName" form, so a lookup finds a
					// fact only when both namespace and local name match exactly. An absent key
					// leaves both the element and its value null.
					var map = tuple.PopulatedChildElementsMap;


					// The rule below runs only while this flag is true. It is set true here and
					// not changed, so every tuple that passes the context filter is tested.
					var CheckTuple = true;
					// get values for element INTDeclaration_PersonUnstructuredName_Usage_Code

					SBRElement INTDeclaration_PersonUnstructuredName_Usage_Code_element                        = null;
					// Stays null when the fact is absent or nil, and null then fails the
					// comparison with the required code.
					string               quoted_INTDeclaration_PersonUnstructuredName_Usage_Code_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}PersonUnstructuredName.Usage.Code" , out INTDeclaration_PersonUnstructuredName_Usage_Code_element ) ) // get value from element
					{
						// A nil fact is handled like a missing one for the value, but the element
						// reference is kept, so the error location can still point at the nil fact
						// itself.
						if ( INTDeclaration_PersonUnstructuredName_Usage_Code_element.IsNil == false ) quoted_INTDeclaration_PersonUnstructuredName_Usage_Code_element = INTDeclaration_PersonUnstructuredName_Usage_Code_element.Value ;
					}


					// get values for element INTDeclaration_PersonUnstructuredName_FullName_Text

					SBRElement INTDeclaration_PersonUnstructuredName_FullName_Text_element                        = null;
					string               quoted_INTDeclaration_PersonUnstructuredName_FullName_Text_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}PersonUnstructuredName.FullName.Text" , out INTDeclaration_PersonUnstructuredName_FullName_Text_element ) ) // get value from element
					{
						if ( INTDeclaration_PersonUnstructuredName_FullName_Text_element.IsNil == false ) quoted_INTDeclaration_PersonUnstructuredName_FullName_Text_element = INTDeclaration_PersonUnstructuredName_FullName_Text_element.Value ;
					}



					// Example: a usage code of "Contact" gives "Contact" !=
					// "DeclarationSignatory", which is true, so an error is raised. With no usage
					// code the value is null, null != "DeclarationSignatory" is also true, and the
					// same error is raised, which makes the fact effectively required.
					if ( CheckTuple &&  ( quoted_INTDeclaration_PersonUnstructuredName_Usage_Code_element != "DeclarationSignatory" ) ) // Error
					{
						ProcessMessageDocument error = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.436279" , Severity = ProcessMessageSeverity.Error , Description = "Declaration name must have a usage code of 'DeclarationSignatory'" ,  } ; //  Version="2.0.22-dev-d59a8d26"
						// When the usage code fact exists, the location points at it. When it is
						// absent, the location is built from the tuple plus the path where the
						// fact would sit, so the message still names a place to fix.
						error.Location = INTDeclaration_PersonUnstructuredName_Usage_Code_element == null ? DeriveSbrElementLocation ( tuple , true ) + "/tns:PersonUnstructuredName.Usage.Code" : DeriveSbrElementLocation ( INTDeclaration_PersonUnstructuredName_Usage_Code_element ) ;
						// The parameter list opens with the rule identifier, and the values the
						// rule tested follow under their FITR field names.
						error.Parameters = new ProcessMessageParameters
										 {
											 new ProcessMessageParameter( ) { Name = "RuleIdentifier" , Value = "VR.PRIBEZA.GEN.436279" }
							              };
						// The reported value is null when the fact was missing or nil, and
						// otherwise it is the text that failed the comparison.
						error.Parameters.Add ( new ProcessMessageParameter( ) { Name = "FITR168" , Value = quoted_INTDeclaration_PersonUnstructuredName_Usage_Code_element } ) ;

						// Errors are appended in tuple order, so a later tuple's error follows an
						// earlier one's.
						errors.Add ( error ) ;
					}
				}
			}
		}

		/// <summary>
		/// Raises rule 438061 for each declaration tuple in scope when report.INTExists == true
		/// holds and the statement type code is not exactly "TrueAndCorrect". This is the only rule
		/// in this file that depends on report state rather than on the tuple alone. While
		/// INTExists is not true, no error is raised whatever the code says.
		/// </summary>
		protected virtual void ValidateINTDeclarationCollection
		( 
			List<ProcessMessageDocument> errors , 
			IEnumerable<SBRElement> tupleCollection ,
			IEnumerable<SBRContext> contexts ,
			FITR2021 report
		)
		{
			HashSet<string> processed = new HashSet<string> ();


			if ( tupleCollection != null )
			{

				// Same walk as the other methods. Each tuple in scope is read and tested
				// independently.
				foreach ( SBRElement tuple in tupleCollection )
				{
					// This is the same context filter used in every method. A tuple with no
					// children bypasses it and is still checked.
					if ( tuple.ChildElements != null
					  && tuple.ChildElements.Count > 0
					  && contexts != null
					  && contexts.Contains( tuple.ChildElements [ 0 ].Context ) == false ) continue ;


					// Facts are looked up by their full qualified name, and absent or nil ones
					// leave their typed value null.
					var map = tuple.PopulatedChildElementsMap;



					// get values for element INTDeclaration_StatementType_Code

					SBRElement INTDeclaration_StatementType_Code_element                        = null;
					string               quoted_INTDeclaration_StatementType_Code_element = null;
					// The statement type code is the only value that decides the rule below.
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}Declaration.StatementType.Code" , out INTDeclaration_StatementType_Code_element ) ) // get value from element
					{
						if ( INTDeclaration_StatementType_Code_element.IsNil == false ) quoted_INTDeclaration_StatementType_Code_element = INTDeclaration_StatementType_Code_element.Value ;
					}


					// get values for element INTDeclaration_StatementAccepted_Indicator

					SBRElement INTDeclaration_StatementAccepted_Indicator_element                        = null;
					bool?               quoted_INTDeclaration_StatementAccepted_Indicator_element = null;
					// The indicator text is turned into a nullable bool, and the value stays null
					// when the fact is missing or nil.
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}Declaration.StatementAccepted.Indicator" , out INTDeclaration_StatementAccepted_Indicator_element ) ) // get value from element
					{
						if ( INTDeclaration_StatementAccepted_Indicator_element.IsNil == false ) quoted_INTDeclaration_StatementAccepted_Indicator_element = ToBoolean(INTDeclaration_StatementAccepted_Indicator_element.Value) ;
					}


					// get values for element INTDeclaration_StatementText

					SBRElement INTDeclaration_StatementText_element                        = null;
					string               quoted_INTDeclaration_StatementText_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}Declaration.Statement.Text" , out INTDeclaration_StatementText_element ) ) // get value from element
					{
						if ( INTDeclaration_StatementText_element.IsNil == false ) quoted_INTDeclaration_StatementText_element = INTDeclaration_StatementText_element.Value ;
					}


					// get values for element INTDeclaration_SignatureDate

					SBRElement INTDeclaration_SignatureDate_element                        = null;
					DateTime?               quoted_INTDeclaration_SignatureDate_element = null;
					// The signature date is read into a nullable DateTime, which stays null when
					// the fact is missing or nil.
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}Declaration.Signature.Date" , out INTDeclaration_SignatureDate_element ) ) // get value from element
					{
						// DateTime.Parse reads the text using the current culture and throws
						// FormatException on text it cannot read. That exception leaves this
						// method, so later tuples are not checked, while errors added earlier stay
						// in the list.
						if ( INTDeclaration_SignatureDate_element.IsNil == false ) quoted_INTDeclaration_SignatureDate_element = DateTime.Parse(INTDeclaration_SignatureDate_element.Value) ;
					}

					// get values for element INTDeclaration_SignatoryIdentifier

					SBRElement INTDeclaration_SignatoryIdentifier_element                        = null;
					string               quoted_INTDeclaration_SignatoryIdentifier_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}Declaration.SignatoryIdentifier.Text" , out INTDeclaration_SignatoryIdentifier_element ) ) // get value from element
					{
						if ( INTDeclaration_SignatoryIdentifier_element.IsNil == false ) quoted_INTDeclaration_SignatoryIdentifier_element = INTDeclaration_SignatoryIdentifier_element.Value ;
					}



					// Example: with INTExists true, a code of "TrueAndCorrect" raises nothing,
					// while "Accepted" or a missing code raises 438061. With INTExists false, no
					// error is raised even when the code is missing.
					if ( ( report.INTExists == true ) &&  ( quoted_INTDeclaration_StatementType_Code_element != "TrueAndCorrect" ) ) // Error
					{
						ProcessMessageDocument error = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438061" , Severity = ProcessMessageSeverity.Error , Description = "Declaration statement type code is required." , LongDescription = "If an Intermediary is present, Intermediary declaration statement type code must be supplied and must be \"TrueAndCorrect\"." } ; //  Version="2.0.22-dev-d59a8d26"
						// The location points at the statement type code fact, or at where it
						// would sit inside the tuple when it is absent.
						error.Location = INTDeclaration_StatementType_Code_element == null ? DeriveSbrElementLocation ( tuple , true ) + "/tns:Declaration.StatementType.Code" : DeriveSbrElementLocation ( INTDeclaration_StatementType_Code_element ) ;
						error.Parameters = new ProcessMessageParameters
										 {
											 new ProcessMessageParameter( ) { Name = "RuleIdentifier" , Value = "VR.PRIBEZA.GEN.438061" }
							              };
						// FITR164 carries the code that was compared, or null when it was missing
						// or nil.
						error.Parameters.Add ( new ProcessMessageParameter( ) { Name = "FITR164" , Value = quoted_INTDeclaration_StatementType_Code_element } ) ;

						// One error is raised per failing declaration tuple.
						errors.Add ( error ) ;
					}
				}
			}
		}

		/// <summary>
		/// Raises rule 432435 for each person-name tuple in scope unless the name type code is
		/// "LGL", the currency code is "C" and the usage code is "Contact". All three comparisons
		/// are exact and case-sensitive.
		/// </summary>
		protected virtual void ValidateINTPersonNameDetailsCollection
		( 
			List<ProcessMessageDocument> errors , 
			IEnumerable<SBRElement> tupleCollection ,
			IEnumerable<SBRContext> contexts ,
			FITR2021 report
		)
		{
			HashSet<string> processed = new HashSet<string> ();


			if ( tupleCollection != null )
			{

				// Every person-name tuple that passes the context filter is tested against all
				// three codes.
				foreach ( SBRElement tuple in tupleCollection )
				{
					if ( tuple.ChildElements != null
					  && tuple.ChildElements.Count > 0
					  && contexts != null
					  && contexts.Contains( tuple.ChildElements [ 0 ].Context ) == false ) continue ;


					var map = tuple.PopulatedChildElementsMap;


					// This flag is set true and not changed, so the rule applies to every tuple in
					// scope.
					var CheckTuple = true;
					// get values for element INTPersonNameDetails_PersonNameType_Code

					SBRElement INTPersonNameDetails_PersonNameType_Code_element                        = null;
					string               quoted_INTPersonNameDetails_PersonNameType_Code_element = null;
					// Name type code, one of the three values the rule requires.
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.PersonNameType.Code" , out INTPersonNameDetails_PersonNameType_Code_element ) ) // get value from element
					{
						if ( INTPersonNameDetails_PersonNameType_Code_element.IsNil == false ) quoted_INTPersonNameDetails_PersonNameType_Code_element = INTPersonNameDetails_PersonNameType_Code_element.Value ;
					}


					// get values for element INTPersonNameDetails_CurrencyCode

					SBRElement INTPersonNameDetails_CurrencyCode_element                        = null;
					string               quoted_INTPersonNameDetails_CurrencyCode_element = null;
					// Currency code, the second required value.
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Currency.Code" , out INTPersonNameDetails_CurrencyCode_element ) ) // get value from element
					{
						if ( INTPersonNameDetails_CurrencyCode_element.IsNil == false ) quoted_INTPersonNameDetails_CurrencyCode_element = INTPersonNameDetails_CurrencyCode_element.Value ;
					}


					// get values for element INTPersonNameDetails_Usage_Code

					SBRElement INTPersonNameDetails_Usage_Code_element                        = null;
					string               quoted_INTPersonNameDetails_Usage_Code_element = null;
					// Usage code, the third required value.
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Usage.Code" , out INTPersonNameDetails_Usage_Code_element ) ) // get value from element
					{
						if ( INTPersonNameDetails_Usage_Code_element.IsNil == false ) quoted_INTPersonNameDetails_Usage_Code_element = INTPersonNameDetails_Usage_Code_element.Value ;
					}


					// get values for element INTPersonNameDetails_Title_Text

					SBRElement INTPersonNameDetails_Title_Text_element                        = null;
					string               quoted_INTPersonNameDetails_Title_Text_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Title.Text" , out INTPersonNameDetails_Title_Text_element ) ) // get value from element
					{
						if ( INTPersonNameDetails_Title_Text_element.IsNil == false ) quoted_INTPersonNameDetails_Title_Text_element = INTPersonNameDetails_Title_Text_element.Value ;
					}


					// get values for element INTPersonNameDetails_NameSuffix_Text

					SBRElement INTPersonNameDetails_NameSuffix_Text_element                        = null;
					string               quoted_INTPersonNameDetails_NameSuffix_Text_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.NameSuffix.Text" , out INTPersonNameDetails_NameSuffix_Text_element ) ) // get value from element
					{
						if ( INTPersonNameDetails_NameSuffix_Text_element.IsNil == false ) quoted_INTPersonNameDetails_NameSuffix_Text_element = INTPersonNameDetails_NameSuffix_Text_element.Value ;
					}


					// get values for element INTPersonNameDetails_FamilyName_Text

					SBRElement INTPersonNameDetails_FamilyName_Text_element                        = null;
					string               quoted_INTPersonNameDetails_FamilyName_Text_element = null;
					// The family name is read so the error location can point at it, even though
					// the rule does not test its text.
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.FamilyName.Text" , out INTPersonNameDetails_FamilyName_Text_element ) ) // get value from element
					{
						if ( INTPersonNameDetails_FamilyName_Text_element.IsNil == false ) quoted_INTPersonNameDetails_FamilyName_Text_element = INTPersonNameDetails_FamilyName_Text_element.Value ;
					}


					// get values for element INTPersonNameDetails_GivenName_Text

					SBRElement INTPersonNameDetails_GivenName_Text_element                        = null;
					string               quoted_INTPersonNameDetails_GivenName_Text_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.GivenName.Text" , out INTPersonNameDetails_GivenName_Text_element ) ) // get value from element
					{
						if ( INTPersonNameDetails_GivenName_Text_element.IsNil == false ) quoted_INTPersonNameDetails_GivenName_Text_element = INTPersonNameDetails_GivenName_Text_element.Value ;
					}


					// get values for element INTPersonNameDetails_OtherGivenName_Text

					SBRElement INTPersonNameDetails_OtherGivenName_Text_element                        = null;
					string               quoted_INTPersonNameDetails_OtherGivenName_Text_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.OtherGivenName.Text" , out INTPersonNameDetails_OtherGivenName_Text_element ) ) // get value from element
					{
						if ( INTPersonNameDetails_OtherGivenName_Text_element.IsNil == false ) quoted_INTPersonNameDetails_OtherGivenName_Text_element = INTPersonNameDetails_OtherGivenName_Text_element.Value ;
					}



					// The three inequalities are joined with OR, so one wrong or missing code is
					// enough. Example: "LGL", "C", "Postal" makes only the third test true, and
					// that still raises 432435. Only "LGL", "C", "Contact" passes.
					if ( CheckTuple &&  ( (  ( quoted_INTPersonNameDetails_PersonNameType_Code_element != "LGL" )  || ( quoted_INTPersonNameDetails_CurrencyCode_element != "C" ) )  || ( quoted_INTPersonNameDetails_Usage_Code_element != "Contact" ) ) ) // Error
					{
						// The description covers all three codes, because the error does not say
						// which one failed.
						ProcessMessageDocument error = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.432435" , Severity = ProcessMessageSeverity.Error , Description = "Individual name Type code, Currency code and Usage code must be present and correct" , LongDescription = "Each person name must have the Name Type code 'LGL' (legal), Currency Code 'C' (current) and Usage code 'Contact'. Please contact your software vendor in order to rectify this error" } ; //  Version="2.0.22-dev-d59a8d26"
						// The location points at the family name fact rather than at the codes
						// that were tested. If the family name is absent, the location falls back
						// to the tuple path for where it would sit.
						error.Location = INTPersonNameDetails_FamilyName_Text_element == null ? DeriveSbrElementLocation ( tuple , true ) + "/tns:PersonNameDetails.FamilyName.Text" : DeriveSbrElementLocation ( INTPersonNameDetails_FamilyName_Text_element ) ;
						error.Parameters = new ProcessMessageParameters
										 {
											 new ProcessMessageParameter( ) { Name = "RuleIdentifier" , Value = "VR.PRIBEZA.GEN.432435" }
							              };
						// All three codes are reported, including those that matched, so the
						// receiver sees the full set that was compared.
						error.Parameters.Add ( new ProcessMessageParameter( ) { Name = "FITR153" , Value = quoted_INTPersonNameDetails_PersonNameType_Code_element } ) ;
						error.Parameters.Add ( new ProcessMessageParameter( ) { Name = "FITR154" , Value = quoted_INTPersonNameDetails_CurrencyCode_element } ) ;
						error.Parameters.Add ( new ProcessMessageParameter( ) { Name = "FITR155" , Value = quoted_INTPersonNameDetails_Usage_Code_element } ) ;

						errors.Add ( error ) ;
					}
				}
			}
		}

		/// <summary>
		/// Raises rule 438006 for each organisation-name tuple in scope whose name type code is not
		/// exactly "MN" or whose currency code is not exactly "C".
		/// </summary>
		protected virtual void ValidateINTOrganisationNameDetailsCollection
		( 
			List<ProcessMessageDocument> errors , 
			IEnumerable<SBRElement> tupleCollection ,
			IEnumerable<SBRContext> contexts ,
			FITR2021 report
		)
		{
			HashSet<string> processed = new HashSet<string> ();


			if ( tupleCollection != null )
			{

				// Each organisation-name tuple in scope gets at most one error from this method.
				foreach ( SBRElement tuple in tupleCollection )
				{
					if ( tuple.ChildElements != null
					  && tuple.ChildElements.Count > 0
					  && contexts != null
					  && contexts.Contains( tuple.ChildElements [ 0 ].Context ) == false ) continue ;


					var map = tuple.PopulatedChildElementsMap;


					// This flag is set true and not changed, so every tuple in scope is tested.
					var CheckTuple = true;
					// get values for element INTOrganisationNameDetails_OrganisationalNameType_Code

					SBRElement INTOrganisationNameDetails_OrganisationalNameType_Code_element                        = null;
					string               quoted_INTOrganisationNameDetails_OrganisationalNameType_Code_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalNameType.Code" , out INTOrganisationNameDetails_OrganisationalNameType_Code_element ) ) // get value from element
					{
						if ( INTOrganisationNameDetails_OrganisationalNameType_Code_element.IsNil == false ) quoted_INTOrganisationNameDetails_OrganisationalNameType_Code_element = INTOrganisationNameDetails_OrganisationalNameType_Code_element.Value ;
					}


					// get values for element INTOrganisationNameDetails_CurrencyCode

					SBRElement INTOrganisationNameDetails_CurrencyCode_element                        = null;
					string               quoted_INTOrganisationNameDetails_CurrencyCode_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.Currency.Code" , out INTOrganisationNameDetails_CurrencyCode_element ) ) // get value from element
					{
						if ( INTOrganisationNameDetails_CurrencyCode_element.IsNil == false ) quoted_INTOrganisationNameDetails_CurrencyCode_element = INTOrganisationNameDetails_CurrencyCode_element.Value ;
					}


					// get values for element INTOrganisationNameDetails_OrganisationalName_Text

					SBRElement INTOrganisationNameDetails_OrganisationalName_Text_element                        = null;
					string               quoted_INTOrganisationNameDetails_OrganisationalName_Text_element = null;
					// The organisation name text is read so the error location can point at it.
					// Its content is not part of the rule.
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalName.Text" , out INTOrganisationNameDetails_OrganisationalName_Text_element ) ) // get value from element
					{
						if ( INTOrganisationNameDetails_OrganisationalName_Text_element.IsNil == false ) quoted_INTOrganisationNameDetails_OrganisationalName_Text_element = INTOrganisationNameDetails_OrganisationalName_Text_element.Value ;
					}



					// Example: "MN" with "P" makes the second test true and raises an error. "mn"
					// with "C" fails the case-sensitive first test. A missing code is null and
					// also raises an error.
					if ( CheckTuple &&  ( ( quoted_INTOrganisationNameDetails_OrganisationalNameType_Code_element != "MN" )  || ( quoted_INTOrganisationNameDetails_CurrencyCode_element != "C" ) ) ) // Error
					{
						ProcessMessageDocument error = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438006" , Severity = ProcessMessageSeverity.Error , Description = "Organisation Name Type Code must be 'MN' and Organisation Name Currency Code must be 'C'." } ; //  Version="2.0.22-dev-d59a8d26"
						// The location points at the organisation name text, or at where it would
						// sit in the tuple when that fact is absent.
						error.Location = INTOrganisationNameDetails_OrganisationalName_Text_element == null ? DeriveSbrElementLocation ( tuple , true ) + "/tns:OrganisationNameDetails.OrganisationalName.Text" : DeriveSbrElementLocation ( INTOrganisationNameDetails_OrganisationalName_Text_element ) ;
						error.Parameters = new ProcessMessageParameters
										 {
											 new ProcessMessageParameter( ) { Name = "RuleIdentifier" , Value = "VR.PRIBEZA.GEN.438006" }
							              };
						// FITR159 and FITR198 carry the two codes that were compared, each null if
						// missing or nil.
						error.Parameters.Add ( new ProcessMessageParameter( ) { Name = "FITR159" , Value = quoted_INTOrganisationNameDetails_OrganisationalNameType_Code_element } ) ;
						error.Parameters.Add ( new ProcessMessageParameter( ) { Name = "FITR198" , Value = quoted_INTOrganisationNameDetails_CurrencyCode_element } ) ;

						errors.Add ( error ) ;
					}
				}
			}
		}

		/// <summary>
		/// Raises rule 500131 for each telephone tuple in scope unless the usage code is exactly
		/// "03" and the service line code is "01" or "02".
		/// </summary>
		protected virtual void ValidateINTElectronicContactTelephoneCollection
		( 
			List<ProcessMessageDocument> errors , 
			IEnumerable<SBRElement> tupleCollection ,
			IEnumerable<SBRContext> contexts ,
			FITR2021 report
		)
		{
			HashSet<string> processed = new HashSet<string> ();


			if ( tupleCollection != null )
			{

				// Each telephone tuple in scope is tested on its own, and the area code and number
				// are read alongside the codes.
				foreach ( SBRElement tuple in tupleCollection )
				{
					if ( tuple.ChildElements != null
					  && tuple.ChildElements.Count > 0
					  && contexts != null
					  && contexts.Contains( tuple.ChildElements [ 0 ].Context ) == false ) continue ;


					var map = tuple.PopulatedChildElementsMap;


					// This flag is set true and not changed, so every telephone tuple in scope is
					// tested.
					var CheckTuple = true;
					// get values for element INTElectronicContactMinimalTelephone_UsageCode

					SBRElement INTElectronicContactMinimalTelephone_UsageCode_element                        = null;
					string               quoted_INTElectronicContactMinimalTelephone_UsageCode_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Usage.Code" , out INTElectronicContactMinimalTelephone_UsageCode_element ) ) // get value from element
					{
						if ( INTElectronicContactMinimalTelephone_UsageCode_element.IsNil == false ) quoted_INTElectronicContactMinimalTelephone_UsageCode_element = INTElectronicContactMinimalTelephone_UsageCode_element.Value ;
					}


					// get values for element INTElectronicContactMinimalTelephone_ServiceLineCode

					SBRElement INTElectronicContactMinimalTelephone_ServiceLineCode_element                        = null;
					string               quoted_INTElectronicContactMinimalTelephone_ServiceLineCode_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.ServiceLine.Code" , out INTElectronicContactMinimalTelephone_ServiceLineCode_element ) ) // get value from element
					{
						if ( INTElectronicContactMinimalTelephone_ServiceLineCode_element.IsNil == false ) quoted_INTElectronicContactMinimalTelephone_ServiceLineCode_element = INTElectronicContactMinimalTelephone_ServiceLineCode_element.Value ;
					}


					// get values for element INTElectronicContactMinimalTelephone_AreaCode

					SBRElement INTElectronicContactMinimalTelephone_AreaCode_element                        = null;
					string               quoted_INTElectronicContactMinimalTelephone_AreaCode_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Area.Code" , out INTElectronicContactMinimalTelephone_AreaCode_element ) ) // get value from element
					{
						if ( INTElectronicContactMinimalTelephone_AreaCode_element.IsNil == false ) quoted_INTElectronicContactMinimalTelephone_AreaCode_element = INTElectronicContactMinimalTelephone_AreaCode_element.Value ;
					}


					// get values for element INTElectronicContactMinimalTelephone_MinimalNumber

					SBRElement INTElectronicContactMinimalTelephone_MinimalNumber_element                        = null;
					string               quoted_INTElectronicContactMinimalTelephone_MinimalNumber_element = null;
					// The minimal number fact is read so the error location can point at it.
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Minimal.Number" , out INTElectronicContactMinimalTelephone_MinimalNumber_element ) ) // get value from element
					{
						if ( INTElectronicContactMinimalTelephone_MinimalNumber_element.IsNil == false ) quoted_INTElectronicContactMinimalTelephone_MinimalNumber_element = INTElectronicContactMinimalTelephone_MinimalNumber_element.Value ;
					}



					// The usage code is compared exactly, while the service line code goes through
					// a regex anchored with ^ and $. Only the whole values "01" or "02" match, so
					// "1", "001" or "01 " fail, and IgnoreCase makes no difference for digits.
					// Example: "03" with "02" makes both tests false and raises no error, while
					// "3" with "01" fails the first test and raises 500131.
					if ( CheckTuple &&  ( ( quoted_INTElectronicContactMinimalTelephone_UsageCode_element != "03" )  || ( ! IsMatch(quoted_INTElectronicContactMinimalTelephone_ServiceLineCode_element, @"^(01|02)$",RegexOptions.IgnoreCase) ) ) ) // Error
					{
						ProcessMessageDocument error = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.500131" , Severity = ProcessMessageSeverity.Error , Description = "Telephone must include usage code '03' and service line code '01' or '02'." } ; //  Version="2.0.22-dev-d59a8d26"
						// The location points at the telephone number fact rather than at the
						// codes, falling back to the tuple path when the number is absent.
						error.Location = INTElectronicContactMinimalTelephone_MinimalNumber_element == null ? DeriveSbrElementLocation ( tuple , true ) + "/tns:ElectronicContact.Telephone.Minimal.Number" : DeriveSbrElementLocation ( INTElectronicContactMinimalTelephone_MinimalNumber_element ) ;
						error.Parameters = new ProcessMessageParameters
										 {
											 new ProcessMessageParameter( ) { Name = "RuleIdentifier" , Value = "VR.PRIBEZA.GEN.500131" }
							              };
						// Both tested codes are reported, FITR156 for usage and FITR157 for
						// service line.
						error.Parameters.Add ( new ProcessMessageParameter( ) { Name = "FITR156" , Value = quoted_INTElectronicContactMinimalTelephone_UsageCode_element } ) ;
						error.Parameters.Add ( new ProcessMessageParameter( ) { Name = "FITR157" , Value = quoted_INTElectronicContactMinimalTelephone_ServiceLineCode_element } ) ;

						errors.Add ( error ) ;
					}
				}
			}
		}

		/// <summary>
		/// Visits organisation-name tuples in scope using the same context filter and child map as
		/// the other methods. No rule follows, so errors is left unchanged.
		/// </summary>
		protected virtual void ValidateRPOrganisationNameDetailsCollection
		( 
			List<ProcessMessageDocument> errors , 
			IEnumerable<SBRElement> tupleCollection ,
			IEnumerable<SBRContext> contexts ,
			FITR2021 report
		)
		{
			HashSet<string> processed = new HashSet<string> ();


			if ( tupleCollection != null )
			{

				foreach ( SBRElement tuple in tupleCollection )
				{
					if ( tuple.ChildElements != null
					  && tuple.ChildElements.Count > 0
					  && contexts != null
					  && contexts.Contains( tuple.ChildElements [ 0 ].Context ) == false ) continue ;


					var map = tuple.PopulatedChildElementsMap;

				}
			}
		}

		/// <summary>
		/// Applies two independent rules to each address tuple in scope, and both can raise an
		/// error for the same tuple.
		/// </summary>
		protected virtual void ValidateRPAddressDetailsCollection
		( 
			List<ProcessMessageDocument> errors , 
			IEnumerable<SBRElement> tupleCollection ,
			IEnumerable<SBRContext> contexts ,
			FITR2021 report
		)
		{
			HashSet<string> processed = new HashSet<string> ();


			if ( tupleCollection != null )
			{

				// Each address tuple in scope can add zero, one or two errors.
				foreach ( SBRElement tuple in tupleCollection )
				{
					if ( tuple.ChildElements != null
					  && tuple.ChildElements.Count > 0
					  && contexts != null
					  && contexts.Contains( tuple.ChildElements [ 0 ].Context ) == false ) continue ;


					var map = tuple.PopulatedChildElementsMap;


					// This flag gates only the second rule. The first rule checks for a non-blank
					// currency code instead, so the two have different entry conditions.
					var CheckTuple = true;
					// get values for element RPAddressDetails_Currency_Code

					SBRElement RPAddressDetails_Currency_Code_element                        = null;
					string               quoted_RPAddressDetails_Currency_Code_element = null;
					// The currency code is tested by both rules below.
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Currency.Code" , out RPAddressDetails_Currency_Code_element ) ) // get value from element
					{
						if ( RPAddressDetails_Currency_Code_element.IsNil == false ) quoted_RPAddressDetails_Currency_Code_element = RPAddressDetails_Currency_Code_element.Value ;
					}


					// get values for element RPAddressDetails_Usage_Code

					SBRElement RPAddressDetails_Usage_Code_element                        = null;
					string               quoted_RPAddressDetails_Usage_Code_element = null;
					// The usage code is tested only by the second rule.
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Usage.Code" , out RPAddressDetails_Usage_Code_element ) ) // get value from element
					{
						if ( RPAddressDetails_Usage_Code_element.IsNil == false ) quoted_RPAddressDetails_Usage_Code_element = RPAddressDetails_Usage_Code_element.Value ;
					}


					// get values for element RPAddressDetails_OverseasAddressIndicator

					SBRElement RPAddressDetails_OverseasAddressIndicator_element                        = null;
					bool?               quoted_RPAddressDetails_OverseasAddressIndicator_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.OverseasAddress.Indicator" , out RPAddressDetails_OverseasAddressIndicator_element ) ) // get value from element
					{
						if ( RPAddressDetails_OverseasAddressIndicator_element.IsNil == false ) quoted_RPAddressDetails_OverseasAddressIndicator_element = ToBoolean(RPAddressDetails_OverseasAddressIndicator_element.Value) ;
					}


					// get values for element RPAddressDetails_Line1_Text

					SBRElement RPAddressDetails_Line1_Text_element                        = null;
					string               quoted_RPAddressDetails_Line1_Text_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Line1.Text" , out RPAddressDetails_Line1_Text_element ) ) // get value from element
					{
						if ( RPAddressDetails_Line1_Text_element.IsNil == false ) quoted_RPAddressDetails_Line1_Text_element = RPAddressDetails_Line1_Text_element.Value ;
					}


					// get values for element RPAddressDetails_Line2_Text

					SBRElement RPAddressDetails_Line2_Text_element                        = null;
					string               quoted_RPAddressDetails_Line2_Text_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Line2.Text" , out RPAddressDetails_Line2_Text_element ) ) // get value from element
					{
						if ( RPAddressDetails_Line2_Text_element.IsNil == false ) quoted_RPAddressDetails_Line2_Text_element = RPAddressDetails_Line2_Text_element.Value ;
					}


					// get values for element RPAddressDetails_Line3_Text

					SBRElement RPAddressDetails_Line3_Text_element                        = null;
					string               quoted_RPAddressDetails_Line3_Text_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Line3.Text" , out RPAddressDetails_Line3_Text_element ) ) // get value from element
					{
						if ( RPAddressDetails_Line3_Text_element.IsNil == false ) quoted_RPAddressDetails_Line3_Text_element = RPAddressDetails_Line3_Text_element.Value ;
					}


					// get values for element RPAddressDetails_Line4_Text

					SBRElement RPAddressDetails_Line4_Text_element                        = null;
					string               quoted_RPAddressDetails_Line4_Text_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Line4.Text" , out RPAddressDetails_Line4_Text_element ) ) // get value from element
					{
						if ( RPAddressDetails_Line4_Text_element.IsNil == false ) quoted_RPAddressDetails_Line4_Text_element = RPAddressDetails_Line4_Text_element.Value ;
					}


					// get values for element RPAddressDetails_LocalityName_Text

					SBRElement RPAddressDetails_LocalityName_Text_element                        = null;
					string               quoted_RPAddressDetails_LocalityName_Text_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.LocalityName.Text" , out RPAddressDetails_LocalityName_Text_element ) ) // get value from element
					{
						if ( RPAddressDetails_LocalityName_Text_element.IsNil == false ) quoted_RPAddressDetails_LocalityName_Text_element = RPAddressDetails_LocalityName_Text_element.Value ;
					}


					// get values for element RPAddressDetails_Postcode_Text

					SBRElement RPAddressDetails_Postcode_Text_element                        = null;
					string               quoted_RPAddressDetails_Postcode_Text_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Postcode.Text" , out RPAddressDetails_Postcode_Text_element ) ) // get value from element
					{
						if ( RPAddressDetails_Postcode_Text_element.IsNil == false ) quoted_RPAddressDetails_Postcode_Text_element = RPAddressDetails_Postcode_Text_element.Value ;
					}


					// get values for element RPAddressDetails_StateOrTerritory_Code

					SBRElement RPAddressDetails_StateOrTerritory_Code_element                        = null;
					string               quoted_RPAddressDetails_StateOrTerritory_Code_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.StateOrTerritory.Code" , out RPAddressDetails_StateOrTerritory_Code_element ) ) // get value from element
					{
						if ( RPAddressDetails_StateOrTerritory_Code_element.IsNil == false ) quoted_RPAddressDetails_StateOrTerritory_Code_element = RPAddressDetails_StateOrTerritory_Code_element.Value ;
					}


					// get values for element RPAddressDetails_Country_Text

					SBRElement RPAddressDetails_Country_Text_element                        = null;
					string               quoted_RPAddressDetails_Country_Text_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.CountryName.Text" , out RPAddressDetails_Country_Text_element ) ) // get value from element
					{
						if ( RPAddressDetails_Country_Text_element.IsNil == false ) quoted_RPAddressDetails_Country_Text_element = RPAddressDetails_Country_Text_element.Value ;
					}


					// get values for element RPAddressDetails_Country_Code

					SBRElement RPAddressDetails_Country_Code_element                        = null;
					string               quoted_RPAddressDetails_Country_Code_element = null;
					if ( map.TryGetValue ( "{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Country.Code" , out RPAddressDetails_Country_Code_element ) ) // get value from element
					{
						if ( RPAddressDetails_Country_Code_element.IsNil == false ) quoted_RPAddressDetails_Country_Code_element = RPAddressDetails_Country_Code_element.Value ;
					}



					// The first rule, 428202, applies only when the currency code has
					// non-whitespace text. Any other value than C or P, in either case, is then
					// reported. A missing, nil, empty or whitespace-only currency code passes this
					// rule.
					if ( ( ! string.IsNullOrWhiteSpace(quoted_RPAddressDetails_Currency_Code_element) ) &&  ( ! IsMatch(quoted_RPAddressDetails_Currency_Code_element, @"^(C|P)$",RegexOptions.IgnoreCase) )  ) // Error
					{
						ProcessMessageDocument error = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.428202" , Severity = ProcessMessageSeverity.Error , Description = "Address currency code must be \"C\" or \"P\"" } ; //  Version="2.0.22-dev-d59a8d26"
						// The location points at the currency code fact, or at its expected path
						// in the tuple.
						error.Location = RPAddressDetails_Currency_Code_element == null ? DeriveSbrElementLocation ( tuple , true ) + "/tns:AddressDetails.Currency.Code" : DeriveSbrElementLocation ( RPAddressDetails_Currency_Code_element ) ;
						error.Parameters = new ProcessMessageParameters
										 {
											 new ProcessMessageParameter( ) { Name = "RuleIdentifier" , Value = "VR.PRIBEZA.GEN.428202" }
							              };
						// FITR145 carries the currency code text that failed the C-or-P match.
						error.Parameters.Add ( new ProcessMessageParameter( ) { Name = "FITR145" , Value = quoted_RPAddressDetails_Currency_Code_element } ) ;

						errors.Add ( error ) ;
					}

					// The second rule, 432434, is stricter and case-sensitive: the usage code must
					// be "POS" and the currency code exactly "C". Traces: currency "P" with usage
					// "POS" passes 428202 but fails here. Currency "c" passes 428202 through
					// IgnoreCase but fails here. Currency "X" fails both rules and adds two
					// errors. A missing currency code skips 428202 and fails here.
					if ( CheckTuple &&  ( ( quoted_RPAddressDetails_Usage_Code_element != "POS" )  || ( quoted_RPAddressDetails_Currency_Code_element != "C" ) ) ) // Error
					{
						ProcessMessageDocument error = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.432434" , Severity = ProcessMessageSeverity.Error , Description = "Address usage code must be 'POS' and Currency Code must be 'C'" , LongDescription = "An address must have a Usage code 'POS' (postal) and a Currency Code 'C' (current). Please contact your software vendor in order to rectify this error" } ; //  Version="2.0.22-dev-d59a8d26"
						error.Location = RPAddressDetails_Line1_Text_element == null ? DeriveSbrElementLocation ( tuple , true ) + "/tns:AddressDetails.Line1.Text" : DeriveSbrElementLocation ( RPAddressDetails_Line1_Text_element ) ;
						error.Parameters = new ProcessMessageParameters
										 {
											 new ProcessMessageParameter( ) { Name = "RuleIdentifier" , Value = "VR.PRIBEZA.GEN.432434" }
							              };
						// Usage and currency codes are both reported. FITR145 can appear again
						// here, so one currency value may show up in two errors for the same
						// tuple.
						error.Parameters.Add ( new ProcessMessageParameter( ) { Name = "FITR144" , Value = quoted_RPAddressDetails_Usage_Code_element } ) ;
						error.Parameters.Add ( new ProcessMessageParameter( ) { Name = "FITR145" , Value = quoted_RPAddressDetails_Currency_Code_element } ) ;

						// This error is added after any 428202 error for the same tuple, so the
						// two come in that order.
						errors.Add ( error ) ;
					}
				}
			}
		}

	}
}
