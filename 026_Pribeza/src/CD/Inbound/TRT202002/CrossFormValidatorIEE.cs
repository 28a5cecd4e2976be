/*
 * Checks an IEE2018 schedule against the TRT2020 return it was lodged with, and reports each
 * disagreement as an error message. The constructor keeps the parent report and casts the child
 * business document's ConsumedReport to IEE2018. ValidateCrossFormRules then runs nine rule
 * methods in a fixed order, and each one can add one ProcessMessageDocument to a shared list.
 * Seven rules compare a child string with a parent string, and they fail only when both are
 * non-blank and differ under String.Equals, which is ordinal and case-sensitive. The other two
 * compare year values through GetValueOrDefault, so a missing year counts as 0.
 */
using Pribeza.EN.IntegrationServices.CodeGenerationIEE;
using Pribeza.EN.IntegrationServices.CodeGenerationTRT;
using System;
using System.Collections.Generic;


using DataContracts;
using DocumentInterfaces;
using Pribeza.CD.Inbound.Shared;

namespace Pribeza.CD.Inbound.TRT202002
{
	/// <summary>
	/// Implements ICrossFormValidator for one parent and child pair, fixed at construction. Every
	/// call to ValidateCrossFormRules re-evaluates the same two documents.
	/// </summary>
	internal class CrossFormValidatorIEE : ICrossFormValidator
	{
		/// <summary>
		/// The parent return. It is set once in the constructor and only read by the rule methods.
		/// </summary>
		private TRT2020 ParentDocument { get; }

		/// <summary>
		/// The child schedule, already typed as IEE2018, so the rules can read its IEE-numbered
		/// fields directly.
		/// </summary>
		private IEE2018 ChildDocument { get; }
	
		internal CrossFormValidatorIEE(TRT2020 report, VaTS.BusinessDocument childDocument)
		{
			this.ParentDocument = report;
			// This is a direct cast, so a ConsumedReport of any other type throws
			// InvalidCastException here, before any rule runs.
			this.ChildDocument = (IEE2018)childDocument.ConsumedReport;
		}

		public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
			
		{
			// A new list is made on every call. An empty list means every rule passed.
			List <ProcessMessageDocument> response = new List<ProcessMessageDocument>();

			// Messages appear in the order of these calls. A failing rule does not stop the later
			// ones.
			VRATOGEN402010(response);
			VRATOGEN410115(response);
			VRATOGEN410119(response);
			VRATOIEE410051(response);
			VRATOIEE410070(response);
			VRATOIEE410223(response);
			VRATOIEE410224(response);
			VRATOIEE410225(response);
			VRATOIEE410226(response);

			return response;
		}

		private void VRATOGEN402010(List<ProcessMessageDocument> response)
		{


			// A blank value on either side skips the rule. For example, IEE162 "123" with TRT7 " "
			// passes, and "123" with "124" fails. There is no trimming, so "123 " against "123"
			// also fails.
			bool failed =!string.IsNullOrWhiteSpace(ChildDocument.IEE162) 
				&& !string.IsNullOrWhiteSpace(ParentDocument.TRT7) 
				&& !ParentDocument.TRT7.Equals(ChildDocument.IEE162);
			if (failed)
			{
				response.Add(new ProcessMessageDocument
				{
					
					Code = "CMN.PRIBEZA.GEN.402010",
					Severity = ProcessMessageSeverity.Error,
					Description =
						"Your supplied ABN does not match the ABN supplied on the form it was submitted with",
					LongDescription = "Your supplied ABN does not match the ABN supplied on the parent form it was submitted with",
					Location = "/xbrli:xbrl/tns:Identifiers.AustralianBusinessNumber.Identifier",
					Parameters = new ProcessMessageParameters
					{
						new ProcessMessageParameter()
						{
							// The parameters carry the rule identifier and the child's own IEE162
							// value, so the message shows what the schedule supplied.
							Name = "RuleIdentifier",
							Value = "VR.PRIBEZA.GEN.402010"
						},new ProcessMessageParameter()
						{
							Name = "IEE162",
							Value = ChildDocument.IEE162
						},
					}
				});
			}
		}

