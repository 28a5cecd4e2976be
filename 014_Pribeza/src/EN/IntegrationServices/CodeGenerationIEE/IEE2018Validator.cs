/*
 * Applies cross-field validation rules to an IEE2018 report and reports each breach as an error
 * message. Every check takes the shared response list, the report and an isStandalone flag,
 * inspects the report's collections and values, and appends a ProcessMessageDocument. Each message
 * carries a rule code, Error severity, an XPath-style Location built with OccurrenceIndex, and
 * parameters starting with RuleIdentifier. None of the shown checks reads or writes the class's
 * fields, so they are independent of one another and their call order only changes the order of
 * messages in response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentInterfaces;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIEE {
	/// <summary>Custom validation code</summary>
	public partial class IEE2018Validator {

		private int _maxParameterNameLength;
		private int _maxParameterValueLength;
		private string _emptyParameterValue;

		/// <summary>
		/// Reports the first trustee or partner whose non-resident part-period list holds more than
		/// four entries, and stops there; later offending trustees are not reported.
		/// </summary>
		protected void VRATOIEE410189(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone) {
		    // Exists is a cheap guard so that FindIndex below is only reached when a match is
		    // certain, which keeps it from returning -1.
		    if (report.TrusteeOrPartnerCollection != null && report.TrusteeOrPartnerCollection.Exists(c => c.TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRPCollection != null && c.TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRPCollection.Count > 4)) {
		        // FindIndex is zero-based, so adding 1 gives a one-based position. For example, if
		        // the third trustee has five periods, FindIndex gives 2 and occurenceIndex is 3.
		        int occurenceIndex = 1 + report.TrusteeOrPartnerCollection.FindIndex(c => c.TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRPCollection != null && c.TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRPCollection.Count > 4);
		
		   		// The location names PeriodDetails[5] because the fifth period is the first one
		   		// past the allowed four.
		   		ProcessMessageDocument pmd = new ProcessMessageDocument {
								Code = "CMN.PRIBEZA.IEE.410189",
								Severity = ProcessMessageSeverity.Error,
								Description = "More than four periods must not be specified for a trustee or partner",
								LongDescription = "More than four periods must not be specified for trustee or partner being a non-resident for tax purposes",
								Location = string.Format("/xbrli:xbrl/tns:TrusteeOrPartner{0}/tns:PeriodDetails[5]/tns:Period.Start.Date", OccurrenceIndex(occurenceIndex)),
								Parameters = new ProcessMessageParameters {
									new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410189" }																	}
		   						};
				
				response.Add(pmd);
			}


		}

		/// <summary>
		/// Flags one trustee/partner declaration whose name does not match any trustee or partner,
		/// checking either the family and given name pair or the non-individual name.
		/// </summary>
		protected void VRATOIEE410269(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone) {
		    // With no declarations there is nothing to compare, so no message is produced.
		    if (report.DeclarationOfTrusteeOrPartnerCollection == null) { return; }
		    
			IEE2018.DeclarationOfTrusteeOrPartner declaration = null;
			
			// When there are no trustees at all, no declaration can match. The first declaration
			// is flagged even if none of its name fields are set.
			if (report.TrusteeOrPartnerCollection == null)
			{
			    declaration = report.DeclarationOfTrusteeOrPartnerCollection.FirstOrDefault();
			}
			else
			{
	            // Only the first mismatching declaration is reported because of the break.
	            foreach (IEE2018.DeclarationOfTrusteeOrPartner d in report.DeclarationOfTrusteeOrPartnerCollection) {
					// A declaration with IEE203 set mismatches unless some trustee has IEE28 equal
					// to IEE203 and IEE30 equal to IEE204. A declaration with IEE88 set mismatches
					// unless some trustee has IEE32 equal to IEE88. If both IEE203 and IEE88 are
					// null, the declaration is never flagged in this branch.
					if ((d.IEE203 != null && report.TrusteeOrPartnerCollection.Find(t => t.IEE28 == d.IEE203 && t.IEE30 == d.IEE204) == null)
						|| (d.IEE88 != null && report.TrusteeOrPartnerCollection.Find(t => t.IEE32 == d.IEE88) == null)) {
						declaration = d; break;
					}
				}
			}

			// declaration stays null when every declaration matched, and then nothing is added.
			if (declaration != null) {
	   			ProcessMessageDocument pmd = new ProcessMessageDocument {
							Code = "CMN.PRIBEZA.IEE.410269",
							Severity  = ProcessMessageSeverity.Error,
							Description = "Invalid Trustee/partner Declaration Family name and Given name or non individual name.",
							LongDescription = "Trustee/partner Declaration Family name and Given name or non individual name must match at least one Trustee or partner Family name and Given name or non individual name.",
							Location = string.Format("/xbrli:xbrl/tns:DeclarationOfTrusteeOrPartner{0}/tns:Declaration/tns:Declaration.StatementType.Code", OccurrenceIndex(declaration.OccurrenceIndex)),
							Parameters = new ProcessMessageParameters 
							{
									new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410269" },
									new ProcessMessageParameter() { Name = "IEE88", Value = declaration.IEE88 },
									new ProcessMessageParameter() { Name = "IEE203", Value = declaration.IEE203 },
									new ProcessMessageParameter() { Name = "IEE204", Value = declaration.IEE204 }
							}
	   					};
	
				response.Add(pmd);
			}
			
		}
		
		/// <summary>
		/// Flags the first declaration that has at least one organisation name entry but lacks the
		/// entry carrying the 'MN' and 'C' codes.
		/// </summary>
		protected void VRATOIEE410249(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone) {
			ProcessMessageDocument pmd;
			
			// The null-conditional operator makes declaration null when the collection is absent,
			// which skips the message.
			IEE2018.DeclarationOfTrusteeOrPartner declaration = report.DeclarationOfTrusteeOrPartnerCollection?
			                          .Find(x => !x.DeclarationOfTrusteeOrPartner_OrganisationNameDetailsCollection_MN_C_RPExists && 
			                                     x.DeclarationOfTrusteeOrPartner_OrganisationNameDetailsCollectionCount > 0);

			if (declaration != null) {
			    pmd = new ProcessMessageDocument {
						Code = "CMN.PRIBEZA.IEE.410249",
							Severity  = ProcessMessageSeverity.Error,
							Description = "Non-individual declaration Name Type Code must be 'MN' and Currency Code must be 'C'",
							LongDescription = "Each non-individual name of a trustee or partner declaration must include a Name Type Code of 'MN' and a Currency Code of 'C'",
							Location = "/xbrli:xbrl/tns:DeclarationOfTrusteeOrPartner" + OccurrenceIndex(declaration.OccurrenceIndex) + 
											   "/tns:OrganisationNameDetails" + 
											   OccurrenceIndex(declaration.DeclarationOfTrusteeOrPartner_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex) +
											   "/tns:OrganisationNameDetails.OrganisationalName.Text",
							Parameters = new ProcessMessageParameters {
									new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410249" }
							}
				};
				// IEE88 is appended after the initializer, so it follows RuleIdentifier in the
				// parameter list.
				pmd.Parameters.Add(new ProcessMessageParameter() { Name = "IEE88", Value = declaration.IEE88 });

				response.Add(pmd);
			}
			
		}
		
		/// <summary>
		/// Flags the first declaration in which either IEE196 or IEE197 is present. A declaration
		/// with both absent passes.
		/// </summary>
		protected void VRATOIEE410258(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone) {
			IEE2018.DeclarationOfTrusteeOrPartner declaration = report.DeclarationOfTrusteeOrPartnerCollection?
			                          .Find(d => d.IEE196 != null || d.IEE197 != null);

			// Only one message is produced, even if several declarations carry these values.
			if (declaration != null) {
	   			ProcessMessageDocument pmd = new ProcessMessageDocument {
							Code = "CMN.PRIBEZA.IEE.410258",
							Severity = ProcessMessageSeverity.Error,
							Description = "Person Unstructured Name must not be present",
							Location = string.Format("/xbrli:xbrl/tns:DeclarationOfTrusteeOrPartner{0}/tns:Declaration/tns:PersonUnstructuredName{1}/tns:PersonUnstructuredName.Usage.Code", 
							                         OccurrenceIndex(declaration.OccurrenceIndex),
						                             OccurrenceIndex(declaration.DeclarationOfTrusteeOrPartner_Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPLastOccurrenceIndex)),
							Parameters = new ProcessMessageParameters {
									new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410258" },
									new ProcessMessageParameter() { Name = "IEE196", Value = declaration.IEE196 },
									new ProcessMessageParameter() { Name = "IEE197", Value = declaration.IEE197 }							}
	   			};
	   			
				response.Add(pmd);
			}
   		}
   		
		/// <summary>
		/// Adds nothing to response.
		/// </summary>
		protected void VRATOGEN410116(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone) {
		}
		
		protected void VRATOGEN410116_(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone) {
		}
		
		protected void VRATOGEN410116__(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone) {
		}
		
		protected void VRATOGEN410116___(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone) {
		}
		
		protected void VRATOGEN410116____(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone) {
		}
		protected void VRATOIEE410139(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone) {
		}
		protected void VRATOIEE410139_(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone) {
		}
		protected void VRATOIEE410139__(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone) {
		}
		/// <summary>
		/// Applies only when a telephone collection exists. It then requires IEE190 to be present,
		/// IEE187 to be exactly "03", and IEE188 to be "01" or "02" in any letter case. For
		/// example, IEE187 "03" with IEE188 "03" fails the pattern and raises the error.
		/// </summary>
		protected void VRATOGEN432016(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone) {
			// A single failing condition is enough. The message reports all three values so the
			// caller can see which one failed.
			if (report.ElectronicContactTelephoneCollectionExists &&
				(report.IEE190 == null || report.IEE187 != "03" || !IsMatch(report.IEE188, @"^(01|02)$", RegexOptions.IgnoreCase))) {

	   			ProcessMessageDocument pmd = new ProcessMessageDocument {
							Code = "CMN.PRIBEZA.GEN.432016",
							Severity  = ProcessMessageSeverity.Error,
							Description = "Telephone must include number, usage code '03' and service line code '01' or '02'.",
							LongDescription = "A telephone must include the number, a usage code of '03' - contact, and a service line code of '01' - Mobile or '02' - Landline or fixed line. An two digit area code should be provided for a landline.",
							Location = "/xbrli:xbrl/tns:ElectronicContactTelephone/tns:ElectronicContact.Telephone.Minimal.Number",

							Parameters = new ProcessMessageParameters {
									new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.432016" },
									new ProcessMessageParameter() { Name = "IEE190", Value = report.IEE190 },
									new ProcessMessageParameter() { Name = "IEE187", Value = report.IEE187 },
									new ProcessMessageParameter() { Name = "IEE188", Value = report.IEE188 }							}
	   			};
	   			
				response.Add(pmd);
			}
   		}
		/// <summary>
		/// Forbids the full-period indicator and outside-Australia control dates when the control
		/// indicator is explicitly false.
		/// </summary>
		protected void VRATOIEE410083(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone) {
			// lastPeriod stays null unless some period carries a start or end date.
			IEE2018.PeriodDetailsControlOutsideAustraliaPartPeriodRP lastPeriod = null;
			if (report.PeriodDetailsControlOutsideAustraliaPartPeriodRPCollection != null && report.PeriodDetailsControlOutsideAustraliaPartPeriodRPCollection.Count > 0) {
				// Periods with neither IEE19 nor IEE20 are ignored, so a list of only undated
				// periods does not by itself raise the error.
				List<IEE2018.PeriodDetailsControlOutsideAustraliaPartPeriodRP> datedPeriods  = report.PeriodDetailsControlOutsideAustraliaPartPeriodRPCollection.FindAll(p => p.IEE19.HasValue || 
																															  p.IEE20.HasValue);
				// The last dated period supplies the IEE19 and IEE20 values reported as
				// parameters.
				lastPeriod = datedPeriods.LastOrDefault();
			}

			// Comparing with false means a null IEE17 never triggers the rule.
			if (report.IEE17 == false &&
				(report.IEE18.HasValue
			  || lastPeriod != null)) {

	   			ProcessMessageDocument pmd = new ProcessMessageDocument {
							Code = "CMN.PRIBEZA.IEE.410083",
							Severity  = ProcessMessageSeverity.Error,
							Description = "If central mgmnt and control indicator is 'false', full period or dates must not be present",
							LongDescription = "Full period indicator or dates for central management and control of trust was outside Australia have been entered when the answer to the " +
											  "question was central management and control of the trust outside Australia is 'No'",
							Location = "/xbrli:xbrl/tns:Residency.CentralManagementAndControlOutsideAustralia.Indicator",
							Parameters = new ProcessMessageParameters {
									new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410083" },
									new ProcessMessageParameter() { Name = "IEE17", Value = GetValueOrEmpty(report.IEE17) },
									new ProcessMessageParameter() { Name = "IEE18", Value = GetValueOrEmpty(report.IEE18) },
									new ProcessMessageParameter() { Name = "IEE19", Value = GetValueOrEmpty(lastPeriod?.IEE19) },
									new ProcessMessageParameter() { Name = "IEE20", Value = GetValueOrEmpty(lastPeriod?.IEE20) }							}
	   			};
	   			
				response.Add(pmd);
			}
   		}
		/// <summary>
		/// Same pattern as the control check above, keyed on the tax status code rather than a
		/// boolean indicator.
		/// </summary>
		protected void VRATOIEE410090(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone) {
			IEE2018.PeriodDetailsNonResidentPartPeriodRP lastPeriod = null;
			if (report.PeriodDetailsNonResidentPartPeriodRPCollection != null && report.PeriodDetailsNonResidentPartPeriodRPCollection.Count > 0) {
				List<IEE2018.PeriodDetailsNonResidentPartPeriodRP> datedPeriods  = report.PeriodDetailsNonResidentPartPeriodRPCollection.FindAll(p => p.IEE23.HasValue || 
																															  p.IEE24.HasValue);
				lastPeriod = datedPeriods.LastOrDefault();
			}

			// The comparison is an exact, case-sensitive string match, so only the value
			// "Resident" triggers the rule.
			if (report.IEE21 == "Resident" &&
				(report.IEE22.HasValue
			  || lastPeriod != null)) {

	   			ProcessMessageDocument pmd = new ProcessMessageDocument {
							Code = "CMN.PRIBEZA.IEE.410090",
							Severity = ProcessMessageSeverity.Error,
							Description = "If company is not a non resident, Full period indicator and dates must not be present",
							LongDescription = "The answer to the company a non resident for tax purposes question is 'No', therefore full period indicator or dates company was not resident are not required",
							Location = "/xbrli:xbrl/tns:Residency.TaxPurposesOrganisationStatus.Code",
							Parameters = new ProcessMessageParameters {
									new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410090" },
									new ProcessMessageParameter() { Name = "IEE21", Value = report.IEE21 },
									new ProcessMessageParameter() { Name = "IEE22", Value = GetValueOrEmpty(report.IEE22) },
									new ProcessMessageParameter() { Name = "IEE23", Value = GetValueOrEmpty(lastPeriod?.IEE23) },
									new ProcessMessageParameter() { Name = "IEE24", Value = GetValueOrEmpty(lastPeriod?.IEE24) }							}
	   			};
	   			
				response.Add(pmd);
			}
   		}		
		/// <summary>
		/// Unlike the single-message checks, this adds one message for every trustee or partner
		/// that fails.
		/// </summary>
		protected void VRATOIEE410092(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone) {
			if (report.TrusteeOrPartnerCollectionExists) {
				foreach (IEE2018.TrusteeOrPartner part in report.TrusteeOrPartnerCollection) {
					// The rule fails when the non-resident indicator IEE41 is true, the
					// full-period indicator IEE42 is null or false, and there are no part-period
					// entries. Supplying either IEE42 = true or at least one period satisfies it.
					if (part.IEE41 == true && part.IEE42 != true &&
						(part.TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRPCollection == null || part.TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRPCollection.Count < 1))
					{

			   			// IEE43 and IEE44 are reported as null because no period exists to take
			   			// dates from.
			   			ProcessMessageDocument pmd = new ProcessMessageDocument {
									Code = "CMN.PRIBEZA.IEE.410092",
									Severity = ProcessMessageSeverity.Error,
									Description = "Full period indicator or dates must be present if trustee or partner is a non-resident",
									LongDescription = "The answer to the question was trustee or partner a non-resident for tax purposes is 'Yes' and full period indicator or dates trustee or partner was non-resident have not been supplied",
									Location = string.Format("/xbrli:xbrl/tns:TrusteeOrPartner{0}/tns:Residency.TaxPurposesPersonStatus.Indicator", 
										             OccurrenceIndex(part.OccurrenceIndex)),
									Parameters = new ProcessMessageParameters {
											new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410092" },
											new ProcessMessageParameter() { Name = "IEE41", Value = GetValueOrEmpty(part.IEE41) },
											new ProcessMessageParameter() { Name = "IEE42", Value = GetValueOrEmpty(part.IEE42) },
											new ProcessMessageParameter() { Name = "IEE43", Value = null },
											new ProcessMessageParameter() { Name = "IEE44", Value = null }							}
			   			};
			   			
						response.Add(pmd);
					}
				}
			}
		}
		/// <summary>
		/// The mirror image of the previous rule, again with one message per failing trustee or
		/// partner.
		/// </summary>
		protected void VRATOIEE410093(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone) {
			if (report.TrusteeOrPartnerCollectionExists) {
				foreach (IEE2018.TrusteeOrPartner part in report.TrusteeOrPartnerCollection) {
					// IEE41 must be explicitly false (null is skipped), and the rule fails if
					// IEE42 is true or any part-period entry exists.
					if (part.IEE41 == false && (part.IEE42 == true ||
						(part.TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRPCollection != null && part.TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRPCollection.Count > 0)))
					{

			   			// The reported IEE43 and IEE44 come from the last entry in the period
			   			// list, whether or not it is dated. An empty or null list yields null
			   			// dates.
			   			ProcessMessageDocument pmd = new ProcessMessageDocument {
									Code = "CMN.PRIBEZA.IEE.410093",
									Severity = ProcessMessageSeverity.Error,
									Description = "Full period indicator and dates must not be present if trustee or partner was not a non-resident",
									LongDescription = "The answer to the question was trustee or partner a non-resident for tax purposes is 'No' and full period indicator or dates company was non-resident have been supplied",
									Location = string.Format("/xbrli:xbrl/tns:TrusteeOrPartner{0}/tns:Residency.TaxPurposesPersonStatus.Indicator", 
										             OccurrenceIndex(part.OccurrenceIndex)),
									Parameters = new ProcessMessageParameters {
											new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410093" },
											new ProcessMessageParameter() { Name = "IEE41", Value = GetValueOrEmpty(part.IEE41) },
											new ProcessMessageParameter() { Name = "IEE42", Value = GetValueOrEmpty(part.IEE42) },
											new ProcessMessageParameter() { Name = "IEE43", Value = GetValueOrEmpty(part.TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRPCollection == null || part.TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRPCollection.Count <= 0 ? (DateTime?) null: part.TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRPCollection[part.TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRPCollection.Count -1].IEE43) },
											new ProcessMessageParameter() { Name = "IEE44", Value = GetValueOrEmpty(part.TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRPCollection == null || part.TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRPCollection.Count <= 0 ? (DateTime?) null: part.TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRPCollection[part.TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRPCollection.Count -1].IEE44) }																	}
			   			};
			   			
						response.Add(pmd);
					}
				}
			}
		}

		/// <summary>
		/// Raises a single error when both a declaration and a declaration signatory's unstructured
		/// name exist. The location points at the last true-and-correct declaration occurrence.
		/// </summary>
		protected void VRATOIEE410243(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone) {
			if (Count(report.DeclarationCollectionCount) > 0 && Count(report.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPCount) > 0) {
	   			ProcessMessageDocument pmd = new ProcessMessageDocument {
						Code = "CMN.PRIBEZA.IEE.410243",
						Severity = ProcessMessageSeverity.Error,
						Description = "Person Unstructured Name must not be present",
						Location = string.Format("/xbrli:xbrl/tns:Declaration{0}/tns:PersonUnstructuredName/tns:PersonUnstructuredName.Usage.Code", OccurrenceIndex(report.DeclarationCollection_TrueAndCorrect_RPLastOccurrenceIndex)),
						Parameters = new ProcessMessageParameters {
								new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410243" }
						}
	   			};

				response.Add(pmd);
			}
		}

		/// <summary>
		/// Runs only when isStandalone is true. In that case, an intermediary must not coexist with
		/// either a trustee/partner declaration or a true-and-correct reporting party declaration.
		/// </summary>
		protected void VRATOIEE410261(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone) {
			if (isStandalone)
			{
				// Either kind of declaration is enough to trigger the rule once an intermediary
				// exists.
				if (report.INTExists && (Count(report.DeclarationOfTrusteeOrPartnerCollectionCount) > 0 || Count(report.DeclarationCollection_TrueAndCorrect_RPCount) > 0)) {
					ProcessMessageDocument pmd = new ProcessMessageDocument {
							Code = "CMN.PRIBEZA.IEE.410261",
							Severity = ProcessMessageSeverity.Error,
							Description = "If intermediary is present, then reporting party declaration or trustee or partner declaration must not be present",
							Location = string.Format("/xbrli:xbrl/tns:Declaration{0}/tns:Declaration.StatementType.Code", OccurrenceIndex(report.DeclarationCollection_TrueAndCorrect_RPLastOccurrenceIndex)),
							Parameters = new ProcessMessageParameters {
									new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410261" }
							}
		   			};
		
					response.Add(pmd);
				}
			}
		}
	}
}
