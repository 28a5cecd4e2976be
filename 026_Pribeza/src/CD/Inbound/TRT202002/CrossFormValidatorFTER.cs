    /*
     * Compares a family trust election schedule (FTER2018) with the TRT2020 return it accompanies
     * and collects an error message for each disagreement. The constructor stores both reports.
     * ValidateCrossFormRules creates one list and passes it to each rule method in a fixed order,
     * and each method appends at most one ProcessMessageDocument when its condition holds. The
     * rules compare the TFN, ABN and trust name only when both sides are non-blank. They match the
     * year fields chosen by the FTER95 code against the parent's year fields, and they bound the
     * revocation date by 30 June of the return year through AsDate.
     */
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VaTS;
    using DataContracts;
    using Pribeza.EN.IntegrationServices.CodeGenerationFTER;
    using Pribeza.EN.IntegrationServices.CodeGenerationTRT;
    using Pribeza.CD.Inbound.Shared;
    namespace Pribeza.CD.Inbound.TRT202002
    {
        /// Cross-form validation for schedule FTER
        internal class CrossFormValidatorFTER : ICrossFormValidator
        {
            /// <summary>
            /// These hold the parent TRT return and the FTER schedule being checked against it.
            /// Both are set once in the constructor and are only read by the rule methods.
            /// </summary>
            private TRT2020 ParentDocument { get;}
            private FTER2018 ChildDocument { get;}
            /// Schedule FTER cross-form validation constructor
            internal CrossFormValidatorFTER(TRT2020 report, BusinessDocument childDocument)
            {
                ParentDocument = report;
                // The cast throws InvalidCastException when the consumed report is not an
                // FTER2018, so this validator only works for FTER schedules.
                ChildDocument = (FTER2018)childDocument.ConsumedReport;
            }
            /// Runs the cross-form validations for schedule FTER in relation to the TRT
            public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
            {
                // Every rule method appends to this one list, so messages come out in the order of
                // the calls below. An empty list means no rule found a disagreement.
                var pmd = new List<ProcessMessageDocument>();
                VRATOFTER408001(pmd);
                VRATOFTER408029(pmd);
                VRATOFTER408033(pmd);
                VRATOFTER408112(pmd);
                VRATOFTER408144(pmd);
                VRATOFTER408162(pmd);
                // VRATOGEN402010 is called last, so an ABN mismatch, when present, is always the
                // final message in the list.
                VRATOGEN402010(pmd);
                return pmd;
            }
            /// TFN on Schedule must match TFN on main form
            private void VRATOFTER408001(List<ProcessMessageDocument> response)
            {
                // Both TFNs must be non-blank before they are compared, so a TFN missing on either
                // form raises nothing here. The comparison is an exact, case-sensitive string
                // match with no trimming, so "123" and " 123" differ.
                if (!string.IsNullOrWhiteSpace(ChildDocument.RPIdentifierTFN)
                    && !string.IsNullOrWhiteSpace(ParentDocument.RPIdentifierTFN)
                    && ChildDocument.RPIdentifierTFN != ParentDocument.RPIdentifierTFN)
                {
                    response.Add(new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.410115",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "TFN on Schedule must match TFN on main form",
                        Location = "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier",
                        Parameters = new ProcessMessageParameters {
                            new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408001"}
                        }
                    });
                }
            }
            /// The family trust election variation year should match the year of return on the main form
            private void VRATOFTER408029(List<ProcessMessageDocument> response)
            {
                // This applies only to a variation (FTER95 "V") that has a year given. A missing
                // TRT1 is read as 0, so any supplied FTER40 then mismatches. Example: FTER40 2019
                // against TRT1 2020 adds the message, while FTER40 2020 adds none.
                if (ChildDocument.FTER95 == "V" && ChildDocument.FTER40.HasValue && ChildDocument.FTER40.GetValueOrDefault() != ParentDocument.TRT1.GetValueOrDefault())
                {
                    response.Add(new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.FTER.408029",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Income year for variation must match the year of return on the main form",
                        LongDescription = "Income year specified for the purpose of the FTE variation must match the year of return on the main form",
                        Location = "/xbrli:xbrl/tns:Elections.FamilyTrustElectionStatus.Year",
                        Parameters = new ProcessMessageParameters {
                            new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408029"},
                            new ProcessMessageParameter { Name = "FTER95", Value = ChildDocument.FTER95 },
                            new ProcessMessageParameter { Name = "FTER40", Value = ChildDocument.FTER40.GetValueOrDefault().ToString()}
                        }
                    });
                }
            }
            /// Revocation income year should equal year of return
            private void VRATOFTER408033(List<ProcessMessageDocument> response)
            {
                // This follows the same pattern as the variation rule, but for a revocation
                // (FTER95 "R"), and it compares FTER96 with TRT1. A revocation without FTER96 is
                // not checked.
                if (ChildDocument.FTER95 == "R"
                    && ChildDocument.FTER96.HasValue
                    && ChildDocument.FTER96.GetValueOrDefault() != ParentDocument.TRT1.GetValueOrDefault())
                {
                    response.Add(new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.FTER.408033",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Revocation income year must be the same as the year of the return",
                        LongDescription = "For a revocation, the income year from which the revocation is to be effective must be the same as the year of the parent return",
                        Location = "/xbrli:xbrl/tns:Elections.FamilyTrustRevocationStatusEffective.Year",
                        Parameters = new ProcessMessageParameters {
                            new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408033"},
                            new ProcessMessageParameter { Name = "FTER95", Value = ChildDocument.FTER95 },
                            new ProcessMessageParameter { Name = "FTER96", Value = ChildDocument.FTER96.GetValueOrDefault().ToString()}
                        }
                    });
                }
            }
            /// Income year specified on main form must equal income year on FTE return
            private void VRATOFTER408112(List<ProcessMessageDocument> response)
            {
                // For an election (FTER95 "E"), the year in FTER40 is matched against TRT28 rather
                // than TRT1 as in the variation rule, and it reports the same Location. A missing
                // TRT28 counts as 0, so any supplied FTER40 then mismatches.
                if (ChildDocument.FTER95 == "E"
                    && ChildDocument.FTER40.HasValue
                    && ChildDocument.FTER40.GetValueOrDefault() != ParentDocument.TRT28.GetValueOrDefault())
                {
                    response.Add(new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.FTER.408112",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Income year specified on main return form must equal the income year specified on the FTE schedule.",
                        Location = "/xbrli:xbrl/tns:Elections.FamilyTrustElectionStatus.Year",
                        Parameters = new ProcessMessageParameters {
                            new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408112"},
                            new ProcessMessageParameter { Name = "FTER95", Value = ChildDocument.FTER95 },
                            new ProcessMessageParameter { Name = "FTER40", Value = ChildDocument.FTER40.GetValueOrDefault().ToString()}
                        }
                    });
                }
            }
            /// Current full name of the trust must match TRT name
            private void VRATOFTER408144(List<ProcessMessageDocument> response)
            {
                // Trust names must match exactly, including case and spacing, and they are
                // compared only when both are non-blank.
                if (!string.IsNullOrWhiteSpace(ChildDocument.FTER4)
                    && !string.IsNullOrWhiteSpace(ParentDocument.TRT6)
                    && ChildDocument.FTER4 != ParentDocument.TRT6)
                {
                    response.Add(new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.FTER.408144",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Current full name of the trust must match parent form",
                        LongDescription = "When used as a schedule, the name of the trust must be the same as the name of the trust on the parent form",
                        Location = "/xbrli:xbrl/tns:OrganisationNameDetails",
                        Parameters = new ProcessMessageParameters {
                            new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408144"},
                            new ProcessMessageParameter { Name = "FTER4", Value = ChildDocument.FTER4}
                        }
                    });
                }
            }
            /// Revocation date should not be after 30 June in the year of return
            private void VRATOFTER408162(List<ProcessMessageDocument> response)
            {
                // The limit is built as text from the return year: TRT1 2020 gives "2020-06-30",
                // so an FTER57 of 1 July 2020 adds the message. An absent FTER57 reads as the
                // default DateTime, which is never later than any limit, so it passes. This rule
                // does not look at FTER95.
                if (ChildDocument.FTER57.GetValueOrDefault() > AsDate(ParentDocument.TRT1.GetValueOrDefault().ToString() + "-06-30"))
                {
                    response.Add(new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.FTER.408110",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Revocation date must not be after 30 June of the year of the return",
                        Location = "/xbrli:xbrl/tns:Elections.Revocation.Date",
                        Parameters = new ProcessMessageParameters {
                            new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408162"},
                            new ProcessMessageParameter { Name = "FTER57", Value = ChildDocument.FTER57.GetValueOrDefault().ToString()}
                        }
                    });
                }
            }
            /// Supplied ABN should equal ABN supplied on the parent form
            private void VRATOGEN402010(List<ProcessMessageDocument> response)
            {
                // The check runs only when both ABNs are present. A difference in any character,
                // including case or whitespace, raises the message.
                if (!string.IsNullOrWhiteSpace(ChildDocument.FTER170)
                    && !string.IsNullOrWhiteSpace(ParentDocument.TRT7)
                    && ChildDocument.FTER170 != ParentDocument.TRT7)
                {
                    response.Add(new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.402010",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Your supplied ABN does not match the ABN supplied on the form it was submitted with",
                        LongDescription = "Your supplied ABN does not match the ABN supplied on the parent form it was submitted with",
                        Location = "/xbrli:xbrl/tns:Identifiers.AustralianBusinessNumber.Identifier",
                        Parameters = new ProcessMessageParameters {
                            new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.402010"},
                            new ProcessMessageParameter { Name = "FTER170", Value = ChildDocument.FTER170}
                        }
                    });
                }
            }
            /// <summary>
            /// Turns the built date text into a DateTime for the revocation-date rule. Text that
            /// DateTime.TryParse rejects yields DateTime.MinValue instead of throwing, and then any
            /// FTER57 later than DateTime.MinValue raises the message.
            /// </summary>
            private DateTime AsDate(string dateAsString)
            {
                var date = DateTime.MinValue;
                if (DateTime.TryParse(dateAsString, out DateTime parsedDate))
                {
                    date = parsedDate;
                }

                return date;
            }
        }
    }
