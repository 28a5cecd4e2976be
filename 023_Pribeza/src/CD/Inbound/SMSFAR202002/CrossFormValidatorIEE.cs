/*
 * Checks an IEE2018 schedule against its SMSFAR2020 parent return in the same way as the FTER
 * validator. The constructor casts the child report, and ValidateCrossFormRules runs seven rule
 * methods in sequence, each appending at most one warning to a shared list. Three rules compare
 * identifiers (ABN, TFN and intermediary ABN), two compare years with the parent's SMSFAR1, and
 * two compare the schedule's address and name with the parent's.
 */
using System;
using System.Collections.Generic;
using DataContracts;
using Pribeza.CD.Inbound.Shared;

namespace Pribeza.CD.Inbound.SMSFAR202002
{
    using System.Collections.Generic;
    using Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR;
    using Pribeza.EN.IntegrationServices.CodeGenerationIEE;
    using DataContracts;
    using DocumentInterfaces;
    using Pribeza.CD.Inbound.Shared;

    internal class CrossFormValidatorIEE : ICrossFormValidator
    {
        private SMSFAR2020 ParentDocument { get; }
        private IEE2018 ChildDocument { get; }

        internal CrossFormValidatorIEE(SMSFAR2020 report, VaTS.BusinessDocument childDocument)
        {
            ParentDocument = report;
            // An explicit cast, so a ConsumedReport of any type other than IEE2018 throws
            // InvalidCastException before validation starts.
            ChildDocument = (IEE2018)childDocument.ConsumedReport;
        }

        public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
        {
            // Every rule appends to this one list and none removes from it, so the messages come
            // back in the order of the calls below.
            List<ProcessMessageDocument> response = new List<ProcessMessageDocument>();

            VRATOGEN402010(response);
            VRATOGEN410115(response);
            VRATOGEN410119(response);
            VRATOIEE410051(response);
            VRATOIEE410070(response);
            VRATOIEE410223(response);
            VRATOIEE410226(response);
            
            return response;
        }
		
		

