/*
 * Checks an FTER2018 schedule against the SMSFAR2020 parent return it was lodged with and collects
 * a warning for each mismatch. The constructor fixes both documents. ValidateCrossFormRules then
 * runs seven rule methods in a fixed order, and each one reads both documents and appends at most
 * one ProcessMessageDocument to a shared list. No rule stops the others, so one call returns
 * between zero and seven warnings, in the order the rules run.
 */
using System;
using System.Collections.Generic;
using DataContracts;
using Pribeza.CD.Inbound.Shared;

namespace Pribeza.CD.Inbound.SMSFAR202002
{
    using System.Collections.Generic;
    using System.Linq;
    using Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR;
    using Pribeza.EN.IntegrationServices.CodeGenerationFTER;
    using DataContracts;
    using DocumentInterfaces;
    using Pribeza.CD.Inbound.Shared;

    /// <summary>
    /// Holds one parent and child pair for its lifetime. The rules only read these documents and
    /// never change them.
    /// </summary>
    internal class CrossFormValidatorFTER : ICrossFormValidator
    {
        private SMSFAR2020 ParentDocument { get; }
        private FTER2018 ChildDocument { get; }

        internal CrossFormValidatorFTER(SMSFAR2020 report, VaTS.BusinessDocument childDocument)
        {
            ParentDocument = report;
            // The child's ConsumedReport is explicitly cast to FTER2018, so a report of any other
            // type throws InvalidCastException here, before any rule runs.
            ChildDocument = (FTER2018)childDocument.ConsumedReport;
        }

        public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
        {
            // Shared output list. Every rule method only appends to it, so an empty result means
            // no rule fired.
            List<ProcessMessageDocument> response = new List<ProcessMessageDocument>();

            VRATOGEN402010(response);
            VRATOFTER408001(response);
            VRATOFTER408029(response);
            VRATOFTER408033(response);
            VRATOFTER408112(response);
            VRATOFTER408144(response);
            VRATOFTER408162(response);
            
            return response;
        }
		
		

