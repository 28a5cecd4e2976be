/*
 * Part of a PTR2021 consumer that checks tuples of an SBR XBRL instance and appends error
 * messages. Each validator walks a tuple collection and skips tuples whose first child falls
 * outside the supplied contexts. It reads selected children from the tuple's populated-children
 * map and tests a rule. On a breach it adds a ProcessMessageDocument with a code, location and
 * parameters to the shared errors list. Nil and absent children both give a null value, but the
 * message location tells them apart, and the methods are virtual so a subclass can replace any
 * single check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;
using DocumentInterfaces;
using System.Xml.Serialization;
using System.Xml.Schema;
using Au.Gov.Sbr.Xbrl;
using System.Text.RegularExpressions;
using Xbrl = Au.Gov.Sbr.Xbrl;

namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
	public partial class PTR2021Consumer
	{
		/// <summary>
		/// Shared pattern matching any run of whitespace, zero-length runs included; replacing its
		/// matches with an empty string removes every whitespace character.
		/// </summary>
		private static Regex StripWhitespace = new Regex("\\s*");

	#region Public Methods

		/// <summary>
		/// Reports VR.PRIBEZA.PTR.430303 for each statement-of-distribution organisation name whose
		/// name type code is not "MN" or whose currency code is not "C". Does nothing when the
		/// collection is null.
		/// </summary>
		protected virtual void ValidateRPStatementOfDistribution_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2021 report)
		{
			// A null collection reports nothing, and so does an empty one.
			if(tupleCollection != null)
			{
				var keys = new HashSet<string>();
				foreach(var par in tupleCollection)
				{
					// Only the first child's context is tested. A tuple is skipped when it has no
					// children, when contexts is null (which skips every tuple), or when that
					// context is not among the supplied ones.
					if(par.ChildElements == null || par.ChildElements.Count == 0 || contexts == null || !contexts.Contains(par.ChildElements[0].Context)) continue;
					var populatedChildElementsMap = par.PopulatedChildElementsMap;
					var conditionSatisfied = true;
					SBRElement OrganisationNameDetails_OrganisationalNameType_Code;
					string OrganisationNameDetails_OrganisationalNameType_Code_value = null;
					// Children are looked up by namespace-qualified name in {namespace}local form.
					// A missing key leaves the value null, and a nil element is found but also
					// leaves the value null.
					if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.OrganisationalNameType.Code", out OrganisationNameDetails_OrganisationalNameType_Code))
					{
						if(!OrganisationNameDetails_OrganisationalNameType_Code.IsNil)
                            OrganisationNameDetails_OrganisationalNameType_Code_value = OrganisationNameDetails_OrganisationalNameType_Code.Value;
						
						
					}
					SBRElement OrganisationNameDetails_Currency_Code;
					string OrganisationNameDetails_Currency_Code_value = null;
					if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.Currency.Code", out OrganisationNameDetails_Currency_Code))
					{
						if(!OrganisationNameDetails_Currency_Code.IsNil)
                            OrganisationNameDetails_Currency_Code_value = OrganisationNameDetails_Currency_Code.Value;
						
						
					}
					SBRElement OrganisationNameDetails_OrganisationalName_Text;
					string OrganisationNameDetails_OrganisationalName_Text_value = null;
					if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.OrganisationalName.Text", out OrganisationNameDetails_OrganisationalName_Text))
					{
						if(!OrganisationNameDetails_OrganisationalName_Text.IsNil)
                            OrganisationNameDetails_OrganisationalName_Text_value = OrganisationNameDetails_OrganisationalName_Text.Value;
						
						
					}
					
					// Fires unless both codes match exactly, and string comparison here is ordinal
					// and case-sensitive. For example, type 'MN' with currency 'P' fires, 'mn'
					// with 'C' fires, and a tuple with neither child fires with both values null.
					var condition = conditionSatisfied && (OrganisationNameDetails_OrganisationalNameType_Code_value != "MN" || OrganisationNameDetails_Currency_Code_value != "C");

					if(condition)
					{						
						var item_8d67ea0de5ab4c4fbcc1effa9eeb24c6 = new ProcessMessageDocument
						{
							Code = "CMN.PRIBEZA.GEN.430303",
							Severity = ProcessMessageSeverity.Error,
							Description = "Organisation Name Type code must be 'MN' and Currency Code must be 'C'",
							LongDescription = @"Each non-individual name within the Statement of Distribution must have the Name Type code 'MN' (main) and Currency Code 'C' (current). Please contact your software vendor in order to rectify this error.",
						};
						// When the name text element is absent, the location is built from the
						// parent tuple plus the child's name, so the message still points where
						// the child belongs. A nil element is present, so its own location is
						// used.
						item_8d67ea0de5ab4c4fbcc1effa9eeb24c6.Location = OrganisationNameDetails_OrganisationalName_Text == null ? DeriveSbrElementLocation(par, true)+@"/tns:OrganisationNameDetails.OrganisationalName.Text" : DeriveSbrElementLocation(OrganisationNameDetails_OrganisationalName_Text);						
						// The parameter list starts with the rule identifier, and then the two
						// code values are appended. Either value may be null when its child was
						// absent or nil.
						item_8d67ea0de5ab4c4fbcc1effa9eeb24c6.Parameters = new ProcessMessageParameters
						{
							new ProcessMessageParameter
							{
							  	Name="RuleIdentifier",
							  	Value="VR.PRIBEZA.PTR.430303",
							},
						};
						var item_1c0037672b5c4d9788cf839a0e9fa9ac = item_8d67ea0de5ab4c4fbcc1effa9eeb24c6;
						item_1c0037672b5c4d9788cf839a0e9fa9ac.Parameters.Add(new ProcessMessageParameter
						{
							Name="PTR236",
							Value=OrganisationNameDetails_OrganisationalNameType_Code_value,
						});
						item_1c0037672b5c4d9788cf839a0e9fa9ac.Parameters.Add(new ProcessMessageParameter
						{
							Name="PTR269",
							Value=OrganisationNameDetails_Currency_Code_value,
						});
						// One message is added per failing tuple, so a collection with three bad
						// names adds three entries to errors.
						errors.Add(item_1c0037672b5c4d9788cf839a0e9fa9ac);
			
						
						
					}
				}
			}
		}
		/// <summary>
		/// Applies the same context filter as the other collection validators. For each kept tuple
		/// it only fetches the populated-children map and adds no message, so errors is left
		/// unchanged.
		/// </summary>
		protected virtual void ValidateRPStatementOfDistribution_AddressDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2021 report)
		{
			if(tupleCollection != null)
			{
				var keys = new HashSet<string>();
				foreach(var par in tupleCollection)
				{
					if(par.ChildElements == null || par.ChildElements.Count == 0 || contexts == null || !contexts.Contains(par.ChildElements[0].Context)) continue;
					var populatedChildElementsMap = par.PopulatedChildElementsMap;
				}
			}
		}
		/// <summary>
		/// Reports VR.PRIBEZA.GEN.436279 for each declaration name whose usage code is not
		/// "DeclarationSignatory". An absent or nil usage code also breaches it.
		/// </summary>
		protected virtual void ValidateRPDeclaration_PersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2021 report)
		{
			if(tupleCollection != null)
			{
				var keys = new HashSet<string>();
				foreach(var par in tupleCollection)
				{
					if(par.ChildElements == null || par.ChildElements.Count == 0 || contexts == null || !contexts.Contains(par.ChildElements[0].Context)) continue;
					var populatedChildElementsMap = par.PopulatedChildElementsMap;
					var conditionSatisfied = true;
					SBRElement PersonUnstructuredName_Usage_Code;
					string PersonUnstructuredName_Usage_Code_value = null;
					if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonUnstructuredName.Usage.Code", out PersonUnstructuredName_Usage_Code))
					{
						if(!PersonUnstructuredName_Usage_Code.IsNil)
                            PersonUnstructuredName_Usage_Code_value = PersonUnstructuredName_Usage_Code.Value;
						
						
					}
					SBRElement PersonUnstructuredName_FullName_Text;
					string PersonUnstructuredName_FullName_Text_value = null;
					// The full name is read, but only the usage code decides the condition.
					if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonUnstructuredName.FullName.Text", out PersonUnstructuredName_FullName_Text))
					{
						if(!PersonUnstructuredName_FullName_Text.IsNil)
                            PersonUnstructuredName_FullName_Text_value = PersonUnstructuredName_FullName_Text.Value;
						
						
					}
					
					// For example, 'DeclarationSignatory' passes, while 'declarationsignatory'
					// fails because the comparison is case-sensitive.
					var condition = conditionSatisfied && PersonUnstructuredName_Usage_Code_value != "DeclarationSignatory";

					if(condition)
					{						
						var item_13d3ed67ae4e41b187945bfc96e600f6 = new ProcessMessageDocument
						{
							Code = "CMN.PRIBEZA.GEN.436279",
							Severity = ProcessMessageSeverity.Error,
							Description = "Declaration name must have a usage code of 'DeclarationSignatory'",
						};
						// Location points at the usage code element, or at where it would sit in
						// the tuple when it is absent. Here the message targets the checked field
						// itself, whereas the 430303 check points at the name text.
						item_13d3ed67ae4e41b187945bfc96e600f6.Location = PersonUnstructuredName_Usage_Code == null ? DeriveSbrElementLocation(par, true)+@"/tns:PersonUnstructuredName.Usage.Code" : DeriveSbrElementLocation(PersonUnstructuredName_Usage_Code);						
						item_13d3ed67ae4e41b187945bfc96e600f6.Parameters = new ProcessMessageParameters
						{
							new ProcessMessageParameter
							{
							  	Name="RuleIdentifier",
							  	Value="VR.PRIBEZA.GEN.436279",
							},
						};
						var item_79c04ffca1cf4e899165b302a4e5fdac = item_13d3ed67ae4e41b187945bfc96e600f6;
						// PTR260 carries the offending usage value, which is null when the code
						// was absent or nil.
						item_79c04ffca1cf4e899165b302a4e5fdac.Parameters.Add(new ProcessMessageParameter
						{
							Name="PTR260",
							Value=PersonUnstructuredName_Usage_Code_value,
						});
						errors.Add(item_79c04ffca1cf4e899165b302a4e5fdac);
			
						
						
					}
				}
			}
		}
		/// <summary>
		/// Reports VR.PRIBEZA.GEN.438062 for reporting-party declarations when no intermediary is
		/// present. The other declaration fields are read, but only the statement type code decides
		/// the outcome.
		/// </summary>
		protected virtual void ValidateRPDeclarationCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2021 report)
		{
			if(tupleCollection != null)
			{
				var keys = new HashSet<string>();
				foreach(var par in tupleCollection)
				{
					if(par.ChildElements == null || par.ChildElements.Count == 0 || contexts == null || !contexts.Contains(par.ChildElements[0].Context)) continue;
					var populatedChildElementsMap = par.PopulatedChildElementsMap;
					SBRElement Declaration_StatementType_Code;
					string Declaration_StatementType_Code_value = null;
					if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.StatementType.Code", out Declaration_StatementType_Code))
					{
						if(!Declaration_StatementType_Code.IsNil)
                            Declaration_StatementType_Code_value = Declaration_StatementType_Code.Value;
						
						
					}
					SBRElement Declaration_StatementAccepted_Indicator;
					bool? Declaration_StatementAccepted_Indicator_value = null;
					if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.StatementAccepted.Indicator", out Declaration_StatementAccepted_Indicator))
					{
						// ToBoolean runs only for a non-nil indicator, so a nil or absent
						// indicator stays null.
						if(!Declaration_StatementAccepted_Indicator.IsNil)
                            Declaration_StatementAccepted_Indicator_value = ToBoolean(Declaration_StatementAccepted_Indicator.Value);
						
						
					}
					SBRElement Declaration_Statement_Text;
					string Declaration_Statement_Text_value = null;
					if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.Statement.Text", out Declaration_Statement_Text))
					{
						if(!Declaration_Statement_Text.IsNil)
                            Declaration_Statement_Text_value = Declaration_Statement_Text.Value;
						
						
					}
					SBRElement Declaration_Signature_Date;
					DateTime? Declaration_Signature_Date_value = null;
					if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.Signature.Date", out Declaration_Signature_Date))
					{
						// DateTime.Parse uses the current culture and throws FormatException on
						// text it cannot read, which would propagate out of this validator before
						// the remaining tuples are checked.
						if(!Declaration_Signature_Date.IsNil)
                            Declaration_Signature_Date_value = DateTime.Parse(Declaration_Signature_Date.Value);
						
					}
					SBRElement Declaration_SignatoryIdentifier_Text;
					string Declaration_SignatoryIdentifier_Text_value = null;
					if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.SignatoryIdentifier.Text", out Declaration_SignatoryIdentifier_Text))
					{
						if(!Declaration_SignatoryIdentifier_Text.IsNil)
                            Declaration_SignatoryIdentifier_Text_value = Declaration_SignatoryIdentifier_Text.Value;
						
						
					}
					
					// The intermediary flag comes from the whole report, not the tuple, so when
					// report.INTExists is true no declaration tuple is reported. For example, with
					// no intermediary a 'TrueAndCorrect' code passes, while an absent code fails
					// with PTR291 set to null.
					var condition = !report.INTExists && Declaration_StatementType_Code_value != "TrueAndCorrect";

					if(condition)
					{						
						var item_f9e94e8d2c1d4b6499dedbbd06205403 = new ProcessMessageDocument
						{
							Code = "CMN.PRIBEZA.GEN.438062",
							Severity = ProcessMessageSeverity.Error,
							Description = "Declaration statement type code is required.",
							LongDescription = @"If an Intermediary is not present, Reporting Party Declaration Statement Type Code must be supplied and must be ""TrueAndCorrect"".",
						};
						// An absent code gets a location derived from the tuple plus the child's
						// name, since there is no element to point at.
						item_f9e94e8d2c1d4b6499dedbbd06205403.Location = Declaration_StatementType_Code == null ? DeriveSbrElementLocation(par, true)+@"/tns:Declaration.StatementType.Code" : DeriveSbrElementLocation(Declaration_StatementType_Code);						
						item_f9e94e8d2c1d4b6499dedbbd06205403.Parameters = new ProcessMessageParameters
						{
							new ProcessMessageParameter
							{
							  	Name="RuleIdentifier",
							  	Value="VR.PRIBEZA.GEN.438062",
							},
						};
						var item_39d144855d6349438a1f11c6ea3628b1 = item_f9e94e8d2c1d4b6499dedbbd06205403;
						item_39d144855d6349438a1f11c6ea3628b1.Parameters.Add(new ProcessMessageParameter
						{
							Name="PTR291",
							Value=Declaration_StatementType_Code_value,
						});
						// One message is added per failing declaration tuple.
						errors.Add(item_39d144855d6349438a1f11c6ea3628b1);
			
						
						
					}
				}
			}
		}


	#endregion Public Methods
	}
}