		private void VRATOGEN402010(List<ProcessMessageDocument> response) {
			// The ABN is compared against IEE162 with case-sensitive Equals. The rule is skipped
			// when either side is blank.
			if (!string.IsNullOrWhiteSpace(ParentDocument.SMSFAR5) && !string.IsNullOrWhiteSpace(ChildDocument.IEE162) && !ParentDocument.SMSFAR5.Equals(ChildDocument.IEE162)) {
				response.Add(new ProcessMessageDocument() {
					Code = "CMN.PRIBEZA.GEN.402010",
					Severity = ProcessMessageSeverity.Warning,
					Description = "Your supplied ABN does not match the ABN supplied on the form it was submitted with",
					LongDescription = "Your supplied ABN does not match the ABN supplied on the parent form it was submitted with",
					Location = "/xbrli:xbrl/tns:Identifiers.AustralianBusinessNumber.Identifier",
					Parameters = new ProcessMessageParameters() {
						new ProcessMessageParameter(){Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.402010"}
					}
				});
			}
		}
		
		private void VRATOGEN410115(List<ProcessMessageDocument> response) {
			// Only the child TFN has to be present. A null parent TFN and a different parent TFN
			// both produce the warning.
			if (!string.IsNullOrWhiteSpace(ChildDocument.RPIdentifierTFN) && !string.Equals(ParentDocument.RPIdentifierTFN, ChildDocument.RPIdentifierTFN)) {
				response.Add(new ProcessMessageDocument() {
					Code = "CMN.PRIBEZA.GEN.410115",
					Severity = ProcessMessageSeverity.Warning,
					Description = "TFN on Schedule must match TFN on main form",
					Location = "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier",
					Parameters = new ProcessMessageParameters() {
						new ProcessMessageParameter(){Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410115"}
					}
				});
			}
		}
		
		private void VRATOGEN410119(List<ProcessMessageDocument> response) {
			// Same logic as the TFN rule but on intermediary ABNs: a blank child value skips it,
			// and string.Equals makes a null parent value count as a mismatch.
			if (!string.IsNullOrWhiteSpace(ChildDocument.INTIdentifierABN) && !string.Equals(ParentDocument.INTIdentifierABN, ChildDocument.INTIdentifierABN)) {
				response.Add(new ProcessMessageDocument() {
					Code = "CMN.PRIBEZA.GEN.410119",
					Severity = ProcessMessageSeverity.Warning,
					Description = "ABN of the Intermediary on the schedule must match the ABN on the main form",
					Location = "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier",
					Parameters = new ProcessMessageParameters() {
						new ProcessMessageParameter(){Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410119"}
					}
				});
			}
		}
		
		private void VRATOIEE410051(List<ProcessMessageDocument> response) {
			// Presence is tested on IEE49, the year comparison uses IEE45 against SMSFAR1, and the
			// reported parameter is IEE49. For example, IEE49 present, IEE45 2019 and SMSFAR1 2020
			// warn, while a null IEE49 never warns.
			if (ChildDocument.IEE49 != null && ChildDocument.IEE45 != ParentDocument.SMSFAR1) {
				response.Add(new ProcessMessageDocument() {
					Code = "CMN.PRIBEZA.IEE.410235",
					Severity = ProcessMessageSeverity.Warning,
					Description = "Election Commencement Time must not be present if Income Year Specified is different to the parent return target financial year",
					Location = "/xbrli:xbrl/tns:Elections.Commencement.Date",
					Parameters = new ProcessMessageParameters() {
						new ProcessMessageParameter(){Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410051"},
						new ProcessMessageParameter(){Name = "IEE49", Value = ChildDocument.IEE49.ToString()}
					}
				});
			}
		}
		
		private void VRATOIEE410070(List<ProcessMessageDocument> response) {
			// The null-conditional ToUpper turns a missing IEE116 into null, which never equals
			// "R", so the rule is skipped. "r" or "R" with a present IEE82 that differs from
			// SMSFAR1 warns.
			if (string.Equals(ChildDocument.IEE116?.ToUpper(), "R") && ChildDocument.IEE82 != null && ChildDocument.IEE82 != ParentDocument.SMSFAR1) {
				response.Add(new ProcessMessageDocument() {
					Code = "CMN.PRIBEZA.IEE.410070",
					Severity = ProcessMessageSeverity.Warning,
					Description = "The income year of the Interposed Entity Revocation must equal the income year of the main return",
					Location = "/xbrli:xbrl/tns:Elections.Revocation.Year",
					Parameters = new ProcessMessageParameters() {
						new ProcessMessageParameter(){Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410070"},
						new ProcessMessageParameter(){Name = "IEE82", Value = ChildDocument.IEE82.ToString()}
					}
				});
			}
		}
		
		private void VRATOIEE410223(List<ProcessMessageDocument> response) {
			// A blank IEE5 passes, which fits the blank-or-same rule. Otherwise IEE5 must equal
			// SMSFAR6 by case-sensitive Equals, so a null SMSFAR6 with a non-blank IEE5 warns.
			if (!string.IsNullOrWhiteSpace(ChildDocument.IEE5) && !ChildDocument.IEE5.Equals(ParentDocument.SMSFAR6)) {
				response.Add(new ProcessMessageDocument() {
					Code = "CMN.PRIBEZA.IEE.410223",
					Severity = ProcessMessageSeverity.Warning,
					Description = "Interposed Entity Address must be blank or be the same as on main form",
					LongDescription = "When the IEE is lodged as a schedule, the Address of the interposed entity must be either blank or must equal the address on the main form",
					Location = "/xbrli:xbrl/tns:AddressDetails",
					Parameters = new ProcessMessageParameters() {
						new ProcessMessageParameter(){Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410223"},
						new ProcessMessageParameter(){Name = "IEE5", Value = ChildDocument.IEE5}
					}
				});
			}
		}
		
		private void VRATOIEE410226(List<ProcessMessageDocument> response) {
			// Unlike the FTER name rule, this comparison is case-sensitive, so "Trust A" against
			// "TRUST A" warns. A null SMSFAR4 also warns whenever IEE4 is non-blank.
			if (!string.IsNullOrWhiteSpace(ChildDocument.IEE4) && !ChildDocument.IEE4.Equals(ParentDocument.SMSFAR4)) {
				response.Add(new ProcessMessageDocument() {
					Code = "CMN.PRIBEZA.GEN.402063",
					Severity = ProcessMessageSeverity.Warning,
					Description = "Name on schedule does not match parent form",
					LongDescription = "Name on schedule does not match name on parent form.",
					Location = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text",
					Parameters = new ProcessMessageParameters() {
						new ProcessMessageParameter(){Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410226"},
						new ProcessMessageParameter(){Name = "IEE4", Value = ChildDocument.IEE4}
					}
				});
			}
		}
    }
}