		private void VRATOGEN410115(List<ProcessMessageDocument> response)
		{
			
			// Same blank-skip pattern as the ABN rule, applied to RPIdentifierTFN on both
			// documents. Only a mismatch between two non-blank TFNs fails.
			var failed = (!string.IsNullOrWhiteSpace(ChildDocument.RPIdentifierTFN) && !(string.IsNullOrWhiteSpace(ParentDocument.RPIdentifierTFN)) && !ParentDocument.RPIdentifierTFN.Equals(ChildDocument.RPIdentifierTFN));

			if (failed)
			{
				response.Add(new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.410115",
					Severity = ProcessMessageSeverity.Error,
					Description = "TFN on Schedule must match TFN on main form",
					Location = "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier",
					
					Parameters = new ProcessMessageParameters
					{
						new ProcessMessageParameter()
						{
							// This rule reports only its identifier and no field values.
							Name = "RuleIdentifier",
							Value = "VR.PRIBEZA.GEN.410115"
						}
						
					}
				});
			}
		}

		private void VRATOGEN410119(List<ProcessMessageDocument> response)
		{

			// Compares the intermediary ABN held under the same property name on both documents. A
			// blank value on either side skips the check.
			var failed = (!string.IsNullOrWhiteSpace(ChildDocument.INTIdentifierABN) && !(string.IsNullOrWhiteSpace(ParentDocument.INTIdentifierABN)) && !ParentDocument.INTIdentifierABN.Equals(ChildDocument.INTIdentifierABN));
		

			if (failed)
			{
				response.Add(new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.410119",
					Severity = ProcessMessageSeverity.Error,
					Description =
						"ABN of the Intermediary on the schedule must match the ABN on the main form",
					Location = "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier",
					Parameters = new ProcessMessageParameters
					{
						new ProcessMessageParameter()
						{
							Name = "RuleIdentifier",
							Value = "VR.PRIBEZA.GEN.410119"
						}
					}
				});
			}
		}

		private void VRATOIEE410051(List<ProcessMessageDocument> response)
		{

			// The rule is triggered by IEE49 being present, but the years compared are TRT1 and
			// IEE45. Both use GetValueOrDefault, so with TRT1 2020 and IEE45 null the check is
			// 2020 against 0, and the rule fails.
			var failed = (ChildDocument.IEE49 != null && ( !ParentDocument.TRT1.GetValueOrDefault().Equals(ChildDocument.IEE45.GetValueOrDefault())));

			if (failed)
			{
				response.Add(new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.IEE.410235",
					Severity = ProcessMessageSeverity.Error,
					Description = "Election Commencement Time must not be present if Income Year Specified is different to the parent return target financial year",
					Location = "/xbrli:xbrl/tns:Elections.Commencement.Date",
					Parameters = new ProcessMessageParameters
					{
						new ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410051"},
						new ProcessMessageParameter {Name = "IEE49", Value = ChildDocument.IEE49.GetValueOrDefault().ToString()},
						new ProcessMessageParameter {Name = "IEE45", Value = ChildDocument.IEE45.GetValueOrDefault().ToString()}
					}
				});
			}
		}

		private void VRATOIEE410070(List<ProcessMessageDocument> response)
		{

			// The == test is ordinal, so only an exact "R" triggers the rule; a null or "r" does
			// not. For example, with IEE116 "R", TRT1 2020 and IEE82 2019, the years differ and an
			// error is added.
			var failed = (ChildDocument.IEE116 == "R" && (!ParentDocument.TRT1.GetValueOrDefault().Equals(ChildDocument.IEE82.GetValueOrDefault())));


			if (failed)
			{
				response.Add(new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.IEE.410070",
					Severity = ProcessMessageSeverity.Error,
					Description = "The income year of the Interposed Entity Revocation must equal the income year of the main return",
					Location = "/xbrli:xbrl/tns:Elections.Revocation.Year",
					Parameters = new ProcessMessageParameters
					{
						new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410070" },
						new ProcessMessageParameter { Name = "IEE116", Value = ChildDocument.IEE116 },
						new ProcessMessageParameter { Name = "IEE82", Value = ChildDocument.IEE82.GetValueOrDefault().ToString() },
					}
				});
			}
		}

		private void VRATOIEE410223(List<ProcessMessageDocument> response)
		{


			// The child's IEE5 is checked against the parent's TRT9. Leaving IEE5 blank always
			// passes, which matches the "blank or the same" wording of the message.
			bool failed = !string.IsNullOrWhiteSpace(ChildDocument.IEE5) 
				&& !string.IsNullOrWhiteSpace(ParentDocument.TRT9) 
				&& !ParentDocument.TRT9.Equals(ChildDocument.IEE5);
			if (failed)
			{
				response.Add(new ProcessMessageDocument
				{
					
					Code = "CMN.PRIBEZA.IEE.410223",
					Severity = ProcessMessageSeverity.Error,
					Description =
						"Interposed Entity Address must be blank or be the same as on main form",
					LongDescription =
						"When the IEE is lodged as a schedule, the Address of the interposed entity must be either blank or must equal the address on the main form",
					Location = "/xbrli:xbrl/tns:AddressDetails",
					Parameters = new ProcessMessageParameters
					{
						new ProcessMessageParameter()
						{
							// The child's IEE5 is reported so the differing value is visible in
							// the message.
							Name = "RuleIdentifier",
							Value = "VR.PRIBEZA.IEE.410223"
						},new ProcessMessageParameter()
						{
							Name = "IEE5",
							Value = ChildDocument.IEE5
						},
					}
				});
			}
		}

		private void VRATOIEE410224(List<ProcessMessageDocument> response)
		{

			// Same pattern for IEE11 against TRT14. The message Code and texts are identical to
			// the previous rule's, so only the RuleIdentifier parameter tells the two apart.
			bool failed = !string.IsNullOrWhiteSpace(ChildDocument.IEE11) 
				&& !string.IsNullOrWhiteSpace(ParentDocument.TRT14) 
				&& !ParentDocument.TRT14.Equals(ChildDocument.IEE11);
			if (failed)
			{
				response.Add(new ProcessMessageDocument
				{
					
					Code = "CMN.PRIBEZA.IEE.410223",
					Severity = ProcessMessageSeverity.Error,
					Description =
						"Interposed Entity Address must be blank or be the same as on main form",
					LongDescription =
						"When the IEE is lodged as a schedule, the Address of the interposed entity must be either blank or must equal the address on the main form",
					Location = "/xbrli:xbrl/tns:AddressDetails",
					Parameters = new ProcessMessageParameters
					{
						new ProcessMessageParameter()
						{
							Name = "RuleIdentifier",
							Value = "VR.PRIBEZA.IEE.410224"
						},new ProcessMessageParameter()
						{
							Name = "IEE11",
							Value = ChildDocument.IEE11
						},
					}
				});
			}
		}

		private void VRATOIEE410225(List<ProcessMessageDocument> response)
		{
		
			// Here the child value is the receiver of Equals, the reverse of the earlier rules.
			// Both sides are already known to be non-blank, so the result is the same either way.
			bool failed = !string.IsNullOrWhiteSpace(ChildDocument.IEE10) 
				&& !string.IsNullOrWhiteSpace(ParentDocument.TRT8) 
				&& !ChildDocument.IEE10.Equals(ParentDocument.TRT8);
			if (failed)
			{
				response.Add(new ProcessMessageDocument
				{
					
					Code = "CMN.PRIBEZA.GEN.402063",
					Severity = ProcessMessageSeverity.Error,
					Description = "Name on schedule does not match parent form",
					LongDescription = "Name on schedule does not match name on parent form.",
					Location = "/xbrli:xbrl/tns:OrganisationNameDetails",
					Parameters = new ProcessMessageParameters
					{
						new ProcessMessageParameter()
						{
							// The RuleIdentifier is what separates this failure from the IEE4 rule
							// below, which shares the same Code and texts.
							Name = "RuleIdentifier",
							Value = "VR.PRIBEZA.IEE.410225"
						},new ProcessMessageParameter()
						{
							Name = "IEE10",
							Value = ChildDocument.IEE10
						},
					}
				});
			}
		}

		private void VRATOIEE410226(List<ProcessMessageDocument> response)
		{

			// IEE4 is compared with TRT6 under the same blank-skip and exact-match conditions as
			// the IEE10 name rule.
			bool failed = !string.IsNullOrWhiteSpace(ChildDocument.IEE4) 
				&& !string.IsNullOrWhiteSpace(ParentDocument.TRT6) 
				&& !ChildDocument.IEE4.Equals(ParentDocument.TRT6);
			if (failed)
			{
				response.Add(new ProcessMessageDocument
				{
					
					Code = "CMN.PRIBEZA.GEN.402063",
					Severity = ProcessMessageSeverity.Error,
					Description = "Name on schedule does not match parent form",
					LongDescription = "Name on schedule does not match name on parent form.",
					Location = "/xbrli:xbrl/tns:OrganisationNameDetails",
					Parameters = new ProcessMessageParameters
					{
						new ProcessMessageParameter()
						{
							// The identifier and the IEE4 parameter name are the only fields that
							// differ from the IEE10 name rule's message.
							Name = "RuleIdentifier",
							Value = "VR.PRIBEZA.IEE.410226"
						},new ProcessMessageParameter()
						{
							Name = "IEE4",
							Value = ChildDocument.IEE4
						},
					}
				});
			}
		}

    }
}