		private void VRATOGEN402010(List<ProcessMessageDocument> response) {
			// Fires only when both ABNs are non-blank and differ by case-sensitive ordinal
			// comparison. A blank ABN on either side skips the rule, so a missing ABN is never
			// reported here.
			if (!string.IsNullOrWhiteSpace(ParentDocument.SMSFAR5) && !string.IsNullOrWhiteSpace(ChildDocument.FTER170) && !ParentDocument.SMSFAR5.Equals(ChildDocument.FTER170)) {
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
		
		private void VRATOFTER408001(List<ProcessMessageDocument> response) {
			// A blank child TFN skips the check. Otherwise the static string.Equals treats a null
			// parent TFN as unequal, so a child TFN with no parent TFN still warns.
			if (!string.IsNullOrWhiteSpace(ChildDocument.RPIdentifierTFN) && !string.Equals(ParentDocument.RPIdentifierTFN, ChildDocument.RPIdentifierTFN)) {
				response.Add(new ProcessMessageDocument() {
					Code = "CMN.PRIBEZA.GEN.410115",
					Severity = ProcessMessageSeverity.Warning,
					Description = "TFN on Schedule must match TFN on main form",
					Location = "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier",
					Parameters = new ProcessMessageParameters() {
						new ProcessMessageParameter(){Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408001"}
					}
				});
			}
		}
		
		private void VRATOFTER408029(List<ProcessMessageDocument> response) {
			// Runs only when FTER95 is "V" in either case and FTER40 is present; FTER40 is then
			// compared with the parent's SMSFAR1. For example, FTER95 "v", FTER40 2019 and SMSFAR1
			// 2020 add a warning whose FTER40 parameter is "2019".
			if (!string.IsNullOrWhiteSpace(ChildDocument.FTER95) && ChildDocument.FTER95.ToUpper().Equals("V") && ChildDocument.FTER40 != null && ChildDocument.FTER40 != ParentDocument.SMSFAR1) {
				response.Add(new ProcessMessageDocument() {
					Code = "CMN.PRIBEZA.FTER.408029",
					Severity = ProcessMessageSeverity.Warning,
					Description = "Income year for variation must match the year of return on the main form",
					LongDescription = "Income year specified for the purpose of the FTE variation must match the year of return on the main form",
					Location = "/xbrli:xbrl/tns:Elections.FamilyTrustElectionStatus.Year",
					Parameters = new ProcessMessageParameters() {
						new ProcessMessageParameter(){Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408029"},
						new ProcessMessageParameter(){Name = "FTER40", Value = ChildDocument.FTER40.ToString()}
					}
				});
			}
		}
		
		private void VRATOFTER408033(List<ProcessMessageDocument> response) {
			// Same shape as the previous rule but keyed on "R" and on year FTER96. A null FTER96
			// or any other FTER95 code skips it.
			if (!string.IsNullOrWhiteSpace(ChildDocument.FTER95) && ChildDocument.FTER95.ToUpper().Equals("R") && ChildDocument.FTER96 != null && ChildDocument.FTER96 != ParentDocument.SMSFAR1) {
				response.Add(new ProcessMessageDocument() {
					Code = "CMN.PRIBEZA.FTER.408033",
					Severity = ProcessMessageSeverity.Warning,
					Description = "Revocation income year must be the same as the year of the return",
					LongDescription = "For a revocation, the income year from which the revocation is to be effective must be the same as the year of the parent return",
					Location = "/xbrli:xbrl/tns:Elections.FamilyTrustRevocationStatusEffective.Year",
					Parameters = new ProcessMessageParameters() {
						new ProcessMessageParameter(){Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408033"},
						new ProcessMessageParameter(){Name = "FTER96", Value = ChildDocument.FTER96.ToString()}
					}
				});
			}
		}
		
		private void VRATOFTER408112(List<ProcessMessageDocument> response) {
			// Keyed on "E". Unlike the two rules above, the parent side is SMSFAR162 read with
			// GetValueOrDefault. An absent SMSFAR162 is therefore compared as its type's default
			// value, and a present FTER40 then mismatches unless it equals that default.
			bool ruleOutcome = !string.IsNullOrWhiteSpace(ChildDocument.FTER95) && ChildDocument.FTER95.ToUpper().Equals("E") && ChildDocument.FTER40 != null && !ChildDocument.FTER40.Value.Equals(ParentDocument.SMSFAR162.GetValueOrDefault());
			if (ruleOutcome) {
				if (ruleOutcome) {
					response.Add(new ProcessMessageDocument() {
						Code = "CMN.PRIBEZA.FTER.408112",
						Severity = ProcessMessageSeverity.Warning,
						Description = "Income year specified on main return form must equal the income year specified on the FTE schedule.",
						Location = "/xbrli:xbrl/tns:Elections.FamilyTrustElectionStatus.Year",
						Parameters = new ProcessMessageParameters() {
							new ProcessMessageParameter(){Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408112"},
							new ProcessMessageParameter(){Name = "FTER40", Value = ChildDocument.FTER40.ToString()}
						}
					});
				}
			}
		}
		
		private void VRATOFTER408144(List<ProcessMessageDocument> response) {
			// Both names must be non-blank for the check to run. They are compared after ToUpper,
			// so a difference only in letter case passes, while a difference in spacing or
			// punctuation still warns.
			if (!string.IsNullOrWhiteSpace(ChildDocument.FTER4) && !string.IsNullOrWhiteSpace(ParentDocument.SMSFAR4) && !ChildDocument.FTER4.ToUpper().Equals(ParentDocument.SMSFAR4.ToUpper())) {
				response.Add(new ProcessMessageDocument() {
					Code = "CMN.PRIBEZA.FTER.408144",
					Severity = ProcessMessageSeverity.Warning,
					Description = "Current full name of the trust must match parent form",
					LongDescription = "When used as a schedule, the name of the trust must be the same as the name of the trust on the parent form",
					Location = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text",
					Parameters = new ProcessMessageParameters() {
						new ProcessMessageParameter(){Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408144"},
						new ProcessMessageParameter(){Name = "FTER4", Value = ChildDocument.FTER4}
					}
				});
			}
		}
		
		private void VRATOFTER408162(List<ProcessMessageDocument> response) {
			// A null FTER57 skips the rule. Otherwise the cutoff is built as the text
			// "<SMSFAR1>-06-30" and parsed, so SMSFAR1 2020 gives midnight on 30 June 2020. An
			// FTER57 of 1 July 2020 compares greater and warns, while 30 June 2020 at midnight
			// does not. If SMSFAR1 does not form a parseable date string, Convert.ToDateTime
			// throws instead of adding a message.
			if (ChildDocument.FTER57 != null && DateTime.Compare((DateTime)ChildDocument.FTER57, Convert.ToDateTime(ParentDocument.SMSFAR1.ToString() + "-06-30")) > 0) {
				response.Add(new ProcessMessageDocument() {
					Code = "CMN.PRIBEZA.FTER.408110",
					Severity = ProcessMessageSeverity.Warning,
					Description = "Revocation date must not be after 30 June of the year of the return",
					Location = "/xbrli:xbrl/tns:Elections.Revocation.Date",
					Parameters = new ProcessMessageParameters() {
						new ProcessMessageParameter(){Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408162"},
						new ProcessMessageParameter(){Name = "FTER57", Value = ((DateTime)ChildDocument.FTER57).ToString("yyyy-MM-dd")}
					}
				});
			}
		}
    }
}
